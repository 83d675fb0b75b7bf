using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using DBOperations;

namespace ValtaTra
{
    internal partial class frmPurchaseInvoice : Form
    {
        #region Cellclick Coding

        /// <summary>
        /// Display GodownBatch When Clicking The G/B Button For The Particular Row
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">DataGridViewCellEventArgs e</param>
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report -1 for the row or column, and indexing with -1 would throw.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                    {
                        // A null product code counts as empty, so rows without a product never
                        // open the picker.
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            // The picker opens only when the row's quantity cell is read-only;
                            // editable rows get no picker.
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                // The row index is recorded before the picker opens.
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI53:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Scroll Coding

        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            mcmbObj.Visible = false;
        }
        #endregion

        #region dtpInvoiceDate_CloseUp

        private void dtpInvoiceDate_CloseUp(object sender, System.EventArgs e)
        {
            try
            {
                // The month is the current culture's abbreviated name, so the text varies with the
                // regional settings.
                txtInvoiceDate.Text = dtpInvoiceDate.Value.ToString("dd-MMM-yyyy");
                txtInvoiceDate.Focus();
                // This leaves the caret at the start with nothing selected.
                txtInvoiceDate.SelectionStart = 0;
                txtInvoiceDate.SelectionLength = 0;
            }
            catch (Exception Ex)
            {
            }
        }

        #endregion

        private void lblTaxAmt_Click(object sender, System.EventArgs e)
        {


        }

        #region ComboLeave
        #region cmbTaxType_Leave
        /// <summary>
        /// Tax Type Currently Having G/B Or NA Type Only 
        /// </summary>
        /// <param name="sender"> object sender</param>
        /// <param name="e">EventArgs</param>
        private void cmbTaxType_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    if (cmbTaxType.Text != "NA")
                    {
                        if (dgvTax.Rows.Count == 0)
                        {
                            // The notice is skipped when focus has moved to Clear or Close, while
                            // the form is closing, or when this form is not the active MDI child.
                            // The reset to "NA" below still happens in every case.
                            if (!btnClear.Focused && !btnClose.Focused && !isFormClosing && MDIValtaTra.MDIObj.ActiveMdiChild == this)
                            {
                                DravitroMessage.Show("No tax available under this category", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                            cmbTaxType.Text = "NA";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI83:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #endregion combo Leave

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
