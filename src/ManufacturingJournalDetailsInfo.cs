/*
 * Carries one manufacturing journal details row as ten read-write properties, each reading and
 * writing only its own private field. A new instance starts with null strings, zero decimals and
 * default(DateTime), and each value stays that way until its property is set.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one manufacturing journal details row; no property checks or converts its value.
    /// </summary>
    internal class ManufacturingJournalDetailsInfo
    {
        //Initialisation
        private string _journalDetailsId;
        /// <summary>
        /// JournalMasterId is kept as a bare string and holds no reference to any master object, so
        /// matching it to one is up to the caller.
        /// </summary>
        private string _journalMasterId;
        private string _productCode;
        private decimal _quantity;
        private string _unitId;
        private decimal _rate;
        /// <summary>
        /// Amount is not derived from Quantity and Rate. On a new instance with Quantity set to 4
        /// and Rate set to 2.5, Amount still reads 0 until it is set to 10 or any other value.
        /// </summary>
        private decimal _amount;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string JournalDetailsId
        {
            get { return _journalDetailsId; }
            set { _journalDetailsId = value; }
        }
        public string JournalMasterId
        {
            get { return _journalMasterId; }
            set { _journalMasterId = value; }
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
        #endregion
    }
}
