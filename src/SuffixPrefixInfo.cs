/*
 * Holds one suffix and prefix setting as settable values: its own id, a branch, a year, a voucher
 * type, the prefix and suffix text, a start index, an extra date and two extra text fields. Each
 * property only reads or writes its backing field, so whatever is assigned is kept as is.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one suffix prefix row; no property checks or converts its value.
    /// </summary>
    internal class SuffixPrefixInfo
    {
        //Initialisation
        private string _suffixPrefixId;
        private string _branchId;
        private string _suffix;
        private string _prefix;
        /// <summary>
        /// StartIndex is a plain int that starts at 0. Nothing here rejects a negative value or
        /// tells a deliberate 0 from one that was never set.
        /// </summary>
        private int _startIndex;
        private string _voucherType;
        /// <summary>
        /// ExtraDate stays DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        private string _yearId;

        #region Properties

        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public string Suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }
        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }
        public int StartIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }
        public string VoucherType
        {
            get { return _voucherType; }
            set { _voucherType = value; }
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
        public string YearId
        {
            get { return _yearId; }
            set { _yearId = value; }
        }
        #endregion
    }
}
