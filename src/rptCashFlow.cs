/*
 * Shows a cash flow report for a date range, branch and currency, first as a summary grid and
 * then, after a radio choice or a double-click on a summary row, as side-by-side inflow and
 * outflow grids at condensed, detailed or very detailed level. FillGrid is the single refresh
 * point: many control events end in it, and it reads the shared fields isMain, filterBy, status,
 * monthName, year, strGroupId and strLedgerId to decide which query to run and which grids to
 * show. The isFormLoad flag is raised around programmatic control changes so that their change
 * events reach FillGrid but return at once. Double-clicking a detail row that carries a voucher id
 * opens the matching voucher form through CallCorrespondingvoucher and disables this report. Print
 * and export use either the summary grid or an off-screen grid that MakeDynamicGrid rebuilds after
 * each detail refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace ValtaTra
{
    internal partial class rptCashFlow : CallerForm
    {
        /// <summary>
        /// One progress window instance is kept for the life of the form; btnGo_Click shows it for
        /// the two export choices, and bwrk1_RunWorkerCompleted closes it if it is still visible.
        /// </summary>
        frmProgress frmCompanyProgress = new frmProgress();   
        /// <summary>
        /// Suppression flag: while it is true, FillGrid does nothing. Load, the summary branch of
        /// FillGrid and the month drill-down raise it around programmatic radio changes whose
        /// CheckedChanged handlers would otherwise re-enter FillGrid, and FormClosing leaves it
        /// raised so events during teardown cannot start a query.
        /// </summary>
        bool isFormLoad = false;
        /// <summary>
        /// True while the summary grid is the active view. The detail radio handler clears it, and
        /// the summary radio handler and Escape set it. FillGrid and the summary double-click
        /// handler branch on it.
        /// </summary>
        bool isMain = true;
        /// <summary>
        /// Report mode passed to CashFlowSummery for the detail views. It is chosen in
        /// rbtnContensed_CheckedChanged, e.g. "Detailed", or "Detailed Month Wise" when a month
        /// drill-down is active.
        /// </summary>
        string filterBy = "";
        /// <summary>
        /// Text of the cmbExport choice, captured by btnGo_Click and compared by ExportOrPrint
        /// against the three item strings.
        /// </summary>
        string strFormat = "";
        /// <summary>
        /// Empty for a full date-range report and "Month Wise" after a summary row is
        /// double-clicked. It selects the month-wise filter strings and locks the date pickers in
        /// the detail view.
        /// </summary>
        string status = "";
        /// <summary>
        /// Month part of the double-clicked summary row's Month cell. It is passed to every
        /// CashFlowSummery call, and no handler clears it when the view returns to the summary.
        /// </summary>
        string monthName = "";
        /// <summary>
        /// Year part of the same Month cell, always set together with monthName.
        /// </summary>
        string year = "";
        /// <summary>
        /// Group id from the last double-clicked detail row that had one, sent with the next query.
        /// It is cleared by the summary radio, by choosing Condensed, and whenever a ledger id is
        /// taken instead.
        /// </summary>
        string strGroupId = "";
        /// <summary>
        /// Ledger id from the last double-clicked detail row; it takes precedence over a group id
        /// on the same row. It is cleared by the summary radio and by choosing Detailed.
        /// </summary>
        string strLedgerId = "";
        /// <summary>
        /// Off-screen grid that MakeDynamicGrid fills with inflow and outflow rows side by side.
        /// The detail views export and print from it instead of the two visible grids, and it is
        /// never added to the form's controls.
        /// </summary>
        DataGridView dgv = new DataGridView(); 

        /// <summary>
        /// Constructor for the form.
        /// </summary>
        public rptCashFlow()
        {
            // InitializeComponent wires every control event, so handlers can fire as soon as Load
            // starts setting control values.
            InitializeComponent();
        }
        
        /// <summary>
        /// Opens the entry form for one voucher so it can be viewed from the report. voucherType
        /// picks the form class, and voucherNo (the row's masterId) is handed to that form's
        /// CallFromCashFlow together with this report. For every type except Stock Transfer, an
        /// open instance is found in Application.OpenForms by form name and reused: it is moved
        /// under this form's MDI parent, restored or activated, cleared and then loaded. Otherwise
        /// a new instance is shown first and then loaded. Each matched case ends by disabling this
        /// report; a type with no case does nothing and leaves the report enabled.
        /// </summary>
        public void CallCorrespondingvoucher(string voucherNo, string voucherType)
        {
            switch (voucherType)
            {

                // This case tests for the not-found form first. The other cases test for an open
                // form first, with the same effect.
                case "Purchase Invoice":
                    frmPurchaseInvoice frmPurchaseInvoice = new frmPurchaseInvoice();
                    frmPurchaseInvoice frmPurchaseInvoice1 = System.Windows.Forms.Application.OpenForms["frmPurchaseInvoice"] as frmPurchaseInvoice;
                    if (frmPurchaseInvoice1 == null)
                    {
                        frmPurchaseInvoice.WindowState = FormWindowState.Normal;
                        frmPurchaseInvoice.MdiParent = this.MdiParent;
                        frmPurchaseInvoice.Show();
                        // Show raises the new form's Load before CallFromCashFlow puts the voucher
                        // into it.
                        frmPurchaseInvoice.CallFromCashFlow(this, voucherNo);
                    }
                    else
                    {
                        frmPurchaseInvoice1.MdiParent = this.MdiParent;
                        // A minimized form is restored, and any other form is activated.
                        // BringToFront runs below in both cases.
                        if (frmPurchaseInvoice1.WindowState == FormWindowState.Minimized)
                        {
                            frmPurchaseInvoice1.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmPurchaseInvoice1.Activate();
                        }
                        // The reused instance is cleared before the voucher is loaded into it.
                        // Every reuse branch follows this order.
                        frmPurchaseInvoice1.ClearPurchaseInvoice();
                        frmPurchaseInvoice1.CallFromCashFlow(this, voucherNo);
                        frmPurchaseInvoice1.BringToFront();
                    }
                    // The report stays disabled while the voucher form is open. Within this class,
                    // Enabled is set back to true only in the catch blocks of the two double-click
                    // handlers.
                    this.Enabled = false;
                    break;
                // Payment, receipt, journal, interest, PDC, VAT journal, purchase return, sales
                // return, petty sales, manufacturing, advance payment and salary vouchers all
                // follow the same pattern: find the open form by its Name, reuse and clear it if
                // found, and otherwise create, show and load a new one.
                case "Payment Voucher":
                    frmPayment frmPayment1 = new frmPayment();
                    frmPayment frmPayment2 = System.Windows.Forms.Application.OpenForms["frmPayment"] as frmPayment;
                    if (frmPayment2 != null)
                    {
                        frmPayment2.MdiParent = this.MdiParent;
                        if (frmPayment2.WindowState == FormWindowState.Minimized)
                        {
                            frmPayment2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmPayment2.Activate();
                        }
                        frmPayment2.ClearFunction();
                        frmPayment2.CallFromCashFlow(this, voucherNo);
                        frmPayment2.BringToFront();
                    }
                    else
                    {
                        frmPayment1.WindowState = FormWindowState.Normal;
                        frmPayment1.MdiParent = this.MdiParent;
                        frmPayment1.Show();
                        frmPayment1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Receipt Voucher":
                    frmReceipt frmReceipt1 = new frmReceipt();
                    frmReceipt frmReceipt2 = System.Windows.Forms.Application.OpenForms["frmReceipt"] as frmReceipt;
                    if (frmReceipt2 != null)
                    {
                        frmReceipt2.MdiParent = this.MdiParent;
                        if (frmReceipt2.WindowState == FormWindowState.Minimized)
                        {
                            frmReceipt2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmReceipt2.Activate();
                        }
                        frmReceipt2.ClearFunction();
                        frmReceipt2.CallFromCashFlow(this, voucherNo);
                        frmReceipt2.BringToFront();
                    }
                    else
                    {
                        frmReceipt1.WindowState = FormWindowState.Normal;
                        frmReceipt1.MdiParent = this.MdiParent;
                        frmReceipt1.Show();
                        frmReceipt1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Journal Voucher":
                    frmJournalVoucher frmJournalVoucher1 = new frmJournalVoucher();
                    frmJournalVoucher frmJournalVoucher2 = System.Windows.Forms.Application.OpenForms["frmJournalVoucher"] as frmJournalVoucher;
                    if (frmJournalVoucher2 != null)
                    {
                        frmJournalVoucher2.MdiParent = this.MdiParent;
                        if (frmJournalVoucher2.WindowState == FormWindowState.Minimized)
                        {
                            frmJournalVoucher2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmJournalVoucher2.Activate();
                        }
                        frmJournalVoucher2.ClearFunction();
                        frmJournalVoucher2.CallFromCashFlow(this, voucherNo);
                        frmJournalVoucher2.BringToFront();
                    }
                    else
                    {
                        frmJournalVoucher1.WindowState = FormWindowState.Normal;
                        frmJournalVoucher1.MdiParent = this.MdiParent;
                        frmJournalVoucher1.Show();
                        frmJournalVoucher1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Interest Payable":
                    frmIntrestPayable frmIntrestPayable1 = new frmIntrestPayable();
                    // The lookup key is the form's Name string. A key that does not match leaves
                    // the result null, and a second instance is opened.
                    frmIntrestPayable frmIntrestPayable2 = System.Windows.Forms.Application.OpenForms["frmIntrestPayable"] as frmIntrestPayable;
                    if (frmIntrestPayable2 != null)
                    {
                        frmIntrestPayable2.MdiParent = this.MdiParent;
                        if (frmIntrestPayable2.WindowState == FormWindowState.Minimized)
                        {
                            frmIntrestPayable2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmIntrestPayable2.Activate();
                        }
                        frmIntrestPayable2.ClearFunction();
                        frmIntrestPayable2.CallFromCashFlow(this, voucherNo);
                        frmIntrestPayable2.BringToFront();
                    }
                    else
                    {
                        frmIntrestPayable1.WindowState = FormWindowState.Normal;
                        frmIntrestPayable1.MdiParent = this.MdiParent;
                        frmIntrestPayable1.Show();
                        frmIntrestPayable1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Interest Receivable":
                    frmInterestReceivable frmInterestReceivable1 = new frmInterestReceivable();
                    frmInterestReceivable frmInterestReceivable2 = System.Windows.Forms.Application.OpenForms["frmInterestReceivable"] as frmInterestReceivable;
                    if (frmInterestReceivable2 != null)
                    {
                        frmInterestReceivable2.MdiParent = this.MdiParent;
                        if (frmInterestReceivable2.WindowState == FormWindowState.Minimized)
                        {
                            frmInterestReceivable2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmInterestReceivable2.Activate();
                        }
                        frmInterestReceivable2.ClearFunction();
                        frmInterestReceivable2.CallFromCashFlow(this, voucherNo);
                        frmInterestReceivable2.BringToFront();
                    }
                    else
                    {
                        frmInterestReceivable1.WindowState = FormWindowState.Normal;
                        frmInterestReceivable1.MdiParent = this.MdiParent;
                        frmInterestReceivable1.Show();
                        frmInterestReceivable1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "PDC Payable":
                    frmPDCPayable frmPDCPayable1 = new frmPDCPayable();
                    frmPDCPayable frmPDCPayable2 = System.Windows.Forms.Application.OpenForms["frmPDCPayable"] as frmPDCPayable;
                    if (frmPDCPayable2 != null)
                    {
                        frmPDCPayable2.MdiParent = this.MdiParent;
                        if (frmPDCPayable2.WindowState == FormWindowState.Minimized)
                        {
                            frmPDCPayable2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmPDCPayable2.Activate();
                        }
                        frmPDCPayable2.ClearFunction();
                        frmPDCPayable2.CallFromCashFlow(this, voucherNo);
                        frmPDCPayable2.BringToFront();
                    }
                    else
                    {
                        frmPDCPayable1.WindowState = FormWindowState.Normal;
                        frmPDCPayable1.MdiParent = this.MdiParent;
                        frmPDCPayable1.Show();
                        frmPDCPayable1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "PDC Receivable":
                    frmPDCReceivable frmPDCReceivable1 = new frmPDCReceivable();
                    frmPDCReceivable frmPDCReceivable2 = System.Windows.Forms.Application.OpenForms["frmPDCReceivable"] as frmPDCReceivable;
                    if (frmPDCReceivable2 != null)
                    {
                        frmPDCReceivable2.MdiParent = this.MdiParent;
                        if (frmPDCReceivable2.WindowState == FormWindowState.Minimized)
                        {
                            frmPDCReceivable2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmPDCReceivable2.Activate();
                        }
                        frmPDCReceivable2.ClearFunction();
                        frmPDCReceivable2.CallFromCashFlow(this, voucherNo);
                        frmPDCReceivable2.BringToFront();
                    }
                    else
                    {
                        frmPDCReceivable1.WindowState = FormWindowState.Normal;
                        frmPDCReceivable1.MdiParent = this.MdiParent;
                        frmPDCReceivable1.Show();
                        frmPDCReceivable1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Vat Journal":
                    frmVatJournal frmVatJournal1 = new frmVatJournal();
                    frmVatJournal frmVatJournal2 = System.Windows.Forms.Application.OpenForms["frmVatJournal"] as frmVatJournal;
                    if (frmVatJournal2 != null)
                    {
                        frmVatJournal2.MdiParent = this.MdiParent;
                        if (frmVatJournal2.WindowState == FormWindowState.Minimized)
                        {
                            frmVatJournal2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmVatJournal2.Activate();
                        }
                        frmVatJournal2.ClearFunction();
                        frmVatJournal2.CallFromCashFlow(this, voucherNo);
                        frmVatJournal2.BringToFront();
                    }
                    else
                    {
                        frmVatJournal1.WindowState = FormWindowState.Normal;
                        frmVatJournal1.MdiParent = this.MdiParent;
                        frmVatJournal1.Show();
                        frmVatJournal1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Purchase Return":
                    frmPurchaseReturn frmPurchaseReturn1 = new frmPurchaseReturn();
                    frmPurchaseReturn frmPurchaseReturn2 = System.Windows.Forms.Application.OpenForms["frmPurchaseReturn"] as frmPurchaseReturn;
                    if (frmPurchaseReturn2 != null)
                    {
                        frmPurchaseReturn2.MdiParent = this.MdiParent;
                        if (frmPurchaseReturn2.WindowState == FormWindowState.Minimized)
                        {
                            frmPurchaseReturn2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmPurchaseReturn2.Activate();
                        }
                        frmPurchaseReturn2.ClearPurchaseReturn();
                        frmPurchaseReturn2.CallFromCashFlow(this, voucherNo);
                        frmPurchaseReturn2.BringToFront();
                    }
                    else
                    {
                        frmPurchaseReturn1.WindowState = FormWindowState.Normal;
                        frmPurchaseReturn1.MdiParent = this.MdiParent;
                        frmPurchaseReturn1.Show();
                        frmPurchaseReturn1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                // A sales voucher can belong to either of two entry forms. The sales master
                // fetched by voucherNo has a PackageSale flag: true picks the package sale form,
                // and false picks the ordinary sales invoice form.
                case "Sales Invoice":
                    SalesMasterSP objSalesMasterSP = new SalesMasterSP();
                    SalesMasterInfo objSalesMasterInfo = new SalesMasterInfo();
                    // The sales master is read from the data layer before any form is touched. A
                    // failed lookup throws into the double-click handler's catch, which leaves
                    // this report enabled.
                    objSalesMasterInfo = objSalesMasterSP.SalesMasterView(voucherNo);
                    if (objSalesMasterInfo.PackageSale == true)
                    {
                        frmPackageSale frmPackageSale1 = new frmPackageSale();
                        frmPackageSale frmPackageSale2 = System.Windows.Forms.Application.OpenForms["frmPackageSale"] as frmPackageSale;
                        if (frmPackageSale2 != null)
                        {
                            frmPackageSale2.MdiParent = this.MdiParent;
                            if (frmPackageSale2.WindowState == FormWindowState.Minimized)
                            {
                                frmPackageSale2.WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                frmPackageSale2.Activate();
                            }
                            frmPackageSale2.ClearSalesInvoice();
                            frmPackageSale2.CallFromCashFlow(this, voucherNo);
                            frmPackageSale2.BringToFront();
                        }
                        else
                        {
                            frmPackageSale1.WindowState = FormWindowState.Normal;
                            frmPackageSale1.MdiParent = this.MdiParent;
                            frmPackageSale1.Show();
                            frmPackageSale1.CallFromCashFlow(this, voucherNo);
                        }

                    }
                    else
                    {
                        frmSalesInvoice frmSalesInvoice1 = new frmSalesInvoice();
                        // Lookups are by form name, so an open package sale form is never reused
                        // for an ordinary invoice, nor the reverse.
                        frmSalesInvoice frmSalesInvoice2 = System.Windows.Forms.Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice;
                        if (frmSalesInvoice2 != null)
                        {
                            frmSalesInvoice2.MdiParent = this.MdiParent;
                            if (frmSalesInvoice2.WindowState == FormWindowState.Minimized)
                            {
                                frmSalesInvoice2.WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                frmSalesInvoice2.Activate();
                            }
                            frmSalesInvoice2.ClearSalesInvoice();
                            frmSalesInvoice2.CallFromCashFlow(this, voucherNo);
                            frmSalesInvoice2.BringToFront();
                        }
                        else
                        {
                            frmSalesInvoice1.WindowState = FormWindowState.Normal;
                            frmSalesInvoice1.MdiParent = this.MdiParent;
                            frmSalesInvoice1.Show();
                            frmSalesInvoice1.CallFromCashFlow(this, voucherNo);
                        }
                    }
                    // The report is disabled after either of the two sales branches.
                    this.Enabled = false;
                    break;
                case "Sales Return":
                    frmSalesReturn frmSalesReturn1 = new frmSalesReturn();
                    frmSalesReturn frmSalesReturn2 = System.Windows.Forms.Application.OpenForms["frmSalesReturn"] as frmSalesReturn;
                    if (frmSalesReturn2 != null)
                    {
                        frmSalesReturn2.MdiParent = this.MdiParent;
                        if (frmSalesReturn2.WindowState == FormWindowState.Minimized)
                        {
                            frmSalesReturn2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmSalesReturn2.Activate();
                        }
                        frmSalesReturn2.ClearSalesReturn();
                        frmSalesReturn2.CallFromCashFlow(this, voucherNo);
                        frmSalesReturn2.BringToFront();
                    }
                    else
                    {
                        frmSalesReturn1.WindowState = FormWindowState.Normal;
                        frmSalesReturn1.MdiParent = this.MdiParent;
                        frmSalesReturn1.Show();
                        frmSalesReturn1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Petty Sales":
                    frmPettySales frmPettySales1 = new frmPettySales();
                    frmPettySales frmPettySales2 = System.Windows.Forms.Application.OpenForms["frmPettySales"] as frmPettySales;
                    if (frmPettySales2 != null)
                    {
                        frmPettySales2.MdiParent = this.MdiParent;
                        if (frmPettySales2.WindowState == FormWindowState.Minimized)
                        {
                            frmPettySales2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmPettySales2.Activate();
                        }
                        frmPettySales2.ClearPettySale();
                        frmPettySales2.CallFromCashFlow(this, voucherNo);
                        frmPettySales2.BringToFront();
                    }
                    else
                    {
                        frmPettySales1.WindowState = FormWindowState.Normal;
                        frmPettySales1.MdiParent = this.MdiParent;
                        frmPettySales1.Show();
                        frmPettySales1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Manufacturing Journal":
                    frmManufacturingJournal frmManufacturingJournal1 = new frmManufacturingJournal();
                    frmManufacturingJournal frmManufacturingJournal2 = System.Windows.Forms.Application.OpenForms["frmManufacturingJournal"] as frmManufacturingJournal;
                    if (frmManufacturingJournal2 != null)
                    {
                        frmManufacturingJournal2.MdiParent = this.MdiParent;
                        if (frmManufacturingJournal2.WindowState == FormWindowState.Minimized)
                        {
                            frmManufacturingJournal2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmManufacturingJournal2.Activate();
                        }
                        frmManufacturingJournal2.ClearFunction();
                        frmManufacturingJournal2.CallFromCashFlow(this, voucherNo);
                        frmManufacturingJournal2.BringToFront();
                    }
                    else
                    {
                        frmManufacturingJournal1.WindowState = FormWindowState.Normal;
                        frmManufacturingJournal1.MdiParent = this.MdiParent;
                        frmManufacturingJournal1.Show();
                        frmManufacturingJournal1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                // Transfers come in two kinds, chosen by the Status flag on the transfer master:
                // true looks for the branch-to-branch form and false for the go-down form. Both
                // kinds are frmTransfer, so an open one is found by its caption text rather than
                // by form name. callfromMDI and CallFromCashFlow receive the same flag.
                case "Stock Transfer":
                    TransferMasterInfo objTransferMasterInfo = new TransferMasterInfo();
                    TransferMasterSP objTransferMasterSP = new TransferMasterSP();
                    // As in the sales case, the master record is read by voucherNo before any form
                    // is touched.
                    objTransferMasterInfo = objTransferMasterSP.TransferMasterView(voucherNo);

                    if (objTransferMasterInfo.Status == true)
                    {
                        frmTransfer frmTransfer = new frmTransfer();
                        // isFound starts true and is set false once a matching open form has been
                        // handled. A true value after the loop means a new form must be opened.
                        bool isFound = true;
                        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
                        {
                            // The match is on the exact caption. The cast below assumes that any
                            // form with this caption is a frmTransfer; a form of another type with
                            // the same caption would throw InvalidCastException.
                            if (System.Windows.Forms.Application.OpenForms[i].Text == "Branch To Branch Transfer")
                            {
                                // The transfer form is parented to MDIValtaTra.MDIObj rather than
                                // to this form's MdiParent, as the other cases use.
                                System.Windows.Forms.Application.OpenForms[i].MdiParent = MDIValtaTra.MDIObj as Form;
                                if (System.Windows.Forms.Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                                {
                                    System.Windows.Forms.Application.OpenForms[i].WindowState = FormWindowState.Normal;
                                }
                                frmTransfer frmTransfer1 = (frmTransfer)System.Windows.Forms.Application.OpenForms[i];
                                frmTransfer1.callfromMDI(true);
                                frmTransfer1.ClearFunction();
                                // The third argument repeats the transfer kind that was passed to
                                // callfromMDI.
                                frmTransfer1.CallFromCashFlow(this, voucherNo, true);
                                System.Windows.Forms.Application.OpenForms[i].Activate();
                                System.Windows.Forms.Application.OpenForms[i].BringToFront();
                                // Clearing isFound and breaking stops the scan at the first
                                // matching form.
                                isFound = false;
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        if (isFound)
                        {
                            // A new transfer form gets its MDI parent and callfromMDI flag before
                            // Show, and the voucher after Show.
                            frmTransfer.WindowState = FormWindowState.Normal;
                            frmTransfer.MdiParent = MDIValtaTra.MDIObj as Form;
                            frmTransfer.callfromMDI(true);
                            frmTransfer.Show();
                            frmTransfer.CallFromCashFlow(this, voucherNo, true);
                        }
                    }
                    else
                    {
                        // Go-down transfer: the same search and open sequence as above, with the
                        // flag false and the go-down caption.
                        frmTransfer frmTransfer = new frmTransfer();
                        bool isFound = true;
                        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
                        {
                            if (System.Windows.Forms.Application.OpenForms[i].Text == "Go-down To Go-down Transfer")
                            {
                                System.Windows.Forms.Application.OpenForms[i].MdiParent = MDIValtaTra.MDIObj as Form;
                                if (System.Windows.Forms.Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                                {
                                    System.Windows.Forms.Application.OpenForms[i].WindowState = FormWindowState.Normal;
                                }
                                frmTransfer frmTransfer1 = (frmTransfer)System.Windows.Forms.Application.OpenForms[i];
                                frmTransfer1.callfromMDI(false);
                                frmTransfer1.ClearFunction();
                                frmTransfer1.CallFromCashFlow(this, voucherNo, false);
                                System.Windows.Forms.Application.OpenForms[i].Activate();
                                System.Windows.Forms.Application.OpenForms[i].BringToFront();
                                isFound = false;
                                break;
                            }

                        }
                        if (isFound)
                        {
                            frmTransfer.WindowState = FormWindowState.Normal;
                            frmTransfer.MdiParent = MDIValtaTra.MDIObj as Form;
                            frmTransfer.callfromMDI(false);
                            frmTransfer.Show();
                            frmTransfer.CallFromCashFlow(this, voucherNo, false);
                        }
                    }
                    this.Enabled = false;
                    break;
                case "Advance Payment":
                    frmAdvancePayment frmAdvancePayment1 = new frmAdvancePayment();
                    frmAdvancePayment frmAdvancePayment2 = System.Windows.Forms.Application.OpenForms["frmAdvancePayment"] as frmAdvancePayment;
                    if (frmAdvancePayment2 != null)
                    {
                        frmAdvancePayment2.MdiParent = this.MdiParent;
                        if (frmAdvancePayment2.WindowState == FormWindowState.Minimized)
                        {
                            frmAdvancePayment2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmAdvancePayment2.Activate();
                        }
                        frmAdvancePayment2.ClearFunction();
                        frmAdvancePayment2.CallFromCashFlow(this, voucherNo);
                        frmAdvancePayment2.BringToFront();
                    }
                    else
                    {
                        frmAdvancePayment1.WindowState = FormWindowState.Normal;
                        frmAdvancePayment1.MdiParent = this.MdiParent;
                        frmAdvancePayment1.Show();
                        frmAdvancePayment1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;
                case "Salary Voucher":
                    frmSalaryVoucher frmSalaryVoucher1 = new frmSalaryVoucher();
                    frmSalaryVoucher frmSalaryVoucher2 = System.Windows.Forms.Application.OpenForms["frmSalaryVoucher"] as frmSalaryVoucher;
                    if (frmSalaryVoucher2 != null)
                    {
                        frmSalaryVoucher2.MdiParent = this.MdiParent;
                        if (frmSalaryVoucher2.WindowState == FormWindowState.Minimized)
                        {
                            frmSalaryVoucher2.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            frmSalaryVoucher2.Activate();
                        }
                        frmSalaryVoucher2.ClearFunction();
                        frmSalaryVoucher2.CallFromCashFlow(this, voucherNo);
                        frmSalaryVoucher2.BringToFront();
                    }
                    else
                    {
                        frmSalaryVoucher1.WindowState = FormWindowState.Normal;
                        frmSalaryVoucher1.MdiParent = this.MdiParent;
                        frmSalaryVoucher1.Show();
                        frmSalaryVoucher1.CallFromCashFlow(this, voucherNo);
                    }
                    this.Enabled = false;
                    break;

            }
        }

        /// <summary>
        /// To fill the report grids.
        /// </summary>
        public void FillGrid()
        {
            // Any failure in here, such as an unparseable date, a missing table or a missing
            // column, is shown as a CF1 message. Whatever grids and labels were already updated
            // before the failure stay as they are.
            try
            {
                // Nothing happens while isFormLoad is raised or before both combo boxes have a
                // selected value. This skips refreshes triggered while Load fills the combo boxes;
                // Load calls FillGrid itself at the end.
                if (!isFormLoad && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                {
                    // Totals start at zero and are replaced only when the returned tables have
                    // rows.
                    decimal InFlow = 0;
                    decimal OutFlow = 0;
                    DateValidation objDateValidation = new DateValidation();
                    // DateValidationFunction normalises the typed date. An empty result falls back
                    // to the financial year bounds in PublicVariables, in the same way as the
                    // Leave handlers.
                    objDateValidation.DateValidationFunction(txtFromDate);
                    if (txtFromDate.Text == "")
                        txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");
                    objDateValidation.DateValidationFunction(txtToDate);
                    if (txtToDate.Text == "")
                        txtToDate.Text = PublicVariables._toDate.ToString("dd-MMM-yyyy");
                    FinancialStatementsSp objFinancialStatements = new FinancialStatementsSp();
                    DataSet dstReport = new DataSet();

                    // The summary view runs when isMain is set or the summary radio is checked.
                    // Otherwise the detail view below runs with the current filterBy.
                    if (isMain || rbtnSummery.Checked)
                    {
                        // Summary view: the dates are editable and the single report grid is
                        // shown, while the inflow and outflow grids and their captions are hidden.
                        dtoFromDate.Enabled = true;
                        dtpToDate.Enabled = true;
                        dgvReport.Visible = true;
                        dgvInFlow.Visible = false;
                        dgvOutFlow.Visible = false;
                        lblInflow.Visible = false;
                        lblOutFlow.Visible = false;
                        // When the summary radio was not already checked, checking it fires
                        // rbtnSummery_CheckedChanged, which clears status and both ids and calls
                        // FillGrid. Raising isFormLoad makes that nested call return at once, so
                        // the query does not run twice.
                        isFormLoad = true;
                        rbtnSummery.Checked = true;
                        isFormLoad = false;
                        // status is also cleared here, which covers the case where the radio was
                        // already checked and its handler did not run.
                        status = "";
                        // The fixed mode string "Summery" is passed as the filter. monthName and
                        // year go through unchanged.
                        dstReport = objFinancialStatements.CashFlowSummery(DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text), cmbBranch.SelectedValue.ToString(),
                          cmbCurrency.SelectedValue.ToString(), "Summery", monthName, year, strGroupId, strLedgerId);

                        // A result with no tables unbinds the grid and leaves both totals at zero.
                        if (dstReport.Tables.Count > 0)
                        {
                            dgvReport.DataSource = dstReport.Tables[0];
                            if (dstReport.Tables[0].Rows.Count > 0)
                            {
                                // Totals are summed over the Inflow and Outflow columns of the
                                // returned table with DataTable.Compute, then parsed back into
                                // decimals; for example, Inflow rows of 100 and 200 give a total
                                // of 300.
                                InFlow = decimal.Parse(dstReport.Tables[0].Compute("Sum(Inflow)", string.Empty).ToString());
                                OutFlow = decimal.Parse(dstReport.Tables[0].Compute("Sum(Outflow)", string.Empty).ToString());
                            }
                        }
                        else
                        {
                            dgvReport.DataSource = null;
                        }

                        // The totals are written on every pass, so they read 0 when the query
                        // returns nothing.
                        lblInflowtotal.Text = "Total Inflow : " + InFlow.ToString();
                        lblOutFlowtotal.Text = "Total Outflow : " + OutFlow.ToString();
                    }
                    else
                    {

                        // Detail view: the two side-by-side grids and their captions replace the
                        // summary grid.
                        dgvReport.Visible = false;
                        dgvInFlow.Visible = true;
                        dgvOutFlow.Visible = true;
                        lblInflow.Visible = true;
                        lblOutFlow.Visible = true;

                        // During a month drill-down the date pickers are locked, and the month
                        // itself is carried by monthName and year. With no drill-down, any of the
                        // three detail radios re-enables them. If none of the three is checked and
                        // status is empty, the pickers are left as they were.
                        if (status != "")
                        {
                            dtoFromDate.Enabled = false;
                            dtpToDate.Enabled = false;
                        }
                        else if (rbtnContensed.Checked)
                        {
                            dtoFromDate.Enabled = true;
                            dtpToDate.Enabled = true;
                        }
                        else if (rbtnDetailed.Checked)
                        {
                            dtoFromDate.Enabled = true;
                            dtpToDate.Enabled = true;
                        }
                        else if (rbtnVeryDetailed.Checked)
                        {
                            dtoFromDate.Enabled = true;
                            dtpToDate.Enabled = true;
                        }
                        // The detail views expect two tables. Tables[0] holds inflow rows and
                        // Tables[1] holds outflow rows, and each carries groupId, ledgerId and
                        // masterId columns. This path passes the stored group and ledger ids.
                        dstReport = objFinancialStatements.CashFlowSummery(DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text), cmbBranch.SelectedValue.ToString(),
                          cmbCurrency.SelectedValue.ToString(), filterBy, monthName, year, strGroupId, strLedgerId);

                        // When any table is returned, there must be at least two, and both must
                        // contain groupId, ledgerId and masterId. Otherwise the indexing below
                        // throws and the CF1 message is shown.
                        if (dstReport.Tables.Count > 0)
                        {
                            dgvInFlow.DataSource = dstReport.Tables[0];
                            dgvOutFlow.DataSource = dstReport.Tables[1];
                            // The id columns stay in the bound data but are hidden, because
                            // dgvInFlow_CellDoubleClick reads them from the clicked row.
                            dgvInFlow.Columns["groupId"].Visible = false;
                            dgvInFlow.Columns["ledgerId"].Visible = false;
                            dgvOutFlow.Columns["groupId"].Visible = false;
                            dgvOutFlow.Columns["ledgerId"].Visible = false;
                            dgvInFlow.Columns["masterId"].Visible = false;
                            dgvOutFlow.Columns["masterId"].Visible = false;
                            // Each total is computed only from its own table, so an empty side
                            // keeps its total at zero.
                            if (dstReport.Tables[0].Rows.Count > 0)
                            {
                                InFlow = decimal.Parse(dstReport.Tables[0].Compute("Sum(Inflow)", string.Empty).ToString());
                            }
                            if (dstReport.Tables[1].Rows.Count > 0)
                            {
                                OutFlow = decimal.Parse(dstReport.Tables[1].Compute("Sum(Outflow)", string.Empty).ToString());
                            }
                        }
                        else
                        {
                            // With no tables both detail grids are unbound, and MakeDynamicGrid
                            // then builds an export grid with columns but no rows.
                            dgvInFlow.DataSource = null;
                            dgvOutFlow.DataSource = null;
                        }
                        lblInflowtotal.Text = "Total Inflow : " + InFlow.ToString();
                        lblOutFlowtotal.Text = "Total Outflow : " + OutFlow.ToString();
                        // The off-screen export grid is rebuilt after every detail refresh, so
                        // Print and Export match what the visible grids show.
                        MakeDynamicGrid();
                    }

                    // Amount columns are right-aligned after binding, and a grid with no columns
                    // is skipped. In the detail view dgvReport is still aligned while hidden,
                    // using whatever it was last bound to.
                    if (dgvReport.Columns.Count > 0)
                    {
                        dgvReport.Columns["Inflow"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvReport.Columns["Outflow"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (dgvInFlow.Columns.Count > 0)
                    {
                        dgvInFlow.Columns["Inflow"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (dgvOutFlow.Columns.Count > 0)
                    {
                        dgvOutFlow.Columns["Outflow"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every message in this form uses the same caption, and each handler uses its own
                // CF code to show where the error came from.
                DravitroMessage.Show("CF1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Carries out the cmbExport choice held in strFormat. The summary view uses the visible
        /// dgvReport, and the detail views use the off-screen dgv built by MakeDynamicGrid. The
        /// from and to dates are parsed from the text boxes and passed to the export along with the
        /// heading. btnGo_Click calls it through bwrk1 for the two export choices.
        /// </summary>
        public void ExportOrPrint()
        {
            try
            {
                if (strFormat == "Print")
                {
                    if (SetupThePrinting())
                    {
                        // The preview renders printDoc, whose PrintPage handler draws pages
                        // through the printer object that SetupThePrinting has just created.
                        PrintPreviewDialog printDialog1 = new PrintPreviewDialog();
                        printDialog1.Document = printDoc;
                        printDialog1.ShowDialog();
                    }
                }
                else if (strFormat == "Export to Excel")
                {
                    // ExportExcel receives the grid, the heading, two zero arguments, the output
                    // kind ("Excel" here, "Html" below) and the from and to dates.
                    ExportToExcel exportToExcel = new ExportToExcel();
                    // The grid is chosen by the summary radio rather than isMain. After FillGrid
                    // has run the two agree, because its summary branch checks the radio and its
                    // detail branch runs only when the radio is unchecked.
                    if (rbtnSummery.Checked)
                        exportToExcel.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Excel", DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text));
                    else
                        exportToExcel.ExportExcel(dgv, lblHeading.Text, 0, 0, "Excel", DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text));
                }
                else if (strFormat == "Export to Html")
                {
                    ExportToExcel export = new ExportToExcel();
                    if (rbtnSummery.Checked)
                        export.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Html", DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text));
                    else
                        export.ExportExcel(dgv, lblHeading.Text, 0, 0, "Html", DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text));
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Asks the user for a printer. On OK it prepares printDoc and a new DataGridViewPrinter
        /// for the grid that matches the current view. It returns false without changing anything
        /// if the dialog is cancelled. It must run before each preview, because printDoc_PrintPage
        /// uses the printer object created here.
        /// </summary>
        private bool SetupThePrinting()
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            // Page ranges, selection and print-to-file are turned off, so the dialog offers only
            // the printer choice and printing the whole document.
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            // The document name shown in the print queue is the report heading.
            printDoc.DocumentName = lblHeading.Text;
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            // Page settings come from the chosen printer, and then the margins are set to 40 on
            // every side. Margins are measured in hundredths of an inch, so this is 0.4 inch.
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            printDoc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            // The header block printed above the grid is built from the heading and from the
            // company name, address and phone labels.
            if (rbtnSummery.Checked)
                MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, lblHeading.Text, lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            else
                MyDataGridViewPrinter = new DataGridViewPrinter(dgv, printDoc, false, true, lblHeading.Text, lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }

        #region Events



        /// <summary>
        /// Event to set the from date and refresh the report when the date picker closes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtoFromDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picker value is copied into the text box, which is what FillGrid reads; the
                // query never reads the picker itself.
                txtFromDate.Text = dtoFromDate.Value.ToString("dd-MMM-yyyy");
                FillGrid();
                // Focus returns to the text box with its text selected, so the date can be typed
                // over.
                txtFromDate.SelectAll();
                txtFromDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to set the to date and refresh the report when the date picker closes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpToDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtToDate.Text = dtpToDate.Value.ToString("dd-MMM-yyyy");
                FillGrid();
                txtToDate.SelectAll();
                txtToDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to change data whenever from date changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFromDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation objDateValidation = new DateValidation();
                // FillGrid repeats this same validation and fallback, so leaving the box and
                // refreshing directly give the same date.
                objDateValidation.DateValidationFunction(txtFromDate);
                if (txtFromDate.Text == "")
                    txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to change data whenever to date changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtToDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation objDateValidation = new DateValidation();
                objDateValidation.DateValidationFunction(txtToDate);
                if (txtToDate.Text == "")
                    txtToDate.Text = PublicVariables._toDate.ToString("dd-MMM-yyyy");
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, whose handler sets isFormLoad so that no refresh runs
            // during teardown.
            Close();
        }

        /// <summary>
        /// Event to fill data whenever search button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Event to focus to date box whenever from date box enter pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves from the from-date box to the to-date box. Leaving the from box
                // fires its Leave handler, which refreshes the report.
                if (e.KeyCode == Keys.Return)
                    txtToDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to refresh the report whenever to date box enter pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtToDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter refreshes directly. Backspace in an empty box, or with the caret at the
                // start, moves focus back to the from-date box.
                if (e.KeyCode == Keys.Return)
                    FillGrid();
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtToDate.Text == "" || txtToDate.SelectionStart == 0)
                        txtFromDate.Focus();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to move focus whenever contensed radio button enter or backspace pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnContensed_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                    rbtnDetailed.Focus();
                else if (e.KeyCode == Keys.Back)
                {
                    txtToDate.Focus();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to focus contensed radio button whenever detailed radio button backspace pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnDetailed_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
               
                // Only Backspace is handled; it steps back to the Condensed radio.
                if (e.KeyCode == Keys.Back)
                {
                    rbtnContensed.Focus();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to show other report in a page whenever escape button pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptProfitAndLoss_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so Escape reaches this handler whichever control has focus. In
                // the summary view it closes the form. In a detail view it sets isMain and
                // refreshes, which returns to the summary and, through the summary radio handler,
                // clears status and both ids.
                if (e.KeyCode == Keys.Escape)
                    if (isMain)
                    {
                        Close();
                    }
                    else
                    {
                        isMain = true;
                        FillGrid();
                    }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to fill the grid when form is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptProfitAndLoss_Load(object sender, EventArgs e)
        {
            try
            {
                // isFormLoad stays raised while the radios, branch list and date pickers are set
                // up, so the change events these fire reach FillGrid and return at once. A single
                // FillGrid at the end builds the first report.
                isFormLoad = true;
                ReportCommonFunctions objReportCommonFunctions = new ReportCommonFunctions();
                // Checking the summary radio first makes its handler set isMain, so the first
                // refresh shows the summary.
                rbtnSummery.Checked = true;
                // cmbBranch must have a selected value by the time FillGrid runs below, or that
                // first refresh does nothing.
                objReportCommonFunctions.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text, true, "");
                // Both pickers are limited to the financial year held in PublicVariables. The from
                // picker defaults to its first day and the to picker to its last.
                dtoFromDate.MinDate = PublicVariables._fromDate;
                dtoFromDate.MaxDate = PublicVariables._toDate;
                dtoFromDate.Value = PublicVariables._fromDate;
                dtpToDate.MinDate = PublicVariables._fromDate;
                dtpToDate.MaxDate = PublicVariables._toDate;
                dtpToDate.Value = PublicVariables._toDate;
                txtFromDate.Text = dtoFromDate.Value.ToString("dd-MMM-yyyy");
                txtToDate.Text = dtpToDate.Value.ToString("dd-MMM-yyyy");
                // The first export choice, Print, is preselected.
                cmbExport.SelectedIndex = 0;
                isFormLoad = false;
                FillGrid();              
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to generate report whenever radio button changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnContensed_CheckedChanged(object sender, EventArgs e)
        {
            // Shared CheckedChanged handler for the Condensed, Detailed and Very Detailed radios,
            // also wired to the branch combo's SelectedIndexChanged. A non-radio sender leaves
            // rbtn as a new unchecked RadioButton, so for the combo box the body is skipped.
            Control ctrl = (Control)sender;
            RadioButton rbtn = new RadioButton();
            if (ctrl is RadioButton)
                rbtn = (RadioButton)ctrl;
            // Unchecking a radio raises the event too, so only the newly checked radio acts.
            if (rbtn.Checked)
            {
                // The filter string pairs the level with status. With a month drill-down active
                // (status non-empty) the month-wise variant is chosen; for example, Detailed
                // becomes "Detailed Month Wise".
                if (rbtn.Name == "rbtnContensed")
                {
                    // Condensed drops any group id but keeps a ledger id, Detailed drops the
                    // ledger id but keeps a group id, and Very Detailed keeps both.
                    strGroupId = "";
                    if (status != "")
                    {
                        filterBy = "Condensed month Wise";
                    }
                    else
                    {
                        filterBy = "Condensed";
                    }
                }
                else if (rbtn.Name == "rbtnDetailed")
                {
                    strLedgerId = "";
                    if (status != "")
                    {
                        filterBy = "Detailed Month Wise";
                    }
                    else
                    {
                        filterBy = "Detailed";
                    }
                }
                else
                {
                    // Any other radio name that reaches this point is treated as Very Detailed.
                    if (status != "")
                    {
                        filterBy = "Very Detailed Month Wise";
                    }
                    else
                    {
                        filterBy = "Very Detailed";
                    }
                }
                // Clearing isMain makes FillGrid take the detail path.
                isMain = false;
                FillGrid();
            }
        }

        

        /// <summary>
        /// Event to call dropdown list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space sends F4, which opens the list of the focused combo box. cmbExport shares
                // this handler.
                if (e.KeyCode == Keys.Space)
                    SendKeys.Send("{F4}");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to export or print the report based on the users choise
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                // The chosen text is stored in strFormat, which ExportOrPrint reads later on the
                // UI thread.
                strFormat = cmbExport.Text;
                if (strFormat != "Print")
                {
                    // Exports run through bwrk1 while the progress window is shown. RunWorkerAsync
                    // throws if the worker is still busy from an earlier click, and that error
                    // lands in the catch below.
                    bwrk1.RunWorkerAsync();
                    frmCompanyProgress.ShowInTaskbar = false;
                    frmCompanyProgress.ShowFromReport();
                }
                else
                {
                   // Print bypasses the worker: the printer dialog and the preview are modal and
                   // run here on the UI thread.
                   if(SetupThePrinting())
                   {
                        PrintPreviewDialog printDialog1 = new PrintPreviewDialog();
                        printDialog1.Document = printDoc;
                        printDialog1.ShowDialog();
                   }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// A single click on the summary grid takes no action; the drill-down happens on
        /// double-click.
        /// </summary>
        private void dgvReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Event to show the month wise report of the selected month.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Drill-down from a summary row to one month. It acts only on a non-blank cell
                // while the summary view is active.
                if (dgvReport.CurrentCell != null)
                {
                    if (dgvReport.CurrentCell.Value != null && dgvReport.CurrentCell.Value.ToString().Trim() != "")
                    {
                        if (isMain)
                        {
                            isMain = false;
                            // With isFormLoad raised, unchecking the summary radio and checking
                            // Condensed do not refresh. status is set before Condensed is checked,
                            // so its handler picks the "Condensed month Wise" filter. If a detail
                            // radio is already checked, it is kept along with the filterBy it set
                            // earlier.
                            isFormLoad = true;
                            rbtnSummery.Checked = false;
                            status = "Month Wise";
                            if (!rbtnContensed.Checked && !rbtnDetailed.Checked && !rbtnVeryDetailed.Checked)
                            {
                                rbtnContensed.Checked = true;
                            }
                            isFormLoad = false;
                            // The row's Month cell must hold two space-separated words: the first
                            // becomes monthName and the second becomes year. A value without a
                            // space makes the [1] index throw, and the catch reports it as CF17.
                            string month = dgvReport.CurrentRow.Cells["Month"].Value.ToString();
                            monthName = month.Split(' ')[0];
                            year = month.Split(' ')[1];
                            // isMain is already false, so this refresh takes the detail path with
                            // the month filter.
                            FillGrid();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Enabled is set back to true before the error message is shown.
                this.Enabled = true;
                DravitroMessage.Show("CF17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// To fill currency on branch selected and refresh the report.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
        
            try
            {
                ReportCommonFunctions objReportCommonFunctions = new ReportCommonFunctions();
                // The currency list is refilled only for a specific branch. "All" is skipped, as
                // is a SelectedValue that is a whole DataRowView, whose ToString is its type name.
                // FillGrid runs in every case and does nothing until a currency is selected.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "All" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {                   
                    objReportCommonFunctions.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to calll dropdown list of currency combobox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                    SendKeys.Send("{F4}");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to fill grid whrnever currency combo value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // A currency change refreshes the report. While Load or closing has isFormLoad raised,
            // this call does nothing.
            FillGrid();
        }

        /// <summary>
        /// Event to fire while the report is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptProfitAndLoss_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raising isFormLoad makes any FillGrid triggered by events during closing return
            // without querying.
            isFormLoad = true;
        }

        /// <summary>
        /// Event to export excel or to print.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwrk1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread only marshals the call, so the export itself runs on the UI thread
            // while the worker waits for it to finish. RunWorkerCompleted then closes the progress
            // window.
            try
            {
                // ExportOrPrint is run on the UI thread, which owns the controls it reads.
                this.Invoke(new MethodInvoker(ExportOrPrint));
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Event to close waiting window while job done.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwrk1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The progress window is closed only if it is still visible.
                if (frmCompanyProgress != null)
                {
                    if (frmCompanyProgress.Visible)
                        frmCompanyProgress.Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CF21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);   
            }
        }

        /// <summary>
        /// Called once per page while printing. DrawDataGridView draws the next part of the grid
        /// and reports whether rows remain, and that result drives HasMorePages.
        /// MyDataGridViewPrinter must already have been set by SetupThePrinting.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //Call DrawDataGridView function and check if there are any more pages.
            bool morePagesToPrint = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            // HasMorePages defaults to false, so the last page ends the job without being set.
            if (morePagesToPrint)
                e.HasMorePages = true;

        }
        /// <summary>
        /// Event to show the summary report whenever summary radio button checked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnSummery_CheckedChanged(object sender, EventArgs e)
        {
            // Only the radio becoming checked acts: status and both ids are cleared and isMain is
            // set, so the refresh runs the summary with no drill-down. monthName and year are left
            // as they were.
            if (rbtnSummery.Checked)
            {        
                status = "";
                strGroupId = "";
                strLedgerId = "";
                isMain = true;
                FillGrid();
            }
        }
        /// <summary>
        /// Event to call corresponding form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInFlow_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Shared by both detail grids; the sender tells which grid was double-clicked.
                Control ctrl = (Control)sender;
                DataGridView dgvRep = new DataGridView();
                if (ctrl is DataGridView)
                {
                    dgvRep = (DataGridView)ctrl;
                    if (dgvRep.CurrentCell != null)
                    {
                        // Acts only when the current cell holds non-blank text.
                        if (dgvRep.CurrentCell.Value != null && dgvRep.CurrentCell.Value.ToString().Trim() != "")
                        {
                            int rowIndex = dgvRep.CurrentCell.RowIndex;
                            int colIndex = dgvRep.CurrentCell.ColumnIndex;
                            try
                            {
                                // A ledger id on the row wins over a group id. Whichever is found
                                // is stored and the other is cleared, for use by the next
                                // FillGrid. If neither has a value, both fields keep their earlier
                                // values.
                                if (dgvRep.Rows[rowIndex].Cells["ledgerId"].Value != null && dgvRep.Rows[rowIndex].Cells["ledgerId"].Value.ToString() != "")
                                {
                                    strLedgerId = dgvRep.Rows[rowIndex].Cells["ledgerId"].Value.ToString();
                                    strGroupId = "";
                                }
                                else if (dgvRep.Rows[rowIndex].Cells["groupId"].Value != null && dgvRep.Rows[rowIndex].Cells["groupId"].Value.ToString() != "")
                                {
                                    strGroupId = dgvRep.Rows[rowIndex].Cells["groupId"].Value.ToString();
                                    strLedgerId = "";
                                }
                            }
                            catch
                            {
                                // A missing id column throws here. Both ids are then cleared, and
                                // the voucher check below still runs.
                                strGroupId = "";
                                strLedgerId = "";
                            }
                            // The voucher form opens only when the branch combo is on the current
                            // branch in PublicVariables and the row has a masterId. The masterId
                            // and the "voucher Type" cell are passed to CallCorrespondingvoucher.
                            if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId && dgvRep.Rows[rowIndex].Cells["masterId"].Value != null&&  dgvRep.Rows[rowIndex].Cells["masterId"].Value.ToString()!="")
                            {
                                this.CallCorrespondingvoucher(dgvRep.Rows[rowIndex].Cells["masterId"].Value.ToString(), dgvRep.Rows[rowIndex].Cells["voucher Type"].Value.ToString());

                            }


                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Enabled is set back to true before the message, so the report stays usable after
                // a failed open.
                this.Enabled = true;
                DravitroMessage.Show("CF21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dtpToDate_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Rebuilds the off-screen grid dgv that print and export use for the detail views, with
        /// the inflow rows on the left and the outflow rows on the right of each row. The columns
        /// depend on which level is checked; with none of the three checked, the grid is only
        /// cleared. Cell values are copied as text, so numbers lose their type in the copy.
        /// </summary>
        public void MakeDynamicGrid()
        {
            try
            {
                int mgrCount = 0;
                dgv.Columns.Clear();
                dgv.Rows.Clear();
                // The row count is the larger of the two grids. For example, 5 inflow rows and 3
                // outflow rows give 5 rows, and the last 2 have empty outflow cells.
                if (dgvInFlow.RowCount > dgvOutFlow.RowCount)
                    mgrCount = dgvInFlow.RowCount;
                else if (dgvInFlow.RowCount < dgvOutFlow.RowCount)
                    mgrCount = dgvOutFlow.RowCount;
                else if (dgvInFlow.RowCount == dgvOutFlow.RowCount)
                    mgrCount = dgvOutFlow.RowCount;
                if (rbtnContensed.Checked)
                {
                    // Column names must be unique, so the outflow copy of a name gets a leading
                    // space while its header text stays the same.
                    dgv.Columns.Add("Group Name", "Group Name");
                    dgv.Columns.Add("Inflow", "Inflow");
                    dgv.Columns.Add(" Group Name", "Group Name");
                    dgv.Columns.Add("Outflow", "Outflow");

                    for (int i = 0; i < mgrCount; i++)
                    {
                        dgv.Rows.Add();
                    }
                    // Source cells are read by column name and converted with ToString. A null
                    // value throws, and the catch leaves dgv partly filled.
                    for (int forInflow = 0; forInflow < dgvInFlow.RowCount; forInflow++)
                    {
                        dgv.Rows[forInflow].Cells["Group Name"].Value = dgvInFlow.Rows[forInflow].Cells["Group Name"].Value.ToString();

                        dgv.Rows[forInflow].Cells["Inflow"].Value = dgvInFlow.Rows[forInflow].Cells["Inflow"].Value.ToString();
                    }

                    for (int forOutFlow = 0; forOutFlow < dgvOutFlow.RowCount; forOutFlow++)
                    {
                        dgv.Rows[forOutFlow].Cells[" Group Name"].Value = dgvOutFlow.Rows[forOutFlow].Cells["Group Name"].Value.ToString();
                        dgv.Rows[forOutFlow].Cells["Outflow"].Value = dgvOutFlow.Rows[forOutFlow].Cells["Outflow"].Value.ToString();
                    }

                }
                else if (rbtnDetailed.Checked)
                {
                    // The Detailed level copies ledger names, so both source grids must have an
                    // Account Ledger column.
                    dgv.Columns.Add("Account Ledger", "Account Ledger");
                    dgv.Columns.Add("Inflow", "Inflow");
                    dgv.Columns.Add(" Account Ledger", "Account Ledger");
                    dgv.Columns.Add("Outflow", "Outflow");

                    for (int i = 0; i < mgrCount; i++)
                    {
                        dgv.Rows.Add();
                    }
                    for (int forInflow = 0; forInflow < dgvInFlow.RowCount; forInflow++)
                    {
                        dgv.Rows[forInflow].Cells["Account Ledger"].Value = dgvInFlow.Rows[forInflow].Cells["Account Ledger"].Value.ToString();

                        dgv.Rows[forInflow].Cells["Inflow"].Value = dgvInFlow.Rows[forInflow].Cells["Inflow"].Value.ToString();
                    }

                    for (int forOutFlow = 0; forOutFlow < dgvOutFlow.RowCount; forOutFlow++)
                    {
                        dgv.Rows[forOutFlow].Cells[" Account Ledger"].Value = dgvOutFlow.Rows[forOutFlow].Cells["Account Ledger"].Value.ToString();
                        dgv.Rows[forOutFlow].Cells["Outflow"].Value = dgvOutFlow.Rows[forOutFlow].Cells["Outflow"].Value.ToString();
                    }


                }
                else if (rbtnVeryDetailed.Checked)
                {
                    // Very Detailed adds voucher number and type on each side, giving eight
                    // columns: four for inflow, then four for outflow.
                    dgv.Columns.Add("Account Ledger", "Account Ledger");
                    dgv.Columns.Add("Voucher No", "Voucher No");
                    dgv.Columns.Add("Inflow", "Inflow");
                    dgv.Columns.Add("Voucher Type", "Voucher Type");

                    dgv.Columns.Add(" Account Ledger", "Account Ledger");
                    dgv.Columns.Add(" Voucher No", "Voucher No");
                    dgv.Columns.Add("Outflow", "Outflow");
                    dgv.Columns.Add(" Voucher Type", "Voucher Type");
                    for (int i = 0; i < mgrCount; i++)
                    {
                        dgv.Rows.Add();
                    }

                    for (int forInflow = 0; forInflow < dgvInFlow.RowCount; forInflow++)
                    {
                        dgv.Rows[forInflow].Cells["Account Ledger"].Value = dgvInFlow.Rows[forInflow].Cells["Account Ledger"].Value.ToString();
                        dgv.Rows[forInflow].Cells["Voucher No"].Value = dgvInFlow.Rows[forInflow].Cells["Voucher No"].Value.ToString();

                        dgv.Rows[forInflow].Cells["Inflow"].Value = dgvInFlow.Rows[forInflow].Cells["Inflow"].Value.ToString();
                        dgv.Rows[forInflow].Cells["Voucher Type"].Value = dgvInFlow.Rows[forInflow].Cells["Voucher Type"].Value.ToString();
                    }

                    for (int forOutFlow = 0; forOutFlow < dgvOutFlow.RowCount; forOutFlow++)
                    {
                        dgv.Rows[forOutFlow].Cells[" Account Ledger"].Value = dgvOutFlow.Rows[forOutFlow].Cells["Account Ledger"].Value.ToString();
                        dgv.Rows[forOutFlow].Cells[" Voucher No"].Value = dgvOutFlow.Rows[forOutFlow].Cells["Voucher No"].Value.ToString();
                        dgv.Rows[forOutFlow].Cells["Outflow"].Value = dgvOutFlow.Rows[forOutFlow].Cells["Outflow"].Value.ToString();
                        dgv.Rows[forOutFlow].Cells[" Voucher Type"].Value = dgvOutFlow.Rows[forOutFlow].Cells["Voucher Type"].Value.ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                // This reuses the CF22 code that btnGo_Click also shows.
                DravitroMessage.Show("CF22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

    }
}
