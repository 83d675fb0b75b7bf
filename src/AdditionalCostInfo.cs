/*
 * Holds one additional cost line for AdditionalCostSP.AdditionalCostAdd, which sends all eight
 * properties as parameters unchanged.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one additional cost row; no property checks or converts its value.
    /// </summary>
    internal class AdditionalCostInfo
    {
        //Initialisation
        private string _branchId;
        /// <summary>
        /// Credit and Debit are separate amounts, both 0 until set, and both are always sent.
        /// Nothing here requires that only one of them be non-zero.
        /// </summary>
        private decimal _credit;
        private decimal _debit;
        private string _extra1;
        private string _extra2;
        private string _ledgerId;
        /// <summary>
        /// VoucherType and VoucherNo together name the voucher that the cost belongs to.
        /// AdditionalCostSP lists and deletes costs by this same pair.
        /// </summary>
        private string _voucherNo;
        private string _voucherType;

        #region Properties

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
