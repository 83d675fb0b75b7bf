/*
 * Carries one quick launch record, an id, an Active flag and extra fields, through plain get/set
 * properties with no checks. Active reads false and ExtraDate reads DateTime.MinValue until set.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one quick launch row; no property checks or converts its value.
    /// </summary>
    internal class QuickLaunchInfo
    {
        //Initialisation
        private string _quickLaunchId;
        /// <summary>
        /// Defaults to false, so a new instance reads as inactive until Active is set to true.
        /// </summary>
        private bool _active;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string QuickLaunchId
        {
            get { return _quickLaunchId; }
            set { _quickLaunchId = value; }
        }
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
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
