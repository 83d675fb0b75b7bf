/*
 * Carries one line of salary settings: its own key, the key of its settings header, a payhead id,
 * the RsOrPer text, an amount and a second payhead id, plus an extra date and two extra strings.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one salary settings details row; no property checks or converts its value.
    /// </summary>
    internal class SalarySettingsDetailsInfo
    {
        //Initialisation
        private string _salarySettingsDetailsId;
        /// <summary>
        /// String key with the same name as SalarySettingsInfo.SalarySettingsId.
        /// </summary>
        private string _salarySettingsId;
        private string _payheadId;
        /// <summary>
        /// Held as free text; nothing here limits its values or ties the meaning of Amount to it.
        /// </summary>
        private string _rsOrPer;
        /// <summary>
        /// Stays 0 until set; the string fields stay null and ExtraDate stays DateTime.MinValue.
        /// </summary>
        private decimal _amount;
        private string _payheadIdOf;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string SalarySettingsDetailsId
        {
            get { return _salarySettingsDetailsId; }
            set { _salarySettingsDetailsId = value; }
        }
        public string SalarySettingsId
        {
            get { return _salarySettingsId; }
            set { _salarySettingsId = value; }
        }
        public string PayheadId
        {
            get { return _payheadId; }
            set { _payheadId = value; }
        }
        public string RsOrPer
        {
            get { return _rsOrPer; }
            set { _rsOrPer = value; }
        }
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public string PayheadIdOf
        {
            get { return _payheadIdOf; }
            set { _payheadIdOf = value; }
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
