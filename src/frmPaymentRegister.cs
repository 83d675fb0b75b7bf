using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Payment Register: the vouchers saved between two dates, for one ledger or all. A double-click on a row
    /// opens the voucher in frmPayment for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmPaymentRegister : VoucherRegister
    {
        public frmPaymentRegister()
        {
            Name = "frmPaymentRegister";
            Text = "Payment Register";
            strCode = "PR";
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new PaymentMasterSP().PaymentRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmPayment>("frmPayment", frm => frm.ClearFunction(), frm => frm.CallThisFormFromRegister(this, strId));
        }
    }
}
