using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one currency conversion row; no property checks or converts its value.
    /// </summary>
    internal class CurrencyConversionInfo
    {
        //Initialisation
        private string _currecyConversionId;
        private decimal _rate;

        #region Properties

        public string CurrecyConversionId
        {
            get { return _currecyConversionId; }
            set { _currecyConversionId = value; }
        }
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        #endregion
    }
}
