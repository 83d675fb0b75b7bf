/*
 * Groups fourteen values (eleven strings, two dates and a flag) for one payable record, each held
 * in a private field and exposed through a property that stores and returns it unchanged. There is
 * no validation, conversion or database work here, and no field depends on another, so setters may
 * run in any order and a later set overwrites an earlier one.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ValtaTra
{
    class IntrestPayableInfo
    {
        #region PrivateVariables

        /// <summary>
        /// Until a setter runs, the strings are null, both DateTime fields are DateTime.MinValue
        /// and the bool is false.
        /// </summary>
        private string _payableId;
        private string _voucherNo;
        private string _payableNo;
        private DateTime _date;
        private bool _optional;
        private string _ledgerId;
        private string _paidTo;
        private string _narration;
        private string _branchId;
        private string _userId;
        private string _suffixPrefixId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #endregion

        #region PublicVariables

        /// <summary>
        /// Identifiers are plain strings, so null, empty or malformed values pass through with no
        /// check.
        /// </summary>
        public string PayableId
        {
            get { return _payableId; }
            set { _payableId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string PayableNo
        {
            get { return _payableNo; }
            set { _payableNo = value; }
        }
        /// <summary>
        /// The full DateTime is kept as set, time of day included; nothing truncates it to the
        /// date.
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        /// <summary>
        /// A fresh instance reads false here, so an unset flag cannot be told apart from an
        /// explicit false.
        /// </summary>
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }

        public string PaidTo
        {
            get { return _paidTo; }
            set { _paidTo = value; }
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

        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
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
        /// <summary>
        /// Like every other property, reading or writing this one touches only its own field.
        /// </summary>
        public string Extra2
        {
            get { return _extra2; }
            set { _extra2 = value; }
        }
        #endregion
    }
}
