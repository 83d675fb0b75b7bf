/*
 * Lets the user set, from a given date, the rate at which a product sells for each pricing level,
 * and lets them browse and rewrite earlier dated lists. Choosing a group fills the product combo.
 * Choosing a product loads its units into the grid's unit columns and its saved dates into the
 * register grid on the right, and clicking a date loads that list back into the editing grid in
 * update mode. While the user edits, dgvPriceList_CellValueChanged marks each row complete or
 * incomplete in the check column, shows the previous rate of a pricing level, and converts a rate
 * entered per another unit into the product's base unit. Saving runs SaveFunction, CheckGrid and
 * SavePriceList in that order; on update it first deletes the stored list of the loaded date.
 * Fields carry the shared state: InfoProduct holds the chosen product, isAddOrModify switches
 * between new and update mode, and isWork turns cell-change handling off while code writes cells
 * itself.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using static ValtaTra.dgv;
using System.Data.SqlClient;
using System.Management;
using System.Data.OleDb;

using Microsoft.Win32;

#endregion

namespace ValtaTra
{
    class frmPriceList : Form
    {
        #region Declaration

          private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Product code of the register row last clicked, read from the register's column 1. With
        /// dtDate it names the stored list that FillControls loads and that SavePriceList deletes
        /// before re-adding rows in update mode.
        /// </summary>
        private String strPrdCode="";
        
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbGroup;
        private DataGridViewEnter dgvPriceList;
        private System.Windows.Forms.Label lblGroup;
        /// <summary>
        /// Applicable date of the register row last clicked, parsed from the register's column 0.
        /// SavePriceList deletes by this date even if the user has since typed another date in
        /// txtDate, so an update moves the list to the new date.
        /// </summary>
        private System.DateTime dtDate;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel lnklblRemove;
        private System.Windows.Forms.ComboBox cmbProduct;
        //String for retrieving new product code from product creation page
        private String strNewPrdCode = "";

        private System.Windows.Forms.Label lblProduct;

        /// <summary>
        /// unitId of the first row of the product's unit table, set by FillUnit. It stays empty
        /// when no product is chosen or the product has no units, and while it is empty
        /// dgvPriceList_RowsAdded and dgvPriceList_RowEnter_1 leave new rows untouched.
        /// </summary>
        private String strDefaultUnitId = "";
        /// <summary>
        /// The chosen product as returned by ProductView. A fresh ProductInfo, whose ProductCode is
        /// null, stands for "no product": FillUnit then leaves the unit columns unbound,
        /// FillRegister empties the register, and CellValueChanged asks the user to select a
        /// product.
        /// </summary>
        private ProductInfo InfoProduct = new ProductInfo();
        /// <summary>
        /// Set only by DoWhenComingFromProductCreationForm. After a successful save, SavePriceList
        /// closes the form when this is true.
        /// </summary>
        private bool isClose = false;
        /// <summary>
        /// False in new-entry mode and true after a register row has been loaded. It chooses the
        /// save or update prompt and message, makes SavePriceList delete the old list first, and
        /// lets CheckGrid accept a grid with no complete row.
        /// </summary>
        private bool isAddOrModify = false;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtDate;
        /// <summary>
        /// Non-null only when the form was opened through DoWhenComingFromProductCreationForm.
        /// frmPriceList_Load checks it to hide the group choice and lock the product combo.
        /// </summary>
        private frmProductCreation _frmproductcreation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvRegister;
        /// <summary>
        /// While false, dgvPriceList_CellValueChanged returns at once. Code that writes cells
        /// itself clears it around the writes so that defaults and resets do not re-run validation
        /// and unit conversion. frmPriceList_Load sets it to true only after the first fill.
        /// </summary>
        private bool isWork = false;
        private int p = 0;
        /// <summary>
        /// The check column is read-only. CellValueChanged writes "x" for an incomplete row and ""
        /// for a complete one, and a row that was never validated keeps null. CheckGrid and
        /// SavePriceList count or save only rows whose value is non-null and not "x".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbPricingLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreviousRate;
        /// <summary>
        /// The text editor the grid showed last. TextBoxCellEditControlKeyPress reads and rewrites
        /// its text when a decimal point is typed.
        /// </summary>
        private DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Counts Return key-ups on the last grid row's column 6. dgvPriceList_KeyUp resets it to 0
        /// and moves focus to Save on the second one.
        /// </summary>
        private int q = 0;
        #endregion

        #region Constructor
        public frmPriceList()
        {
            InitializeComponent();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler. The grid columns are added in the
        /// order check, pricing level, quantity, quantity unit, rate, rate unit, previous rate,
        /// which gives the indexes 0 to 6 that the key handlers use directly. Quantity, quantity
        /// unit and previous rate are read-only, so the user edits only pricing level, rate and
        /// rate unit. KeyPreview is on, so frmPriceList_KeyDown sees Escape and Ctrl+S from any
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPriceList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvRegister = new System.Windows.Forms.DataGridView();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lnklblRemove = new System.Windows.Forms.LinkLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.dgvPriceList = new dgv.DataGridViewEnter();
            this.check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbPricingLevel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPerQty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPerRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PreviousRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblGroup = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 31);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.dtpDate);
            this.panel2.Controls.Add(this.txtDate);
            this.panel2.Controls.Add(this.cmbProduct);
            this.panel2.Controls.Add(this.lblProduct);
            this.panel2.Controls.Add(this.lnklblRemove);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cmbGroup);
            this.panel2.Controls.Add(this.dgvPriceList);
            this.panel2.Controls.Add(this.lblGroup);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(794, 390);
            this.panel2.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvRegister);
            this.groupBox1.Location = new System.Drawing.Point(558, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox1.Size = new System.Drawing.Size(224, 249);
            this.groupBox1.TabIndex = 102;
            this.groupBox1.TabStop = false;
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.AllowUserToResizeColumns = false;
            this.dgvRegister.AllowUserToResizeRows = false;
            this.dgvRegister.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRegister.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRegister.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRegister.Location = new System.Drawing.Point(13, 16);
            this.dgvRegister.MultiSelect = false;
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.ReadOnly = true;
            this.dgvRegister.RowHeadersVisible = false;
            this.dgvRegister.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegister.ShowEditingIcon = false;
            this.dgvRegister.Size = new System.Drawing.Size(198, 221);
            this.dgvRegister.TabIndex = 9;
            this.dgvRegister.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegister_CellClick);
            this.dgvRegister.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRegister_ColumnHeaderMouseClick);
            this.dgvRegister.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvRegister_DataBindingComplete);
            this.dgvRegister.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvRegister_KeyUp);
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(762, 17);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(22, 20);
            this.dtpDate.TabIndex = 8;
            this.dtpDate.TabStop = false;
            this.dtpDate.CloseUp += new System.EventHandler(this.dtpDate_CloseUp);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(651, 17);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(131, 20);
            this.txtDate.TabIndex = 2;
            this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
            this.txtDate.Leave += new System.EventHandler(this.txtDate_Leave);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            // 
            // cmbProduct
            // 
            this.cmbProduct.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProduct.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Location = new System.Drawing.Point(322, 17);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(148, 21);
            this.cmbProduct.TabIndex = 1;
            this.cmbProduct.Leave += new System.EventHandler(this.cmbProduct_Leave);
            this.cmbProduct.SelectedIndexChanged += new System.EventHandler(this.cmbProduct_SelectedIndexChanged);
            this.cmbProduct.TextChanged += new System.EventHandler(this.cmbProduct_TextChanged);
            this.cmbProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbProduct_KeyDown);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(266, 23);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(50, 13);
            this.lblProduct.TabIndex = 101;
            this.lblProduct.Text = "Product :";
            // 
            // lnklblRemove
            // 
            this.lnklblRemove.AutoSize = true;
            this.lnklblRemove.Location = new System.Drawing.Point(505, 304);
            this.lnklblRemove.Name = "lnklblRemove";
            this.lnklblRemove.Size = new System.Drawing.Size(47, 13);
            this.lnklblRemove.TabIndex = 9;
            this.lnklblRemove.TabStop = true;
            this.lnklblRemove.Text = "Remove";
            this.lnklblRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblRemove_LinkClicked);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Location = new System.Drawing.Point(505, 361);
            this.panel6.Margin = new System.Windows.Forms.Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(91, 15);
            this.panel6.TabIndex = 98;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(505, 337);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(598, 361);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(91, 15);
            this.panel4.TabIndex = 96;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(598, 337);
            this.btnClear.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(91, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(691, 361);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(91, 15);
            this.panel3.TabIndex = 95;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(691, 337);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(609, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 90;
            this.label3.Text = "Date :";
            // 
            // cmbGroup
            // 
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(68, 17);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(148, 21);
            this.cmbGroup.TabIndex = 0;
            this.cmbGroup.Leave += new System.EventHandler(this.cmbGroup_Leave);
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            this.cmbGroup.TextChanged += new System.EventHandler(this.cmbGroup_TextChanged);
            this.cmbGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGroup_KeyDown);
            // 
            // dgvPriceList
            // 
            this.dgvPriceList.AllowUserToResizeColumns = false;
            this.dgvPriceList.AllowUserToResizeRows = false;
            this.dgvPriceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPriceList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvPriceList.CausesValidation = false;
            this.dgvPriceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPriceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.cmbPricingLevel,
            this.Quantity,
            this.unitPerQty,
            this.Rate,
            this.unitPerRate,
            this.PreviousRate});
            this.dgvPriceList.Location = new System.Drawing.Point(15, 58);
            this.dgvPriceList.Name = "dgvPriceList";
            this.dgvPriceList.RowHeadersVisible = false;
            this.dgvPriceList.Size = new System.Drawing.Size(537, 243);
            this.dgvPriceList.TabIndex = 3;
            this.dgvPriceList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvPriceList_CellBeginEdit);
            this.dgvPriceList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPriceList_RowEnter_1);
            this.dgvPriceList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvPriceList_RowsAdded);
            this.dgvPriceList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPriceList_CellValueChanged);
            this.dgvPriceList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPriceList_EditingControlShowing);
            this.dgvPriceList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvPriceList_KeyUp);
            this.dgvPriceList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxCellEditControlKeyPress);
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
            this.check.Frozen = true;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            // 
            // cmbPricingLevel
            // 
            this.cmbPricingLevel.HeaderText = "Pricing Level";
            this.cmbPricingLevel.Name = "cmbPricingLevel";
            this.cmbPricingLevel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbPricingLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Quantity
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            // 
            // unitPerQty
            // 
            this.unitPerQty.HeaderText = "Unit/Qty";
            this.unitPerQty.Name = "unitPerQty";
            this.unitPerQty.ReadOnly = true;
            this.unitPerQty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unitPerQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Rate
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Rate.DefaultCellStyle = dataGridViewCellStyle4;
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            // 
            // unitPerRate
            // 
            this.unitPerRate.HeaderText = "Unit/Rate";
            this.unitPerRate.Name = "unitPerRate";
            this.unitPerRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unitPerRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // PreviousRate
            // 
            this.PreviousRate.HeaderText = "Previous Rate";
            this.PreviousRate.Name = "PreviousRate";
            this.PreviousRate.ReadOnly = true;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(16, 23);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(42, 13);
            this.lblGroup.TabIndex = 1;
            this.lblGroup.Text = "Group :";
            // 
            // frmPriceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 421);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPriceList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Price List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPriceList_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPriceList_KeyDown);
            this.Load += new System.EventHandler(this.frmPriceList_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Keydown
         
        /// <summary>
        /// One link in the keyboard chain group, product, date, grid, Save, Clear, Close. Return
        /// moves forward and Backspace moves back, and each target gets its caret at position 0
        /// with nothing selected.
        /// </summary>
        private void cmbGroup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode ==Keys.Return)
                  {
                      cmbProduct.Focus();
                      cmbProduct.SelectionStart = 0;
                      cmbProduct.SelectionLength = 0;
                  }
                if (e.KeyCode == Keys.Space)
                {
                    cmbGroup.DroppedDown = true;
                }
                  
            }
            catch(Exception ex)
            {
                 // Each handler in this form catches its own exceptions and shows the message
                 // prefixed with a short code for that place. A failure therefore ends only that
                 // handler; for example, SaveFunction goes on after CheckGrid fails, because
                 // CheckGrid then returns false.
                 DravitroMessage.Show("PL1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        private void cmbProduct_KeyDown(object sender,KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                    txtDate.SelectionLength = 0;
                }
                // Backspace here always leaves for the group combo, whatever the caret position.
                // The date box, by contrast, does this only when its caret is at the start.
                if (e.KeyCode == Keys.Back)
                {
                   cmbGroup.Focus();
                   cmbGroup.SelectionStart = 0;
                   cmbGroup.SelectionLength = 0;

                }
                if (e.KeyCode == Keys.Space)
                {
                    cmbProduct.DroppedDown = true;
                }
              
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        private void txtDate_KeyDown(object sender,KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    dgvPriceList.Focus();
                    dgvPriceList.ClearSelection();
                    // Column 1 is the pricing level, the first editable column. If the grid has no
                    // row, the index fails and the catch reports it.
                    dgvPriceList.CurrentCell = dgvPriceList.Rows[0].Cells[1];
                    dgvPriceList.Rows[0].Cells[1].Selected = true;
                }
                if (e.KeyCode == Keys.Back)
                {
                    // Only a Backspace with the caret at the start of the text leaves the box;
                    // otherwise it deletes a character as usual. txtDate_Enter puts the caret at
                    // 0, so a Backspace pressed right after entering goes straight back.
                    if (txtDate.SelectionStart == 0)
                    {
                        cmbProduct.Focus();
                        cmbProduct.SelectionStart = 0;
                        cmbProduct.SelectionLength = 0;
                    }
                }
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        private void dgvPriceList_KeyUp(object sender,KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Column 6 is Previous Rate on the last row, which is the new-row line
                    // whenever the grid lets the user add rows. Only the second Return key-up on
                    // that cell moves focus to Save; the first only counts.
                    if (dgvPriceList.CurrentCell == dgvPriceList[6, dgvPriceList.Rows.Count - 1])
                    {
                        if (q == 1)
                        {
                            q = 0;
                            btnSave.Focus();
                            dgvPriceList.ClearSelection();
                        }
                        else
                        {
                            q++;
                        }
                    }
                }
                    
                
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender,KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    btnClear .Focus();
                }
                if (e.KeyCode == Keys.Back)
                {
                    dgvPriceList.Focus();
                    dgvPriceList.ClearSelection();
                    // Backspace on Save returns to the same cell that dgvPriceList_KeyUp leaves
                    // from: the last row's Previous Rate.
                    dgvPriceList.CurrentCell = dgvPriceList.Rows[dgvPriceList.Rows.Count-1].Cells[6];
                    dgvPriceList.Rows[dgvPriceList.Rows.Count - 1].Cells[6].Selected = true;
                    
                }

            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        private void btnClear_KeyDown(object sender,KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnSave.Focus();
                }
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        private void btnClose_KeyDown(object sender,KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnClear.Focus();
                }
              
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                 
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Puts the form back into new-entry mode. It resets the date text and picker to the
        /// current date, empties the grid, forgets the product, and reloads groups, pricing levels,
        /// units and register.
        /// </summary>
        public void ClearFunction()
        {
            try
            {
                txtDate.Text = PublicVariables._currentDate.ToString ("dd-MMM-yyyy");
                
                // Setting the picker's Value throws if the current date lies outside the MinDate
                // and MaxDate that frmPriceList_Load sets first.
                dtpDate.Value = PublicVariables._currentDate;
                
                dgvPriceList.Rows.Clear();
                // Reset before FillUnit and FillRegister so that both see a null product code,
                // which unbinds the unit columns and empties the register.
                InfoProduct = new ProductInfo();

                // Rebinding the group list runs cmbGroup_SelectedIndexChanged, which refills the
                // product list for the default group.
                FillGroup();
                FillPricingLevel();
                FillUnit();
                FillRegister();

                btnSave.Text = "Save";
                btnClear.Text = "Clear";
                isAddOrModify = false;

                cmbGroup.Focus(); 
                
              
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Shows the stored dated lists of the chosen product. Column 0 is the visible date, and
        /// column 1, though hidden, is still read by dgvRegister_CellClick as the product code.
        /// Without a product the register is unbound.
        /// </summary>
        public void FillRegister()
        {

            try
            {
                if (InfoProduct.ProductCode != null)
                {
                    PriceListSP SpPriceList = new PriceListSP();
                    dgvRegister.DataSource = SpPriceList.PriceListViewByPrdCode(InfoProduct.ProductCode);
                    dgvRegister.Columns[1].Visible = false;
                    dgvRegister.Columns[2].Visible = false;
                    dgvRegister.ClearSelection();
                    // Sorting is turned off on the date column so that a header click does not
                    // reorder the dates.
                    dgvRegister.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                else
                {
                    dgvRegister.DataSource = null;
                }
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        public void FillGroup()
        {
            try
            {
                ProductGroupSP SpProductGroup = new ProductGroupSP();

                DataTable dtbl = SpProductGroup.ProductGroupViewAll();

                // The members are set before the data source, so the selection change that binding
                // raises already reads a group id in cmbGroup_SelectedIndexChanged.
                cmbGroup.ValueMember = "groupId";
                cmbGroup.DisplayMember = "groupName";
                cmbGroup.DataSource = dtbl;
                // Group id "1" is picked as the default. If no row has that id, nothing is
                // selected.
                cmbGroup.SelectedValue = "1";
            }
        

            catch(Exception ex)
            {
                 DravitroMessage.Show("PL10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Loads the active products of the selected group for the current branch and pre-selects
        /// product code "1". If no group is selected, SelectedValue is null, the ToString call
        /// throws, and the catch reports it.
        /// </summary>
        public void FillProduct()
        {
            try
            {
                // Unbinding first raises cmbProduct_SelectedIndexChanged with a null value, which
                // empties the grid, register and units before the new list arrives.
                cmbProduct.DataSource = null;
                ProductSP SpProduct = new ProductSP();
                DataTable dtbl = SpProduct.ProductViewAllActiveByGroupId(cmbGroup.SelectedValue.ToString(), PublicVariables._branchId);
                cmbProduct.DataSource = dtbl;
                cmbProduct.ValueMember = "productCode";
                cmbProduct.DisplayMember = "productName";
                cmbProduct.SelectedValue = "1";
            }
           
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Binds all pricing levels to the combo column, with "Pricing Level Id" as the value kept
        /// in the cell and "Pricing Level Name" as the text shown. dgvPriceList_CellBeginEdit later
        /// reads the same "Pricing Level Id" column from this table.
        /// </summary>
        public void FillPricingLevel()
        {
            try
            {
                cmbPricingLevel.DataSource = null;
                
                PricingLevelSP SpPricingLevel = new PricingLevelSP();
                DataTable dtblPricingLevel = SpPricingLevel.PricingLevelViewAll();
              
                cmbPricingLevel.DataSource = dtblPricingLevel;
                cmbPricingLevel.ValueMember = "Pricing Level Id";
                cmbPricingLevel.DisplayMember = "Pricing Level Name";
                // Mono gives a combo column's DataSource only to rows made after it: the column goes in again.
                int inIndex = cmbPricingLevel.Index;
                dgvPriceList.Columns.Remove(cmbPricingLevel);
                dgvPriceList.Columns.Insert(inIndex, cmbPricingLevel);
                dgv.ComboCells(dgvPriceList);
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Rebinds both unit columns to the units of InfoProduct and sets strDefaultUnitId from the
        /// first unit. Without a product the columns stay unbound and the default stays empty.
        /// isWork is off throughout, so the cleared cells do not trigger validation.
        /// </summary>
        public void FillUnit()
        {
            try
            {
                isWork = false;
                foreach (DataGridViewRow drow in dgvPriceList.Rows)
                {
                    // Unit ids of the previous product are removed before its unit list is
                    // dropped, so no cell keeps a value that is missing from the new list.
                    drow.Cells["unitPerQty"].Value = null;
                    drow.Cells["unitPerRate"].Value = null;

                }
                unitPerQty.DataSource = null;
                unitPerRate.DataSource = null;
                strDefaultUnitId = "";

                UnitConversionSP SpunitConversion = new UnitConversionSP();
                DataTable dtUnits = new DataTable();

                if (InfoProduct.ProductCode != null)
                {
                    dtUnits = SpunitConversion.UnitViewAllByProductCode(InfoProduct.ProductCode);
                    // Both columns share one table, so the quantity unit and the rate unit offer
                    // the same choices.
                    unitPerQty.DataSource = dtUnits;
                    unitPerRate.DataSource = dtUnits;
                    if (dtUnits.Rows.Count > 0)
                    {
                        unitPerQty.ValueMember = "unitId";
                        unitPerQty.DisplayMember = "unitName";

                        unitPerRate.ValueMember = "unitId";
                        unitPerRate.DisplayMember = "unitName";
                        // Position 2 depends on the column order of the UnitViewAllByProductCode
                        // result. With an empty table the default stays empty, and new rows get no
                        // quantity or unit defaults.
                        strDefaultUnitId =dtUnits.Rows[0].ItemArray[2].ToString();
                    }
                    // Mono gives a combo column's DataSource only to rows made after it: the unit columns go in again.
                    foreach (DataGridViewComboBoxColumn dgvcmbUnit in new DataGridViewComboBoxColumn[] { unitPerQty, unitPerRate })
                    {
                        int inIndex = dgvcmbUnit.Index;
                        dgvPriceList.Columns.Remove(dgvcmbUnit);
                        dgvPriceList.Columns.Insert(inIndex, dgvcmbUnit);
                    }
                    dgv.ComboCells(dgvPriceList);
                }
                isWork = true;
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //fill textbox and combo box
        public void FillControls()
        {
            // Loads the stored list named by strPrdCode and dtDate back into the grid, with one
            // grid row per stored row, each with quantity 1. isWork is true here, so every cell
            // written below passes through dgvPriceList_CellValueChanged, which sets the row's
            // check mark and previous rate as if the user had typed the value.
            try
            {String strpricingLevelId="";
                PriceListInfo InfoPrieList = new PriceListInfo();
                 PriceListSP SpPriceList= new PriceListSP();
                DataTable dtPriceList= SpPriceList.PriceListViewByPrdCodeAndDate(strPrdCode, dtDate);
                if (dtPriceList.Rows.Count > 0)
                {
                    int i = 0;
                    // Selecting the product can run cmbProduct_SelectedIndexChanged, which rebinds
                    // the units and switches back to new-entry mode. For this reason the grid is
                    // cleared after the selection, and dgvRegister_CellClick sets update mode only
                    // after this method returns.
                    cmbProduct.SelectedValue = dtPriceList.Rows[0].ItemArray[2].ToString();
                    txtDate.Text = dtPriceList.Rows[0].ItemArray[1].ToString ();
                    dgvPriceList.Rows.Clear();
                    foreach (DataRow drow in dtPriceList.Rows)
                    {
                        
                        // Rows.Add inserts before the new-row line, so the added row's index
                        // equals i. dgvPriceList_RowsAdded gives it default units, and the lines
                        // below then overwrite them.
                        dgvPriceList.Rows.Add();

                        // The column index positions 3, 5 and 6 depend on the column order of the
                        // result from PriceListViewByPrdCodeAndDate. The stored unit fills the
                        // quantity unit and the quantity is always 1; the stored rate is already in
                        // the product's base unit, so that unit fills the rate unit and the rate is
                        // not converted again.
                        dgvPriceList.Rows[i].Cells["cmbPricingLevel"].Value = drow.ItemArray[3].ToString();
                        dgvPriceList.Rows[i].Cells["Quantity"].Value = "1";
                        dgvPriceList.Rows[i].Cells["unitPerQty"].Value = drow.ItemArray[6].ToString();
                        dgvPriceList.Rows[i].Cells["Rate"].Value = drow.ItemArray[5].ToString();
                        // The write to unitPerRate reaches CellValueChanged with the base unit, so
                        // the conversion factor stays 1 and the rate keeps its stored value.
                        dgvPriceList.Rows[i].Cells["unitPerRate"].Value = InfoProduct.UnitId;

                        strpricingLevelId = dgvPriceList.Rows[i].Cells["cmbPricingLevel"].Value.ToString();
                        // Uses the date just written to txtDate, so that text must be readable by
                        // DateTime.Parse.
                        InfoPrieList = SpPriceList.PriceListViewByPrdCodeAndPricingLevelAndMaxDate(InfoProduct.ProductCode, strpricingLevelId, DateTime.Parse(txtDate.Text));
                        dgvPriceList.Rows[i].Cells["PreviousRate"].Value = InfoPrieList.Rate;
                        i++;
                        
                    }
                   
                   
                     
                }

            }
            catch (Exception ex)
            {
                 DravitroMessage.Show("PL14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Runs the checks in order: financial year open, product chosen, date present, grid valid.
        /// It then asks for confirmation only when the message-box setting is on and hands over to
        /// SavePriceList. Any failed check shows its message and stops.
        /// </summary>
        public void SaveFunction()
        {
            //Function For Saving to table PriceList
            try
            {
                // Committing the pending edit first runs CellValueChanged for the last typed
                // value, so the check column is current when CheckGrid reads it. Clearing
                // CurrentCell also leaves edit mode.
                dgvPriceList.EndEdit();
                dgvPriceList.CurrentCell = null;
                bool blnSave = true;

                if (PublicVariables._closed)
                {
                    // If the user answers No, blnSave stays false and nothing further happens,
                    // with no other message.
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP SpFinancialYear = new FinancialYearSP();
                        SpFinancialYear.FinancialYearchangeStatus(true);
                        blnSave = true;
                    }
                    else
                    {
                        blnSave = false;
                    }
                }
               
                DateValidation dtValidation = new DateValidation();
                dtValidation.DateValidationFunction(txtDate);


                if (blnSave)
                {
                    // "--Select--" and an empty text both count as no product, even when a value
                    // is bound.
                    if (cmbProduct.SelectedValue != null && cmbProduct.Text != "--Select--" && cmbProduct.Text != "")
                    {
                        if (txtDate.Text.Trim() != "")
                        {
                                if (CheckGrid())
                                {
                                    if (SettingsInfo._messageBox)
                                    {
                                        if (!isAddOrModify)
                                        {
                                          
                                            if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                            {

                                                // Both prompts lead to the same call; isAddOrModify
                                                // decides inside SavePriceList whether the old list
                                                // is deleted first.
                                                SavePriceList();

                                            }
                                        }
                                        else
                                        {
                                            if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                            {
                                                SavePriceList();

                                            }
                                        }

                                    }
                                    else
                                    {
                                        SavePriceList();
                                    }
                                }

                            }

                            
                            
                            else
                            {
                                DravitroMessage.Show("Select date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                txtDate.Focus();
                            }

                        }
                        else
                        {
                             DravitroMessage.Show("Select product", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                             cmbProduct.Focus();
                        }

                }

            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Writes the grid as one dated list for InfoProduct. In update mode it first deletes the
        /// list stored under strPrdCode and dtDate, then adds each complete, non-new row with the
        /// date from txtDate. After success it shows a message, resets the form through
        /// ClearFunction and closes the form when isClose is set. With no rows at all, nothing is
        /// stored and no message is shown.
        /// </summary>
        public void SavePriceList()
        {
            //Function for save to PriceList table 
            try
            {
                // Trimmed once here so that each DateTime.Parse in the loop reads the same text.
                txtDate.Text = txtDate.Text.Trim();
                PriceListInfo InfoPriceList = new PriceListInfo();
                PriceListSP SpPriceList = new PriceListSP();

                if (dgvPriceList.RowCount > 0)
                {

                    if (isAddOrModify)
                        SpPriceList.PriceListDelete(strPrdCode, dtDate);
                    
                    // One PriceListInfo is reused for all rows; every field is overwritten before
                    // each PriceListAdd call. If a row fails to parse, the catch stops the loop,
                    // and rows added before it stay stored.
                    foreach (DataGridViewRow drow in dgvPriceList.Rows)
                    {
                        if (drow.Cells["check"].Value != null)
                            if(drow.Cells["check"].Value.ToString()!="x")
                            {
                            if (!drow.IsNewRow)
                            {
                                InfoPriceList.ApplicableFrom = DateTime.Parse( txtDate.Text.ToString());
                                InfoPriceList.ProductCode = InfoProduct.ProductCode;
                                InfoPriceList.PricingLevelId = drow.Cells["cmbPricingLevel"].Value.ToString();
                                InfoPriceList.Quantity = decimal.Parse(drow.Cells["Quantity"].Value.ToString());
                                InfoPriceList.Rate = decimal.Parse(drow.Cells["Rate"].Value.ToString());
                                // Only the quantity unit is stored. The rate is already per base
                                // unit, because CellValueChanged converts it whenever a rate unit
                                // is chosen.
                                InfoPriceList.UnitId = drow.Cells["unitPerQty"].Value.ToString();
                                InfoPriceList.BranchId = PublicVariables._branchId;
                                InfoPriceList.Extra1 = "";
                                InfoPriceList.Extra2 = "";
                                SpPriceList.PriceListAdd(InfoPriceList);
                                
                            }
                        }
                    }
                   
                    
                    if (!isAddOrModify)
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    else
                        DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    ClearFunction();
                    if (isClose)
                        this.Close();
                    
                
                
            
                }

                

                    
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Removes the current row. The new-row line cannot be removed, so instead its rate,
        /// previous rate, pricing level and check cells are emptied, with isWork off so these
        /// writes do not mark the row incomplete.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                

                if (!dgvPriceList.Rows[dgvPriceList.CurrentRow.Index].IsNewRow)
                {
                    dgvPriceList.Rows.RemoveAt(dgvPriceList.CurrentRow.Index);
                }
                else
                {
                    isWork = false;
                    dgvPriceList.Rows[dgvPriceList.CurrentRow.Index].Cells["Rate"].Value = "";
                    dgvPriceList.Rows[dgvPriceList.CurrentRow.Index].Cells["PreviousRate"].Value = "";
                    dgvPriceList.Rows[dgvPriceList.CurrentRow.Index].Cells["cmbPricingLevel"].Value = "";
                    dgvPriceList.Rows[dgvPriceList.CurrentRow.Index].Cells["check"].Value = "";
                    isWork = true;
                }
                
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
              
            }
        }

        /// <summary>
        /// Returns whether saving may go on. It counts complete rows, offers to drop rows marked
        /// "x", refuses an empty new list, and then rejects a pricing level used twice. The result
        /// is false whenever an exception is caught.
        /// </summary>
        public bool CheckGrid()
        {
            bool blnValid = false;
            try
            {

                string strMissingRows = "";
                int i=0;

                foreach (DataGridViewRow drow in dgvPriceList.Rows)
                {
                    // A row counts as complete only when CellValueChanged has set its mark to "".
                    // A row never validated has null and is counted neither as complete nor as
                    // invalid.
                    if (drow.Cells["check"].Value != null)
                        if(drow.Cells["check"].Value.ToString() !="x")
                        {
                            if (!drow.IsNewRow)
                            {
                                i++;
                            }
                        }
                }
                if (i>0)
                {
                    strMissingRows = "Rows ";
                    int j = 0;


                    foreach (DataGridViewRow drow in dgvPriceList.Rows)
                    {

                        if (drow.Cells["check"].Value != null)
                            if (drow.Cells["check"].Value.ToString() == "x")
                            {
                                blnValid = false;
                                if (j == 0)
                                {
                                    // Row numbers are shown 1-based. For example, marks at indexes
                                    // 0 and 2 give "Rows 1, 3 contains invalid entries. Do you
                                    // want to continue?".
                                    strMissingRows += Convert.ToString(drow.Index + 1);
                                    j++;
                                }
                                else
                                {
                                    
                                    strMissingRows = strMissingRows +", "+ Convert.ToString(drow.Index + 1);
                                   
                                        
                                    
                                    
                                }
                            }
                    

                    }
                    if (strMissingRows!="Rows ")
                    {
                        strMissingRows += " contains invalid entries. Do you want to continue?";
                        if (DravitroMessage.Show(strMissingRows, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            blnValid = true;
                            // On Yes, the marked rows are dropped before the duplicate check
                            // below, so only the remaining rows are compared.
                            DeleteRow();

                        }
                        else
                        {
                            blnValid = false;

                        }
                    }
                    else
                    {
                        blnValid = true;
                    }
                    

                }
                else
                {
                    // In update mode, a grid without complete rows is accepted. SavePriceList then
                    // deletes the stored list and adds nothing back.
                    if (!isAddOrModify)
                    {
                        DravitroMessage.Show("Can't save without atleast one pricing Level with complete entry", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvPriceList.ClearSelection();
                        blnValid = false;
                    }
                    else
                    {
                        blnValid = true;
                    }
                }
                // Compares every pair of rows by pricing-level value; null and empty values are
                // skipped. For rows 0 and 1 both holding level "2", the outer pass at row 0 finds
                // row 1, shows the message and selects row 1's cell. The outer loop also stops
                // after its first row if an earlier step has already made the result false.
                foreach (DataGridViewRow drow in dgvPriceList.Rows)
                {
                    

                    foreach (DataGridViewRow drow1 in dgvPriceList.Rows)
                    {
                        if (!(drow.Index == drow1.Index))
                        {
                            if (drow.Cells["cmbPricingLevel"].Value != null && drow1.Cells["cmbPricingLevel"].Value != null)
                                if (drow.Cells["cmbPricingLevel"].Value.ToString() != ""
                                    && drow1.Cells["cmbPricingLevel"].Value.ToString() != "")
                                    if (drow.Cells["cmbPricingLevel"].Value.ToString() == drow1.Cells["cmbPricingLevel"].Value.ToString())
                                    {
                                        blnValid = false;
                                        DravitroMessage.Show("Repeated entry of same pricing level exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                        dgvPriceList.Focus();
                                        drow1.Cells["cmbPricingLevel"].Selected = true;
                                        break;
                                    }
                        }
                    }
                    if (!blnValid)
                    {
                        break;
                    }
                
                }
               

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PL17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            return blnValid;
            }
        /// <summary>
        /// Removes every non-new row marked "x", walking by index. After a removal the index steps
        /// back so that the row shifted into the freed slot is checked next. Example: marks [x, x,
        /// ok] take i from 0 to 1, remove row 0 and go back to 0, then again for the next x,
        /// leaving [ok]. A marked new-row line is stepped over.
        /// </summary>
        public void DeleteRow()
        {
            //Function for deleting rows when  in grid

            try
            {
                int i = 0;
                while (i < dgvPriceList.Rows.Count)
                {
                    if (dgvPriceList.Rows[i].Cells["check"].Value != null && dgvPriceList.Rows[i].Cells["check"].Value.ToString() == "x")
                    {
                        i++;
                        if (!dgvPriceList.Rows[i - 1].IsNewRow)
                        {
                            try
                            {
                                // A row that cannot be removed is silently left in place, and the
                                // walk goes on.
                                dgvPriceList.Rows.RemoveAt(i - 1);
                                if (i != 0)
                                    i--;
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        //To close the form from productcreation by clickon on add pricelist button and To display form
        #endregion

        #region Events
        public void DoWhenComingFromProductCreationForm(frmProductCreation frm, String strProductCode)
        {
            try
            {
                // The register is disabled so that no other stored list can be loaded. Storing the
                // caller and code before Show matters, because frmPriceList_Load, raised by the
                // first Show, reads both to hide the group and select this product.
                dgvRegister.Enabled = false;
                _frmproductcreation = frm;
                strNewPrdCode = strProductCode;

                this.ActiveControl = cmbProduct;

                isClose = true;
                this.Show();
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void DoWhenQuitingForm()
        {

            try
            {
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        private void frmPriceList_Load(object sender, EventArgs e)
        {
            //PL_Page load 
            try
            {
               
                // The range is set before ClearFunction assigns the current date to the picker; a
                // value outside the range would throw there.
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                ClearFunction();
                if (_frmproductcreation != null)
                {
                    lblGroup.Visible = false;
                    cmbGroup.Visible = false;
                    cmbProduct.SelectedValue = strNewPrdCode;
                    cmbProduct.Enabled = false;
                }
                // Cell-change handling starts only here, after all the loading above.
                isWork = true;
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        private void frmPriceList_KeyDown(object sender, KeyEventArgs e)
        {
            /*keydown event controls
             ESC to close the form
             CTRL+S to save
            */
            try
            {

                // Reached from any control because KeyPreview is on. Escape closes the form,
                // asking first only when the message-box setting is on.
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
                        Close();
                    }
                }

                if (e.Control && e.KeyCode == Keys.S)
                {
                    SaveFunction();
                }
                
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        private void frmPriceList_FormClosing(object sender, FormClosingEventArgs e)
        {
            //if closed through clicking the close button then do functions in doWhenQuitingForm  
            try
            {
                // Form closing, whether by button, Escape or the window frame, runs
                // DoWhenQuitingForm.
                DoWhenQuitingForm();

            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }



        private void btnSave_Click(object sender, EventArgs e)
        {
            //Function for Save
            try
            {
                SaveFunction();
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            //Function for Clear
            try
            {
                ClearFunction();
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            //Function for close button
            try
            {
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        // The close prompt matches Escape in frmPriceList_KeyDown; without the
                        // message-box setting the form closes at once.
                        Close();
                    }
                }
                else
                {
                    Close();
                }
                


            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            /*function to fill product based on selected productgroup for assigning pricelist for that product 
            */
            try
            {
                  FillProduct();
           }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Function to set the product info of highlighted row for open it for modifying purpose
            try
            {
                // A null value appears while FillProduct unbinds the list. That branch empties the
                // grid, register and units and forgets the product.
                if (cmbProduct.SelectedValue != null)
                {
                    ProductSP SpProduct = new ProductSP();

                    // InfoProduct is loaded first because FillUnit and FillRegister both read its
                    // product code. Any product change also drops a loaded list and goes back to
                    // new-entry mode.
                    InfoProduct = SpProduct.ProductView(cmbProduct.SelectedValue.ToString());
                    dgvPriceList.Rows.Clear();
                    FillUnit();
                    FillRegister();
                    
                   
                    btnSave.Text = "Save";
                    btnClear.Text = "Clear";
                    isAddOrModify = false;
                    


                }
                else
                {
                    dgvPriceList.Rows.Clear();
                    dgvRegister.DataSource = null;
                    InfoProduct = new ProductInfo();
                    FillUnit();

                }
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvRegister_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //Function to open the highlighted row values of register to display in fields for modifying purpose
            try
            {
               
                // RowIndex -1 means a header, which is ignored. Column 0 of the row is parsed as
                // the date and column 1 gives the product code.
                if (dgvRegister.RowCount > 0 && e.RowIndex > -1 )
                {
                   
                   
                    if (dgvRegister.CurrentRow != null)
                    {
                        
                        dtDate = DateTime.Parse (dgvRegister.CurrentRow.Cells[0].Value.ToString());
                        strPrdCode = dgvRegister.CurrentRow.Cells[1].Value.ToString();
                        FillControls();



                        // Update mode is set after FillControls, because the product selection
                        // inside it can switch back to new-entry mode.
                        btnSave.Text = "Update";
                        btnClear.Text = "New";
                        isAddOrModify = true;
                        // Focus stays on the register, so the Up and Down handling in
                        // dgvRegister_KeyUp can move on to the next date.
                        this.ActiveControl = dgvRegister;
                    }
                }
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvRegister_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header clicks are routed through CellClick with the same column and row indexes.
                DataGridViewCellEventArgs t = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
                dgvRegister_CellClick(sender, t);
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvRegister_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                ((DataGridView)sender).ClearSelection();
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvRegister_KeyUp(object sender, KeyEventArgs e)
        {
            /*keyup event control
             datagridview register at the right
             enables changes of pricelist view
            */
            try
            {
                // These keys change the register's current row. The row then current is loaded as
                // if it had been clicked.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {

                    if (dgvRegister.CurrentRow != null)
                    {
                        DataGridViewCellEventArgs t = new DataGridViewCellEventArgs(dgvRegister.CurrentCell.ColumnIndex, dgvRegister.CurrentCell.RowIndex);
                        dgvRegister_CellClick(sender, t);
                    }
                }
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvPriceList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    // The same key filter is also wired to the grid's own KeyPress in
                    // InitializeComponent, so it runs both while a cell is being edited and before
                    // editing starts.
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvPriceList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Handles every cell change in the grid. It first fills blank quantity and unit
                // cells, then counts the five parts of a complete row: a readable pricing level, a
                // parsable quantity, a readable quantity unit, a rate above zero and a readable
                // rate unit. Five marks the row "" and fewer mark it "x". It also shows the
                // previous rate when the pricing level changes and converts the rate when the rate
                // unit changes.
                if (isWork)
                {
                    if (e.RowIndex != -1 && e.ColumnIndex != -1)
                    {
                        // Mono reads a new row's cells as empty until its first edit makes the row:
                        // the quantity and units RowEnter gave it are filled in again here.
                        dgvPriceList_RowEnter_1(sender, e);
                        // Without a product, nothing is validated. A reminder is shown unless
                        // focus is on Clear or Close, so leaving the grid through those buttons
                        // stays silent.
                        if (InfoProduct.ProductCode != "" && InfoProduct.ProductCode != null)
                        {
                            UnitConversionSP SpUnitConversion = new UnitConversionSP();
                              
                            string strPricingLevel = "";
                            string strUnitPerQ = "";
                            string strUnitPerR = "";


                            decimal decQty = 0;
                            decimal decRate = 0;
                            decimal decunitPerR = 1;
                            decimal decunitPerQ = 1;

                            // This local counter hides the check column field inside this method;
                            // the column is reached by name through Cells["check"].
                            int check = 0;
                            try
                            {
                                strPricingLevel = dgvPriceList.Rows[e.RowIndex].Cells["cmbPricingLevel"].Value.ToString();
                                check++;
                            }
                            catch
                            {
                            }

                                try
                                {
                                    decQty = Decimal.Parse(dgvPriceList.Rows[e.RowIndex].Cells["Quantity"].Value.ToString());
                                    check++;
                                }
                                catch
                                {
                                    // A quantity that does not parse is replaced by an empty cell,
                                    // and the row is marked "x" below.
                                    dgvPriceList.Rows[e.RowIndex].Cells["Quantity"].Value = "";
                                }
                                try
                                {
                                    strUnitPerQ = dgvPriceList.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                                    check++;
                                }
                                catch
                                {
                                }

                                try
                                {
                                    decRate = Decimal.Parse(dgvPriceList.Rows[e.RowIndex].Cells["Rate"].Value.ToString());
                                    // A rate of 0 parses but does not count, so a zero rate leaves
                                    // the row incomplete.
                                    if (decRate>0)
                                    check++;
                                }
                                catch
                                {
                                    dgvPriceList.Rows[e.RowIndex].Cells["Rate"].Value = "";
                                }
                                try
                                {
                                    strUnitPerR = dgvPriceList.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                                        check++;
                                }
                                catch
                                {
                                }
                                if (dgvPriceList.Columns[e.ColumnIndex].Name == "cmbPricingLevel")
                                {
                                    PriceListInfo InfoPriceList = new PriceListInfo();
                                    PriceListSP SpPriceList = new PriceListSP();
                                    if (strPricingLevel != "" && txtDate.Text.Trim() != "")
                                    {
                                        // Only a change to the pricing-level cell fetches the
                                        // previous rate; editing the rate or a unit leaves it as
                                        // it was.
                                        if (strPricingLevel != null && txtDate.Text.Trim() != null)
                                        {
                                            InfoPriceList = SpPriceList.PriceListViewByPrdCodeAndPricingLevelAndMaxDate(InfoProduct.ProductCode, strPricingLevel, DateTime.Parse(txtDate.Text));
                                            dgvPriceList.Rows[e.RowIndex].Cells["PreviousRate"].Value = InfoPriceList.Rate;
                                        }
                                    }
                                }
                                // Example: level set, quantity 1, both units set and rate 0 give
                                // 4, so the row gets a centered red "x".
                                if (check == 5)
                                {
                                    dgvPriceList.Rows[e.RowIndex].Cells["check"].Value = "";
                                }
                                else
                                {
                                    dgvPriceList.Rows[e.RowIndex].Cells["check"].Value = "x";
                                    dgvPriceList["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                }
                                 
                                    // The conversion factor stays 1 for a unit equal to the
                                    // product's unit id; any other unit is looked up for this
                                    // product.
                                    if (strUnitPerQ != InfoProduct.UnitId)
                                    {
                                          decunitPerQ=SpUnitConversion.UnitConversionRateView(InfoProduct.ProductCode, strUnitPerQ);                                     
                                    }
                                    if (strUnitPerR != InfoProduct.UnitId)
                                    {
                                        decunitPerR=SpUnitConversion.UnitConversionRateView(InfoProduct.ProductCode, strUnitPerR);                                        
                                    }
                                    // Choosing a rate unit turns the rate into a rate per base
                                    // unit and resets the unit. For example, rate 5 with a unit
                                    // whose factor is 12 becomes 60, rounded to the currency's
                                    // decimal places. The reset fires this handler again with the
                                    // base unit, where the factor is 1 and the rate stays 60.
                                    if (dgvPriceList.Columns[e.ColumnIndex].Name == "unitPerRate")
                                    {
                                        if (strUnitPerR != "" )
                                        {
                                            if (decRate != 0)
                                            {
                                            CurrencyInfo InfoCurrency = new CurrencySP().CurrencyView(PublicVariables._currencyId);
                                            dgvPriceList.Rows[e.RowIndex].Cells["Rate"].Value = Math.Round(decRate * decunitPerR, InfoCurrency.NoOfDecimalPlace);
                                            dgvPriceList.Rows[e.RowIndex].Cells["unitPerRate"].Value = InfoProduct.UnitId;
                                            }

                                        }
                                    }
                                    
                                 
                                
                            
                        }
                        else
                        {
                            if (!btnClear.Focused && !btnClose.Focused)
                            DravitroMessage.Show("Select product", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                        }
                    }

                }

            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A new row gets quantity 1 and the default unit in both unit cells, with isWork off so
        /// these defaults are not validated. Only the row at e.RowIndex is filled;
        /// dgvPriceList_RowEnter_1 fills blank cells of other rows when they are entered.
        /// </summary>
        private void dgvPriceList_RowsAdded(object sender,DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (strDefaultUnitId!="")
                {
                isWork = false;
                dgvPriceList[dgvPriceList.Columns["Quantity"].Index, e.RowIndex].Value = "1";
                dgvPriceList[dgvPriceList.Columns["unitPerQty"].Index, e.RowIndex].Value = strDefaultUnitId;
                dgvPriceList[dgvPriceList.Columns["unitPerRate"].Index, e.RowIndex].Value = strDefaultUnitId ;
                isWork = true;
                }
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // Uses the same format as ClearFunction. The focus goes back to the text box, so
                // its Leave handler still runs when the user moves on.
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();

            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtDate_Leave(object sender,EventArgs e)
        {
            try
            {
                DateValidation dtValidation = new DateValidation();
                // The same check that SaveFunction runs on the date text before saving.
                dtValidation.DateValidationFunction(txtDate);

            }
            catch(Exception ex)
            {
                 DravitroMessage.Show("PL37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Onkeypress event to restrict the invalid keypress such as alphabets
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {

                // Applies to columns 2, 4 and 6: quantity, rate and previous rate. Only digits,
                // Backspace (code 8) and a single decimal point get through, so signs and letters
                // are dropped.
                if (dgvPriceList.CurrentCell != null)
                {
                    if (dgvPriceList.CurrentCell.ColumnIndex == 2 || dgvPriceList.CurrentCell.ColumnIndex == 4||dgvPriceList.CurrentCell.ColumnIndex==6)
                    {


                        if (!Char.IsNumber(e.KeyChar))
                        {
                            e.Handled = true;
                        }

                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }

                        // The typed point is never inserted by the control; Handled stays true and
                        // the text is rewritten here. Example: empty text becomes "0.", and "12"
                        // becomes "12.", with the caret at the end. The point is always appended
                        // at the end, whatever the caret position.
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


            }
            catch (Exception ex)
            {

                 DravitroMessage.Show("PL38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            try
            {
                if (dgvPriceList.SelectedCells.Count > 0 && dgvPriceList.CurrentRow!=null )
                {
                    int i = dgvPriceList.CurrentRow.Index;
                    // With more than one row, RemoveRow takes out the current row, or only blanks
                    // it if it is the new-row line. With a single row, the grid is cleared only
                    // when that row has a pricing level.
                    if (dgvPriceList.RowCount > 1)
                    {
                        if (SettingsInfo._messageBox)
                        {
                            if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            RemoveRow();
                        }
                    }
                    else
                    {
                        if (dgvPriceList.CurrentRow.Cells["cmbPricingLevel"].Value != null)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    dgvPriceList.Rows.Clear();
                                }

                            }
                            else
                            {
                                dgvPriceList.Rows.Clear();
                            }
                        }
                    }
                    dgvPriceList.Focus();
                    // Focus goes back to the pricing level cell at the old index, which now holds
                    // the row that followed the removed one. If that index no longer exists, the
                    // catch reports it.
                    dgvPriceList.CurrentCell = dgvPriceList.Rows[i].Cells["cmbPricingLevel"];
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PL39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbGroup_Leave(object sender, EventArgs e)
        {
            try
            {
                ComboValidation obj = new ComboValidation();
                obj.CheckCollection(cmbGroup);
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbGroup_TextChanged(object sender,EventArgs e)
        {
            try
            {
                // Text made only of spaces is replaced by the empty string; other text is left
                // untouched, including its leading or trailing spaces.
                if (cmbGroup.Text.Trim() == "")
                {
                    cmbGroup.Text = cmbGroup.Text.Trim ();
                }

            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbProduct.Text.Trim() == "")
                {
                    cmbProduct.Text = cmbProduct.Text.Trim();
                }
                
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PL42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbProduct_Leave(object sender, EventArgs e)
        {
            try
            {

                ComboValidation combovalidation = new ComboValidation();
                combovalidation.CheckCollection(cmbProduct);
                // An emptied product combo also empties the register, so no dated list of the last
                // product can still be clicked.
                if (cmbProduct.Text == "")
                {
                    dgvRegister.DataSource = null;
                }

            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PL43:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        private void txtDate_Enter(object sender, EventArgs e)
        {
            try
            {
                // The caret at 0 lets the first Backspace in txtDate_KeyDown go straight back to
                // the product combo.
                txtDate.SelectionStart = 0;
                txtDate.SelectionLength=0;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PL45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }

        }

        #endregion

        private void dgvPriceList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            /*For avoid empty pricing level
             retrieve id of the first record of the datatable
             assign it to the cell
            */
            if (this.dgvPriceList.Columns[e.ColumnIndex].Name == "cmbPricingLevel")
            {
                // A pricing-level cell entered while still empty gets the first level of the bound
                // table before editing starts. With isWork on, that write goes through
                // CellValueChanged like a user choice and fetches the previous rate.
                if (dgvPriceList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    System.Windows.Forms.DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)this.dgvPriceList[e.ColumnIndex, e.RowIndex];
                    DataTable dt = (DataTable)cb.DataSource;
                    if (dt != null && dt.Rows.Count != 0)
                    {
                        dgvPriceList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dt.Rows[0]["Pricing Level Id"].ToString();
                    }
                }
            }

        }

        private void dgvPriceList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Rows entered with empty cells get quantity 1 (also over a quantity blanked while Mono read
        /// the new row as empty) and the default unit. Values that were already entered are kept.
        /// </summary>
        private void dgvPriceList_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            // Called from RowEnter and again at the top of CellValueChanged. isWork is cleared
            // around these writes so that the fills do not trigger the validation they come
            // before, and it is set back to true on exit. Existing quantities and units are kept;
            // only null cells, or an empty quantity, are filled.
            if (strDefaultUnitId != "")
            {
                isWork = false;
                if (dgvPriceList[dgvPriceList.Columns["Quantity"].Index, e.RowIndex].Value == null || dgvPriceList[dgvPriceList.Columns["Quantity"].Index, e.RowIndex].Value.ToString() == "")
                    dgvPriceList[dgvPriceList.Columns["Quantity"].Index, e.RowIndex].Value = "1";
                if (dgvPriceList[dgvPriceList.Columns["unitPerQty"].Index, e.RowIndex].Value == null)
                    dgvPriceList[dgvPriceList.Columns["unitPerQty"].Index, e.RowIndex].Value = strDefaultUnitId;
                if (dgvPriceList[dgvPriceList.Columns["unitPerRate"].Index, e.RowIndex].Value == null)
                    dgvPriceList[dgvPriceList.Columns["unitPerRate"].Index, e.RowIndex].Value = strDefaultUnitId;
                isWork = true;

            }

            
        }
    }
}
