/*
 * Holds one interest parameter settings record as eleven private fields behind get/set properties:
 * seven strings, two DateTime values and two bools. A field that is never set keeps its type
 * default: null for strings, false for bools, DateTime.MinValue for dates.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one intrest parameter settings row; no property checks or converts its value.
    /// </summary>
    internal class IntrestParameterSettingsInfo
    {
        //Initialisation
        private string _parameterId;
        private string _voucherType;
        private string _voucherNo;
        private string _ledgerId;
        /// <summary>
        /// Left unset, _date stays DateTime.MinValue, which lies below the lower bound of SQL
        /// Server's datetime type, so it needs a real date before it is sent as a
        /// SqlDbType.DateTime parameter.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// _payable and _optional default to false, so a record built without setting them reads as
        /// neither payable nor optional.
        /// </summary>
        private bool _payable;
        private bool _optional;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        private string _branchId;

        #region Properties

        public string ParameterId
        {
            get { return _parameterId; }
            set { _parameterId = value; }
        }
        public string VoucherType
        {
            get { return _voucherType; }
            set { _voucherType = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public bool Payable
        {
            get { return _payable; }
            set { _payable = value; }
        }
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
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
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        #endregion
    }
}
