using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Damage Stock Register: the damage stock vouchers of a period, listed through
    /// DamagelStockMasterSP.DamageStockRegisterFill. A double-click opens the voucher in frmDamageStock.
    /// </summary>
    internal class frmDamageStockRegister : TradeRegister
    {
        public frmDamageStockRegister()
        {
            Name = "frmDamageStockRegister";
            Text = "Damage Stock Register";
            strCode = "DSR";
            HidePartyFilter();
            AddColumn("damageStockMasterId", "id");
            AddColumn("damageStockNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new DamagelStockMasterSP().DamageStockRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmDamageStock"] as frmDamageStock, frm => frm.ClearDamageStock(), frm => frm.CallFromRegister(this, strId));
        }
    }
}
