using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Delivery Note Register: the delivery notes of a period (optionally of one party), listed through
    /// DeliveryNoteMasterSP.DeliveryNoteRegisterFill. A double-click opens the voucher in frmDeliveryNote, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal class frmDeliveryNoteRegister : TradeRegister
    {
        public frmDeliveryNoteRegister()
        {
            Name = "frmDeliveryNoteRegister";
            Text = "Delivery Note Register";
            strCode = "DNR";
            AddColumn("deliveryNoteMasterId", "id");
            AddColumn("voucherNo", "Delivery Note No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("ledgerName", "Cash/Party");
            AddColumn("orderNo", "Order No");
            AddColumn("narration", "Narration");
            AddColumn("totalAmount", "Amount", "0.00");
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new DeliveryNoteMasterSP().DeliveryNoteRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            ShowVoucher(Application.OpenForms["frmDeliveryNote"] as frmDeliveryNote, frm => frm.ClearDeliveryNote(), frm => frm.CallFromDeliveryNoteRegister(this, strId));
        }
    }
}
