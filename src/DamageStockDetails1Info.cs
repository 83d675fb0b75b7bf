/*
 * Carries the values of one damage stock details1 row as ten private fields, each read and written
 * unchanged through its own get/set property.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one damage stock details1 row; no property checks or converts its value.
    /// </summary>
    internal class DamageStockDetails1Info
    {
        //Initialisation
        private string _damageStockDetails1Id;
        /// <summary>
        /// Nothing here assigns a starting value, so until a caller sets them every string field is
        /// null, each decimal is 0 and ExtraDate is DateTime.MinValue.
        /// </summary>
        private string _damageStockMasterId;
        private string _productCode;
        /// <summary>
        /// Qty, Rate and Amount are stored separately; nothing in this class keeps Amount equal to
        /// Qty times Rate, so setting one leaves the other two as they were.
        /// </summary>
        private decimal _qty;
        private decimal _rate;
        private string _unitId;
        private decimal _amount;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string DamageStockDetails1Id
        {
            get { return _damageStockDetails1Id; }
            set { _damageStockDetails1Id = value; }
        }
        /// <summary>
        /// Same name and type as DamagelStockMasterInfo.DamageStockMasterId; this class does not
        /// check that the value matches any master row.
        /// </summary>
        public string DamageStockMasterId
        {
            get { return _damageStockMasterId; }
            set { _damageStockMasterId = value; }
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
