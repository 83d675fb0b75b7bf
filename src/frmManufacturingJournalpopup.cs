/*
 * Lets the user split one product's quantity across go-down and batch rows in a popup grid, then
 * hands those rows back to the manufacturing journal form. The journal calls
 * CallFromManufacturingJounral, which shows the form. Showing it runs Load, which sets up columns
 * and go-down lists, and the passed rows are then copied into the grid. Each edit is committed at
 * once, so dgvDetails_CellValueChanged runs as the user types: it checks the row with
 * OkRowChecking, works out the amount, copies row 0's rate to the other rows and drives the batch
 * list and dates. Save runs EverythingOk, fills the shared DataTable and closes, and FormClosing
 * passes the table back through CheckWhenQuiting. Flags such as isToSet, isRemove, isForeach,
 * isdontExecute and listFcz suppress handler work while the code itself is changing cells.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Popup form with one editable grid row per go-down and batch share of a product's quantity.
    /// It holds a reference to the journal form that opened it so it can return the rows on close.
    /// </summary>
    internal class frmManufacturingJournalpopup : System.Windows.Forms.Form
    {

        #region Controls

        /// <summary>
        /// Container for designer components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Link label that removes or clears the current grid row; Alt+D on the form triggers the
        /// same handler.
        /// </summary>
        private System.Windows.Forms.LinkLabel btnRemove;
        /// <summary>
        /// Entry grid whose columns are, in order, check, godown, batch, mfd, expd, qty, rate,
        /// unit, amount and the hidden id. Code looks cells up by these column names, so renaming a
        /// column breaks those lookups.
        /// </summary>
        private dgv.DataGridViewEnter dgvDetails;
        /// <summary>
        /// Batch pick list, shown just below the batch cell being edited. Enter, a click or a
        /// double-click copies its selection into the grid.
        /// </summary>
        private System.Windows.Forms.ListBox lstbxBatch;
        /// <summary>
        /// Read-only status column in red bold text; OkRowChecking writes "x" here for a row with
        /// invalid entries and "" for a valid one.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewComboBoxColumn godown;
        private System.Windows.Forms.DataGridViewTextBoxColumn batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn mfd;
        private System.Windows.Forms.DataGridViewTextBoxColumn expd;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        /// <summary>
        /// Hidden column holding the id of a row that came from the journal; Save copies it back,
        /// and EverythingOk records it when a marked row is dropped.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn id;

        #endregion

        #region Designer

        /// <summary>
        /// Standard designer dispose: components is disposed only on an explicit Dispose call, then
        /// the base form cleans up its controls.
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
        /// Builds the controls and wires every event handler used below. KeyPreview is on, so the
        /// form's KeyDown sees Escape, Ctrl+S and Alt+D before the focused control does. The grid
        /// disallows user row deletion, and rows are removed only through the Remove link or
        /// EverythingOk.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManufacturingJournalpopup));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lstbxBatch = new System.Windows.Forms.ListBox();
            this.dgvDetails = new dgv.DataGridViewEnter();
            this.check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.godown = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.batch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mfd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemove = new System.Windows.Forms.LinkLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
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
            this.panel1.Size = new System.Drawing.Size(772, 31);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lstbxBatch);
            this.panel2.Controls.Add(this.dgvDetails);
            this.panel2.Controls.Add(this.btnRemove);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(772, 295);
            this.panel2.TabIndex = 10;
            // 
            // lstbxBatch
            // 
            this.lstbxBatch.FormattingEnabled = true;
            this.lstbxBatch.Location = new System.Drawing.Point(184, 31);
            this.lstbxBatch.Name = "lstbxBatch";
            this.lstbxBatch.Size = new System.Drawing.Size(150, 95);
            this.lstbxBatch.TabIndex = 36456460;
            this.lstbxBatch.TabStop = false;
            this.lstbxBatch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstbxBatch_MouseClick);
            this.lstbxBatch.DoubleClick += new System.EventHandler(this.lstbxBatch_DoubleClick);
            this.lstbxBatch.SelectedValueChanged += new System.EventHandler(this.lstbxBatch_SelectedValueChanged);
            this.lstbxBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstbxBatch_KeyDown);
            // 
            // dgvDetails
            // 
            this.dgvDetails.AllowUserToDeleteRows = false;
            this.dgvDetails.AllowUserToResizeRows = false;
            this.dgvDetails.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.godown,
            this.batch,
            this.mfd,
            this.expd,
            this.qty,
            this.rate,
            this.unit,
            this.amount,
            this.id});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetails.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetails.Location = new System.Drawing.Point(12, 10);
            this.dgvDetails.MultiSelect = false;
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.RowHeadersVisible = false;
            this.dgvDetails.Size = new System.Drawing.Size(748, 210);
            this.dgvDetails.TabIndex = 0;
            this.dgvDetails.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDetails_CellBeginEdit);
            this.dgvDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDetails_KeyDown);
            this.dgvDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_RowEnter);
            this.dgvDetails.Leave += new System.EventHandler(this.dgvDetails_Leave);
            this.dgvDetails.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDetails_CurrentCellDirtyStateChanged);
            this.dgvDetails.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellEndEdit);
            this.dgvDetails.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellValueChanged);
            this.dgvDetails.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvDetails_Scroll);
            this.dgvDetails.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDetails_EditingControlShowing);
            this.dgvDetails.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvDetails_KeyUp);
            this.dgvDetails.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellEnter);
            // 
            // check
            // 
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            this.check.DefaultCellStyle = dataGridViewCellStyle2;
            this.check.FillWeight = 45.68528F;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            // 
            // godown
            // 
            this.godown.HeaderText = "Go-down";
            this.godown.Name = "godown";
            this.godown.Width = 150;
            // 
            // batch
            // 
            this.batch.HeaderText = "Batch";
            this.batch.Name = "batch";
            this.batch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.batch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.batch.Width = 150;
            // 
            // mfd
            // 
            this.mfd.HeaderText = "MFD";
            this.mfd.Name = "mfd";
            // 
            // expd
            // 
            this.expd.HeaderText = "EXPD";
            this.expd.Name = "expd";
            // 
            // qty
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qty.DefaultCellStyle = dataGridViewCellStyle3;
            this.qty.FillWeight = 106.7893F;
            this.qty.HeaderText = "Quantity";
            this.qty.MaxInputLength = 5;
            this.qty.Name = "qty";
            this.qty.Width = 150;
            // 
            // rate
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rate.DefaultCellStyle = dataGridViewCellStyle4;
            this.rate.FillWeight = 106.7893F;
            this.rate.HeaderText = "Rate";
            this.rate.MaxInputLength = 10;
            this.rate.Name = "rate";
            this.rate.ReadOnly = true;
            this.rate.Width = 150;
            // 
            // unit
            // 
            this.unit.FillWeight = 106.7893F;
            this.unit.HeaderText = "Unit";
            this.unit.Name = "unit";
            this.unit.ReadOnly = true;
            this.unit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unit.Width = 150;
            // 
            // amount
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.amount.DefaultCellStyle = dataGridViewCellStyle5;
            this.amount.FillWeight = 106.7893F;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Width = 150;
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = true;
            this.btnRemove.Location = new System.Drawing.Point(713, 223);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(47, 13);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.TabStop = true;
            this.btnRemove.Text = "Remove";
            this.btnRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnRemove_LinkClicked);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(571, 271);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(96, 15);
            this.panel4.TabIndex = 56;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(571, 247);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(669, 271);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(91, 15);
            this.panel3.TabIndex = 54;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(669, 247);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
            // 
            // frmManufacturingJournalpopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 326);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmManufacturingJournalpopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Go-down and Batch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGodownAndBatchPopUp_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGodownAndBatchPopUp_KeyDown);
            this.Load += new System.EventHandler(this.frmGodownAndBatchPopUp_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Variables

        #region Object Creation

        /// <summary>
        /// Batch lookups: BatchViewAll fills the pick list and BatchViewByName supplies a batch's
        /// MFD and EXPD.
        /// </summary>
        BatchSP SPBatch = new BatchSP();
        /// <summary>
        /// Date helper; CellValueChanged passes MFD and EXPD text through its
        /// DateValidationFunction via a temporary TextBox.
        /// </summary>
        OtherDateValidationFunction objDate = new OtherDateValidationFunction();
        /// <summary>
        /// Fills the go-down combo column and the multi-column go-down combo for a grid cell.
        /// </summary>
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        ProductSP SPProduct = new ProductSP();
        /// <summary>
        /// Product details loaded by product code in InitialSettings; its AllowBatch flag decides
        /// whether the batch columns stay visible.
        /// </summary>
        ProductDetailsInfo InfoProductDetails = new ProductDetailsInfo();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        DeliveryNoteDetails2SP SPDeliveryNoteDetails2 = new DeliveryNoteDetails2SP();
        MaterialReceiptDetails2SP SPMaterialReceiptDetails2 = new MaterialReceiptDetails2SP();

        #endregion

        #region Public Variable Declaration

        /// <summary>
        /// Detail table shared with the journal: the journal's own table is held by reference, Save
        /// rewrites its rows, and CheckWhenQuiting passes it back.
        /// </summary>
        System.Data.DataTable dtblDtls;                           //Datatable to store grid values
        /// <summary>
        /// Text editor of the cell being edited, captured in EditingControlShowing so the key-press
        /// filter can read and rewrite its text.
        /// </summary>
        System.Windows.Forms.DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Product code given by the journal; InitialSettings, the go-down combo fill and Save all
        /// read it, so it must be set before the form is shown.
        /// </summary>
        string strProductCode = "";
        string strDefaultUnitId = "";
        /// <summary>
        /// Default go-down id returned when the go-down column is filled, used for loaded rows
        /// whose go-down is blank.
        /// </summary>
        string strDefaultGdnId = "";
        /// <summary>
        /// Count of ids in strArrOfRemove, advanced once for each stored id.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Ids of journal rows that EverythingOk dropped because they were marked invalid and the
        /// user chose to continue.
        /// </summary>
        string[] strArrOfRemove = new string[100] ;
        /// <summary>
        /// Multi-column go-down picker placed over the go-down cell while it is edited;
        /// InitialSettings replaces this instance with one added to the grid's controls.
        /// </summary>
        MultiColumnComboBox mcmbObj = new MultiColumnComboBox();
        /// <summary>
        /// True only while Show runs inside DoWhenComingFromOtherForm; while set, OkRowChecking
        /// marks nothing, so rows are not flagged during Load.
        /// </summary>
        bool isToSet = false;
        /// <summary>
        /// Unit id of the last loaded row; RowEnter writes it into the unit cell of each row the
        /// user enters.
        /// </summary>
        string unitId = "";
        /// <summary>
        /// Rate parsed from the last loaded row, 0 when empty or non-numeric; RowEnter writes it
        /// into the rate cell of each row entered.
        /// </summary>
        decimal dcRate = 0;
        /// <summary>
        /// Total quantity of the rows passed in; EverythingOk requires the grid's quantities to add
        /// up to this value before saving.
        /// </summary>
        decimal dcQty = 0;
        /// <summary>
        /// Set only when opened by the journal; CheckWhenQuiting returns the table only in that
        /// case.
        /// </summary>
        bool isFromJounral = false;
        /// <summary>
        /// Set around the clearing of a row's check cell so the nested OkRowChecking call doesn't
        /// put "x" back into a row just emptied.
        /// </summary>
        bool isRemove = false;
        string strUnitPerQtyId = "";
        string strUnitPerRateId = "";
        /// <summary>
        /// Quantity parsed by the latest OkRowChecking call; CellValueChanged multiplies it by
        /// dRate to get the row's amount.
        /// </summary>
        decimal dQty = 0;
        /// <summary>
        /// Rate parsed by the latest OkRowChecking call, paired with dQty for the amount.
        /// </summary>
        decimal dRate = 0;
        /// <summary>
        /// Set while CellValueChanged copies row 0's rate to the other rows, so the nested
        /// CellValueChanged calls those writes cause skip the copy loop.
        /// </summary>
        bool isForeach = false;
        /// <summary>
        /// Set while focus moves into the batch list, so the grid's Leave handler leaves the list
        /// visible.
        /// </summary>
        bool listFcz = false;
        /// <summary>
        /// Set while RowEnter writes unit and rate, so CellValueChanged does no validation or
        /// recalculation for those writes.
        /// </summary>
        private bool isdontExecute = false;

        #region For connecting with other forms
        /// <summary>
        /// Journal form that opened the popup; CheckWhenQuiting enables it again and gives it the
        /// detail table.
        /// </summary>
        frmManufacturingJournal objfrmjounral; //frmJournal Instance
        #endregion

        #endregion

        #endregion

        #region Constructor

        public frmManufacturingJournalpopup()
        {
            InitializeComponent();
        }
        #endregion

        #region Functions

        /// <summary>
        /// Entry point from the journal: records the caller, then shows the popup and loads the
        /// rows. Any exception is shown in a message box with a "GB" code and the popup stays as it
        /// is.
        /// </summary>
        public void CallFromManufacturingJounral(frmManufacturingJournal frm, string strCode, DataTable dtbl)
        {
            try
            {
                isFromJounral = true;
                objfrmjounral = frm;
                DoWhenComingFromOtherForm(strCode, dtbl);
            }
            catch (Exception ex)
            {
                // Each method here catches its own exceptions and shows the message with a
                // distinct "GB" prefix, so a failure in one handler does not close the form.
                DravitroMessage.Show("GB3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Shows the form, then copies each DataRow into a new grid row. For each row it sets the
        /// id, defaults the go-down, opens the batch columns if needed, fills the remaining cells,
        /// and adds the row's quantity to dcQty. strProductCode must be set before Show because
        /// Load reads it.
        /// </summary>
        public void DoWhenComingFromOtherForm(string strCode, DataTable dtbl)
        {
            try
            {
                strProductCode = strCode;
                // Show raises Load, which runs InitialSettings and InitialFocusToGrid; isToSet
                // keeps OkRowChecking from marking rows during that time.
                isToSet = true;
                Show();
                isToSet = false;
                // The table is held by reference, so the rows that Save later writes land in the
                // caller's table.
                dtblDtls = dtbl;
                dcQty = 0;
                foreach (DataRow dr in dtblDtls.Rows)
                {
                    // With an empty new row kept at the bottom, the row just added sits at
                    // Rows.Count - 2: after the first Add there are 2 rows and the loaded one is
                    // index 0.
                    dgvDetails.Rows.Add();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["id"].Value = dr["id"].ToString();

                    DataGridViewCellCancelEventArgs dgvCellEventArgCancel = new DataGridViewCellCancelEventArgs(dgvDetails.Columns["godown"].Index, dgvDetails.Rows.Count - 2);
                    // Calls the begin-edit handler directly, so a null go-down cell takes the
                    // first go-down from the cell's own list before the value below is written.
                    dgvDetails_CellBeginEdit(this, dgvCellEventArgCancel);
                    DataGridViewCellEventArgs dgvCellEventArg = new DataGridViewCellEventArgs(dgvDetails.Columns["godown"].Index, dgvDetails.Rows.Count - 2);
                    // Keeps the go-down picker hidden while loading, since the begin-edit handler
                    // can place and show it when the grid has focus.
                    mcmbObj.Visible = false;
                    // A blank go-down in the incoming row falls back to the default go-down id
                    // found by InitialSettings.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["godown"].Value = dr["godown"].ToString() == "" ? strDefaultGdnId : dr["godown"].ToString();

                    // Moving to the batch cell makes that cell current, so the batch handlers that
                    // read CurrentCell act on this row when its batch value is written.
                    if (dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].Visible)
                    {
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"];
                    }
                    else if ((dr["batch"].ToString() == "" ? "NA" : dr["batch"].ToString()) != "NA")
                    {
                        // The batch columns were hidden by settings, but this incoming row has a
                        // real batch (neither blank nor "NA"), so they are shown again to display
                        // it.
                        dgvDetails.Columns["batch"].Visible = true;
                        dgvDetails.Columns["mfd"].Visible = true;
                        dgvDetails.Columns["expd"].Visible = true;
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"];
                    }

                    // A blank batch is stored as "NA"; writing "NA" clears and locks the row's MFD
                    // and EXPD in CellValueChanged.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString() == "" ? "NA" : dr["batch"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["mfd"].Value = dr["mfd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["expd"].Value = dr["expd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["qty"].Value = dr["qty"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["unit"].Value = dr["unit"].ToString();
                    // The last loaded row's unit stays in unitId, which RowEnter later writes into
                    // any row entered.
                    unitId = dr["unit"].ToString();
                    // Making the rate cell current before writing the rate moves the current cell
                    // off the batch column, so the batch logic, which reads CurrentCell, is not
                    // re-run for this row.
                    dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["rate"];
                    // An empty or non-numeric rate or qty counts as 0, so the load goes on with
                    // the rows after it.
                    decimal.TryParse(dr["rate"].ToString(), out dcRate);
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    decimal dcRowQty;
                    decimal.TryParse(dr["qty"].ToString(), out dcRowQty);
                    // Running total for the quantity check: rows with qty "3" and "2" give dcQty
                    // 5, and EverythingOk then rejects any grid total other than 5.
                    dcQty += dcRowQty;
                }
                // An incoming table with no columns gets a fresh table with the columns Save
                // writes; this replaces the reference, so the caller's original table no longer
                // receives rows.
                if (dtblDtls.Columns.Count == 0)
                {
                    DatatableColumnAdd();
                }
                // Puts focus in row 0 on the first visible entry column, now that the rows are in
                // place.
                InitialFocusToGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Runs on every close, whether after Save or on a plain close. It re-enables and activates
        /// the journal and passes it the detail table, which is an empty new table if none was ever
        /// set.
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                if (isFromJounral)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    objfrmjounral.Enabled = true;
                    objfrmjounral.Activate();
                    // The journal receives whatever the table holds at this point: rows rewritten
                    // by Save, or the rows it passed in if the user closed without saving.
                    objfrmjounral.CallFromGodownAndBatchPopup(dtblDtls);
                    objfrmjounral.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Replaces dtblDtls with a new, empty table whose nine columns Save fills by name: product
        /// code, id, go-down, batch, MFD, EXPD, quantity, rate and unit.
        /// </summary>
        public void DatatableColumnAdd()
        {
            try
            {
                dtblDtls = new DataTable();
                dtblDtls.Columns.Add("prdCode");    //for Product Code
                dtblDtls.Columns.Add("id");    //for id
                dtblDtls.Columns.Add("godown");     //for godown
                dtblDtls.Columns.Add("batch");     //for batch
                dtblDtls.Columns.Add("mfd");     //for MFD
                dtblDtls.Columns.Add("expd");     //for EXPD
                dtblDtls.Columns.Add("qty");     //for QTY
                dtblDtls.Columns.Add("rate");     //for Rate
                dtblDtls.Columns.Add("unit");     //for unit
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// For Initial Settings
        /// </summary>
        public void InitialSettings()
        {
            // Runs from Load. It places a new go-down picker inside the grid, fills the go-down
            // column, loads the product's details and clears all rows, then hides the go-down and
            // batch columns according to the settings. It must run before rows are added, because
            // it clears the grid.
            try{
            mcmbObj = new MultiColumnComboBox();
            mcmbObj.Visible = false;
            dgvDetails.Controls.Add(mcmbObj);
            // Fills the go-down combo column's item list and keeps the returned default go-down id
            // for blank incoming go-downs.
            strDefaultGdnId = objTransactionsGeneralFill.FillGodownToGridComboColumn(godown);

            // Uses strProductCode, so the journal must set the code before Show raises Load.
            InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strProductCode);
            // Clears any rows left in the grid, so loading always starts from just the empty new
            // row.
            dgvDetails.Rows.Clear();
            dgvDetails.Columns["check"].Frozen = true;

            if (!SettingsInfo._maintainGodown)
            {
                dgvDetails.Columns["godown"].Visible = false;
            }
            // Batch, MFD and EXPD are hidden unless the product allows batches and batch
            // maintenance is on; DoWhenComingFromOtherForm may show them again for a row with a
            // real batch.
            if (!InfoProductDetails.AllowBatch || !SettingsInfo._maintainBatch)
            {
                dgvDetails.Columns["batch"].Visible = false;
                dgvDetails.Columns["mfd"].Visible = false;
                dgvDetails.Columns["expd"].Visible = false;
            }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To fill the batch combo
        /// </summary>
        public void FillBatchCombo()
        {
            try
            {
                // Rebuilds the batch pick list from stored batches and then adds the batch text
                // typed in any grid row that is not already listed, comparing without regard to
                // case.
                lstbxBatch.Items.Clear();

                DataTable dtbl = new DataTable();
                dtbl = SPBatch.BatchViewAll();
                if (dtbl.Rows.Count != 0)
                {
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        // Takes the second field of each batch record as the list text.
                        lstbxBatch.Items.Add(dr.ItemArray[1]);
                    }
                }
                // A grid batch is added only if no list entry matches it ignoring case: with "B1"
                // listed and grid values "b1" and "B2", only "B2" is appended.
                foreach (DataGridViewRow dr in dgvDetails.Rows)
                {
                    if ((dr.Cells["batch"].Value == null ? "" : dr.Cells["batch"].Value.ToString()) != "")
                    {
                        bool BLYN = false;
                        for (int i = 0; i < lstbxBatch.Items.Count; i++)
                        {
                            if (String.Compare(dr.Cells["batch"].Value.ToString(), lstbxBatch.Items[i].ToString(), true) == 0)
                            {
                                BLYN = true;
                            }
                        }
                        if (!BLYN)
                        {
                            lstbxBatch.Items.Add(dr.Cells["batch"].Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Remove a row
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                bool check = true;
                // Removes the current row, or empties it if it is the new-entry row, then puts the
                // current cell back in the same column. Empty grids and a null current cell end in
                // the catch block's message.
                int intCol = dgvDetails.CurrentCell.ColumnIndex;
                // A real row is deleted; after RemoveAt the grid picks another current row, which
                // gets the current cell in the same column if it exists.
                if (!dgvDetails.Rows[dgvDetails.CurrentRow.Index].IsNewRow)
                {
                    dgvDetails.Rows.RemoveAt(dgvDetails.CurrentRow.Index);
                    if (dgvDetails.CurrentRow != null)
                    {
                        dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[intCol];
                        dgvDetails.Focus();
                    }
                }
                else
                {
                    // The new-entry row cannot be removed, so its cells are blanked instead and
                    // its go-down combo loses its item list.
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["batch"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["expd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["mfd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["qty"].Value = "";
                    DataGridViewComboBoxCell dgvComboBoxCell = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index];
                    dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index].Value = null;
                    dgvComboBoxCell.DataSource = null;
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["amount"].Value = "";
                    // isRemove makes the OkRowChecking call raised by this write leave the check
                    // cell blank instead of marking the emptied row "x".
                    this.isRemove = true;
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["check"].Value = "";
                    this.isRemove = false;
                    dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[intCol];
                    dgvDetails.Focus();
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("GB9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// For EXPD and MFD setings when batch Selection changed
        /// </summary>
        public void MFDandEXPDSettings()
        {
            try
            {
                // Keeps MFD and EXPD the same across rows that share the current row's batch. For
                // each other row with exactly the same batch text (case-sensitive), an empty date
                // in the current row is filled from that row, and a filled one is pushed to it.
                // "NA" and blank batches are skipped.
                if (dgvDetails.CurrentRow != null)
                {
                    string strBatch = dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString();
                    string strMFD = dgvDetails.CurrentRow.Cells["mfd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["mfd"].Value.ToString();
                    string strEXPD = dgvDetails.CurrentRow.Cells["expd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["expd"].Value.ToString();
                    if (strBatch != "" && strBatch != "NA")
                    {
                        foreach (DataGridViewRow dr in dgvDetails.Rows)
                        {
                            if (dr.Index != dgvDetails.CurrentRow.Index)
                            {
                                // Example: current row batch "B7" with MFD set and EXPD empty;
                                // another "B7" row has both dates. That row's MFD is overwritten
                                // by the current row's MFD, and its EXPD is copied into the
                                // current row.
                                if (strBatch == (dr.Cells["batch"].Value == null ? "" : dr.Cells["batch"].Value.ToString()))
                                {
                                    if (strMFD == "")
                                    {
                                        if ((dr.Cells["mfd"].Value == null ? "" : dr.Cells["mfd"].Value.ToString()) != "")
                                        {
                                            dgvDetails.CurrentRow.Cells["mfd"].Value = dr.Cells["mfd"].Value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        dr.Cells["mfd"].Value = strMFD;
                                    }
                                    if (strEXPD == "")
                                    {
                                        if ((dr.Cells["expd"].Value == null ? "" : dr.Cells["expd"].Value.ToString()) != "")
                                        {
                                            dgvDetails.CurrentRow.Cells["expd"].Value = dr.Cells["expd"].Value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        dr.Cells["expd"].Value = strEXPD;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To set focus to grid
        /// </summary>
        public void InitialFocusToGrid()
        {
            try
            {
                // Focuses the grid and selects row 0 in the first visible column among go-down,
                // batch and quantity, matching the order the user fills a row in.
                dgvDetails.Focus();
                if (dgvDetails.Columns["godown"].Visible)
                {
                    dgvDetails.Rows[0].Cells["godown"].Selected = true;
                    dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["godown"];
                }
                else if (dgvDetails.Columns["batch"].Visible)
                {
                    dgvDetails.Rows[0].Cells["batch"].Selected = true;
                    dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["batch"];
                }
                else
                {
                    dgvDetails.Rows[0].Cells["qty"].Selected = true;
                    dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["qty"];
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To mark row as OK
        /// </summary>
        public void OkRowChecking(DataGridViewCellEventArgs e)
        {
            try
            {
                // Marks a row "x" in the check column when any required value is missing or
                // invalid, and "" otherwise. As a side effect it sets dQty and dRate, which the
                // caller uses for the amount. Nothing is marked while isToSet is set, and the
                // check cell is left alone while isRemove is set.
                if (!isToSet)
                {
                    bool blnOk = true;
                    // Each test is wrapped on its own: a null cell value throws on ToString and
                    // counts as invalid rather than stopping the other tests.
                    try
                    {
                        if (SettingsInfo._maintainGodown)
                        {
                            if (dgvDetails.Rows[e.RowIndex].Cells["godown"].Value.ToString() == "")
                                blnOk = false;
                        }
                    }
                    catch
                    {
                        blnOk = false;
                    }
                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            if (dgvDetails.Rows[e.RowIndex].Cells["batch"].Value.ToString() == "")
                                blnOk = false;
                        }
                    }
                    catch
                    {
                        blnOk = false;
                    }
                    try
                    {
                        // MFD and EXPD are required as parseable dates only when the batch columns
                        // are shown and the batch is not "NA".
                        if (dgvDetails.Columns["batch"].Visible && dgvDetails.Rows[e.RowIndex].Cells["batch"].Value.ToString() != "NA")
                        {
                            DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString());
                        }
                    }
                    catch
                    {
                        blnOk = false;
                    }
                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible && dgvDetails.Rows[e.RowIndex].Cells["batch"].Value.ToString() != "NA")
                        {
                            DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString());
                        }
                    }
                    catch
                    {
                        blnOk = false;
                    }
                    try
                    {
                        // A zero or non-numeric quantity makes the row invalid; if parsing throws,
                        // dQty keeps its previous value.
                        dQty = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["qty"].Value.ToString());
                        if (dQty == 0)
                            blnOk = false;
                    }
                    catch
                    {
                        blnOk = false;

                    }
                    try
                    {
                        dRate = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                        if (dRate != 0 || dQty == 0)
                        {
                        }
                    }
                    catch
                    {
                        // A rate that will not parse is blanked; it does not by itself mark the
                        // row invalid.
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = "";
                    }
                    try
                    {
                        // An amount that will not parse is blanked so the cell never shows a
                        // non-numeric amount.
                        decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = "";
                    }
                    #region For Marking Row As OK
                    // Writing the check cell raises CellValueChanged again, which calls this
                    // method again for the same row with the same result.
                    if (!isRemove)
                    {
                        if (blnOk)
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["check"].Value = "";
                        }
                        else
                        {
                            // The "x" is centred in its narrow column; this marker is what
                            // EverythingOk counts.
                            dgvDetails.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvDetails["check", e.RowIndex].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To check every thing is OK before save
        /// </summary>
        public bool EverythingOk()
        {
            // Save gate. It fails when no real row is valid. If any row is marked "x", it asks
            // whether to continue: Yes drops those rows, No selects the first bad cell. Finally it
            // requires the quantities to add up to dcQty. Returns true only when saving may
            // proceed.
            bool blnOk = true;
            try
            {
                // Counts real rows not marked "x"; the empty new row is not counted even though
                // its check cell is blank.
                int intCount = 0;
                foreach (DataGridViewRow dreFor in dgvDetails.Rows)
                {
                    if ((dreFor.Cells["check"].Value == null ? "" : dreFor.Cells["check"].Value.ToString()) != "x")
                    {
                        if (!dreFor.IsNewRow) intCount += 1;
                    }
                }
                // Zero usable rows shows the "atleast one entry" message instead of asking about
                // marked rows.
                if (intCount > 0)
                {
                    string str = "Rows ";
                    int counter = 0;
                    int intResult = 0;
                    foreach (DataGridViewRow dre in dgvDetails.Rows)
                    {
                        if ((dre.Cells["check"].Value == null ? "" : dre.Cells["check"].Value.ToString()) == "x")
                        {
                            blnOk = false;
                            if (counter == 0)
                            {
                                // Rows are listed 1-based: marked indexes 1 and 3 give "Rows 2, 4
                                // contains invalid entries...". intResult keeps the first marked
                                // index for the No branch.
                                str = str + Convert.ToString(dre.Index + 1);
                                intResult = dre.Index;
                                counter = counter + 1;
                            }
                            else
                            {
                                str = str + ", " + Convert.ToString(dre.Index + 1);
                            }
                        }
                    }
                    if (!blnOk)
                    {
                        str = str + " contains invalid entries. Do you want to continue?";
                        // Yes means saving goes on without the marked rows; they are removed from
                        // the grid below and never reach Save.
                        if (DravitroMessage.Show(str, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            blnOk = true;
                            for (int i = 0; i < dgvDetails.Rows.Count; i++)
                            {
                                if ((dgvDetails.Rows[i].Cells["check"].Value == null ? "" : dgvDetails.Rows[i].Cells["check"].Value.ToString()) == "x")
                                {
                                    if (!dgvDetails.Rows[i].IsNewRow)
                                    {
                                        if ((dgvDetails.Rows[i].Cells["id"].Value == null ? "" : dgvDetails.Rows[i].Cells["id"].Value.ToString()) != "")
                                        {
                                            // A removed row that came from the journal has an id,
                                            // which is recorded in strArrOfRemove.
                                            strArrOfRemove[inArrOfRemoveIndex] = dgvDetails.Rows[i].Cells["id"].Value.ToString();
                                            inArrOfRemoveIndex++;
                                        }
                                        // Removing shifts later rows up by one, so the i-- below
                                        // makes the loop check the same index again.
                                        dgvDetails.Rows.RemoveAt(i);
                                    }
                                    else
                                    {
                                        // A marked new-entry row cannot be removed, so it is
                                        // blanked and unmarked instead; with its mark cleared, the
                                        // repeated index moves on.
                                        dgvDetails.Rows[i].Cells["qty"].Value = "";
                                        dgvDetails.Rows[i].Cells["rate"].Value = "";
                                        DataGridViewComboBoxCell dgvComboBoxCell = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["godown"].Index, i];
                                        dgvDetails[dgvDetails.Columns["godown"].Index, i].Value = null;
                                        dgvComboBoxCell.DataSource = null;
                                        dgvDetails.Rows[i].Cells["amount"].Value = "";
                                        this.isRemove = true;
                                        dgvDetails.Rows[i].Cells["check"].Value = "";
                                        this.isRemove = false;
                                    }
                                    // Applies to both branches: the next pass re-reads index i,
                                    // which now holds the next row or the unmarked new row.
                                    i--;
                                }
                            }
                        }
                        else
                        {
                            // On No the result is false, so nothing is saved. The first incomplete
                            // cell of the first marked row is selected,
                            // in the order go-down, batch, MFD, EXPD, quantity, rate.
                            blnOk = false;
                            dgvDetails.Focus();
                            // With the grid focused, the first empty visible go-down or batch is
                            // selected first, then MFD or EXPD if editable, then a blank or zero
                            // quantity, then a blank or zero rate.
                            if ((dgvDetails.Rows[intResult].Cells["godown"].Value == null ? "" : dgvDetails.Rows[intResult].Cells["godown"].Value.ToString()) == "" && dgvDetails.Columns["godown"].Visible)
                                dgvDetails.Rows[intResult].Cells["godown"].Selected = true;
                            else if ((dgvDetails.Rows[intResult].Cells["batch"].Value == null ? "" : dgvDetails.Rows[intResult].Cells["batch"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible)
                                dgvDetails.Rows[intResult].Cells["batch"].Selected = true;
                            else if ((dgvDetails.Rows[intResult].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[intResult].Cells["mfd"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[intResult].Cells["mfd"].ReadOnly)
                                dgvDetails.Rows[intResult].Cells["mfd"].Selected = true;
                            else if ((dgvDetails.Rows[intResult].Cells["expd"].Value == null ? "" : dgvDetails.Rows[intResult].Cells["expd"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[intResult].Cells["expd"].ReadOnly)
                                dgvDetails.Rows[intResult].Cells["expd"].Selected = true;
                            else if ((dgvDetails.Rows[intResult].Cells["qty"].Value == null ? "" : dgvDetails.Rows[intResult].Cells["qty"].Value.ToString()) == "")
                                dgvDetails.Rows[intResult].Cells["qty"].Selected = true;
                            else if (decimal.Parse(dgvDetails.Rows[intResult].Cells["qty"].Value.ToString()) == 0)
                                dgvDetails.Rows[intResult].Cells["qty"].Selected = true;
                            else if ((dgvDetails.Rows[intResult].Cells["rate"].Value == null ? "" : dgvDetails.Rows[intResult].Cells["rate"].Value.ToString()) == "")
                                dgvDetails.Rows[intResult].Cells["rate"].Selected = true;
                            else if (decimal.Parse(dgvDetails.Rows[intResult].Cells["rate"].Value.ToString()) == 0)
                                dgvDetails.Rows[intResult].Cells["rate"].Selected = true;
                        }
                    }
                }
                else
                {
                    // No row carries complete details, so saving is refused and the first visible
                    // entry column of row 0 is selected.
                    DravitroMessage.Show("Can't save details without atleast one entry with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    blnOk = false;
                    dgvDetails.Focus();
                    if (dgvDetails.Columns["godown"].Visible)
                        dgvDetails.Rows[0].Cells["godown"].Selected = true;
                    else if (dgvDetails.Columns["batch"].Visible)
                        dgvDetails.Rows[0].Cells["batch"].Selected = true;
                    else
                        dgvDetails.Rows[0].Cells["qty"].Selected = true;

                }
                if (blnOk)
                {
                    // Sums quantities over all rows; cells that are empty or non-numeric, such as
                    // the new row's null qty, throw and are skipped.
                    decimal dcTotalQty = 0;
                    foreach (DataGridViewRow dr in dgvDetails.Rows)
                    {
                        try
                        {
                            dcTotalQty += decimal.Parse(dr.Cells["qty"].Value.ToString());
                        }
                        catch { };
                    }
                    // Example: rows loaded with 3 and 2 give dcQty 5; edited to 3 and 1, the total
                    // 4 shows "Total quantity should be 5" and blocks the save.
                    if (dcTotalQty != dcQty)
                    {
                        DravitroMessage.Show("Total quantity should be " + dcQty + "", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvDetails.Focus();
                        dgvDetails.Rows[0].Cells["qty"].Selected = true;
                        blnOk = false;
                    }
                }
            }
            catch (Exception ex)
            {
                blnOk = false;
                DravitroMessage.Show("GB13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return blnOk;
        }

        /// <summary>
        /// to store grid values to a datatable and close the form
        /// </summary>
        public void Save()
        {
            try
            {
                // Clears and rebuilds the shared table from the grid, then closes the form, which
                // sends the table back to the journal. It relies on dtblDtls already having the
                // columns written below.
                this.dtblDtls.Rows.Clear();
                DataRow dr;
                foreach (DataGridViewRow dataRow in dgvDetails.Rows)
                {
                    // Only rows with a non-empty quantity are written, so the blank new-entry row
                    // is left out.
                    if ((dataRow.Cells["qty"].Value == null ? "" : dataRow.Cells["qty"].Value.ToString()) != "")
                    {
                        dr = this.dtblDtls.NewRow();
                        dr["prdCode"] = this.strProductCode;
                        dr["id"] = (dataRow.Cells["id"].Value == null ? "" : dataRow.Cells["id"].Value.ToString());
                        dr["batch"] = (dataRow.Cells["batch"].Value == null ? "" : dataRow.Cells["batch"].Value.ToString());
                        dr["mfd"] = (dataRow.Cells["mfd"].Value == null ? "" : dataRow.Cells["mfd"].Value.ToString());
                        dr["expd"] = (dataRow.Cells["expd"].Value == null ? "" : dataRow.Cells["expd"].Value.ToString());
                        dr["godown"] = (dataRow.Cells["godown"].Value == null ? "" : dataRow.Cells["godown"].Value.ToString());
                        // Unlike the fields above, qty, unit and rate are read without a null
                        // check, so a row with a quantity and a null unit or rate throws and the
                        // form stays open.
                        dr["qty"] = dataRow.Cells["qty"].Value.ToString();
                        dr["unit"] = dataRow.Cells["unit"].Value.ToString();
                        dr["rate"] = dataRow.Cells["rate"].Value.ToString();
                        this.dtblDtls.Rows.Add(dr);
                    }
                }
                // Close raises FormClosing, which calls CheckWhenQuiting to hand this table to the
                // journal.
                Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Form Events

        private void frmGodownAndBatchPopUp_Load(object sender, System.EventArgs e)
        {
            // Settings must come first: they clear the grid and fix column visibility, which
            // decides the column focused next.
            InitialSettings();
            InitialFocusToGrid();
        }

        private void frmGodownAndBatchPopUp_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // When go-downs are maintained, a table holding only one row with a blank go-down
                // is cleared, so the journal gets no details rather than a single row with no go-down.
                if (dtblDtls.Rows.Count == 1 && SettingsInfo._maintainGodown)
                {
                    if (dtblDtls.Rows[0]["godown"] == null || dtblDtls.Rows[0]["godown"].ToString().Trim() == "")
                    {
                        dtblDtls.Rows.Clear();
                    }
                }
                // Returns the table and re-enables the journal on every close, including Escape
                // and the Close button.
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmGodownAndBatchPopUp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Escape closes at once, or after a Yes when confirmation messages are enabled in
                // the settings.
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
                    // Ctrl+S runs the same path as the Save button, including EverythingOk.
                    btnSave_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D sends an F10 keystroke, then calls the Remove handler with an empty
                    // link argument, as if the link had been clicked.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link lnk = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs le = new LinkLabelLinkClickedEventArgs(lnk);
                    btnRemove_LinkClicked(sender, le);
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The Close button also asks first when confirmation messages are enabled, and
                // otherwise closes at once.
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        Close();
                    }
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lstbxBatch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Enter copies the list's text into the current row's batch cell (when not empty),
                // hides the list and returns focus to that cell.
                if (e.KeyCode == Keys.Enter)
                {
                    if (dgvDetails.CurrentRow != null)
                    {
                        if (dgvDetails.CurrentRow.Index >= 0)
                        {
                            if (lstbxBatch.Text != "")
                            {
                                dgvDetails.CurrentRow.Cells["batch"].Value = lstbxBatch.Text;
                            }
                            lstbxBatch.Visible = false;
                            dgvDetails.Focus();
                            dgvDetails.CurrentRow.Cells["batch"].Selected = true;
                        }
                    }
                }
                else
                {
                    // Up and Down keep focus in the list for browsing; any other key sends focus
                    // back to the grid.
                    if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                    {
                        dgvDetails.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lstbxBatch_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // listFcz keeps the grid's Leave handler from hiding the list while the selection
                // is copied into the batch cell; a single mouse click does the same.
                this.listFcz = true;
                if (dgvDetails.CurrentRow != null)
                {
                    if (dgvDetails.CurrentRow.Index >= 0)
                    {
                        if (lstbxBatch.Text != "")
                        {
                            dgvDetails.CurrentRow.Cells["batch"].Value = lstbxBatch.Text;
                        }
                        dgvDetails.CurrentRow.Cells["batch"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Central reaction to a cell change, run for each commit. Batch and date cells
                // update their related cells. Then the row is checked, its amount is set from
                // quantity or rate changes, and row 0's rate is copied to every other real row.
                // Header cells (index -1) are ignored, and everything is skipped while RowEnter
                // writes.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    decimal quantity = 1;
                    // isdontExecute is set only by RowEnter, so its unit and rate writes don't
                    // re-run checks or the rate copy.
                    if (!this.isdontExecute)
                    {
                        string txtName;
                        if ((dgvDetails.Columns[e.ColumnIndex].Name == "batch"))
                        {
                            txtName = "";
                            // Refreshes the list so text just typed in other rows is offered too.
                            this.FillBatchCombo();

                            // Selects the first item that starts with the current cell's text,
                            // ignoring case; typing "b1" selects "B12" if it is the first item
                            // starting that way, and no match leaves nothing selected.
                            for (int i = 0; i <= lstbxBatch.Items.Count - 1; i++)
                            {
                                txtName = lstbxBatch.Items[i].ToString().ToLower();
                                if (dgvDetails.CurrentCell.Value != null)
                                {
                                    if (txtName.StartsWith(dgvDetails.CurrentCell.Value.ToString().ToLower()))
                                    {
                                        lstbxBatch.SelectedItem = lstbxBatch.Items[i];
                                        break;
                                    }
                                    else
                                    {
                                        lstbxBatch.SelectedItem = null;
                                    }
                                }
                                else
                                {
                                    lstbxBatch.SelectedItem = null;
                                }
                            }
                            // Reads CurrentCell, not the changed cell, so the batch logic below
                            // applies to the row the user is on.
                            string strBatch = dgvDetails.CurrentCell.Value == null ? "" : dgvDetails.CurrentCell.Value.ToString();
                            // "NA" means no batch, so MFD and EXPD are emptied and locked.
                            if (strBatch == "NA")
                            {
                                dgvDetails.CurrentRow.Cells["mfd"].Value = "";
                                dgvDetails.CurrentRow.Cells["expd"].Value = "";
                                dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = true;
                                dgvDetails.CurrentRow.Cells["expd"].ReadOnly = true;
                            }
                            else
                            {
                                if (strBatch != "")
                                {
                                    BatchInfo InfoBatch = new BatchInfo();
                                    // A batch found by name fills MFD and EXPD in dd-MMM-yyyy
                                    // form; an unknown name leaves the dates as typed and
                                    // editable.
                                    InfoBatch = SPBatch.BatchViewByName(strBatch);
                                    if (InfoBatch.BatchId != null)
                                    {
                                        dgvDetails.CurrentRow.Cells["mfd"].Value = (InfoBatch.Mfd).ToString("dd-MMM-yyyy");
                                        dgvDetails.CurrentRow.Cells["expd"].Value = (InfoBatch.Expd).ToString("dd-MMM-yyyy");
                                    }
                                }
                                dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = false;
                                dgvDetails.CurrentRow.Cells["expd"].ReadOnly = false;
                            }
                            // Copies dates between rows sharing this batch once this row's dates
                            // are settled.
                            MFDandEXPDSettings();
                        }
                        else if ((dgvDetails.Columns[e.ColumnIndex].Name == "mfd") || (dgvDetails.Columns[e.ColumnIndex].Name == "expd"))
                        {
                            // The helper works on a TextBox, so the cell text is passed through a
                            // temporary one and whatever text it leaves is written back.
                            TextBox txtBox = new TextBox();
                            if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                            {
                                txtBox.Text = "";
                            }
                            else
                            {
                                txtBox.Text = dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            }
                            // Writing the result back raises CellValueChanged again for this cell,
                            // which validates the same text once more.
                            objDate.DateValidationFunction(txtBox, false);
                            dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = txtBox.Text;
                            if ((dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()) != "")
                                if ((dgvDetails.Rows[e.RowIndex].Cells["expd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) != "")
                                {
                                    // An EXPD earlier than the MFD is cleared, and the row then
                                    // shows "x" if batch dates are required.
                                    if (DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) < DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()))
                                    {
                                        dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                                    }
                                }

                            MFDandEXPDSettings();
                        }
                        // Runs for every column, so dQty and dRate are fresh for the amount lines
                        // below.
                        OkRowChecking(e);
                        if (dgvDetails.Columns[e.ColumnIndex].Name == "qty")
                        {
                            // Amount is the parsed quantity times rate: qty 4 and rate 12.5 give
                            // 50.0.
                            dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = dQty * dRate;
                        }
                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = dQty * dRate;
                        }

                        // Copies row 0's rate as text to every other real row: with row 0 rate
                        // "10", rows 1 and 2 get "10". Each write re-enters this handler, and
                        // isForeach stops those nested calls from looping again.
                        if (!this.isForeach)
                        {
                            foreach (DataGridViewRow dr in dgvDetails.Rows)
                            {
                                this.isForeach = true;
                                if (dr.Index != 0 && !dr.IsNewRow)
                                {
                                    dr.Cells["rate"].Value = (dgvDetails.Rows[0].Cells["rate"].Value == null ? "" : dgvDetails.Rows[0].Cells["rate"].Value.ToString());
                                }
                            }
                            this.isForeach = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void dgvDetails_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Backspace in row 0's go-down cell is marked handled.
                if (e.KeyCode == Keys.Back)
                {
                    if (dgvDetails.CurrentRow.Index == 0)
                    {
                        if (dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["godown"])
                        {
                            e.Handled = true;
                        }
                    }
                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // Up or Down in the batch column commits the edit and moves focus into the
                    // pick list instead of changing rows.
                    if (dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "batch")
                    {
                        dgvDetails.EndEdit();
                        // listFcz stays set while focus moves, so the grid's Leave handler does
                        // not hide the list.
                        this.listFcz = true;
                        lstbxBatch.Focus();
                        if (lstbxBatch.SelectedValue != null)
                        {
                            lstbxBatch.SelectedItem = lstbxBatch.SelectedValue;

                        }
                        else
                        {
                            // Without a selected value the list starts at its first item; an empty
                            // list throws here and ends in the message box.
                            lstbxBatch.SelectedIndex = 0;
                        }
                        e.Handled = true;
                        this.listFcz = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                string strColumnName = dgvDetails.Columns[e.ColumnIndex].Name;
                if (strColumnName == "rate")
                {
                    if (e.RowIndex == 0)
                    {
                    }
                    else
                    {
                    }
                }
                // Entering a batch cell refreshes the pick list and shows it just below the cell;
                // entering any other column hides it.
                if (strColumnName == "batch")
                {
                    if (dgvDetails.CurrentRow != null)
                    {
                        // Rows painted Cornsilk get no pick list.
                        if (dgvDetails.Rows[e.RowIndex].DefaultCellStyle.BackColor != Color.Cornsilk)
                        {
                            this.FillBatchCombo();
                            System.Drawing.Point Loc;
                            Loc = new System.Drawing.Point();
                            // The list and the grid share the same parent panel, so the cell's
                            // rectangle plus the grid's offset places the list: a cell at left 150
                            // and bottom 44 in a grid at (12, 10) puts the list at (162, 54).
                            Loc.X = (dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Left + (dgvDetails.Left));
                            Loc.Y = (dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Bottom + (dgvDetails.Top));
                            lstbxBatch.Visible = true;
                            lstbxBatch.Location = Loc;
                        }
                    }
                }
                else
                {
                    lstbxBatch.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Both overlays are placed by cell position and would no longer line up after a
            // scroll, so they are hidden.
            lstbxBatch.Visible = false;
            mcmbObj.Visible = false;
        }

        private void dgvDetails_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentRow != null)
                {
                    // Enter on the new-entry row (only when other rows exist) moves focus to Save
                    // when the current cell is an empty required cell or the amount cell. This
                    // lets the user finish entry from the keyboard.
                    if (e.KeyCode == Keys.Enter)
                    {
                        // Only the bottom row qualifies, and the grid must hold more than just
                        // that row.
                        if (dgvDetails.Rows.Count > 1 && dgvDetails.CurrentRow.Index == dgvDetails.Rows.Count - 1)
                        {
                            bool Blncheck = false;
                            if (SettingsInfo._maintainGodown)
                            {
                                if ((dgvDetails.CurrentRow.Cells["godown"].Value == null ? "" : dgvDetails.CurrentRow.Cells["godown"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["godown"])
                                {
                                    Blncheck = true;
                                }
                            }
                            else if (dgvDetails.Columns["batch"].Visible)
                            {
                                if ((dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["batch"])
                                {
                                    Blncheck = true;
                                }
                            }
                            else if ((dgvDetails.CurrentRow.Cells["rate"].Value == null ? "" : dgvDetails.CurrentRow.Cells["rate"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["rate"])
                                Blncheck = true;
                            // Enter on the amount cell of the bottom row always leads to Save.
                            if (dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["amount"])
                            {
                                Blncheck = true;
                            }
                            if (Blncheck)
                            {
                                // Clearing the current cell and marking the key handled stops the
                                // grid from moving to another cell as well.
                                btnSave.Focus();
                                dgvDetails.ClearSelection();
                                dgvDetails.CurrentCell = null;
                                e.Handled = true;
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                    {
                        // Same batch-column list hand-off as in KeyUp, here raised on key down.
                        if (dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "batch")
                        {
                            dgvDetails.EndEdit();
                            this.listFcz = true;
                            lstbxBatch.Focus();
                            if (lstbxBatch.SelectedValue != null)
                            {
                                lstbxBatch.SelectedItem = lstbxBatch.SelectedValue;

                            }
                            else
                            {
                                lstbxBatch.SelectedIndex = 0;
                            }
                            e.Handled = true;
                            this.listFcz = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lstbxBatch_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A single click behaves like a double-click: it copies the selection into the batch
            // cell.
            this.lstbxBatch_DoubleClick(sender, e);
        }

        private void dgvDetails_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only text cells give a TextBox editor; go-down combo cells leave TextBoxControl
                // null and get no key filter.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                     TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void TextBoxCellEditControlKeyPress(System.Object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentCell != null)
                {
                    // In the quantity and rate columns any key that isn't a digit is blocked,
                    // including '.', which is handled separately below.
                    if (dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "qty" || dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "rate")
                    {
                        if (!Char.IsNumber(e.KeyChar))
                        {
                            e.Handled = true;
                        }
                    }
                    // Backspace (char 8) stays allowed after the digit filter.
                    if (e.KeyChar == (char)8)
                    {
                        e.Handled = false;
                    }
                    // A second decimal point is blocked. The first one is written directly into
                    // the text with the caret at the end, so on an empty quantity, typing "."
                    // gives "0.".
                    if (e.KeyChar == '.')
                    {
                        if (TextBoxControl.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            if (TextBoxControl.Text == "")
                            {
                                TextBoxControl.Clear();
                                TextBoxControl.Text = "0.";
                                TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                            }
                            else
                            {
                                TextBoxControl.Text = TextBoxControl.Text + ".";
                                TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// when grid begin edit then set multi column combo location above the grid cell
        /// </summary>
        private void dgvDetails_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // An empty go-down cell gets the first godownId from the cell's own item table, if
                // it has one.
                if (dgvDetails.Columns[e.ColumnIndex].Name == "godown")
                {
                    if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        DataGridViewComboBoxCell cbo = (DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex];
                        DataTable tblItem = (DataTable)cbo.DataSource;
                        if (tblItem != null && tblItem.Rows.Count != 0)
                        {
                            dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tblItem.Rows[0]["godownId"].ToString();
                        }
                    }
                }
                // Placing the picker only when the grid has focus keeps the direct call made while
                // loading rows from showing it.
                if (dgvDetails.Focused && (dgvDetails.Columns[e.ColumnIndex].Name == "godown"))
                {
                    // The row and column are resized to the picker's size so it covers the cell
                    // exactly.
                    dgvDetails.CurrentRow.Height = mcmbObj.Height;
                    dgvDetails.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;
                    // Fills the picker with go-downs for this product and the current branch, then
                    // selects the cell's go-down or, if empty, the first in the cell's list.
                    objTransactionsGeneralFill.FillGodownMultiComboForGridCellByPrdAndBranch(mcmbObj, dgvDetails, strProductCode, PublicVariables._branchId, "godown", e.RowIndex);

                    if (dgvDetails.Rows[e.RowIndex].Cells["godown"].Value != null && dgvDetails.Rows[e.RowIndex].Cells["godown"].Value.ToString() != "")
                    {
                        mcmbObj.SelectedValue = dgvDetails.Rows[e.RowIndex].Cells["godown"].Value.ToString();
                    }
                    else
                    {
                        DataGridViewComboBoxCell cbo = (DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex];
                        DataTable tblItem = (DataTable)cbo.DataSource;
                        if (tblItem != null && tblItem.Rows.Count != 0)
                        {
                            mcmbObj.SelectedValue = tblItem.Rows[0]["godownId"].ToString();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnRemove_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Does nothing without a selected cell and a current row, or when the check column
                // is current.
                if (dgvDetails.SelectedCells.Count > 0 && dgvDetails.CurrentRow != null)
                {
                    if (dgvDetails.CurrentCell != dgvDetails.CurrentRow.Cells["check"])
                    {
                        // With real rows present the current row is removed, or blanked if it is
                        // the new row, after an optional Yes.
                        if (dgvDetails.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                                else
                                {
                                    dgvDetails.Focus();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            // With only the new-entry row left, the grid is cleared when its
                            // amount cell is set.
                            if (dgvDetails.CurrentRow.Cells["amount"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvDetails.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvDetails.Rows.Clear();
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Clearing the current cell and ending the edit commits any pending text, so
                // EverythingOk checks the latest values.
                dgvDetails.CurrentCell = null;
                dgvDetails.EndEdit();
                // Save runs only when the checks pass; otherwise the form stays open with the
                // offending cell selected.
                if (EverythingOk())
                {
                    Save();                                         //to save all datatable
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_Leave(object sender, System.EventArgs e)
        {
            // The pick list is hidden whenever the grid loses focus, except while focus is moving
            // into the list.
            if (!this.listFcz)
            {
                lstbxBatch.Visible = false;
            }
        }

        private void btnSave_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Backspace on Save returns to the amount cell of the bottom row.
                if (e.KeyCode == Keys.Back)
                {
                    dgvDetails.Focus();
                    dgvDetails.Rows[dgvDetails.RowCount - 1].Cells["amount"].Selected = true;
                    dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.RowCount - 1].Cells["amount"];
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Backspace on Close moves back to Save, so backspace walks back through the buttons
            // to the grid.
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        private void lstbxBatch_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Copies a list selection into the current cell when that cell is empty or its
                // text is as long as the selection.
                if (lstbxBatch.SelectedItem != null && dgvDetails.CurrentCell != null)
                {
                    if (dgvDetails.CurrentCell.Value != null)
                    {
                        // The length test swaps in the listed casing only for a full-length entry:
                        // "b12" becomes "B12", while a partial "b1" is left as typed.
                        if (dgvDetails.CurrentCell.Value.ToString().Length == lstbxBatch.SelectedItem.ToString().Length)
                        {
                            dgvDetails.CurrentCell.Value = lstbxBatch.SelectedItem.ToString();
                        }
                    }
                    else
                    {
                        dgvDetails.CurrentCell.Value = lstbxBatch.SelectedItem.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Commits combo and text cells as soon as they turn dirty, so CellValueChanged
                // runs while the user is still typing and not only when the edit ends.
                if (dgvDetails.CurrentCell is DataGridViewComboBoxCell)
                {
                    dgvDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                if (dgvDetails.CurrentCell is DataGridViewTextBoxCell)
                {
                    dgvDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void dgvDetails_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // The picker's choice is written into the go-down cell when editing ends, and the
                // row and picker go back to normal.
                if (dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "godown")
                {
                    dgvDetails.CurrentCell.Value = mcmbObj.SelectedValue;
                    DataTable myDatatable = (DataTable)mcmbObj.DataSource;
                    // Undoes the row height set in CellBeginEdit.
                    dgvDetails.CurrentRow.Height = dgvDetails.RowTemplate.Height;
                    mcmbObj.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (strDefaultUnitId != "")
                {
                }
                dgvDetails.Rows[e.RowIndex].Cells["unit"].Value = unitId;
                dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dcRate;
                if (strProductCode != "" && isToSet && e.RowIndex == 0)
                {
                    dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = SPProduct.ProductRateForPurchase(strProductCode).ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Each row entered takes the unit and rate last loaded from the journal, with
            // isdontExecute set so CellValueChanged ignores these writes.
            this.isdontExecute = true;
            dgvDetails.Rows[e.RowIndex].Cells["unit"].Value = this.unitId;
            dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = this.dcRate;
            this.isdontExecute = false;
        }

        #endregion
    }
}
