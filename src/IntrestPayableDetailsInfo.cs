/*
 * Holds one interest payable details record as eight fields behind get/set properties: its own id,
 * PayableId and ParameterId as string keys, a decimal Amount, an extra date, two extra strings and
 * a currency conversion id.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one intrest payable details row; no property checks or converts its value.
    /// </summary>
    internal class IntrestPayableDetailsInfo
    {
        //Initialisation
        private string _payableDetailsId;
        private string _payableId;
        private string _parameterId;
        /// <summary>
        /// Amount is a decimal that defaults to 0, so an unset record carries a zero amount rather
        /// than no value.
        /// </summary>
        private decimal _amount;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        /// <summary>
        /// IntrestReceivableDetailsInfo calls its matching property CurrecyConversionId, while this
        /// one is CurrencyConversionId, so code that copies between the two must map the names by
        /// hand.
        /// </summary>
        private string _currencyConversionId;

        #region Properties

        public string PayableDetailsId
        {
            get { return _payableDetailsId; }
            set { _payableDetailsId = value; }
        }
        public string PayableId
        {
            get { return _payableId; }
            set { _payableId = value; }
        }
        public string ParameterId
        {
            get { return _parameterId; }
            set { _parameterId = value; }
        }
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public DateTime ExtraDate
        {
            get { return _extraDate; }
            set { _extraDate = value; }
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
        public string CurrencyConversionId
        {
            get { return _currencyConversionId; }
            set { _currencyConversionId = value; }
        }
        #endregion
    }
}
