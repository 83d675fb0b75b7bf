/*
 * Carries the fields of one reconciliation entry between the data layer and forms as get/set
 * pairs, each reading and writing its own private field. A new instance holds null strings and
 * DateTime.MinValue dates until callers assign them.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one bank reconciliation row; no property checks or converts its value.
    /// </summary>
    internal class BankReconciliationInfo
    {
        //Initialisation
        private string _reconcilId;
        private string _ledgerPostingId;
        /// <summary>
        /// Stays DateTime.MinValue if never set, so a caller that sends it to a SQL Server datetime
        /// column must assign it first, because that type starts at the year 1753.
        /// </summary>
        private DateTime _statementDate;
        private string _branchId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string ReconcilId
        {
            get { return _reconcilId; }
            set { _reconcilId = value; }
        }
        public string LedgerPostingId
        {
            get { return _ledgerPostingId; }
            set { _ledgerPostingId = value; }
        }
        public DateTime StatementDate
        {
            get { return _statementDate; }
            set { _statementDate = value; }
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
