/*
 * Carries one bill-wise party balance entry to PartyBalanceSP.PartyBalanceAdd, which sends all
 * fifteen of its properties as stored procedure parameters. Any property never set goes with its
 * field's default: null for strings, 0 for Debit, Credit and CreditPeriod, false for Optional and
 * DateTime.MinValue for Date.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one party balance row; no property checks or converts its value.
    /// </summary>
    internal class PartyBalanceInfo
    {
        //Initialisation
        private string _againstVoucherType;
        /// <summary>
        /// A string left null makes its parameter's Value null, which ADO.NET treats as not
        /// supplied, so the procedure uses its own default for it or fails with the error shown.
        /// </summary>
        private string _againstvoucherNo;
        private string _branchId;
        /// <summary>
        /// Debit and Credit are independent; nothing here keeps one of them zero or rejects a
        /// negative amount, and both are always sent.
        /// </summary>
        private decimal _credit;
        private int _creditPeriod;
        private string _currencyConversionId;
        /// <summary>
        /// Left unset, this stays DateTime.MinValue, below the range SqlDbType.DateTime accepts, so
        /// PartyBalanceAdd fails and shows the error instead of inserting.
        /// </summary>
        private DateTime _date;
        private decimal _debit;
        private string _extra1;
        private string _extra2;
        private string _ledgerId;
        /// <summary>
        /// Sent as a Bit, so false, its default, reaches the procedure as 0.
        /// </summary>
        private bool _optional;
        private string _referenceType;
        private string _voucherNo;
        private string _voucherType;

        #region Properties

        public string AgainstVoucherType
        {
            get { return _againstVoucherType; }
            set { _againstVoucherType = value; }
        }
        public string AgainstvoucherNo
        {
            get { return _againstvoucherNo; }
            set { _againstvoucherNo = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public decimal Credit
        {
            get { return _credit; }
            set { _credit = value; }
        }
        public int CreditPeriod
        {
            get { return _creditPeriod; }
            set { _creditPeriod = value; }
        }
        public string CurrencyConversionId
        {
            get { return _currencyConversionId; }
            set { _currencyConversionId = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public decimal Debit
        {
            get { return _debit; }
            set { _debit = value; }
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
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public string ReferenceType
        {
            get { return _referenceType; }
            set { _referenceType = value; }
        }
        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }
        public string VoucherType
        {
            get { return _voucherType; }
            set { _voucherType = value; }
        }
        #endregion
    }
}
