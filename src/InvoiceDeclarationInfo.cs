/*
 * Carries one invoice declaration record as eight private fields, each behind a plain get/set
 * property, from the code that fills it to the code that reads it.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one invoice declaration row; no property checks or converts its value.
    /// </summary>
    internal class InvoiceDeclarationInfo
    {
        //Initialisation
        private string _declarationId;
        /// <summary>
        /// Strings start as null until assigned.
        /// </summary>
        private string _branchId;
        /// <summary>
        /// FromDate and ToDate are stored independently and nothing compares them, so FromDate may
        /// be later than ToDate; either one left unset is DateTime.MinValue.
        /// </summary>
        private DateTime _fromDate;
        private DateTime _toDate;
        /// <summary>
        /// The declaration text is kept whole; this class puts no limit on its length.
        /// </summary>
        private string _declaration;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string DeclarationId
        {
            get { return _declarationId; }
            set { _declarationId = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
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
        public string Declaration
        {
            get { return _declaration; }
            set { _declaration = value; }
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
