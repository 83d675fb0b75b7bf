/*
 * Carries one go-down's id, name, narration, branch and spare fields between GodownSP and its
 * callers, each read and written straight through its property.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// One row of tbl_Godown: go-downs (stores), kept per branch.
    /// </summary>
    internal class GodownInfo
    {
        private string _godownId;
        private string _godownName;
        private string _narration;
        private string _branchId;
        /// <summary>
        /// Neither GodownAdd nor GodownEdit sends this value; only GodownView fills it, from the
        /// fifth column.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        /// <summary>
        /// Not sent by GodownAdd; the new id comes back as that method's return value instead.
        /// </summary>
        public string GodownId
        {
            get { return _godownId; }
            set { _godownId = value; }
        }
        public string GodownName
        {
            get { return _godownName; }
            set { _godownName = value; }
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
