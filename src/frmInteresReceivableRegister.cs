using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Interest Receivable Register: the vouchers saved between two dates, for one ledger or all. A double-click on a row
    /// opens the voucher in frmInterestReceivable for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmInteresReceivableRegister : VoucherRegister
    {
        public frmInteresReceivableRegister()
        {
            Name = "frmInteresReceivableRegister";
            Text = "Interest Receivable Register";
            strCode = "IRR";
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new IntrestReceivableSP().InterestReceivableRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmInterestReceivable>("frmInterestReceivable", frm => frm.ClearFunction(), frm => frm.CallThisFormFromREgister(this, strId));
        }
    }
}
