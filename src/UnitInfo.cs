/*
 * Holds one unit's values as private fields behind get/set properties, with no logic, validation
 * or constructor. Being internal, it can be used only inside its own assembly. Fresh instances
 * read null for strings and DateTime.MinValue for ExtraDate.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// One row of tbl_Unit: units of measure, kept per branch.
    /// </summary>
    internal class UnitInfo
    {
        private string _unitId;
        private string _unitName;
        private string _narration;
        /// <summary>
        /// BranchId is stored as a plain string; nothing here restricts a unit to a branch or
        /// checks the value.
        /// </summary>
        private string _branchId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }
        public string UnitName
        {
            get { return _unitName; }
            set { _unitName = value; }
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
