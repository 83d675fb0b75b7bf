/*
 * Holds one reminder row as eight private fields behind get/set properties that read and write
 * them directly, with no shared state and no required call order.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one reminder row; no property checks or converts its value.
    /// </summary>
    internal class ReminderInfo
    {
        //Initialisation
        private string _reminderId;
        /// <summary>
        /// FormDate and ToDate are not compared, so a ToDate earlier than FormDate is stored as
        /// given. Both start at DateTime.MinValue.
        /// </summary>
        private DateTime _formDate;
        private DateTime _toDate;
        /// <summary>
        /// RemindAbout is free text, and both null and empty values are kept.
        /// </summary>
        private string _remindAbout;
        /// <summary>
        /// BranchId is a string stored without any check.
        /// </summary>
        private string _branchId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string ReminderId
        {
            get { return _reminderId; }
            set { _reminderId = value; }
        }
        public DateTime FormDate
        {
            get { return _formDate; }
            set { _formDate = value; }
        }
        public DateTime ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }
        public string RemindAbout
        {
            get { return _remindAbout; }
            set { _remindAbout = value; }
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
