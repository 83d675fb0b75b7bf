/*
 * Carries one journal detail line as nine private fields, each behind a plain get/set property: a
 * ledger, a credit and a debit amount, and the id of the master it belongs to.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one journel details row; no property checks or converts its value.
    /// </summary>
    internal class JournelDetailsInfo
    {
        //Initialisation
        private string _journalDetailsId;
        /// <summary>
        /// JournalMasterId has the same name as the key in JournelMasterInfo, but nothing in this
        /// class checks that a matching master exists.
        /// </summary>
        private string _journalMasterId;
        private string _ledgerId;
        /// <summary>
        /// Credit and Debit start at 0 and are set independently, so both can be nonzero on one
        /// line; neither setter looks at the other.
        /// </summary>
        private decimal _credit;
        private decimal _debit;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        private string _currencyConversionId;

        #region Properties

        public string JournalDetailsId
        {
            get { return _journalDetailsId; }
            set { _journalDetailsId = value; }
        }
        public string JournalMasterId
        {
            get { return _journalMasterId; }
            set { _journalMasterId = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        public decimal Credit
        {
            get { return _credit; }
            set { _credit = value; }
        }
        public decimal Debit
        {
            get { return _debit; }
            set { _debit = value; }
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
        public string CurrencyConversionId
        {
            get { return _currencyConversionId; }
            set { _currencyConversionId = value; }
        }
        #endregion
    }
}
