using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sales Order Register: the sales orders of a period (optionally of one party, due on a day or cancelled),
    /// listed through SalesOrderMasterSP.SalesOrderRegisterFill. A double-click opens the voucher in frmSalesOrder,
    /// which brings this register back and refills it when it closes.
    /// </summary>
    internal class frmSalesOrderRegister : TradeRegister
    {
        ComboBox cmbCondition = new ComboBox();
        DateTimePicker dtpDueOn = new DateTimePicker();

        public frmSalesOrderRegister()
        {
            Name = "frmSalesOrderRegister";
            Text = "Sales Order Register";
            strCode = "SOR";
            AddColumn("orderMasterId", "id");
            AddColumn("voucherNo", "Order No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("dueDate", "Due Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("status", "Status");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
            cmbCondition.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCondition.Items.AddRange(new object[] { "All", "Due On", "Cancelled" });
            AddFilter("Show :", 12, cmbCondition, 60);
            dtpDueOn.CustomFormat = "dd-MMM-yyyy";
            dtpDueOn.Format = DateTimePickerFormat.Custom;
            AddFilter("Due On :", 190, dtpDueOn, 245);
        }
        protected override void LoadFilters()
        {
            cmbCondition.SelectedIndex = 0;
            dtpDueOn.Value = PublicVariables._currentDate;
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new SalesOrderMasterSP().SalesOrderRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, cmbCondition.Text, dtpDueOn.Value.Date, strLedgerId);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmSalesOrder"] as frmSalesOrder, frm => frm.ClearSalesOrder(), frm => frm.CallFromSalesOrderRegister(this, strId));
        }
    }
}
