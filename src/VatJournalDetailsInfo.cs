/*
 * Holds one vat journal detail line as private fields behind get/set properties. The line is tied
 * to a master by VatJournalMasterId and to a ledger by LedgerId.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one vat journal details row; no property checks or converts its value.
    /// </summary>
    internal class VatJournalDetailsInfo
    {
        //Initialisation
        private string _vatJournalDetailsId;
        /// <summary>
        /// Both VatJournalMasterId and LedgerId are plain strings; nothing here checks that they
        /// name existing rows.
        /// </summary>
        private string _vatJournalMasterId;
        private string _ledgerId;
        private decimal _credit;
        private decimal _debit;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string VatJournalDetailsId
        {
            get { return _vatJournalDetailsId; }
            set { _vatJournalDetailsId = value; }
        }
        public string VatJournalMasterId
        {
            get { return _vatJournalMasterId; }
            set { _vatJournalMasterId = value; }
        }
        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }
        /// <summary>
        /// Credit and Debit are separate decimals, both 0 until set. Nothing here keeps one at zero
        /// when the other is set.
        /// </summary>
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
        /// <summary>
        /// If never set, ExtraDate stays DateTime.MinValue.
        /// </summary>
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
