/*
 * Loads product groups into a filter combo with an added "All" entry, then fills the read-only
 * grid from ProductSP using the selected group id and the trimmed search text. Any change to the
 * group or the text queries again. Opening a row hands its product code and this form to a new
 * product creation form and disables this form. It stays disabled until
 * DoWhenComingFromProductCreation enables it and refreshes the grid. Failures are shown as
 * messages tagged PR01 to PR03.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Register of products, searched by group and by the start of the code or name. A
    /// double-click (or Enter) opens the product in the product creation form for editing; the
    /// register is filled again when that form closes.
    /// </summary>
    partial class frmProductRegister : Form
    {
        ProductSP SPProduct = new ProductSP();
        /// <summary>
        /// Guards the search handler. The group combo's SelectedIndexChanged is wired to
        /// txtSearch_TextChanged, and binding and selecting in FillGroupCombo would otherwise query
        /// before loading ends.
        /// </summary>
        bool isLoaded = false;

        public frmProductRegister()
        {
            InitializeComponent();
        }

        public void FillGroupCombo()
        {
            try
            {
                DataTable dtbl = new ProductGroupSP().ProductGroupViewAll();
                // The "All" row gets id "0" and is inserted at index 0, so the default selection
                // is no group filter.
                DataRow dr = dtbl.NewRow();
                dr["groupId"] = "0";
                dr["groupName"] = "All";
                dtbl.Rows.InsertAt(dr, 0);
                cmbGroup.DataSource = dtbl;
                cmbGroup.ValueMember = "groupId";
                cmbGroup.DisplayMember = "groupName";
                cmbGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillRegister()
        {
            try
            {
                // A missing selection falls back to "0", the same id as the "All" row.
                string strGroupId = cmbGroup.SelectedValue == null ? "0" : cmbGroup.SelectedValue.ToString();
                dgvRegister.DataSource = SPProduct.ProductViewAllByCondition(strGroupId, txtSearch.Text.Trim());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Called by the product creation form when it closes after being opened from here.
        /// </summary>
        public void DoWhenComingFromProductCreation()
        {
            Enabled = true;
            FillRegister();
            Activate();
            BringToFront();
        }

        private void OpenProduct(int inRowIndex)
        {
            try
            {
                // A double-click on the column header gives row index -1, which is ignored.
                if (inRowIndex < 0)
                {
                    return;
                }
                // Any product creation form already open is closed, so only the new one is linked
                // to this register.
                frmProductCreation frmProduct = Application.OpenForms["frmProductCreation"] as frmProductCreation;
                if (frmProduct != null)
                {
                    frmProduct.Close();
                }
                frmProduct = new frmProductCreation();
                frmProduct.MdiParent = MdiParent;
                frmProduct.CallFromProductRegister(this, dgvRegister.Rows[inRowIndex].Cells["productCode"].Value.ToString());
                // Disabled only after the hand-over succeeds. The catch enables the form again, so
                // a failure cannot leave it locked.
                Enabled = false;
            }
            catch (Exception ex)
            {
                Enabled = true;
                DravitroMessage.Show("PR03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmProductRegister_Load(object sender, EventArgs e)
        {
            FillGroupCombo();
            // Set after the combo is filled, so the explicit call below does the single initial
            // query.
            isLoaded = true;
            FillRegister();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                FillRegister();
            }
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenProduct(e.RowIndex);
        }

        private void dgvRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgvRegister.CurrentRow != null)
            {
                // Marking Enter handled stops the grid from also moving to the next row.
                e.Handled = true;
                OpenProduct(dgvRegister.CurrentRow.Index);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmProductRegister_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form whichever control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
