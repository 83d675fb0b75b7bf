/*
 * Holds the same settings values as SettingsInfo, but every backing field here is a private
 * instance field. Each object keeps its own values, and filling one never changes another or any
 * static state. Properties are plain get/set pairs with no checks. Unset fields read as null
 * strings, zero limits, false flags and DateTime.MinValue for ExtraDate.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Settings of one branch, filled by SettingsViewByBranchId; unlike SettingsInfo it keeps
    /// every value in the instance.
    /// </summary>
    internal class SettingsInfo1
    {
        //Initialisation
        private string _settingsId;
        private string _branchId;
        private bool _budget;
        /// <summary>
        /// Instance field, so settings read for two branches into two SettingsInfo1 objects stay
        /// separate. This is not true of SettingsInfo.PayRoll.
        /// </summary>
        private bool _payRoll;
        private bool _tax;
        private bool _multiCurrency;
        private bool _billByBill;
        private bool _interestCalculation;
        private bool _discount;
        private bool _freeQuantity;
        private bool _automaticProductCodeGeneration;
        private bool _barcodeGeneration;
        private bool _maintainBatch;
        private string _expiryReminder;
        private bool _maintainGodown;
        private bool _suffixPrefix;
        private bool _lowStockReminderPopUp;
        /// <summary>
        /// Per-instance only. Setting it here does not change SettingsInfo._messageBox, which forms
        /// may read directly.
        /// </summary>
        private bool _messageBox;
        private string _printer;
        private string _stockCalculatingMethod;
        /// <summary>
        /// Plain string, null until assigned. It is not compared with any fixed set of allowed
        /// values.
        /// </summary>
        private string _negativeStockStatus;
        /// <summary>
        /// No range check on either limit. A negative number is stored as given, and an unset one
        /// reads as 0.
        /// </summary>
        private int _purchaseReturnLimit;
        private int _salesReturnLimit;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string SettingsId
        {
            get { return _settingsId; }
            set { _settingsId = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public bool Budget
        {
            get { return _budget; }
            set { _budget = value; }
        }
        public bool PayRoll
        {
            get { return _payRoll; }
            set { _payRoll = value; }
        }
        public bool Tax
        {
            get { return _tax; }
            set { _tax = value; }
        }
        public bool MultiCurrency
        {
            get { return _multiCurrency; }
            set { _multiCurrency = value; }
        }
        public bool BillByBill
        {
            get { return _billByBill; }
            set { _billByBill = value; }
        }
        public bool InterestCalculation
        {
            get { return _interestCalculation; }
            set { _interestCalculation = value; }
        }
        public bool Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        public bool FreeQuantity
        {
            get { return _freeQuantity; }
            set { _freeQuantity = value; }
        }
        public bool AutomaticProductCodeGeneration
        {
            get { return _automaticProductCodeGeneration; }
            set { _automaticProductCodeGeneration = value; }
        }
        public bool BarcodeGeneration
        {
            get { return _barcodeGeneration; }
            set { _barcodeGeneration = value; }
        }
        public bool MaintainBatch
        {
            get { return _maintainBatch; }
            set { _maintainBatch = value; }
        }
        public string ExpiryReminder
        {
            get { return _expiryReminder; }
            set { _expiryReminder = value; }
        }
        public bool MaintainGodown
        {
            get { return _maintainGodown; }
            set { _maintainGodown = value; }
        }
        public bool SuffixPrefix
        {
            get { return _suffixPrefix; }
            set { _suffixPrefix = value; }
        }
        public bool LowStockReminderPopUp
        {
            get { return _lowStockReminderPopUp; }
            set { _lowStockReminderPopUp = value; }
        }
        /// <summary>
        /// Reads and writes only this object's field. Two SettingsInfo1 objects can hold different
        /// MessageBox values at once.
        /// </summary>
        public bool MessageBox
        {
            get { return _messageBox; }
            set { _messageBox = value; }
        }
        public string Printer
        {
            get { return _printer; }
            set { _printer = value; }
        }
        public string StockCalculatingMethod
        {
            get { return _stockCalculatingMethod; }
            set { _stockCalculatingMethod = value; }
        }
        public string NegativeStockStatus
        {
            get { return _negativeStockStatus; }
            set { _negativeStockStatus = value; }
        }
        public int PurchaseReturnLimit
        {
            get { return _purchaseReturnLimit; }
            set { _purchaseReturnLimit = value; }
        }
        /// <summary>
        /// Stored as assigned, and nothing here enforces it against any return quantity.
        /// </summary>
        public int SalesReturnLimit
        {
            get { return _salesReturnLimit; }
            set { _salesReturnLimit = value; }
        }
        public DateTime ExtraDate
        {
            get { return _extraDate; }
            set { _extraDate = value; }
        }
        /// <summary>
        /// Instance-backed, unlike SettingsInfo.Extra1. Changing it affects only this object.
        /// </summary>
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
