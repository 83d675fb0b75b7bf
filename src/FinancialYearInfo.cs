/*
 * Carries one financial year's id, its from and to dates, a Closed flag and spare fields, each
 * read and written straight through its property.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one financial year row; no property checks or converts its value.
    /// </summary>
    internal class FinancialYearInfo
    {
        //Initialisation
        private string _yearId;
        private DateTime _fromDate;
        /// <summary>
        /// Nothing checks that _toDate falls on or after _fromDate; when unset, both read as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _toDate;
        /// <summary>
        /// False until set.
        /// </summary>
        private bool _closed;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        /// <summary>
        /// A string id, null until set.
        /// </summary>
        public string YearId
        {
            get { return _yearId; }
            set { _yearId = value; }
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
        public bool Closed
        {
            get { return _closed; }
            set { _closed = value; }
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
