using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Vat Journal Register: the vouchers saved between two dates. A double-click on a row
    /// opens the voucher in frmVatJournal for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal class frmVatJournalRegister : VoucherRegister
    {
        public frmVatJournalRegister()
        {
            Name = "frmVatJournalRegister";
            Text = "Vat Journal Register";
            strCode = "VJR";
            HideLedgerFilter();
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new VatJournalMasterSP().VatJournalRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked);
        }
        protected override void ShowVoucher(string strId)
        {
            ShowVoucher<frmVatJournal>("frmVatJournal", frm => frm.ClearFunction(), frm => frm.CallThisFormFromRegister(this, strId));
        }
    }
}
