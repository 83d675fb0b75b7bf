/*
 * Carries one row beneath a PurchaseDetails1Info line as get/set pairs over private fields. It is
 * linked by PurchaseDetails1Id and adds a batch and a godown to the quantities, rate, unit,
 * discount and amounts. Unlike the parent line, it has no tax or gross amount fields.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one purchase details2 row; no property checks or converts its value.
    /// </summary>
    internal class PurchaseDetails2Info
    {
        //Initialisation
        private string _purchaseDetails2Id;
        /// <summary>
        /// PurchaseDetails1Id holds the parent line's id. It, ReceiptDetails2Id, BatchId and
        /// GodownId are plain strings that nothing here checks.
        /// </summary>
        private string _purchaseDetails1Id;
        private string _receiptDetails2Id;
        private string _batchId;
        private string _godownId;
        /// <summary>
        /// Quantities, rate and amounts are decimal and start at 0. None is computed from the
        /// others, so NetAmount and Amount keep what was last set even after Qty or Rate change.
        /// </summary>
        private decimal _qty;
        private decimal _freeQty;
        private decimal _rate;
        private string _unitId;
        /// <summary>
        /// DiscountPercentage is stored as given. No range is enforced, so 150 or -5 is accepted.
        /// </summary>
        private decimal _discountPercentage;
        private decimal _netAmount;
        private decimal _amount;
        /// <summary>
        /// When unset, ExtraDate holds DateTime.MinValue, and the strings start null.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PurchaseDetails2Id
        {
            get { return _purchaseDetails2Id; }
            set { _purchaseDetails2Id = value; }
        }
        public string PurchaseDetails1Id
        {
            get { return _purchaseDetails1Id; }
            set { _purchaseDetails1Id = value; }
        }
        public string ReceiptDetails2Id
        {
            get { return _receiptDetails2Id; }
            set { _receiptDetails2Id = value; }
        }
        public string BatchId
        {
            get { return _batchId; }
            set { _batchId = value; }
        }
        public string GodownId
        {
            get { return _godownId; }
            set { _godownId = value; }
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
