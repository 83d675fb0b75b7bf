using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Purchase Return Register: the purchase returns of a period (optionally of one party), listed through
    /// PurchaseReturnMasterSP.PurchaseReturnRegisterFill. A double-click opens the voucher in frmPurchaseReturn, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal class frmPurchaseReturnRegister : TradeRegister
    {
        public frmPurchaseReturnRegister()
        {
            Name = "frmPurchaseReturnRegister";
            Text = "Purchase Return Register";
            strCode = "PRR";
            AddColumn("purchaseReturnMasterId", "id");
            AddColumn("voucherNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("invoiceNo", "Invoice No");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new PurchaseReturnMasterSP().PurchaseReturnRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId, "");
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmPurchaseReturn"] as frmPurchaseReturn, frm => frm.ClearPurchaseReturn(), frm => frm.CallFromPurchaseReturnRegister(this, strId));
        }
    }
}
