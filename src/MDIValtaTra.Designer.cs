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
        /// Defines backupToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
        /// <summary>
        /// Defines logoutToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem logoutToolStripMenuItem;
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
        /// Eight stock report items share one Click handler; KeyPreview sends keys here first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIValtaTra));
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.companyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.branchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectBranchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mastersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.productGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProductRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.unitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExchangeRate = new System.Windows.Forms.ToolStripMenuItem();
            this.pricingLeveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.priceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barcodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesManToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.areaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterCreationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contraVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jounrnalVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interestPayableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interestReceivableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDCPayableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDCReceivableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDCCleareanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankReconciliationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vatJounrnalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchazseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialReceiptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectionOut = new System.Windows.Forms.ToolStripMenuItem();
            this.purchase = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaeReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.salesOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deliveryNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectionInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pettySalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.packageSalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.physicalStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.damageStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchToBranchTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.godownTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.manufacturignJouiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contravocuherReister = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.jounralRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.intrestpayableRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.intrestreceivable = new System.Windows.Forms.ToolStripMenuItem();
            this.PDCpayableRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.PDCReceivableRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.vatJounralRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseOrderRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.materialReceiptRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectionOutRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseInvocieRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReturnRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.salesOrderREgister = new System.Windows.Forms.ToolStripMenuItem();
            this.deliveryNoteRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectionInRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.salesInvoiceRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReturnRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.pettySalesRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.physicalStockRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.dmageStockRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.branchTransferREgister = new System.Windows.Forms.ToolStripMenuItem();
            this.godownTransferRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.manufacturingJournalRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeCurrentDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financialYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suffixPrefixSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reminderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoiceDeclarationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voucherSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reminderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.budgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.budgetingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.budgetAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payRollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.holidaySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payHeadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendancesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyAttendanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancePaymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bonusDeductionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salaryVoucherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paySlipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financialStatementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profitAndLossToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trialBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashFlowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fundFlowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outstandingReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pryRollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountGroupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.accountLedgerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.budgetVarianceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partyBillsPayableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partyBillsPayableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.partyBillsReceivableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.partyBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDCPayableRptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDCReceivableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.interestPayablePaidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interestReceivableReceivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contraVoucherToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.journalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.additionalCostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.negativeStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimumLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maximumLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reorderLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.damagedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unusedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fastMovingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slowMovingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortExpiryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.priceListToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseOrderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.materialReceiptToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectionOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesOrderToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deliveryNoteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectionInToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pettySalesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.marketVsSalesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stockAndSalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReturnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.physicalStockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.goDownTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesmanReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesmanVsSalesOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesmanVsSalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productVsSalesmanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taxReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payrollToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.advancePaymentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bonusDeductionReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlysalaryReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPrinterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showQuickLaunchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveBackupDialog = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(38, 17);
            this.toolStripStatusLabel.Text = "Status";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 431);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1014, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.companyToolStripMenuItem,
            this.mastersToolStripMenuItem,
            this.transactionsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.settingsToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.reminderToolStripMenuItem1,
            this.budgetToolStripMenuItem,
            this.payRollToolStripMenuItem,
            this.financialStatementsToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.utilitiesToolStripMenuItem,
            this.showQuickLaunchToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem,
            this.dateToolStripMenuItem});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1014, 40);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // companyToolStripMenuItem
            // 
            this.companyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createToolStripMenuItem,
            this.selectToolStripMenuItem,
            this.editToolStripMenuItem1,
            this.branchToolStripMenuItem,
            this.selectBranchToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.logoutToolStripMenuItem,
            this.closeToolStripMenuItem1});
            this.companyToolStripMenuItem.Name = "companyToolStripMenuItem";
            this.companyToolStripMenuItem.Size = new System.Drawing.Size(64, 17);
            this.companyToolStripMenuItem.Text = "Company";
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            this.createToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.createToolStripMenuItem.Text = "Create Company";
            this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.selectToolStripMenuItem.Text = "Select Company";
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
            this.editToolStripMenuItem1.Text = "Edit Company";
            this.editToolStripMenuItem1.Click += new System.EventHandler(this.editToolStripMenuItem1_Click);
            // 
            // branchToolStripMenuItem
            // 
            this.branchToolStripMenuItem.Name = "branchToolStripMenuItem";
            this.branchToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.branchToolStripMenuItem.Text = "Branch";
            this.branchToolStripMenuItem.Click += new System.EventHandler(this.branchToolStripMenuItem_Click);
            // 
            // selectBranchToolStripMenuItem
            // 
            this.selectBranchToolStripMenuItem.Name = "selectBranchToolStripMenuItem";
            this.selectBranchToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.selectBranchToolStripMenuItem.Text = "Select Branch";
            this.selectBranchToolStripMenuItem.Click += new System.EventHandler(this.selectBranchToolStripMenuItem_Click);
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.backupToolStripMenuItem.Text = "Backup";
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // logoutToolStripMenuItem
            // 
            this.logoutToolStripMenuItem.Name = "logoutToolStripMenuItem";
            this.logoutToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.logoutToolStripMenuItem.Text = "Logout";
            this.logoutToolStripMenuItem.Click += new System.EventHandler(this.logoutToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem1
            // 
            this.closeToolStripMenuItem1.Name = "closeToolStripMenuItem1";
            this.closeToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
            this.closeToolStripMenuItem1.Text = "Close";
            this.closeToolStripMenuItem1.Click += new System.EventHandler(this.closeToolStripMenuItem1_Click);
            // 
            // mastersToolStripMenuItem
            // 
            this.mastersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountGroupToolStripMenuItem,
            this.accountLedgerToolStripMenuItem,
            this.toolStripMenuItem1,
            this.productGroupToolStripMenuItem,
            this.productToolStripMenuItem,
            this.ProductRegister,
            this.unitToolStripMenuItem,
            this.brandToolStripMenuItem,
            this.goDownToolStripMenuItem,
            this.batchToolStripMenuItem,
            this.taxToolStripMenuItem,
            this.currencyToolStripMenuItem,
            this.ExchangeRate,
            this.pricingLeveToolStripMenuItem,
            this.priceListToolStripMenuItem,
            this.standardRateToolStripMenuItem,
            this.barcodeToolStripMenuItem,
            this.salesManToolStripMenuItem,
            this.areaToolStripMenuItem,
            this.marketToolStripMenuItem,
            this.masterCreationToolStripMenuItem});
            this.mastersToolStripMenuItem.Name = "mastersToolStripMenuItem";
            this.mastersToolStripMenuItem.Size = new System.Drawing.Size(57, 17);
            this.mastersToolStripMenuItem.Text = "Masters";
            // 
            // accountGroupToolStripMenuItem
            // 
            this.accountGroupToolStripMenuItem.Name = "accountGroupToolStripMenuItem";
            this.accountGroupToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.accountGroupToolStripMenuItem.Text = "Account Group";
            this.accountGroupToolStripMenuItem.Click += new System.EventHandler(this.accountGroupToolStripMenuItem_Click);
            // 
            // accountLedgerToolStripMenuItem
            // 
            this.accountLedgerToolStripMenuItem.Name = "accountLedgerToolStripMenuItem";
            this.accountLedgerToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.accountLedgerToolStripMenuItem.Text = "Account Ledger";
            this.accountLedgerToolStripMenuItem.Click += new System.EventHandler(this.accountLedgerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.toolStripMenuItem1.Text = "Multiple Account Ledgers";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // productGroupToolStripMenuItem
            // 
            this.productGroupToolStripMenuItem.Name = "productGroupToolStripMenuItem";
            this.productGroupToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.productGroupToolStripMenuItem.Text = "Product Group";
            this.productGroupToolStripMenuItem.Click += new System.EventHandler(this.productGroupToolStripMenuItem_Click);
            // 
            // productToolStripMenuItem
            // 
            this.productToolStripMenuItem.Name = "productToolStripMenuItem";
            this.productToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.productToolStripMenuItem.Text = "Product";
            this.productToolStripMenuItem.Click += new System.EventHandler(this.productToolStripMenuItem_Click);
            // 
            // ProductRegister
            // 
            this.ProductRegister.Name = "ProductRegister";
            this.ProductRegister.Size = new System.Drawing.Size(204, 22);
            this.ProductRegister.Text = "Product Register";
            this.ProductRegister.Click += new System.EventHandler(this.ProductRegister_Click);
            // 
            // unitToolStripMenuItem
            // 
            this.unitToolStripMenuItem.Name = "unitToolStripMenuItem";
            this.unitToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.unitToolStripMenuItem.Text = "Unit";
            this.unitToolStripMenuItem.Click += new System.EventHandler(this.unitToolStripMenuItem_Click);
            // 
            // brandToolStripMenuItem
            // 
            this.brandToolStripMenuItem.Name = "brandToolStripMenuItem";
            this.brandToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.brandToolStripMenuItem.Text = "Brand";
            this.brandToolStripMenuItem.Click += new System.EventHandler(this.brandToolStripMenuItem_Click);
            // 
            // goDownToolStripMenuItem
            // 
            this.goDownToolStripMenuItem.Name = "goDownToolStripMenuItem";
            this.goDownToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.goDownToolStripMenuItem.Text = "Go-down";
            this.goDownToolStripMenuItem.Click += new System.EventHandler(this.goDownToolStripMenuItem_Click);
            // 
            // batchToolStripMenuItem
            // 
            this.batchToolStripMenuItem.Name = "batchToolStripMenuItem";
            this.batchToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.batchToolStripMenuItem.Text = "Batch";
            this.batchToolStripMenuItem.Click += new System.EventHandler(this.batchToolStripMenuItem_Click);
            // 
            // taxToolStripMenuItem
            // 
            this.taxToolStripMenuItem.Name = "taxToolStripMenuItem";
            this.taxToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.taxToolStripMenuItem.Text = "Tax";
            this.taxToolStripMenuItem.Click += new System.EventHandler(this.taxToolStripMenuItem_Click);
            // 
            // currencyToolStripMenuItem
            // 
            this.currencyToolStripMenuItem.Name = "currencyToolStripMenuItem";
            this.currencyToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.currencyToolStripMenuItem.Text = "New Currency";
            this.currencyToolStripMenuItem.Click += new System.EventHandler(this.currencyToolStripMenuItem_Click);
            // 
            // ExchangeRate
            // 
            this.ExchangeRate.Name = "ExchangeRate";
            this.ExchangeRate.Size = new System.Drawing.Size(204, 22);
            this.ExchangeRate.Text = "Exchange Rate";
            this.ExchangeRate.Click += new System.EventHandler(this.ExchangeRate_Click);
            // 
            // pricingLeveToolStripMenuItem
            // 
            this.pricingLeveToolStripMenuItem.Name = "pricingLeveToolStripMenuItem";
            this.pricingLeveToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.pricingLeveToolStripMenuItem.Text = "Pricing Level";
            this.pricingLeveToolStripMenuItem.Click += new System.EventHandler(this.pricingLeveToolStripMenuItem_Click);
            // 
            // priceListToolStripMenuItem
            // 
            this.priceListToolStripMenuItem.Name = "priceListToolStripMenuItem";
            this.priceListToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.priceListToolStripMenuItem.Text = "Price List";
            this.priceListToolStripMenuItem.Click += new System.EventHandler(this.priceListToolStripMenuItem_Click);
            // 
            // standardRateToolStripMenuItem
            // 
            this.standardRateToolStripMenuItem.Name = "standardRateToolStripMenuItem";
            this.standardRateToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.standardRateToolStripMenuItem.Text = "Standard Rate";
            this.standardRateToolStripMenuItem.Click += new System.EventHandler(this.standardRateToolStripMenuItem_Click);
            // 
            // barcodeToolStripMenuItem
            // 
            this.barcodeToolStripMenuItem.Name = "barcodeToolStripMenuItem";
            this.barcodeToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.barcodeToolStripMenuItem.Text = "Barcode";
            this.barcodeToolStripMenuItem.Click += new System.EventHandler(this.barcodeToolStripMenuItem_Click_1);
            // 
            // salesManToolStripMenuItem
            // 
            this.salesManToolStripMenuItem.Name = "salesManToolStripMenuItem";
            this.salesManToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.salesManToolStripMenuItem.Text = "Salesman";
            this.salesManToolStripMenuItem.Click += new System.EventHandler(this.salesManToolStripMenuItem_Click);
            // 
            // areaToolStripMenuItem
            // 
            this.areaToolStripMenuItem.Name = "areaToolStripMenuItem";
            this.areaToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.areaToolStripMenuItem.Text = "Area";
            this.areaToolStripMenuItem.Click += new System.EventHandler(this.areaToolStripMenuItem_Click);
            // 
            // marketToolStripMenuItem
            // 
            this.marketToolStripMenuItem.Name = "marketToolStripMenuItem";
            this.marketToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.marketToolStripMenuItem.Text = "Market";
            this.marketToolStripMenuItem.Click += new System.EventHandler(this.marketToolStripMenuItem_Click);
            // 
            // masterCreationToolStripMenuItem
            // 
            this.masterCreationToolStripMenuItem.Name = "masterCreationToolStripMenuItem";
            this.masterCreationToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.masterCreationToolStripMenuItem.Text = "Master Creation";
            this.masterCreationToolStripMenuItem.Click += new System.EventHandler(this.masterCreationToolStripMenuItem_Click);
            // 
            // transactionsToolStripMenuItem
            // 
            this.transactionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contraVoucherToolStripMenuItem,
            this.paymentVoucherToolStripMenuItem,
            this.receiptVoucherToolStripMenuItem,
            this.jounrnalVoucherToolStripMenuItem,
            this.interestPayableToolStripMenuItem,
            this.interestReceivableToolStripMenuItem,
            this.pDCPayableToolStripMenuItem,
            this.pDCReceivableToolStripMenuItem,
            this.pDCCleareanceToolStripMenuItem,
            this.bankReconciliationToolStripMenuItem,
            this.vatJounrnalToolStripMenuItem,
            this.purchazseToolStripMenuItem,
            this.materialReceiptToolStripMenuItem,
            this.rejectionOut,
            this.purchase,
            this.purchaeReturn,
            this.salesOrderToolStripMenuItem,
            this.deliveryNoteToolStripMenuItem,
            this.rejectionInToolStripMenuItem,
            this.salesInvoiceToolStripMenuItem,
            this.salesReturnToolStripMenuItem,
            this.pettySalesToolStripMenuItem,
            this.packageSalesToolStripMenuItem,
            this.physicalStockToolStripMenuItem,
            this.damageStockToolStripMenuItem,
            this.branchToBranchTransferToolStripMenuItem,
            this.godownTransfer,
            this.manufacturignJouiToolStripMenuItem});
            this.transactionsToolStripMenuItem.Name = "transactionsToolStripMenuItem";
            this.transactionsToolStripMenuItem.Size = new System.Drawing.Size(80, 17);
            this.transactionsToolStripMenuItem.Text = "Transactions";
            // 
            // contraVoucherToolStripMenuItem
            // 
            this.contraVoucherToolStripMenuItem.Name = "contraVoucherToolStripMenuItem";
            this.contraVoucherToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F4";
            this.contraVoucherToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.contraVoucherToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.contraVoucherToolStripMenuItem.Text = "Contra Voucher";
            this.contraVoucherToolStripMenuItem.Click += new System.EventHandler(this.contraVoucherToolStripMenuItem_Click);
            // 
            // paymentVoucherToolStripMenuItem
            // 
            this.paymentVoucherToolStripMenuItem.Name = "paymentVoucherToolStripMenuItem";
            this.paymentVoucherToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F5";
            this.paymentVoucherToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Alt)));
            this.paymentVoucherToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.paymentVoucherToolStripMenuItem.Text = "Payment Voucher";
            this.paymentVoucherToolStripMenuItem.Click += new System.EventHandler(this.paymentVoucherToolStripMenuItem_Click);
            // 
            // receiptVoucherToolStripMenuItem
            // 
            this.receiptVoucherToolStripMenuItem.Name = "receiptVoucherToolStripMenuItem";
            this.receiptVoucherToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F6";
            this.receiptVoucherToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Alt)));
            this.receiptVoucherToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.receiptVoucherToolStripMenuItem.Text = "Receipt Voucher";
            this.receiptVoucherToolStripMenuItem.Click += new System.EventHandler(this.receiptVoucherToolStripMenuItem_Click);
            // 
            // jounrnalVoucherToolStripMenuItem
            // 
            this.jounrnalVoucherToolStripMenuItem.Name = "jounrnalVoucherToolStripMenuItem";
            this.jounrnalVoucherToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F7";
            this.jounrnalVoucherToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Alt)));
            this.jounrnalVoucherToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.jounrnalVoucherToolStripMenuItem.Text = "Journal Voucher";
            this.jounrnalVoucherToolStripMenuItem.Click += new System.EventHandler(this.jounrnalVoucherToolStripMenuItem_Click);
            // 
            // interestPayableToolStripMenuItem
            // 
            this.interestPayableToolStripMenuItem.Name = "interestPayableToolStripMenuItem";
            this.interestPayableToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F8";
            this.interestPayableToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Alt)));
            this.interestPayableToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.interestPayableToolStripMenuItem.Text = "Interest Payable";
            this.interestPayableToolStripMenuItem.Click += new System.EventHandler(this.interestPayableToolStripMenuItem_Click);
            // 
            // interestReceivableToolStripMenuItem
            // 
            this.interestReceivableToolStripMenuItem.Name = "interestReceivableToolStripMenuItem";
            this.interestReceivableToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F9";
            this.interestReceivableToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Alt)));
            this.interestReceivableToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.interestReceivableToolStripMenuItem.Text = "Interest Receivable";
            this.interestReceivableToolStripMenuItem.Click += new System.EventHandler(this.interestReceivableToolStripMenuItem_Click);
            // 
            // pDCPayableToolStripMenuItem
            // 
            this.pDCPayableToolStripMenuItem.Name = "pDCPayableToolStripMenuItem";
            this.pDCPayableToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F10";
            this.pDCPayableToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Alt)));
            this.pDCPayableToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.pDCPayableToolStripMenuItem.Text = "PDC Payable";
            this.pDCPayableToolStripMenuItem.Click += new System.EventHandler(this.pDCPayableToolStripMenuItem_Click);
            // 
            // pDCReceivableToolStripMenuItem
            // 
            this.pDCReceivableToolStripMenuItem.Name = "pDCReceivableToolStripMenuItem";
            this.pDCReceivableToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F11";
            this.pDCReceivableToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Alt)));
            this.pDCReceivableToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.pDCReceivableToolStripMenuItem.Text = "PDC Receivable";
            this.pDCReceivableToolStripMenuItem.Click += new System.EventHandler(this.pDCReceivableToolStripMenuItem_Click);
            // 
            // pDCCleareanceToolStripMenuItem
            // 
            this.pDCCleareanceToolStripMenuItem.Name = "pDCCleareanceToolStripMenuItem";
            this.pDCCleareanceToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.pDCCleareanceToolStripMenuItem.Text = "PDC Clearance";
            this.pDCCleareanceToolStripMenuItem.Click += new System.EventHandler(this.pDCCleareanceToolStripMenuItem_Click);
            // 
            // bankReconciliationToolStripMenuItem
            // 
            this.bankReconciliationToolStripMenuItem.Name = "bankReconciliationToolStripMenuItem";
            this.bankReconciliationToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.bankReconciliationToolStripMenuItem.Text = "Bank Reconciliation";
            this.bankReconciliationToolStripMenuItem.Click += new System.EventHandler(this.bankReconciliationToolStripMenuItem_Click);
            // 
            // vatJounrnalToolStripMenuItem
            // 
            this.vatJounrnalToolStripMenuItem.Name = "vatJounrnalToolStripMenuItem";
            this.vatJounrnalToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F12";
            this.vatJounrnalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Alt)));
            this.vatJounrnalToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.vatJounrnalToolStripMenuItem.Text = "Vat Journal";
            this.vatJounrnalToolStripMenuItem.Visible = false;
            this.vatJounrnalToolStripMenuItem.Click += new System.EventHandler(this.vatJounrnalToolStripMenuItem_Click);
            // 
            // purchazseToolStripMenuItem
            // 
            this.purchazseToolStripMenuItem.Name = "purchazseToolStripMenuItem";
            this.purchazseToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+O";
            this.purchazseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.purchazseToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.purchazseToolStripMenuItem.Text = "Purchase Order";
            this.purchazseToolStripMenuItem.Click += new System.EventHandler(this.purchazseToolStripMenuItem_Click);
            // 
            // materialReceiptToolStripMenuItem
            // 
            this.materialReceiptToolStripMenuItem.Name = "materialReceiptToolStripMenuItem";
            this.materialReceiptToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+M";
            this.materialReceiptToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
            this.materialReceiptToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.materialReceiptToolStripMenuItem.Text = "Material Receipt";
            this.materialReceiptToolStripMenuItem.Click += new System.EventHandler(this.materialReceiptToolStripMenuItem_Click);
            // 
            // rejectionOut
            // 
            this.rejectionOut.Name = "rejectionOut";
            this.rejectionOut.ShortcutKeyDisplayString = "Ctrl+R";
            this.rejectionOut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
            this.rejectionOut.Size = new System.Drawing.Size(231, 22);
            this.rejectionOut.Text = "Rejection Out";
            this.rejectionOut.Click += new System.EventHandler(this.rejectionOut_Click);
            // 
            // purchase
            // 
            this.purchase.Name = "purchase";
            this.purchase.ShortcutKeyDisplayString = "Ctrl+I";
            this.purchase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.purchase.Size = new System.Drawing.Size(231, 22);
            this.purchase.Text = "Purchase Invoice";
            this.purchase.Click += new System.EventHandler(this.purchase_Click);
            // 
            // purchaeReturn
            // 
            this.purchaeReturn.Name = "purchaeReturn";
            this.purchaeReturn.ShortcutKeyDisplayString = "Ctrl+P";
            this.purchaeReturn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.purchaeReturn.Size = new System.Drawing.Size(231, 22);
            this.purchaeReturn.Text = "Purchase Return";
            this.purchaeReturn.Click += new System.EventHandler(this.purchaeReturn_Click);
            // 
            // salesOrderToolStripMenuItem
            // 
            this.salesOrderToolStripMenuItem.Name = "salesOrderToolStripMenuItem";
            this.salesOrderToolStripMenuItem.ShortcutKeyDisplayString = "Alt+O";
            this.salesOrderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.salesOrderToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.salesOrderToolStripMenuItem.Text = "Sales Order";
            this.salesOrderToolStripMenuItem.Click += new System.EventHandler(this.salesOrderToolStripMenuItem_Click);
            // 
            // deliveryNoteToolStripMenuItem
            // 
            this.deliveryNoteToolStripMenuItem.Name = "deliveryNoteToolStripMenuItem";
            this.deliveryNoteToolStripMenuItem.ShortcutKeyDisplayString = "Alt+D";
            this.deliveryNoteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Alt)));
            this.deliveryNoteToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.deliveryNoteToolStripMenuItem.Text = "Delivery Note";
            this.deliveryNoteToolStripMenuItem.Click += new System.EventHandler(this.deliveryNoteToolStripMenuItem_Click);
            // 
            // rejectionInToolStripMenuItem
            // 
            this.rejectionInToolStripMenuItem.Name = "rejectionInToolStripMenuItem";
            this.rejectionInToolStripMenuItem.ShortcutKeyDisplayString = "Alt+R";
            this.rejectionInToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt)));
            this.rejectionInToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.rejectionInToolStripMenuItem.Text = "Rejection In";
            this.rejectionInToolStripMenuItem.Click += new System.EventHandler(this.rejectionInToolStripMenuItem_Click);
            // 
            // salesInvoiceToolStripMenuItem
            // 
            this.salesInvoiceToolStripMenuItem.Name = "salesInvoiceToolStripMenuItem";
            this.salesInvoiceToolStripMenuItem.ShortcutKeyDisplayString = "Alt+I";
            this.salesInvoiceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Alt)));
            this.salesInvoiceToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.salesInvoiceToolStripMenuItem.Text = "Sales Invoice";
            this.salesInvoiceToolStripMenuItem.Click += new System.EventHandler(this.salesInvoiceToolStripMenuItem_Click);
            // 
            // salesReturnToolStripMenuItem
            // 
            this.salesReturnToolStripMenuItem.Name = "salesReturnToolStripMenuItem";
            this.salesReturnToolStripMenuItem.ShortcutKeyDisplayString = "Alt+S";
            this.salesReturnToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.salesReturnToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.salesReturnToolStripMenuItem.Text = "Sales Return";
            this.salesReturnToolStripMenuItem.Click += new System.EventHandler(this.salesReturnToolStripMenuItem_Click);
            // 
            // pettySalesToolStripMenuItem
            // 
            this.pettySalesToolStripMenuItem.Name = "pettySalesToolStripMenuItem";
            this.pettySalesToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F1";
            this.pettySalesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
            this.pettySalesToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.pettySalesToolStripMenuItem.Text = "Petty Sales";
            this.pettySalesToolStripMenuItem.Click += new System.EventHandler(this.pettySalesToolStripMenuItem_Click);
            // 
            // packageSalesToolStripMenuItem
            // 
            this.packageSalesToolStripMenuItem.Name = "packageSalesToolStripMenuItem";
            this.packageSalesToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F2";
            this.packageSalesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control)));
            this.packageSalesToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.packageSalesToolStripMenuItem.Text = "Package Sales";
            this.packageSalesToolStripMenuItem.Click += new System.EventHandler(this.packageSalesToolStripMenuItem_Click);
            // 
            // physicalStockToolStripMenuItem
            // 
            this.physicalStockToolStripMenuItem.Name = "physicalStockToolStripMenuItem";
            this.physicalStockToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F3";
            this.physicalStockToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control)));
            this.physicalStockToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.physicalStockToolStripMenuItem.Text = "Physical Stock";
            this.physicalStockToolStripMenuItem.Click += new System.EventHandler(this.physicalStockToolStripMenuItem_Click);
            // 
            // damageStockToolStripMenuItem
            // 
            this.damageStockToolStripMenuItem.Name = "damageStockToolStripMenuItem";
            this.damageStockToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F4";
            this.damageStockToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control)));
            this.damageStockToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.damageStockToolStripMenuItem.Text = "Damage Stock";
            this.damageStockToolStripMenuItem.Click += new System.EventHandler(this.damageStockToolStripMenuItem_Click);
            // 
            // branchToBranchTransferToolStripMenuItem
            // 
            this.branchToBranchTransferToolStripMenuItem.Name = "branchToBranchTransferToolStripMenuItem";
            this.branchToBranchTransferToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.branchToBranchTransferToolStripMenuItem.Text = "Branch to Branch Transfer";
            this.branchToBranchTransferToolStripMenuItem.Click += new System.EventHandler(this.branchToBranchTransferToolStripMenuItem_Click);
            // 
            // godownTransfer
            // 
            this.godownTransfer.Name = "godownTransfer";
            this.godownTransfer.Size = new System.Drawing.Size(231, 22);
            this.godownTransfer.Text = "Go-down to Go-down Transfer";
            this.godownTransfer.Click += new System.EventHandler(this.godownTransfer_Click);
            // 
            // manufacturignJouiToolStripMenuItem
            // 
            this.manufacturignJouiToolStripMenuItem.Name = "manufacturignJouiToolStripMenuItem";
            this.manufacturignJouiToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.manufacturignJouiToolStripMenuItem.Text = "Manufacturing Journal";
            this.manufacturignJouiToolStripMenuItem.Click += new System.EventHandler(this.manufacturignJouiToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contravocuherReister,
            this.paymentRegister,
            this.receiptRegister,
            this.jounralRegister,
            this.intrestpayableRegister,
            this.intrestreceivable,
            this.PDCpayableRegister,
            this.PDCReceivableRegister,
            this.vatJounralRegister,
            this.purchaseOrderRegister,
            this.materialReceiptRegister,
            this.rejectionOutRegister,
            this.purchaseInvocieRegister,
            this.purchaseReturnRegister,
            this.salesOrderREgister,
            this.deliveryNoteRegister,
            this.rejectionInRegister,
            this.salesInvoiceRegister,
            this.salesReturnRegister,
            this.pettySalesRegister,
            this.physicalStockRegister,
            this.dmageStockRegister,
            this.branchTransferREgister,
            this.godownTransferRegister,
            this.manufacturingJournalRegister});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(64, 17);
            this.toolStripMenuItem2.Text = "Registers";
            // 
            // contravocuherReister
            // 
            this.contravocuherReister.Name = "contravocuherReister";
            this.contravocuherReister.ShortcutKeyDisplayString = "";
            this.contravocuherReister.ShowShortcutKeys = false;
            this.contravocuherReister.Size = new System.Drawing.Size(231, 22);
            this.contravocuherReister.Text = "Contra Voucher";
            this.contravocuherReister.Click += new System.EventHandler(this.contravocuherReister_Click);
            // 
            // paymentRegister
            // 
            this.paymentRegister.Name = "paymentRegister";
            this.paymentRegister.ShortcutKeyDisplayString = "";
            this.paymentRegister.ShowShortcutKeys = false;
            this.paymentRegister.Size = new System.Drawing.Size(231, 22);
            this.paymentRegister.Text = "Payment Voucher";
            this.paymentRegister.Click += new System.EventHandler(this.paymentVoucherToolStripMenuItem1_Click);
            // 
            // receiptRegister
            // 
            this.receiptRegister.Name = "receiptRegister";
            this.receiptRegister.ShortcutKeyDisplayString = "";
            this.receiptRegister.ShowShortcutKeys = false;
            this.receiptRegister.Size = new System.Drawing.Size(231, 22);
            this.receiptRegister.Text = "Receipt Voucher";
            this.receiptRegister.Click += new System.EventHandler(this.receiptRegister_Click);
            // 
            // jounralRegister
            // 
            this.jounralRegister.Name = "jounralRegister";
            this.jounralRegister.Size = new System.Drawing.Size(231, 22);
            this.jounralRegister.Text = "Journal Voucher";
            this.jounralRegister.Click += new System.EventHandler(this.jounralRegister_Click);
            // 
            // intrestpayableRegister
            // 
            this.intrestpayableRegister.Name = "intrestpayableRegister";
            this.intrestpayableRegister.ShortcutKeyDisplayString = "";
            this.intrestpayableRegister.ShowShortcutKeys = false;
            this.intrestpayableRegister.Size = new System.Drawing.Size(231, 22);
            this.intrestpayableRegister.Text = "Interest Payable";
            this.intrestpayableRegister.Click += new System.EventHandler(this.intrestpayableRegister_Click);
            // 
            // intrestreceivable
            // 
            this.intrestreceivable.Name = "intrestreceivable";
            this.intrestreceivable.ShortcutKeyDisplayString = "";
            this.intrestreceivable.ShowShortcutKeys = false;
            this.intrestreceivable.Size = new System.Drawing.Size(231, 22);
            this.intrestreceivable.Text = "Interest Receivable";
            this.intrestreceivable.Click += new System.EventHandler(this.intrestreceivable_Click);
            // 
            // PDCpayableRegister
            // 
            this.PDCpayableRegister.Name = "PDCpayableRegister";
            this.PDCpayableRegister.Size = new System.Drawing.Size(231, 22);
            this.PDCpayableRegister.Text = "PDC Payable";
            this.PDCpayableRegister.Click += new System.EventHandler(this.PDCpayableRegister_Click);
            // 
            // PDCReceivableRegister
            // 
            this.PDCReceivableRegister.Name = "PDCReceivableRegister";
            this.PDCReceivableRegister.Size = new System.Drawing.Size(231, 22);
            this.PDCReceivableRegister.Text = "PDC Receivable";
            this.PDCReceivableRegister.Click += new System.EventHandler(this.PDCReceivableRegister_Click);
            // 
            // vatJounralRegister
            // 
            this.vatJounralRegister.Name = "vatJounralRegister";
            this.vatJounralRegister.Size = new System.Drawing.Size(231, 22);
            this.vatJounralRegister.Text = "Vat Journal";
            this.vatJounralRegister.Click += new System.EventHandler(this.vatJounralRegister_Click);
            // 
            // purchaseOrderRegister
            // 
            this.purchaseOrderRegister.Name = "purchaseOrderRegister";
            this.purchaseOrderRegister.ShortcutKeyDisplayString = "";
            this.purchaseOrderRegister.ShowShortcutKeys = false;
            this.purchaseOrderRegister.Size = new System.Drawing.Size(231, 22);
            this.purchaseOrderRegister.Text = "Purchase Order";
            this.purchaseOrderRegister.Click += new System.EventHandler(this.purchaseOrderToolStripMenuItem_Click);
            // 
            // materialReceiptRegister
            // 
            this.materialReceiptRegister.Name = "materialReceiptRegister";
            this.materialReceiptRegister.ShortcutKeyDisplayString = "";
            this.materialReceiptRegister.ShowShortcutKeys = false;
            this.materialReceiptRegister.Size = new System.Drawing.Size(231, 22);
            this.materialReceiptRegister.Text = "Material Receipt";
            this.materialReceiptRegister.Click += new System.EventHandler(this.materialReceiptToolStripMenuItem1_Click);
            // 
            // rejectionOutRegister
            // 
            this.rejectionOutRegister.Name = "rejectionOutRegister";
            this.rejectionOutRegister.Size = new System.Drawing.Size(231, 22);
            this.rejectionOutRegister.Text = "Rejection Out";
            this.rejectionOutRegister.Click += new System.EventHandler(this.rejectionOutRegister_Click);
            // 
            // purchaseInvocieRegister
            // 
            this.purchaseInvocieRegister.Name = "purchaseInvocieRegister";
            this.purchaseInvocieRegister.Size = new System.Drawing.Size(231, 22);
            this.purchaseInvocieRegister.Text = "Purchase Invoice";
            this.purchaseInvocieRegister.Click += new System.EventHandler(this.purchaseInvocieRegister_Click);
            // 
            // purchaseReturnRegister
            // 
            this.purchaseReturnRegister.Name = "purchaseReturnRegister";
            this.purchaseReturnRegister.Size = new System.Drawing.Size(231, 22);
            this.purchaseReturnRegister.Text = "Purchase Return";
            this.purchaseReturnRegister.Click += new System.EventHandler(this.purchaseReturnRegister_Click);
            // 
            // salesOrderREgister
            // 
            this.salesOrderREgister.Name = "salesOrderREgister";
            this.salesOrderREgister.ShortcutKeyDisplayString = "";
            this.salesOrderREgister.ShowShortcutKeys = false;
            this.salesOrderREgister.Size = new System.Drawing.Size(231, 22);
            this.salesOrderREgister.Text = "Sales Order";
            this.salesOrderREgister.Click += new System.EventHandler(this.salesOrderToolStripMenuItem1_Click);
            // 
            // deliveryNoteRegister
            // 
            this.deliveryNoteRegister.Name = "deliveryNoteRegister";
            this.deliveryNoteRegister.Size = new System.Drawing.Size(231, 22);
            this.deliveryNoteRegister.Text = "Delivery Note";
            this.deliveryNoteRegister.Click += new System.EventHandler(this.deliveryNoteRegister_Click);
            // 
            // rejectionInRegister
            // 
            this.rejectionInRegister.Name = "rejectionInRegister";
            this.rejectionInRegister.Size = new System.Drawing.Size(231, 22);
            this.rejectionInRegister.Text = "Rejection In";
            this.rejectionInRegister.Click += new System.EventHandler(this.rejectionInRegister_Click);
            // 
            // salesInvoiceRegister
            // 
            this.salesInvoiceRegister.Name = "salesInvoiceRegister";
            this.salesInvoiceRegister.Size = new System.Drawing.Size(231, 22);
            this.salesInvoiceRegister.Text = "Sales Invoice";
            this.salesInvoiceRegister.Click += new System.EventHandler(this.salesInvoiceRegister_Click);
            // 
            // salesReturnRegister
            // 
            this.salesReturnRegister.Name = "salesReturnRegister";
            this.salesReturnRegister.Size = new System.Drawing.Size(231, 22);
            this.salesReturnRegister.Text = "Sales Return";
            this.salesReturnRegister.Click += new System.EventHandler(this.salesReturnRegister_Click);
            // 
            // pettySalesRegister
            // 
            this.pettySalesRegister.Name = "pettySalesRegister";
            this.pettySalesRegister.Size = new System.Drawing.Size(231, 22);
            this.pettySalesRegister.Text = "Petty Sales";
            this.pettySalesRegister.Click += new System.EventHandler(this.pettySalesRegister_Click);
            // 
            // physicalStockRegister
            // 
            this.physicalStockRegister.Name = "physicalStockRegister";
            this.physicalStockRegister.ShortcutKeyDisplayString = "";
            this.physicalStockRegister.ShowShortcutKeys = false;
            this.physicalStockRegister.Size = new System.Drawing.Size(231, 22);
            this.physicalStockRegister.Text = "Physical Stock";
            this.physicalStockRegister.Click += new System.EventHandler(this.physicalStockToolStripMenuItem2_Click);
            // 
            // dmageStockRegister
            // 
            this.dmageStockRegister.Name = "dmageStockRegister";
            this.dmageStockRegister.ShortcutKeyDisplayString = "";
            this.dmageStockRegister.ShowShortcutKeys = false;
            this.dmageStockRegister.Size = new System.Drawing.Size(231, 22);
            this.dmageStockRegister.Text = "Damage Stock";
            this.dmageStockRegister.Click += new System.EventHandler(this.damageStockToolStripMenuItem2_Click);
            // 
            // branchTransferREgister
            // 
            this.branchTransferREgister.Name = "branchTransferREgister";
            this.branchTransferREgister.Size = new System.Drawing.Size(231, 22);
            this.branchTransferREgister.Text = "Branch to Branch Transfer";
            this.branchTransferREgister.Click += new System.EventHandler(this.branchTransferREgister_Click);
            // 
            // godownTransferRegister
            // 
            this.godownTransferRegister.Name = "godownTransferRegister";
            this.godownTransferRegister.Size = new System.Drawing.Size(231, 22);
            this.godownTransferRegister.Text = "Go-down to Go-down Transfer";
            this.godownTransferRegister.Click += new System.EventHandler(this.godownTransferRegister_Click);
            // 
            // manufacturingJournalRegister
            // 
            this.manufacturingJournalRegister.Name = "manufacturingJournalRegister";
            this.manufacturingJournalRegister.Size = new System.Drawing.Size(231, 22);
            this.manufacturingJournalRegister.Text = "Manufacturing Journal";
            this.manufacturingJournalRegister.Click += new System.EventHandler(this.manufacturingJournalRegister_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeCurrentDateToolStripMenuItem,
            this.financialYearToolStripMenuItem,
            this.companySettingsToolStripMenuItem,
            this.userSettingsToolStripMenuItem,
            this.suffixPrefixSettingsToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.reminderToolStripMenuItem,
            this.invoiceDeclarationToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(58, 17);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // changeCurrentDateToolStripMenuItem
            // 
            this.changeCurrentDateToolStripMenuItem.Name = "changeCurrentDateToolStripMenuItem";
            this.changeCurrentDateToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F2";
            this.changeCurrentDateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Alt)));
            this.changeCurrentDateToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.changeCurrentDateToolStripMenuItem.Text = "Change Current Date";
            this.changeCurrentDateToolStripMenuItem.Click += new System.EventHandler(this.changeCurrentDateToolStripMenuItem_Click);
            // 
            // financialYearToolStripMenuItem
            // 
            this.financialYearToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.editToolStripMenuItem,
            this.changeToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.financialYearToolStripMenuItem.Name = "financialYearToolStripMenuItem";
            this.financialYearToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.financialYearToolStripMenuItem.Text = "Financial Year";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // changeToolStripMenuItem
            // 
            this.changeToolStripMenuItem.Name = "changeToolStripMenuItem";
            this.changeToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.changeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.changeToolStripMenuItem.Text = "Change";
            this.changeToolStripMenuItem.Click += new System.EventHandler(this.changeToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeToolStripMenuItem.Text = "Close Financial Year";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // companySettingsToolStripMenuItem
            // 
            this.companySettingsToolStripMenuItem.Name = "companySettingsToolStripMenuItem";
            this.companySettingsToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.companySettingsToolStripMenuItem.Text = "Settings";
            this.companySettingsToolStripMenuItem.Click += new System.EventHandler(this.companySettingsToolStripMenuItem_Click);
            // 
            // userSettingsToolStripMenuItem
            // 
            this.userSettingsToolStripMenuItem.Name = "userSettingsToolStripMenuItem";
            this.userSettingsToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.userSettingsToolStripMenuItem.Text = "User Settings";
            this.userSettingsToolStripMenuItem.Click += new System.EventHandler(this.userSettingsToolStripMenuItem_Click);
            // 
            // suffixPrefixSettingsToolStripMenuItem
            // 
            this.suffixPrefixSettingsToolStripMenuItem.Name = "suffixPrefixSettingsToolStripMenuItem";
            this.suffixPrefixSettingsToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.suffixPrefixSettingsToolStripMenuItem.Text = "Suffix Prefix Settings";
            this.suffixPrefixSettingsToolStripMenuItem.Click += new System.EventHandler(this.suffixPrefixSettingsToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // reminderToolStripMenuItem
            // 
            this.reminderToolStripMenuItem.Name = "reminderToolStripMenuItem";
            this.reminderToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.reminderToolStripMenuItem.Text = "Personal Reminders";
            this.reminderToolStripMenuItem.Click += new System.EventHandler(this.reminderToolStripMenuItem_Click);
            // 
            // invoiceDeclarationToolStripMenuItem
            // 
            this.invoiceDeclarationToolStripMenuItem.Name = "invoiceDeclarationToolStripMenuItem";
            this.invoiceDeclarationToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.invoiceDeclarationToolStripMenuItem.Text = "Invoice Declaration";
            this.invoiceDeclarationToolStripMenuItem.Click += new System.EventHandler(this.invoiceDeclarationToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productSearchToolStripMenuItem,
            this.voucherSearchToolStripMenuItem});
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(52, 17);
            this.searchToolStripMenuItem.Text = "Search";
            // 
            // productSearchToolStripMenuItem
            // 
            this.productSearchToolStripMenuItem.Name = "productSearchToolStripMenuItem";
            this.productSearchToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.productSearchToolStripMenuItem.Text = "Product Search";
            this.productSearchToolStripMenuItem.Click += new System.EventHandler(this.productSearchToolStripMenuItem_Click);
            // 
            // voucherSearchToolStripMenuItem
            // 
            this.voucherSearchToolStripMenuItem.Name = "voucherSearchToolStripMenuItem";
            this.voucherSearchToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.voucherSearchToolStripMenuItem.Text = "Voucher Search";
            this.voucherSearchToolStripMenuItem.Click += new System.EventHandler(this.voucherSearchToolStripMenuItem_Click);
            // 
            // reminderToolStripMenuItem1
            // 
            this.reminderToolStripMenuItem1.Name = "reminderToolStripMenuItem1";
            this.reminderToolStripMenuItem1.Size = new System.Drawing.Size(64, 17);
            this.reminderToolStripMenuItem1.Text = "Reminder";
            this.reminderToolStripMenuItem1.Click += new System.EventHandler(this.reminderToolStripMenuItem1_Click);
            // 
            // budgetToolStripMenuItem
            // 
            this.budgetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.budgetingToolStripMenuItem,
            this.budgetAnalysisToolStripMenuItem});
            this.budgetToolStripMenuItem.Name = "budgetToolStripMenuItem";
            this.budgetToolStripMenuItem.Size = new System.Drawing.Size(53, 17);
            this.budgetToolStripMenuItem.Text = "Budget";
            // 
            // budgetingToolStripMenuItem
            // 
            this.budgetingToolStripMenuItem.Name = "budgetingToolStripMenuItem";
            this.budgetingToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.budgetingToolStripMenuItem.Text = "Budgeting";
            this.budgetingToolStripMenuItem.Click += new System.EventHandler(this.budgetingToolStripMenuItem_Click);
            // 
            // budgetAnalysisToolStripMenuItem
            // 
            this.budgetAnalysisToolStripMenuItem.Name = "budgetAnalysisToolStripMenuItem";
            this.budgetAnalysisToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.budgetAnalysisToolStripMenuItem.Text = "Budget Analysis";
            this.budgetAnalysisToolStripMenuItem.Click += new System.EventHandler(this.budgetAnalysisToolStripMenuItem_Click);
            // 
            // payRollToolStripMenuItem
            // 
            this.payRollToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.holidaySettingsToolStripMenuItem,
            this.payHeadToolStripMenuItem,
            this.designationToolStripMenuItem,
            this.employeeToolStripMenuItem,
            this.attendancesToolStripMenuItem,
            this.monthlyAttendanceToolStripMenuItem,
            this.advancePaymentToolStripMenuItem,
            this.bonusDeductionToolStripMenuItem,
            this.salaryVoucherToolStripMenuItem,
            this.paySlipToolStripMenuItem});
            this.payRollToolStripMenuItem.Name = "payRollToolStripMenuItem";
            this.payRollToolStripMenuItem.Size = new System.Drawing.Size(51, 17);
            this.payRollToolStripMenuItem.Text = "Payroll";
            // 
            // holidaySettingsToolStripMenuItem
            // 
            this.holidaySettingsToolStripMenuItem.Name = "holidaySettingsToolStripMenuItem";
            this.holidaySettingsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.holidaySettingsToolStripMenuItem.Text = "Holiday Settings";
            this.holidaySettingsToolStripMenuItem.Click += new System.EventHandler(this.holidaySettingsToolStripMenuItem_Click);
            // 
            // payHeadToolStripMenuItem
            // 
            this.payHeadToolStripMenuItem.Name = "payHeadToolStripMenuItem";
            this.payHeadToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.payHeadToolStripMenuItem.Text = "Pay Head";
            this.payHeadToolStripMenuItem.Click += new System.EventHandler(this.payHeadToolStripMenuItem_Click);
            // 
            // designationToolStripMenuItem
            // 
            this.designationToolStripMenuItem.Name = "designationToolStripMenuItem";
            this.designationToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.designationToolStripMenuItem.Text = "Designation";
            this.designationToolStripMenuItem.Click += new System.EventHandler(this.designationToolStripMenuItem_Click);
            // 
            // employeeToolStripMenuItem
            // 
            this.employeeToolStripMenuItem.Name = "employeeToolStripMenuItem";
            this.employeeToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.employeeToolStripMenuItem.Text = "Employee";
            this.employeeToolStripMenuItem.Click += new System.EventHandler(this.employeeToolStripMenuItem_Click);
            // 
            // attendancesToolStripMenuItem
            // 
            this.attendancesToolStripMenuItem.Name = "attendancesToolStripMenuItem";
            this.attendancesToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.attendancesToolStripMenuItem.Text = "Daily Attendance";
            this.attendancesToolStripMenuItem.Click += new System.EventHandler(this.attendancesToolStripMenuItem_Click);
            // 
            // monthlyAttendanceToolStripMenuItem
            // 
            this.monthlyAttendanceToolStripMenuItem.Name = "monthlyAttendanceToolStripMenuItem";
            this.monthlyAttendanceToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.monthlyAttendanceToolStripMenuItem.Text = "Monthly Attendance";
            this.monthlyAttendanceToolStripMenuItem.Click += new System.EventHandler(this.monthlyAttendanceToolStripMenuItem_Click);
            // 
            // advancePaymentToolStripMenuItem
            // 
            this.advancePaymentToolStripMenuItem.Name = "advancePaymentToolStripMenuItem";
            this.advancePaymentToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.advancePaymentToolStripMenuItem.Text = "Advance Payment";
            this.advancePaymentToolStripMenuItem.Click += new System.EventHandler(this.advancePaymentToolStripMenuItem_Click);
            // 
            // bonusDeductionToolStripMenuItem
            // 
            this.bonusDeductionToolStripMenuItem.Name = "bonusDeductionToolStripMenuItem";
            this.bonusDeductionToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.bonusDeductionToolStripMenuItem.Text = "Bonus / Deduction";
            this.bonusDeductionToolStripMenuItem.Click += new System.EventHandler(this.bonusDeductionToolStripMenuItem_Click);
            // 
            // salaryVoucherToolStripMenuItem
            // 
            this.salaryVoucherToolStripMenuItem.Name = "salaryVoucherToolStripMenuItem";
            this.salaryVoucherToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.salaryVoucherToolStripMenuItem.Text = "Salary Voucher";
            this.salaryVoucherToolStripMenuItem.Click += new System.EventHandler(this.salaryVoucherToolStripMenuItem_Click);
            // 
            // paySlipToolStripMenuItem
            // 
            this.paySlipToolStripMenuItem.Name = "paySlipToolStripMenuItem";
            this.paySlipToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.paySlipToolStripMenuItem.Text = "Pay Slip";
            this.paySlipToolStripMenuItem.Click += new System.EventHandler(this.paySlipToolStripMenuItem_Click);
            // 
            // financialStatementsToolStripMenuItem
            // 
            this.financialStatementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.profitAndLossToolStripMenuItem,
            this.balanceSToolStripMenuItem,
            this.trialBalanceToolStripMenuItem,
            this.cashFlowToolStripMenuItem,
            this.fundFlowToolStripMenuItem});
            this.financialStatementsToolStripMenuItem.Name = "financialStatementsToolStripMenuItem";
            this.financialStatementsToolStripMenuItem.Size = new System.Drawing.Size(118, 17);
            this.financialStatementsToolStripMenuItem.Text = "Financial Statements";
            this.financialStatementsToolStripMenuItem.Click += new System.EventHandler(this.financialStatementsToolStripMenuItem_Click);
            // 
            // profitAndLossToolStripMenuItem
            // 
            this.profitAndLossToolStripMenuItem.Name = "profitAndLossToolStripMenuItem";
            this.profitAndLossToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.profitAndLossToolStripMenuItem.Text = "Profit and Loss";
            this.profitAndLossToolStripMenuItem.Click += new System.EventHandler(this.profitAndLossToolStripMenuItem_Click);
            // 
            // balanceSToolStripMenuItem
            // 
            this.balanceSToolStripMenuItem.Name = "balanceSToolStripMenuItem";
            this.balanceSToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.balanceSToolStripMenuItem.Text = "Balance Sheet";
            this.balanceSToolStripMenuItem.Click += new System.EventHandler(this.balanceSToolStripMenuItem_Click);
            // 
            // trialBalanceToolStripMenuItem
            // 
            this.trialBalanceToolStripMenuItem.Name = "trialBalanceToolStripMenuItem";
            this.trialBalanceToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.trialBalanceToolStripMenuItem.Text = "Trial Balance";
            this.trialBalanceToolStripMenuItem.Click += new System.EventHandler(this.trialBalanceToolStripMenuItem_Click);
            // 
            // cashFlowToolStripMenuItem
            // 
            this.cashFlowToolStripMenuItem.Name = "cashFlowToolStripMenuItem";
            this.cashFlowToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.cashFlowToolStripMenuItem.Text = "Cash Flow";
            this.cashFlowToolStripMenuItem.Click += new System.EventHandler(this.cashFlowToolStripMenuItem_Click);
            // 
            // fundFlowToolStripMenuItem
            // 
            this.fundFlowToolStripMenuItem.Name = "fundFlowToolStripMenuItem";
            this.fundFlowToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.fundFlowToolStripMenuItem.Text = "Fund Flow";
            this.fundFlowToolStripMenuItem.Click += new System.EventHandler(this.fundFlowToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cashBookToolStripMenuItem,
            this.bankBookToolStripMenuItem,
            this.dayBookToolStripMenuItem,
            this.outstandingReportToolStripMenuItem,
            this.pryRollToolStripMenuItem,
            this.stockReportsToolStripMenuItem,
            this.priceListToolStripMenuItem1,
            this.purchaseOrderToolStripMenuItem1,
            this.materialReceiptToolStripMenuItem2,
            this.rejectionOutToolStripMenuItem,
            this.purchaseToolStripMenuItem,
            this.purchaseReturnToolStripMenuItem,
            this.salesOrderToolStripMenuItem2,
            this.deliveryNoteToolStripMenuItem1,
            this.rejectionInToolStripMenuItem1,
            this.salesToolStripMenuItem,
            this.salesReturnToolStripMenuItem1,
            this.physicalStockToolStripMenuItem1,
            this.goDownTransferToolStripMenuItem,
            this.branchTransferToolStripMenuItem,
            this.salesmanReportToolStripMenuItem,
            this.taxReportsToolStripMenuItem,
            this.addressBookToolStripMenuItem,
            this.payrollToolStripMenuItem1});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(57, 17);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // cashBookToolStripMenuItem
            // 
            this.cashBookToolStripMenuItem.Name = "cashBookToolStripMenuItem";
            this.cashBookToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.cashBookToolStripMenuItem.Text = "Cash Book";
            this.cashBookToolStripMenuItem.Click += new System.EventHandler(this.cashBookToolStripMenuItem_Click);
            // 
            // bankBookToolStripMenuItem
            // 
            this.bankBookToolStripMenuItem.Name = "bankBookToolStripMenuItem";
            this.bankBookToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bankBookToolStripMenuItem.Text = "Bank Book";
            this.bankBookToolStripMenuItem.Click += new System.EventHandler(this.bankBookToolStripMenuItem_Click);
            // 
            // dayBookToolStripMenuItem
            // 
            this.dayBookToolStripMenuItem.Name = "dayBookToolStripMenuItem";
            this.dayBookToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dayBookToolStripMenuItem.Text = "Day Book";
            this.dayBookToolStripMenuItem.Click += new System.EventHandler(this.dayBookToolStripMenuItem_Click);
            // 
            // outstandingReportToolStripMenuItem
            // 
            this.outstandingReportToolStripMenuItem.Name = "outstandingReportToolStripMenuItem";
            this.outstandingReportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.outstandingReportToolStripMenuItem.Text = "Outstanding Report";
            this.outstandingReportToolStripMenuItem.Click += new System.EventHandler(this.outstandingReportToolStripMenuItem_Click);
            // 
            // pryRollToolStripMenuItem
            // 
            this.pryRollToolStripMenuItem.Checked = true;
            this.pryRollToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pryRollToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountGroupToolStripMenuItem1,
            this.accountLedgerToolStripMenuItem1,
            this.budgetVarianceToolStripMenuItem,
            this.partyBillsPayableToolStripMenuItem,
            this.pDCPayableRptToolStripMenuItem,
            this.pDCReceivableToolStripMenuItem1,
            this.interestPayablePaidToolStripMenuItem,
            this.interestReceivableReceivedToolStripMenuItem,
            this.contraVoucherToolStripMenuItem1,
            this.paymentToolStripMenuItem,
            this.receiptToolStripMenuItem,
            this.journalToolStripMenuItem,
            this.additionalCostToolStripMenuItem});
            this.pryRollToolStripMenuItem.Name = "pryRollToolStripMenuItem";
            this.pryRollToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.pryRollToolStripMenuItem.Text = "Account Summery";
            this.pryRollToolStripMenuItem.Click += new System.EventHandler(this.pryRollToolStripMenuItem_Click);
            // 
            // accountGroupToolStripMenuItem1
            // 
            this.accountGroupToolStripMenuItem1.Name = "accountGroupToolStripMenuItem1";
            this.accountGroupToolStripMenuItem1.Size = new System.Drawing.Size(227, 22);
            this.accountGroupToolStripMenuItem1.Text = "Account Group";
            this.accountGroupToolStripMenuItem1.Click += new System.EventHandler(this.accountGroupToolStripMenuItem1_Click);
            // 
            // accountLedgerToolStripMenuItem1
            // 
            this.accountLedgerToolStripMenuItem1.Name = "accountLedgerToolStripMenuItem1";
            this.accountLedgerToolStripMenuItem1.Size = new System.Drawing.Size(227, 22);
            this.accountLedgerToolStripMenuItem1.Text = "Account Ledger ";
            this.accountLedgerToolStripMenuItem1.Click += new System.EventHandler(this.accountLedgerToolStripMenuItem1_Click);
            // 
            // budgetVarianceToolStripMenuItem
            // 
            this.budgetVarianceToolStripMenuItem.Name = "budgetVarianceToolStripMenuItem";
            this.budgetVarianceToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.budgetVarianceToolStripMenuItem.Text = "Budget Variance";
            this.budgetVarianceToolStripMenuItem.Click += new System.EventHandler(this.budgetVarianceToolStripMenuItem_Click);
            // 
            // partyBillsPayableToolStripMenuItem
            // 
            this.partyBillsPayableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.partyBillsPayableToolStripMenuItem1,
            this.partyBillsReceivableToolStripMenuItem1,
            this.partyBalanceToolStripMenuItem});
            this.partyBillsPayableToolStripMenuItem.Name = "partyBillsPayableToolStripMenuItem";
            this.partyBillsPayableToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.partyBillsPayableToolStripMenuItem.Text = "Party";
            this.partyBillsPayableToolStripMenuItem.Click += new System.EventHandler(this.partyBillsPayableToolStripMenuItem_Click);
            // 
            // partyBillsPayableToolStripMenuItem1
            // 
            this.partyBillsPayableToolStripMenuItem1.Name = "partyBillsPayableToolStripMenuItem1";
            this.partyBillsPayableToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.partyBillsPayableToolStripMenuItem1.Text = "Bills Payable";
            this.partyBillsPayableToolStripMenuItem1.Click += new System.EventHandler(this.partyBillsPayableToolStripMenuItem1_Click);
            // 
            // partyBillsReceivableToolStripMenuItem1
            // 
            this.partyBillsReceivableToolStripMenuItem1.Name = "partyBillsReceivableToolStripMenuItem1";
            this.partyBillsReceivableToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.partyBillsReceivableToolStripMenuItem1.Text = "Bills Receivable";
            this.partyBillsReceivableToolStripMenuItem1.Click += new System.EventHandler(this.partyBillsReceivableToolStripMenuItem1_Click);
            // 
            // partyBalanceToolStripMenuItem
            // 
            this.partyBalanceToolStripMenuItem.Name = "partyBalanceToolStripMenuItem";
            this.partyBalanceToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.partyBalanceToolStripMenuItem.Text = "Party Balance";
            this.partyBalanceToolStripMenuItem.Click += new System.EventHandler(this.partyBalanceToolStripMenuItem_Click);
            // 
            // pDCPayableRptToolStripMenuItem
            // 
            this.pDCPayableRptToolStripMenuItem.Name = "pDCPayableRptToolStripMenuItem";
            this.pDCPayableRptToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.pDCPayableRptToolStripMenuItem.Text = "PDC Payable";
            this.pDCPayableRptToolStripMenuItem.Click += new System.EventHandler(this.pDCPayableRptToolStripMenuItem_Click);
            // 
            // pDCReceivableToolStripMenuItem1
            // 
            this.pDCReceivableToolStripMenuItem1.Name = "pDCReceivableToolStripMenuItem1";
            this.pDCReceivableToolStripMenuItem1.Size = new System.Drawing.Size(227, 22);
            this.pDCReceivableToolStripMenuItem1.Text = "PDC Receivable";
            this.pDCReceivableToolStripMenuItem1.Click += new System.EventHandler(this.pDCReceivableToolStripMenuItem1_Click);
            // 
            // interestPayablePaidToolStripMenuItem
            // 
            this.interestPayablePaidToolStripMenuItem.Name = "interestPayablePaidToolStripMenuItem";
            this.interestPayablePaidToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.interestPayablePaidToolStripMenuItem.Text = "Interest Payable/ Paid";
            this.interestPayablePaidToolStripMenuItem.Click += new System.EventHandler(this.interestPayablePaidToolStripMenuItem_Click);
            // 
            // interestReceivableReceivedToolStripMenuItem
            // 
            this.interestReceivableReceivedToolStripMenuItem.Name = "interestReceivableReceivedToolStripMenuItem";
            this.interestReceivableReceivedToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.interestReceivableReceivedToolStripMenuItem.Text = "Interest Receivable/Received";
            this.interestReceivableReceivedToolStripMenuItem.Click += new System.EventHandler(this.interestReceivableReceivedToolStripMenuItem_Click);
            // 
            // contraVoucherToolStripMenuItem1
            // 
            this.contraVoucherToolStripMenuItem1.Name = "contraVoucherToolStripMenuItem1";
            this.contraVoucherToolStripMenuItem1.Size = new System.Drawing.Size(227, 22);
            this.contraVoucherToolStripMenuItem1.Text = "Contra Voucher";
            this.contraVoucherToolStripMenuItem1.Click += new System.EventHandler(this.contraVoucherToolStripMenuItem1_Click);
            // 
            // paymentToolStripMenuItem
            // 
            this.paymentToolStripMenuItem.Name = "paymentToolStripMenuItem";
            this.paymentToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.paymentToolStripMenuItem.Text = "Payment";
            this.paymentToolStripMenuItem.Click += new System.EventHandler(this.paymentToolStripMenuItem_Click_1);
            // 
            // receiptToolStripMenuItem
            // 
            this.receiptToolStripMenuItem.Name = "receiptToolStripMenuItem";
            this.receiptToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.receiptToolStripMenuItem.Text = "Receipt";
            this.receiptToolStripMenuItem.Click += new System.EventHandler(this.receiptToolStripMenuItem_Click);
            // 
            // journalToolStripMenuItem
            // 
            this.journalToolStripMenuItem.Name = "journalToolStripMenuItem";
            this.journalToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.journalToolStripMenuItem.Text = "Journal";
            this.journalToolStripMenuItem.Click += new System.EventHandler(this.journalToolStripMenuItem_Click);
            // 
            // additionalCostToolStripMenuItem
            // 
            this.additionalCostToolStripMenuItem.Name = "additionalCostToolStripMenuItem";
            this.additionalCostToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.additionalCostToolStripMenuItem.Text = "Additional Cost";
            this.additionalCostToolStripMenuItem.Click += new System.EventHandler(this.additionalCostToolStripMenuItem_Click);
            // 
            // stockReportsToolStripMenuItem
            // 
            this.stockReportsToolStripMenuItem.Checked = true;
            this.stockReportsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.stockReportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.negativeStockToolStripMenuItem,
            this.minimumLevelToolStripMenuItem,
            this.maximumLevelToolStripMenuItem,
            this.reorderLevelToolStripMenuItem,
            this.damagedToolStripMenuItem,
            this.unusedToolStripMenuItem,
            this.fastMovingToolStripMenuItem,
            this.slowMovingToolStripMenuItem,
            this.shortExpiryToolStripMenuItem});
            this.stockReportsToolStripMenuItem.Name = "stockReportsToolStripMenuItem";
            this.stockReportsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.stockReportsToolStripMenuItem.Text = "Stock Reports";
            // 
            // negativeStockToolStripMenuItem
            // 
            this.negativeStockToolStripMenuItem.Name = "negativeStockToolStripMenuItem";
            this.negativeStockToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.negativeStockToolStripMenuItem.Text = "Negative Stock";
            this.negativeStockToolStripMenuItem.Click += new System.EventHandler(this.negativeStockToolStripMenuItem_Click);
            // 
            // minimumLevelToolStripMenuItem
            // 
            this.minimumLevelToolStripMenuItem.Name = "minimumLevelToolStripMenuItem";
            this.minimumLevelToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.minimumLevelToolStripMenuItem.Text = "Minimum Level";
            this.minimumLevelToolStripMenuItem.Click += new System.EventHandler(this.negativeStockToolStripMenuItem_Click);
            // 
            // maximumLevelToolStripMenuItem
            // 
            this.maximumLevelToolStripMenuItem.Name = "maximumLevelToolStripMenuItem";
            this.maximumLevelToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.maximumLevelToolStripMenuItem.Text = "Maximum Level";
            this.maximumLevelToolStripMenuItem.Click += new System.EventHandler(this.negativeStockToolStripMenuItem_Click);
            // 
            // reorderLevelToolStripMenuItem
            // 
            this.reorderLevelToolStripMenuItem.Name = "reorderLevelToolStripMenuItem";
            this.reorderLevelToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.reorderLevelToolStripMenuItem.Text = "Reorder Level";
            this.reorderLevelToolStripMenuItem.Click += new System.EventHandler(this.negativeStockToolStripMenuItem_Click);
            // 
            // damagedToolStripMenuItem
            // 
            this.damagedToolStripMenuItem.Name = "damagedToolStripMenuItem";
            this.damagedToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.damagedToolStripMenuItem.Text = "Damaged";
            this.damagedToolStripMenuItem.Click += new System.EventHandler(this.negativeStockToolStripMenuItem_Click);
            // 
            // unusedToolStripMenuItem
            // 
            this.unusedToolStripMenuItem.Name = "unusedToolStripMenuItem";
            this.unusedToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.unusedToolStripMenuItem.Text = "Unused";
            this.unusedToolStripMenuItem.Click += new System.EventHandler(this.negativeStockToolStripMenuItem_Click);
            // 
            // fastMovingToolStripMenuItem
            // 
            this.fastMovingToolStripMenuItem.Name = "fastMovingToolStripMenuItem";
            this.fastMovingToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.fastMovingToolStripMenuItem.Text = "Fast Moving";
            this.fastMovingToolStripMenuItem.Click += new System.EventHandler(this.negativeStockToolStripMenuItem_Click);
            // 
            // slowMovingToolStripMenuItem
            // 
            this.slowMovingToolStripMenuItem.Name = "slowMovingToolStripMenuItem";
            this.slowMovingToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.slowMovingToolStripMenuItem.Text = "Slow Moving";
            this.slowMovingToolStripMenuItem.Click += new System.EventHandler(this.negativeStockToolStripMenuItem_Click);
            // 
            // shortExpiryToolStripMenuItem
            // 
            this.shortExpiryToolStripMenuItem.Name = "shortExpiryToolStripMenuItem";
            this.shortExpiryToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.shortExpiryToolStripMenuItem.Text = "Short Expiry";
            this.shortExpiryToolStripMenuItem.Click += new System.EventHandler(this.shortExpiryToolStripMenuItem_Click);
            // 
            // priceListToolStripMenuItem1
            // 
            this.priceListToolStripMenuItem1.Name = "priceListToolStripMenuItem1";
            this.priceListToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.priceListToolStripMenuItem1.Text = "Price List";
            this.priceListToolStripMenuItem1.Click += new System.EventHandler(this.priceListToolStripMenuItem1_Click);
            // 
            // purchaseOrderToolStripMenuItem1
            // 
            this.purchaseOrderToolStripMenuItem1.Name = "purchaseOrderToolStripMenuItem1";
            this.purchaseOrderToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.purchaseOrderToolStripMenuItem1.Text = "Purchase Order";
            this.purchaseOrderToolStripMenuItem1.Click += new System.EventHandler(this.purchaseOrderToolStripMenuItem1_Click);
            // 
            // materialReceiptToolStripMenuItem2
            // 
            this.materialReceiptToolStripMenuItem2.Name = "materialReceiptToolStripMenuItem2";
            this.materialReceiptToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.materialReceiptToolStripMenuItem2.Text = "Material Receipt";
            this.materialReceiptToolStripMenuItem2.Click += new System.EventHandler(this.materialReceiptToolStripMenuItem2_Click);
            // 
            // rejectionOutToolStripMenuItem
            // 
            this.rejectionOutToolStripMenuItem.Name = "rejectionOutToolStripMenuItem";
            this.rejectionOutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.rejectionOutToolStripMenuItem.Text = "Rejection Out";
            this.rejectionOutToolStripMenuItem.Click += new System.EventHandler(this.rejectionOutToolStripMenuItem_Click);
            // 
            // purchaseToolStripMenuItem
            // 
            this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
            this.purchaseToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.purchaseToolStripMenuItem.Text = "Purchase";
            this.purchaseToolStripMenuItem.Click += new System.EventHandler(this.purchaseToolStripMenuItem_Click);
            // 
            // purchaseReturnToolStripMenuItem
            // 
            this.purchaseReturnToolStripMenuItem.Name = "purchaseReturnToolStripMenuItem";
            this.purchaseReturnToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.purchaseReturnToolStripMenuItem.Text = "Purchase Return";
            this.purchaseReturnToolStripMenuItem.Click += new System.EventHandler(this.purchaseReturnToolStripMenuItem_Click);
            // 
            // salesOrderToolStripMenuItem2
            // 
            this.salesOrderToolStripMenuItem2.Name = "salesOrderToolStripMenuItem2";
            this.salesOrderToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.salesOrderToolStripMenuItem2.Text = "Sales Order";
            this.salesOrderToolStripMenuItem2.Click += new System.EventHandler(this.salesOrderToolStripMenuItem2_Click);
            // 
            // deliveryNoteToolStripMenuItem1
            // 
            this.deliveryNoteToolStripMenuItem1.Name = "deliveryNoteToolStripMenuItem1";
            this.deliveryNoteToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.deliveryNoteToolStripMenuItem1.Text = "Delivery Note";
            this.deliveryNoteToolStripMenuItem1.Click += new System.EventHandler(this.deliveryNoteToolStripMenuItem1_Click);
            // 
            // rejectionInToolStripMenuItem1
            // 
            this.rejectionInToolStripMenuItem1.Name = "rejectionInToolStripMenuItem1";
            this.rejectionInToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.rejectionInToolStripMenuItem1.Text = "Rejection In";
            this.rejectionInToolStripMenuItem1.Click += new System.EventHandler(this.rejectionInToolStripMenuItem1_Click);
            // 
            // salesToolStripMenuItem
            // 
            this.salesToolStripMenuItem.Checked = true;
            this.salesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.salesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesToolStripMenuItem1,
            this.pettySalesToolStripMenuItem2,
            this.marketVsSalesToolStripMenuItem1,
            this.stockAndSalesToolStripMenuItem});
            this.salesToolStripMenuItem.Name = "salesToolStripMenuItem";
            this.salesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.salesToolStripMenuItem.Text = "Sales Reports";
            // 
            // salesToolStripMenuItem1
            // 
            this.salesToolStripMenuItem1.Name = "salesToolStripMenuItem1";
            this.salesToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.salesToolStripMenuItem1.Text = "Sales";
            this.salesToolStripMenuItem1.Click += new System.EventHandler(this.salesToolStripMenuItem1_Click);
            // 
            // pettySalesToolStripMenuItem2
            // 
            this.pettySalesToolStripMenuItem2.Name = "pettySalesToolStripMenuItem2";
            this.pettySalesToolStripMenuItem2.Size = new System.Drawing.Size(160, 22);
            this.pettySalesToolStripMenuItem2.Text = "Petty Sale";
            this.pettySalesToolStripMenuItem2.Click += new System.EventHandler(this.pettySalesToolStripMenuItem2_Click);
            // 
            // marketVsSalesToolStripMenuItem1
            // 
            this.marketVsSalesToolStripMenuItem1.Name = "marketVsSalesToolStripMenuItem1";
            this.marketVsSalesToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.marketVsSalesToolStripMenuItem1.Text = "Market Vs Sales";
            this.marketVsSalesToolStripMenuItem1.Visible = false;
            this.marketVsSalesToolStripMenuItem1.Click += new System.EventHandler(this.marketVsSalesToolStripMenuItem1_Click);
            // 
            // stockAndSalesToolStripMenuItem
            // 
            this.stockAndSalesToolStripMenuItem.Name = "stockAndSalesToolStripMenuItem";
            this.stockAndSalesToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.stockAndSalesToolStripMenuItem.Text = "Stock and Sales";
            this.stockAndSalesToolStripMenuItem.Click += new System.EventHandler(this.stockAndSalesToolStripMenuItem_Click);
            // 
            // salesReturnToolStripMenuItem1
            // 
            this.salesReturnToolStripMenuItem1.Name = "salesReturnToolStripMenuItem1";
            this.salesReturnToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.salesReturnToolStripMenuItem1.Text = "Sales Return";
            this.salesReturnToolStripMenuItem1.Click += new System.EventHandler(this.salesReturnToolStripMenuItem1_Click);
            // 
            // physicalStockToolStripMenuItem1
            // 
            this.physicalStockToolStripMenuItem1.Name = "physicalStockToolStripMenuItem1";
            this.physicalStockToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.physicalStockToolStripMenuItem1.Text = "Physical Stock";
            this.physicalStockToolStripMenuItem1.Click += new System.EventHandler(this.physicalStockToolStripMenuItem1_Click);
            // 
            // goDownTransferToolStripMenuItem
            // 
            this.goDownTransferToolStripMenuItem.Name = "goDownTransferToolStripMenuItem";
            this.goDownTransferToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.goDownTransferToolStripMenuItem.Text = "Go-down Transfer";
            this.goDownTransferToolStripMenuItem.Click += new System.EventHandler(this.goDownTransferToolStripMenuItem_Click);
            // 
            // branchTransferToolStripMenuItem
            // 
            this.branchTransferToolStripMenuItem.Name = "branchTransferToolStripMenuItem";
            this.branchTransferToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.branchTransferToolStripMenuItem.Text = "Branch Transfer";
            this.branchTransferToolStripMenuItem.Click += new System.EventHandler(this.branchTransferToolStripMenuItem_Click);
            // 
            // salesmanReportToolStripMenuItem
            // 
            this.salesmanReportToolStripMenuItem.Checked = true;
            this.salesmanReportToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.salesmanReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesmanVsSalesOrderToolStripMenuItem,
            this.salesmanVsSalesToolStripMenuItem,
            this.productVsSalesmanToolStripMenuItem});
            this.salesmanReportToolStripMenuItem.Name = "salesmanReportToolStripMenuItem";
            this.salesmanReportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.salesmanReportToolStripMenuItem.Text = "Salesman Reports";
            this.salesmanReportToolStripMenuItem.Visible = false;
            // 
            // salesmanVsSalesOrderToolStripMenuItem
            // 
            this.salesmanVsSalesOrderToolStripMenuItem.Name = "salesmanVsSalesOrderToolStripMenuItem";
            this.salesmanVsSalesOrderToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.salesmanVsSalesOrderToolStripMenuItem.Text = "Salesman v/s Sales Order";
            this.salesmanVsSalesOrderToolStripMenuItem.Click += new System.EventHandler(this.salesmanVsSalesOrderToolStripMenuItem_Click);
            // 
            // salesmanVsSalesToolStripMenuItem
            // 
            this.salesmanVsSalesToolStripMenuItem.Name = "salesmanVsSalesToolStripMenuItem";
            this.salesmanVsSalesToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.salesmanVsSalesToolStripMenuItem.Text = "Salesman v/s Sales";
            this.salesmanVsSalesToolStripMenuItem.Click += new System.EventHandler(this.salesmanVsSalesToolStripMenuItem_Click);
            // 
            // productVsSalesmanToolStripMenuItem
            // 
            this.productVsSalesmanToolStripMenuItem.Name = "productVsSalesmanToolStripMenuItem";
            this.productVsSalesmanToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.productVsSalesmanToolStripMenuItem.Text = "Product v/s Salesman";
            this.productVsSalesmanToolStripMenuItem.Click += new System.EventHandler(this.productVsSalesmanToolStripMenuItem_Click);
            // 
            // taxReportsToolStripMenuItem
            // 
            this.taxReportsToolStripMenuItem.Name = "taxReportsToolStripMenuItem";
            this.taxReportsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.taxReportsToolStripMenuItem.Text = "Tax Reports";
            this.taxReportsToolStripMenuItem.Click += new System.EventHandler(this.taxReportsToolStripMenuItem_Click);
            // 
            // addressBookToolStripMenuItem
            // 
            this.addressBookToolStripMenuItem.Name = "addressBookToolStripMenuItem";
            this.addressBookToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addressBookToolStripMenuItem.Text = "Address Book";
            this.addressBookToolStripMenuItem.Click += new System.EventHandler(this.addressBookToolStripMenuItem_Click);
            // 
            // payrollToolStripMenuItem1
            // 
            this.payrollToolStripMenuItem1.Checked = true;
            this.payrollToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.payrollToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancePaymentToolStripMenuItem1,
            this.bonusDeductionReportToolStripMenuItem1,
            this.attendanceReportToolStripMenuItem1,
            this.monthlysalaryReportToolStripMenuItem1});
            this.payrollToolStripMenuItem1.Name = "payrollToolStripMenuItem1";
            this.payrollToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.payrollToolStripMenuItem1.Text = "Payroll";
            // 
            // advancePaymentToolStripMenuItem1
            // 
            this.advancePaymentToolStripMenuItem1.Name = "advancePaymentToolStripMenuItem1";
            this.advancePaymentToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.advancePaymentToolStripMenuItem1.Text = "Advance payment";
            this.advancePaymentToolStripMenuItem1.Click += new System.EventHandler(this.advancePaymentToolStripMenuItem1_Click);
            // 
            // bonusDeductionReportToolStripMenuItem1
            // 
            this.bonusDeductionReportToolStripMenuItem1.Name = "bonusDeductionReportToolStripMenuItem1";
            this.bonusDeductionReportToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.bonusDeductionReportToolStripMenuItem1.Text = "Bonus/Deduction";
            this.bonusDeductionReportToolStripMenuItem1.Click += new System.EventHandler(this.bonusDeductionReportToolStripMenuItem1_Click);
            // 
            // attendanceReportToolStripMenuItem1
            // 
            this.attendanceReportToolStripMenuItem1.Name = "attendanceReportToolStripMenuItem1";
            this.attendanceReportToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.attendanceReportToolStripMenuItem1.Text = "Attendances";
            this.attendanceReportToolStripMenuItem1.Click += new System.EventHandler(this.attendanceReportToolStripMenuItem1_Click);
            // 
            // monthlysalaryReportToolStripMenuItem1
            // 
            this.monthlysalaryReportToolStripMenuItem1.Name = "monthlysalaryReportToolStripMenuItem1";
            this.monthlysalaryReportToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.monthlysalaryReportToolStripMenuItem1.Text = "Monthly Salary";
            this.monthlysalaryReportToolStripMenuItem1.Click += new System.EventHandler(this.monthlysalaryReportToolStripMenuItem1_Click);
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPrinterToolStripMenuItem,
            this.wordToolStripMenuItem,
            this.excelToolStripMenuItem,
            this.calculatorToolStripMenuItem,
            this.sendMailToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(53, 17);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            // 
            // addPrinterToolStripMenuItem
            // 
            this.addPrinterToolStripMenuItem.Name = "addPrinterToolStripMenuItem";
            this.addPrinterToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.addPrinterToolStripMenuItem.Text = "Add Printer";
            this.addPrinterToolStripMenuItem.Click += new System.EventHandler(this.addPrinterToolStripMenuItem_Click);
            // 
            // wordToolStripMenuItem
            // 
            this.wordToolStripMenuItem.Name = "wordToolStripMenuItem";
            this.wordToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.wordToolStripMenuItem.Text = "Word";
            this.wordToolStripMenuItem.Click += new System.EventHandler(this.wordToolStripMenuItem_Click);
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.excelToolStripMenuItem.Text = "Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // calculatorToolStripMenuItem
            // 
            this.calculatorToolStripMenuItem.Name = "calculatorToolStripMenuItem";
            this.calculatorToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.calculatorToolStripMenuItem.Text = "Calculator";
            this.calculatorToolStripMenuItem.Click += new System.EventHandler(this.calculatorToolStripMenuItem_Click);
            // 
            // sendMailToolStripMenuItem
            // 
            this.sendMailToolStripMenuItem.Name = "sendMailToolStripMenuItem";
            this.sendMailToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.sendMailToolStripMenuItem.Text = "Send Mail";
            this.sendMailToolStripMenuItem.Click += new System.EventHandler(this.sendMailToolStripMenuItem_Click);
            // 
            // showQuickLaunchToolStripMenuItem
            // 
            this.showQuickLaunchToolStripMenuItem.Name = "showQuickLaunchToolStripMenuItem";
            this.showQuickLaunchToolStripMenuItem.Size = new System.Drawing.Size(111, 17);
            this.showQuickLaunchToolStripMenuItem.Text = "Show Quick Launch";
            this.showQuickLaunchToolStripMenuItem.Click += new System.EventHandler(this.showQuickLaunchToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutUsToolStripMenuItem,
            this.contentsToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShortcutKeyDisplayString = "F1";
            this.toolStripMenuItem3.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.toolStripMenuItem3.Size = new System.Drawing.Size(40, 17);
            this.toolStripMenuItem3.Text = "Help";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutUsToolStripMenuItem.Text = "About us";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click_1);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 17);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // dateToolStripMenuItem
            // 
            this.dateToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.dateToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.dateToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.dateToolStripMenuItem.Name = "dateToolStripMenuItem";
            this.dateToolStripMenuItem.Size = new System.Drawing.Size(87, 17);
            this.dateToolStripMenuItem.Text = "23-Jul-2010";
            this.dateToolStripMenuItem.MouseHover += new System.EventHandler(this.dateToolStripMenuItem_MouseHover);
            this.dateToolStripMenuItem.MouseLeave += new System.EventHandler(this.dateToolStripMenuItem_MouseLeave);
            this.dateToolStripMenuItem.MouseEnter += new System.EventHandler(this.dateToolStripMenuItem_MouseEnter);
            this.dateToolStripMenuItem.Click += new System.EventHandler(this.dateToolStripMenuItem_Click);
            // 
            // MDIValtaTra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1014, 453);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIValtaTra";
            this.Text = "Account Suit";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MDIValtaTra_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MDIValtaTra_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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
