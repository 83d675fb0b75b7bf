/*
 * Holds one standard rate row in memory as a set of settable values: a product code, a unit and a
 * branch, a quantity and a rate, two applicability dates, an extra date and two extra text fields.
 * Each property reads or writes only its own backing field, so the object keeps exactly what the
 * last assignment gave it.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one standard rate row; no property checks or converts its value.
    /// </summary>
    internal class StandardRateInfo
    {
        //Initialisation
        private string _standaredRateId;
        /// <summary>
        /// Both applicability dates are value types. Until they are set they hold
        /// DateTime.MinValue, never null, so a null check cannot tell an unset range from a set
        /// one.
        /// </summary>
        private DateTime _applicableFrom;
        private DateTime _applicableTo;
        private string _productCode;
        /// <summary>
        /// Quantity and Rate start at 0 and accept any decimal, including negative values, because
        /// the setters store the value as given.
        /// </summary>
        private decimal _quantity;
        private decimal _rate;
        private string _unitId;
        private string _branchId;
        /// <summary>
        /// ExtraDate also stays DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string StandaredRateId
        {
            get { return _standaredRateId; }
            set { _standaredRateId = value; }
        }
        public DateTime ApplicableFrom
        {
            get { return _applicableFrom; }
            set { _applicableFrom = value; }
        }
        public DateTime ApplicableTo
        {
            get { return _applicableTo; }
            set { _applicableTo = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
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
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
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
