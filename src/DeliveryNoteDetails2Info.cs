/*
 * Carries the values of one delivery note details2 row as twelve private fields, each read and
 * written unchanged through its own get/set property.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one delivery note details2 row; no property checks or converts its value.
    /// </summary>
    internal class DeliveryNoteDetails2Info
    {
        //Initialisation
        private decimal _qty;
        /// <summary>
        /// Qty and FreeQty are two separate decimals, and neither starts at anything but 0.
        /// </summary>
        private decimal _freeQty;
        private decimal _rate;
        /// <summary>
        /// Amount is independent of Qty, FreeQty and Rate; setting any of them leaves Amount as it
        /// was.
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// Defaults to DateTime.MinValue until a caller sets it, and the string fields below start
        /// as null.
        /// </summary>
        private DateTime _extraDate;
        /// <summary>
        /// Same name and type as DeliveryNoteDetails1Info.DeliveryNoteDetails1Id; nothing here
        /// checks that the two values agree.
        /// </summary>
        private string _deliveryNoteDetails1Id;
        private string _batchId;
        private string _godownId;
        private string _unitId;
        private string _extra1;
        private string _extra2;
        /// <summary>
        /// The row's own id is declared last but works like every other field, with no generation
        /// or format check.
        /// </summary>
        private string _deliveryNoteDetails2Id;

        #region Properties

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
        public string DeliveryNoteDetails1Id
        {
            get { return _deliveryNoteDetails1Id; }
            set { _deliveryNoteDetails1Id = value; }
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
        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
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
        public string DeliveryNoteDetails2Id
        {
            get { return _deliveryNoteDetails2Id; }
            set { _deliveryNoteDetails2Id = value; }
        }
        #endregion
    }
}
