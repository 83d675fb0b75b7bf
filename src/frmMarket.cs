using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Market: ticks the parties (debtors and creditors) that belong to an area. The area is
    /// kept in the ledger's marketId, which the market-wise sales report groups by. A party
    /// belongs to one area; ticking it here moves it from its present area.
    /// </summary>
    partial class frmMarket : Form
    {
        AccountLedgerSP SPAccountLedger = new AccountLedgerSP();
        bool isLoaded = false;

        public frmMarket()
        {
            InitializeComponent();
        }

        public void FillAreaCombo()
        {
            try
            {
                cmbArea.DataSource = new AreaSP().AreaViewAll();
                cmbArea.ValueMember = "areaId";
                cmbArea.DisplayMember = "areaName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MK01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillGrid()
        {
            try
            {
                dgvParty.DataSource = SPAccountLedger.AccountLedgerGetParty();
                string strAreaId = cmbArea.SelectedValue == null ? "" : cmbArea.SelectedValue.ToString();
                foreach (DataGridViewRow dgvRow in dgvParty.Rows)
                {
                    // Ticks only the parties whose stored marketId equals the chosen area; with no
                    // area chosen, no row is ticked.
                    dgvRow.Cells["select"].Value = strAreaId != "" && dgvRow.Cells["marketId"].Value.ToString() == strAreaId;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MK02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveFunction()
        {
            try
            {
                if (cmbArea.SelectedValue == null)
                {
                    DravitroMessage.Show("Select area", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbArea.Focus();
                    return;
                }
                // Commits a checkbox still being edited, so the last tick the user clicked is
                // counted before the rows are read.
                dgvParty.EndEdit();
                string strAreaId = cmbArea.SelectedValue.ToString();
                foreach (DataGridViewRow dgvRow in dgvParty.Rows)
                {
                    // A checkbox cell that was never set holds null, which counts as unticked.
                    bool isSelected = dgvRow.Cells["select"].Value != null && Convert.ToBoolean(dgvRow.Cells["select"].Value);
                    string strMarketId = dgvRow.Cells["marketId"].Value.ToString();
                    string strNewMarketId = strMarketId;
                    // Only rows whose tick disagrees with the stored area change: ticking moves
                    // the party here, and unticking a party of this area clears its marketId to
                    // "". Unticked parties of other areas keep their area.
                    if (isSelected && strMarketId != strAreaId)
                    {
                        strNewMarketId = strAreaId;
                    }
                    else if (!isSelected && strMarketId == strAreaId)
                    {
                        strNewMarketId = "";
                    }
                    if (strNewMarketId != strMarketId)
                    {
                        // Reloads the full ledger so the edit keeps its other fields and changes
                        // only MarketId.
                        AccountLedgerInfo infoLedger = SPAccountLedger.AccountLedgerView(dgvRow.Cells["ledgerId"].Value.ToString());
                        infoLedger.MarketId = strNewMarketId;
                        SPAccountLedger.AccountLedgerEdit(infoLedger);
                    }
                }
                DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Reloads so the ticks and Present Area show the saved state.
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MK03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmMarket_Load(object sender, EventArgs e)
        {
            FillAreaCombo();
            // Set only after the combo is bound: assigning its DataSource raises
            // SelectedIndexChanged, and FillGrid must not run before ValueMember is set.
            isLoaded = true;
            FillGrid();
        }

        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                FillGrid();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMarket_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                SaveFunction();
            }
        }
    }
}
