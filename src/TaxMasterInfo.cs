using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one tax master row; no property checks or converts its value.
    /// </summary>
    internal class TaxMasterInfo
    {
        //Initialisation
        private decimal _rate;
        private string _taxId;
        private string _taxName;

        #region Properties

        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        public string TaxId
        {
            get { return _taxId; }
            set { _taxId = value; }
        }
        public string TaxName
        {
            get { return _taxName; }
            set { _taxName = value; }
        }
        #endregion
    }
}
