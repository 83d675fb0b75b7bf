/*
 * Carries one row's values as plain properties over private fields, with no validation, conversion
 * or derived values.
 */
using System;

namespace ValtaTra
{
    class SalesOrderDetails1Info
    {

        private string _orderDetails1Id;

        public string OrderDetails1Id
        {
            get { return _orderDetails1Id; }
            set { _orderDetails1Id = value; }
        }

        /// <summary>
        /// OrderMasterId is stored exactly as given; nothing here checks that it refers to an
        /// existing record.
        /// </summary>
        private string _orderMasterId;

        public string OrderMasterId
        {
            get { return _orderMasterId; }
            set { _orderMasterId = value; }
        }

        private string _productCode;

        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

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

        /// <summary>
        /// Amount is held separately from Qty, FreeQty and Rate and is never derived from them in
        /// this class.
        /// </summary>
        private decimal _amount;

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        /// <summary>
        /// If never set, ExtraDate is DateTime.MinValue and the string properties are null.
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
