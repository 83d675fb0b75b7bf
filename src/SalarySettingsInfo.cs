/*
 * Carries one salary settings header: its key, an employee id and a date, plus an extra date and
 * two extra strings, passed through unchanged.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one salary settings row; no property checks or converts its value.
    /// </summary>
    internal class SalarySettingsInfo
    {
        //Initialisation
        private string _salarySettingsId;
        private string _employeeId;
        /// <summary>
        /// Stays DateTime.MinValue until set, as does ExtraDate; the strings stay null.
        /// </summary>
        private DateTime _date;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string SalarySettingsId
        {
            get { return _salarySettingsId; }
            set { _salarySettingsId = value; }
        }
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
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
