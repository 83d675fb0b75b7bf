/*
 * Carries the header values of one transfer between callers as a mutable object. Each property
 * reads or writes its own private field and nothing else, with no constructor, validation or
 * computed value. A new instance therefore starts with null strings, zero totals, false flags and
 * DateTime.MinValue dates until a caller fills it.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one transfer master row; no property checks or converts its value.
    /// </summary>
    public class TransferMasterInfo
    {
        //Initialisation
        private string _transferMasterId;
        private string _voucherNo;
        private string _suffixPrefixId;
        private string _transferNo;
        /// <summary>
        /// Date and ExtraDate are value types, so an instance never holds a null date. An unset one
        /// reads as DateTime.MinValue, which a caller has to treat as no value if it needs one.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// Three branch ids are kept side by side (BranchIdFrom, BranchIdTo and BranchId), and each
        /// is set on its own. Assigning one does not change the others.
        /// </summary>
        private string _branchIdFrom;
        private string _branchIdTo;
        private string _lrNo;
        private string _transportCompany;
        /// <summary>
        /// TotalAdditionalCost and GrandTotal are plain stored decimals. Neither is summed from
        /// TransferDetailsInfo rows or from each other here, so they stay 0 until set.
        /// </summary>
        private decimal _totalAdditionalCost;
        private decimal _grandTotal;
        private string _narration;
        /// <summary>
        /// Optional and Status are plain bools with no third state, so a flag never set reads the
        /// same as one set to false.
        /// </summary>
        private bool _optional;
        private bool _status;
        private string _userId;
        private string _branchId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string TransferMasterId
        {
            get { return _transferMasterId; }
            set { _transferMasterId = value; }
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
        public string TransferNo
        {
            get { return _transferNo; }
            set { _transferNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string BranchIdFrom
        {
            get { return _branchIdFrom; }
            set { _branchIdFrom = value; }
        }
        public string BranchIdTo
        {
            get { return _branchIdTo; }
            set { _branchIdTo = value; }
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
        public decimal TotalAdditionalCost
        {
            get { return _totalAdditionalCost; }
            set { _totalAdditionalCost = value; }
        }
        public decimal GrandTotal
        {
            get { return _grandTotal; }
            set { _grandTotal = value; }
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
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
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
