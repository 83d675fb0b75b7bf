using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Contra Register: the vouchers saved between two dates, for one ledger or all. A double-click on a row
    /// opens the voucher in frmContraVoucher for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmcontraRegister : VoucherRegister
    {
        public frmcontraRegister()
        {
            Name = "frmcontraRegister";
            Text = "Contra Register";
            strCode = "CR";
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new ContraMasterSP().ContraRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmContraVoucher>("frmContraVoucher", frm => frm.ClearFunction(), frm => frm.CallThisFormFromREgister(this, strId));
        }
    }
}
