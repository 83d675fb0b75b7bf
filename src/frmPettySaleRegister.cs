using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Petty Sale Register: the petty sales of a period, listed through
    /// CounterSaleMasterSP.CounterSaleRegisterFill. A double-click opens the voucher in frmPettySales, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal class frmPettySaleRegister : TradeRegister
    {
        public frmPettySaleRegister()
        {
            Name = "frmPettySaleRegister";
            Text = "Petty Sale Register";
            strCode = "PSR";
            HidePartyFilter();
            AddColumn("counterMasterId", "id");
            AddColumn("voucherNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new CounterSaleMasterSP().CounterSaleRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmPettySales"] as frmPettySales, frm => frm.ClearPettySale(), frm => frm.CallFromPettySaleRegister(this, strId));
        }
    }
}
