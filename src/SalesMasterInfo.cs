/*
 * Carries the values of one sales master row as a set of private fields, each read and written
 * through a matching property. No property checks, converts or derives anything. Totals, tax sums
 * and ids are stored exactly as the caller sets them, so whoever fills an instance must keep
 * related values consistent. A field that is never set keeps the C# default: null for strings,
 * zero for numbers, false for flags and DateTime.MinValue for dates.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one sales master row; no property checks or converts its value.
    /// </summary>
    internal class SalesMasterInfo
    {
        //Initialisation
        private decimal _additionalCost;
        /// <summary>
        /// Stored apart from _totalAmount. Setting a bill discount of 10 leaves TotalAmount at
        /// whatever was last assigned, so any netting has to happen before TotalAmount is set.
        /// </summary>
        private decimal _billDiscount;
        private string _branchId;
        /// <summary>
        /// Plain int with no range check. A negative value is kept as given, and an unset period
        /// reads as 0.
        /// </summary>
        private int _creditPeriod;
        /// <summary>
        /// Ids are held as strings. An id that was never assigned reads as null, not as an empty
        /// string, so code that compares it or passes it on must handle null.
        /// </summary>
        private string _currecyConversionId;
        private string _customerName;
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue. That cannot be
        /// told apart from a date deliberately set to that value.
        /// </summary>
        private DateTime _date;
        private string _deliveryNoteMasterId;
        private string _employeeId;
        private string _extra1;
        private string _extra2;
        private DateTime _extraDate;
        private string _invoiceNo;
        private string _ledgerId;
        private string _lrNo;
        private string _narration;
        /// <summary>
        /// Independent of _packageSale and every other flag. Each bool is stored as assigned, and
        /// both may be true at once.
        /// </summary>
        private bool _optional;
        /// <summary>
        /// Holds the same kind of string id as SalesOrderMasterInfo.OrderMasterId. Nothing here
        /// checks that such an order exists.
        /// </summary>
        private string _orderMasterId;
        private bool _packageSale;
        private string _pricingLevelId;
        private string _salesAccount;
        private string _salesMasterId;
        private string _suffixPrefixId;
        private decimal _taxAmount1;
        private decimal _taxAmount2;
        private string _taxId1;
        private string _taxId2;
        private string _taxType;
        private decimal _totalAmount;
        /// <summary>
        /// Not derived from _taxAmount1 and _taxAmount2. If those hold 5 and 3, TotalTax still
        /// reads 0 until the caller stores 8 itself.
        /// </summary>
        private decimal _totalTax;
        private string _transportCompany;
        private string _userId;
        private string _voucherNo;

        #region Properties

        /// <summary>
        /// Each getter returns exactly the last value its setter stored, with no copy or
        /// transformation. Reading a property right after setting it gives back the same value,
        /// including null or zero.
        /// </summary>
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
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public int CreditPeriod
        {
            get { return _creditPeriod; }
            set { _creditPeriod = value; }
        }
        public string CurrecyConversionId
        {
            get { return _currecyConversionId; }
            set { _currecyConversionId = value; }
        }
        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string DeliveryNoteMasterId
        {
            get { return _deliveryNoteMasterId; }
            set { _deliveryNoteMasterId = value; }
        }
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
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
        public DateTime ExtraDate
        {
            get { return _extraDate; }
            set { _extraDate = value; }
        }
        public string InvoiceNo
        {
            get { return _invoiceNo; }
            set { _invoiceNo = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public string LrNo
        {
            get { return _lrNo; }
            set { _lrNo = value; }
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
        public string OrderMasterId
        {
            get { return _orderMasterId; }
            set { _orderMasterId = value; }
        }
        public bool PackageSale
        {
            get { return _packageSale; }
            set { _packageSale = value; }
        }
        public string PricingLevelId
        {
            get { return _pricingLevelId; }
            set { _pricingLevelId = value; }
        }
        public string SalesAccount
        {
            get { return _salesAccount; }
            set { _salesAccount = value; }
        }
        /// <summary>
        /// The row's own key, held as a string. SalesReturnMasterInfo.SalesMasterId stores the same
        /// kind of value, but no code here keeps the two in step.
        /// </summary>
        public string SalesMasterId
        {
            get { return _salesMasterId; }
            set { _salesMasterId = value; }
        }
        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
        }
        /// <summary>
        /// TaxAmount1 pairs with TaxId1, and TaxAmount2 with TaxId2, only by their numbering.
        /// Either amount can be set without its id.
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
        public string TaxType
        {
            get { return _taxType; }
            set { _taxType = value; }
        }
        /// <summary>
        /// Stored as given. Changing AdditionalCost, BillDiscount or the tax amounts does not
        /// update it.
        /// </summary>
        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }
        public decimal TotalTax
        {
            get { return _totalTax; }
            set { _totalTax = value; }
        }
        public string TransportCompany
        {
            get { return _transportCompany; }
            set { _transportCompany = value; }
        }
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        #endregion
    }
}
