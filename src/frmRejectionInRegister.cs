using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Rejection In Register: the rejection ins of a period (optionally of one party), listed through
    /// RejectionInMasterSP.RejectionInRegisterFill. A double-click opens the voucher in frmRejectionIn, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal class frmRejectionInRegister : TradeRegister
    {
        public frmRejectionInRegister()
        {
            Name = "frmRejectionInRegister";
            Text = "Rejection In Register";
            strCode = "RIR";
            AddColumn("rejectionInMasterId", "id");
            AddColumn("voucherNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("deliveryNoteNo", "Delivery Note No");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new RejectionInMasterSP().RejectionInRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmRejectionIn"] as frmRejectionIn, frm => frm.ClearRejectionIn(), frm => frm.CallFromRejectionInRegister(this, strId));
        }
    }
}
