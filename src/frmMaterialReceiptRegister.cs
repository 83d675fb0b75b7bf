using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Material Receipt Register: the material receipts of a period (optionally of one party), listed through
    /// MaterialReceiptMasterSP.MaterialReceiptRegisterFill. A double-click opens the voucher in frmMaterialReceipt, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal class frmMaterialReceiptRegister : TradeRegister
    {
        public frmMaterialReceiptRegister()
        {
            Name = "frmMaterialReceiptRegister";
            Text = "Material Receipt Register";
            strCode = "MRR";
            AddColumn("materialReceiptMasterId", "id");
            AddColumn("voucherNo", "Receipt No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("orderNo", "Order No");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new MaterialReceiptMasterSP().MaterialReceiptRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmMaterialReceipt"] as frmMaterialReceipt, frm => frm.ClearMaterialReceipt(), frm => frm.CallFromMaterialReceiptRegister(this, strId));
        }
    }
}
