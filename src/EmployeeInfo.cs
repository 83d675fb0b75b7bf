/*
 * Carries one employee's values between the screens and the data layer. These are a string id,
 * code, name and contact fields, four DateTime values, an Active flag and free text, each read and
 * written straight through its property.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one employee row; no property checks or converts its value.
    /// </summary>
    internal class EmployeeInfo
    {
        //Initialisation
        private string _employeeId;
        private string _employeeName;
        private string _designationId;
        /// <summary>
        /// An unset DateTime reads as DateTime.MinValue; this holds for _dob, _joiningDate,
        /// _terminationDate and _extraDate alike.
        /// </summary>
        private DateTime _dob;
        /// <summary>
        /// Free text under this spelling; no fixed set of values is enforced.
        /// </summary>
        private string _meritalStatus;
        private string _gender;
        private string _qualification;
        private string _address;
        private string _phoneNo;
        private string _mobileNo;
        /// <summary>
        /// Any text is kept; nothing checks its form.
        /// </summary>
        private string _email;
        private DateTime _joiningDate;
        /// <summary>
        /// Not nullable, so an employee with no termination set still reads a date here,
        /// DateTime.MinValue, rather than null.
        /// </summary>
        private DateTime _terminationDate;
        /// <summary>
        /// False until set.
        /// </summary>
        private bool _active;
        private string _narration;
        private string _bloodGroup;
        private string _branchId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        /// <summary>
        /// Held apart from _employeeId; nothing here ties the two together or keeps either unique.
        /// </summary>
        private string _employeeCode;

        #region Properties

        /// <summary>
        /// Null until set, like every string property here; an empty string stays distinct from
        /// null.
        /// </summary>
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }
        public string EmployeeName
        {
            get { return _employeeName; }
            set { _employeeName = value; }
        }
        /// <summary>
        /// Refers to a designation by its string id only; no DesignationInfo is held.
        /// </summary>
        public string DesignationId
        {
            get { return _designationId; }
            set { _designationId = value; }
        }
        public DateTime Dob
        {
            get { return _dob; }
            set { _dob = value; }
        }
        public string MeritalStatus
        {
            get { return _meritalStatus; }
            set { _meritalStatus = value; }
        }
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        public string Qualification
        {
            get { return _qualification; }
            set { _qualification = value; }
        }
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        public string PhoneNo
        {
            get { return _phoneNo; }
            set { _phoneNo = value; }
        }
        public string MobileNo
        {
            get { return _mobileNo; }
            set { _mobileNo = value; }
        }
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        /// <summary>
        /// Nothing checks that JoiningDate comes before TerminationDate, or that Dob comes before
        /// either.
        /// </summary>
        public DateTime JoiningDate
        {
            get { return _joiningDate; }
            set { _joiningDate = value; }
        }
        public DateTime TerminationDate
        {
            get { return _terminationDate; }
            set { _terminationDate = value; }
        }
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public string BloodGroup
        {
            get { return _bloodGroup; }
            set { _bloodGroup = value; }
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
        public string EmployeeCode
        {
            get { return _employeeCode; }
            set { _employeeCode = value; }
        }
        #endregion
    }
}
