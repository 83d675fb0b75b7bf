using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Receipt Register: the vouchers saved between two dates, for one ledger or all. A double-click on a row
    /// opens the voucher in frmReceipt for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmReceiptRegister : VoucherRegister
    {
        public frmReceiptRegister()
        {
            Name = "frmReceiptRegister";
            Text = "Receipt Register";
            strCode = "RR";
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new ReceiptMasterSP().ReceiptRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmReceipt>("frmReceipt", frm => frm.ClearFunction(), frm => frm.CallThisFormFromRegister(this, strId));
        }
    }
}
