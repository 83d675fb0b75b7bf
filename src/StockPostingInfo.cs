/*
 * Carries one stock posting row between the voucher code and StockPostingSP. StockPostingAdd sends
 * every property except ReferenceNo and ReferenceType to its procedure, and StockPostingAddAgainst
 * sends all of them. No branch is held here, because both adds take the branch from
 * PublicVariables._branchId. Each property only reads or writes its backing field.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one stock posting row; no property checks or converts its value.
    /// </summary>
    internal class StockPostingInfo
    {
        //Initialisation
        private string _batchId;
        /// <summary>
        /// This value is sent as a SQL DateTime. If it is never set it stays DateTime.MinValue,
        /// which is earlier than the SQL Server datetime type accepts, so the add fails with an
        /// overflow error.
        /// </summary>
        private DateTime _date;
        private string _extra1;
        private string _extra2;
        private string _godownId;
        /// <summary>
        /// Inward and outward quantities are separate fields and both are sent exactly as set. A
        /// row can carry one of them, both or neither, and nothing here checks which.
        /// </summary>
        private decimal _inwardQty;
        /// <summary>
        /// This flag is sent as a SQL bit by both adds and is false unless it is set.
        /// </summary>
        private bool _optional;
        private decimal _outwardQty;
        private string _productCode;
        private decimal _rate;
        /// <summary>
        /// Only StockPostingAddAgainst reads the two reference fields; StockPostingAdd leaves them
        /// out.
        /// </summary>
        private string _referenceNo;
        private string _referenceType;
        private string _unitId;
        private string _voucherNo;
        private string _voucherType;

        #region Properties

        public string BatchId
        {
            get { return _batchId; }
            set { _batchId = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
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
        public string GodownId
        {
            get { return _godownId; }
            set { _godownId = value; }
        }
        public decimal InwardQty
        {
            get { return _inwardQty; }
            set { _inwardQty = value; }
        }
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public decimal OutwardQty
        {
            get { return _outwardQty; }
            set { _outwardQty = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        public string ReferenceNo
        {
            get { return _referenceNo; }
            set { _referenceNo = value; }
        }
        public string ReferenceType
        {
            get { return _referenceType; }
            set { _referenceType = value; }
        }
        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string VoucherType
        {
            get { return _voucherType; }
            set { _voucherType = value; }
        }
        #endregion
    }
}
