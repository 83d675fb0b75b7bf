/*
 * Carries the values of one sales order master row as private fields behind plain get/set
 * properties, with no checks or derived values. Its OrderMasterId is the same kind of string id
 * that SalesMasterInfo.OrderMasterId holds. Unset fields keep the C# defaults: null strings, zero
 * TotalAmount, false flags and DateTime.MinValue dates.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one sales order master row; no property checks or converts its value.
    /// </summary>
    internal class SalesOrderMasterInfo
    {
        //Initialisation
        private string _orderMasterId;
        private string _voucherNo;
        private string _orderNo;
        private DateTime _date;
        /// <summary>
        /// No check against _date. A due date earlier than Date is stored exactly as given, and an
        /// unset one reads as DateTime.MinValue.
        /// </summary>
        private DateTime _dueDate;
        private bool _optional;
        /// <summary>
        /// Separate from _optional. Both flags can be true at the same time, and setting Cancelled
        /// changes no other field.
        /// </summary>
        private bool _cancelled;
        private string _ledgerId;
        private string _pricingLevelId;
        private string _employeeId;
        private string _narration;
        private string _currecyConversionId;
        /// <summary>
        /// Not summed from any detail rows. It reads 0 until a caller stores a value.
        /// </summary>
        private decimal _totalAmount;
        private string _userId;
        private string _branchId;
        private string _suffixPrefixId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        /// <summary>
        /// String key of the order. It stays null until assigned, and nothing here generates it or
        /// checks that it is unique.
        /// </summary>
        public string OrderMasterId
        {
            get { return _orderMasterId; }
            set { _orderMasterId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        /// <summary>
        /// Held apart from _voucherNo. The two strings are never compared or copied into each
        /// other.
        /// </summary>
        public string OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public DateTime DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; }
        }
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public bool Cancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public string PricingLevelId
        {
            get { return _pricingLevelId; }
            set { _pricingLevelId = value; }
        }
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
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
