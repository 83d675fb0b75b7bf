/*
 * Carries one designation's values: a string id, name and branch, a decimal advance percentage, an
 * int count of leave days and free text fields. Each is read and written straight through its
 * property.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one designation row; no property checks or converts its value.
    /// </summary>
    internal class DesignationInfo
    {
        //Initialisation
        private decimal _advancePercentage;
        private string _branchId;
        private string _designationId;
        private string _designationName;
        private string _extra1;
        private string _extra2;
        /// <summary>
        /// An unset DateTime reads as DateTime.MinValue.
        /// </summary>
        private DateTime _extraDate;
        /// <summary>
        /// Zero until set; nothing stops a negative count.
        /// </summary>
        private int _leaveDays;
        private string _narration;

        #region Properties

        /// <summary>
        /// Stored as given: nothing limits the value to 0–100 or rounds it.
        /// </summary>
        public decimal AdvancePercentage
        {
            get { return _advancePercentage; }
            set { _advancePercentage = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        /// <summary>
        /// Null until set, like every string property here.
        /// </summary>
        public string DesignationId
        {
            get { return _designationId; }
            set { _designationId = value; }
        }
        public string DesignationName
        {
            get { return _designationName; }
            set { _designationName = value; }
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
        public DateTime ExtraDate
        {
            get { return _extraDate; }
            set { _extraDate = value; }
        }
        public int LeaveDays
        {
            get { return _leaveDays; }
            set { _leaveDays = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        #endregion
    }
}
