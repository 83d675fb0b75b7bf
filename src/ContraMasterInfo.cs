/*
 * Carries the header of one contra voucher: its number, date, ledger, type, narration and optional
 * flag, and the user and branch it belongs to. ContraMasterSP fills it from a reader in
 * ContraMasterView and reads it to build the parameters for Add and Edit.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one contra master row; no property checks or converts its value.
    /// </summary>
    internal class ContraMasterInfo
    {
        //Initialisation
        private string _branchId;
        private string _contraMasterId;
        private string _contraNo;
        /// <summary>
        /// Must be set before ContraMasterAdd or ContraMasterEdit runs, because the
        /// DateTime.MinValue default is below the earliest date a SQL datetime parameter takes.
        /// </summary>
        private DateTime _date;
        private string _extra1;
        private string _extra2;
        private string _ledgerId;
        private string _narration;
        /// <summary>
        /// Sent as a SQL bit. ContraMasterView reads it back by passing the column text to
        /// bool.Parse.
        /// </summary>
        private bool _optional;
        /// <summary>
        /// Free text. Nothing here limits which values it may hold.
        /// </summary>
        private string _type;
        private string _userId;

        #region Properties

        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public string ContraMasterId
        {
            get { return _contraMasterId; }
            set { _contraMasterId = value; }
        }
        public string ContraNo
        {
            get { return _contraNo; }
            set { _contraNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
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
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        #endregion
    }
}
