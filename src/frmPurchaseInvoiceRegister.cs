using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Purchase Invoice Register: the purchase invoices of a period (optionally of one party) by voucher or invoice
    /// date, listed through PurchaseMasterSP.PurchaseInvoiceRegisterFill. A double-click opens the voucher in
    /// frmPurchaseInvoice, which brings this register back and refills it when it closes.
    /// </summary>
    internal class frmPurchaseInvoiceRegister : TradeRegister
    {
        ComboBox cmbDateColumn = new ComboBox();

        public frmPurchaseInvoiceRegister()
        {
            Name = "frmPurchaseInvoiceRegister";
            Text = "Purchase Invoice Register";
            strCode = "PIR";
            strTotalColumn = "grandTotal";
            AddColumn("purchaseMasterId", "id");
            AddColumn("voucherNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("invoiceNo", "Invoice No");
            AddColumn("invoiceDate", "Invoice Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("purchaseMode", "Mode");
            AddColumn("grandTotal", "Amount", "0.00");
            cmbDateColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDateColumn.Items.AddRange(new object[] { "Voucher Date", "Invoice Date" });
            AddFilter("Date of :", 12, cmbDateColumn, 60);
        }
        protected override void LoadFilters()
        {
            cmbDateColumn.SelectedIndex = 0;
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new PurchaseMasterSP().PurchaseInvoiceRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId, cmbDateColumn.Text, "", "");
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmPurchaseInvoice"] as frmPurchaseInvoice, frm => frm.ClearPurchaseInvoice(), frm => frm.CallFromPurchaseInvoiceRegister(this, strId));
        }
    }
}
