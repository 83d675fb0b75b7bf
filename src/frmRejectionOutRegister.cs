using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Rejection Out Register: the rejection outs of a period (optionally of one party), listed through
    /// RejectionOutMasterSP.RejectionOutRegisterFill. A double-click opens the voucher in frmRejectionOut, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal class frmRejectionOutRegister : TradeRegister
    {
        public frmRejectionOutRegister()
        {
            Name = "frmRejectionOutRegister";
            Text = "Rejection Out Register";
            strCode = "ROR";
            AddColumn("rejectionOutMasterId", "id");
            AddColumn("voucherNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("receiptNo", "Receipt No");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new RejectionOutMasterSP().RejectionOutRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmRejectionOut"] as frmRejectionOut, frm => frm.ClearRejectionOut(), frm => frm.CallFromRejectionOutRegister(this, strId));
        }
    }
}
