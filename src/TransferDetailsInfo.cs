/*
 * Holds the values of one transfer line in memory, with a backing field behind each property. The
 * class has no constructor, methods or logic of its own, so every value is whatever a caller last
 * assigned. Unset strings stay null, unset decimals stay 0 and ExtraDate stays DateTime.MinValue.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one transfer details row; no property checks or converts its value.
    /// </summary>
    public class TransferDetailsInfo
    {
        //Initialisation
        private string _transferDetailsId;
        /// <summary>
        /// This is only a string link to a master row; nothing here checks that it matches any
        /// TransferMasterInfo.TransferMasterId.
        /// </summary>
        private string _transferMasterId;
        private string _productCode;
        private string _batchId;
        /// <summary>
        /// Quantity, Rate and Amount are stored independently and no member derives Amount from the
        /// other two, so a caller that changes one must set Amount itself.
        /// </summary>
        private decimal _quantity;
        private string _unitId;
        private decimal _rate;
        private decimal _amount;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        /// <summary>
        /// The from and to godown ids are separate fields, with no check that they differ or are
        /// set at all.
        /// </summary>
        private string _godownIdFrom;
        private string _godownIdTo;

        #region Properties

        public string TransferDetailsId
        {
            get { return _transferDetailsId; }
            set { _transferDetailsId = value; }
        }
        public string TransferMasterId
        {
            get { return _transferMasterId; }
            set { _transferMasterId = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public string BatchId
        {
            get { return _batchId; }
            set { _batchId = value; }
        }
        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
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
        public string GodownIdFrom
        {
            get { return _godownIdFrom; }
            set { _godownIdFrom = value; }
        }
        public string GodownIdTo
        {
            get { return _godownIdTo; }
            set { _godownIdTo = value; }
        }
        #endregion
    }
}
