using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Interest Payable Register: the vouchers saved between two dates, for one ledger or all. A double-click on a row
    /// opens the voucher in frmIntrestPayable for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmInterestPayableRegister : VoucherRegister
    {
        public frmInterestPayableRegister()
        {
            Name = "frmInterestPayableRegister";
            Text = "Interest Payable Register";
            strCode = "IPR";
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new IntrestPayableSP().InterestPayableRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmIntrestPayable>("frmIntrestPayable", frm => frm.ClearFunction(), frm => frm.CallThisFormFromREgister(this, strId));
        }
    }
}
