/*
 * Holds one row's values as plain properties, each reading and writing its own private field with
 * no checks or conversions, so the code filling it must supply consistent values itself.
 */
using System;

namespace ValtaTra
{
    class RejectionOutDetails1Info
    {

        /// <summary>
        /// Ids are kept as strings, so they are passed on and compared as text, not as numbers.
        /// </summary>
        private string _rejectionOutDetails1Id;

        public string RejectionOutDetails1Id
        {
            get { return _rejectionOutDetails1Id; }
            set { _rejectionOutDetails1Id = value; }
        }

        private string _rejectionOutMasterId;

        public string RejectionOutMasterId
        {
            get { return _rejectionOutMasterId; }
            set { _rejectionOutMasterId = value; }
        }

        private string _receiptDetails1Id;

        public string ReceiptDetails1Id
        {
            get { return _receiptDetails1Id; }
            set { _receiptDetails1Id = value; }
        }

        private string _productCode;

        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        /// <summary>
        /// Qty, FreeQty, Rate and Amount are independent decimals; nothing here computes Amount
        /// from Qty and Rate, so any relation between them is kept by the code that sets them.
        /// </summary>
        private decimal _qty;

        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        private decimal _freeQty;

        public decimal FreeQty
        {
            get { return _freeQty; }
            set { _freeQty = value; }
        }

        private decimal _rate;

        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        private string _unitId;

        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }

        private decimal _amount;

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        /// <summary>
        /// A DateTime cannot be null, so if this is never set it stays DateTime.MinValue, while
        /// unset string properties stay null.
        /// </summary>
        private DateTime _extraDate;

        public DateTime ExtraDate
        {
            get { return _extraDate; }
            set { _extraDate = value; }
        }

        private string _extra1;

        public string Extra1
        {
            get { return _extra1; }
            set { _extra1 = value; }
        }

        private string _extra2;

        public string Extra2
        {
            get { return _extra2; }
            set { _extra2 = value; }
        }
    }
}
