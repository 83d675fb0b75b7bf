/*
 * Lists the physical stock vouchers of the period chosen on the TradeRegister base and opens one
 * for editing on double-click. The constructor hides the party filter and declares five columns,
 * with the voucher id first. RegisterFill ignores the ledger id it receives. ShowVoucher passes
 * the open frmPhysicalStock, or null when none is open, with a clear step and a load step.
 */
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Physical Stock Register: the physical stock vouchers of a period, listed through
    /// PhysicalStockMasterSP.PhysicalStockRegisterFill. A double-click opens the voucher in frmPhysicalStock.
    /// </summary>
    internal class frmPhysicalStockRegister : TradeRegister
    {
        public frmPhysicalStockRegister()
        {
            Name = "frmPhysicalStockRegister";
            Text = "Physical Stock Register";
            strCode = "PSR";
            HidePartyFilter();
            AddColumn("physicalStockMasterId", "id");
            AddColumn("physicalStockNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            // Taking .Date drops the time of day, so both ends of the range are whole days.
            return new PhysicalStockMasterSP().PhysicalStockRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmPhysicalStock"] as frmPhysicalStock, frm => frm.ClearPhysicalStock(), frm => frm.CallFromRegister(this, strId));
        }
    }
}
