/*
 * Keeps a set of values together as one mutable record in seventeen private fields, each read and
 * written through exactly one public property. Every getter and setter passes the value straight
 * through, with no checks or conversions. Any rule about which values are valid lies with the code
 * that fills and reads the record. The class has no access modifier, so it is internal and visible
 * only inside its own assembly.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Class header has variable declaration and public properties definition
    /// Summary description for ManufacturingJournalMasterInfo
    /// </summary>
    class ManufacturingJournalMasterInfo
    {
        // Variable declaration
        string _JournalMasterId;
        /// <summary>
        /// Until a property is set, its field holds the type default. String fields are null, the
        /// decimal is zero, the bool is false and both DateTime fields are DateTime.MinValue. A
        /// read before assignment returns these values, not empty text or the current date.
        /// </summary>
        string _voucherNo;
        string _suffixPrefixId;
        string _JournalNo;
        DateTime _date;
        string _productCode;
        decimal _quantity;
        string _unitId;
        string _narration;
        bool _optional;
        string _userId;
        string _branchId;
        DateTime _extraDate;
        string _extra1;
        string _extra2;
        string _godownId;
        string _batchId;

        // Public Properties
        public string JournalMasterId
        {
            get { return _JournalMasterId; }
            set { _JournalMasterId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
        }
        public string JournalNo
        {
            get { return _JournalNo; }
            set { _JournalNo = value; }
        }
        /// <summary>
        /// Date and ExtraDate are separate DateTime values, and setting one never changes the
        /// other.
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        /// <summary>
        /// Quantity is stored exactly as given with no range check, so zero or a negative amount
        /// such as -2.5 is accepted and read back unchanged.
        /// </summary>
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
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        /// <summary>
        /// Optional defaults to false when the setter is never called.
        /// </summary>
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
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
        /// <summary>
        /// GodownId and BatchId are plain strings like the other ids, so null or empty values are
        /// stored as given.
        /// </summary>
        public string GodownId
        {
            get { return _godownId; }
            set { _godownId = value; }
        }
        public string BatchId
        {
            get { return _batchId; }
            set { _batchId = value; }
        }
    }
}
