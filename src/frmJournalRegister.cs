using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Journal Register: the vouchers saved between two dates. A double-click on a row
    /// opens the voucher in frmJournalVoucher for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmJournalRegister : VoucherRegister
    {
        public frmJournalRegister()
        {
            Name = "frmJournalRegister";
            Text = "Journal Register";
            strCode = "JR";
            HideLedgerFilter();
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new JournelMasterSP().JournalRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmJournalVoucher>("frmJournalVoucher", frm => frm.ClearFunction(), frm => frm.CallThisFormFromRegister(this, strId));
        }
    }
}
