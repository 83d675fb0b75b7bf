/*
 * Carries one branch's details as get/set pairs over private fields: name and contact fields, tax
 * numbers, start date, main-branch flag and logo. The text fields start as null and keep whatever
 * callers set.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one branch row; no property checks or converts its value.
    /// </summary>
    internal class BranchInfo
    {
        //Initialisation
        private string _branchId;
        /// <summary>
        /// The currency is held only by its id text; no currency object is loaded here.
        /// </summary>
        private string _currencyId;
        private string _branchName;
        private string _address;
        private string _phoneNo;
        private string _fax;
        private string _mobile;
        private string _email;
        private string _web;
        private string _tinNo;
        private string _cstNo;
        private string _panNo;
        /// <summary>
        /// Starts as DateTime.MinValue, like ExtraDate, until a caller assigns a date.
        /// </summary>
        private DateTime _startDate;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        /// <summary>
        /// Defaults to false, so a new BranchInfo is not marked main until a caller sets it.
        /// </summary>
        private bool _mainBranch;
        /// <summary>
        /// Held as an array reference. The setter stores the caller's array, not a copy, so later
        /// changes to that array show through Logo.
        /// </summary>
        private byte[] _logo;

        #region Properties

        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public string CurrencyId
        {
            get { return _currencyId; }
            set { _currencyId = value; }
        }
        public string BranchName
        {
            get { return _branchName; }
            set { _branchName = value; }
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
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string Web
        {
            get { return _web; }
            set { _web = value; }
        }
        public string TinNo
        {
            get { return _tinNo; }
            set { _tinNo = value; }
        }
        public string CstNo
        {
            get { return _cstNo; }
            set { _cstNo = value; }
        }
        public string PanNo
        {
            get { return _panNo; }
            set { _panNo = value; }
        }
        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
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
        public bool MainBranch
        {
            get { return _mainBranch; }
            set { _mainBranch = value; }
        }
        /// <summary>
        /// Returns the stored array itself, so a caller that edits the returned bytes changes this
        /// object's logo too. It is null when no logo was set.
        /// </summary>
        public byte[] Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }
        #endregion
    }
}
