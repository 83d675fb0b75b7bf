/*
 * Carries the header of one physical stock entry: its numbering by VoucherNo, PhysicalStockNo and
 * SuffixPrefixId, its date, Optional flag, narration, total amount, user and branch.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one physical stock master row; no property checks or converts its value.
    /// </summary>
    internal class PhysicalStockMasterInfo
    {
        //Initialisation
        private string _physicalStockMasterId;
        /// <summary>
        /// VoucherNo, PhysicalStockNo and SuffixPrefixId are set independently; nothing here
        /// derives one from another.
        /// </summary>
        private string _voucherNo;
        private string _physicalStockNo;
        /// <summary>
        /// DateTime.MinValue until set, below the range SqlDbType.DateTime accepts; ExtraDate
        /// starts the same way.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// false until set; nothing here reads it.
        /// </summary>
        private bool _optional;
        private string _narration;
        /// <summary>
        /// Stored as given; nothing here sums the Amount values of PhysicalStockDetails1Info lines
        /// into it, so lines of 10 and 5 give a TotalAmount of 15 only if the caller sets 15.
        /// </summary>
        private decimal _totalAmount;
        /// <summary>
        /// Null until set, like the other string ids; nothing here checks that it names an existing
        /// user.
        /// </summary>
        private string _userId;
        private string _branchId;
        private string _suffixPrefixId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PhysicalStockMasterId
        {
            get { return _physicalStockMasterId; }
            set { _physicalStockMasterId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string PhysicalStockNo
        {
            get { return _physicalStockNo; }
            set { _physicalStockNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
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
