/*
 * Provides a voucher search window. The user narrows vouchers by date range, voucher type, voucher
 * number, cash/party ledger and salesman, the results fill a grid, and the selected row opens in
 * the form that handles its voucher type. Filter changes lead to FillGrid, mostly through
 * cmbVoucherType_SelectedValueChanged, which the three combos and the voucher number box all
 * share. The grid's hidden first column holds the key that is handed to the target form, and its
 * second column holds the type name that btnViewDetails_Click switches on. Each Goto method either
 * reuses an open target form or shows a new MDI child, then passes it this form and the key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace ValtaTra
{
    /// <summary>
    /// Derives from CallerForm, and passes itself as the caller argument of every target form's
    /// load call. After a matched row is opened this form is disabled, and nothing in this class
    /// sets Enabled back to true.
    /// </summary>
    class frmVoucherSearch : CallerForm
    {
        private Panel panel1;
        private Panel panel2;
        private Label label3;
        private Panel panel3;
        /// <summary>
        /// Labelled Reset on screen; its click clears the voucher number and reruns InitialSettings
        /// and EnableControls.
        /// </summary>
        private Button btnRefresh;
        private Panel panel5;
        private Button btnClose;
        private Panel panel4;
        private Button btnViewDetails;
        private Label label2;
        private Label label1;
        private Panel panel6;
        /// <summary>
        /// Labelled Refresh on screen; its click only reruns FillGrid with the filters as they
        /// stand.
        /// </summary>
        private Button btnSearch;
        /// <summary>
        /// Every text change runs the shared change handler, so the grid refills on each keystroke;
        /// the text is passed to VoucherSearchFill as typed.
        /// </summary>
        private TextBox txtVoucherNo;
        private Label label7;
        private Label label4;
        /// <summary>
        /// DropDownList style, so its Text is always one of the listed names, with "All" at index
        /// 0; that text is the type filter and decides which filter combos stay enabled.
        /// </summary>
        private ComboBox cmbVoucherType;
        /// <summary>
        /// The two pickers are narrow drop buttons beside the date text boxes; they write into
        /// those boxes on CloseUp, and FillGrid reads dates only from the boxes.
        /// </summary>
        private DateTimePicker dtpToDate;
        private TextBox txtToDate;
        private DateTimePicker dtpFromDate;
        private TextBox txtFromDate;
        private Label label8;
        /// <summary>
        /// Bound to the DataTable from FillCashOrPartyCombo, which has a ledgerName column;
        /// FillGrid matches typed text against that column when no item is selected.
        /// </summary>
        private ComboBox cmbCashOrParty;
        /// <summary>
        /// Read-only, full-row, single-select results grid. Column 0 holds the voucher key handed
        /// to target forms, column 1 the voucher type name, and an optional "Type" column a
        /// True/False flag read by GotoSalesInvoice and GotoVatJournal. Double-clicking it runs
        /// btnViewDetails_Click.
        /// </summary>
        private DataGridView dgvDetails;
        /// <summary>
        /// Bound to a table with an employeeName column; its selected value becomes the employee
        /// filter in FillGrid.
        /// </summary>
        private MultiColumnComboBox cmbSalesMan;
        /// <summary>
        /// Used by the Leave handlers of the two date boxes; a false result makes the box fall back
        /// to a period bound.
        /// </summary>
        DateValidation objDateValidation = new DateValidation();
        /// <summary>
        /// One instance supplies both combo fills and the search results for the life of the form.
        /// </summary>
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        /// <summary>
        /// Runs on Leave of both filter combos before they decide whether to refill the grid.
        /// </summary>
        ComboValidation objComboValidation = new ComboValidation();
        /// <summary>
        /// Disposed in Dispose when non-null; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the controls only; filter values and combo data come from InitialSettings, which
        /// the Load handler calls.
        /// </summary>
        public frmVoucherSearch()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns every filter to its starting state and reloads both filter combos; it runs on
        /// Load and again on Reset, after the voucher number has been cleared.
        /// </summary>
        public void InitialSettings()
        {
            try
            {
                // Index 0 is "All". When this changes the index, the shared change handler runs
                // FillGrid before the date boxes are filled below; on first load those boxes are
                // still empty, so the date parse in FillGrid fails and no search runs yet.
                cmbVoucherType.SelectedIndex = 0;

                // The range is set before Value, because a DateTimePicker throws when Value falls
                // outside MinDate to MaxDate. Both pickers are held to the period from
                // PublicVariables._fromDate to _toDate.
                dtpFromDate.MinDate = PublicVariables._fromDate;
                dtpFromDate.MaxDate = PublicVariables._toDate;
                dtpToDate.MinDate = PublicVariables._fromDate;
                dtpToDate.MaxDate = PublicVariables._toDate;
                
                // The text boxes get the same bounds as dd-MMM-yyyy text, the format FillGrid
                // parses and the Leave handlers restore.
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._toDate;
                txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");
                txtToDate.Text = PublicVariables._toDate.ToString("dd-MMM-yyyy");
                // The combo is refilled on every call and the first row of the fresh table is then
                // removed, so each Reset ends with the same list as the first load.
                objTransactionsGeneralFill.FillCashOrPartyCombo(cmbCashOrParty);
                ((DataTable)cmbCashOrParty.DataSource).Rows.RemoveAt(0);
                // With -1 no ledger is chosen, which FillGrid turns into an empty ledger filter.
                cmbCashOrParty.SelectedIndex = -1;
                objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown; each handler uses its own prefix, here VS1,
                // to mark where the message came from.
                DravitroMessage.Show("VS1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        /// <summary>
        /// Turns both filter combos back on. cmbVoucherType_SelectedValueChanged calls it and then
        /// disables combos again for some voucher types, and Reset calls it after InitialSettings.
        /// </summary>
        public void EnableControls()
        {
            try
            {
                cmbSalesMan.Enabled = true;
                cmbCashOrParty.Enabled = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Runs the search and rebinds the grid. It checks that both date boxes parse, resolves
        /// typed but unselected combo text to a key, builds the filter strings and calls
        /// VoucherSearchFill. If either date fails to parse it returns without touching the grid,
        /// so the previous results stay on screen.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // Both dates must parse before anything else happens; a parse failure only clears
                // this flag and is never shown to the user.
                bool IsDate = true;
                try
                {
                    DateTime.Parse(txtFromDate.Text);
                    DateTime.Parse(txtToDate.Text);
                }
                catch
                {
                    IsDate = false;
                }
                if (IsDate)
                {

                    DataRow[] dr;
                    DataSet ds;
                    // A null SelectedValue with non-empty text means a name was typed without an
                    // item being picked. The text is looked up in the bound table by ledgerName
                    // with single quotes doubled for the filter syntax, so Main Shop's becomes
                    // ledgerName ='Main Shop''s'.
                    if (cmbCashOrParty.SelectedValue == null && cmbCashOrParty.DataSource != null && cmbCashOrParty.Text != "")
                    {
                        dr = ((DataTable)cmbCashOrParty.DataSource).Select("ledgerName ='" + cmbCashOrParty.Text.Replace("'", "''") + "'");
                        if (dr.Length > 0)
                        {
                            // The matches are merged into a new DataSet only to read the first
                            // row; with duplicate names the first match wins, and its first column
                            // becomes the selected value. No match leaves SelectedValue null, so
                            // no ledger filter is applied.
                            ds = new DataSet();
                            ds.Merge(dr);
                            cmbCashOrParty.SelectedValue = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                        }
                    }
                    // Same lookup for the salesman combo, matched on employeeName.
                    if (cmbSalesMan.SelectedValue == null && cmbSalesMan.DataSource != null && cmbSalesMan.Text != "")
                    {
                        dr = ((DataTable)cmbSalesMan.DataSource).Select("employeeName ='" + cmbSalesMan.Text.Replace("'", "''") + "'");
                        if (dr.Length > 0)
                        {
                            ds = new DataSet();
                            ds.Merge(dr);
                            cmbSalesMan.SelectedValue = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                        }
                    }
                    // This is one of the listed type names, "All" included, and is passed through
                    // unchanged.
                    string vouchertype = cmbVoucherType.Text;
                    // A missing selection becomes an empty string. When SelectedValue is the bound
                    // DataRowView itself instead of a key, its ToString gives the type name, and
                    // that too is turned into an empty filter.
                    string ledger = cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString();
                    ledger = ledger == "System.Data.DataRowView" ? "" : ledger;
                    // Same rule for the employee filter: null or a DataRowView gives an empty
                    // string.
                    string employee = cmbSalesMan.SelectedValue == null ? "" : cmbSalesMan.SelectedValue.ToString();
                    employee = employee == "System.Data.DataRowView" ? "" : employee;

                    // Clearing DataSource first makes the grid drop its old columns before the new
                    // table binds.
                    dgvDetails.DataSource = null;
                    // The dates are parsed again from the same text that passed the check above,
                    // so this parse cannot fail here.
                    dgvDetails.DataSource = objTransactionsGeneralFill.VoucherSearchFill(DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text), vouchertype, txtVoucherNo.Text, ledger, employee);
                    // Column 0 is the key; hidden, it stays in every row, so each Goto method can
                    // still read it from Cells[0].
                    dgvDetails.Columns[0].Visible = false;
                    // The "Type" flag column is hidden only when the result has one;
                    // GotoSalesInvoice and GotoVatJournal read it by name even while hidden.
                    if (dgvDetails.Columns.Contains("Type")) dgvDetails.Columns["Type"].Visible = false;
                        
                    // When one type is filtered, column 1 is hidden as well, and
                    // btnViewDetails_Click still reads it through Cells[1], because hidden cells
                    // keep their values.
                    if (vouchertype != "All")
                    {
                        dgvDetails.Columns[1].Visible = false;
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the selected voucher in the purchase order form. Application.OpenForms is searched
        /// by form Name. If none is open, a new one becomes a child of this form's MDI parent, is
        /// shown, and then gets this form and the key from column 0. An open one is restored or
        /// activated, reset with ClearPurchaseOrder and loaded with the key instead. Most other
        /// Goto methods repeat this pattern with their own form and method names.
        /// </summary>
        public void GotoPurchaseOrder()
        {
            try
            {
                // A new instance is built on every call but shown only when no purchase order form
                // is already open.
                frmPurchaseOrder objOpen = new frmPurchaseOrder();
                frmPurchaseOrder objFrmOpen = Application.OpenForms["frmPurchaseOrder"] as frmPurchaseOrder;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    // Show comes before the load call, so the new form's Load event has run by the
                    // time the voucher key arrives.
                    objOpen.Show();
                    objOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    // A minimized form is restored; otherwise it is activated, and BringToFront
                    // after loading raises it in either case.
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearPurchaseOrder();
                    objFrmOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the selected transfer in frmTransfer, in one of two modes. TransferMasterView
        /// looks up the key, and its Status picks the mode: true matches an open window titled
        /// "Branch To Branch Transfer", false one titled "Go-down To Go-down Transfer", and the
        /// same flag goes to callfromMDI and CallFromVoucher. Open forms are matched by window
        /// Text, not by Name, so a transfer form open in the other mode is not reused.
        /// </summary>
        public void GotoStockTransfer()
        {
            try
            {
                string strKeyValue = dgvDetails.CurrentRow.Cells[0].Value.ToString();
                // The object built here is replaced by the one TransferMasterView returns; only
                // its Status is read.
                TransferMasterInfo objTransferMasterInfo = new TransferMasterInfo();
                TransferMasterSP objTransferMasterSP = new TransferMasterSP();
                objTransferMasterInfo = objTransferMasterSP.TransferMasterView(strKeyValue);
                if (objTransferMasterInfo.Status)
                {
                    // The new form exists before the search but is shown only if no open form has
                    // the matching title.
                    frmTransfer frmOpen = new frmTransfer();
                    bool isOpen = true;
                    int i;
                    // Walks the open forms in order; the first one with the matching title is
                    // reused and the loop stops.
                    for (i = 0; i < Application.OpenForms.Count; i++)
                    {
                        if (Application.OpenForms[i].Text == "Branch To Branch Transfer")
                        {
                            // The parent here is MDIValtaTra.MDIObj, not this.MdiParent as in the
                            // other Goto methods. On reuse, the mode is set, the form is cleared
                            // and then the voucher is loaded, in that order.
                            Application.OpenForms[i].MdiParent = MDIValtaTra.MDIObj;
                            if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                            {
                                Application.OpenForms[i].WindowState = FormWindowState.Normal;
                            }
                            ((frmTransfer)Application.OpenForms[i]).callfromMDI(true);
                            ((frmTransfer)Application.OpenForms[i]).ClearFunction();
                            ((frmTransfer)Application.OpenForms[i]).CallFromVoucher(this, dgvDetails.CurrentRow.Cells[0].Value.ToString(), true);

                            Application.OpenForms[i].Activate();
                            Application.OpenForms[i].BringToFront();
                            // False here means an open form was reused, so the block below that
                            // shows a new one is skipped.
                            isOpen = false;
                            break;
                        }
                    }
                    if (isOpen)
                    {
                        // A new form gets MDIValtaTra.MDIObj as parent and its mode before Show,
                        // and receives the voucher after Show.
                        frmOpen.WindowState = FormWindowState.Normal;
                        frmOpen.MdiParent = MDIValtaTra.MDIObj;
                        frmOpen.callfromMDI(true);
                        frmOpen.Show();
                        frmOpen.CallFromVoucher(this, dgvDetails.CurrentRow.Cells[0].Value.ToString(), true);
                    }
                }
                else
                {
                    // The go-down branch runs the same steps with false as the mode flag and the
                    // other window title.
                    frmTransfer frmOpen = new frmTransfer();
                    bool isOpen = true;
                    int i;
                    for (i = 0; i < Application.OpenForms.Count; i++)
                    {
                        if (Application.OpenForms[i].Text == "Go-down To Go-down Transfer")
                        {
                            Application.OpenForms[i].MdiParent = MDIValtaTra.MDIObj;
                            if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                            {
                                Application.OpenForms[i].WindowState = FormWindowState.Normal;
                            }
                            ((frmTransfer)Application.OpenForms[i]).callfromMDI(false);
                            ((frmTransfer)Application.OpenForms[i]).ClearFunction();
                            ((frmTransfer)Application.OpenForms[i]).CallFromVoucher(this, dgvDetails.CurrentRow.Cells[0].Value.ToString(), false);

                            Application.OpenForms[i].Activate();
                            Application.OpenForms[i].BringToFront();
                            isOpen = false;
                            break;
                        }
                    }
                    if (isOpen)
                    {
                        frmOpen.WindowState = FormWindowState.Normal;
                        frmOpen.MdiParent = MDIValtaTra.MDIObj;
                        frmOpen.callfromMDI(false);
                        frmOpen.Show();
                        frmOpen.CallFromVoucher(this, dgvDetails.CurrentRow.Cells[0].Value.ToString(), false);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same reuse-or-open steps as GotoPurchaseOrder for frmSalesOrder; an open one is reset
        /// with ClearSalesOrder before CallFromVoucherSearch loads the key from column 0.
        /// </summary>
        public void GotoSalesOrder()
        {
            try
            {
                frmSalesOrder objOpen = new frmSalesOrder();
                frmSalesOrder objFrmOpen = Application.OpenForms["frmSalesOrder"] as frmSalesOrder;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearSalesOrder();
                    objFrmOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmMaterialReceipt, which loads through CallFromVoucherSerach and resets
        /// with ClearMaterialReceipt; failures show with the VS6 prefix.
        /// </summary>
        public void GotoMaterialReceipt()
        {
            try
            {
                frmMaterialReceipt objOpen = new frmMaterialReceipt();
                frmMaterialReceipt objFrmOpen = Application.OpenForms["frmMaterialReceipt"] as frmMaterialReceipt;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;

                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearMaterialReceipt();
                    objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmContraVoucher, which loads through CallThisFormFromVoucherSearch and
        /// resets an open instance with ClearFunction.
        /// </summary>
        public void GotoContraVoucher()
        {
            try
            {
                frmContraVoucher objOpen = new frmContraVoucher();
                frmContraVoucher objFrmOpen = Application.OpenForms["frmContraVoucher"] as frmContraVoucher;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmDamageStock, which loads through CallFromVoucherSearch and resets with
        /// ClearDamageStock.
        /// </summary>
        public void GotoDamageStock()
        {
            try
            {
                frmDamageStock objOpen = new frmDamageStock();
                frmDamageStock objFrmOpen = Application.OpenForms["frmDamageStock"] as frmDamageStock;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearDamageStock();
                    objFrmOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmInterestReceivable, whose load method is CallThisFormVoucherSearch and
        /// whose reset is ClearFunction.
        /// </summary>
        public void GotoInterestReceivable()
        {
            try
            {
                frmInterestReceivable objOpen = new frmInterestReceivable();
                frmInterestReceivable objFrmOpen = Application.OpenForms["frmInterestReceivable"] as frmInterestReceivable;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallThisFormVoucherSearch(this,dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallThisFormVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmIntrestPayable; the OpenForms lookup string must equal that form's
        /// Name exactly, or an open instance is not found and a second one is shown.
        /// </summary>
        public void GotoInterestPayable()
        {
            try
            {
                frmIntrestPayable objOpen = new frmIntrestPayable();
                frmIntrestPayable objFrmOpen = Application.OpenForms["frmIntrestPayable"] as frmIntrestPayable;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmJournalVoucher, loading through CallThisFormFromVoucherSearch after
        /// ClearFunction when reused.
        /// </summary>
        public void GotoJournalVoucher()
        {
            try
            {
                frmJournalVoucher objOpen = new frmJournalVoucher();
                frmJournalVoucher objFrmOpen = Application.OpenForms["frmJournalVoucher"] as frmJournalVoucher;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmManufacturingJournal, loading through CallFromVoucherSearch after
        /// ClearFunction when reused.
        /// </summary>
        public void GotoManufacturingJournal()
        {
            try
            {
                frmManufacturingJournal objOpen = new frmManufacturingJournal();
                frmManufacturingJournal objFrmOpen = Application.OpenForms["frmManufacturingJournal"] as frmManufacturingJournal;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmPayment, loading through CallThisFormFromVoucherSearch; errors carry
        /// the VS13 prefix.
        /// </summary>
        public void GotoPaymentVoucher()
        {
            try
            {
                frmPayment objOpen = new frmPayment();
                frmPayment objFrmOpen = Application.OpenForms["frmPayment"] as frmPayment;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmReceipt, loading through CallThisFormFromVoucherSearch after
        /// ClearFunction when reused.
        /// </summary>
        public void GotoReceiptVoucher()
        {
            try
            {
                frmReceipt objOpen = new frmReceipt();
                frmReceipt objFrmOpen = Application.OpenForms["frmReceipt"] as frmReceipt;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmPDCPayable, loading through CallThisFormFromVoucherSearch after
        /// ClearFunction when reused.
        /// </summary>
        public void GotoPDCPayable()
        {
            try
            {
                frmPDCPayable objOpen = new frmPDCPayable();
                frmPDCPayable objFrmOpen = Application.OpenForms["frmPDCPayable"] as frmPDCPayable;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmPDCReceivable, loading through CallThisFormFromVoucherSearch after
        /// ClearFunction when reused.
        /// </summary>
        public void GotoPDCReceivable()
        {
            try
            {
                frmPDCReceivable objOpen = new frmPDCReceivable();
                frmPDCReceivable objFrmOpen = Application.OpenForms["frmPDCReceivable"] as frmPDCReceivable;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearFunction();
                    objFrmOpen.CallThisFormFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmPhysicalStock, loading through CallFromVoucherSearch after
        /// ClearPhysicalStock when reused.
        /// </summary>
        public void GotoPhysicalStock()
        {
            try
            {
                frmPhysicalStock objOpen = new frmPhysicalStock();
                frmPhysicalStock objFrmOpen = Application.OpenForms["frmPhysicalStock"] as frmPhysicalStock;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearPhysicalStock();
                    objFrmOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmDeliveryNote, loading through CallFromVoucherSerach after
        /// ClearDeliveryNote, and this method also disables the search form itself.
        /// </summary>
        public void GotoDeliveryNote()
        {
            try
            {
                frmDeliveryNote objOpen = new frmDeliveryNote();
                frmDeliveryNote objFrmOpen = Application.OpenForms["frmDeliveryNote"] as frmDeliveryNote;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;

                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearDeliveryNote();
                    objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }

                // Reached after either branch succeeds. btnViewDetails_Click disables the form
                // again once this returns, and if an exception skips this line, the caller still
                // disables it, so on that path the result is the same.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmRejectionIn, loading through CallFromVoucherSerach after
        /// ClearRejectionIn, and this form is disabled at the end as in GotoDeliveryNote.
        /// </summary>
        public void GotoRejectionIn()
        {
            try
            {
                frmRejectionIn objOpen = new frmRejectionIn();
                frmRejectionIn objFrmOpen = Application.OpenForms["frmRejectionIn"] as frmRejectionIn;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;

                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearRejectionIn();
                    objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }

                // Runs only when neither branch threw; the caller's own disable covers the failing
                // case.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmRejectionOut, loading through CallFromVoucherSerach after
        /// ClearRejectionOut, then disabling this form; its error prefix matches the one
        /// GotoRejectionIn uses.
        /// </summary>
        public void GotoRejectionOut()
        {
            try
            {
                frmRejectionOut objOpen = new frmRejectionOut();
                frmRejectionOut objFrmOpen = Application.OpenForms["frmRejectionOut"] as frmRejectionOut;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;

                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearRejectionOut();
                    objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }

                // Runs only when neither branch threw; btnViewDetails_Click disables the form
                // afterwards as well.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmPurchaseInvoice, loading through CallFromVoucherSerach after
        /// ClearPurchaseInvoice when reused.
        /// </summary>
        public void GotoPurchaseInvoice()
        {
            try
            {
                frmPurchaseInvoice objOpen = new frmPurchaseInvoice();
                frmPurchaseInvoice objFrmOpen = Application.OpenForms["frmPurchaseInvoice"] as frmPurchaseInvoice;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearPurchaseInvoice();
                    objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Picks the target from the row's "Type" flag: False opens frmSalesInvoice, True opens
        /// frmPackageSale, both reused or shown as in GotoPurchaseOrder and reset with
        /// ClearSalesInvoice. bool.Parse accepts only True or False text, in any case and with
        /// surrounding spaces; empty or other text, or a result without a "Type" column, throws
        /// into the VS43 catch and no form opens.
        /// </summary>
        public void GotoSalesInvoice()
        {
            try
            {
                if (bool.Parse(dgvDetails.CurrentRow.Cells["Type"].Value.ToString()) == false)
                {
                    frmSalesInvoice objOpen = new frmSalesInvoice();
                    frmSalesInvoice objFrmOpen = Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice;
                    if (objFrmOpen == null)
                    {
                        objOpen.WindowState = FormWindowState.Normal;
                        objOpen.MdiParent = this.MdiParent;
                        objOpen.Show();
                        objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    }
                    else
                    {
                        objFrmOpen.MdiParent = MdiParent;
                        if (objFrmOpen.WindowState == FormWindowState.Minimized)
                        {
                            objFrmOpen.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objFrmOpen.Activate();
                        }
                        objFrmOpen.ClearSalesInvoice();
                        objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                        objFrmOpen.BringToFront();
                    }
                }
                else
                {
                    // Rows flagged True go to frmPackageSale with the same key from column 0.
                    frmPackageSale objOpen = new frmPackageSale();
                    frmPackageSale objFrmOpen = Application.OpenForms["frmPackageSale"] as frmPackageSale;
                    if (objFrmOpen == null)
                    {
                        objOpen.WindowState = FormWindowState.Normal;
                        objOpen.MdiParent = this.MdiParent;
                        objOpen.Show();
                        objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    }
                    else
                    {
                        objFrmOpen.MdiParent = MdiParent;
                        if (objFrmOpen.WindowState == FormWindowState.Minimized)
                        {
                            objFrmOpen.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objFrmOpen.Activate();
                        }
                        objFrmOpen.ClearSalesInvoice();
                        objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                        objFrmOpen.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS43:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmSalesReturn, loading through CallFromVoucherSerach after
        /// ClearSalesReturn when reused.
        /// </summary>
        public void GotoSalesReturn()
        {
            try
            {
                frmSalesReturn objOpen = new frmSalesReturn();
                frmSalesReturn objFrmOpen = Application.OpenForms["frmSalesReturn"] as frmSalesReturn;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearSalesReturn();
                    objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmPurchaseReturn, loading through CallFromVoucherSerach after
        /// ClearPurchaseReturn when reused.
        /// </summary>
        public void GotoPurchaseReturn()
        {
            try
            {
                frmPurchaseReturn objOpen = new frmPurchaseReturn();
                frmPurchaseReturn objFrmOpen = Application.OpenForms["frmPurchaseReturn"] as frmPurchaseReturn;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearPurchaseReturn();
                    objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps for frmPettySales, loading through CallFromVoucherSerach after ClearPettySale
        /// when reused.
        /// </summary>
        public void GotoPettySale()
        {
            try
            {
                frmPettySales objOpen = new frmPettySales();
                frmPettySales objFrmOpen = Application.OpenForms["frmPettySales"] as frmPettySales;
                if (objFrmOpen == null)
                {
                    objOpen.WindowState = FormWindowState.Normal;
                    objOpen.MdiParent = this.MdiParent;
                    objOpen.Show();
                    objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    objFrmOpen.MdiParent = MdiParent;
                    if (objFrmOpen.WindowState == FormWindowState.Minimized)
                    {
                        objFrmOpen.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        objFrmOpen.Activate();
                    }
                    objFrmOpen.ClearPettySale();
                    objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    objFrmOpen.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same flag test as GotoSalesInvoice: False opens frmVatJournal through
        /// CallFromVoucherSearch after ClearFunction, and True opens frmPackageSale through
        /// CallFromVoucherSerach after ClearSalesInvoice. Failures share the VS43 prefix with
        /// GotoSalesInvoice.
        /// </summary>
        public void GotoVatJournal()
        {
            try
            {
                if (bool.Parse(dgvDetails.CurrentRow.Cells["Type"].Value.ToString()) == false)
                {
                    frmVatJournal objOpen = new frmVatJournal();
                    frmVatJournal objFrmOpen = Application.OpenForms["frmVatJournal"] as frmVatJournal;
                    if (objFrmOpen == null)
                    {
                        objOpen.WindowState = FormWindowState.Normal;
                        objOpen.MdiParent = this.MdiParent;
                        objOpen.Show();
                        objOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    }
                    else
                    {
                        objFrmOpen.MdiParent = MdiParent;
                        if (objFrmOpen.WindowState == FormWindowState.Minimized)
                        {
                            objFrmOpen.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objFrmOpen.Activate();
                        }
                        objFrmOpen.ClearFunction();
                        objFrmOpen.CallFromVoucherSearch(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                        objFrmOpen.BringToFront();
                    }
                }
                else
                {
                    frmPackageSale objOpen = new frmPackageSale();
                    frmPackageSale objFrmOpen = Application.OpenForms["frmPackageSale"] as frmPackageSale;
                    if (objFrmOpen == null)
                    {
                        objOpen.WindowState = FormWindowState.Normal;
                        objOpen.MdiParent = this.MdiParent;
                        objOpen.Show();
                        objOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                    }
                    else
                    {
                        objFrmOpen.MdiParent = MdiParent;
                        if (objFrmOpen.WindowState == FormWindowState.Minimized)
                        {
                            objFrmOpen.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objFrmOpen.Activate();
                        }
                        objFrmOpen.ClearSalesInvoice();
                        objFrmOpen.CallFromVoucherSerach(this, dgvDetails.CurrentRow.Cells[0].Value.ToString());
                        objFrmOpen.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS43:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// All setup is in InitialSettings, so Load and Reset start from the same state.
        /// </summary>
        private void frmVoucherSearch_Load(object sender, EventArgs e)
        {
            InitialSettings();
        }
        /// <summary>
        /// The picker writes into the text box only when its drop-down closes, then the search runs
        /// on that text; closing it on the same date still refills.
        /// </summary>
        private void dtpFromDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtFromDate.Text = dtpFromDate.Value.ToString("dd-MMM-yyyy");
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dtpToDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtToDate.Text = dtpToDate.Value.ToString("dd-MMM-yyyy");
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// When validation fails the box falls back to the period start. The grid is refilled in
        /// either case, so leaving the box always runs a search.
        /// </summary>
        private void txtFromDate_Leave(object sender, EventArgs e)
        {
            try
            {
                if (objDateValidation.DateValidationFunction(txtFromDate) == false)
                {
                    txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");
                }
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same as the from-date box, except that a failed value falls back to the period end.
        /// </summary>
        private void txtToDate_Leave(object sender, EventArgs e)
        {
            try
            {
                if (objDateValidation.DateValidationFunction(txtToDate) == false)
                {
                    txtToDate.Text = PublicVariables._toDate.ToString("dd-MMM-yyyy");
                }
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(":" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// CheckCollection runs on the combo first. Only an empty box refills here, because picking
        /// an item already refilled through SelectedValueChanged, which is wired to the shared
        /// change handler.
        /// </summary>
        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    FillGrid();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same rule for the salesman combo: only an empty box triggers a search here.
        /// </summary>
        private void cmbSalesMan_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbSalesMan);
                if (cmbSalesMan.Text == "")
                {
                    FillGrid();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Shared by four events: this combo's SelectedValueChanged, the same event on both filter
        /// combos, and the voucher number's TextChanged. It searches first, then re-enables both
        /// filter combos, and the switch turns off filters for some types. Types it does not list,
        /// "All" and the sales types among them, keep both combos enabled.
        /// </summary>
        private void cmbVoucherType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The search runs before the switch below; if a combo held a selection, clearing
                // it raises that combo's SelectedValueChanged, which re-enters this handler and
                // searches again without that filter.
                FillGrid();
                EnableControls();
                switch (cmbVoucherType.Text)
                {
                    case "Petty Sales":
                    case "Physical Stock":
                    case "Damage Stock":
                    case "Manufacturing Journal":
                    case "Stock Transfer":
                        // Petty Sales, Physical Stock, Damage Stock, Manufacturing Journal and
                        // Stock Transfer lose both the ledger and salesman filters.
                        cmbCashOrParty.Enabled = false;
                        cmbCashOrParty.SelectedIndex = -1;
                        cmbSalesMan.Enabled = false;
                        cmbSalesMan.SelectedIndex = -1;
                        break;

                    case "Contra Voucher":
                    case "Payment Voucher":
                    case "Receipt Voucher":
                    case "Journal Voucher":
                    case "Interest Payable":
                    case "Interest Receivable":
                    case "PDC Payable":
                    case "PDC Receivable":
                    case "Purchase Order":
                    case "Material Receipt":
                    case "Rejection Out":
                    case "Purchase Invoice":
                    case "Purchase Return":
                        // The account, interest, PDC and purchase-side types in this group lose
                        // only the salesman filter.
                        cmbSalesMan.Enabled = false;
                        cmbSalesMan.SelectedIndex = -1;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler from any control. A confirmation
        /// appears only when SettingsInfo._messageBox is set; otherwise the form closes at once.
        /// </summary>
        private void frmVoucherSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Enter moves forward through from date, to date, type, number, ledger, salesman, the view
        /// button and Close, and Backspace steps back the other way. From here Enter moves to the
        /// to-date box with the caret at its start.
        /// </summary>
        private void txtFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    txtToDate.Focus();
                    txtToDate.SelectionStart = 0;
                    txtToDate.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtToDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    cmbVoucherType.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // Backspace jumps back only when the box is empty or the caret is at position
                    // 0, so normal deletion inside the text still works.
                    if (txtToDate.Text.Length == 0 || txtToDate.SelectionStart == 0)
                    {
                        txtFromDate.Focus();
                        txtFromDate.SelectionStart = 0;
                        txtFromDate.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// In a DropDownList combo Backspace has no text to delete, so it always returns to the
        /// to-date box.
        /// </summary>
        private void cmbVoucherType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    txtVoucherNo.Focus();
                    txtVoucherNo.SelectionStart = 0;
                    txtVoucherNo.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    txtToDate.Focus();
                    txtToDate.SelectionStart = 0;
                    txtToDate.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Enter skips combos that the voucher type disabled, landing on the first enabled of
        /// ledger and salesman, and otherwise on the view button.
        /// </summary>
        private void txtVoucherNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (cmbSalesMan.Enabled)
                    {
                        cmbSalesMan.Focus();
                    }
                    else
                    {
                        btnViewDetails.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtVoucherNo.Text.Length == 0 || txtVoucherNo.SelectionStart == 0)
                    {
                        cmbVoucherType.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Enter skips a disabled salesman combo; Backspace always returns to the voucher number
        /// with the caret at its start.
        /// </summary>
        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (cmbSalesMan.Enabled)
                    {
                        cmbSalesMan.Focus();
                    }
                    else
                    {
                        btnViewDetails.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    txtVoucherNo.Focus();
                    txtVoucherNo.SelectionStart = 0;
                    txtVoucherNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Backspace returns to the ledger combo when it is enabled, otherwise to the voucher
        /// number.
        /// </summary>
        private void cmbSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnViewDetails.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbCashOrParty.Enabled) cmbCashOrParty.Focus();
                    else
                    {
                        txtVoucherNo.Focus();
                        txtVoucherNo.SelectionStart = 0;
                        txtVoucherNo.SelectionLength = 0;
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Backspace walks back to the nearest enabled filter: salesman, then ledger, then the
        /// voucher number.
        /// </summary>
        private void btnViewDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnClose.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbSalesMan.Enabled) cmbSalesMan.Focus();
                    else if (cmbCashOrParty.Enabled) cmbCashOrParty.Focus();
                    else
                    {
                        txtVoucherNo.Focus();
                        txtVoucherNo.SelectionStart = 0;
                        txtVoucherNo.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Only Backspace is handled here; Enter on a focused button still raises its Click.
        /// </summary>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnViewDetails.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Handled stops the grid's own Enter step to the next row, so CurrentRow stays on the row
        /// the user chose before the view button takes focus.
        /// </summary>
        private void dgvDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnViewDetails.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same close rule as Escape: a confirmation only when SettingsInfo._messageBox is set.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// If the box held text, Clear raises TextChanged, so the shared handler runs one search
        /// with the old filters before InitialSettings resets them.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                txtVoucherNo.Clear();
                InitialSettings();
                EnableControls();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// No catch is needed here because FillGrid reports its own errors.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }
        /// <summary>
        /// Also runs on grid double-click. With no current row nothing happens; otherwise the type
        /// name in Cells[1] is matched exactly, case included, to the Goto method for that type.
        /// </summary>
        private void btnViewDetails_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (dgvDetails.CurrentRow != null)
                {
                    bool isOpen = false;
                    switch (dgvDetails.CurrentRow.Cells[1].Value.ToString())
                    {

                        case "Petty Sales":
                            GotoPettySale();
                            break;
                        case "Physical Stock":
                            GotoPhysicalStock();
                            break;
                        case "Damage Stock":
                            GotoDamageStock();
                            break;

                        case "Manufacturing Journal":
                            GotoManufacturingJournal();
                            break;

                        case "Stock Transfer":
                            GotoStockTransfer();
                            break;
                        case "Contra Voucher":
                            GotoContraVoucher();
                            break;
                        case "Payment Voucher":
                            GotoPaymentVoucher();
                            break;
                        case "Receipt Voucher":
                            GotoReceiptVoucher();
                            break;
                        case "Journal Voucher":
                            GotoJournalVoucher();
                            break;
                        case "Interest Payable":
                            GotoInterestPayable();
                            break;
                        case "Interest Receivable":
                            GotoInterestReceivable();
                            break;
                        case "PDC Payable":
                            GotoPDCPayable();
                            break;
                        case "PDC Receivable":
                            GotoPDCReceivable();
                            break;
                        case "Purchase Order":
                            GotoPurchaseOrder();
                            break;
                        case "Material Receipt":
                            GotoMaterialReceipt();
                            break;
                        case "Rejection Out":
                            GotoRejectionOut();
                            break;
                        case "Purchase Return":
                            GotoPurchaseReturn();
                            break;
                        case "Sales Order":
                            GotoSalesOrder();
                            break;
                        case "Delivery Note":
                            GotoDeliveryNote();
                            break;
                        case "Rejection In":
                            GotoRejectionIn();
                            break;
                        case "Sales Return":
                            GotoSalesReturn();
                            break;
                        case "Purchase Invoice":
                            GotoPurchaseInvoice();
                            break;
                        case "Sales Invoice":
                            GotoSalesInvoice();
                            break;
                        case "Vat Journal":
                            // Vat Journal is matched here even though the voucher type list has no
                            // such entry; these rows are sent on by their "Type" flag.
                            GotoVatJournal();
                            break;
                        default:
                            // Unmatched type text leaves isOpen true, so nothing opens and this
                            // form stays enabled.
                            isOpen = true;
                            break;
                    }

                    // Every matched type disables this form after its Goto method returns,
                    // including one that caught an error and opened nothing.
                    if (isOpen==false)
                        this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VS36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Frees the designer container when it was created, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and places the controls. Besides the layout, it wires the grid's DoubleClick to
        /// btnViewDetails_Click, sends the SelectedValueChanged of all three combos and the voucher
        /// number's TextChanged to cmbVoucherType_SelectedValueChanged, and turns on KeyPreview so
        /// the form-level KeyDown sees Escape first.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVoucherSearch));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbSalesMan = new MultiColumnComboBox();
            this.dgvDetails = new System.Windows.Forms.DataGridView();
            this.cmbCashOrParty = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.txtToDate = new System.Windows.Forms.TextBox();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.txtFromDate = new System.Windows.Forms.TextBox();
            this.cmbVoucherType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnViewDetails = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(722, 31);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.cmbSalesMan);
            this.panel2.Controls.Add(this.dgvDetails);
            this.panel2.Controls.Add(this.cmbCashOrParty);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.dtpToDate);
            this.panel2.Controls.Add(this.txtToDate);
            this.panel2.Controls.Add(this.dtpFromDate);
            this.panel2.Controls.Add(this.txtFromDate);
            this.panel2.Controls.Add(this.cmbVoucherType);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.txtVoucherNo);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnViewDetails);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(722, 425);
            this.panel2.TabIndex = 5;
            // 
            // cmbSalesMan
            // 
            this.cmbSalesMan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSalesMan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSalesMan.BackColorEven = System.Drawing.Color.White;
            this.cmbSalesMan.BackColorOdd = System.Drawing.Color.White;
            this.cmbSalesMan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSalesMan.FormattingEnabled = true;
            this.cmbSalesMan.Location = new System.Drawing.Point(136, 115);
            this.cmbSalesMan.Name = "cmbSalesMan";
            this.cmbSalesMan.Size = new System.Drawing.Size(155, 21);
            this.cmbSalesMan.TabIndex = 99;
            this.cmbSalesMan.Leave += new System.EventHandler(this.cmbSalesMan_Leave);
            this.cmbSalesMan.SelectedValueChanged += new System.EventHandler(this.cmbVoucherType_SelectedValueChanged);
            this.cmbSalesMan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSalesMan_KeyDown);
            // 
            // dgvDetails
            // 
            this.dgvDetails.AllowUserToAddRows = false;
            this.dgvDetails.AllowUserToDeleteRows = false;
            this.dgvDetails.AllowUserToResizeColumns = false;
            this.dgvDetails.AllowUserToResizeRows = false;
            this.dgvDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetails.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetails.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetails.Location = new System.Drawing.Point(12, 145);
            this.dgvDetails.MultiSelect = false;
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.ReadOnly = true;
            this.dgvDetails.RowHeadersVisible = false;
            this.dgvDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetails.Size = new System.Drawing.Size(698, 214);
            this.dgvDetails.TabIndex = 9;
            this.dgvDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDetails_KeyDown);
            this.dgvDetails.DoubleClick += new System.EventHandler(this.btnViewDetails_Click);
            // 
            // cmbCashOrParty
            // 
            this.cmbCashOrParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCashOrParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCashOrParty.FormattingEnabled = true;
            this.cmbCashOrParty.Location = new System.Drawing.Point(136, 89);
            this.cmbCashOrParty.Name = "cmbCashOrParty";
            this.cmbCashOrParty.Size = new System.Drawing.Size(155, 21);
            this.cmbCashOrParty.TabIndex = 5;
            this.cmbCashOrParty.Leave += new System.EventHandler(this.cmbCashOrParty_Leave);
            this.cmbCashOrParty.SelectedValueChanged += new System.EventHandler(this.cmbVoucherType_SelectedValueChanged);
            this.cmbCashOrParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCashOrParty_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 94);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 98;
            this.label8.Text = "Cash/Party :";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(687, 11);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(22, 20);
            this.dtpToDate.TabIndex = 97;
            this.dtpToDate.CloseUp += new System.EventHandler(this.dtpToDate_CloseUp);
            // 
            // txtToDate
            // 
            this.txtToDate.Location = new System.Drawing.Point(555, 11);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new System.Drawing.Size(155, 20);
            this.txtToDate.TabIndex = 1;
            this.txtToDate.Leave += new System.EventHandler(this.txtToDate_Leave);
            this.txtToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToDate_KeyDown);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(269, 10);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(22, 20);
            this.dtpFromDate.TabIndex = 95;
            this.dtpFromDate.CloseUp += new System.EventHandler(this.dtpFromDate_CloseUp);
            // 
            // txtFromDate
            // 
            this.txtFromDate.Location = new System.Drawing.Point(136, 10);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new System.Drawing.Size(155, 20);
            this.txtFromDate.TabIndex = 0;
            this.txtFromDate.Leave += new System.EventHandler(this.txtFromDate_Leave);
            this.txtFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromDate_KeyDown);
            // 
            // cmbVoucherType
            // 
            this.cmbVoucherType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbVoucherType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoucherType.FormattingEnabled = true;
            this.cmbVoucherType.Items.AddRange(new object[] {
            "All",
            "Contra Voucher",
            "Payment Voucher",
            "Receipt Voucher",
            "Journal Voucher",
            "Interest Payable",
            "Interest Receivable",
            "PDC Payable",
            "PDC Receivable",
            "Purchase Order",
            "Material Receipt",
            "Rejection Out",
            "Purchase Invoice",
            "Purchase Return",
            "Sales Order",
            "Delivery Note",
            "Rejection In",
            "Sales Invoice",
            "Sales Return",
            "Petty Sales",
            "Physical Stock",
            "Damage Stock",
            "Manufacturing Journal",
            "Stock Transfer"});
            this.cmbVoucherType.Location = new System.Drawing.Point(136, 36);
            this.cmbVoucherType.Name = "cmbVoucherType";
            this.cmbVoucherType.Size = new System.Drawing.Size(155, 21);
            this.cmbVoucherType.TabIndex = 2;
            this.cmbVoucherType.SelectedValueChanged += new System.EventHandler(this.cmbVoucherType_SelectedValueChanged);
            this.cmbVoucherType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbVoucherType_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 92;
            this.label7.Text = "Sales Man :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 89;
            this.label4.Text = "Voucher No :";
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::ValtaTra.Properties.Resources.s_btn_bg;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Location = new System.Drawing.Point(627, 130);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(83, 10);
            this.panel6.TabIndex = 88;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Location = new System.Drawing.Point(627, 106);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(83, 23);
            this.btnSearch.TabIndex = 87;
            this.btnSearch.Text = "Refresh";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtVoucherNo.Location = new System.Drawing.Point(136, 63);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(155, 20);
            this.txtVoucherNo.TabIndex = 3;
            this.txtVoucherNo.TabStop = false;
            this.txtVoucherNo.TextChanged += new System.EventHandler(this.cmbVoucherType_SelectedValueChanged);
            this.txtVoucherNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucherNo_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "Voucher Type :";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.s_btn_bg;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(546, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(75, 10);
            this.panel3.TabIndex = 20;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Location = new System.Drawing.Point(546, 106);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.Text = "Reset";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Location = new System.Drawing.Point(634, 396);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(76, 15);
            this.panel5.TabIndex = 17;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(634, 370);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 25);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(527, 396);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(105, 15);
            this.panel4.TabIndex = 15;
            // 
            // btnViewDetails
            // 
            this.btnViewDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnViewDetails.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnViewDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewDetails.ForeColor = System.Drawing.Color.White;
            this.btnViewDetails.Location = new System.Drawing.Point(527, 370);
            this.btnViewDetails.Margin = new System.Windows.Forms.Padding(1);
            this.btnViewDetails.Name = "btnViewDetails";
            this.btnViewDetails.Size = new System.Drawing.Size(105, 25);
            this.btnViewDetails.TabIndex = 7;
            this.btnViewDetails.Text = "View Details";
            this.btnViewDetails.UseVisualStyleBackColor = false;
            this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
            this.btnViewDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnViewDetails_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(497, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "To Date :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "From Date :";
            // 
            // frmVoucherSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 456);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmVoucherSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Voucher Search";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVoucherSearch_KeyDown);
            this.Load += new System.EventHandler(this.frmVoucherSearch_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
