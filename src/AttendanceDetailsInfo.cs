/*
 * Carries one employee's line of an attendance register as five strings behind pass-through
 * properties. AttendanceDetailsAdd sends all five as VarChar parameters, and unset ones stay null.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one attendance details row; no property checks or converts its value.
    /// </summary>
    internal class AttendanceDetailsInfo
    {
        //Initialisation
        private string _attendanceMasterId;
        private string _employeeId;
        private string _extra1;
        private string _extra2;
        /// <summary>
        /// Free text here; no value is checked or mapped in this class, and the procedure alone
        /// decides what it accepts.
        /// </summary>
        private string _status;

        #region Properties

        public string AttendanceMasterId
        {
            get { return _attendanceMasterId; }
            set { _attendanceMasterId = value; }
        }
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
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
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion
    }
}
