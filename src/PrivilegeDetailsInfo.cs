/*
 * Carries one privilege details record as get/set pairs over private fields: its own id, the id of
 * the privilege it belongs under, three flags and three extra fields.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one privilege details row; no property checks or converts its value.
    /// </summary>
    internal class PrivilegeDetailsInfo
    {
        //Initialisation
        private string _privilegeDetailsId;
        private string _privilegeId;
        /// <summary>
        /// All three flags start false on a new object and stay false until set.
        /// </summary>
        private bool _addBit;
        private bool _editBit;
        private bool _deleteBit;
        /// <summary>
        /// When unset, ExtraDate holds DateTime.MinValue rather than null, because DateTime is a
        /// value type.
        /// </summary>
        private DateTime _extraDate;
        /// <summary>
        /// Extra1 and Extra2 start null until set.
        /// </summary>
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PrivilegeDetailsId
        {
            get { return _privilegeDetailsId; }
            set { _privilegeDetailsId = value; }
        }
        public string PrivilegeId
        {
            get { return _privilegeId; }
            set { _privilegeId = value; }
        }
        public bool AddBit
        {
            get { return _addBit; }
            set { _addBit = value; }
        }
        public bool EditBit
        {
            get { return _editBit; }
            set { _editBit = value; }
        }
        public bool DeleteBit
        {
            get { return _deleteBit; }
            set { _deleteBit = value; }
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
