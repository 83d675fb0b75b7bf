/*
 * Carries the values kept for one product code in one branch as get/set pairs over private fields:
 * rates, tax, stock levels, flags and extra fields. Unlike most holders here it is public, so code
 * outside the assembly can use it.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one product details row; no property checks or converts its value.
    /// </summary>
    public class ProductDetailsInfo
    {
        //Initialisation
        private string _productDetailsId;
        private string _productCode;
        private string _branchId;
        /// <summary>
        /// Rates are decimal, so money values keep exact base-ten digits: 0.10m added three times
        /// is exactly 0.30m, which double cannot promise. All rates start at 0.
        /// </summary>
        private decimal _purchaseRate;
        private decimal _salesRate;
        private decimal _mrp;
        /// <summary>
        /// Tax is stored both as an id and as a type string, and nothing here keeps the two
        /// consistent.
        /// </summary>
        private string _taxId;
        /// <summary>
        /// Stock figures are stored as given. No check keeps MinimumStock at or below MaximunStock,
        /// or ReorderLevel between them, so a caller can set 50 as the minimum and 10 as the
        /// maximum.
        /// </summary>
        private decimal _minimumStock;
        private decimal _maximunStock;
        private decimal _reorderLevel;
        private decimal _openingStock;
        private string _taxType;
        private string _narration;
        /// <summary>
        /// Every flag starts false, so a new object reads as not active, with batches, Bom and
        /// component sale off, until a caller sets them.
        /// </summary>
        private bool _allowBatch;
        private bool _bom;
        private bool _allowComponentSale;
        private bool _active;
        private bool _showReminder;
        /// <summary>
        /// When unset, ExtraDate holds DateTime.MinValue, and the string fields start null.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string ProductDetailsId
        {
            get { return _productDetailsId; }
            set { _productDetailsId = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public decimal PurchaseRate
        {
            get { return _purchaseRate; }
            set { _purchaseRate = value; }
        }
        public decimal SalesRate
        {
            get { return _salesRate; }
            set { _salesRate = value; }
        }
        public decimal Mrp
        {
            get { return _mrp; }
            set { _mrp = value; }
        }
        public string TaxId
        {
            get { return _taxId; }
            set { _taxId = value; }
        }
        public decimal MinimumStock
        {
            get { return _minimumStock; }
            set { _minimumStock = value; }
        }
        /// <summary>
        /// The property keeps the spelling MaximunStock, and callers must use that exact name.
        /// </summary>
        public decimal MaximunStock
        {
            get { return _maximunStock; }
            set { _maximunStock = value; }
        }
        public decimal ReorderLevel
        {
            get { return _reorderLevel; }
            set { _reorderLevel = value; }
        }
        public decimal OpeningStock
        {
            get { return _openingStock; }
            set { _openingStock = value; }
        }
        public string TaxType
        {
            get { return _taxType; }
            set { _taxType = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public bool AllowBatch
        {
            get { return _allowBatch; }
            set { _allowBatch = value; }
        }
        public bool Bom
        {
            get { return _bom; }
            set { _bom = value; }
        }
        public bool AllowComponentSale
        {
            get { return _allowComponentSale; }
            set { _allowComponentSale = value; }
        }
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        public bool ShowReminder
        {
            get { return _showReminder; }
            set { _showReminder = value; }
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
