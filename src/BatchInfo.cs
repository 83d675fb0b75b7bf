/*
 * Carries one product batch, its name with two dates, as get/set pairs over private fields.
 * BatchSP fills one from a data reader and reads one when it builds stored procedure parameters.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one batch row; no property checks or converts its value.
    /// </summary>
    internal class BatchInfo
    {
        //Initialisation
        private string _batchId;
        private string _batchName;
        /// <summary>
        /// The expiry date, and Mfd below, keep DateTime.MinValue until set; BatchSP sends both as
        /// SqlDbType.DateTime.
        /// </summary>
        private DateTime _expd;
        private string _extra1;
        private string _extra2;
        private DateTime _mfd;

        #region Properties

        public string BatchId
        {
            get { return _batchId; }
            set { _batchId = value; }
        }
        public string BatchName
        {
            get { return _batchName; }
            set { _batchName = value; }
        }
        public DateTime Expd
        {
            get { return _expd; }
            set { _expd = value; }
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
        public DateTime Mfd
        {
            get { return _mfd; }
            set { _mfd = value; }
        }
        #endregion
    }
}
