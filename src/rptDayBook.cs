/*
 * Shows a day book: the posted vouchers for one date, filtered by branch, currency, an optional
 * flag and voucher type, in a read-only grid. Every filter control's change event funnels into
 * FillGrid, which reads all the controls, queries FinancialStatementsSp.Daybook and rebinds the
 * grid. The shared flag isFormLoad suppresses FillGrid while the form is loading or closing, so
 * cascades of combo events during setup or teardown do not query. Double-clicking a row routes its
 * master id and voucher type through CallCorrespondingvoucher, which opens or reuses the matching
 * entry form and disables this report. Printing and export go through ExportOrPrint, which
 * branches on strFormat, with paging driven by printDoc_PrintPage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
namespace ValtaTra
{
    partial class rptDayBook : CallerForm
    {
        /// <summary>
        /// Only builds the controls; filters, combo sources and the first query are set up in the
        /// Load handler, not here.
        /// </summary>
        public rptDayBook()
        {
            InitializeComponent();
        }
        #region FillGrid
        /// <summary>
        /// Rebuilds the grid from scratch on every call and is the single refresh path used by the
        /// date, branch, currency, optional and voucher-type handlers as well as the Refresh
        /// button. Any exception, including a date that cannot be parsed or an expected column
        /// missing from the returned table, is caught and shown with the DB1 prefix, leaving the
        /// grid as far as it got.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // Three guards: nothing runs while the form is loading or closing, and nothing
                // runs until both the branch and currency combos have a selected value. Because of
                // this, a call made during binding is silently dropped rather than querying with
                // half-set filters.
                if (isFormLoad == false && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                {
                    DateValidation dtVldn = new DateValidation();
                    // Normalises the typed date text; if it ends up empty, the start of the
                    // financial year is used instead, so DateTime.Parse below always gets some
                    // text.
                    dtVldn.DateValidationFunction(txtFromDate);
                    // The default is written back into the text box, so the user sees which date
                    // was actually queried.
                    if (txtFromDate.Text == "") txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");

                    CurrencyInfo CurrencyInfo = new CurrencyInfo();
                    CurrencySP CurrencySp = new CurrencySP();
                    // Looks up the currency record for the selected currency id; a failure here
                    // aborts the whole refresh through the catch.
                    CurrencyInfo = CurrencySp.CurrencyView(Convert.ToString(cmbCurrency.SelectedValue));
                    int noOfDecimalPlaces = CurrencyInfo.NoOfDecimalPlace;

                    FinancialStatementsSp FinancialStatementsSP = new FinancialStatementsSp();
                    // Clearing the columns drops the designer-defined columns as well, so after
                    // binding, the grid's columns are the ones generated from the returned
                    // DataTable, named after its column captions such as "Debit/Inward Qty".
                    dgvReport.Columns.Clear();
                    DataTable dtbl = new DataTable();
                    // One query per refresh, parameterised by date, the Optional checkbox, branch
                    // id and currency id; voucher-type filtering is done afterwards in memory, not
                    // by the query.
                    dtbl = FinancialStatementsSP.Daybook(DateTime.Parse(txtFromDate.Text), cbOptional.Checked, cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString());
                    // "All" is the first entry of the voucher-type list and means no filter, so
                    // the full table is bound directly.
                    if (cmbVoucherType.Text == "All")
                        dgvReport.DataSource = dtbl;
                    else
                    {
                        // The filter uses the combo's text, not its selected value, so a typed
                        // name that matches a row in the table filters just like a picked one.
                        string str = cmbVoucherType.Text;
                        // Single quotes are doubled for the DataTable.Select expression syntax,
                        // e.g. a text of "Vat Journal" becomes the filter [Voucher Type]='Vat
                        // Journal'.
                        DataRow[] drow = dtbl.Select("[Voucher Type]='" + str.Replace("'", "''") + "'");
                        DataSet ds = new DataSet();
                        // Merging the selected rows into an empty DataSet produces a table with
                        // the source schema holding only those rows, which can then be bound on
                        // its own.
                        ds.Merge(drow);
                        DataTable dt = new DataTable();
                        // When no row matches, no table is created and the grid is not rebound;
                        // since its columns were already cleared, it shows nothing and the column
                        // tweaks below are skipped.
                        if (ds.Tables.Count > 0)
                        {
                            dt = ds.Tables[0];
                            dgvReport.DataSource = dt;
                        }
                    }
                    // The master id stays in the grid, hidden, because the double-click handler
                    // reads it to open the voucher.
                    if (dgvReport.Columns.Count > 0)
                    {
                        dgvReport.Columns["masterId"].Visible = false;
                    }
                    // Both lookups are by the generated column names; a missing name gives null
                    // and throws, which the catch turns into a DB1 message.
                    if (dgvReport.Columns.Count > 0)
                    {
                        dgvReport.Columns["Debit/Inward Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvReport.Columns["Credit/Outward Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every handler in this form reports errors the same way, with a short code prefix
                // identifying the place that failed.
                DravitroMessage.Show("DB1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region CallCorrespondingvoucher
        /// <summary>
        /// Opens the entry form for the given voucher type and loads the voucher into it. Types
        /// with no branch here (for example "PDC clearance", "Opening Balance" and "Opening Stock",
        /// which are in the filter list) do nothing and leave this report enabled. Each branch
        /// follows the same pattern: find an open instance by form name, otherwise show the freshly
        /// built one, then call its day-book entry point with this form and the id.
        /// </summary>
        public void CallCorrespondingvoucher(string voucherNo, string voucherType)
        {
            // voucherType must match the grid's voucher-type text exactly, including case, for a
            // branch to be taken.
            if (voucherType == "Purchase Invoice")
            {
                frmPurchaseInvoice purchaseInvoice = new frmPurchaseInvoice();
                // Application.OpenForms is looked up by form Name, so at most the first open
                // instance of that form is reused.
                frmPurchaseInvoice objForm = System.Windows.Forms.Application.OpenForms["frmPurchaseInvoice"] as frmPurchaseInvoice;
                // No open instance: the new form is shown as a child of the same MDI parent as
                // this report, then told which voucher to load.
                if (objForm == null)
                {
                    // The order matters: Show comes before CallFromDayBook, so the loading call
                    // runs on a form whose controls have already been through Load.
                    purchaseInvoice.WindowState = FormWindowState.Normal;
                    purchaseInvoice.MdiParent = this.MdiParent;
                    purchaseInvoice.Show();
                    purchaseInvoice.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    // Reuse path: the existing form is re-parented, brought out of the minimised
                    // state or activated, cleared of whatever it held, and then given the new
                    // voucher.
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    // Each form has its own clearing method name; clearing before loading stops
                    // values from a previous voucher leaking into this one.
                    objForm.ClearPurchaseInvoice();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                // The report is disabled while the entry form is in use; the entry form receives
                // this report as its caller through CallFromDayBook, and the report stays disabled
                // until something enables it again.
                this.Enabled = false;
            }
            else if (voucherType == "Payment Voucher")
            {
                frmPayment payment = new frmPayment();
                frmPayment objForm = System.Windows.Forms.Application.OpenForms["frmPayment"] as frmPayment;
                if (objForm == null)
                {
                    payment.WindowState = FormWindowState.Normal;
                    payment.MdiParent = this.MdiParent;
                    payment.Show();
                    // The payment form's entry point is spelled CallFromDaybook, with a lowercase
                    // b, unlike most of the other forms.
                    payment.CallFromDaybook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDaybook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Receipt Voucher")
            {
                frmReceipt receipt = new frmReceipt();
                frmReceipt objForm = System.Windows.Forms.Application.OpenForms["frmReceipt"] as frmReceipt;
                if (objForm == null)
                {
                    receipt.WindowState = FormWindowState.Normal;
                    receipt.MdiParent = this.MdiParent;
                    receipt.Show();
                    receipt.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Journal Voucher")
            {
                frmJournalVoucher journal = new frmJournalVoucher();
                frmJournalVoucher objForm = System.Windows.Forms.Application.OpenForms["frmJournalVoucher"] as frmJournalVoucher;
                if (objForm == null)
                {
                    journal.WindowState = FormWindowState.Normal;
                    journal.MdiParent = this.MdiParent;
                    journal.Show();
                    journal.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Contra Voucher")
            {
                frmContraVoucher contra = new frmContraVoucher();
                frmContraVoucher objForm = System.Windows.Forms.Application.OpenForms["frmContraVoucher"] as frmContraVoucher;
                if (objForm == null)
                {
                    contra.WindowState = FormWindowState.Normal;
                    contra.MdiParent = this.MdiParent;
                    contra.Show();
                    contra.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Interest Payable")
            {
                frmIntrestPayable interest = new frmIntrestPayable();
                frmIntrestPayable objForm = System.Windows.Forms.Application.OpenForms["frmIntrestPayable"] as frmIntrestPayable;
                if (objForm == null)
                {
                    interest.WindowState = FormWindowState.Normal;
                    interest.MdiParent = this.MdiParent;
                    interest.Show();
                    interest.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Interest Receivable")
            {
                frmInterestReceivable interest = new frmInterestReceivable();
                frmInterestReceivable objForm = System.Windows.Forms.Application.OpenForms["frmInterestReceivable"] as frmInterestReceivable;
                if (objForm == null)
                {
                    interest.WindowState = FormWindowState.Normal;
                    interest.MdiParent = this.MdiParent;
                    interest.Show();
                    interest.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "PDC Payable")
            {
                frmPDCPayable pdc = new frmPDCPayable();
                frmPDCPayable objForm = System.Windows.Forms.Application.OpenForms["frmPDCPayable"] as frmPDCPayable;
                if (objForm == null)
                {
                    pdc.WindowState = FormWindowState.Normal;
                    pdc.MdiParent = this.MdiParent;
                    pdc.Show();
                    pdc.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "PDC Receivable")
            {
                frmPDCReceivable pdc = new frmPDCReceivable();
                frmPDCReceivable objForm = System.Windows.Forms.Application.OpenForms["frmPDCReceivable"] as frmPDCReceivable;
                if (objForm == null)
                {
                    pdc.WindowState = FormWindowState.Normal;
                    pdc.MdiParent = this.MdiParent;
                    pdc.Show();
                    pdc.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Vat Journal")
            {
                frmVatJournal vatJournal = new frmVatJournal();
                frmVatJournal objForm = System.Windows.Forms.Application.OpenForms["frmVatJournal"] as frmVatJournal;
                if (objForm == null)
                {
                    vatJournal.WindowState = FormWindowState.Normal;
                    vatJournal.MdiParent = this.MdiParent;
                    vatJournal.Show();
                    vatJournal.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Purchase Return")
            {
                frmPurchaseReturn purchasereturn = new frmPurchaseReturn();
                frmPurchaseReturn objForm = System.Windows.Forms.Application.OpenForms["frmPurchaseReturn"] as frmPurchaseReturn;
                if (objForm == null)
                {
                    purchasereturn.WindowState = FormWindowState.Normal;
                    purchasereturn.MdiParent = this.MdiParent;
                    purchasereturn.Show();
                    purchasereturn.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearPurchaseReturn();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Sales Invoice")
            {
                // Sales invoices are split between two forms, so the sales master record is read
                // first to decide which one owns this voucher.
                SalesMasterSP salesMasterSP=new SalesMasterSP();
                SalesMasterInfo salesMasterInfo=salesMasterSP.SalesMasterView(voucherNo);
                // A package sale opens the package-sale form; every other sales invoice opens the
                // ordinary sales invoice form, each with the same open-or-reuse steps.
                if (salesMasterInfo.PackageSale==true)
                {
                    frmPackageSale sale = new frmPackageSale();
                    frmPackageSale objForm = System.Windows.Forms.Application.OpenForms["frmPackageSale"] as frmPackageSale;
                    if (objForm == null)
                    {
                        sale.WindowState = FormWindowState.Normal;
                        sale.MdiParent = this.MdiParent;
                        sale.Show();
                        sale.CallFromDayBook(this, voucherNo);
                    }
                    else
                    {
                        objForm.MdiParent = this.MdiParent;
                        if (objForm.WindowState == FormWindowState.Minimized)
                        {
                            objForm.WindowState = FormWindowState.Normal;
                        }
                        else
                            objForm.Activate();
                        objForm.ClearSalesInvoice();
                        objForm.CallFromDayBook(this, voucherNo);
                        objForm.BringToFront();
                    }
                    this.Enabled = false;
                }
                else
                {
                    frmSalesInvoice sale = new frmSalesInvoice();
                    frmSalesInvoice objForm = System.Windows.Forms.Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice;
                    if (objForm == null)
                    {
                        sale.WindowState = FormWindowState.Normal;
                        sale.MdiParent = this.MdiParent;
                        sale.Show();
                        sale.CallFromDayBook(this, voucherNo);
                    }
                    else
                    {
                        objForm.MdiParent = this.MdiParent;
                        if (objForm.WindowState == FormWindowState.Minimized)
                        {
                            objForm.WindowState = FormWindowState.Normal;
                        }
                        else
                            objForm.Activate();
                        objForm.ClearSalesInvoice();
                        objForm.CallFromDayBook(this, voucherNo);
                        objForm.BringToFront();
                    }
                    this.Enabled = false;
                }
            }
            else if (voucherType == "Sales Return")
            {
                frmSalesReturn salesreturn = new frmSalesReturn();
                frmSalesReturn objForm = System.Windows.Forms.Application.OpenForms["frmSalesReturn"] as frmSalesReturn;
                if (objForm == null)
                {
                    salesreturn.WindowState = FormWindowState.Normal;
                    salesreturn.MdiParent = this.MdiParent;
                    salesreturn.Show();
                    salesreturn.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearSalesReturn();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Petty Sales")
            {
                frmPettySales pettysales = new frmPettySales();
                frmPettySales objForm = System.Windows.Forms.Application.OpenForms["frmPettySales"] as frmPettySales;
                if (objForm == null)
                {
                    pettysales.WindowState = FormWindowState.Normal;
                    pettysales.MdiParent = this.MdiParent;
                    pettysales.Show();
                    pettysales.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearPettySale();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Manufacturing Journal")
            {
                frmManufacturingJournal Manufacturing = new frmManufacturingJournal();
                frmManufacturingJournal objForm = System.Windows.Forms.Application.OpenForms["frmManufacturingJournal"] as frmManufacturingJournal;
                if (objForm == null)
                {
                    Manufacturing.WindowState = FormWindowState.Normal;
                    Manufacturing.MdiParent = this.MdiParent;
                    Manufacturing.Show();
                    Manufacturing.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Stock Transfer")
            {
                // Both transfer kinds use the same form class, so the transfer master is loaded to
                // find which mode this voucher was saved in.
                TransferMasterInfo transferMasterInfo = new TransferMasterInfo();
                TransferMasterSP transferMasterSp = new TransferMasterSP();
                transferMasterInfo = transferMasterSp.TransferMasterView(voucherNo);
                // A true Status selects branch-to-branch mode; false selects go-down-to-go-down
                // mode.
                if (transferMasterInfo.Status == true)
                {
                    frmTransfer transfertoBranch = new frmTransfer();

                    // IsFound starts true and means "no open form found yet"; it is set false once
                    // an existing window is reused, which skips creating a new one below.
                    bool IsFound = true;
                    int i = 0;
                    for (i = 0; i < (Application.OpenForms.Count); i++)
                    {
                        // Open transfer windows are matched by their caption text, not by form
                        // name, because one class serves both modes and only the caption tells
                        // which mode an open window is in.
                        if (Application.OpenForms[i].Text == "Branch To Branch Transfer")
                        {
                            // Transfer forms are parented to MDIValtaTra.MDIObj rather than to this
                            // report's MdiParent.
                            Application.OpenForms[i].MdiParent = MDIValtaTra.MDIObj;
                            if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                            {
                                Application.OpenForms[i].WindowState = FormWindowState.Normal;
                            }
                            frmTransfer ofrmTransfer = (frmTransfer)Application.OpenForms[i];
                            // callfromMDI sets the form's mode before it is cleared and loaded;
                            // CallFromDayBook takes the same mode flag as its third argument, so
                            // the two must agree.
                            ofrmTransfer.callfromMDI(true);
                            ofrmTransfer.ClearFunction();
                            ofrmTransfer.CallFromDayBook(this, voucherNo, true);
                            Application.OpenForms[i].Activate();
                            Application.OpenForms[i].BringToFront();
                            IsFound = false;
                            break;
                        }
                    }
                    // No matching window was found, so the new instance is set up in branch mode
                    // and shown before the voucher is loaded.
                    if (IsFound == true)
                    {
                        transfertoBranch.WindowState = FormWindowState.Normal;
                        // Unlike the other voucher types, transfer forms are parented to the
                        // application's main MDI window rather than to this report's MdiParent.
                        transfertoBranch.MdiParent = (MDIValtaTra)MDIValtaTra.MDIObj;
                        transfertoBranch.callfromMDI(true);
                        transfertoBranch.Show();
                        transfertoBranch.CallFromDayBook(this, voucherNo, true);
                    }
                }
                else
                {
                    frmTransfer transfertoBranch = new frmTransfer();
                    bool IsFound = true;
                    int i = 0;
                    for (i = 0; i < Application.OpenForms.Count; i++)
                    {
                        // Go-down mode looks for its own caption, so an open branch-to-branch
                        // window is not reused for a go-down voucher and vice versa.
                        if (Application.OpenForms[i].Text == "Go-down To Go-down Transfer")
                        {
                            Application.OpenForms[i].MdiParent = MDIValtaTra.MDIObj;
                            if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                            {
                                Application.OpenForms[i].WindowState = FormWindowState.Normal;
                            }
                            frmTransfer ofrmTransfer = (frmTransfer)Application.OpenForms[i];
                            // false passed here and to CallFromDayBook keeps the form in go-down
                            // mode.
                            ofrmTransfer.callfromMDI(false);
                            ofrmTransfer.ClearFunction();
                            ofrmTransfer.CallFromDayBook(this, voucherNo, false);
                            Application.OpenForms[i].Activate();
                            Application.OpenForms[i].BringToFront();
                            IsFound = false;
                            break;
                        }
                    }
                    if (IsFound == true)
                    {
                        transfertoBranch.WindowState = FormWindowState.Normal;
                        transfertoBranch.MdiParent = (MDIValtaTra)MDIValtaTra.MDIObj;
                        transfertoBranch.callfromMDI(false);
                        transfertoBranch.Show();
                        transfertoBranch.CallFromDayBook(this, voucherNo,false);
                    }
                }
                // Disabling is done once after both transfer paths, so it applies whichever mode
                // was opened.
                this.Enabled = false;
            }
            else if (voucherType == "Delivery Note")
            {
                frmDeliveryNote deliveryNote = new frmDeliveryNote();
                frmDeliveryNote objForm = System.Windows.Forms.Application.OpenForms["frmDeliveryNote"] as frmDeliveryNote;
                if (objForm == null)
                {
                    deliveryNote.WindowState = FormWindowState.Normal;
                    deliveryNote.MdiParent = this.MdiParent;
                    deliveryNote.Show();
                    deliveryNote.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearDeliveryNote();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Material Receipt")
            {
                frmMaterialReceipt receipt = new frmMaterialReceipt();
                frmMaterialReceipt objForm = System.Windows.Forms.Application.OpenForms["frmMaterialReceipt"] as frmMaterialReceipt;
                if (objForm == null)
                {
                    receipt.WindowState = FormWindowState.Normal;
                    receipt.MdiParent = this.MdiParent;
                    receipt.Show();
                    receipt.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearMaterialReceipt();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Rejection Out")
            {
                frmRejectionOut rejectionOut = new frmRejectionOut();
                frmRejectionOut objForm = System.Windows.Forms.Application.OpenForms["frmRejectionOut"] as frmRejectionOut;
                if (objForm == null)
                {
                    rejectionOut.WindowState = FormWindowState.Normal;
                    rejectionOut.MdiParent = this.MdiParent;
                    rejectionOut.Show();
                    rejectionOut.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearRejectionOut();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Rejection In")
            {
                frmRejectionIn rejectionIn = new frmRejectionIn();
                frmRejectionIn objForm = System.Windows.Forms.Application.OpenForms["frmRejectionIn"] as frmRejectionIn;
                if (objForm == null)
                {
                    rejectionIn.WindowState = FormWindowState.Normal;
                    rejectionIn.MdiParent = this.MdiParent;
                    rejectionIn.Show();
                    rejectionIn.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearRejectionIn();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Physical Stock")
            {
                frmPhysicalStock physical = new frmPhysicalStock();
                frmPhysicalStock objForm = System.Windows.Forms.Application.OpenForms["frmPhysicalStock"] as frmPhysicalStock;
                if (objForm == null)
                {
                    physical.WindowState = FormWindowState.Normal;
                    physical.MdiParent = this.MdiParent;
                    physical.Show();
                    physical.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearPhysicalStock();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Damage Stock")
            {
                frmDamageStock damage = new frmDamageStock();
                frmDamageStock objForm = System.Windows.Forms.Application.OpenForms["frmDamageStock"] as frmDamageStock;
                if (objForm == null)
                {
                    damage.WindowState = FormWindowState.Normal;
                    damage.MdiParent = this.MdiParent;
                    damage.Show();
                    damage.CallFromDayBook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearDamageStock();
                    objForm.CallFromDayBook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Advance Payment")
            {
                frmAdvancePayment advancePayment = new frmAdvancePayment();
                frmAdvancePayment objForm = System.Windows.Forms.Application.OpenForms["frmAdvancePayment"] as frmAdvancePayment;
                if (objForm == null)
                {
                    advancePayment.WindowState = FormWindowState.Normal;
                    advancePayment.MdiParent = this.MdiParent;
                    advancePayment.Show();
                    // Advance payment, like the payment voucher, uses the lowercase-b
                    // CallFromDaybook entry point.
                    advancePayment.CallFromDaybook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDaybook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
            else if (voucherType == "Salary Voucher")
            {
                frmSalaryVoucher advancePayment = new frmSalaryVoucher();
                frmSalaryVoucher objForm = System.Windows.Forms.Application.OpenForms["frmSalaryVoucher"] as frmSalaryVoucher;
                if (objForm == null)
                {
                    advancePayment.WindowState = FormWindowState.Normal;
                    advancePayment.MdiParent = this.MdiParent;
                    advancePayment.Show();
                    // The salary voucher form is held in a variable named advancePayment, but it
                    // is a frmSalaryVoucher instance with its own entry point.
                    advancePayment.CallFromDaybook(this, voucherNo);
                }
                else
                {
                    objForm.MdiParent = this.MdiParent;
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    else
                        objForm.Activate();
                    objForm.ClearFunction();
                    objForm.CallFromDaybook(this, voucherNo);
                    objForm.BringToFront();
                }
                this.Enabled = false;
            }
        }
        #endregion
        #region Export or Print
        /// <summary>
        /// Acts on strFormat, whose accepted values are exactly the three item texts of the export
        /// combo; any other value, including the empty initial one, does nothing. Errors from
        /// printing or exporting are caught and shown with the DB13 prefix.
        /// </summary>
        public void ExportOrPrint()
        {
            try
            {
                if (strFormat == "Print")
                {
                    // The preview is shown only when the print dialog was confirmed, since
                    // SetupThePrinting returns false on cancel and would otherwise leave the grid
                    // printer unset.
                    if (SetupThePrinting())
                    {
                             PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();
                             MyPrintPreviewDialog.Document = printDoc;
                             // The preview renders the pages by raising printDoc's PrintPage
                             // event, so paging logic lives in printDoc_PrintPage.
                             MyPrintPreviewDialog.ShowDialog();
                    }                
                }
                else if (strFormat == "Export to Excel")
                {
                    ExportToExcel ExportToExcel1 = new ExportToExcel();
                    // Excel and HTML export share one call and differ only in the format string;
                    // the date heading comes from parsing the date text box, which throws if the
                    // text is not a date.
                    ExportToExcel1.ExportExcel(dgvReport, "Day Book", 0, 0, "Excel", DateTime.Parse(txtFromDate.Text), null);
                }
                else if (strFormat == "Export to Html")
                {
                    ExportToExcel ExportToExcel1 = new ExportToExcel();
                    ExportToExcel1.ExportExcel(dgvReport, "Day Book", 0, 0, "Html", DateTime.Parse(txtFromDate.Text), null);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show ("DB13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region SetupThePrinting
        /// <summary>
        /// Asks the user for a printer and prepares printDoc and the grid printer; returns false,
        /// changing nothing, if the dialog is not confirmed with OK.
        /// </summary>
        private bool SetupThePrinting()
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            // Page ranges, selection and print-to-file are switched off, so the whole document
            // always goes to the chosen printer.
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;
            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;
            printDoc.DocumentName = "Day Book";
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            // Margins are in hundredths of an inch, so 40 gives 0.4 inch on each side.
            printDoc.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            // A new grid printer is built on each setup so it starts at the first row; it takes
            // the report title and the company name, address and phone shown in the header labels.
            MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc,
                                false, true, "Day Book", lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
            
        }
        #endregion
        #region All Events
        /// <summary>
        /// The date picker is only 22 pixels wide and sits over the right end of the date text box,
        /// working as its drop-down button; the text box holds the real value, so a picked date is
        /// copied into it before refreshing.
        /// </summary>
        private void dtoFromDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The text uses the same dd-MMM-yyyy format as the rest of the form, e.g. 5 March
                // 2024 becomes 05-Mar-2024.
                txtFromDate.Text = dtoFromDate.Value.ToString("dd-MMM-yyyy");
                FillGrid();
                txtFromDate.SelectAll();
                // Focus returns to the text box with its text selected, so the user can overtype
                // the date straight away.
                txtFromDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpToDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                FillGrid();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Validates and defaults the date just as FillGrid does, so the text box is corrected as
        /// soon as the user leaves it, even when FillGrid is suppressed.
        /// </summary>
        private void txtFromDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation dtVldn = new DateValidation();
                dtVldn.DateValidationFunction(txtFromDate);
                // An empty or rejected date falls back to the start of the financial year.
                if (txtFromDate.Text == "") txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which sets isFormLoad so later events do not trigger
            // queries.
            this.Close();
        }

        /// <summary>
        /// The Refresh button re-runs the query with the current filters without changing any of
        /// them.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Enter moves from the date to the voucher-type combo; the refresh itself happens when the
        /// date box loses focus.
        /// </summary>
        private void txtFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmbVoucherType.Focus();
        }

        /// <summary>
        /// The form has KeyPreview on, so Escape closes the report whichever control has focus.
        /// </summary>
        private void rptProfitAndLoss_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        /// <summary>
        /// Builds the voucher-type list, sets up the header and branch controls, restricts the date
        /// picker to the financial year and then runs the first query. isFormLoad is true
        /// throughout, so the many change events raised by binding and setting values do not query;
        /// it is cleared only at the end, followed by one explicit FillGrid.
        /// </summary>
        private void rptProfitAndLoss_Load(object sender, EventArgs e)
        {
            try
            {
                isFormLoad = true;
                DataTable dtable = new DataTable();

                DataRow drow = dtable.NewRow();

                // A single-column table named "c" holds the list; "All" must be the first row so
                // it is the default selection and matches FillGrid's no-filter test.
                DataColumn dc = new DataColumn("c");
                dtable.Columns.Add(dc);
                drow[dc] = "All";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Contra Voucher";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Payment Voucher";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Receipt Voucher";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Journal Voucher";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Interest Payable";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Interest Receivable";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "PDC Payable";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "PDC Receivable";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "PDC clearance";
                dtable.Rows.Add(drow);
                
                drow = dtable.NewRow();
                drow[dc] = "Vat Journal";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Material Receipt";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Rejection Out";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Purchase Invoice";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Purchase Return";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Delivery Note";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Rejection In";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Sales Invoice";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Sales Return";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Petty Sales";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Physical Stock";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Damage Stock";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Manufacturing Journal";
                dtable.Rows.Add(drow);

                drow = dtable.NewRow();
                drow[dc] = "Stock Transfer";
                dtable.Rows.Add(drow);
                drow = dtable.NewRow();
                drow[dc] = "Advance Payment";
                dtable.Rows.Add(drow);
                drow = dtable.NewRow();
                drow[dc] = "Opening Balance";
                dtable.Rows.Add(drow);
                drow = dtable.NewRow();
                drow[dc] = "Opening Stock";
                dtable.Rows.Add(drow);
                drow = dtable.NewRow();
                drow[dc] = "Salary Voucher";
                dtable.Rows.Add(drow);

                // Binding raises the combo's selection events, which would call FillGrid if
                // isFormLoad were not still true.
                cmbVoucherType.DataSource = dtable;
                cmbVoucherType.DisplayMember = "c";
                cmbVoucherType.ValueMember = "c";
                ReportCommonFunctions reportCommonFunctions = new ReportCommonFunctions();
                // Hands the header labels and the branch label and combo to the shared report
                // setup; any branch events it raises are ignored by FillGrid while loading.
                reportCommonFunctions.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", true,"");

                // Limits the picker to the financial year; setting the current date outside that
                // range throws, which the catch reports as DB11 and leaves isFormLoad true.
                dtoFromDate.MinDate = PublicVariables._fromDate;
                dtoFromDate.MaxDate = PublicVariables._toDate;
                dtoFromDate.Value = PublicVariables._currentDate;
                txtFromDate.Text = dtoFromDate.Value.ToString("dd-MMM-yyyy");
                cmbExport.SelectedIndex = 0;
                // Clearing the flag before the call is required, otherwise FillGrid would return
                // without querying.
                isFormLoad = false;
                FillGrid();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Wired to the branch combo's SelectedIndexChanged, so a branch change refreshes both here
        /// and through cmbBranch_SelectedValueChanged.
        /// </summary>
        private void rbtnContensed_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Also handles KeyDown for the export combo; Space sends F4, which opens a combo's
        /// drop-down list.
        /// </summary>
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                    SendKeys.Send("{F4}");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
           
            DravitroMessage.Show ("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
        }

        private void dgvReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Opens the voucher behind the double-clicked row, but only when the clicked cell has a
        /// non-blank value, the selected branch is the current working branch and the row carries a
        /// master id.
        /// </summary>
        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvReport.CurrentCell != null)
                {
                    if (dgvReport.CurrentCell != null)
                    {
                        // Clicking a blank cell, such as an empty debit or credit, does nothing,
                        // even on a valid row.
                        if (dgvReport.CurrentCell.Value != null && dgvReport.CurrentCell.Value.ToString().Trim() != "")
                        {
                            // Rows shown for any other branch cannot be opened from here.
                            if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId)
                            {
                                if (dgvReport.CurrentRow.Cells["masterId"].Value != null && dgvReport.CurrentRow.Cells["masterId"].Value.ToString() != "")
                                {  
                            // The hidden master id is what is passed on as the voucher number.
                            string voucherNo = dgvReport.CurrentRow.Cells["masterId"].Value.ToString();
                            // DataGridView column lookup by name ignores case, so "voucher Type"
                            // finds the generated "Voucher Type" column.
                            string voucherType = dgvReport.CurrentRow.Cells["voucher Type"].Value.ToString();
                            CallCorrespondingvoucher(voucherNo, voucherType);
                        }
                    }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If opening the voucher fails after this report was disabled, it is re-enabled
                // before the error is shown so the user is not locked out.
                this.Enabled = true;
                DravitroMessage.Show("DB17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// On a branch change, refills the currency list for that branch and then refreshes the
        /// grid.
        /// </summary>
        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                ReportCommonFunctions reportCommonFunctions = new ReportCommonFunctions();
                // The currency list is left as it is for "All"; the DataRowView check skips the
                // value WinForms can report while the combo is still binding, before its
                // ValueMember takes effect.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "All" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    reportCommonFunctions.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
                // FillGrid still does nothing if the refill left the currency combo without a
                // selected value.
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        /// <summary>
        /// Space opens the currency drop-down by sending F4.
        /// </summary>
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                    SendKeys.Send("{F4}");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Any change of currency, including one caused by the branch handler refilling the list,
        /// refreshes the grid.
        /// </summary>
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
        #region rptProfitAndLoss_FormClosing
        /// <summary>
        /// Setting the flag on closing makes FillGrid ignore the selection events that can fire
        /// while the form's controls are torn down.
        /// </summary>
        private void rptProfitAndLoss_FormClosing(object sender, FormClosingEventArgs e)
        {
            isFormLoad = true;
        }
        #endregion
        /// <summary>
        /// Runs the print or export on the worker; what it does is decided only by strFormat, which
        /// must already hold one of the export combo's item texts.
        /// </summary>
        private void bwrk1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                ExportOrPrint();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Closes the progress form once the worker finishes, but only when it is showing.
        /// </summary>
        private void bwrk1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            try
            {
                if (frmCompanyProgress != null && frmCompanyProgress.Visible)
                    frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DB21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Called once per page; each call draws the next part of the grid through the printer
        /// built in SetupThePrinting.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // DrawDataGridView returns true while rows remain, and setting HasMorePages makes the
            // print system call this handler again for the next page.
            bool bContinue = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (bContinue)
                e.HasMorePages = true;
        }


        /// <summary>
        /// Backspace on an empty voucher-type box or with the caret at the start moves focus back
        /// to the date, mirroring Enter moving forward from it.
        /// </summary>
        private void cmbVoucherType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && (cmbVoucherType.Text == ""|| cmbVoucherType.SelectionStart==0))
            {
                txtFromDate.Focus();
            }
        }

        /// <summary>
        /// Text made only of spaces is reduced to an empty string, so the Leave handler's empty
        /// check also catches whitespace.
        /// </summary>
        private void cmbVoucherType_TextChanged(object sender, EventArgs e)
        {
            if (cmbVoucherType.Text.Trim() == "")
                cmbVoucherType.Text = cmbVoucherType.Text.Trim();
        }

        /// <summary>
        /// On leaving the voucher-type combo, ComboValidation checks the text against the combo's
        /// items; if the text is empty afterwards, "All" is selected so FillGrid falls back to no
        /// filter.
        /// </summary>
        private void cmbVoucherType_Leave(object sender, EventArgs e)
        {
            try
            {
                ComboValidation compval = new ComboValidation();
                compval.CheckCollection(cmbVoucherType);
                if (cmbVoucherType.Text == "")
                {
                    // Setting SelectedValue to "All" raises SelectedValueChanged, which refreshes
                    // the grid.
                    cmbVoucherType.SelectedValue = "All";
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DB:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The Optional checkbox is passed straight into the day-book query, so toggling it re-runs
        /// FillGrid.
        /// </summary>
        private void cbOptional_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Picking a voucher type refreshes at once; typing a name that matches an item can also
        /// raise this event.
        /// </summary>
        private void cmbVoucherType_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void lblCreditTotal_Click(object sender, EventArgs e)
        {

        }
    }
}
