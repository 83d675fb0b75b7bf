/*
 * Carries one attendance register header as plain fields behind pass-through properties.
 * AttendanceMasterAdd sends every field except the id, and AttendanceMasterEdit sends all seven,
 * with Date as a SQL datetime.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one attendance master row; no property checks or converts its value.
    /// </summary>
    internal class AttendanceMasterInfo
    {
        //Initialisation
        private string _attendanceMasterId;
        private string _branchId;
        /// <summary>
        /// Must be set before Add or Edit. The default DateTime.MinValue lies before 1753, where
        /// the SQL datetime range starts, so the parameter is refused and only the message box
        /// appears.
        /// </summary>
        private DateTime _date;
        private string _extra1;
        private string _extra2;
        private string _narration;
        private string _userId;

        #region Properties

        public string AttendanceMasterId
        {
            get { return _attendanceMasterId; }
            set { _attendanceMasterId = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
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
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        #endregion
    }
}
