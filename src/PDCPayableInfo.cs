/*
 * Carries the values of one payable record as a group. Each value sits in its own private field
 * and is reached only through a matching get/set pair, and no property reads or changes another,
 * so the object holds exactly what callers last assigned. A fresh instance starts with null
 * strings, a zero Amount, a false Optional and every date at DateTime.MinValue until set.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one pdcpayable row; no property checks or converts its value.
    /// </summary>
    internal class PDCPayableInfo
    {
        //Initialisation
        private string _pdcPayableMasterId;
        private string _voucherNo;
        private string _suffixPrefixId;
        private string _pdcPayableNo;
        /// <summary>
        /// Date, ChequeDate and ExtraDate are independent, so setting one leaves the others alone;
        /// an unset one reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _date;
        private string _ledgerId;
        /// <summary>
        /// Amount keeps the decimal value exactly as given; nothing here rounds it or rejects zero
        /// or negative amounts.
        /// </summary>
        private decimal _amount;
        private string _chequeNo;
        private DateTime _chequeDate;
        private string _narration;
        private bool _optional;
        /// <summary>
        /// Status is free text, so no set of allowed values is enforced at this level.
        /// </summary>
        private string _status;
        private string _userId;
        private string _branchId;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        private string _bankId;

        #region Properties

        /// <summary>
        /// Ids are held as strings, so null and an empty string stay distinct and neither is
        /// rejected.
        /// </summary>
        public string PdcPayableMasterId
        {
            get { return _pdcPayableMasterId; }
            set { _pdcPayableMasterId = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
        }
        public string PdcPayableNo
        {
            get { return _pdcPayableNo; }
            set { _pdcPayableNo = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public string ChequeNo
        {
            get { return _chequeNo; }
            set { _chequeNo = value; }
        }
        public DateTime ChequeDate
        {
            get { return _chequeDate; }
            set { _chequeDate = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        /// <summary>
        /// Optional defaults to false when never assigned.
        /// </summary>
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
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
        /// <summary>
        /// BankId is stored apart from ChequeNo and LedgerId, and nothing checks that they belong
        /// together.
        /// </summary>
        public string BankId
        {
            get { return _bankId; }
            set { _bankId = value; }
        }
        #endregion
    }
}
