/*
 * Carries the values of one damage stock details2 row as ten private fields, each read and written
 * unchanged through its own get/set property.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one damage stock details2 row; no property checks or converts its value.
    /// </summary>
    internal class DamageStockDetails2Info
    {
        //Initialisation
        private decimal _amount;
        /// <summary>
        /// Until a caller sets them the string fields are null and the decimals 0; unlike the
        /// details1 and master holders, this class has no date field.
        /// </summary>
        private string _batchId;
        /// <summary>
        /// Same name and type as DamageStockDetails1Info.DamageStockDetails1Id; whether the two
        /// values agree depends only on the code that fills them.
        /// </summary>
        private string _damageStockDetails1Id;
        private string _damageStockDetails2Id;
        private string _extra1;
        private string _extra2;
        private string _godownId;
        /// <summary>
        /// Qty, Rate and Amount are independent fields, so nothing here recomputes Amount when Qty
        /// or Rate changes.
        /// </summary>
        private decimal _qty;
        private decimal _rate;
        private string _unitId;

        #region Properties

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public string BatchId
        {
            get { return _batchId; }
            set { _batchId = value; }
        }
        public string DamageStockDetails1Id
        {
            get { return _damageStockDetails1Id; }
            set { _damageStockDetails1Id = value; }
        }
        public string DamageStockDetails2Id
        {
            get { return _damageStockDetails2Id; }
            set { _damageStockDetails2Id = value; }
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
        #endregion
    }
}
