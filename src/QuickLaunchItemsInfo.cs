/*
 * Carries one quick launch items record, with a name, a Status flag and image bytes, through plain
 * get/set properties with no checks. Status reads false, ExtraDate reads DateTime.MinValue and
 * Image reads null until set.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one quick launch items row; no property checks or converts its value.
    /// </summary>
    internal class QuickLaunchItemsInfo
    {
        //Initialisation
        private string _launchItemsId;
        private string _itemName;
        private bool _status;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        /// <summary>
        /// The getter and setter pass the array reference, not a copy, so changes a caller makes to
        /// the array after setting it, or to the array it reads back, show in this object.
        /// </summary>
        private byte[] _image;

        #region Properties

        public string LaunchItemsId
        {
            get { return _launchItemsId; }
            set { _launchItemsId = value; }
        }
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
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
        public byte[] Image
        {
            get { return _image; }
            set { _image = value; }
        }
        #endregion
    }
}
