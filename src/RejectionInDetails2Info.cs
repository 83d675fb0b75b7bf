/*
 * Holds one rejection-in details2 row as thirteen private fields. Each field sits behind a
 * property whose getter returns it and whose setter overwrites it. No member reads another, so the
 * properties can be set in any order, and a later set simply replaces the earlier value.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one rejection in details2 row; no property checks or converts its value.
    /// </summary>
    internal class RejectionInDetails2Info
    {
        //Initialisation
        private string _rejectionInDetails2Id;
        /// <summary>
        /// Every id in this class is a plain string. Null, empty or duplicate values are stored as
        /// given, and nothing ties an id to another object.
        /// </summary>
        private string _rejectionInDetails1Id;
        private string _deliveryNoteDetails2Id;
        private string _batchId;
        private string _godownId;
        /// <summary>
        /// Qty and FreeQty are kept apart and both start at 0; a negative value is stored
        /// unchanged.
        /// </summary>
        private decimal _qty;
        private decimal _freeQty;
        private decimal _rate;
        private string _unitId;
        /// <summary>
        /// Amount is not computed. With Qty 4 and Rate 2.50 it stays 0 until it is set, and
        /// changing Qty or Rate later leaves it as it was.
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// Until it is set, ExtraDate holds DateTime.MinValue rather than a null.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string RejectionInDetails2Id
        {
            get { return _rejectionInDetails2Id; }
            set { _rejectionInDetails2Id = value; }
        }
        public string RejectionInDetails1Id
        {
            get { return _rejectionInDetails1Id; }
            set { _rejectionInDetails1Id = value; }
        }
        public string DeliveryNoteDetails2Id
        {
            get { return _deliveryNoteDetails2Id; }
            set { _deliveryNoteDetails2Id = value; }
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
