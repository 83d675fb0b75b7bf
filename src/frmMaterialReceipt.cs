/*
 * Windows Forms screen for entering, viewing, updating and deleting material receipts. A receipt
 * has a header (date, cash or party ledger, an optional purchase order, currency) and a grid of
 * received products, and it is stored as a master row, details-1 rows, details-2 rows and inward
 * stock postings. dgvProduct_CellValueChanged recomputes amounts and marks incomplete rows with
 * "+" in the row header and "x" in the check column. EverythingOk reads those marks before
 * SaveOrEdit writes anything. Godown and batch splits are kept in the shared table
 * dtblGdnAndBthDetails, which the popup callback, order selection or loading a saved receipt fill
 * and SaveOrEdit reads. Ids of saved rows dropped from the grid collect in strArrOfRemove for
 * deletion on update, and the CallFrom methods set isFromOther so that saving, deleting or closing
 * hands control back to the calling form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace ValtaTra
{
    class frmMaterialReceipt : Form
    {
        #region Designer Controls

        /// <summary>
        /// Strip docked at the top above panel2; its background image is loaded from the form's
        /// resource file.
        /// </summary>
        private Panel panel8;
        /// <summary>
        /// Fills the client area under panel8 and holds every input control, label and button of
        /// the form, so its Controls list decides what is shown.
        /// </summary>
        private Panel panel2;
        /// <summary>
        /// Panels 7, 6, 5, 3 and 1 only carry a background image and sit directly below the Search,
        /// Clear, Delete, Close and Save buttons.
        /// </summary>
        private Panel panel7;
        private Button btnSearch;
        private Panel panel6;
        private Button btnSave;
        private Panel panel5;
        private Button btnDelete;
        private Button btnClear;
        private Panel panel3;
        private Button btnClose;
        private Panel panel1;
        private CheckBox cbxPrint;
        /// <summary>
        /// Hidden by the designer, yet its Checked value is copied into the master and every stock
        /// posting, and MaterialReceiptView restores it from the stored receipt.
        /// </summary>
        private CheckBox cbxOptional;
        private Label lblNarration;
        private TextBox txtNarration;
        /// <summary>
        /// Removes the current grid row; Alt+D anywhere on the form raises the same handler with an
        /// empty link argument.
        /// </summary>
        private LinkLabel lnklblRemove;
        /// <summary>
        /// Shows the grid total as the number, a space, then the currency text. SaveOrEdit gets the
        /// number back by removing the currency text and trimming, so this "number currency" format
        /// has to be kept wherever the label is set.
        /// </summary>
        private Label lblTotal;
        private Label label7;
        /// <summary>
        /// Product grid, addressed everywhere by column name; its last row is the grid's new-entry
        /// row, which code never removes and often indexes as Rows.Count - 1.
        /// </summary>
        private dgv.DataGridViewEnter dgvProduct;
        private DateTimePicker dtpDate;
        private TextBox txtDate;
        private Label label4;
        private Label label3;
        private ComboBox cmbCurrency;
        private Label label2;
        /// <summary>
        /// Bound to ledger rows with ledgerName shown and ledgerId as value; a change of selection
        /// clears order rows, updates the balance label, sets the ledger's currency and refills the
        /// order list.
        /// </summary>
        private MultiColumnComboBox cmbCashOrParty;
        private TextBox txtReceiptNo;
        private Label label1;
        /// <summary>
        /// Current balance of the chosen ledger, filled by the general helper when a ledger is
        /// selected and reset to 0.00 when the ledger text is emptied.
        /// </summary>
        private Label lblBalance;
        private Label label10;
        private Button btnNewLedger;
        private Label label8;
        private Label label9;
        private Label label11;
        private TextBox txtTransportation;
        private Label label13;
        private TextBox txtLRNo;
        private Label label14;
        private Label label5;
        /// <summary>
        /// Purchase orders of the chosen ledger, with orderNo shown and orderMasterId as value;
        /// choosing one replaces the grid rows with that order's lines.
        /// </summary>
        private ComboBox cmbOrderNo;
        /// <summary>
        /// Hidden; a value of "y" keeps quantity, rate and unit cells read-only when the product is
        /// set. It is loaded from the saved details when viewing and cleared whenever the product
        /// of the row changes.
        /// </summary>
        private DataGridViewTextBoxColumn batch;
        /// <summary>
        /// Hidden id of the saved details-1 row. An empty value means SaveOrEdit inserts the row, a
        /// filled one means it updates it, and any code that drops such a row queues this id in
        /// strArrOfRemove.
        /// </summary>
        private DataGridViewTextBoxColumn detailsId;
        /// <summary>
        /// Hidden id of the purchase order line the row came from; empty for rows not taken from an
        /// order, and saved as OrderDetails1Id.
        /// </summary>
        private DataGridViewTextBoxColumn orderDtlsId;
        /// <summary>
        /// Hidden reference flag loaded with a saved row; "y" blocks RemoveRow and locks the row's
        /// product code.
        /// </summary>
        private DataGridViewTextBoxColumn refer;
        /// <summary>
        /// Read-only marker column: "x" means the row is incomplete, and such rows are skipped by
        /// every total and by SaveOrEdit.
        /// </summary>
        private DataGridViewTextBoxColumn check;
        /// <summary>
        /// Combo column whose editing is replaced by the floating mcmbObj; CellBeginEdit places
        /// that combo over the cell and CellEndEdit copies its value back.
        /// </summary>
        private DataGridViewComboBoxColumn productCode;
        private DataGridViewTextBoxColumn productName;
        /// <summary>
        /// "Details" button column. Clicking it on a row that has a product and a read-only
        /// quantity opens the godown and batch popup for that product.
        /// </summary>
        private DataGridViewButtonColumn godownOrBatch;
        /// <summary>
        /// Quantity accepts at most five characters of input, filtered to digits and a single dot
        /// by TextBoxCellEditControlKeyPress.
        /// </summary>
        private DataGridViewTextBoxColumn quantity;
        private DataGridViewTextBoxColumn freeQty;
        /// <summary>
        /// Unit of the quantity. Choosing another unit converts the quantity and then sets the cell
        /// back to the product's own unit (see CellValueChanged).
        /// </summary>
        private DataGridViewComboBoxColumn unitPerQty;
        private DataGridViewTextBoxColumn rate;
        /// <summary>
        /// Unit of the rate. Choosing a unit other than the product's converts the rate and then
        /// sets the cell back to the product's own unit.
        /// </summary>
        private DataGridViewComboBoxColumn unitPerRate;
        /// <summary>
        /// Read-only, computed as quantity × rate rounded to four places; a change here triggers
        /// the total recalculation.
        /// </summary>
        private DataGridViewTextBoxColumn amount;

        /// <summary>
        /// Floating multi-column product combo laid over the product code cell while it is edited.
        /// CommonInitialSettings creates a new one and adds it to the grid's controls each time it
        /// runs.
        /// </summary>
        private MultiColumnComboBox mcmbObj;
        /// <summary>
        /// Calling forms. Each CallFrom method stores only the form passed to it; CheckWhenQuiting
        /// refreshes the first one that is set, and ClearMaterialReceipt closes all that are set.
        /// </summary>
        private frmMaterialReceiptRegister objfrmMaterialReceiptRegister;
        private frmVoucherSearch objVoucherSearch;
        /// <summary>
        /// Godown and batch split rows for all products in the grid, linked to grid rows by
        /// prdCode, with the columns built by ColumnAdd. It may be null, have no columns, or hold
        /// rows; filters check Columns.Count &gt; 0 first. SaveOrEdit turns it into details-2 rows.
        /// </summary>
        private DataTable dtblGdnAndBthDetails;
        private rptProfitAndLossDetails objrptDetails;
        private rptDayBook objRptDayBook;
        private rptMaterialReceipt objrptMaterialReceipt;

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Variables for Manipulations

        /// <remarks>
        /// Object for all General functions, spLedger, combovalidation, datevalidation and other spTransactions
        /// are initialized here.Also an integer inKeyPrsCou, which queries the number of key pressings in
        /// narration box and index inCurrentRowIndex, inArrOfRemoveIndex and boolean variables are
        /// declared here. 
        /// </remarks>
        /// 

        General objGeneral = new General();
        /// <summary>
        /// Data access objects created once with the form and shared by every method below.
        /// </summary>
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        ComboValidation objComboValidation = new ComboValidation();
        DateValidation objDateValidation = new DateValidation();
        OtherDateValidationFunction objOtherDateValidation = new OtherDateValidationFunction();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        ProductSP SPProduct = new ProductSP();
        MaterialReceiptMasterSP SPMaterialReceiptMaster = new MaterialReceiptMasterSP();
        MaterialReceiptDetails1SP SPMaterialReceiptDetails1 = new MaterialReceiptDetails1SP();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        PurchaseOrderMasterSP SPPurchaseOrderMaster = new PurchaseOrderMasterSP();
        CurrencySP SPCurrency = new CurrencySP();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        BatchSP SPBatch = new BatchSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        PurchaseOrderDetails1SP SPPurchaseOrderDetails1 = new PurchaseOrderDetails1SP();
        MaterialReceiptDetails2SP SPMaterialReceiptDetails2 = new MaterialReceiptDetails2SP();

        /// <summary>
        /// Counts consecutive Enter keys in the narration. Two in a row move focus to
        /// transportation, and any other key resets the count.
        /// </summary>
        int inKeyPrsCou = 0;
        /// <summary>
        /// Grid row whose Details button opened the godown and batch popup;
        /// CallFromGodownAndBatchPopup writes its totals back into this row, so the value must not
        /// change while the popup is open.
        /// </summary>
        int inCurrentRowIndex = 0;

        /// <summary>
        /// Next free slot in strArrOfRemove; reset together with the array in
        /// CommonInitialSettings.
        /// </summary>
        int inArrOfRemoveIndex = 0;

        /// <summary>
        /// True when the form was opened for an existing receipt by another form. Saving or
        /// deleting then closes this form instead of clearing it, and closing reactivates the
        /// caller.
        /// </summary>
        bool isFromOther = false;
        /// <summary>
        /// Set once closing has started, so a grid click during close does not open the godown and
        /// batch popup.
        /// </summary>
        bool isFormClosing = false;
        /// <summary>
        /// True while the grid rows come from the selected purchase order; OrderClear and
        /// cmbOrderNo_Leave drop all rows only in this state.
        /// </summary>
        bool isFromOrder = false;

        /// <summary>
        /// Details-1 ids to delete on the next update. SaveOrEdit reads it from index 0 up to the
        /// first null slot, so ids must be stored one after another through inArrOfRemoveIndex with
        /// no gaps. It holds 100 ids.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Master id of the receipt on screen. Empty means a new receipt, which makes SaveOrEdit
        /// add instead of edit, the privilege check ask for Add instead of Edit, and the
        /// confirmation say "save" instead of "update".
        /// </summary>
        string strMaterialReceiptIdToEdit = "";
        /// <summary>
        /// Product code the row held when its product cell began editing. CellEndEdit compares the
        /// new code with it, so picking the same product again leaves the row alone.
        /// </summary>
        string strPrdToClear = "";

        /// <summary>
        /// Ledger selected before the new-ledger form was opened, restored on return if no new
        /// ledger id comes back.
        /// </summary>
        string strOldLedgerId = "";

        /// <summary>
        /// One shared details-2 object reused for every split written by SaveOrEdit.
        /// AddtoStockPosting reads batch, godown, quantities, rate and unit from it, so it must be
        /// fully filled for the current split before each posting call.
        /// </summary>
        MaterialReceiptDetails2Info InfoMaterialReceiptDetails2 = new MaterialReceiptDetails2Info();
        /// <summary>
        /// Set in SaveOrEdit when a row has no godown or batch splits, which makes it write a
        /// single default details-2 row for the whole line.
        /// </summary>
        bool isDo = false;
        /// <summary>
        /// While true, CellValueChanged leaves the row header and the check cell alone, so code
        /// that clears or initialises them is not overwritten by the completeness marking.
        /// </summary>
        bool isRemove = false;

        /// <summary>
        /// True while FillOrderCombo binds the order list, so the selection changes raised by
        /// binding do not fill the grid from an order.
        /// </summary>
        bool isOrderFil = false;
        /// <summary>
        /// True while MaterialReceiptView loads a saved receipt; FillOrderDetails does nothing in
        /// that state, so setting the saved order does not replace the saved rows.
        /// </summary>
        bool isEditFill = false;

        /// <summary>
        /// Cleared by CellEndEdit while it resets a row's cells, so CellValueChanged skips its
        /// calculations for those writes.
        /// </summary>
        bool isValueChange = true;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        bool isSaved = false;

        #endregion

        #region Constructor and Designer

        /// <summary>
        /// Only builds the controls; data loading waits for the Load event.
        /// </summary>
        public frmMaterialReceipt()
        {
            // Designer-style setup; no settings or data are read here.
            InitializeComponent();
        }

        /// <summary>
        /// Builds every control and the fourteen grid columns in this order: batch, detailsId,
        /// orderDtlsId, refer, check, productCode, productName, godownOrBatch, quantity, freeQty,
        /// unitPerQty, rate, unitPerRate, amount. It also wires the event handlers, and KeyPreview
        /// is set so that frmMaterialReceipt_KeyDown sees shortcuts before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaterialReceipt));
            panel2 = new Panel();
            label5 = new Label();
            cmbOrderNo = new ComboBox();
            txtLRNo = new TextBox();
            label14 = new Label();
            txtTransportation = new TextBox();
            label13 = new Label();
            btnNewLedger = new Button();
            lblBalance = new Label();
            label10 = new Label();
            panel7 = new Panel();
            btnSearch = new Button();
            panel6 = new Panel();
            btnSave = new Button();
            panel5 = new Panel();
            btnDelete = new Button();
            btnClear = new Button();
            panel3 = new Panel();
            btnClose = new Button();
            panel1 = new Panel();
            cbxPrint = new CheckBox();
            cbxOptional = new CheckBox();
            lblNarration = new Label();
            txtNarration = new TextBox();
            lnklblRemove = new LinkLabel();
            lblTotal = new Label();
            label7 = new Label();
            dgvProduct = new dgv.DataGridViewEnter();
            batch = new DataGridViewTextBoxColumn();
            detailsId = new DataGridViewTextBoxColumn();
            orderDtlsId = new DataGridViewTextBoxColumn();
            refer = new DataGridViewTextBoxColumn();
            check = new DataGridViewTextBoxColumn();
            productCode = new DataGridViewComboBoxColumn();
            productName = new DataGridViewTextBoxColumn();
            godownOrBatch = new DataGridViewButtonColumn();
            quantity = new DataGridViewTextBoxColumn();
            freeQty = new DataGridViewTextBoxColumn();
            unitPerQty = new DataGridViewComboBoxColumn();
            rate = new DataGridViewTextBoxColumn();
            unitPerRate = new DataGridViewComboBoxColumn();
            amount = new DataGridViewTextBoxColumn();
            dtpDate = new DateTimePicker();
            txtDate = new TextBox();
            label4 = new Label();
            label3 = new Label();
            cmbCurrency = new ComboBox();
            label2 = new Label();
            cmbCashOrParty = new MultiColumnComboBox();
            txtReceiptNo = new TextBox();
            label1 = new Label();
            label8 = new Label();
            label9 = new Label();
            label11 = new Label();
            panel8 = new Panel();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProduct).BeginInit();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.BackgroundImage = ValtaTra.Properties.Resources.bg;
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Controls.Add(label5);
            panel2.Controls.Add(cmbOrderNo);
            panel2.Controls.Add(txtLRNo);
            panel2.Controls.Add(label14);
            panel2.Controls.Add(txtTransportation);
            panel2.Controls.Add(label13);
            panel2.Controls.Add(btnNewLedger);
            panel2.Controls.Add(lblBalance);
            panel2.Controls.Add(label10);
            panel2.Controls.Add(panel7);
            panel2.Controls.Add(btnSearch);
            panel2.Controls.Add(panel6);
            panel2.Controls.Add(btnSave);
            panel2.Controls.Add(panel5);
            panel2.Controls.Add(btnDelete);
            panel2.Controls.Add(btnClear);
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(btnClose);
            panel2.Controls.Add(panel1);
            panel2.Controls.Add(cbxPrint);
            panel2.Controls.Add(cbxOptional);
            panel2.Controls.Add(lblNarration);
            panel2.Controls.Add(txtNarration);
            panel2.Controls.Add(lnklblRemove);
            panel2.Controls.Add(lblTotal);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(dgvProduct);
            panel2.Controls.Add(dtpDate);
            panel2.Controls.Add(txtDate);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(cmbCurrency);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(cmbCashOrParty);
            panel2.Controls.Add(txtReceiptNo);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(label9);
            panel2.Controls.Add(label11);
            panel2.Dock = DockStyle.Fill;
            panel2.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            panel2.Location = new System.Drawing.Point(0, 31);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(15);
            panel2.Size = new System.Drawing.Size(792, 535);
            panel2.TabIndex = 4;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 21);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(67, 13);
            label5.TabIndex = 93;
            label5.Text = "Receipt No :";
            // 
            // cmbOrderNo
            // 
            cmbOrderNo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbOrderNo.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbOrderNo.FormattingEnabled = true;
            cmbOrderNo.Location = new System.Drawing.Point(105, 64);
            cmbOrderNo.Name = "cmbOrderNo";
            cmbOrderNo.Size = new System.Drawing.Size(190, 21);
            cmbOrderNo.TabIndex = 2;
            cmbOrderNo.Leave += new EventHandler(cmbOrderNo_Leave);
            cmbOrderNo.SelectedValueChanged += new EventHandler(cmbOrderNo_SelectedValueChanged);
            cmbOrderNo.KeyDown += new KeyEventHandler(cmbOrderNo_KeyDown);
            // 
            // txtLRNo
            // 
            txtLRNo.BackColor = System.Drawing.Color.White;
            txtLRNo.Location = new System.Drawing.Point(362, 437);
            txtLRNo.Name = "txtLRNo";
            txtLRNo.Size = new System.Drawing.Size(77, 20);
            txtLRNo.TabIndex = 7;
            txtLRNo.KeyDown += new KeyEventHandler(txtLRNo_KeyDown);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(315, 444);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(41, 13);
            label14.TabIndex = 88;
            label14.Text = "LR No:";
            // 
            // txtTransportation
            // 
            txtTransportation.BackColor = System.Drawing.Color.White;
            txtTransportation.Location = new System.Drawing.Point(139, 437);
            txtTransportation.Name = "txtTransportation";
            txtTransportation.Size = new System.Drawing.Size(170, 20);
            txtTransportation.TabIndex = 6;
            txtTransportation.KeyDown += new KeyEventHandler(txtTransportation_KeyDown);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(9, 444);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(124, 13);
            label13.TabIndex = 86;
            label13.Text = "Transportation company:";
            // 
            // btnNewLedger
            // 
            btnNewLedger.BackColor = System.Drawing.Color.FromArgb(198, 202, 188);
            btnNewLedger.FlatAppearance.BorderSize = 0;
            btnNewLedger.FlatStyle = FlatStyle.Flat;
            btnNewLedger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNewLedger.ForeColor = System.Drawing.Color.Black;
            btnNewLedger.Location = new System.Drawing.Point(313, 37);
            btnNewLedger.Name = "btnNewLedger";
            btnNewLedger.Size = new System.Drawing.Size(26, 21);
            btnNewLedger.TabIndex = 16;
            btnNewLedger.TabStop = false;
            btnNewLedger.Text = "+";
            btnNewLedger.UseVisualStyleBackColor = false;
            btnNewLedger.Click += new EventHandler(btnNewLedger_Click);
            // 
            // lblBalance
            // 
            lblBalance.AutoEllipsis = true;
            lblBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBalance.Location = new System.Drawing.Point(457, 38);
            lblBalance.Name = "lblBalance";
            lblBalance.Size = new System.Drawing.Size(123, 15);
            lblBalance.TabIndex = 41;
            lblBalance.Text = "0";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new System.Drawing.Point(345, 40);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(106, 13);
            label10.TabIndex = 40;
            label10.Text = "Current Balance :";
            // 
            // panel7
            // 
            panel7.BackgroundImage = ValtaTra.Properties.Resources.s_btn_bg;
            panel7.BackgroundImageLayout = ImageLayout.Stretch;
            panel7.Location = new System.Drawing.Point(699, 65);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(81, 15);
            panel7.TabIndex = 39;
            // 
            // btnSearch
            // 
            btnSearch.BackColor = System.Drawing.Color.FromArgb(198, 202, 188);
            btnSearch.FlatAppearance.BorderSize = 0;
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSearch.ForeColor = System.Drawing.Color.Black;
            btnSearch.Location = new System.Drawing.Point(699, 41);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(81, 23);
            btnSearch.TabIndex = 17;
            btnSearch.TabStop = false;
            btnSearch.Text = "Search";
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // panel6
            // 
            panel6.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel6.BackgroundImageLayout = ImageLayout.Stretch;
            panel6.Location = new System.Drawing.Point(503, 511);
            panel6.Margin = new Padding(1);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(91, 15);
            panel6.TabIndex = 37;
            // 
            // btnSave
            // 
            btnSave.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.Location = new System.Drawing.Point(410, 487);
            btnSave.Margin = new Padding(1);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(91, 23);
            btnSave.TabIndex = 8;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            btnSave.KeyDown += new KeyEventHandler(btnSave_KeyDown);
            // 
            // panel5
            // 
            panel5.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel5.BackgroundImageLayout = ImageLayout.Stretch;
            panel5.Location = new System.Drawing.Point(596, 511);
            panel5.Margin = new Padding(1);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(91, 15);
            panel5.TabIndex = 35;
            // 
            // btnDelete
            // 
            btnDelete.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnDelete.ForeColor = System.Drawing.Color.White;
            btnDelete.Location = new System.Drawing.Point(596, 487);
            btnDelete.Margin = new Padding(1);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(91, 23);
            btnDelete.TabIndex = 10;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnDelete.KeyDown += new KeyEventHandler(btnDelete_KeyDown);
            // 
            // btnClear
            // 
            btnClear.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClear.ForeColor = System.Drawing.Color.White;
            btnClear.Location = new System.Drawing.Point(503, 487);
            btnClear.Margin = new Padding(1);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(91, 23);
            btnClear.TabIndex = 9;
            btnClear.Text = "Clear";
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += new EventHandler(btnClear_Click);
            btnClear.KeyDown += new KeyEventHandler(btnClear_KeyDown);
            // 
            // panel3
            // 
            panel3.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel3.BackgroundImageLayout = ImageLayout.Stretch;
            panel3.Location = new System.Drawing.Point(689, 511);
            panel3.Margin = new Padding(1);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(91, 15);
            panel3.TabIndex = 31;
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Location = new System.Drawing.Point(689, 487);
            btnClose.Margin = new Padding(1);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(91, 23);
            btnClose.TabIndex = 11;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            btnClose.KeyDown += new KeyEventHandler(btnClose_KeyDown);
            // 
            // panel1
            // 
            panel1.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Location = new System.Drawing.Point(410, 511);
            panel1.Margin = new Padding(1);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(91, 15);
            panel1.TabIndex = 29;
            // 
            // cbxPrint
            // 
            cbxPrint.AutoSize = true;
            cbxPrint.Enabled = false;
            cbxPrint.Location = new System.Drawing.Point(12, 493);
            cbxPrint.Name = "cbxPrint";
            cbxPrint.Size = new System.Drawing.Size(100, 17);
            cbxPrint.TabIndex = 13;
            cbxPrint.TabStop = false;
            cbxPrint.Text = "Print After Save";
            cbxPrint.UseVisualStyleBackColor = true;
            // 
            // cbxOptional
            // 
            cbxOptional.AutoSize = true;
            cbxOptional.Location = new System.Drawing.Point(118, 491);
            cbxOptional.Name = "cbxOptional";
            cbxOptional.Size = new System.Drawing.Size(65, 17);
            cbxOptional.TabIndex = 12;
            cbxOptional.TabStop = false;
            cbxOptional.Text = "Optional";
            cbxOptional.UseVisualStyleBackColor = true;
            cbxOptional.Visible = false;
            // 
            // lblNarration
            // 
            lblNarration.AutoSize = true;
            lblNarration.Location = new System.Drawing.Point(10, 365);
            lblNarration.Name = "lblNarration";
            lblNarration.Size = new System.Drawing.Size(56, 13);
            lblNarration.TabIndex = 20;
            lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            txtNarration.Location = new System.Drawing.Point(139, 365);
            txtNarration.Multiline = true;
            txtNarration.Name = "txtNarration";
            txtNarration.ScrollBars = ScrollBars.Vertical;
            txtNarration.Size = new System.Drawing.Size(300, 66);
            txtNarration.TabIndex = 5;
            txtNarration.Enter += new EventHandler(txtNarration_Enter);
            txtNarration.KeyPress += new KeyPressEventHandler(txtNarration_KeyPress);
            txtNarration.KeyDown += new KeyEventHandler(txtNarration_KeyDown);
            // 
            // lnklblRemove
            // 
            lnklblRemove.AutoSize = true;
            lnklblRemove.Location = new System.Drawing.Point(733, 358);
            lnklblRemove.Name = "lnklblRemove";
            lnklblRemove.Size = new System.Drawing.Size(47, 13);
            lnklblRemove.TabIndex = 14;
            lnklblRemove.TabStop = true;
            lnklblRemove.Text = "Remove";
            lnklblRemove.LinkClicked += new LinkLabelLinkClickedEventHandler(lnklblRemove_LinkClicked);
            // 
            // lblTotal
            // 
            lblTotal.AutoEllipsis = true;
            lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotal.Location = new System.Drawing.Point(636, 437);
            lblTotal.Name = "lblTotal";
            lblTotal.RightToLeft = RightToLeft.Yes;
            lblTotal.Size = new System.Drawing.Size(144, 15);
            lblTotal.TabIndex = 17;
            lblTotal.Text = "0";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(540, 439);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(90, 13);
            label7.TabIndex = 16;
            label7.Text = "Total Amount :";
            // 
            // dgvProduct
            // 
            dgvProduct.AllowUserToDeleteRows = false;
            dgvProduct.AllowUserToResizeRows = false;
            dgvProduct.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvProduct.BackgroundColor = System.Drawing.Color.FromArgb(198, 202, 188);
            dgvProduct.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProduct.Columns.AddRange(new DataGridViewColumn[] {
                batch,
                detailsId,
                orderDtlsId,
                refer,
                check,
                productCode,
                productName,
                godownOrBatch,
                quantity,
                freeQty,
                unitPerQty,
                rate,
                unitPerRate,
                amount});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dgvProduct.DefaultCellStyle = dataGridViewCellStyle1;
            dgvProduct.Location = new System.Drawing.Point(12, 91);
            dgvProduct.MultiSelect = false;
            dgvProduct.Name = "dgvProduct";
            dgvProduct.RowHeadersVisible = false;
            dgvProduct.Size = new System.Drawing.Size(768, 264);
            dgvProduct.TabIndex = 4;
            dgvProduct.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvProduct_CellBeginEdit);
            dgvProduct.KeyDown += new KeyEventHandler(dgvProduct_KeyDown);
            dgvProduct.CellClick += new DataGridViewCellEventHandler(dgvProduct_CellClick);
            dgvProduct.RowsAdded += new DataGridViewRowsAddedEventHandler(dgvProduct_RowsAdded);
            dgvProduct.CellEndEdit += new DataGridViewCellEventHandler(dgvProduct_CellEndEdit);
            dgvProduct.CellValueChanged += new DataGridViewCellEventHandler(dgvProduct_CellValueChanged);
            dgvProduct.Scroll += new ScrollEventHandler(dgvProduct_Scroll);
            dgvProduct.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvProduct_EditingControlShowing);
            // 
            // batch
            // 
            batch.HeaderText = "batch";
            batch.Name = "batch";
            batch.Visible = false;
            // 
            // detailsId
            // 
            detailsId.HeaderText = "detailsId";
            detailsId.Name = "detailsId";
            detailsId.Resizable = DataGridViewTriState.True;
            detailsId.Visible = false;
            // 
            // orderDtlsId
            // 
            orderDtlsId.HeaderText = "orderDtlsId";
            orderDtlsId.Name = "orderDtlsId";
            orderDtlsId.Visible = false;
            // 
            // refer
            // 
            refer.HeaderText = "refer";
            refer.Name = "refer";
            refer.Visible = false;
            // 
            // check
            // 
            check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            check.DefaultCellStyle = dataGridViewCellStyle2;
            check.FillWeight = 45.68528F;
            check.HeaderText = "";
            check.Name = "check";
            check.ReadOnly = true;
            check.Resizable = DataGridViewTriState.False;
            check.SortMode = DataGridViewColumnSortMode.NotSortable;
            check.Width = 20;
            // 
            // productCode
            // 
            productCode.FillWeight = 106.7893F;
            productCode.HeaderText = "Product Code";
            productCode.Name = "productCode";
            productCode.Resizable = DataGridViewTriState.True;
            productCode.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // productName
            // 
            productName.FillWeight = 106.7893F;
            productName.HeaderText = "Product Name";
            productName.Name = "productName";
            productName.ReadOnly = true;
            // 
            // godownOrBatch
            // 
            godownOrBatch.HeaderText = "";
            godownOrBatch.Name = "godownOrBatch";
            godownOrBatch.Text = "Details";
            godownOrBatch.UseColumnTextForButtonValue = true;
            // 
            // quantity
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            quantity.DefaultCellStyle = dataGridViewCellStyle3;
            quantity.FillWeight = 106.7893F;
            quantity.HeaderText = "Quantity";
            quantity.MaxInputLength = 5;
            quantity.Name = "quantity";
            // 
            // freeQty
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            freeQty.DefaultCellStyle = dataGridViewCellStyle4;
            freeQty.FillWeight = 106.7893F;
            freeQty.HeaderText = "Free";
            freeQty.MaxInputLength = 5;
            freeQty.Name = "freeQty";
            // 
            // unitPerQty
            // 
            unitPerQty.FillWeight = 106.7893F;
            unitPerQty.HeaderText = "Unit/Qty";
            unitPerQty.Name = "unitPerQty";
            unitPerQty.Resizable = DataGridViewTriState.True;
            unitPerQty.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // rate
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            rate.DefaultCellStyle = dataGridViewCellStyle5;
            rate.FillWeight = 106.7893F;
            rate.HeaderText = "Rate";
            rate.MaxInputLength = 10;
            rate.Name = "rate";
            // 
            // unitPerRate
            // 
            unitPerRate.FillWeight = 106.7893F;
            unitPerRate.HeaderText = "Unit/Rate";
            unitPerRate.Name = "unitPerRate";
            unitPerRate.Resizable = DataGridViewTriState.True;
            unitPerRate.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // amount
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            amount.DefaultCellStyle = dataGridViewCellStyle6;
            amount.FillWeight = 106.7893F;
            amount.HeaderText = "Amount";
            amount.Name = "amount";
            amount.ReadOnly = true;
            // 
            // dtpDate
            // 
            dtpDate.CustomFormat = "dd-MMM-yyyy";
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.Location = new System.Drawing.Point(758, 11);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new System.Drawing.Size(22, 20);
            dtpDate.TabIndex = 15;
            dtpDate.CloseUp += new EventHandler(dtpDate_CloseUp);
            // 
            // txtDate
            // 
            txtDate.Location = new System.Drawing.Point(649, 11);
            txtDate.Name = "txtDate";
            txtDate.Size = new System.Drawing.Size(131, 20);
            txtDate.TabIndex = 0;
            txtDate.Leave += new EventHandler(txtDate_Leave);
            txtDate.KeyDown += new KeyEventHandler(txtDate_KeyDown);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(607, 18);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(36, 13);
            label4.TabIndex = 7;
            label4.Text = "Date :";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(310, 72);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(55, 13);
            label3.TabIndex = 6;
            label3.Text = "Currency :";
            // 
            // cmbCurrency
            // 
            cmbCurrency.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCurrency.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCurrency.FormattingEnabled = true;
            cmbCurrency.Location = new System.Drawing.Point(369, 64);
            cmbCurrency.Name = "cmbCurrency";
            cmbCurrency.Size = new System.Drawing.Size(65, 21);
            cmbCurrency.TabIndex = 3;
            cmbCurrency.Leave += new EventHandler(cmbCurrency_Leave);
            cmbCurrency.TextChanged += new EventHandler(cmbCurrency_TextChanged);
            cmbCurrency.SelectedValueChanged += new EventHandler(cmbCurrency_SelectedValueChanged);
            cmbCurrency.KeyDown += new KeyEventHandler(cmbCurrency_KeyDown);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(10, 45);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(66, 13);
            label2.TabIndex = 4;
            label2.Text = "Cash/Party :";
            // 
            // cmbCashOrParty
            // 
            cmbCashOrParty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCashOrParty.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCashOrParty.BackColorEven = System.Drawing.Color.White;
            cmbCashOrParty.BackColorOdd = System.Drawing.Color.White;
            cmbCashOrParty.DrawMode = DrawMode.OwnerDrawVariable;
            cmbCashOrParty.DropDownWidth = 17;
            cmbCashOrParty.FormattingEnabled = true;
            cmbCashOrParty.Location = new System.Drawing.Point(105, 37);
            cmbCashOrParty.Name = "cmbCashOrParty";
            cmbCashOrParty.Size = new System.Drawing.Size(190, 21);
            cmbCashOrParty.TabIndex = 1;
            cmbCashOrParty.Leave += new EventHandler(cmbCashOrParty_Leave);
            cmbCashOrParty.SelectedValueChanged += new EventHandler(cmbCashOrParty_SelectedValueChanged);
            cmbCashOrParty.KeyDown += new KeyEventHandler(cmbCashOrParty_KeyDown);
            // 
            // txtReceiptNo
            // 
            txtReceiptNo.BackColor = System.Drawing.Color.WhiteSmoke;
            txtReceiptNo.Location = new System.Drawing.Point(105, 11);
            txtReceiptNo.Name = "txtReceiptNo";
            txtReceiptNo.ReadOnly = true;
            txtReceiptNo.Size = new System.Drawing.Size(188, 20);
            txtReceiptNo.TabIndex = 0;
            txtReceiptNo.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 72);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(56, 13);
            label1.TabIndex = 1;
            label1.Text = "Order No :";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.ForeColor = System.Drawing.Color.Red;
            label8.Location = new System.Drawing.Point(440, 72);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(12, 13);
            label8.TabIndex = 81;
            label8.Text = "*";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = System.Drawing.Color.Red;
            label9.Location = new System.Drawing.Point(297, 46);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(12, 13);
            label9.TabIndex = 82;
            label9.Text = "*";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.ForeColor = System.Drawing.Color.Red;
            label11.Location = new System.Drawing.Point(778, 18);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(12, 13);
            label11.TabIndex = 83;
            label11.Text = "*";
            // 
            // panel8
            // 
            panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            panel8.Dock = DockStyle.Top;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(792, 31);
            panel8.TabIndex = 3;
            // 
            // frmMaterialReceipt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(792, 566);
            Controls.Add(panel2);
            Controls.Add(panel8);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmMaterialReceipt";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Material Receipt";
            FormClosing += new FormClosingEventHandler(frmMaterialReceipt_FormClosing);
            KeyDown += new KeyEventHandler(frmMaterialReceipt_KeyDown);
            Load += new EventHandler(frmMaterialReceipt_Load);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProduct).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region FormClosing

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only during an explicit dispose; base.Dispose then
            // releases the form and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Common Settings.

        /// <summary>
        /// 1	InitialSettingsForSave()
        /// 
        /// 3	CommonInitialSettings()
        /// 
        /// </summary>


        /// <summary>
        /// 1)Disable the delete button.
        /// 2)Generate bill number.
        /// 3)Change format,set current date and today's date
        /// </summary>
        public void InitialSettingsForSave()
        {
            // Prepares the header for a new receipt. It runs on load and from
            // ClearMaterialReceipt, always before CommonInitialSettings.
            try
            {
                // Delete applies only to a saved receipt; each CallFrom method enables it again
                // when a receipt is opened.
                btnDelete.Enabled = false;

                //Generate bill number.
                objGeneral.GenerateVoucherNumber(txtReceiptNo, "Material Receipt");

                //Change format,set current date and today's date
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                // Keeps the picker on the same working date as the text box; the text box is what
                // is parsed when saving.
                dtpDate.Value = PublicVariables._currentDate;

            }
            catch (Exception ex)
            {
                // Each handler shows errors with its own "MR" code, so a message can be traced
                // back to the method that raised it.
                DravitroMessage.Show("MR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// 1)Set minimum date and maximum date for datetimepicker
        /// 2)Create multicolumn combobox and add to dgv
        /// 3)Fill combo btn method
        /// 6)Focus the datetimepicker and the first day
        /// </summary>
        public void CommonInitialSettings()
        {
            // Resets the screen to an empty state. It must run after InitialSettingsForSave and
            // after any change to the date picker, ledger combo or grid layout, as the call sites
            // note.
            try
            {
                /// Set minimum date and maximum date for datetimepicker
                dtpDate.MinDate = PublicVariables._fromDate;
                // Limits the picker to the working period taken from PublicVariables.
                dtpDate.MaxDate = PublicVariables._toDate;

                //Clear memory
                strArrOfRemove = new string[100];
                // A fresh array and index forget the ids queued for the previous receipt, so a
                // later update never deletes rows that belong to another receipt.
                inArrOfRemoveIndex = 0;
                
                // Create multicolumn combobox and add to dgv
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                // Added to the grid's own controls so its Location can be taken from cell
                // rectangles in grid coordinates; it stays hidden until CellBeginEdit shows it.
                dgvProduct.Controls.Add(mcmbObj);

                ///Fill combo btn method
                FillCashOrPartyCombo();
                // Filling the ledger combo raises its change handler, which also sets a currency;
                // the currency list is filled right after.
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);

                // Clearing leaves only the grid's new-entry row, which keyboard handlers later
                // select as Rows[0].
                dgvProduct.Rows.Clear();

                // Hidden when free quantity is switched off. MaterialReceiptView shows the column
                // again for a saved receipt that has free units.
                if (!SettingsInfo._freeQuantity)
                {
                    dgvProduct.Columns["freeQty"].Visible = false;
                }

                // With a single currency the combo stays disabled; OrderClear, cmbOrderNo_Leave
                // and ClearMaterialReceipt enable it only when multi-currency is on.
                if (!SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = false;
                }
                // The Details column is hidden when neither godowns nor batches are kept.
                // SaveOrEdit then takes quantities from the row itself, because it uses split
                // quantities only while this column is visible.
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }

                //Focus the datetimepicker and the first day
                txtDate.Focus();
                // Caret at the start of the date text, ready for typing over it.
                txtDate.SelectionStart = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// 
        /// 2	OrderClear()
        /// 
        /// </summary>

        /// <returns>
        /// //1)Make clear to combo
        ///   2)SettingsInfo._multiCurrencyEnable the comboCurrency
        ///   3)isFromOther mode on rows clear group by grid and remark fill mode
        /// </returns>
        public void OrderClear()
        {
            // Drops the order selection and any rows taken from an order. The ledger change
            // handler calls it before loading the new ledger's orders, and cmbCashOrParty_Leave
            // calls it when the ledger is emptied.
            try
            {
                ////1)Make clear to combo
                cmbOrderNo.DataSource = null;

                //2)SettingsInfo._multiCurrencyEnable the comboCurrency
                if (SettingsInfo._multiCurrency)
                {
                    // The order locked the currency to its own; without an order the user may
                    // choose again when multi-currency is on.
                    cmbCurrency.Enabled = true;
                }

                //3)isFromOther mode on rows clear group by grid and remark fill mode
                if (isFromOrder)
                {
                    // All rows are dropped because they came from the order. Saved ones first
                    // queue their details-1 ids so an update deletes them, and the godown and
                    // batch table is emptied with them.
                    foreach (DataGridViewRow row in dgvProduct.Rows)
                    {
                        if ((row.Cells["detailsId"].Value == null ? "" : row.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = row.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
                    // The grid keeps only its new-entry row after this.
                    dgvProduct.Rows.Clear();
                    // A column-less table means no splits; later filters check Columns.Count
                    // before selecting.
                    dtblGdnAndBthDetails = new DataTable();
                    // Rows are no longer order rows, so a later OrderClear does not clear again.
                    isFromOrder = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 3	FillCashOrPartyCombo()
        /// 
        /// </summary>


        /// <summary>
        /// Clear the cashOrParty combo
        /// Fill cashOrParty combo
        /// If Dt have values, select display memeber and value member
        /// For cash combo set selected value of this
        /// </summary>
        public void FillCashOrPartyCombo()
        {
            // Rebinds the ledger list with balances; called from CommonInitialSettings and after
            // returning from the new-ledger form.
            try
            {
                //Clear the cashOrParty combo
                cmbCashOrParty.DataSource = null;

                //Fill cashOrParty combo
                DataTable dtbl = SpAccountLedger.AccountLedgerGetWithBalance();
                // DataSource is set before the display and value members, so SelectedValueChanged
                // first sees DataRowView items. The change handlers skip that state.
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                // Binding raises SelectedValueChanged, which runs OrderClear and, for a real
                // ledger id, sets the currency and refills the order list.
                cmbCashOrParty.DataSource = dtbl;

                //If Dt have values, select display memeber and value member
                if (dtbl.Rows.Count > 0)
                {
                    // The members are set again after binding. The selection then moves to the
                    // ledger whose name is exactly "Cash", if one exists.
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";

                    //For cash combo set selected value of this
                    DataRow[] dr = dtbl.Select("ledgerName ='Cash'");
                    // With no "Cash" ledger the selection stays where binding left it.
                    if (dr.Length > 0)
                    {
                        DataSet DS = new DataSet();
                        DS.Merge(dr);
                        // Merging the matched rows into a new DataSet gives a one-table copy. The
                        // first column of its first row becomes SelectedValue, so the ledger query
                        // must return the ledger id as its first column.
                        cmbCashOrParty.SelectedValue = DS.Tables[0].Rows[0].ItemArray[0].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("MR4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 4	FillOrderCombo(string)
        /// 
        /// </summary>

        /// <summary>
        /// <para>1)'isOrderFil' is used to avoid repeatition of change 
        /// methods in orderCombo when fill method happens </para>
        /// <para>2)Set data source to Order combo</para>
        /// <para>3)Set display and value member to Order combo</para>
        /// <para>4)'isOrderFil' is set to false for making it enable 
        /// to use in later conditions</para>
        /// </summary>
        public void FillOrderCombo(string strLedger)
        {
            // Loads the orders of one ledger into cmbOrderNo. It takes the receipt being edited as
            // a second argument, and both the ledger change handler and the CallFrom methods call
            // it.
            try
            {
                //1)'isOrderFil' is used to avoid repeatition of change 
                //methods in orderCombo when fill method happens 
                isOrderFil = true;

                //2)Set data source to Order combo
                cmbOrderNo.DataSource = SPPurchaseOrderMaster.GetOrderNoCorrespondingtoLedgerAndBranch(strLedger, strMaterialReceiptIdToEdit);

                // Members are applied only when the query returned a table.
                if (cmbOrderNo.DataSource != null)
                {
                    //3)Set display and value member to Order combo
                    cmbOrderNo.DisplayMember = "orderNo";
                    cmbOrderNo.ValueMember = "orderMasterId";
                    // No order is preselected, so the grid is not filled from the first order in
                    // the list.
                    cmbOrderNo.SelectedIndex = -1;
                }

                //4)'isOrderFil' is set to false for making it enable 
                //to use in later conditions
                isOrderFil = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 5	DropDownCombo(Keyeventargs)
        /// 
        /// </summary>

        /// <summary>
        /// This can be used for dropdownlist in the combo
        /// 
        /// </summary>
        /// <param name="e">Variable stores Keyeventargs</param>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // Space is the dropdown key for the combos; their KeyDown handlers pass Space
                // here.
                if (e.KeyCode == Keys.Space)
                {
                    // F4 is the standard Windows key that opens a combo's list, sent to the
                    // focused combo.
                    System.Windows.Forms.SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// 6	AddtoStockPosting(string,string)
        /// 
        /// </summary>


        /// <summary>
        /// Save the values to StockPosting
        /// </summary>
        /// <param name="StrPrd">product code</param>
        /// <param name="strMaster">master Id</param>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            // Writes one inward stock row for the details-2 split just saved. It must be called
            // after InfoMaterialReceiptDetails2 is filled for that split, because everything
            // except the product and voucher comes from it.
            try
            {
                StockPostingInfo InfoStockPosting1 = new StockPostingInfo();
                //Get values from table
                InfoStockPosting1.BatchId = InfoMaterialReceiptDetails2.BatchId;
                // Parsed from the text box with the current culture; the text is written in
                // dd-MMM-yyyy form by the date handlers.
                InfoStockPosting1.Date = DateTime.Parse(txtDate.Text);
                InfoStockPosting1.Extra1 = "";
                InfoStockPosting1.Extra2 = "";
                InfoStockPosting1.GodownId = InfoMaterialReceiptDetails2.GodownId; ;
                // Paid and free units are posted together. Example: Qty 10 and FreeQty 2 post 12
                // inward.
                InfoStockPosting1.InwardQty = InfoMaterialReceiptDetails2.Qty + InfoMaterialReceiptDetails2.FreeQty;
                InfoStockPosting1.Optional = cbxOptional.Checked;
                InfoStockPosting1.OutwardQty = 0;
                InfoStockPosting1.ProductCode = StrPrd;
                InfoStockPosting1.Rate = InfoMaterialReceiptDetails2.Rate;
                InfoStockPosting1.UnitId = InfoMaterialReceiptDetails2.UnitId; ;
                // VoucherNo holds the master id passed in, not the receipt number. Update and
                // delete remove postings by this same id together with the "Material Receipt" type
                // and the branch.
                InfoStockPosting1.VoucherNo = strMaster;
                InfoStockPosting1.VoucherType = "Material Receipt";

                //Execute a sql query to add values to database
                SPStockPosting.StockPostingAdd(InfoStockPosting1);
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed here, so SaveOrEdit carries on with the next
                // row.
                DravitroMessage.Show("MR7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 7	EverythingOk()
        /// 
        /// </summary>


        /// <returns>True if everything looks fine ,false otherwise</returns>
        public Boolean EverythingOk()
        {
            // Checks run in order and stop at the first failure: date, ledger, currency,
            // conversion rate, then the grid. Each failure shows a message and focuses the control
            // concerned; the result starts true and any failing check sets it false.
            Boolean blnEverythingOk = true;
            try
            {
                //Check date is empty or not
                if (txtDate.Text == "")
                {
                    blnEverythingOk = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                //Check cash or party is empty or null
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    blnEverythingOk = false;
                    DravitroMessage.Show("Select cash/party", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                //Check currency is empty or null
                else if (cmbCurrency.SelectedValue == null)
                {
                    blnEverythingOk = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                //check currecny id exist
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId) == "")
                {
                    // A currency with no conversion rate for the entered date and branch cannot be
                    // saved, because SaveOrEdit multiplies every rate and amount by that rate.
                    blnEverythingOk = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {

                    // Counts rows that are not the new-entry row and whose header is set to
                    // something other than "+". Rows whose header was never set are not counted,
                    // so at least one complete, marked row is required.
                    int intRwIndx = 0;
                    foreach (DataGridViewRow row in dgvProduct.Rows)
                    {
                        if (row.HeaderCell.Value != null)
                            if (row.HeaderCell.Value.ToString() != "+")
                            {
                                if (!row.IsNewRow)
                                {
                                    // Only non-new rows count, so a grid holding just the entry
                                    // row fails the check below.
                                    intRwIndx++;
                                }
                            }

                    }
                    //need atleast one detail
                    if (intRwIndx > 0)
                    {
                        // Collects the one-based numbers of all "+" rows into the prompt and keeps
                        // the index of the first one in rw for focusing. Example: flagged indexes
                        // 1 and 3 give "Rows 2, 4 contains invalid entries. Do you want to
                        // continue?".
                        string strRemark = "Rows ";
                        int cnt = 0;
                        int rw = 0;

                        //check complete details
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if (row.HeaderCell.Value != null)
                                if (row.HeaderCell.Value.ToString() == "+")
                                {
                                    blnEverythingOk = false;
                                    if (cnt == 0)
                                    {
                                        strRemark = strRemark + Convert.ToString(row.Index + 1);
                                        rw = row.Index;
                                        cnt = cnt + 1;
                                    }
                                    else
                                    {
                                        strRemark = strRemark + ", " + Convert.ToString(row.Index + 1);
                                    }
                                }
                        }
                        Boolean blnCheck = false;
                        if (blnEverythingOk == false)
                        {
                            strRemark += " contains invalid entries. Do you want to continue?";
                            // Yes drops the incomplete rows and lets the save go on; No keeps them
                            // and points at the first missing value.
                            if (DravitroMessage.Show(strRemark, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                            DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                // The remaining rows are all complete, so the check passes once
                                // they are cleaned out.
                                blnEverythingOk = true;

                                //remove invalid entries
                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    // An empty header counts as unmarked, so only rows marked "+"
                                    // are touched.
                                    if ((dgvProduct.Rows[i].HeaderCell.Value == null ? "" : dgvProduct.Rows[i].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[i].IsNewRow)
                                        {
                                            //maintain id So can be edited later
                                            if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                // A saved row queues its details-1 id before it
                                                // leaves the grid, so the update deletes it from the
                                                // database.
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }

                                            // After RemoveAt the next row moves into index i; the
                                            // i-- below makes the loop look at that index again.
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
                                            // The new-entry row cannot be removed, so its values
                                            // are cleared instead. Clearing its header below stops
                                            // the loop from matching it again after i--.
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";

                                            // Both unit cells lose their value and their list, so
                                            // the next product choice fills them again.
                                            DataGridViewComboBoxCell dgvuni1 = (DataGridViewComboBoxCell)(dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i]);
                                            DataGridViewComboBoxCell dgvuin2 = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i].Value = null;
                                            dgvuni1.DataSource = null;
                                            dgvuin2.DataSource = null;

                                            // Raised around the marker reset so CellValueChanged
                                            // does not put "+" and "x" straight back.
                                            isRemove = true;
                                            dgvProduct.Rows[i].HeaderCell.Value = "";
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;

                                        }

                                        // Steps back one index, since the row now at i has not
                                        // been checked yet.
                                        i--;
                                    }
                                }

                                //calculate total amt
                                decimal dclTotal = 0;
                                // Same sum as CalcTotalAmt: rows marked "x" and empty amounts are
                                // skipped.
                                foreach (DataGridViewRow row1 in dgvProduct.Rows)
                                {
                                    if ((row1.Cells["check"].Value == null ? "" : row1.Cells["check"].Value.ToString()) != "x")
                                    {
                                        if (row1.Cells["amount"].Value != null)
                                            if (row1.Cells["amount"].Value.ToString() != "")
                                            {
                                                dclTotal = dclTotal + decimal.Parse(row1.Cells["amount"].Value.ToString());
                                            }

                                    }
                                }

                                // Four decimal places, matching the row amounts. Example: 12.34567
                                // shows as 12.3457.
                                dclTotal = Math.Round(dclTotal, 4);
                                // Keeps the "number currency" format that SaveOrEdit parses.
                                lblTotal.Text = dclTotal.ToString() + " " + cmbCurrency.Text;
                            }
                            else
                            {
                                // blnCheck stops the duplicate scan. The first flagged row's first
                                // problem is selected, tested in the order product, quantity
                                // (empty or zero), quantity unit, rate (empty or zero), rate unit.
                                blnCheck = true;
                                dgvProduct.Focus();

                                //if a perticular cell is empty
                                if ((dgvProduct.Rows[rw].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[rw].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[rw].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[rw].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[rw].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[rw].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[rw].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[rw].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[rw].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[rw].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[rw].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[rw].Cells["rate"].Value == null ? "" : dgvProduct.Rows[rw].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[rw].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[rw].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[rw].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[rw].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[rw].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[rw].Cells["unitPerRate"].Selected = true;

                            }
                        }
                        // Duplicate scan over every ordered pair of rows by product code, ignoring
                        // empty codes. Example: rows 0 and 2 both hold the same code, so the first
                        // pass reports it and selects row 2's code cell.
                        if (blnCheck == false)
                        {
                            // check repeatition of products
                            foreach (DataGridViewRow row1 in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow row2 in dgvProduct.Rows)
                                {
                                    if (row1.Index != row2.Index)
                                    {
                                        if (row1.Cells["productCode"].Value != null && row2.Cells["productCode"].Value != null)
                                            if (row1.Cells["productCode"].Value.ToString() != "" && row2.Cells["productCode"].Value.ToString() != "")
                                                if (row1.Cells["productCode"].Value.ToString() == row2.Cells["productCode"].Value.ToString())
                                                {
                                                    // One message is enough; the inner break and the
                                                    // check below leave both loops.
                                                    blnEverythingOk = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    row2.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (blnEverythingOk == false)
                                {
                                    break;
                                }
                            }

                        }

                    }
                    else
                    {
                        // No complete row exists at all, so the user is sent to the first row's
                        // product cell.
                        DravitroMessage.Show("Can't save material receipt without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        blnEverythingOk = false;
                        dgvProduct.Focus();
                        // Rows[0] exists even in an empty grid because the grid keeps its
                        // new-entry row.
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                blnEverythingOk = false;
                DravitroMessage.Show("MR8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return blnEverythingOk;
        }

        /// <summary>
        /// 13	ColumnAdd()
        /// 
        /// </summary>



        /// <summary>
        /// Add Columns to memory,Popup fill with diffrent batch and godown
        /// </summary>
        public void ColumnAdd()
        {
            // Fresh split table with string columns that the popup, FillOrderDetails and
            // SaveOrEdit address by name. Each row is one godown or batch split: prdCode links it
            // to a grid row, and id holds the saved details-2 id or is empty for a new split.
            dtblGdnAndBthDetails = new DataTable();
            dtblGdnAndBthDetails.Columns.Add("prdCode");
            dtblGdnAndBthDetails.Columns.Add("id");
            dtblGdnAndBthDetails.Columns.Add("godown");
            dtblGdnAndBthDetails.Columns.Add("batch");
            dtblGdnAndBthDetails.Columns.Add("mfd");
            dtblGdnAndBthDetails.Columns.Add("expd");
            dtblGdnAndBthDetails.Columns.Add("qty");
            dtblGdnAndBthDetails.Columns.Add("freeQty");
            dtblGdnAndBthDetails.Columns.Add("unitPerQty");
            dtblGdnAndBthDetails.Columns.Add("rate");
            // Column order matters as well as names: CallFromGodownAndBatchPopup reads the rate by
            // index 9, which is this column.
            dtblGdnAndBthDetails.Columns.Add("unitPerRate");
        }

        /// <summary>
        /// 16	SaveOrEdit()
        /// 
        /// </summary>

        /// <summary>
        /// If already any product has been saved,update it
        /// otherwise insert a new product
        /// In both case use the unit and the multiplier
        /// and calculate the values accordingly
        /// After saving this , save the position of this saved product
        /// in the grid corresponding to the others,so that they
        /// can be edited/deleted with extra ease.
        /// If any deleted,also delete it with the help of that position
        /// </summary>
        public void SaveOrEdit()
        {
            // Reset first, so callers see false if anything below throws and is caught.
            isSaved = false;
            try
            {
                // Needs a selected currency, ledger and a parsable date, all checked by
                // EverythingOk beforehand.
                CurrencyInfo objCurrencyInfo = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                //fill master fields
                MaterialReceiptMasterInfo infoMaterialReceiptMaster = new MaterialReceiptMasterInfo();
                infoMaterialReceiptMaster.ReceieptNo = txtReceiptNo.Text;
                infoMaterialReceiptMaster.Date = DateTime.Parse(txtDate.Text);
                infoMaterialReceiptMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                infoMaterialReceiptMaster.UserId = PublicVariables._currentUserId;
                infoMaterialReceiptMaster.Narration = txtNarration.Text.Trim();
                // Conversion id for the currency on the receipt date and branch; its Rate converts
                // every rate and amount stored below.
                infoMaterialReceiptMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo InfoCurrencyConversion = SPCurrencyConversion.CurrencyConversionView(infoMaterialReceiptMaster.CurrecyConversionId);
                // The total is read back from lblTotal by removing the currency text and
                // converted. Example: "150.5 USD" with rate 2 stores 301.
                infoMaterialReceiptMaster.TotalAmount = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim()) * InfoCurrencyConversion.Rate;
                infoMaterialReceiptMaster.Optional = cbxOptional.Checked;
                infoMaterialReceiptMaster.Extra1 = "";
                infoMaterialReceiptMaster.Extra2 = "";
                infoMaterialReceiptMaster.LrNo = txtLRNo.Text.Trim();
                infoMaterialReceiptMaster.TransportCompany = txtTransportation.Text.Trim();
                // No order selected stores an empty order id.
                infoMaterialReceiptMaster.OrderMasterId = cmbOrderNo.SelectedValue == null ? "" : cmbOrderNo.SelectedValue.ToString();

                DataTable dtbl = new DataTable();
                // An empty edit id means a new receipt: the master is added and its new id is used
                // for the details.
                if (strMaterialReceiptIdToEdit == "")
                {
                    // The returned table's first row holds the new master id in column 0 and the
                    // receipt number actually used in column 1; both are read further down.
                    dtbl = SPMaterialReceiptMaster.MaterialReceiptMasterAdd(infoMaterialReceiptMaster);
                }
                else
                {
                    //edit master
                    infoMaterialReceiptMaster.ReceiptMasterId = strMaterialReceiptIdToEdit;
                    // The master row is updated in place; details are brought in line with the
                    // grid next.
                    SPMaterialReceiptMaster.MaterialReceiptMasterEdit(infoMaterialReceiptMaster);
                    // Stored details-2 rows of this receipt are loaded, then each id still present
                    // in the split table is filtered out. What is left has disappeared from the
                    // edit and is deleted. Example: stored ids 5, 6, 7 and split ids 5, 7 leave 6
                    // to delete.
                    DataTable dtbl99 = SPMaterialReceiptDetails2.MaterialReceiptDetails2ViewByReceiptMasterId(strMaterialReceiptIdToEdit);
                    if (dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        foreach (DataRow rw in dtblGdnAndBthDetails.Rows)
                        {
                            if (rw["id"].ToString() != "")
                            {
                                // Select with <> keeps all other rows; merging them into a new
                                // DataSet gives the narrowed table.
                                DataRow[] drr = dtbl99.Select("id <>'" + rw["id"].ToString() + "'");
                                if (drr.Length > 0)
                                {
                                    DataSet DS = new DataSet();
                                    DS.Merge(drr);
                                    dtbl99 = DS.Tables[0];
                                }
                                else
                                {
                                    // When no row is left, the table is emptied instead, because
                                    // merging an empty match would give no table to read.
                                    dtbl99.Rows.Clear();
                                }
                            }
                        }
                    }
                    // Only splits no longer in memory are deleted; kept splits are edited in the
                    // row loop below.
                    if (dtbl99.Rows.Count > 0)
                    {
                        foreach (DataRow rw2 in dtbl99.Rows)
                        {
                            // Deletes by the details-2 id taken from the remaining row.
                            SPMaterialReceiptDetails2.MaterialReceiptDetails2Delete(rw2["id"].ToString());
                        }
                    }
                }
                MaterialReceiptDetails1Info infoMaterialReceiptDetails1 = new MaterialReceiptDetails1Info();
                if (strMaterialReceiptIdToEdit == "")
                {
                    // New master id returned by the add above.
                    infoMaterialReceiptDetails1.ReceiptMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    //remove details related to masterId
                    //this is done to avoid the problem of global sp
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strMaterialReceiptIdToEdit, "Material Receipt", PublicVariables._branchId);
                    // Queued ids are deleted up to the first null slot. The receipt's stock
                    // postings were all removed just above and are posted again for every row
                    // written below, so postings follow the final grid.
                    for (int i = 0; strArrOfRemove[i] != null; i++)
                    {
                        SPMaterialReceiptDetails1.MaterialReceiptDetails1Delete(strArrOfRemove[i]);
                    }

                    //edit master field
                    infoMaterialReceiptDetails1.ReceiptMasterId = strMaterialReceiptIdToEdit;
                }
                // The same details-1 object is reused for every grid row; fields not set per row
                // keep these values.
                infoMaterialReceiptDetails1.Extra1 = "";
                infoMaterialReceiptDetails1.Extra2 = "";
                //fill details values in grid
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    // Only rows whose check cell is set and is not "x" are written; a row whose
                    // check cell was never set is skipped as well.
                    if (row.Cells["check"].Value != null)
                        if (row.Cells["check"].Value.ToString() != "x")
                        {
                            // The new-entry row is never saved.
                            if (!row.IsNewRow)
                            {
                                // Empty when the row was not taken from an order.
                                infoMaterialReceiptDetails1.OrderDetails1Id = row.Cells["orderDtlsId"].Value == null ? "" : row.Cells["orderDtlsId"].Value.ToString();
                                // Product code is required here; EverythingOk has already passed
                                // only complete rows.
                                infoMaterialReceiptDetails1.ProductCode = row.Cells["productCode"].Value.ToString();
                                infoMaterialReceiptDetails1.Qty = decimal.Parse(row.Cells["quantity"].Value.ToString());
                                // Free quantity is read only when the setting is on; otherwise 0
                                // is stored.
                                if (SettingsInfo._freeQuantity)
                                {
                                    infoMaterialReceiptDetails1.FreeQty = decimal.Parse(row.Cells["freeQty"].Value.ToString());
                                }
                                else
                                {
                                    infoMaterialReceiptDetails1.FreeQty = 0;
                                }
                                infoMaterialReceiptDetails1.UnitId = row.Cells["unitPerQty"].Value.ToString();
                                // Rate and amount are stored converted. Example: rate 4 and amount
                                // 20 at conversion rate 3 store 12 and 60.
                                infoMaterialReceiptDetails1.Rate = decimal.Parse(row.Cells["rate"].Value.ToString()) * InfoCurrencyConversion.Rate;
                                infoMaterialReceiptDetails1.Amount = decimal.Parse(row.Cells["amount"].Value.ToString()) * InfoCurrencyConversion.Rate;

                                // s becomes the details-1 id: the value returned by Add for a new
                                // row, or the row's own detailsId on update, where the chained
                                // assignment also sets ReceiptDetails1Id.
                                string s = "";
                                if ((row.Cells["detailsId"].Value == null ? "" : row.Cells["detailsId"].Value.ToString()) == "")
                                {
                                    //execute insert query
                                    s = SPMaterialReceiptDetails1.MaterialReceiptDetails1Add(infoMaterialReceiptDetails1);

                                }
                                else
                                {
                                    //update
                                    s = infoMaterialReceiptDetails1.ReceiptDetails1Id =
                                        row.Cells["detailsId"].Value.ToString();
                                    SPMaterialReceiptDetails1.MaterialReceiptDetails1Edit(infoMaterialReceiptDetails1);
                                }

                                InfoMaterialReceiptDetails2.Extra1 = "";
                                InfoMaterialReceiptDetails2.Extra2 = "";
                                // Links the split rows to the details-1 row just written.
                                InfoMaterialReceiptDetails2.ReceiptDetails1Id = s;
                                InfoMaterialReceiptDetails2.UnitId = infoMaterialReceiptDetails1.UnitId;
                                // With splits for this product, one details-2 row is written per
                                // split. Otherwise isDo selects a single default row.
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    // Matches product codes exactly.
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + infoMaterialReceiptDetails1.ProductCode + "'").Length > 0)
                                    {
                                        isDo = false;
                                        foreach (DataRow rw in dtblGdnAndBthDetails.Rows)
                                        {
                                            if (rw["prdCode"].ToString() == infoMaterialReceiptDetails1.ProductCode)
                                            {
                                                // Split quantities are used only when the Details
                                                // column is shown and the row's quantity is
                                                // read-only, which means it came from the popup.
                                                // Otherwise each matching split takes the row's own
                                                // rate and quantities.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible == true && row.Cells["quantity"].ReadOnly == true)
                                                {
                                                    // Split rate is converted like the row rate;
                                                    // quantities are not converted.
                                                    InfoMaterialReceiptDetails2.Rate = decimal.Parse(rw["rate"].ToString()) * InfoCurrencyConversion.Rate;
                                                    InfoMaterialReceiptDetails2.Qty = decimal.Parse(rw["qty"].ToString());
                                                    // An empty free quantity in a split counts as 0.
                                                    InfoMaterialReceiptDetails2.FreeQty = decimal.Parse(rw["freeQty"].ToString() == "" ? "0" : rw["freeQty"].ToString());
                                                }
                                                else
                                                {
                                                    InfoMaterialReceiptDetails2.Rate = infoMaterialReceiptDetails1.Rate;
                                                    InfoMaterialReceiptDetails2.Qty = infoMaterialReceiptDetails1.Qty;
                                                    InfoMaterialReceiptDetails2.FreeQty = infoMaterialReceiptDetails1.FreeQty;
                                                }

                                                // Splits without a godown are stored under the fixed
                                                // name "Primary Location".
                                                InfoMaterialReceiptDetails2.GodownId = rw["godown"].ToString() == "" ? "Primary Location" : rw["godown"].ToString();

                                                // A named batch is passed with its dates to
                                                // BatchSaveorEditandGetId, and the returned id is
                                                // stored on the split.
                                                if (rw["batch"].ToString() != "")
                                                {
                                                    BatchInfo InfoBak = new BatchInfo();
                                                    InfoBak.BatchName = rw["batch"].ToString();
                                                    // Order-filled splits carry batch "NA" with empty
                                                    // dates (see FillOrderDetails), so "NA" skips
                                                    // parsing and uses the fixed date written below.
                                                    if (InfoBak.BatchName != "NA")
                                                    {
                                                        InfoBak.Mfd = DateTime.Parse(rw["mfd"].ToString());
                                                        InfoBak.Expd = DateTime.Parse(rw["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        // Both dates set to the same fixed literal.
                                                        InfoBak.Mfd = DateTime.Parse("1/1/1753");
                                                        InfoBak.Expd = DateTime.Parse("1/1/1753");
                                                    }
                                                    InfoBak.Extra1 = "";
                                                    InfoBak.Extra2 = "";
                                                    InfoMaterialReceiptDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(InfoBak);
                                                }
                                                else
                                                {
                                                    // Splits without a batch use the fixed batch id "1",
                                                    // as the default row does.
                                                    InfoMaterialReceiptDetails2.BatchId = "1";
                                                }

                                                // Split amount is converted rate × paid quantity;
                                                // free units add nothing. Example: rate 12 and
                                                // quantity 5 give 60.
                                                InfoMaterialReceiptDetails2.Amount = InfoMaterialReceiptDetails2.Rate * InfoMaterialReceiptDetails2.Qty;
                                                // A split with no id is new and inserted; one with
                                                // an id updates that details-2 row.
                                                if (rw["id"].ToString() == "")
                                                {
                                                    SPMaterialReceiptDetails2.MaterialReceiptDetails2Add(InfoMaterialReceiptDetails2);
                                                }
                                                else
                                                {
                                                    InfoMaterialReceiptDetails2.ReceiptDetails2Id = rw["id"].ToString();
                                                    SPMaterialReceiptDetails2.MaterialReceiptDetails2Edit(InfoMaterialReceiptDetails2);
                                                }
                                                // One stock posting per split, made after the
                                                // split's values are final.
                                                AddtoStockPosting(infoMaterialReceiptDetails1.ProductCode, infoMaterialReceiptDetails1.ReceiptMasterId);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Splits exist, but none for this product.
                                        isDo = true;
                                    }
                                }
                                else
                                {
                                    // No split table at all, for example a receipt with no Details
                                    // use.
                                    isDo = true;
                                }
                                if (isDo)
                                {
                                    // Default single details-2 row: the whole line at the fixed
                                    // godown and batch id, with the converted rate and amount
                                    // copied from details-1.
                                    InfoMaterialReceiptDetails2.Rate = infoMaterialReceiptDetails1.Rate;
                                    InfoMaterialReceiptDetails2.Qty = infoMaterialReceiptDetails1.Qty;
                                    InfoMaterialReceiptDetails2.FreeQty = infoMaterialReceiptDetails1.FreeQty;
                                    InfoMaterialReceiptDetails2.GodownId = "Primary Location";
                                    InfoMaterialReceiptDetails2.BatchId = "1";
                                    InfoMaterialReceiptDetails2.Amount = infoMaterialReceiptDetails1.Amount;

                                    // Posted right after, from the values just set.
                                    SPMaterialReceiptDetails2.MaterialReceiptDetails2Add(InfoMaterialReceiptDetails2);
                                    AddtoStockPosting(infoMaterialReceiptDetails1.ProductCode, infoMaterialReceiptDetails1.ReceiptMasterId);
                                }
                            }
                        }
                }

                //fill corresponding message
                if (strMaterialReceiptIdToEdit == "")
                {
                    // When the number returned by the add differs from the one shown, the user is
                    // told before the success message.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtReceiptNo.Text)
                    {
                        DravitroMessage.Show("Receipt number has been changed from " + txtReceiptNo.Text + " to " + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // Reached only if nothing above threw; btnSave_Click uses it to decide between
                // clearing, closing or keeping the entry.
                isSaved = true;
            }
            catch (Exception ex)
            {
                // On error isSaved stays false, so the screen keeps the entry for another try.
                DravitroMessage.Show("MR9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 17	RemoveRow()
        /// 
        /// </summary>

        /// <summary>
        /// <para>1)First check current row id not empty</para>
        /// <para>2)if its not empty,check reference exist</para>
        /// <para>2.1)if it exist ,then it cannot be deleted</para>
        /// <para>2.2)if not, maintain id in an array so can be
        /// removed when click save </para>
        /// <para>3)After checking reference,remove current row.</para>
        /// <para>4)Remove entire rows , date will be unbounded we need atleast one blank row</para>
        /// <para>5)Set focus to DataGridViewand its first cell</para>
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                // Stays true unless a reference blocks removal.
                Boolean blnOk = true;
                // Remembers the column, so focus returns to the same column on the row that
                // becomes current.
                int intCrrntCell = dgvProduct.CurrentCell.ColumnIndex;
                // The new-entry row cannot be removed; the else branch below only resets its
                // contents.
                if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow == false)
                {
                    // A row whose refer cell was never set (typed in or taken from an order and
                    // not yet saved) skips both reference checks. "y" blocks removal outright;
                    // otherwise a saved row is checked in the database before its id is queued.
                    if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value != null)
                    {//1)First check current row id not empty
                        if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value.ToString() == "y")
                        {
                            blnOk = false;
                        }
                        else
                        {
                            // Only saved rows, which have a detailsId, need the database reference
                            // check.
                            if ((dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                            {
                                //2)if its not empty,check reference exist
                                if (SPMaterialReceiptDetails1.MaterialReceiptDetails1ReferenceCheck(dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()))
                                {
                                    //2.1)if it exist ,then it cannot be deleted
                                    blnOk = false;
                                }
                                else
                                {
                                    //2.2)if not, maintain id in an array so can be
                                    //removed when click save 
                                    strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();

                                    // The row stays in the database until the next update deletes
                                    // it through this queue.
                                    inArrOfRemoveIndex++;
                                }
                            }
                        }
                    }

                    // Blocked rows stay and the user is told a reference exists.
                    if (blnOk == true)
                    {
                        // Drops this product's splits by keeping only rows of other products.
                        if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                        {
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                // Product codes are compared exactly in the filter.
                                DataRow[] drr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString() + "'");
                                if (drr.Length > 0)
                                {
                                    DataSet DS = new DataSet();
                                    DS.Merge(drr);
                                    dtblGdnAndBthDetails = DS.Tables[0];
                                }
                                else
                                {
                                    // No other product had splits; a column-less table means none.
                                    dtblGdnAndBthDetails = new DataTable();
                                }
                            }
                        }
                        //3)After checking reference,remove current row.
                        dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);

                        // CurrentRow can be null after removal, so focus is restored only when a
                        // row remains current.
                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[intCrrntCell];
                            dgvProduct.Focus();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // Resets the new-entry row instead of removing it, as in EverythingOk.
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";

                    // Both unit cells lose value and list so the next product fills them again.
                    DataGridViewComboBoxCell dgvuni1 = (DataGridViewComboBoxCell)(dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index]);
                    DataGridViewComboBoxCell dgvuin2 = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvuni1.DataSource = null;
                    dgvuin2.DataSource = null;

                    // Raised so the marker reset is not undone by CellValueChanged.
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;

                    // Focus returns to the column that was current.
                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[intCrrntCell];
                    dgvProduct.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 18	DeleteMaterialReceipt()
        /// 
        /// </summary>


        /// <summary>
        /// Delete the current material receipt
        /// </summary>
        public void DeleteMaterialReceipt()
        {
            try
            {

                // The delete call returns false when the receipt cannot be removed, which is
                // reported as an existing reference. Stock postings are removed only after the
                // master delete succeeds.
                if (SPMaterialReceiptMaster.MaterialReceiptMasterDelete(strMaterialReceiptIdToEdit))
                {
                    //this is done to avoid problem of global sp
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strMaterialReceiptIdToEdit, "Material Receipt", PublicVariables._branchId);

                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    // Opened from another form: closing runs CheckWhenQuiting, which refreshes
                    // that form. Otherwise the screen resets for a new receipt.
                    if (isFromOther)
                    {
                        Close();
                    }
                    else
                    {
                        // ClearMaterialReceipt does not replace the split table, so it is replaced
                        // right after.
                        ClearMaterialReceipt();
                        dtblGdnAndBthDetails = new DataTable();
                    }
                }
                else
                {
                    // Nothing is deleted, and the receipt stays on screen.
                    DravitroMessage.Show("Cant delete , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 19	ClearMaterialReceipt()
        /// 
        /// </summary>


        /// <summary>
        /// Clear all controls in this form
        /// </summary>
        public void ClearMaterialReceipt()
        {
            try
            {
                // Clearing the id first puts everything back into new-receipt mode before the
                // settings calls below.
                strMaterialReceiptIdToEdit = "";



                // Removes all rows except the new-entry row.
                dgvProduct.Rows.Clear();

                txtNarration.Text = "";

                cbxOptional.Checked = false;

                // The total restarts at "0 currency", in the format SaveOrEdit parses.
                lblTotal.Text = "0" + " " + cmbCurrency.Text;
                //Change format Date and today's date

                //bil number generated here
                InitialSettingsForSave();

                //dtpDate must be set to Min date and max date at the beginning
                //cmbCashOrParty and dgvReceipt are loaded here
                //this method should be called only after making changes to UI of dtpDate,cmbCashOrparty and dgvReceipt
                CommonInitialSettings();

                //if from order and from billwise then disable
                btnClear.Text = "Clear";
                // Button captions go back to those of a new entry; the CallFrom methods set "New"
                // and "Update".
                btnSave.Text = "Save";
                // The cash/party, currency and date controls that MaterialReceiptView locks for a
                // referenced receipt are enabled again here.
                cmbCashOrParty.Enabled = true;

                txtLRNo.Clear();
                txtTransportation.Clear();
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }

                // Date editing comes back with the picker.
                txtDate.ReadOnly = false;
                dtpDate.Enabled = true;

                // Calling forms are closed rather than refreshed and their links dropped, so this
                // form stands alone as a new entry screen.
                if (isFromOther)
                {
                    if (objfrmMaterialReceiptRegister != null)
                    {
                        objfrmMaterialReceiptRegister.Close();
                        objfrmMaterialReceiptRegister = null;
                    }
                    if (objrptDetails != null)
                    {
                        objrptDetails.Close();
                        objrptDetails = null;
                    }
                    if (objRptDayBook != null)
                    {
                        objRptDayBook.Close();
                        objRptDayBook = null;
                    }
                    if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Close();
                        objVoucherSearch = null;
                    }
                    if (objrptMaterialReceipt != null)
                    {
                        objrptMaterialReceipt.Close();
                        objrptMaterialReceipt = null;
                    }

                    // Brings this form to the front once the caller forms are closed.
                    BringToFront();
                    // From here on saving clears the form instead of closing it.
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 20	CancelMaterialReceipt()
        /// 
        /// </summary>


        /// <summary>
        /// Cancel current material receipt
        /// </summary>
        public void CancelMaterialReceipt()
        {
            try
            {
                //1)The main entry must not be used anywhere, which is only the case
                //while the cash or party combo is still enabled
                if (cmbCashOrParty.Enabled == true)
                {
                    //Get the details of current so can use the value and assign it again
                    //this is done so cancel can be implemented in update time also
                    MaterialReceiptMasterInfo infoMaterialReceiptMaster = SPMaterialReceiptMaster.MaterialReceiptMasterView(strMaterialReceiptIdToEdit);

                    //assign the current values which are gotten above
                    SPMaterialReceiptMaster.MaterialReceiptMasterEdit(infoMaterialReceiptMaster);

                    // The stored master was read and written back unchanged through the edit call.
                    // This runs only while the cash/party combo is enabled, which
                    // MaterialReceiptView turns off for a referenced receipt.
                    DravitroMessage.Show("Cancelled successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    // Opened from another form, the screen closes so CheckWhenQuiting refreshes
                    // the caller.
                    if (isFromOther)
                    {
                        Close();
                    }
                }
                else
                {
                    // A disabled cash/party combo means MaterialReceiptView found a reference, so
                    // nothing is changed.
                    DravitroMessage.Show("Cant cancel , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 23	FillProductToGrid(DataTable)
        /// 
        /// </summary>
        /// <param name="dtblProduct">DataTable to grid</param>
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                bool blnOk;
                // Adds one grid row for each code in column 0 of the given table that is not
                // already in the grid; repeated codes are skipped without a message.
                foreach (DataRow rw in dtblProduct.Rows)
                {
                    blnOk = true;

                    foreach (DataGridViewRow row in dgvProduct.Rows)
                    {
                        if (row.Cells["productCode"].Value != null)
                            if (row.Cells["productCode"].Value.ToString() == rw.ItemArray[0].ToString())
                            {
                                blnOk = false;
                            }
                    }
                    // Only codes not found in any grid row are added.
                    if (blnOk == true)
                    {
                        // Rows.Add puts the row before the new-entry row, so Rows.Count - 2 is the
                        // row just added. Example: a grid holding only its entry row has Count 2
                        // after Add, so index 0 is filled.
                        dgvProduct.Rows.Add();
                        // The new row's product cell is made current before the product combo is
                        // filled, the same order used when viewing or filling from an order.
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // Fills the floating product combo for the current cell with all products
                        // of the branch.
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");

                        // Setting the code raises CellValueChanged, which fills the name and unit
                        // list and sets the read-only state of the cells.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = rw.ItemArray[0].ToString();

                        // Starts the row at the product's purchase rate, and setting it raises
                        // CellValueChanged again.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForPurchase(rw.ItemArray[0].ToString()).ToString();
                    }
                }
                // Focus ends on the first row's product cell.
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 24	SearchProduct()
        /// 
        /// </summary>


        /// <summary>
        /// Open popup  for searching product
        /// </summary>
        public void SearchProduct()
        {
            try
            {
                //creating form object
                frmProductPopUp ProductPopup = new frmProductPopUp();
                //checking whether that form open or not.
                //if again user click find button to load this form
                //it closing privies form object.

                frmProductPopUp objfrmProductPopUp = (Application.OpenForms["frmProductPopUp"] as frmProductPopUp);
                // Only one product popup may be open; an existing one is closed before the new one
                // is set up.
                if (objfrmProductPopUp != null)
                {
                    objfrmProductPopUp.Close();
                }
                // The popup receives this form; this form is disabled below until it is enabled
                // again.
                ProductPopup.CallFromMaterialReceipt(this);

                //Cursor should be default before productpopup load
                ProductPopup.Cursor = Cursors.Default;

                ////Load form on Mdi
                ProductPopup.MdiParent = MdiParent;

                //making background form disable.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 25	PopUpGodownAndBatch()
        /// 
        /// </summary>


        /// <summary>
        /// Popup godown and batch
        /// </summary>
        /// <param name="strPrdCode">productcode</param>
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Skipped while the form is closing, so no popup opens on a form that is going
                // away.
                if (!isFormClosing)
                {
                    //create form
                    frmGodownAndBatchPopUp dlg = new frmGodownAndBatchPopUp();
                    DataTable dtblBng = new DataTable();
                    // Only this product's splits are passed, as a separate copy; a product without
                    // splits gets an empty table.
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        DataRow[] drr = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (drr.Length > 0)
                        {
                            DataSet DS = new DataSet();
                            DS.Merge(drr);
                            dtblBng = DS.Tables[0];
                        }
                    }
                    // The popup receives this form, the product and its splits; its result comes
                    // back through CallFromGodownAndBatchPopup, which writes into row
                    // inCurrentRowIndex.
                    dlg.CallFromMaterialReceipt(this, strPrdCode, dtblBng);

                    //Cursor should be default before salesPopup load
                    dlg.Cursor = Cursors.Default;

                    ////Load form on Mdi
                    dlg.MdiParent = MdiParent;

                    //making background form disable.
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("MR16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// 27	DoWhenReturningFromAccountLedgerForm(string)
        /// 
        /// </summary>


        /// <summary>
        /// This function is called when returning from AccountLedger
        /// </summary>
        /// <param name="strLederId">ledger Id</param>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            // Called by the new-ledger form on return. It re-enables this form, reloads the
            // ledgers so a new one appears, and picks the ledger to show.
            try
            {
                //Set enabled
                this.Enabled = true;

                //fill combo
                FillCashOrPartyCombo();
                // Preference order: the ledger id passed back, then the ledger selected before the
                // new-ledger form opened, then none.
                if (strLederId != "")
                {
                    cmbCashOrParty.SelectedValue = strLederId;
                }
                else if (strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                else
                {
                    cmbCashOrParty.SelectedIndex = -1;
                }

                // If the id passed back is not in the reloaded list, SelectedValue stays null and
                // the previous ledger is restored.
                if (cmbCashOrParty.SelectedValue == null && strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }

                //Focus cash or party
                cmbCashOrParty.Focus();

                //Set window state normal
                WindowState = FormWindowState.Normal;

                //Activate
                Activate();

                BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// 28	MaterialReceiptView()
        /// 
        /// </summary>

        /// <summary>
        /// This function will disply the content when from other form
        /// </summary>
        public void MaterialReceiptView()
        {
            try
            {
                // isEditFill blocks FillOrderDetails while the saved order is selected below, so
                // the saved rows are not replaced by the order's lines.
                isEditFill = true;
                //disply master value
                DataTable dtblBak = SPMaterialReceiptMaster.MaterialReceiptMasterViewByReceiptMasterId(strMaterialReceiptIdToEdit);

                txtReceiptNo.Text = dtblBak.Rows[0]["receieptNo"].ToString();
                // Shown as returned by the query, without reformatting.
                txtDate.Text = dtblBak.Rows[0]["date"].ToString();
                // Selecting the ledger raises its change handler, which runs OrderClear, refills
                // the order list for that ledger and applies the ledger's currency. The stored
                // currency is set afterwards, so it overrides the ledger's.
                cmbCashOrParty.SelectedValue = dtblBak.Rows[0]["ledgerId"].ToString();

                txtLRNo.Text = dtblBak.Rows[0]["lrNo"].ToString();
                txtTransportation.Text = dtblBak.Rows[0]["transportCompany"].ToString();

                // The currency saved with the receipt.
                cmbCurrency.SelectedValue = dtblBak.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtblBak.Rows[0]["narration"].ToString();
                // The stored flag text must be parsable as a boolean.
                cbxOptional.Checked = bool.Parse(dtblBak.Rows[0]["optional"].ToString());
                // A linked order locks the currency and sets isFromOrder, so emptying the order
                // later drops these rows.
                if (dtblBak.Rows[0]["orderMasterId"].ToString() != "")
                {
                    cmbOrderNo.SelectedValue = dtblBak.Rows[0]["orderMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                //if ref
                if (dtblBak.Rows[0]["Refer"].ToString() == "y")
                {
                    // Referenced receipt: the ledger, currency and date cannot change.
                    // CancelMaterialReceipt reads the disabled ledger combo as the sign of a
                    // reference.
                    btnNewLedger.Enabled = false;
                    cmbCashOrParty.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtDate.ReadOnly = true;
                    dtpDate.Enabled = false;
                }

                //disply details value
                DataTable dtbl = SPMaterialReceiptDetails1.MaterialReceiptDetails1ViewByReceiptMasterId(strMaterialReceiptIdToEdit);

                // Each saved details-1 row becomes a grid row, written in the same order as
                // FillProductToGrid: add, make the product cell current, fill the combo, then set
                // values.
                foreach (DataRow rw in dtbl.Rows)
                {
                    dgvProduct.Rows.Add();
                    // The batch flag of the saved row, read by CellValueChanged when it decides
                    // whether the cells are read-only.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = rw["batch"].ToString();
                    // Keeps the saved id, so an update edits this row instead of inserting it.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = rw["receiptDetails1Id"].ToString();
                    // The product cell must be current before the combo fill call below.
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = rw["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = rw["qty"].ToString();
                    // The free quantity column is shown for this receipt whenever a saved row has
                    // free units, even if the setting hides it; CommonInitialSettings hides it
                    // again on clear.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(rw["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }

                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = rw["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = rw["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = rw["amount"].ToString();
                    // The reference flag is kept per row for RemoveRow.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["refer"].Value = rw["Refer"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = rw["orderDetails1Id"].ToString();
                    // A referenced row locks its product code, and the order choice as well when
                    // one is selected.
                    if (rw["Refer"].ToString() == "y")
                    {
                        if (cmbOrderNo.SelectedValue != null)
                        {
                            cmbOrderNo.Enabled = false;
                        }

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }

                }

                // Replaced by the stored details-2 rows below.
                dtblGdnAndBthDetails = new DataTable();
                // Splits come from the stored details-2 rows; their ids let SaveOrEdit edit rather
                // than add them. SaveOrEdit reads prdCode, id, godown, batch, mfd, expd, qty,
                // freeQty and rate by name, so the query has to return those names.
                dtblGdnAndBthDetails = SPMaterialReceiptDetails2.MaterialReceiptDetails2ViewByReceiptMasterId(strMaterialReceiptIdToEdit);

                // Order changes made after this point fill the grid again.
                isEditFill = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// Used to fill orderdata to the dgv
        /// </summary>
        public void FillOrderDetails()
        {
            try
            {
                // Skipped while a saved receipt is being loaded, so its own rows stay.
                if (!isEditFill)
                {
                    ////remove details
                    foreach (DataGridViewRow row12 in dgvProduct.Rows)
                    {
                        // Existing saved rows queue their ids for deletion on update before the
                        // grid is replaced.
                        if ((row12.Cells["detailsId"].Value == null ? "" : row12.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = row12.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
                    // Leaves only the new-entry row.
                    dgvProduct.Rows.Clear();

                    //get purchase details
                    DataTable dtblPurchaseOrderData = SPPurchaseOrderMaster.PurchaseOrderMasterViewByOrderMasterId(cmbOrderNo.SelectedValue.ToString());

                    //set currency
                    cmbCurrency.SelectedValue = dtblPurchaseOrderData.Rows[0].ItemArray[17].ToString();
                    // Currency follows the order (column 17 of the order master row) and stays
                    // locked while the order is linked.
                    cmbCurrency.Enabled = false;

                    //get index and fill values to dgv
                    DataTable dtbl = SPPurchaseOrderDetails1.PurchaseOrderDetails1ViewByOrderMasterIdWithRemaining(cmbOrderNo.SelectedValue.ToString(), strMaterialReceiptIdToEdit);
                    // ColumnAdd replaces the table, so splits of earlier products are discarded.
                    dtblGdnAndBthDetails = new DataTable();
                    ColumnAdd();

                    // Each order line with a quantity still open becomes one row. The columns are
                    // read by position: 0 order line id, 2 product, 3 quantity, 4 free quantity, 5
                    // rate, 7 amount.
                    foreach (DataRow rw in dtbl.Rows)
                    {
                        dgvProduct.Rows.Add();
                        // Links the row to its order line for saving.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = rw.ItemArray[0].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = rw.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = rw.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = rw.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = rw.ItemArray[5].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = rw.ItemArray[7].ToString();

                        // The product of an order line cannot be changed in the grid.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;

                        // One split per order line, with no godown and batch "NA", carrying the
                        // line's quantities and rate; SaveOrEdit turns it into the line's
                        // details-2 row.
                        DataRow DRR = dtblGdnAndBthDetails.NewRow();
                        DRR["prdCode"] = rw.ItemArray[2].ToString();
                        DRR["id"] = "";
                        DRR["godown"] = "";
                        // "NA" makes SaveOrEdit skip date parsing for these empty dates.
                        DRR["batch"] = "NA";
                        DRR["mfd"] = "";
                        DRR["expd"] = "";
                        DRR["qty"] = rw.ItemArray[3].ToString();
                        DRR["freeQty"] = rw.ItemArray[4].ToString();
                        // The unit cells must already hold values, filled when the product code
                        // was set above.
                        DRR["unitPerQty"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerQty"].Value.ToString();
                        DRR["rate"] = rw.ItemArray[5].ToString();
                        DRR["unitPerRate"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerRate"].Value.ToString();


                        dtblGdnAndBthDetails.Rows.Add(DRR);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #endregion

        #region total amount

        /// <summary>
        /// Used to calculate total amount from the total column
        /// </summary>
        private void CalcTotalAmt()
        {
            try
            {
                // Sums the amount of every row that is not marked "x"; empty amounts are skipped.
                decimal dclTotal = 0;
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    // A row with no check value counts as unmarked.
                    if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) != "x")
                        if (row.Cells["amount"].Value != null)
                            if (row.Cells["amount"].Value.ToString() != "")
                            {
                                dclTotal = dclTotal + decimal.Parse(row.Cells["amount"].Value.ToString());
                            }
                }

                // Four decimal places, like the row amounts. Example: 10.12345 + 2 shows as
                // 12.1235.
                dclTotal = Math.Round(dclTotal, 4);
                lblTotal.Text = dclTotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception ex)
            {
                // The form is enabled again before the error is shown.
                Enabled = true;
                DravitroMessage.Show("MR57:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #endregion

        #region Public Methods


        /// <summary>
        /// <para>1)Check dt is not null , other create one</para>
        /// 
        /// <para>2)Check its empty, copy value to dt figuring out product code ,</para>
        /// <para>   id etc remark done here in this value</para>
        /// <para>1)If not empty , remove the rows which doesn't contain prodct by which dt'll set</para>
        /// <para>2)Fill with new values</para>
        /// <para>2)set dt to group by grid</para>
        /// </summary>
        /// <param name="dtblPrdDtls">DataTable</param>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                //1)Check dt is not null , other create one

                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    //2)Check its empty, copy value to dt figuring out product code ,
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    //1)If not empty , removeall the rows ,because  the we selected have  prodct by which dt'll set
                    DataRow[] drr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");
                    // First call: the popup's table becomes the store as it is. Later calls drop
                    // this row's product splits and merge the new ones, replacing that product's
                    // splits as a whole. Example: a store holding P1 twice and P2 once, with new
                    // P1 splits three times, ends with P2 once and P1 three times.
                    if (drr.Length > 0)
                    {
                        DataSet DS = new DataSet();
                        DS.Merge(drr);
                        dtblGdnAndBthDetails = DS.Tables[0];
                    }
                    else
                    {
                        dtblGdnAndBthDetails = new DataTable();
                    }

                    //2)Fill with new values
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }


                //set dt to group by grid
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    // Row quantity and free quantity become the sums over the returned splits.
                    // Example: splits with quantity 4 and 6 and free 1 and 0 give quantity 10 and
                    // free 1.
                    decimal dclQty = 0, dclFreeQty = 0;
                    foreach (DataRow rw in dtblPrdDtls.Rows)
                    {
                        dclQty = dclQty + decimal.Parse(rw["qty"].ToString());
                        dclFreeQty = dclFreeQty + decimal.Parse(rw["freeQty"].ToString());
                    }

                    // Setting these cells raises CellValueChanged, which recomputes the amount
                    // from quantity and rate.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = dclQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = dclFreeQty.ToString();
                    // Rate comes from the first split's column 9, which is rate in the ColumnAdd
                    // layout. An empty result leaves the row's values as they were.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0].ItemArray[9].ToString();

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Used to open this form from other Child form
        /// </summary>
        /// <param name="strMRMId"> Primarykey</param>

        #region CallForms

        public void CallFromMaterialReceiptRegister(frmMaterialReceiptRegister frm, string strMRMId)
        {
            // Opens a saved receipt for this caller. It stores the caller and the id, enables
            // Delete, loads the orders, views the receipt, then renames the buttons; the four
            // CallFrom methods below follow the same steps.
            try
            {
                //1)set boolean variabe 
                //make possible to do something when closing and quiting this form
                isFromOther = true;
                //2)Create currentobject
                objfrmMaterialReceiptRegister = frm;

                //3)Set current Material receipt with this value
                //so it views back when return to this form again
                strMaterialReceiptIdToEdit = strMRMId;

                //enable delete button
                btnDelete.Enabled = true;

                //4)Because the group by grid has to be filled before back from this , it has to fill this
                FillOrderCombo(cmbCashOrParty.SelectedValue.ToString());
                // isOrderFil is raised around MaterialReceiptView, and isEditFill inside it, so
                // selecting the saved order does not refill the grid from the order.
                isOrderFil = true;

                //5)view the value
                MaterialReceiptView();
                // Later order changes by the user fill the grid again.
                isOrderFil = false;

                //change the text for Clear and Save button
                btnClear.Text = "New";
                // Save now updates the receipt opened here.
                btnSave.Text = "Update";

                //6)No row should be selecte by default
                dgvProduct.ClearSelection();

                // A referenced receipt has a read-only date, so focus is not placed there.
                if (txtDate.ReadOnly == false)
                {
                    //7)Focus the datetimepicker and the first day
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps as CallFromMaterialReceiptRegister; only the caller field set differs.
        /// </summary>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strMRMId)
        {
            try
            {
                //1)set boolean variabe 
                //make possible to do something when closing and quiting this form
                isFromOther = true;
                //2)Create currentobject
                objrptDetails = frm;

                //3)Set current Material receipt with this value
                //so it views back when return to this form again
                strMaterialReceiptIdToEdit = strMRMId;

                //enable delete button
                btnDelete.Enabled = true;

                //4)Because the group by grid has to be filled before back from this , it has to fill this
                FillOrderCombo(cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;

                //5)view the value
                MaterialReceiptView();
                isOrderFil = false;

                //change the text for Clear and Save button
                btnClear.Text = "New";
                btnSave.Text = "Update";

                //6)No row should be selecte by default
                dgvProduct.ClearSelection();

                if (txtDate.ReadOnly == false)
                {
                    //7)Focus the datetimepicker and the first day
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps as CallFromMaterialReceiptRegister, storing the day book as the caller.
        /// </summary>
        public void CallFromDayBook(rptDayBook frm,string strMRMId)
        {
            try
            {
                //1)set boolean variabe 
                //make possible to do something when closing and quiting this form
                isFromOther = true;
                //2)Create currentobject
                objRptDayBook = frm;

                //3)Set current Material receipt with this value
                //so it views back when return to this form again
                strMaterialReceiptIdToEdit = strMRMId;

                //enable delete button
                btnDelete.Enabled = true;

                //4)Because the group by grid has to be filled before back from this , it has to fill this
                FillOrderCombo(cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;

                //5)view the value
                MaterialReceiptView();
                isOrderFil = false;

                //change the text for Clear and Save button
                btnClear.Text = "New";
                btnSave.Text = "Update";

                //6)No row should be selecte by default
                dgvProduct.ClearSelection();

                if (txtDate.ReadOnly == false)
                {
                    //7)Focus the datetimepicker and the first day
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same steps as CallFromMaterialReceiptRegister, storing the voucher search as the caller.
        /// </summary>
        public void CallFromVoucherSerach(frmVoucherSearch frm, string strMRMId)
        {
            try
            {
                //1)set boolean variabe 
                //make possible to do something when closing and quiting this form
                isFromOther = true;
                //2)Create currentobject
                objVoucherSearch = frm;

                //3)Set current Material receipt with this value
                //so it views back when return to this form again
                strMaterialReceiptIdToEdit = strMRMId;

                //enable delete button
                btnDelete.Enabled = true;

                //4)Because the group by grid has to be filled before back from this , it has to fill this
                FillOrderCombo(cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;

                //5)view the value
                MaterialReceiptView();
                isOrderFil = false;

                //change the text for Clear and Save button
                btnClear.Text = "New";
                btnSave.Text = "Update";

                //6)No row should be selecte by default
                dgvProduct.ClearSelection();

                if (txtDate.ReadOnly == false)
                {
                    //7)Focus the datetimepicker and the first day
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same steps as CallFromMaterialReceiptRegister, storing the material receipt report as
        /// the caller.
        /// </summary>
        public void CallFromReport(rptMaterialReceipt frm, string strMRMId)
        {
            try
            {
                //1)set boolean variabe 
                //make possible to do something when closing and quiting this form
                isFromOther = true;
                //2)Create currentobject
                objrptMaterialReceipt = frm;

                //3)Set current Material receipt with this value
                //so it views back when return to this form again
                strMaterialReceiptIdToEdit = strMRMId;

                //enable delete button
                btnDelete.Enabled = true;

                //4)Because the group by grid has to be filled before back from this , it has to fill this
                FillOrderCombo(cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;

                //5)view the value
                MaterialReceiptView();
                isOrderFil = false;

                //change the text for Clear and Save button
                btnClear.Text = "New";
                btnSave.Text = "Update";

                //6)No row should be selecte by default
                dgvProduct.ClearSelection();

                if (txtDate.ReadOnly == false)
                {
                    //7)Focus the datetimepicker and the first day
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR58:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        /// <summary>
        /// 34	CheckWhenQuiting()
        /// 
        /// </summary>


        /// <summary>
        /// This function is used to realign the other form when this form is closing
        /// </summary>

        public void CheckWhenQuiting()
        {
            try
            {
                // Only when opened by another form; a stand-alone entry screen just closes.
                if (isFromOther)
                {
                    // Only the first caller set is handled, checked in the order register, voucher
                    // search, material receipt report, details report, day book.
                    if (objfrmMaterialReceiptRegister != null)
                    {
                        objfrmMaterialReceiptRegister.Enabled = true;
                        objfrmMaterialReceiptRegister.Activate();
                        // The caller reloads its grid so saved or deleted receipts show there.
                        objfrmMaterialReceiptRegister.FillGrid();
                        objfrmMaterialReceiptRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrptMaterialReceipt != null)
                    {
                        objrptMaterialReceipt.Enabled = true;
                        objrptMaterialReceipt.Activate();
                        objrptMaterialReceipt.FillGrid();
                        objrptMaterialReceipt.BringToFront();
                    }
                    else if (objrptDetails != null)
                    {
                        objrptDetails.Enabled = true;
                        objrptDetails.Activate();
                        objrptDetails.FillGrid();
                        objrptDetails.BringToFront();
                    }
                    else if (objRptDayBook != null)
                    {
                        objRptDayBook.Enabled = true;
                        objRptDayBook.Activate();
                        objRptDayBook.FillGrid();
                        objRptDayBook.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("MR23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Form Load

        /// <summary>
        /// <para>1)Bill number generated ,Format,set current date and today's
        /// date set to datetimepicker value</para>
        /// 
        /// <para>2)Common settings</para>
        /// </summary>
        
        private void frmMaterialReceipt_Load(object sender, EventArgs e)
        {
            // InitialSettingsForSave runs before CommonInitialSettings, the order
            // ClearMaterialReceipt also uses.
            try
            {
                //1)Bill number generated ,Format,set current date and today's
                //date set to datetimepicker value
                InitialSettingsForSave();

                //2)the check column is kept frozen
                dgvProduct.Columns["check"].Frozen = true;

                //3)dtpDate must be set to Min date and max date at the beginning
                //cmbCashOrParty and dgvReceipt are loaded here
                //this method should be called only after making changes to UI of dtpDate,cmbCashOrparty and dgvReceipt
                CommonInitialSettings();
                // Called last, once the columns and settings are in place.
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }


        }



        #endregion

        #region dgvProduct Events & TextBoxCellEditControlKeyPress
        //30

        /// <summary>
        /// This is used to set up only digits and limited dot
        /// thus the quantity or rate cannot be put in an invalid manner
        /// </summary>
        /// <param name="sender"> Object sender</param>
        /// <param name="e">Datagridviewediting Controll eventargs</param>
        DataGridViewTextBoxEditingControl TextBoxControl;  
        /// <summary>
        /// Each time a text cell starts editing, the key filter is attached to its editing text
        /// box.
        /// </summary>
        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Combo and button cells give null here and get no filter; TextBoxControl is kept
                // for the dot handling in the filter.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    // The filter itself checks the current column, so attaching it to every text
                    // cell is harmless for the other columns.
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("MR35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }


        /// <summary>
        /// This function is used to enter numbers only as a quantity or rate
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits-only input for quantity, free quantity and rate, with a single dot.
            try
            {
                if (dgvProduct.CurrentCell != null)
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        // In these three columns every non-digit is blocked first. Backspace and
                        // the dot are let through by the checks below, which apply to any text
                        // column.
                        if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "quantity" || dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "freeQty" || dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "rate")
                        {
                            if (!Char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }

                        }
                        // Backspace (character 8) is always allowed, even after being blocked
                        // above.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                        // The dot is never inserted by the key itself in the numeric columns,
                        // since it was blocked above; the code appends it.
                        if (e.KeyChar == '.')
                        {
                            // A second dot is refused. Example: "1.5" stays "1.5" when "." is
                            // pressed.
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                // An empty box becomes "0." so the value still parses.
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    // The dot is appended at the end whatever the caret position,
                                    // and the caret is moved after it. Example: "12" becomes
                                    // "12.".
                                    TextBoxControl.Text = TextBoxControl.Text + ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("MR36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #endregion

        #region combofocuslost ,Textlostfocus,datetimepickleave
         //\* 32*\
        /// <summary>
        /// 1)If cash or party is empty
        /// 2)If the dt is filled earlier,clear it
        /// 3)Current Balance is cleared,Because this clearing happens at a position
        ///       where even if it is null,it is replaced with 0.00
        ///       the forecolor is being set to black
        ///       for not making any problem
        /// </summary>
        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            // Runs when leaving the ledger combo; Ctrl+S calls it directly when the combo has
            // focus.
            try
            {
                // Validates the typed text against the combo's list through the shared combo
                // helper.
                objComboValidation.CheckCollection(cmbCashOrParty);

                // An empty ledger clears any order rows and resets the balance label.
                if (cmbCashOrParty.Text == "")
                {
                    //2)If the dt is filled earlier,clear it
                    OrderClear();
                    // 0.00 is shown when no ledger is chosen.
                    lblBalance.Text = "0.00";
                    //3)Current Balance is cleared,Because this clearing happens at a position
                    //where even if it is null,it is replaced with 0.00
                    //the forecolor is being set to black
                    //for not making any problem
                    lblBalance.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("MR37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        //\* 33*\

        ///<summary>
        ///1)Default value is set for the currency if
        ///    its value is becomes null due to any error
        ///    This can be done by setting dt property of
        ///    the combo also
        ///</summary>
        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                // Validates the typed currency against the list.
                objComboValidation.CheckCollection(cmbCurrency);

                //1)Default value is set for the currency if
                //its value is becomes null due to any error
                if (cmbCurrency.SelectedValue == null)
                {
                    // An unmatched currency falls back to the default currency id in
                    // PublicVariables.
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("MR38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// When the order number is cleared, release the currency,
        /// clear the rows filled from the order and restore the ledger currency
        /// </summary>
        private void cmbOrderNo_Leave(object sender, EventArgs e)
        {
            // Runs when leaving the order combo; an empty order text releases the currency and
            // drops order rows without clearing the order list, unlike OrderClear.
            try
            {
                objComboValidation.CheckCollection(cmbOrderNo);

                // Only an emptied order text triggers the reset.
                if (cmbOrderNo.Text == "")
                {
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }

                    //remove the details filled from the order
                    if (isFromOrder)
                    {
                        // Saved rows queue their ids first, so an update deletes them.
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if ((row.Cells["detailsId"].Value == null ? "" : row.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = row.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        // The rows are gone, so the order flag and the split table are reset with
                        // them.
                        isFromOrder = false;
                        dtblGdnAndBthDetails = new DataTable();
                    }

                    //set the currency of the ledger or the default one
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // The currency returns to the chosen ledger's own currency.
                        AccountLedgerInfo InfoAccountLedger = new AccountLedgerInfo();
                        InfoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = InfoAccountLedger.CurrencyId;
                    }
                    else
                    {
                        // Without a ledger the default currency is applied only if it is in the
                        // list. cmbCurrency.DataSource must be a DataTable with a currencyId
                        // column for this cast and filter.
                        if (((DataTable)cmbCurrency.DataSource).Select("currencyId ='" + PublicVariables._currencyId + "'").Length > 0)
                        {
                            cmbCurrency.SelectedValue = PublicVariables._currencyId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //\* 26*\


        /// <summary>
        /// 1)Set the date if it is null
        ///       dtp MinDate and dtpMaxDate
        ///       are set to decide working date
        /// </summary>
        private void txtDate_Leave(object sender, EventArgs e)
        {
            // Checks and completes the typed date through the date helper; Ctrl+S calls this
            // directly when the date box has focus.
            try
            {
                //1)Set the date if it is null
                //dtp MinDate and dtpMaxDate
                //are set to decide working date
                objDateValidation.DateValidationFunction( txtDate );
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }


        /// <summary>
        /// To used apply space as  chracter in combo
        /// </summary>
        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces is emptied; text with other characters is left as typed.
            if (cmbCurrency.Text.Trim() == "")
            {
                // Trim of an all-space text gives an empty string.
                cmbCurrency.Text = cmbCurrency.Text.Trim();
            }
        }

        //\* 27*\

        /// <summary>
        /// The date picker must be opened only in 
        /// the dtp property working day Picker is set to false
        /// so will not work if trying with the symbols
        /// 
        /// 1)Bring the value from the dtp to the textbox which
        ///       always will be valid
        /// 2)Focus goes to the text box
        /// 3)The text is selected here so next time the date picker
        /// will not load as the length of the text is zero
        /// </summary>
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            // The picker's value is copied to the text box in dd-MMM-yyyy form, the form other
            // code parses.
            try
            {
                //1)Bring the value from the dtp to the textbox which
                //always will be valid
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");

                //2)Focus goes to the text box
                txtDate.Focus();
                //3)The text is selected here so next time the date picker
                //will not load as the length of the text is zero
                txtDate.SelectionStart = 0;
                // No text is selected after the copy, and the caret sits at the start.
                txtDate.SelectionLength = 0;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// Reset the key press counter, clear the grid selection
        /// and put the caret at the end of the narration
        /// </summary>
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            // Prepares the narration for typing and takes selection away from the grid.
            try
            {
                // A fresh count, so two new Enters are needed to leave the narration.
                inKeyPrsCou = 0;
                dgvProduct.ClearSelection();
                // Ends the grid's current cell, so no grid cell stays selected.
                dgvProduct.CurrentCell = null;
                // Trimmed before the caret is placed at the end of the remaining text.
                txtNarration.Text = txtNarration.Text.Trim();
                if (txtNarration.Text == "")
                {
                    txtNarration.SelectionStart = 0;
                    txtNarration.Focus();
                }
                else
                {
                    txtNarration.SelectionStart = txtNarration.Text.Length;
                    txtNarration.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region other IndexChanged
        /// <summary>
        /// 1)If the table is filled earlier , it is supposed to clear
        /// 2)WILL NOT ENTER INSIDE THIS CONDITION ONLY during
        ///       current ledger balance label gets filled
        ///       if index will be -1
        /// 3)Set the currentbalance corresponding to ledger and
        ///       purchase transactions
        /// 4)If any selectedvalue set to combo then chek datatype
        /// 5)Then find view of ledger with id is combovalue and find currency
        ///        by checking ledgerview currencyid
        /// 6)Finaly set value of Currency in cmbCurrency_
        ///         set the order no into ordercombo with ledgerid
        /// </summary>
        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            // OrderClear runs on every change, even when the index becomes -1.
            try
            {
                //1)If the table is filled earlier , it is supposed to clear
                OrderClear();

                //2)WILL NOT ENTER INSIDE THIS CONDITION ONLY during
                //   current ledger balance label gets filled
                //   if index will be -1
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    //3)Set the currentbalance corresponding to ledger and
                    //  purchase transactions
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);

                    // Filled only for a real ledger id below.
                    AccountLedgerInfo InfoAccountLedger = new AccountLedgerInfo();
                    //4)If any selectedvalue set to combo then chek datatype
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // While binding, the value or text can be the DataRowView type name
                        // instead of an id. Those passing values are skipped so no lookup runs
                        // with them.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            //5)Then find view of ledger with id is combovalue and find currency
                            //  by checking ledgerview currencyid
                            InfoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());

                            //6)Finaly set value of Currency in cmbCurrency_
                            cmbCurrency.SelectedValue = InfoAccountLedger.CurrencyId;

                            //    set the order no into ordercombo with ledgerid
                            FillOrderCombo(cmbCashOrParty.SelectedValue.ToString());
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// When an order is selected (and not while the combo is being filled)
        /// the order details are filled to the grid
        /// </summary>
        private void cmbOrderNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while FillOrderCombo binds the list.
                if (!isOrderFil)
                {
                    // A null or empty value means no order is chosen.
                    if ((cmbOrderNo.SelectedValue == null ? "" : cmbOrderNo.SelectedValue.ToString()) != "")
                    {
                        // Skips the type name seen during binding, as in the ledger handler.
                        if (cmbOrderNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbOrderNo.Text != "System.Data.DataRowView")
                        {
                            // Set before filling, so a later order clear (Leave or OrderClear)
                            // knows to drop these rows.
                            isFromOrder = true;
                            FillOrderDetails();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region quiting and Closing

        /// <summary>
        /// Calls method to do something when closing the form.
        /// isFormClosing is used to avoid opening the godown and batch popup
        /// while this form is closing
        /// </summary>
        private void frmMaterialReceipt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Flags the close first, so the popup cannot open, then hands control back to the
            // caller.
            try
            {
                //1)Closing mode to on
                isFormClosing = true;

                //2)Do something before clearing
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Key Events

        /// <summary>
        /// Moves the focus between Clear, Delete and Close buttons
        /// with Tab, Right and Left keys
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab and Right move Clear → Delete (when enabled) → Close; Left moves back Close →
            // Delete → Clear. After moving focus false is returned; other keys go to the base
            // handling.
            if (keyData == Keys.Tab || keyData == Keys.Right)
            {
                if (btnClear.Focused)
                {
                    if (btnDelete.Enabled)
                    {
                        btnDelete.Focus();
                    }
                    else
                    {
                        btnClose.Focus();
                    }
                    // Focus is moved by code, so the key is reported as not processed.
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClose.Focus();
                    return false;
                }
                else
                {
                    // Normal Tab or Right handling elsewhere on the form, reported as handled.
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else if (keyData == Keys.Left)
            {
                if (btnClose.Focused)
                {
                    if (btnDelete.Enabled)
                    {
                        btnDelete.Focus();
                    }
                    else
                    {
                        btnClear.Focus();
                    }
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClear.Focus();
                    return false;
                }
                else
                {
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else
            {
                // Every other key gets the base handling and is reported as not processed.
                base.ProcessDialogKey(keyData);
                return false;
            }
        }

        ///<summary>
        ///1)Back will shift to cmb_cash_or_party
        ///2)Return will shift to cmb_Currency or the grid
        ///3)Spece will pop a dropdown for combo
        ///</summary>
        private void cmbOrderNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard movement from the order combo.
            try
            {
                //1)If back press and caret position is at starting then the cursor will shift to
                //cmb_cash_or_party
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace always returns to cash/party, whatever the caret position.
                    cmbCashOrParty.Focus();
                }
                //2)Return will shift to cmb_Currency
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter skips a disabled currency combo and goes straight into the grid.
                    if (cmbCurrency.Enabled == true)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        // Selects the first row's product cell, which always exists.
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                //3)Spece will pop a dropdown for combo
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        ///<summary>
        ///1)To handle the back key
        /// If back key is pressed and the position of the caret
        ///        is at the beginning or the text is empty, then the cursor
        ///        has to shift to narration text
        ///2)Return will shift to txtLRNo
        /// </summary>
        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard movement from the transportation box.
            try
            {
                //1)To handle the back key
                // If back key is pressed and the position of the caret
                // is at the beginning, then the cursor
                // has to shift to txtNarration
                // If the text is empty
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace goes back only from an empty box or with the caret at the start,
                    // so normal deleting still works.
                    if (txtTransportation.Text.Trim() == "" || txtTransportation.SelectionStart == 0)
                    {
                        txtNarration.Focus();
                        txtNarration.SelectionStart = 0;
                        txtNarration.SelectionLength = 0;
                    }
                }
                //2)Return will shift to txtLRNo
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter moves on to the LR number with the caret at its start.
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        ///<summary>
        ///1)To handle the back key
        /// If back key is pressed and the position of the caret
        ///        is at the beginning or the text is empty, then the cursor
        ///        has to shift to transportation text
        ///2)Return will shift to btnSave
        /// </summary>
        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //1)To handle the back key
                // If back key is pressed and the position of the caret
                // is at the beginning, then the cursor
                // has to shift to txtTransportation
                // If the text is empty
                if (e.KeyCode == Keys.Back)
                {
                    // Same rule as transportation: back only from an empty box or the start.
                    if (txtLRNo.Text.Trim() == "" || txtLRNo.SelectionStart == 0)
                    {
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }
                }
                //2)for enter btnsave
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter ends the header fields on the Save button.
                    btnSave.Focus();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Back key at the beginning of the narration moves to the grid
        /// </summary>
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start of the narration goes back into the grid.
                if (e.KeyCode == Keys.Back)
                {
                    // An empty text or a caret at position 0 leaves the narration.
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        // RowCount - 1 is the new-entry row; its amount cell is selected.
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Two successive Enter keys in the narration move to transportation
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Counts Enter presses; the narration is multiline, so a single Enter still starts
                // a new line.
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou++;
                    // The second Enter in a row moves on. Example: Enter, "a", Enter gives counts
                    // 1, 0, 1 and no move; Enter, Enter moves to transportation.
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }
                }
                else
                {
                    // Any other key restarts the count.
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter on the last empty row of the grid moves to narration
        /// </summary>
        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter leaves the grid only from its last, new-entry row.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        // Requires at least one other row and the new-entry row to be current as
                        // the last row.
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            // Leaves when the entry row's amount is empty while its product cell
                            // is current, or when its amount cell is current.
                            if (((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"]) || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
                            {
                                txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves to the next enabled control after the date
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter from the date moves to the first enabled control of ledger, order,
                // currency, else the grid.
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (cmbOrderNo.Enabled)
                    {
                        cmbOrderNo.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Navigation for cash or party combo, Alt+C opens a new ledger
        /// </summary>
        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace goes back to the date only from an empty ledger text or with the caret
                // at the start.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCashOrParty.Text.Trim() == "" || cmbCashOrParty.SelectionStart == 0)
                    {
                        txtDate.Focus();
                        txtDate.SelectionStart = 0;
                        txtDate.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter skips disabled combos, as from the date.
                    if (cmbOrderNo.Enabled)
                    {
                        cmbOrderNo.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }

                // Alt+C sends F10 and then runs the new-ledger button handler as if clicked.
                if (e.Alt && e.KeyCode == Keys.C)
                {
                    // Sent before the new-ledger form opens.
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Navigation for currency combo
        /// </summary>
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace from an empty currency text or the start goes back to the order combo.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCurrency.Text.Trim() == "" || cmbCurrency.SelectionStart == 0)
                    {
                        cmbOrderNo.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter always goes into the grid at its first row.
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save returns to the LR number with the caret at its start.
                if (e.KeyCode == Keys.Back)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace returns to Delete when enabled, else to Clear.
        /// </summary>
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                {
                    btnDelete.Focus();
                }
                else
                {
                    btnClear.Focus();
                }
            }
        }

        /// <summary>
        /// Backspace on Delete returns to Clear.
        /// </summary>
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }

        /// <summary>
        /// Backspace on Clear returns to Save.
        /// </summary>
        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        /// <summary>
        /// Backspace on Close returns to Delete when enabled, else to Clear.
        /// </summary>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                {
                    btnDelete.Focus();
                }
                else
                {
                    btnClear.Focus();
                }
            }
        }

        /// <summary>
        /// Shortcut handling for form closing(Escape), Save(ctrl+s),
        /// delete(ctrl+d) and remove row(alt+d)
        /// </summary>
        private void frmMaterialReceipt_KeyDown(object sender, KeyEventArgs e)
        {
            // Form-wide shortcuts, seen first because KeyPreview is on.
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // The message-box setting decides whether confirmations are asked; every
                    // confirmation on this form checks it the same way.
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                            DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            Close();
                        }
                    }
                    else
                    {
                        Close();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    //run the leave validation of the focused control first
                    if (txtDate.Focused)
                    {
                        // Ctrl+S does not move focus, so the focused field's Leave check is run
                        // here first; otherwise unchecked date or combo text would reach
                        // EverythingOk.
                        txtDate_Leave(sender, e);
                    }
                    else if (cmbOrderNo.Focused)
                    {
                        cmbOrderNo_Leave(sender, e);
                    }
                    else if (cmbCashOrParty.Focused)
                    {
                        cmbCashOrParty_Leave(sender, e);
                    }
                    else if (cmbCurrency.Focused)
                    {
                        cmbCurrency_Leave(sender, e);
                    }
                    // Saves through the same path as the Save button.
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D works only while a saved receipt is loaded, which is when Delete is
                    // enabled.
                    if (btnDelete.Enabled)
                    {
                        btnDelete_Click(sender, e);
                    }
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D sends F10 and then calls the remove handler.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs linkArgs = new LinkLabelLinkClickedEventArgs(link);
                    // The link argument is only built to fit the handler's signature; the handler
                    // does not read it.
                    lnklblRemove_LinkClicked(sender, linkArgs);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region buttoncloseclick and Checking tab ordering

        /// <summary>
        /// Removes the current row of the grid and recalculates the total
        /// </summary>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Needs a selected cell and a current row; when the current cell is in the check
                // column nothing happens.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    // Clicks that land on the marker column are ignored.
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // With data rows present RemoveRow handles the current row; a single row
                        // is the new-entry row alone.
                        if (dgvProduct.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                    DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                                else
                                {
                                    dgvProduct.Focus();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            // The entry row is cleared only when a product name was filled in.
                            if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
                            {
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                        DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvProduct.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvProduct.Rows.Clear();
                                }
                            }
                        }

                        //calculate total amt
                        decimal dclTotal = 0;
                        // The total is recalculated after any removal, skipping rows marked "x".
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) != "x")
                            {
                                if (row.Cells["amount"].Value != null)
                                    if (row.Cells["amount"].Value.ToString() != "")
                                    {
                                        dclTotal = dclTotal + decimal.Parse(row.Cells["amount"].Value.ToString());
                                    }
                            }
                        }

                        // Rounded and shown in the same format as CalcTotalAmt.
                        dclTotal = Math.Round(dclTotal, 4);
                        lblTotal.Text = dclTotal.ToString() + " " + cmbCurrency.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Close button raised .
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">eventargs</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which hands control back to the caller form.
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                    DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }


        /// <summary>
        /// Save button click operation handling
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">eventargs</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save path: commit the pending edit, apply the receipt count limit, handle a closed
            // year, validate, confirm, check privilege, save, then close or clear.
            try
            {
                bool isOk = true;
                // Dropping the current cell and ending the edit commits the value being typed, so
                // CellValueChanged and CellEndEdit run before validation.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtblbill = new DataTable();
                dtblbill = SPMaterialReceiptMaster.MaterialReceiptMasterViewAll();
                // When the form was not opened by another form, saving is refused once 30 or more
                // receipts are stored.
                if (isFromOther == false && dtblbill.Rows.Count >= 30)
                {
                    isOk = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                if (isOk == true)
                {
                    // A closed year can be reopened on the spot; No stops the save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP SPFinYear = new FinancialYearSP();
                            // Changes the stored status of the financial year.
                            SPFinYear.FinancialYearchangeStatus(false);
                            isOk = true;
                        }
                        else
                        {
                            isOk = false;
                        }
                    }

                    if (isOk == true)
                    {
                        //1)Special condition check
                        if (EverythingOk())
                        {
                            //ask if the user wants to save
                            if (SettingsInfo._messageBox)
                            {
                                // Wording follows the mode: "save" for a new receipt, "update" for
                                // an edit.
                                if (DravitroMessage.Show("Do you want to " + (strMaterialReceiptIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                    DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    // The privilege asked for is Add for a new receipt and Edit
                                    // for an update.
                                    if (checkuserprivilege.CheckPrivilage("Material Receipt", strMaterialReceiptIdToEdit == "" ? "Add" : "Edit"))
                                    {
                                        //This function will decide whether to use Edit or Save
                                        SaveOrEdit();
                                        if (cbxPrint.Checked)
                                        {
                                        }
                                        //clear all controllers if not called from other forms
                                        if (isSaved && isFromOther)
                                        {
                                            // Opened by another form: closing refreshes that form
                                            // through CheckWhenQuiting.
                                            Close();
                                        }
                                        else if (isSaved)
                                        {
                                            // A failed save leaves isSaved false, so the entry
                                            // stays on screen.
                                            ClearMaterialReceipt();
                                            dtblGdnAndBthDetails = new DataTable();
                                        }
                                    }
                                    else
                                    {
                                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                    }
                                }
                            }
                            else
                            {
                                if (checkuserprivilege.CheckPrivilage("Material Receipt", strMaterialReceiptIdToEdit == "" ? "Add" : "Edit"))
                                {
                                    //This function will decide whether to use Edit or Save
                                    SaveOrEdit();
                                    if (cbxPrint.Checked)
                                    {
                                    }
                                    //clear all controllers if not called from other forms
                                    if (isSaved && isFromOther)
                                    {
                                        Close();
                                    }
                                    else if (isSaved)
                                    {
                                        ClearMaterialReceipt();
                                        dtblGdnAndBthDetails = new DataTable();
                                    }
                                }
                                else
                                {
                                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Ccancel button click operation handling
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">eventargs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Same closed-year check as Save before cancelling.
                bool isOk = true;
                // A closed year must be reopened first, or nothing happens.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP SPFinYear = new FinancialYearSP();
                        SPFinYear.FinancialYearchangeStatus(false);
                        isOk = true;
                    }
                    else
                    {
                        isOk = false;
                    }
                }
                if (isOk == true)
                {
                    //ask if the user wants to cancel
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to cancel?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                        DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            CancelMaterialReceipt();
                        }
                    }
                    else
                    {
                        CancelMaterialReceipt();
                    }

                }
            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("MR40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }


        /// <summary>
        /// Delete button click operation handling
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">eventargs</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Same closed-year check as Save before deleting.
                bool isOk = true;
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP SPFinYear = new FinancialYearSP();
                        SPFinYear.FinancialYearchangeStatus(false);
                        isOk = true;
                    }
                    else
                    {
                        isOk = false;
                    }
                }
                if (isOk == true)
                {
                    //ask if the user wants to delete
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                       DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            // Deleting needs the Delete privilege.
                            if (checkuserprivilege.CheckPrivilage("Material Receipt", "Delete"))
                            {
                                DeleteMaterialReceipt();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Material Receipt", "Delete"))
                        {
                            DeleteMaterialReceipt();
                        }
                        else
                        {
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// Clear button click operation handling
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">eventargs</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets for a new receipt and closes caller forms if any were set.
            ClearMaterialReceipt();
            // Replaced after ClearMaterialReceipt, so no splits of the old receipt survive.
            dtblGdnAndBthDetails = new DataTable();
        }

        /// <summary>
        /// Search button click operation handling
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">eventargs</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Opens the product popup; this form stays disabled while it is open.
            SearchProduct();
        }

        /// <summary>
        /// Used to open account ledger form from this form.
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Eventargs</param>
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening the ledger form needs the Account Ledger privilege.
                if (checkuserprivilege.CheckPrivilage("Account Ledger", ""))
                {
                    //Take current ledger Id and store.
                    //This will be used when returning from account ledger.
                    //because the if the account ledger is closed without creating account ledger
                    //then balance will be null.If any value is in balnce then no need of this.
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // Kept so DoWhenReturningFromAccountLedgerForm can restore this ledger if
                        // no new one comes back.
                        strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
                    }
                    else
                    {
                        strOldLedgerId = "";
                    }

                    // The ledger form opens in the same MDI parent and receives this form so it
                    // can call back on return.
                    frmAccountLedger objfrmAccountLedger = new frmAccountLedger();
                    objfrmAccountLedger.MdiParent = MdiParent;
                    objfrmAccountLedger.CallThisFormFromMaterialReceipt(this);
                    // Stays disabled until the ledger form calls
                    // DoWhenReturningFromAccountLedgerForm.
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                // Enabled again on error, so the form is not left disabled.
                Enabled = true;
                DravitroMessage.Show("MR43" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region dgvPro CellValueChanged

        /// <summary>
        /// It is used to make the calculation after any action if happened
        /// otherwise it work fine by default.
        /// </summary>
        /// <param name="sender">dgvProduct</param>
        /// <param name="e">Datagridview Eventargs</param>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells (index -1) are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // CellEndEdit turns this off while it resets a row's cells.
                    if (isValueChange)
                    {
                        ProductInfo InfoProduct = new ProductInfo();
                        ProductDetailsInfo InfoProductDetails = new ProductDetailsInfo();
                        string strPrdCode = "", strPrdName = "", strUnt = "", strUntRte = "";
                        // The unit conversion starts at 1, so it changes nothing unless a unit
                        // lookup runs.
                        decimal dclQty = 0, dclFreeQty = 0, dclRte = 0, dclAmt = 0, dclUntCon = 1;
                        //incresed when value not empty
                        int intRwCtr = 0;

                        //getvalue

                        try
                        {
                            // Each read has its own try: a null or unparsable cell throws and the
                            // count is not raised. For name, free quantity, quantity, rate and
                            // amount the cell is also reset to "" or "0", which raises this
                            // handler again. intRwCtr adds one for each of six facts: code
                            // present, name non-empty, quantity or free non-zero, quantity unit
                            // with a name, rate unit with a name, rate non-zero or quantity zero.
                            strPrdCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();

                            intRwCtr++;
                        }
                        catch
                        {
                        }
                        try
                        {
                            strPrdName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (strPrdName != "")
                            {
                                intRwCtr++;
                            }
                        }
                        catch
                        {
                            // A null name becomes "" so later reads succeed.
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }

                        // Free quantity is read only when the setting is on; otherwise it stays 0.
                        if (SettingsInfo._freeQuantity)
                        {
                            try
                            {
                                dclFreeQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch
                            {
                                // An unparsable free quantity becomes "0".
                                dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                            }
                        }

                        try
                        {
                            // Quantity is parsed with the current culture.
                            dclQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            // Free units alone also count. Example: quantity 0 with free 2 counts.
                            if (dclQty != 0 || dclFreeQty != 0)
                            {
                                intRwCtr++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }

                        try
                        {
                            // The unit counts only once the product name is set.
                            strUnt = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            if (strPrdName != "")
                            {
                                intRwCtr++;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            strUntRte = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            if (strPrdName != "")
                            {
                                intRwCtr++;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // An empty rate throws and resets the cell to "".
                            dclRte = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // Rate counts when non-zero, or whenever the quantity is zero.
                            // Example: quantity 0 and rate 0 counts; quantity 5 and rate 0 does
                            // not.
                            if (dclRte != 0 || dclQty == 0)
                            {
                                intRwCtr++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }

                        try
                        {
                            // Amount is not counted for completeness; it is only parsed so a bad
                            // value is cleared.
                            dclAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }

                        //update datarowadd to update and datarowremove to update in rowheadercell event
                        if (isRemove == false)
                        {
                            // A count of six marks a complete row, and its markers are cleared. An
                            // untouched entry row (count 0) stays unmarked. Anything else gets "+"
                            // in the header, which EverythingOk reports, and "x" in check, which
                            // totals and saving skip. Example: code, name, quantity 5, both units
                            // and rate 0 give 5 and a flagged row.
                            if (intRwCtr == 6 || (intRwCtr == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                // "+" and "x" are written together; each reader uses one of them.
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "+";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                        }

                        //set product details to product
                        if (strPrdCode != "")
                        {
                            // Product and branch details are looked up only when there is a code;
                            // otherwise empty objects are used.
                            InfoProduct = SPProduct.ProductView(strPrdCode);
                            InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strPrdCode);
                        }

                        //calculation using above information
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            // Product change: the name and the unit list are refreshed for this
                            // row.
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = InfoProduct.ProductName;
                            // Fills the row's unit combos for the product.
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strPrdCode, e.RowIndex);

                            //change Readonly when batch and godown is enable
                            //will be update after godown and batch
                            if (strPrdCode != "")
                            {
                                // Cells stay editable only when batches do not apply (product not
                                // batch-enabled or batches off), godowns are not kept, and the
                                // batch cell is not "y". The Details button is then read-only.
                                if ((!InfoProductDetails.AllowBatch || !SettingsInfo._maintainBatch) &&
                                    !SettingsInfo._maintainGodown &&
                                    ((dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) != "y"))
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["godownOrBatch"].ReadOnly = true;
                                }
                                else
                                {
                                    // Otherwise quantity, rate and units come from the Details
                                    // popup, which CellClick opens only for read-only quantities.
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = true;
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            // Choosing a quantity unit converts the quantity into the product's
                            // own unit.
                            if (strUnt != "")
                            {
                                // Conversion rate of the chosen unit for this product.
                                dclUntCon = SPUnitConversion.UnitConversionRateView(strPrdCode, strUnt);

                                if (dclQty != 0)
                                {
                                    // Quantity is divided by the conversion, and amount becomes
                                    // quantity × rate ÷ conversion, rounded to four places.
                                    // Example: quantity 12, rate 3 and conversion 4 give quantity
                                    // 3 and amount 9.
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = dclQty / dclUntCon;
                                    dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dclQty * dclRte) / dclUntCon, 4);
                                }

                                // The unit goes back to the product's own unit, which raises this
                                // handler once more for this column.
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = InfoProduct.UnitId;

                                if (SettingsInfo._freeQuantity)
                                {
                                    if (dclFreeQty != 0)
                                    {
                                        // Free units are converted the same way. Example: free 8
                                        // at conversion 4 becomes 2.
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = dclFreeQty / dclUntCon;
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // Only a rate unit other than the product's own is converted; the
                            // back-set below does not convert again.
                            if (strUntRte != "")
                                if (strUntRte != InfoProduct.UnitId)
                                {
                                    // A zero rate has nothing to convert, and only the unit is
                                    // reset.
                                    if (dclRte != 0)
                                    {
                                        dclUntCon = SPUnitConversion.UnitConversionRateView(strPrdCode, strUntRte);

                                        // Rate is multiplied by the conversion, and amount becomes
                                        // quantity × rate × conversion. Example: rate 2,
                                        // conversion 6 and quantity 5 give rate 12 and amount 60.
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = dclRte * dclUntCon;
                                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dclQty * dclRte * dclUntCon, 4);
                                    }

                                    // Back to the product's unit; the check above stops a second
                                    // conversion.
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = InfoProduct.UnitId;

                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            // Editing a saved row: free units cannot go below what is already
                            // used, given in column 1 of the used quantity result.
                            if (strMaterialReceiptIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    // Used quantities of this details-1 row.
                                    DataTable dtblUsedQty = SPMaterialReceiptDetails1.MaterialReceiptUsedQtyGetByreceiptDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    // Example: 3 used and 1 typed sets the cell back to 3.
                                    if (dclFreeQty < decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString()))
                                    {
                                        dclFreeQty = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString());
                                    }
                                }
                            }

                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            //This will be used in side edit mode.
                            //Here need to check negative value
                            if (strMaterialReceiptIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    // Used quantities of this saved row; column 0 is the paid
                                    // quantity.
                                    DataTable dtblUsedQty = SPMaterialReceiptDetails1.MaterialReceiptUsedQtyGetByreceiptDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    // Quantity cannot go below what is used. Example: 6 used and 4
                                    // typed sets the cell to 6 and the amount is computed with 6.
                                    if (dclQty < decimal.Parse(dtblUsedQty.Rows[0].ItemArray[0].ToString()))
                                    {
                                        dclQty = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[0].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = dclQty;
                                    }
                                }
                            }

                            // Amount is quantity × rate, rounded to four places. Example: 2.5 ×
                            // 1.333 gives 3.3325.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dclQty * dclRte, 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            // Same formula when the rate changes.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dclQty * dclRte, 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // Any amount change updates the total label.
                            CalcTotalAmt();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region datagridview cell endedit,begin,rowadded,cellclick


        //34
        ///<summary>
        /// To set the value after edit in dgview product combo.

        /// It can be used for splditting this module
        /// </summary>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the floating combo's product into the cell and, on a real change, resets the
            // row for the new product.
            try
            {
                // Uses the grid's current cell, which is the cell that just ended editing.
                if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                {
                    // The product picked in the floating combo becomes the cell value, raising
                    // CellValueChanged with the new code.
                    dgvProduct.CurrentCell.Value = mcmbObj.SelectedValue;
                    DataTable dt = (DataTable)mcmbObj.DataSource;
                    // Row height goes back to the template and the combo hides.
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;

                    // Only a real change of product resets the row; picking the same product again
                    // keeps it as it is.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                // Godown and batch rows are kept only for products other than the
                                // one the row held before this edit. Quotes are doubled so the code
                                // fits the Select filter.
                                DataRow[] dr = dtblGdnAndBthDetails.Select("prdCode <>'" + strPrdToClear.Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet DS = new DataSet();
                                    DS.Merge(dr);
                                    dtblGdnAndBthDetails = DS.Tables[0];
                                }
                                else
                                {
                                    // Clearing rows keeps the columns, so later filters on prdCode
                                    // still work.
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }

                        //value changed has to be disable
                        isValueChange = false;

                        // No product means no rate.
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            // Purchase rate of the chosen product.
                            decimal dclBak = decimal.Parse(SPProduct.ProductRateForPurchase(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()).ToString());
                            // The purchase rate is used when the rate cell is empty or the
                            // purchase rate is non-zero; a zero purchase rate keeps a rate already
                            // typed. Example: typed 5 and purchase rate 0 keeps 5.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" || dclBak != 0)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = dclBak.ToString();
                            }

                        }
                        // Batch flag, quantity, free units and order line are reset for the new
                        // product.
                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        //add the details to remove
                        if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                        {
                            // The old saved row is queued for deletion; with detailsId cleared
                            // below the row is saved as a new details-1 row.
                            strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }

                        // The reference flag is cleared too, so RemoveRow treats the row as
                        // unsaved.
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        //valuechange must be enable after
                        isValueChange = true;
                        // Set after value changes are enabled again, so CellValueChanged runs for
                        // the amount and updates the total.
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //35
        ///<summary>
        /// To show multicombo when edit in dgvProduct table.

        /// It can be used for splditting this module
        /// </summary>
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only while the grid itself has focus and the product column is being edited.
                if (dgvProduct.Focused && dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                {
                    //replace multicombo in place of productcode
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    // The column takes the combo's width so the combo covers the cell.
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;

                    // Grid-relative position, matching where the combo was added in
                    // CommonInitialSettings.
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;

                    // The combo is shown and filled with all products of the branch.
                    mcmbObj.Visible = true;
                    //productcombobox should have a data table which is to be checked in the end
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");

                    //When cell has value set that to selection of multicombo
                    if (dgvProduct.CurrentCell.Value != null)
                    {
                        if (dgvProduct.CurrentCell.Value.ToString() != "")
                        {
                            // Preselects the product already in the cell.
                            mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                        }
                    }

                    //for onchanged event , if same product is selected dont do anything
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR46:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //36
        /// <summary>
        /// 1)To add within code , thus if it is added manually than
        /// every action will be made by this application will be
        /// showing as manual entered row added
        /// 2)Set not contain valu for symbols
        /// 3)Set value for rowcheader
        /// 4)isRemove is used to avoid  updation of header reaming in this level
        /// </summary>
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // isRemove is raised around the cell writes below, so the CellValueChanged they raise
            // does not mark the new row with "+" and "x".
            try
            {
                //1)To add within code , thus if it is added manually than
                //every action will be made by this application will be
                //showing as manual entered row added
                isRemove = true;

                //2)Set not contain valu for symbols
                dgvProduct["check", e.RowIndex].Style.BackColor = System.Drawing.Color.FromName("Control");

                //3)Set value for rowcheader
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";

                //4)isRemove is used to avoid  updation of header reaming in this level
                isRemove = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR47:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <sidentails>
        ///godownOrBatch event belongs to opening popup with current groupby grid
        /// with a particular id of current product and then rate,qty, free qty
        /// are filled here
        /// 1)Focus to add product if the column index is that column is pressed
        /// 2)Productcode must not be empty in that row
        /// 3)Readonly qty is necessary
        /// 3)Remark the current row and pass the productcode and group by
        /// grid to the popup
        /// </sidentails>
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells are ignored.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")//1)Focus to add product if the column index is that column is pressed
                    {
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")//2)Productcode must not be empty in that row
                        {
                            //3)Readonly qty is necessary
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)//3)Readonly qty is necessary
                            {
                                //3)Remark the current row and pass the productcode and group by *
                                //grid to the popup               	
                                inCurrentRowIndex = e.RowIndex;
                                // The row index is kept before opening, so the popup's callback
                                // writes back to this row. Rows with editable quantities take
                                // their values directly and never open the popup.
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MR53:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region dgvProduct Scroll and cmbCurrencyIndexChange

        /// <summary>
        /// Used to make disappear the multicombo while scroll
        /// </summary>
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The floating combo is placed by cell position, so it is hidden on scroll rather than
            // left over the wrong cell.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }

        ///<summary>
        ///calculate total amount if currency is changed
        ///calculate total amt method is used here
        ///</summary>
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            //calculate total amt
            CalcTotalAmt();
        }

        #endregion
    }
}
