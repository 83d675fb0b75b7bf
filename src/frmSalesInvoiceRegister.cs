using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sales Invoice Register: the sales invoices of a period (optionally of one party), listed through
    /// SalesMasterSP.SalesInvoiceRegisterFill. A double-click opens the voucher in frmSalesInvoice (a package sale in
    /// frmPackageSale), which brings this register back and refills it when it closes.
    /// </summary>
    internal class frmSalesInvoiceRegister : TradeRegister
    {
        public frmSalesInvoiceRegister()
        {
            Name = "frmSalesInvoiceRegister";
            Text = "Sales Invoice Register";
            strCode = "SIR";
            AddColumn("salesMasterId", "id");
            AddColumn("voucherNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("salesMode", "Mode");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new SalesMasterSP().SalesInvoiceRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId, "", "");
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            if ((row.Cells["salesMode"].Value ?? "").ToString() == "Package Sale")
            {
                // A package sale opens in its own form, which brings this register back too.
                ShowVoucher(Application.OpenForms["frmPackageSale"] as frmPackageSale, frm => frm.ClearSalesInvoice(), frm => frm.CallFromSalesInvoiceRegister(this, strId));
                return;
            }
            ShowVoucher(Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice, frm => frm.ClearSalesInvoice(), frm => frm.CallFromSalesInvoiceRegister(this, strId));
        }
    }
}
