/*
 * Carries one purchase return details1 record, with quantities, rate, discount, tax and amounts,
 * each a field behind a plain get/set property. Setters store values unchanged and no member
 * derives one figure from another. Unset strings read null, _extraDate reads DateTime.MinValue and
 * the decimals read 0.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one purchase return details1 row; no property checks or converts its value.
    /// </summary>
    internal class PurchaseReturnDetails1Info
    {
        //Initialisation
        private string _returnDetails1Id;
        private string _returnMasterId;
        /// <summary>
        /// A separate string from _returnMasterId; the class keeps both without relating them.
        /// </summary>
        private string _purchaseDetails1Id;
        private string _productCode;
        private decimal _qty;
        private decimal _freeQty;
        private decimal _rate;
        private string _unitId;
        /// <summary>
        /// Stored as given with no limit, so 150 or -5 is kept as it is; nothing here turns it into
        /// an amount.
        /// </summary>
        private decimal _discountPercentage;
        private string _taxId;
        /// <summary>
        /// Free text beside _taxId; nothing here ties the two together.
        /// </summary>
        private string _taxType;
        /// <summary>
        /// _taxAmount, _grossAmount, _netAmount and _amount are four independent decimals; none is
        /// computed from Qty, Rate, the discount or the tax here, so each holds only what the
        /// caller set.
        /// </summary>
        private decimal _taxAmount;
        private decimal _grossAmount;
        private decimal _netAmount;
        private decimal _amount;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string ReturnDetails1Id
        {
            get { return _returnDetails1Id; }
            set { _returnDetails1Id = value; }
        }
        public string ReturnMasterId
        {
            get { return _returnMasterId; }
            set { _returnMasterId = value; }
        }
        public string PurchaseDetails1Id
        {
            get { return _purchaseDetails1Id; }
            set { _purchaseDetails1Id = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }
        public decimal FreeQty
        {
            get { return _freeQty; }
            set { _freeQty = value; }
        }
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }
        public decimal DiscountPercentage
        {
            get { return _discountPercentage; }
            set { _discountPercentage = value; }
        }
        public string TaxId
        {
            get { return _taxId; }
            set { _taxId = value; }
        }
        public string TaxType
        {
            get { return _taxType; }
            set { _taxType = value; }
        }
        public decimal TaxAmount
        {
            get { return _taxAmount; }
            set { _taxAmount = value; }
        }
        public decimal GrossAmount
        {
            get { return _grossAmount; }
            set { _grossAmount = value; }
        }
        public decimal NetAmount
        {
            get { return _netAmount; }
            set { _netAmount = value; }
        }
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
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
