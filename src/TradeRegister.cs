using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// What the sales, purchase and stock registers share: the vouchers of a period (optionally of one
    /// cash/party ledger), with their total, in a grid whose columns each register adds and whose column
    /// strIdColumn holds the voucher's master id. A double-click (or Enter) on a row opens the voucher in
    /// its own form, which brings this register back and refills it when it closes. Each register gives
    /// its fill call (RegisterFill), the form it opens (ShowVoucher), its name, title, columns and message
    /// code (strCode: "SOR" gives "SOR1:" ... "SOR3:").
    /// </summary>
    internal partial class TradeRegister : CallerForm
    {
        protected string strCode = "";
        protected string strIdColumn = "";
        protected string strTotalColumn = "totalAmount";
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        bool isPartyFilter = true;
        bool isLoading = true;

        public TradeRegister()
        {
            InitializeComponent();
        }
        /// <summary>
        /// For registers with no cash/party filter.
        /// </summary>
        protected void HidePartyFilter()
        {
            isPartyFilter = false;
            label3.Visible = false;
            cmbCashOrParty.Visible = false;
        }
        /// <summary>
        /// Adds a read-only grid column bound to strName; strFormat "0.00" also aligns it right.
        /// The first column added is the hidden id column.
        /// </summary>
        protected void AddColumn(string strName, string strHeader, string strFormat = null)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = strHeader;
            column.Name = strName;
            column.DataPropertyName = strName;
            column.ReadOnly = true;
            if (strFormat != null)
            {
                column.DefaultCellStyle.Format = strFormat;
                if (strFormat == "0.00")
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            if (dgvRegister.Columns.Count == 0)
            {
                column.Visible = false;
                strIdColumn = strName;
            }
            dgvRegister.Columns.Add(column);
        }
        /// <summary>
        /// Adds a filter on the second row: its label at xLabel, the control at x.
        /// </summary>
        protected void AddFilter(string strLabel, int xLabel, Control control, int x)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(xLabel, 45);
            label.Size = new System.Drawing.Size(60, 13);
            label.Text = strLabel;
            control.Location = new System.Drawing.Point(x, 40);
            control.Width = 110;
            control.TabIndex = 4;
            panel2.Controls.Add(label);
            panel2.Controls.Add(control);
        }
        /// <summary>
        /// Sets the register's own filters when it loads, before the party combo is filled.
        /// </summary>
        protected virtual void LoadFilters()
        {
        }
        /// <summary>
        /// The register's vouchers from the filters; strLedgerId is "" for every party.
        /// </summary>
        protected virtual DataTable RegisterFill(string strLedgerId)
        {
            return new DataTable();
        }
        /// <summary>
        /// Opens the voucher strId (of grid row row) in the register's voucher form.
        /// </summary>
        protected virtual void ShowVoucher(DataGridViewRow row, string strId)
        {
        }
        /// <summary>
        /// Shows the voucher form frmOpened (the open one, or null for a new one, which setup prepares
        /// before it shows) in this register's MDI parent, cleared by clear if it was open, and loads
        /// the voucher with load.
        /// </summary>
        protected void ShowVoucher<T>(T frmOpened, Action<T> clear, Action<T> load, Action<T> setup = null) where T : Form, new()
        {
            T frm = frmOpened;
            if (frm == null)
            {
                frm = new T();
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this.MdiParent;
                if (setup != null)
                    setup(frm);
                frm.Show();
            }
            else
            {
                frm.MdiParent = this.MdiParent;
                if (frm.WindowState == FormWindowState.Minimized)
                    frm.WindowState = FormWindowState.Normal;
                frm.Activate();
                clear(frm);
            }
            load(frm);
            frm.BringToFront();
        }

        private void TradeRegister_Load(object sender, EventArgs e)
        {
            try
            {
                dtpFromDate.MinDate = dtpToDate.MinDate = PublicVariables._fromDate;
                dtpFromDate.MaxDate = dtpToDate.MaxDate = PublicVariables._toDate;
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._currentDate;
                LoadFilters();
                if (isPartyFilter)
                {
                    objTransactionsGeneralFill.FillCashOrPartyCombo(cmbCashOrParty);
                    cmbCashOrParty.SelectedIndex = -1;
                    cmbCashOrParty.Text = "";
                }
                isLoading = false;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills the grid from the filters; an empty party means every party.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                if (isLoading)
                    return;
                string strLedgerId = (cmbCashOrParty.SelectedValue == null || cmbCashOrParty.Text.Trim() == "") ? "" : cmbCashOrParty.SelectedValue.ToString();
                DataTable dtbl = RegisterFill(strLedgerId);
                dgvRegister.AutoGenerateColumns = false;
                dgvRegister.DataSource = dtbl;
                decimal decTotal = 0;
                foreach (DataRow dr in dtbl.Rows)
                {
                    decTotal += decimal.Parse(dr[strTotalColumn].ToString());
                }
                lblTotalAmount.Text = decTotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Opens the voucher of the row; the voucher form enables this register again and refills
        /// it when it closes.
        /// </summary>
        protected void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && dgvRegister.Rows[e.RowIndex].Cells[strIdColumn].Value != null)
                {
                    string strId = dgvRegister.Rows[e.RowIndex].Cells[strIdColumn].Value.ToString();
                    ShowVoucher(dgvRegister.Rows[e.RowIndex], strId);
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show(strCode + "3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgvRegister.CurrentRow != null)
            {
                e.Handled = true;
                dgvRegister_CellDoubleClick(sender, new DataGridViewCellEventArgs(0, dgvRegister.CurrentRow.Index));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TradeRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
