namespace ValtaTra
{
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Windows.Forms.Design;
    /// <summary>
    /// Screen to show the MDI
    /// </summary>
    internal partial class MDIValtaTra : Form
    {
        #region Member Variables.
        /// <summary>
        /// Defines ToolTip
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip;
        /// <summary>
        /// Defines toolStripStatusLabel
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel;
        /// <summary>
        /// Defines statusStrip
        /// </summary>
        private StatusStrip statusStrip;
        /// <summary>
        /// Defines menuStrip
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        /// <summary>
        /// Defines companyToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem companyToolStripMenuItem;
        /// <summary>
        /// Defines mastersToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mastersToolStripMenuItem;
        /// <summary>
        /// Defines transactionsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem transactionsToolStripMenuItem;
        /// <summary>
        /// Defines settingsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        /// <summary>
        /// Defines accountGroupToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem accountGroupToolStripMenuItem;
        /// <summary>
        /// Defines accountLedgerToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem accountLedgerToolStripMenuItem;
        /// <summary>
        /// Defines productGroupToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem productGroupToolStripMenuItem;
        /// <summary>
        /// Defines productToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem productToolStripMenuItem;
        /// <summary>
        /// Defines unitToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem unitToolStripMenuItem;
        /// <summary>
        /// Defines brandToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem brandToolStripMenuItem;
        /// <summary>
        /// Defines goDownToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem goDownToolStripMenuItem;
        /// <summary>
        /// Defines batchToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem batchToolStripMenuItem;
        /// <summary>
        /// Defines taxToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem taxToolStripMenuItem;
        /// <summary>
        /// Defines currencyToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem currencyToolStripMenuItem;
        /// <summary>
        /// Defines searchToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        /// <summary>
        /// Defines productSearchToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem productSearchToolStripMenuItem;
        /// <summary>
        /// Defines pricingLeveToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pricingLeveToolStripMenuItem;
        /// <summary>
        /// Defines priceListToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem priceListToolStripMenuItem;
        /// <summary>
        /// Defines standardRateToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem standardRateToolStripMenuItem;
        /// <summary>
        /// Defines barcodeToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem barcodeToolStripMenuItem;
        /// <summary>
        /// Defines salesManToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesManToolStripMenuItem;
        /// <summary>
        /// Defines areaToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem areaToolStripMenuItem;
        /// <summary>
        /// Defines marketToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem marketToolStripMenuItem;
        /// <summary>
        /// Defines contraVoucherToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contraVoucherToolStripMenuItem;
        /// <summary>
        /// Defines paymentVoucherToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem paymentVoucherToolStripMenuItem;
        /// <summary>
        /// Defines receiptVoucherToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem receiptVoucherToolStripMenuItem;
        /// <summary>
        /// Defines jounrnalVoucherToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem jounrnalVoucherToolStripMenuItem;
        /// <summary>
        /// Defines interestPayableToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem interestPayableToolStripMenuItem;
        /// <summary>
        /// Defines interestReceivableToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem interestReceivableToolStripMenuItem;
        /// <summary>
        /// Defines pDCPayableToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pDCPayableToolStripMenuItem;
        /// <summary>
        /// Defines pDCReceivableToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pDCReceivableToolStripMenuItem;
        /// <summary>
        /// Defines pDCCleareanceToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pDCCleareanceToolStripMenuItem;
        /// <summary>
        /// Defines bankReconciliationToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem bankReconciliationToolStripMenuItem;
        /// <summary>
        /// Defines vatJounrnalToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem vatJounrnalToolStripMenuItem;
        /// <summary>
        /// Defines purchazseToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchazseToolStripMenuItem;
        /// <summary>
        /// Defines masterCreationToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem masterCreationToolStripMenuItem;
        /// <summary>
        /// Defines changeCurrentDateToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem changeCurrentDateToolStripMenuItem;
        /// <summary>
        /// Defines financialYearToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem financialYearToolStripMenuItem;
        /// <summary>
        /// Defines newToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        /// <summary>
        /// Defines editToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        /// <summary>
        /// Defines changeToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem changeToolStripMenuItem;
        /// <summary>
        /// Defines closeToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        /// <summary>
        /// Defines materialReceiptToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem materialReceiptToolStripMenuItem;
        /// <summary>
        /// Defines companySettingsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem companySettingsToolStripMenuItem;
        /// <summary>
        /// Defines userSettingsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem userSettingsToolStripMenuItem;
        /// <summary>
        /// Defines suffixPrefixSettingsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem suffixPrefixSettingsToolStripMenuItem;
        /// <summary>
        /// Defines changePasswordToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        /// <summary>
        /// Defines reminderToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem reminderToolStripMenuItem;
        /// <summary>
        /// Defines salesOrderToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesOrderToolStripMenuItem;
        /// <summary>
        /// Defines reminderToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem reminderToolStripMenuItem1;
        /// <summary>
        /// Defines budgetToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem budgetToolStripMenuItem;
        /// <summary>
        /// Defines payRollToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem payRollToolStripMenuItem;
        /// <summary>
        /// Defines payHeadToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem payHeadToolStripMenuItem;
        /// <summary>
        /// Defines designationToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem designationToolStripMenuItem;
        /// <summary>
        /// Defines employeeToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem employeeToolStripMenuItem;
        /// <summary>
        /// Defines holidaySettingsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem holidaySettingsToolStripMenuItem;
        /// <summary>
        /// Defines createToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;
        /// <summary>
        /// Defines selectToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        /// <summary>
        /// Defines editToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
        /// <summary>
        /// Defines branchToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem branchToolStripMenuItem;
        /// <summary>
        /// Defines selectBranchToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem selectBranchToolStripMenuItem;
        /// <summary>
        /// Defines closeToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem1;
        /// <summary>
        /// Defines rejectionOut
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem rejectionOut;
        /// <summary>
        /// Defines purchase
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchase;
        /// <summary>
        /// Defines purchaeReturn
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaeReturn;
        /// <summary>
        /// Defines deliveryNoteToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deliveryNoteToolStripMenuItem;
        /// <summary>
        /// Defines rejectionInToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem rejectionInToolStripMenuItem;
        /// <summary>
        /// Defines salesInvoiceToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesInvoiceToolStripMenuItem;
        /// <summary>
        /// Defines salesReturnToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesReturnToolStripMenuItem;
        /// <summary>
        /// Defines pettySalesToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pettySalesToolStripMenuItem;
        /// <summary>
        /// Defines packageSalesToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem packageSalesToolStripMenuItem;
        /// <summary>
        /// Defines physicalStockToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem physicalStockToolStripMenuItem;
        /// <summary>
        /// Defines damageStockToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem damageStockToolStripMenuItem;
        /// <summary>
        /// Defines branchToBranchTransferToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem branchToBranchTransferToolStripMenuItem;
        /// <summary>
        /// Defines godownTransfer
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem godownTransfer;
        /// <summary>
        /// Defines manufacturignJouiToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem manufacturignJouiToolStripMenuItem;
        /// <summary>
        /// Defines voucherSearchToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem voucherSearchToolStripMenuItem;
        /// <summary>
        /// Defines budgetingToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem budgetingToolStripMenuItem;
        /// <summary>
        /// Defines budgetAnalysisToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem budgetAnalysisToolStripMenuItem;
        /// <summary>
        /// Defines attendancesToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem attendancesToolStripMenuItem;
        /// <summary>
        /// Defines advancePaymentToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem advancePaymentToolStripMenuItem;
        /// <summary>
        /// Defines bonusDeductionToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem bonusDeductionToolStripMenuItem;
        /// <summary>
        /// Defines salaryVoucherToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salaryVoucherToolStripMenuItem;
        /// <summary>
        /// Defines paySlipToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem paySlipToolStripMenuItem;
        /// <summary>
        /// Defines financialStatementsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem financialStatementsToolStripMenuItem;
        /// <summary>
        /// Defines profitAndLossToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem profitAndLossToolStripMenuItem;
        /// <summary>
        /// Defines balanceSToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem balanceSToolStripMenuItem;
        /// <summary>
        /// Defines trialBalanceToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem trialBalanceToolStripMenuItem;
        /// <summary>
        /// Defines cashFlowToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cashFlowToolStripMenuItem;
        /// <summary>
        /// Defines fundFlowToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fundFlowToolStripMenuItem;
        /// <summary>
        /// Defines reportsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        /// <summary>
        /// Defines cashBookToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cashBookToolStripMenuItem;
        /// <summary>
        /// Defines bankBookToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem bankBookToolStripMenuItem;
        /// <summary>
        /// Defines dayBookToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem dayBookToolStripMenuItem;
        /// <summary>
        /// Defines outstandingReportToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem outstandingReportToolStripMenuItem;
        /// <summary>
        /// Defines pryRollToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pryRollToolStripMenuItem;
        /// <summary>
        /// Defines utilitiesToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        /// <summary>
        /// Defines addPrinterToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem addPrinterToolStripMenuItem;
        /// <summary>
        /// Defines wordToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem wordToolStripMenuItem;
        /// <summary>
        /// Defines excelToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        /// <summary>
        /// Defines calculatorToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem calculatorToolStripMenuItem;
        /// <summary>
        /// Defines sendMailToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem sendMailToolStripMenuItem;
        /// <summary>
        /// Defines exitToolStripMenuItem
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Defines toolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Defines ProductRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ProductRegister;
        /// <summary>
        /// Defines ExchangeRate
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ExchangeRate;
        /// <summary>
        /// Defines saveBackupDialog
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveBackupDialog;
        /// <summary>
        /// Defines accountGroupToolStripMenuItem1
        /// </summary>
        private ToolStripMenuItem accountGroupToolStripMenuItem1;
        /// <summary>
        /// Defines accountLedgerToolStripMenuItem1
        /// </summary>
        private ToolStripMenuItem accountLedgerToolStripMenuItem1;
        /// <summary>
        /// Defines budgetVarianceToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem budgetVarianceToolStripMenuItem;
        /// <summary>
        /// Defines partyBillsPayableToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem partyBillsPayableToolStripMenuItem;
        /// <summary>
        /// Defines pDCPayableRptToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pDCPayableRptToolStripMenuItem;
        /// <summary>
        /// Defines interestPayablePaidToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem interestPayablePaidToolStripMenuItem;
        /// <summary>
        /// Defines interestReceivableReceivedToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem interestReceivableReceivedToolStripMenuItem;
        /// <summary>
        /// Defines contraVoucherToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contraVoucherToolStripMenuItem1;
        /// <summary>
        /// Defines paymentToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem paymentToolStripMenuItem;
        /// <summary>
        /// Defines receiptToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem receiptToolStripMenuItem;
        /// <summary>
        /// Defines journalToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem journalToolStripMenuItem;
        /// <summary>
        /// Defines additionalCostToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem additionalCostToolStripMenuItem;
        /// <summary>
        /// Defines stockReportsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem stockReportsToolStripMenuItem;
        /// <summary>
        /// Defines negativeStockToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem negativeStockToolStripMenuItem;
        /// <summary>
        /// Defines minimumLevelToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem minimumLevelToolStripMenuItem;
        /// <summary>
        /// Defines maximumLevelToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem maximumLevelToolStripMenuItem;
        /// <summary>
        /// Defines reorderLevelToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem reorderLevelToolStripMenuItem;
        /// <summary>
        /// Defines damagedToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem damagedToolStripMenuItem;
        /// <summary>
        /// Defines unusedToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem unusedToolStripMenuItem;
        /// <summary>
        /// Defines fastMovingToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fastMovingToolStripMenuItem;
        /// <summary>
        /// Defines slowMovingToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem slowMovingToolStripMenuItem;
        /// <summary>
        /// Defines shortExpiryToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem shortExpiryToolStripMenuItem;
        /// <summary>
        /// Defines priceListToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem priceListToolStripMenuItem1;
        /// <summary>
        /// Defines purchaseOrderToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaseOrderToolStripMenuItem1;
        /// <summary>
        /// Defines materialReceiptToolStripMenuItem2
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem materialReceiptToolStripMenuItem2;
        /// <summary>
        /// Defines rejectionOutToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem rejectionOutToolStripMenuItem;
        /// <summary>
        /// Defines purchaseToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaseToolStripMenuItem;
        /// <summary>
        /// Defines purchaseReturnToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaseReturnToolStripMenuItem;
        /// <summary>
        /// Defines salesOrderToolStripMenuItem2
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesOrderToolStripMenuItem2;
        /// <summary>
        /// Defines deliveryNoteToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deliveryNoteToolStripMenuItem1;
        /// <summary>
        /// Defines rejectionInToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem rejectionInToolStripMenuItem1;
        /// <summary>
        /// Defines salesToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesToolStripMenuItem;
        /// <summary>
        /// Defines salesReturnToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesReturnToolStripMenuItem1;
        /// <summary>
        /// Defines physicalStockToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem physicalStockToolStripMenuItem1;
        /// <summary>
        /// Defines goDownTransferToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem goDownTransferToolStripMenuItem;
        /// <summary>
        /// Defines branchTransferToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem branchTransferToolStripMenuItem;
        /// <summary>
        /// Defines salesmanReportToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesmanReportToolStripMenuItem;
        /// <summary>
        /// Defines salesmanVsSalesOrderToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesmanVsSalesOrderToolStripMenuItem;
        /// <summary>
        /// Defines salesmanVsSalesToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesmanVsSalesToolStripMenuItem;
        /// <summary>
        /// Defines productVsSalesmanToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem productVsSalesmanToolStripMenuItem;
        /// <summary>
        /// Defines taxReportsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem taxReportsToolStripMenuItem;
        /// <summary>
        /// Defines addressBookToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem addressBookToolStripMenuItem;
        /// <summary>
        /// Defines payrollToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem payrollToolStripMenuItem1;
        /// <summary>
        /// Defines advancePaymentToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem advancePaymentToolStripMenuItem1;
        /// <summary>
        /// Defines bonusDeductionReportToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem bonusDeductionReportToolStripMenuItem1;
        /// <summary>
        /// Defines attendanceReportToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem attendanceReportToolStripMenuItem1;
        /// <summary>
        /// Defines monthlysalaryReportToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem monthlysalaryReportToolStripMenuItem1;
        /// <summary>
        /// Defines toolStripMenuItem2
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// Defines contravocuherReister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contravocuherReister;
        /// <summary>
        /// Defines paymentRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem paymentRegister;
        /// <summary>
        /// Defines receiptRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem receiptRegister;
        /// <summary>
        /// Defines jounralRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem jounralRegister;
        /// <summary>
        /// Defines intrestpayableRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem intrestpayableRegister;
        /// <summary>
        /// Defines intrestreceivable
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem intrestreceivable;
        /// <summary>
        /// Defines PDCpayableRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem PDCpayableRegister;
        /// <summary>
        /// Defines PDCReceivableRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem PDCReceivableRegister;
        /// <summary>
        /// Defines vatJounralRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem vatJounralRegister;
        /// <summary>
        /// Defines purchaseOrderRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaseOrderRegister;
        /// <summary>
        /// Defines materialReceiptRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem materialReceiptRegister;
        /// <summary>
        /// Defines rejectionOutRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem rejectionOutRegister;
        /// <summary>
        /// Defines purchaseInvocieRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaseInvocieRegister;
        /// <summary>
        /// Defines purchaseReturnRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaseReturnRegister;
        /// <summary>
        /// Defines salesOrderREgister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesOrderREgister;
        /// <summary>
        /// Defines deliveryNoteRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deliveryNoteRegister;
        /// <summary>
        /// Defines rejectionInRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem rejectionInRegister;
        /// <summary>
        /// Defines salesInvoiceRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesInvoiceRegister;
        /// <summary>
        /// Defines salesReturnRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesReturnRegister;
        /// <summary>
        /// Defines pettySalesRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pettySalesRegister;
        /// <summary>
        /// Defines physicalStockRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem physicalStockRegister;
        /// <summary>
        /// Defines dmageStockRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem dmageStockRegister;
        /// <summary>
        /// Defines branchTransferREgister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem branchTransferREgister;
        /// <summary>
        /// Defines godownTransferRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem godownTransferRegister;
        /// <summary>
        /// Defines manufacturingJournalRegister
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem manufacturingJournalRegister;
        /// <summary>
        /// Defines pDCReceivableToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pDCReceivableToolStripMenuItem1;
        /// <summary>
        /// Defines monthlyAttendanceToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem monthlyAttendanceToolStripMenuItem;
        /// <summary>
        /// Defines salesToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem salesToolStripMenuItem1;
        /// <summary>
        /// Defines pettySalesToolStripMenuItem2
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pettySalesToolStripMenuItem2;
        /// <summary>
        /// Defines marketVsSalesToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem marketVsSalesToolStripMenuItem1;
        /// <summary>
        /// Defines stockAndSalesToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem stockAndSalesToolStripMenuItem;
        /// <summary>
        /// Defines partyBillsPayableToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem partyBillsPayableToolStripMenuItem1;
        /// <summary>
        /// Defines partyBillsReceivableToolStripMenuItem1
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem partyBillsReceivableToolStripMenuItem1;
        /// <summary>
        /// Defines partyBalanceToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem partyBalanceToolStripMenuItem;
        /// <summary>
        /// Defines invoiceDeclarationToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem invoiceDeclarationToolStripMenuItem;
        /// <summary>
        /// Defines dateToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem dateToolStripMenuItem;
        /// <summary>
        /// Defines showQuickLaunchToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem showQuickLaunchToolStripMenuItem;
        /// <summary>
        /// Defines toolStripMenuItem3
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        /// <summary>
        /// Defines aboutUsToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        /// <summary>
        /// Menu item fields like this one live on the menu strip. They are disposed when the form
        /// disposes its child controls, not through the components container below.
        /// </summary>
        private ToolStripMenuItem contentsToolStripMenuItem;

        /// <summary>
        /// A single static reference to the main window, shared by the whole process, so any code
        /// can reach it without a window being passed in. It is null until something assigns it.
        /// Being static, it keeps pointing at the same form after that form is closed and disposed,
        /// until it is assigned again. Code that reads it should expect either null or a window
        /// that no longer has a live handle.
        /// </summary>
        public static MDIValtaTra MDIObj;
        #endregion

        #region Contructors.
        /// <summary>
        /// Static, so one SMO Server object is shared by every instance of this window and lives
        /// longer than any single one of them. The Dispose override below never touches it.
        /// Whatever connection it holds stays open until the process ends or other code releases
        /// it, even after this form is closed.
        /// </summary>
        private static Microsoft.SqlServer.Management.Smo.Server srvSql;
       
        #endregion

        /// <summary>
        /// Container for designer components that are not controls and so are not in the form's
        /// Controls collection. It stays null when nothing was registered in it, which is why
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Standard dispose pattern for a form. disposing is true when called through Dispose() or
        /// Close(). It is false when the finalizer runs, and then managed objects may already have
        /// been finalized and must not be touched. This override only adds the release of the
        /// components container and leaves everything else to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed. On the finalizer path (disposing false) the container
            // must be left alone. When no non-control component was ever created, components is
            // null and calling Dispose on it would throw.
            if (disposing && (components != null))
            {
                // Disposes every component registered in the container in one call, so none of
                // them needs its own Dispose here. Anything added to the container later is
                // released here as well, with no other change.
                this.components.Dispose();
            }
            // Always runs, on both the Dispose and the finalizer path. The base form releases the
            // window handle and disposes child controls, including the menu strip, the status
            // strip and their items. Leaving this call out would leak the handle and those
            // controls.
            base.Dispose(disposing);
        }
    }
}
