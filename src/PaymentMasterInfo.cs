/*
 * Carries the header of one payment: its numbering by VoucherNo, PaymentNo and SuffixPrefixId, its
 * date, ledger, narration, Optional flag, user and branch. PaymentDetailsInfo lines carry a
 * PaymentMasterId field of the same kind.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one payment master row; no property checks or converts its value.
    /// </summary>
    internal class PaymentMasterInfo
    {
        //Initialisation
        private string _paymentMasterId;
        /// <summary>
        /// VoucherNo, PaymentNo and SuffixPrefixId are stored independently; nothing here builds
        /// one from another, so each must be set on its own.
        /// </summary>
        private string _voucherNo;
        private string _suffixPrefixId;
        private string _paymentNo;
        /// <summary>
        /// DateTime.MinValue until set, below the range SqlDbType.DateTime accepts, so an unset
        /// Date cannot be sent as that type; ExtraDate starts the same way.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// Null until set; the ledger of the payment header is held as a string id, with no check
        /// that it exists.
        /// </summary>
        private string _ledgerId;
        private string _narration;
        /// <summary>
        /// A plain flag, false until set; nothing here reads it.
        /// </summary>
        private bool _optional;
        private string _userId;
        private string _branchId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PaymentMasterId
        {
            get { return _paymentMasterId; }
            set { _paymentMasterId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
        }
        public string PaymentNo
        {
            get { return _paymentNo; }
            set { _paymentNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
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
