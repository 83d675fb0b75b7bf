/*
 * Holds one row of interest-parameter details as plain fields behind get/set properties. It does
 * no validation and has no database access of its own. Nothing checks that FromDate comes before
 * Todate or that Rate lies in any range.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace ValtaTra
{
    #region Info
    /// <summary>
    /// Unset members keep their defaults: strings are null, Rate is 0 and each DateTime is
    /// DateTime.MinValue. An unfilled instance carries those values wherever it is passed.
    /// </summary>
    class IntrestParameterDetailsInfo
    {
        #region Variable Declaration

        private string _parameterDetailsId;
        private string _parameterId;
        private DateTime _fromDate;
        private DateTime _todate;
        /// <summary>
        /// Being decimal, Rate is held exactly in base ten, so a value such as 0.1 is stored
        /// without binary rounding.
        /// </summary>
        private decimal _rate;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        #endregion

        #region Properties

        public string ParameterDetailsId
        {
            get { return _parameterDetailsId; }
            set { _parameterDetailsId = value; }
        }

        public string ParameterId
        {
            get { return _parameterId; }
            set { _parameterId = value; }
        }


        public DateTime FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }

        public DateTime Todate
        {
            get { return _todate; }
            set { _todate = value; }
        }

        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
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
    #endregion
}
