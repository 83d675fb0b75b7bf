/*
 * Carries one budget allocation between the screens and the data layer: the period, the account
 * group or ledger it applies to, and the amount. Each field keeps its type default until a caller
 * sets it.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one budget allocation row; no property checks or converts its value.
    /// </summary>
    internal class BudgetAllocationInfo
    {
        //Initialisation
        private string _allocationId;
        private string _periodId;
        private string _groupOrLedgerId;
        /// <summary>
        /// Starts at 0, so an allocation built without setting Amount reads as a zero budget rather
        /// than a missing one.
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// Stays DateTime.MinValue until a caller sets it, because nothing in this class fills it.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string AllocationId
        {
            get { return _allocationId; }
            set { _allocationId = value; }
        }
        public string PeriodId
        {
            get { return _periodId; }
            set { _periodId = value; }
        }
        public string GroupOrLedgerId
        {
            get { return _groupOrLedgerId; }
            set { _groupOrLedgerId = value; }
        }
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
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
