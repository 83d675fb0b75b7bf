/*
 * Carries one privilege record as get/set pairs over private fields, holding a branch id, a user
 * id and a form name under one privilege id.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one privilege row; no property checks or converts its value.
    /// </summary>
    internal class PrivilegeInfo
    {
        //Initialisation
        private string _privilegeId;
        /// <summary>
        /// Branch and user ids are strings, the same form as the BranchId that other classes in
        /// this namespace carry.
        /// </summary>
        private string _branchId;
        private string _userId;
        /// <summary>
        /// The form name is free text, and nothing here checks it.
        /// </summary>
        private string _formName;
        /// <summary>
        /// When unset, ExtraDate holds DateTime.MinValue, and the string fields start null.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PrivilegeId
        {
            get { return _privilegeId; }
            set { _privilegeId = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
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
