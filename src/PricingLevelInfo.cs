/*
 * Carries one pricing level: its id, name, narration and branch, plus ExtraDate and two extra
 * strings, each read back exactly as last set.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one pricing level row; no property checks or converts its value.
    /// </summary>
    internal class PricingLevelInfo
    {
        //Initialisation
        private string _pricingLevelId;
        /// <summary>
        /// Nothing here trims or checks the name, so an empty or repeated name is stored as given.
        /// </summary>
        private string _pricingLevelName;
        /// <summary>
        /// Null until set, like every string here.
        /// </summary>
        private string _narration;
        private string _branchId;
        /// <summary>
        /// DateTime.MinValue until set, below the range SqlDbType.DateTime accepts.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PricingLevelId
        {
            get { return _pricingLevelId; }
            set { _pricingLevelId = value; }
        }
        public string PricingLevelName
        {
            get { return _pricingLevelName; }
            set { _pricingLevelName = value; }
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
