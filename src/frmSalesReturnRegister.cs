using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sales Return Register: the sales returns of a period (optionally of one party), listed through
    /// SalesReturnMasterSP.SalesReturnRegisterFill. A double-click opens the voucher in frmSalesReturn, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal class frmSalesReturnRegister : TradeRegister
    {
        public frmSalesReturnRegister()
        {
            Name = "frmSalesReturnRegister";
            Text = "Sales Return Register";
            strCode = "SRR";
            AddColumn("returnMasterId", "id");
            AddColumn("voucherNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("invoiceNo", "Invoice No");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new SalesReturnMasterSP().SalesReturnRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId, "");
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmSalesReturn"] as frmSalesReturn, frm => frm.ClearSalesReturn(), frm => frm.CallFromSalesReturnRegister(this, strId));
        }
    }
}
