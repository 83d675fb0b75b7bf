using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Transfer Register, one form for both kinds (CallFromMDI): the branch or go-down transfers of a period,
    /// listed through TransferMasterSP.TransferRegsiterFill. A double-click opens the voucher in frmTransfer.
    /// </summary>
    internal class frmTransferRegister : TradeRegister
    {
        bool isBranch = true;

        public frmTransferRegister()
        {
            Name = "frmTransferRegister";
            Text = "Branch To Branch Transfer Register";
            strCode = "TR";
            strTotalColumn = "grandTotal";
            HidePartyFilter();
            AddColumn("transferMasterId", "id");
            AddColumn("transferNo", "Voucher No");
            AddColumn("date", "Date", "dd-MMM-yyyy");
            AddColumn("fromName", "From");
            AddColumn("toName", "To");
            AddColumn("narration", "Narration");
            AddColumn("grandTotal", "Amount", "0.00");
        }

        /// <summary>
        /// true: branch to branch transfers; false: go-down to go-down transfers. The caption is what
        /// MDIValtaTra looks the open register up by.
        /// </summary>
        public void CallFromMDI(bool isBranchTransfer)
        {
            isBranch = isBranchTransfer;
            if (isBranch)
            {
                this.Text = "Branch To Branch Transfer Register";
            }
            else
            {
                this.Text = "Go-down To Go-down Transfer Register";
            }
        }
        protected override DataTable RegisterFill(string strLedgerId)
        {
            return new TransferMasterSP().TransferRegsiterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, isBranch);
        }
        protected override void ShowVoucher(DataGridViewRow row, string strId)
        {
            // The transfer form is found by its caption, as the menu does, so the voucher
            // opens in the mode of this register.
            string strText = isBranch ? "Branch To Branch Transfer" : "Go-down To Go-down Transfer";
            frmTransfer frmOpened = null;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == strText)
                {
                    frmOpened = (frmTransfer)Application.OpenForms[i];
                    break;
                }
            }
            ShowVoucher(frmOpened, frm => frm.ClearFunction(), frm => frm.CallFromRegister(this, strId), frm => frm.callfromMDI(isBranch));
        }
    }
}
