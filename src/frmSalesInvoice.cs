using System.Windows.Forms;
using System.Data;
using static ValtaTra.dgv;


namespace ValtaTra
{
    internal partial class frmSalesInvoice :Form
    {
        #region Variable Declaration       
        private Panel panel8;
        private Panel panel2;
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
        private CheckBox cbxOptional;
        private Label lblNarration;
        private TextBox txtNarration;
        private LinkLabel lnklblRemove;
        private Label lblTotal;
        private Label label7;
        private DataGridViewEnter dgvProduct;
        private DateTimePicker dtpVoucherDate;
        private TextBox txtVoucherDate;
        private Label label4;
        private Label label3;
        private ComboBox cmbCurrency;
        private Label label2;
        private MultiColumnComboBox cmbCashOrParty;
        private TextBox txtInvoiceNo;
        private Label lblOrderReceipt;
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
        private ComboBox cmbOrderorDeliveryNo;
        private ComboBox cmbSalesMode;
        private Label label16;
        private Label label15;
        private MultiColumnComboBox cmbSalesAcc;
        private ComboBox cmbTaxType;
        private Label lblTaxType;
        private TextBox txtCreditPeriod;
        private Label label20;
        private Label label21;
        private DataGridViewEnter dgvTax;
        private Label lblGrand;
        private Label label25;
        private Label lblTaxAmt;
        private Label lblTaxTotal;
        private Panel panel9;
        private Panel panel4;
        private Button btnAdditional;
        private Button btnInterest;
        private TextBox txtAddtional;
        private TextBox txtBillDis;
        private Label label26;
        private Label label24;
        private Label label1;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn ledgerId;
        private DataGridViewTextBoxColumn mode;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn taxName;
        private DataGridViewTextBoxColumn amt;
        private Label label6;
        private TextBox txtCustomer;
        private Label label12;
        private ComboBox cmbPricingLevel;
        private Label label17;
        private MultiColumnComboBox cmbSalesMan;
        private ComboBox cmbPrint;
        private ComboBox cmbDrOrCr;
        private DataGridViewTextBoxColumn batch;
        private DataGridViewTextBoxColumn detailsId;
        private DataGridViewTextBoxColumn orderDtlsId;
        private DataGridViewTextBoxColumn refer;
        private DataGridViewTextBoxColumn check;
        private DataGridViewComboBoxColumn productCode;
        private DataGridViewTextBoxColumn productName;
        private DataGridViewTextBoxColumn mrp;
        private DataGridViewTextBoxColumn purchaseRate;
        private DataGridViewButtonColumn godownOrBatch;
        private DataGridViewTextBoxColumn quantity;
        private DataGridViewTextBoxColumn freeQty;
        private DataGridViewComboBoxColumn unitPerQty;
        private DataGridViewTextBoxColumn rate;
        private DataGridViewComboBoxColumn unitPerRate;
        private DataGridViewTextBoxColumn gv;
        private DataGridViewTextBoxColumn discountPer;
        private DataGridViewTextBoxColumn discount;
        private DataGridViewTextBoxColumn netValue;
        private DataGridViewComboBoxColumn tax;
        private DataGridViewComboBoxColumn taxType;
        private DataGridViewTextBoxColumn taxAmt;
        private DataGridViewTextBoxColumn amount;

        /// <summary>
        /// These form and report references stay null until assigned, so each use must allow for
        /// null.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        frmSalesInvoiceRegister objfrmSalesInvoiceRegister;
        rptSales objrptSales;
        frmVoucherSearch objVoucherSearch;
        /// <summary>
        /// Unlike the additional-cost table, this one stays null until assigned, so any read before
        /// then must allow for null.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        /// <summary>
        /// Created at declaration, so this table is never null from construction, though it starts
        /// with no columns or rows.
        /// </summary>
        private DataTable dtblAdditionalCost = new DataTable();
        /// <summary>
        /// Held as text and starts at "0", so a credit period that is never entered reads as zero,
        /// not null or empty.
        /// </summary>
        string strCrdPeriod = "0";
        rptProfitAndLossDetails objrptDetailed;
        rptCashFlow objrptcashflow;
        rptMarketwiseSales objrptMarket;
        rptTaxReport objTaxReport;
        rptDayBook objrptDayBook;
        rptBillPayable objrptBillReceivable;
        /// <summary>
        /// Stays null until a grid cell editing control is assigned to it.
        /// </summary>
        private DataGridViewTextBoxEditingControl TextBoxControl;
        #endregion

        /// <summary>
        /// Managed components are released only when disposing is true, because during finalization
        /// they may already be collected. The null check covers a form whose designer created no
        /// component container. base.Dispose runs on every path so the Form still frees its window
        /// handle and controls.
        /// </summary>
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
