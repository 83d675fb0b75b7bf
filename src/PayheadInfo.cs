/*
 * Carries one payhead as eight independent values; each property reads back exactly what was last
 * stored, and nothing ties one property to another.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one payhead row; no property checks or converts its value.
    /// </summary>
    internal class PayheadInfo
    {
        //Initialisation
        private string _payheadId;
        /// <summary>
        /// Null until set, like every string here; nothing trims, checks or de-duplicates the name.
        /// </summary>
        private string _payheadName;
        /// <summary>
        /// Type is free text; nothing here limits it to a fixed set of values or checks it against
        /// PayheadName.
        /// </summary>
        private string _type;
        private string _narration;
        private string _branchId;
        /// <summary>
        /// Stays DateTime.MinValue until set, which is below the range SqlDbType.DateTime accepts,
        /// so an unset value cannot be sent as that type.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PayheadId
        {
            get { return _payheadId; }
            set { _payheadId = value; }
        }
        public string PayheadName
        {
            get { return _payheadName; }
            set { _payheadName = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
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
