/*
 * Carries one exchange rate for a currency on a date, with branch, narration and two extra
 * strings. CurrencyConversionSP fills it in CurrencyConversionView and reads it in its add and
 * edit calls. The properties only store and return their fields.
 */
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
        /// <summary>
        /// The add and edit calls pass this as SqlDbType.Decimal. The view call parses it back from
        /// column text with decimal.Parse.
        /// </summary>
        private decimal _rate;
        private DateTime _date;
        private string _currencyId;
        private string _narration;
        private string _branchId;
        private string _extra1;
        private string _extra2;

        #region Properties

        /// <summary>
        /// CurrencyConversionAdd does not send this id and gets one back from the database instead.
        /// The edit call sends it to pick the row.
        /// </summary>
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
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string CurrencyId
        {
            get { return _currencyId; }
            set { _currencyId = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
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
