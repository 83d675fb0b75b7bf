/*
 * Holds one record's values in twenty-seven private fields, each exposed through exactly one
 * public property that reads or writes it directly. The record is mutable and has no behaviour: no
 * setter validates its input, and no property is computed from another. Amounts, tax values and
 * totals are therefore only as consistent as the caller makes them. The class has no access
 * modifier, so it is internal to its assembly.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// PurchaseReturnMasterInfo
    /// </summary>
    class PurchaseReturnMasterInfo
    {
        #region Variable declaration

        /// <summary>
        /// Each field starts at its type default until its property is set. That means null for the
        /// strings, zero for the decimals, false for Optional and DateTime.MinValue for both dates.
        /// </summary>
        string _returnMasterId;
        string _voucherNo;
        string _returnNo;
        string _purchaseMasterId;
        string _ledgerId;
        string _purchaseAccount;
        bool _optional;
        string _narration;
        string _currecyConversionId;
        string _taxType;
        string _taxId1;
        string _taxId2;
        /// <summary>
        /// The six decimal amounts start at zero, so an unset amount reads back as 0 rather than
        /// raising an error.
        /// </summary>
        decimal _taxAmount1;
        decimal _taxAmount2;
        /// <summary>
        /// TotalTax is stored independently and is not derived from the other amounts. Setting
        /// TaxAmount1 to 10 and TaxAmount2 to 5 leaves TotalTax at 0 until the caller sets it to 15
        /// explicitly.
        /// </summary>
        decimal _totalTax;
        decimal _additionalCost;
        decimal _billDiscount;
        /// <summary>
        /// TotalAmount is also only what the caller assigns. Changing BillDiscount, AdditionalCost
        /// or any tax amount never updates it.
        /// </summary>
        decimal _totalAmount;
        string _userId;
        string _branchId;
        string _suffixPrefixId;
        string _lrNo;
        string _transportCompany;
        DateTime _extraDate;
        string _extra1;
        string _extra2;
        /// <summary>
        /// Date and ExtraDate hold separate values, and an unset one is DateTime.MinValue, not
        /// today's date.
        /// </summary>
        DateTime _date;
        #endregion
        #region Public Properties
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
        public string PurchaseMasterId
        {
            get { return _purchaseMasterId; }
            set { _purchaseMasterId = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public string PurchaseAccount
        {
            get { return _purchaseAccount; }
            set { _purchaseAccount = value; }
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
        /// <summary>
        /// The setter keeps any decimal, including negative values, exactly as given.
        /// </summary>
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
        /// <summary>
        /// The getter returns the last assigned value with no recalculation, so a stale total stays
        /// stale after other amounts change.
        /// </summary>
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
        /// <summary>
        /// Because DateTime is a value type, reading Date returns a copy, and changing that copy
        /// has no effect on the stored field.
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        #endregion
    }
}
