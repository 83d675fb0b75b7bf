/*
 * Carries one salary-detail line: string keys for the line, its salary master and its employee,
 * the money amounts as decimals, and an extra date and two extra strings. Values pass through the
 * properties unchanged.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one salary details1 row; no property checks or converts its value.
    /// </summary>
    internal class SalaryDetails1Info
    {
        //Initialisation
        private string _salaryDetails1Id;
        /// <summary>
        /// String key with the same name as SalaryMasterInfo.SalaryMasterId.
        /// </summary>
        private string _salaryMasterId;
        private string _employeeId;
        /// <summary>
        /// Bonus, deduction, Lop and salary stay 0 until set; Salary is not derived from the other
        /// three, so setting Bonus 100 leaves Salary at 0.
        /// </summary>
        private decimal _bonus;
        private decimal _deduction;
        private decimal _lop;
        private decimal _salary;
        /// <summary>
        /// Stays DateTime.MinValue until set, and the string fields stay null.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string SalaryDetails1Id
        {
            get { return _salaryDetails1Id; }
            set { _salaryDetails1Id = value; }
        }
        public string SalaryMasterId
        {
            get { return _salaryMasterId; }
            set { _salaryMasterId = value; }
        }
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }
        public decimal Bonus
        {
            get { return _bonus; }
            set { _bonus = value; }
        }
        public decimal Deduction
        {
            get { return _deduction; }
            set { _deduction = value; }
        }
        public decimal Lop
        {
            get { return _lop; }
            set { _lop = value; }
        }
        public decimal Salary
        {
            get { return _salary; }
            set { _salary = value; }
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
