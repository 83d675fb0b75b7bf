/*
 * Carries one salary advance between forms and AdvancePaymentSP. AdvancePaymentAdd and
 * AdvancePaymentEdit send its fields as parameters, and AdvancePaymentView fills all fifteen of
 * them by column position.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one advance payment row; no property checks or converts its value.
    /// </summary>
    internal class AdvancePaymentInfo
    {
        //Initialisation
        private string _advanceMasterId;
        private string _advanceNo;
        private decimal _amount;
        private string _branchId;
        /// <summary>
        /// The three DateTime fields start at DateTime.MinValue, which SQL Server's datetime type
        /// cannot hold because its range starts at 1753. Add and Edit send all three as DateTime,
        /// so Date, Month and ChequeDate must each be assigned. Otherwise the call fails with an
        /// overflow, which is caught and shown.
        /// </summary>
        private DateTime _chequeDate;
        private string _chequeNo;
        private DateTime _date;
        private string _employeeId;
        private string _extra1;
        private string _extra2;
        private string _ledgerId;
        /// <summary>
        /// Month is a full DateTime sent as is; this class does not reduce it to the first day of
        /// the month.
        /// </summary>
        private DateTime _month;
        private string _narration;
        private string _suffixPrefixId;
        private string _voucherNo;

        #region Properties

        public string AdvanceMasterId
        {
            get { return _advanceMasterId; }
            set { _advanceMasterId = value; }
        }
        public string AdvanceNo
        {
            get { return _advanceNo; }
            set { _advanceNo = value; }
        }
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public DateTime ChequeDate
        {
            get { return _chequeDate; }
            set { _chequeDate = value; }
        }
        public string ChequeNo
        {
            get { return _chequeNo; }
            set { _chequeNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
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
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public DateTime Month
        {
            get { return _month; }
            set { _month = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        #endregion
    }
}
