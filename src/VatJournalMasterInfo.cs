/*
 * Holds the header of one vat journal as typed fields behind get/set properties: identifiers and
 * numbers as strings, dates as DateTime, totals as decimal and an Optional flag.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one vat journal master row; no property checks or converts its value.
    /// </summary>
    internal class VatJournalMasterInfo
    {
        //Initialisation
        private string _vatJournalMasterId;
        /// <summary>
        /// VoucherNo and VatJournalNo are separate strings, with SuffixPrefixId held alongside
        /// them. None of them is built from the others in this class.
        /// </summary>
        private string _voucherNo;
        private string _suffixPrefixId;
        private string _vatJournalNo;
        /// <summary>
        /// Date, FromDate and ToDate are independent, and nothing here requires FromDate to be on
        /// or before ToDate. Any of them left unset stays DateTime.MinValue.
        /// </summary>
        private DateTime _date;
        private DateTime _fromDate;
        private DateTime _toDate;
        /// <summary>
        /// InputTotal and OutputTotal are stored as given and are not summed from detail rows here;
        /// both start at 0.
        /// </summary>
        private decimal _inputTotal;
        private decimal _outputTotal;
        private string _narration;
        /// <summary>
        /// Optional is false until set.
        /// </summary>
        private bool _optional;
        private string _userId;
        /// <summary>
        /// UserId and BranchId are plain strings that nothing in this class fills.
        /// </summary>
        private string _branchId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string VatJournalMasterId
        {
            get { return _vatJournalMasterId; }
            set { _vatJournalMasterId = value; }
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
        public string VatJournalNo
        {
            get { return _vatJournalNo; }
            set { _vatJournalNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public DateTime FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }
        public DateTime ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }
        public decimal InputTotal
        {
            get { return _inputTotal; }
            set { _inputTotal = value; }
        }
        public decimal OutputTotal
        {
            get { return _outputTotal; }
            set { _outputTotal = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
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
        #endregion
    }
}
