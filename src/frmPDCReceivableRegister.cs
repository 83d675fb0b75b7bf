using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// PDC Receivable Register: the vouchers saved between two dates, for one ledger or all. A double-click on a row
    /// opens the voucher in frmPDCReceivable for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmPDCReceivableRegister : VoucherRegister
    {
        public frmPDCReceivableRegister()
        {
            Name = "frmPDCReceivableRegister";
            Text = "PDC Receivable Register";
            strCode = "PRR";
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new PDCReceivableSP().PDCReceivableRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmPDCReceivable>("frmPDCReceivable", frm => frm.ClearFunction(), frm => frm.CallThisFormFromRegister(this, strId));
        }
    }
}
