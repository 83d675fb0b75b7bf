/*
 * Carries one line of a counter sale: product, batch and godown ids with quantity, rate, unit and
 * amount, plus a master id and spare extras. Every property stores and returns its backing field
 * unchanged, so an object that was never filled reads as null strings, zero decimals and
 * DateTime.MinValue.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one counter sale details1 row; no property checks or converts its value.
    /// </summary>
    internal class CounterSaleDetails1Info
    {
        //Initialisation
        private string _counterDetails1Id;
        /// <summary>
        /// CounterSaleMasterInfo exposes a property with the same name, but nothing here checks
        /// that a line and a master hold the same value.
        /// </summary>
        private string _counterMasterId;
        private string _productCode;
        private string _batchId;
        private string _godownId;
        private decimal _qty;
        private decimal _rate;
        private string _unitId;
        /// <summary>
        /// This is not derived from _qty and _rate. With Qty 2 and Rate 5 set, Amount stays 0 until
        /// a caller assigns it.
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// If left unset, this holds DateTime.MinValue rather than a null date, because DateTime is
        /// a value type.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string CounterDetails1Id
        {
            get { return _counterDetails1Id; }
            set { _counterDetails1Id = value; }
        }
        public string CounterMasterId
        {
            get { return _counterMasterId; }
            set { _counterMasterId = value; }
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
