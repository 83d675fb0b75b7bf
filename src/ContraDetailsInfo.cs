/*
 * Carries one line of a contra voucher: the ledger it posts to, its amount and its cheque details,
 * tied to its voucher by ContraMasterId. ContraDetailsSP reads these properties to build the
 * parameters for adding and editing lines.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one contra details row; no property checks or converts its value.
    /// </summary>
    internal class ContraDetailsInfo
    {
        //Initialisation
        private decimal _amount;
        /// <summary>
        /// Must hold a date that a SQL datetime accepts, which is 1753 or later, before
        /// ContraDetailsAdd or ContraDetailsEdit runs. The DateTime.MinValue default lies outside
        /// that range, and the call fails with the error shown.
        /// </summary>
        private DateTime _chequeDate;
        private string _chequeNo;
        private string _contraDetailsId;
        private string _contraMasterId;
        private string _extra1;
        private string _extra2;
        private string _ledgerId;

        #region Properties

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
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
        public string ContraDetailsId
        {
            get { return _contraDetailsId; }
            set { _contraDetailsId = value; }
        }
        public string ContraMasterId
        {
            get { return _contraMasterId; }
            set { _contraMasterId = value; }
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
        #endregion
    }
}
