/*
 * Carries one receipt details record, a ledger id, an amount and a currency conversion id under a
 * receipt master id, through plain get/set properties with no checks. Setters store values
 * unchanged; unset strings read null, Amount reads 0 and ExtraDate reads DateTime.MinValue.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one receipt details row; no property checks or converts its value.
    /// </summary>
    internal class ReceiptDetailsInfo
    {
        //Initialisation
        private string _receiptDetailsId;
        private string _receiptMasterId;
        private string _ledgerId;
        /// <summary>
        /// Stored as given; zero or negative values are not refused and no currency conversion is
        /// applied here.
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// Only an id string; this class holds no rate.
        /// </summary>
        private string _currencyConversionId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string ReceiptDetailsId
        {
            get { return _receiptDetailsId; }
            set { _receiptDetailsId = value; }
        }
        public string ReceiptMasterId
        {
            get { return _receiptMasterId; }
            set { _receiptMasterId = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public string CurrencyConversionId
        {
            get { return _currencyConversionId; }
            set { _currencyConversionId = value; }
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
        #endregion
    }
}
