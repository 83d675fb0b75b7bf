using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one currency row; no property checks or converts its value.
    /// </summary>
    internal class CurrencyInfo
    {
        //Initialisation
        private string _currencySymbol;
        private int _noOfDecimalPlace;

        #region Properties

        public string CurrencySymbol
        {
            get { return _currencySymbol; }
            set { _currencySymbol = value; }
        }
        public int NoOfDecimalPlace
        {
            get { return _noOfDecimalPlace; }
            set { _noOfDecimalPlace = value; }
        }
        #endregion
    }
}
