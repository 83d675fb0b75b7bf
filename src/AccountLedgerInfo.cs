/*
 * Holds one account ledger as get/set pairs over private fields, with nothing derived, checked or
 * converted. A new instance starts with every string null, every number 0, every flag false and
 * ExtraDate at DateTime.MinValue.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one account ledger row; no property checks or converts its value.
    /// </summary>
    internal class AccountLedgerInfo
    {
        //Initialisation
        private string _ledgerId;
        private string _ledgerName;
        private string _groupId;
        private bool _billByBill;
        /// <summary>
        /// The balance is stored as given, sign included. This class does not tie it to CrOrDr, so
        /// keeping the two consistent is up to the code that sets them.
        /// </summary>
        private decimal _openingBalance;
        private string _crOrDr;
        private string _narration;
        private string _name;
        private string _accountNo;
        private string _address;
        private string _phoneNo;
        private string _faxNo;
        private string _email;
        /// <summary>
        /// A whole number with no unit enforced here. Since 0 is both the default and a valid
        /// value, an unset period cannot be told apart from a zero one.
        /// </summary>
        private int _creditPeriod;
        /// <summary>
        /// CreditLimit is likewise 0 until it is assigned.
        /// </summary>
        private decimal _creditLimit;
        /// <summary>
        /// Ids of other records are held as strings, like every id in these classes, so no format
        /// or existence check happens before they are sent.
        /// </summary>
        private string _pricingLevelId;
        private string _currencyId;
        private bool _interestOrNot;
        private string _branchId;
        /// <summary>
        /// Left unset, ExtraDate is DateTime.MinValue (year 1). That is below the year-1753 lower
        /// limit of SQL Server's datetime type, so it cannot be sent to a datetime parameter until
        /// it is assigned.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        private bool _default;
        private string _marketId;

        #region Properties

        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public string LedgerName
        {
            get { return _ledgerName; }
            set { _ledgerName = value; }
        }
        public string GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        public bool BillByBill
        {
            get { return _billByBill; }
            set { _billByBill = value; }
        }
        public decimal OpeningBalance
        {
            get { return _openingBalance; }
            set { _openingBalance = value; }
        }
        public string CrOrDr
        {
            get { return _crOrDr; }
            set { _crOrDr = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string AccountNo
        {
            get { return _accountNo; }
            set { _accountNo = value; }
        }
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        public string PhoneNo
        {
            get { return _phoneNo; }
            set { _phoneNo = value; }
        }
        public string FaxNo
        {
            get { return _faxNo; }
            set { _faxNo = value; }
        }
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        public int CreditPeriod
        {
            get { return _creditPeriod; }
            set { _creditPeriod = value; }
        }
        public decimal CreditLimit
        {
            get { return _creditLimit; }
            set { _creditLimit = value; }
        }
        public string PricingLevelId
        {
            get { return _pricingLevelId; }
            set { _pricingLevelId = value; }
        }
        public string CurrencyId
        {
            get { return _currencyId; }
            set { _currencyId = value; }
        }
        public bool InterestOrNot
        {
            get { return _interestOrNot; }
            set { _interestOrNot = value; }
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
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        public string MarketId
        {
            get { return _marketId; }
            set { _marketId = value; }
        }
        #endregion
    }
}
