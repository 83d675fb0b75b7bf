/*
 * Carries one currency's symbol, decimal places, id, name, narration, default flag and two extra
 * strings between callers and CurrencySP. The properties are bare accessors, so nothing limits
 * NoOfDecimalPlace or requires a name.
 */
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
        /// <summary>
        /// CurrencySP sends this as SqlDbType.Int. A negative or very large value is passed on
        /// unchanged.
        /// </summary>
        private int _noOfDecimalPlace;
        private string _currencyId;
        private string _currencyName;
        private string _narration;
        /// <summary>
        /// Only CurrencyViewForEdit fills this flag. CurrencyAdd and CurrencyEdit never send it, so
        /// changing it does not reach the database through those calls.
        /// </summary>
        private bool _isDefault;
        private string _extra1;
        private string _extra2;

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
        public string CurrencyId
        {
            get { return _currencyId; }
            set { _currencyId = value; }
        }
        public string CurrencyName
        {
            get { return _currencyName; }
            set { _currencyName = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }
        public string Extra1
        {
            get { return _extra1; }
            set { _extra1 = value; }
        }
        public string Extra2
        {
            get { return _extra2; }
            set { _extra2 = value; }
        }
        #endregion
    }
}
