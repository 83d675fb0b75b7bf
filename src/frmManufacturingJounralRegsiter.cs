using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Manufacturing Journal Register: the manufacturing journals of a period, listed through
    /// ManufacturingJournalMasterSP.ManufacturingJounralRegsiterFill. A double-click opens the journal in
    /// frmManufacturingJournal.
    /// </summary>
    internal class frmManufacturingJounralRegsiter : TradeRegister
    {
        public frmManufacturingJounralRegsiter()
        {
            Name = "frmManufacturingJounralRegsiter";
            Text = "Manufacturing Journal Register";
            strCode = "MJR";
            HidePartyFilter();
            AddColumn("journalMasterId", "id");
            AddColumn("journalNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("productName", "Product");
            AddColumn("quantity", "Quantity", "0.00");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new ManufacturingJournalMasterSP().ManufacturingJounralRegsiterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmManufacturingJournal"] as frmManufacturingJournal, frm => frm.ClearFunction(), frm => frm.CallFromRegister(this, strId));
        }
    }
}
