/*
 * Carries the values of one sales return master row as private fields behind plain get/set
 * properties. It refers back to a sale through SalesMasterId. The tax, discount and total fields
 * are independent, so a caller that changes one must set the others itself. Fields left unset read
 * as null, zero, false or DateTime.MinValue.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one sales return master row; no property checks or converts its value.
    /// </summary>
    internal class SalesReturnMasterInfo
    {
        //Initialisation
        private string _returnMasterId;
        private string _voucherNo;
        /// <summary>
        /// ReturnNo and VoucherNo are separate strings. Neither is filled from the other.
        /// </summary>
        private string _returnNo;
        private DateTime _date;
        /// <summary>
        /// Same kind of string id as SalesMasterInfo.SalesMasterId. Nothing here checks that the
        /// sale exists or that the return's date falls after it.
        /// </summary>
        private string _salesMasterId;
        private string _ledgerId;
        private string _salesAccount;
        private string _pricingLevelId;
        private string _employeeId;
        /// <summary>
        /// Stored as assigned, with no other field depending on it.
        /// </summary>
        private bool _optional;
        private string _narration;
        private string _currecyConversionId;
        private string _taxType;
        private string _taxId1;
        private string _taxId2;
        private decimal _taxAmount1;
        private decimal _taxAmount2;
        /// <summary>
        /// Not derived from the two tax amounts. With TaxAmount1 7 and TaxAmount2 2, TotalTax reads
        /// 0 until 9 is set.
        /// </summary>
        private decimal _totalTax;
        private decimal _additionalCost;
        private decimal _billDiscount;
        /// <summary>
        /// Not adjusted by _additionalCost or _billDiscount. It holds the last value assigned.
        /// </summary>
        private decimal _totalAmount;
        private string _userId;
        private string _branchId;
        private string _suffixPrefixId;
        private string _lrNo;
        private string _transportCompany;
        /// <summary>
        /// DateTime, not nullable, so an unset extra date reads as DateTime.MinValue.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        /// <summary>
        /// The return's own string key. SalesReturnDetails1Info.ReturnMasterId holds the same kind
        /// of value for each line.
        /// </summary>
        public string ReturnMasterId
        {
            get { return _returnMasterId; }
            set { _returnMasterId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string ReturnNo
        {
            get { return _returnNo; }
            set { _returnNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string SalesMasterId
        {
            get { return _salesMasterId; }
            set { _salesMasterId = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public string SalesAccount
        {
            get { return _salesAccount; }
            set { _salesAccount = value; }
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
        public string TaxType
        {
            get { return _taxType; }
            set { _taxType = value; }
        }
        public string TaxId1
        {
            get { return _taxId1; }
            set { _taxId1 = value; }
        }
        public string TaxId2
        {
            get { return _taxId2; }
            set { _taxId2 = value; }
        }
        public decimal TaxAmount1
        {
            get { return _taxAmount1; }
            set { _taxAmount1 = value; }
        }
        public decimal TaxAmount2
        {
            get { return _taxAmount2; }
            set { _taxAmount2 = value; }
        }
        public decimal TotalTax
        {
            get { return _totalTax; }
            set { _totalTax = value; }
        }
        public decimal AdditionalCost
        {
            get { return _additionalCost; }
            set { _additionalCost = value; }
        }
        public decimal BillDiscount
        {
            get { return _billDiscount; }
            set { _billDiscount = value; }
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
        /// <summary>
        /// LrNo and TransportCompany are free strings with no format or length check.
        /// </summary>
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
