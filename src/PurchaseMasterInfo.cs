/*
 * Carries one purchase master record as private fields behind matching get/set properties, with no
 * logic of its own and no declared constructor. Each getter returns its backing field and each
 * setter stores the given value unchanged, so nulls, negative amounts and any date pass through.
 * Until set, the string ids and texts read null, the DateTime values read DateTime.MinValue, the
 * numbers read zero and Optional reads false. No member computes one value from another, so the
 * totals and tax figures hold only what a caller put there.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one purchase master row; no property checks or converts its value.
    /// </summary>
    internal class PurchaseMasterInfo
    {
        //Initialisation
        private string _purchaseMasterId;
        /// <summary>
        /// The voucher, invoice and vendor invoice numbers are kept as strings; none is parsed,
        /// trimmed or checked for a format or for uniqueness here.
        /// </summary>
        private string _voucherNo;
        private string _invoiceNo;
        private string _vendorInvoiceNo;
        /// <summary>
        /// _date and _invoiceDate are independent; setting one leaves the other at whatever it
        /// held, DateTime.MinValue if never set.
        /// </summary>
        private DateTime _date;
        private DateTime _invoiceDate;
        /// <summary>
        /// An int with no range check, so zero or a negative value is stored as given.
        /// </summary>
        private int _creditPeriod;
        private string _ledgerId;
        private string _purchaseAccount;
        private string _receiptMasterId;
        private string _orderMasterId;
        /// <summary>
        /// Reads false until a caller sets it; the class gives it no other meaning.
        /// </summary>
        private bool _optional;
        private string _narration;
        private string _currecyConversionId;
        private string _taxType;
        private string _taxId1;
        private string _taxId2;
        /// <summary>
        /// The two tax amounts and _totalTax are independent fields; nothing here adds _taxAmount1
        /// and _taxAmount2 into _totalTax, so amounts of 5 and 3 can sit beside a total of 0.
        /// </summary>
        private decimal _taxAmount1;
        private decimal _taxAmount2;
        private decimal _additionalCost;
        private decimal _totalTax;
        private decimal _billDiscount;
        /// <summary>
        /// _totalAmount is not derived from the tax, cost or discount fields either; it reads 0
        /// until set.
        /// </summary>
        private decimal _totalAmount;
        private string _userId;
        private string _branchId;
        private string _suffixPrefixId;
        private string _lrNo;
        private string _transportCompany;
        /// <summary>
        /// Reads DateTime.MinValue when the record never set it.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        /// <summary>
        /// Each property below is a plain get/set pair over the field of the same name; the setter
        /// keeps the caller's value as it is.
        /// </summary>
        public string PurchaseMasterId
        {
            get { return _purchaseMasterId; }
            set { _purchaseMasterId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string InvoiceNo
        {
            get { return _invoiceNo; }
            set { _invoiceNo = value; }
        }
        public string VendorInvoiceNo
        {
            get { return _vendorInvoiceNo; }
            set { _vendorInvoiceNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public DateTime InvoiceDate
        {
            get { return _invoiceDate; }
            set { _invoiceDate = value; }
        }
        public int CreditPeriod
        {
            get { return _creditPeriod; }
            set { _creditPeriod = value; }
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
        public string ReceiptMasterId
        {
            get { return _receiptMasterId; }
            set { _receiptMasterId = value; }
        }
        public string OrderMasterId
        {
            get { return _orderMasterId; }
            set { _orderMasterId = value; }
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
        public decimal AdditionalCost
        {
            get { return _additionalCost; }
            set { _additionalCost = value; }
        }
        public decimal TotalTax
        {
            get { return _totalTax; }
            set { _totalTax = value; }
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
