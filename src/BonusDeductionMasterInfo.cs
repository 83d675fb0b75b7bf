/*
 * Carries one bonus/deduction master as get/set pairs over private fields. Its id is the key under
 * which BonusDeductionDetailsSP stores and reads employee lines.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one bonus deduction master row; no property checks or converts its value.
    /// </summary>
    internal class BonusDeductionMasterInfo
    {
        //Initialisation
        private string _bonusDeductionMasterId;
        private DateTime _date;
        /// <summary>
        /// Month is a full DateTime. Which day or time within it callers store is up to them,
        /// because nothing here trims it.
        /// </summary>
        private DateTime _month;
        private string _narration;
        private string _branchId;
        /// <summary>
        /// Both dates start as DateTime.MinValue until assigned, because the class has no
        /// constructor to set them.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string BonusDeductionMasterId
        {
            get { return _bonusDeductionMasterId; }
            set { _bonusDeductionMasterId = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public DateTime Month
        {
            get { return _month; }
            set { _month = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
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
