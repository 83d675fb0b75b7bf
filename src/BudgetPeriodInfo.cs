/*
 * Holds one budget period record as plain values: its own id, the id of its budget master, a from
 * and to date, a total amount, a narration and three extra slots. Nothing here checks or links the
 * fields; each property only reads and writes its own backing field.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;

namespace ValtaTra
{
   internal class BudgetPeriodInfo
    {  
        //Initialisation
        private string _periodId;
        private string _budgetMasterId;
        /// <summary>
        /// FromDate and ToDate are not compared anywhere in this class, so a ToDate earlier than
        /// FromDate is stored as given.
        /// </summary>
        private DateTime _fromDate;
        private DateTime _toDate;
        /// <summary>
        /// A decimal keeps the amount in base ten, so a value such as 0.10 is held exactly.
        /// </summary>
        private decimal _totalAmount;
        private string _narration;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string PeriodId 
        {
            get { return _periodId; }
            set { _periodId = value; }
        }
        public string BudgetMasterId
        {
            get { return _budgetMasterId; }
            set { _budgetMasterId = value; }
        }
        public DateTime FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }
        public DateTime ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }
        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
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
