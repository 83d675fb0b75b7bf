/*
 * Carries one payment details line: the ledger and amount it posts, the currency conversion it
 * uses, and a PaymentMasterId of the same kind PaymentMasterInfo carries. Nothing here checks that
 * the two agree.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one payment details row; no property checks or converts its value.
    /// </summary>
    internal class PaymentDetailsInfo
    {
        //Initialisation
        private string _paymentDetailsId;
        private string _paymentMasterId;
        /// <summary>
        /// Null until set; nothing here checks that it names an existing ledger.
        /// </summary>
        private string _ledgerId;
        /// <summary>
        /// 0 until set; any decimal, zero or negative included, is stored as given.
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// A string id, null until set; nothing here converts Amount by it.
        /// </summary>
        private string _currencyConversionId;
        /// <summary>
        /// DateTime.MinValue until set, below the range SqlDbType.DateTime accepts.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PaymentDetailsId
        {
            get { return _paymentDetailsId; }
            set { _paymentDetailsId = value; }
        }
        public string PaymentMasterId
        {
            get { return _paymentMasterId; }
            set { _paymentMasterId = value; }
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
