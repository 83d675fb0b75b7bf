using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// PDC Payable Register: the vouchers saved between two dates, for one ledger or all. A double-click on a row
    /// opens the voucher in frmPDCPayable for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmPDCPayableRegister : VoucherRegister
    {
        public frmPDCPayableRegister()
        {
            Name = "frmPDCPayableRegister";
            Text = "PDC Payable Register";
            strCode = "PPR";
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new PDCPayableSP().PDCPayableRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmPDCPayable>("frmPDCPayable", frm => frm.ClearFunction(), frm => frm.CallThisFormFromRegister(this, strId));
        }
    }
}
