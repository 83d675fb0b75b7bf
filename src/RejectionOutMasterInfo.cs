/*
 * Holds one rejection-out master row as eighteen private fields. Each field is reached only
 * through a property that returns it or overwrites it, with no checks between them. The fields can
 * be filled in any order, and instances share nothing. Unset strings are null, TotalAmount is 0
 * and Optional is false.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one rejection out master row; no property checks or converts its value.
    /// </summary>
    internal class RejectionOutMasterInfo
    {
        //Initialisation
        private string _rejectionOutMasterId;
        private string _voucherNo;
        private string _rejectionOutNo;
        /// <summary>
        /// ReceiptMasterId is a string with no link to a receipt object, and it may be set to null.
        /// </summary>
        private string _receiptMasterId;
        /// <summary>
        /// Date and ExtraDate start at DateTime.MinValue, so a row that is never given a date holds
        /// that minimum value rather than null.
        /// </summary>
        private DateTime _date;
        private string _ledgerId;
        /// <summary>
        /// Optional stays false until it is set.
        /// </summary>
        private bool _optional;
        private string _narration;
        /// <summary>
        /// CurrecyConversionId is only an id string. No conversion is done from it, and TotalAmount
        /// is not scaled by it.
        /// </summary>
        private string _currecyConversionId;
        /// <summary>
        /// TotalAmount is not derived from any details rows. It holds whatever was last set, and 0
        /// by default.
        /// </summary>
        private decimal _totalAmount;
        private string _userId;
        /// <summary>
        /// BranchId is plain text with no check against any branch. Any value, including an empty
        /// one, is kept.
        /// </summary>
        private string _branchId;
        private string _suffixPrefixId;
        /// <summary>
        /// LrNo and TransportCompany accept free text of any length.
        /// </summary>
        private string _lrNo;
        private string _transportCompany;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string RejectionOutMasterId
        {
            get { return _rejectionOutMasterId; }
            set { _rejectionOutMasterId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string RejectionOutNo
        {
            get { return _rejectionOutNo; }
            set { _rejectionOutNo = value; }
        }
        public string ReceiptMasterId
        {
            get { return _receiptMasterId; }
            set { _receiptMasterId = value; }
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
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public string CurrecyConversionId
        {
            get { return _currecyConversionId; }
            set { _currecyConversionId = value; }
        }
        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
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
        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
        }
        public string LrNo
        {
            get { return _lrNo; }
            set { _lrNo = value; }
        }
        public string TransportCompany
        {
            get { return _transportCompany; }
            set { _transportCompany = value; }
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
