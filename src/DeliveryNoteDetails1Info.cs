/*
 * Carries the values of one delivery note details1 row as twelve private fields, each read and
 * written unchanged through its own get/set property.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one delivery note details1 row; no property checks or converts its value.
    /// </summary>
    internal class DeliveryNoteDetails1Info
    {
        //Initialisation
        private string _deliveryNoteDetails1Id;
        /// <summary>
        /// No field has a starting value: the string ids are null, the decimals 0 and ExtraDate is
        /// DateTime.MinValue until a caller sets them.
        /// </summary>
        private string _deliveryNoteMasterId;
        private string _productCode;
        /// <summary>
        /// Stored as a plain string; nothing in this class checks that an order details1 row with
        /// this id exists, and null is accepted.
        /// </summary>
        private string _orderDetails1Id;
        private decimal _qty;
        /// <summary>
        /// FreeQty is kept apart from Qty, and neither one is added into the other by this class.
        /// </summary>
        private decimal _freeQty;
        private decimal _rate;
        private string _unitId;
        /// <summary>
        /// Amount is stored as set; nothing here keeps it equal to Qty times Rate or updates it
        /// when FreeQty changes.
        /// </summary>
        private decimal _amount;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string DeliveryNoteDetails1Id
        {
            get { return _deliveryNoteDetails1Id; }
            set { _deliveryNoteDetails1Id = value; }
        }
        /// <summary>
        /// Same name as the master id that other code would use to group rows; this class does not
        /// check its value.
        /// </summary>
        public string DeliveryNoteMasterId
        {
            get { return _deliveryNoteMasterId; }
            set { _deliveryNoteMasterId = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public string OrderDetails1Id
        {
            get { return _orderDetails1Id; }
            set { _orderDetails1Id = value; }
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
