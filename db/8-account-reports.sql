-- Part 8: financial statements and account reports.
-- No tables of its own: the reports read the ledgers and groups (db/0-core.sql, db/2-masters.sql), the ledger
-- postings and account vouchers (db/3-accounts.sql), stock postings and additional costs (db/4-purchase.sql),
-- party balances (db/2-masters.sql) and budgets (db/7-payroll.sql).
-- Common rules: optional (memo) postings are left out; a branch id of '', 'All' or NULL means every branch;
-- amounts are in the company currency (currencyId is taken and not converted); a ledger's balance is its
-- opening balance (Dr positive, Cr negative) plus debit minus credit.

DELIMITER $$

-- ---------------------------------------------------------------------------------------------------
-- Helpers (called by the procedures below, not by the program)
-- ---------------------------------------------------------------------------------------------------

-- tmp_p8_ledger: one row a ledger with its group, primary group and nature, the balance before p_fromDate
-- (opening), the debit and credit of the period and the balance at p_toDate (closing).
DROP PROCEDURE IF EXISTS p8_LedgerTotals$$
CREATE PROCEDURE p8_LedgerTotals(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_p8_ledger;
  CREATE TEMPORARY TABLE tmp_p8_ledger AS
  WITH RECURSIVE gt AS (
    SELECT accountGroupId AS groupId, accountGroupId AS rootId, 0 AS depth
    FROM tbl_AccountGroup WHERE IFNULL(groupUnder, 0) = 0
    UNION ALL
    SELECT g.accountGroupId, gt.rootId, gt.depth + 1
    FROM tbl_AccountGroup g JOIN gt ON g.groupUnder = gt.groupId
    WHERE gt.depth < 30 AND g.accountGroupId <> g.groupUnder
  )
  SELECT l.ledgerId, l.ledgerName, l.groupId, IFNULL(gt.rootId, l.groupId) AS rootId, IFNULL(rg.nature, '') AS nature,
         CAST((CASE WHEN l.crOrDr = 'Cr' THEN -l.openingBalance ELSE l.openingBalance END)
              + IFNULL(SUM(CASE WHEN DATE(lp.date) < DATE(p_fromDate) THEN lp.debit - lp.credit ELSE 0 END), 0) AS DECIMAL(18,5)) AS opening,
         CAST(IFNULL(SUM(CASE WHEN DATE(lp.date) >= DATE(p_fromDate) THEN lp.debit ELSE 0 END), 0) AS DECIMAL(18,5)) AS debit,
         CAST(IFNULL(SUM(CASE WHEN DATE(lp.date) >= DATE(p_fromDate) THEN lp.credit ELSE 0 END), 0) AS DECIMAL(18,5)) AS credit,
         CAST(0 AS DECIMAL(18,5)) AS closing
  FROM tbl_AccountLedger l
  LEFT JOIN gt ON gt.groupId = l.groupId
  LEFT JOIN tbl_AccountGroup rg ON rg.accountGroupId = IFNULL(gt.rootId, l.groupId)
  LEFT JOIN tbl_LedgerPosting lp ON lp.ledgerId = l.ledgerId AND lp.optional = 0
       AND DATE(lp.date) <= DATE(p_toDate)
       AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR lp.branchId = p_branchId)
  GROUP BY l.ledgerId, l.ledgerName, l.groupId, gt.rootId, rg.nature, l.crOrDr, l.openingBalance;
  UPDATE tmp_p8_ledger SET closing = opening + debit - credit;
END$$

-- tmp_p8_tree: every group (anc) with each group in its subtree (des), itself included.
DROP PROCEDURE IF EXISTS p8_GroupTree$$
CREATE PROCEDURE p8_GroupTree()
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_p8_tree;
  CREATE TEMPORARY TABLE tmp_p8_tree AS
  WITH RECURSIVE cl AS (
    SELECT accountGroupId AS anc, accountGroupId AS des, 0 AS depth FROM tbl_AccountGroup
    UNION ALL
    SELECT cl.anc, g.accountGroupId, cl.depth + 1
    FROM cl JOIN tbl_AccountGroup g ON g.groupUnder = cl.des
    WHERE cl.depth < 30 AND g.accountGroupId <> g.groupUnder
  )
  SELECT anc, des FROM cl;
END$$

-- Value of the stock on hand at the end of p_date (p_before = 1: before p_date), each product at its
-- average inward rate up to that day.
DROP PROCEDURE IF EXISTS p8_StockValue$$
CREATE PROCEDURE p8_StockValue(IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_before TINYINT, OUT p_value DECIMAL(18,5))
BEGIN
  SELECT IFNULL(SUM(CASE WHEN t.inQty > 0 THEN GREATEST(0, t.inQty - t.outQty) * t.inValue / t.inQty ELSE 0 END), 0) INTO p_value
  FROM (
    SELECT productCode, SUM(inwardQty) AS inQty, SUM(outwardQty) AS outQty, SUM(inwardQty * rate) AS inValue
    FROM tbl_StockPosting
    WHERE optional = 0
      AND (DATE(date) < DATE(p_date) OR (IFNULL(p_before, 0) = 0 AND DATE(date) = DATE(p_date)))
      AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR branchId = p_branchId)
    GROUP BY productCode
  ) t;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Stock value (FinancialStatementsSp.StockValueGetOnDate)
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS StockValueOnDateByAVCO$$
CREATE PROCEDURE StockValueOnDateByAVCO(IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  DECLARE v_value DECIMAL(18,5);
  CALL p8_StockValue(p_date, p_branchId, 0, v_value);
  SELECT v_value AS stockValue;
END$$

DROP PROCEDURE IF EXISTS StockValueOnDateByAVCOForOpeningStock$$
CREATE PROCEDURE StockValueOnDateByAVCOForOpeningStock(IN p_fromDate DATETIME, IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  DECLARE v_value DECIMAL(18,5);
  CALL p8_StockValue(p_fromDate, p_branchId, 1, v_value);
  SELECT v_value AS stockValue;
END$$

-- FIFO: the quantity on hand valued at the rates of the latest inward entries that make it up.
DROP PROCEDURE IF EXISTS p8_StockValueFIFO$$
CREATE PROCEDURE p8_StockValueFIFO(IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_before TINYINT, OUT p_value DECIMAL(18,5))
BEGIN
  SELECT IFNULL(SUM(GREATEST(0, LEAST(i.inwardQty, q.onHand - (i.laterQty - i.inwardQty))) * i.rate), 0) INTO p_value
  FROM (
    SELECT s.productCode, s.inwardQty, s.rate,
           SUM(s.inwardQty) OVER (PARTITION BY s.productCode ORDER BY s.date DESC, s.stockPostingId DESC) AS laterQty
    FROM tbl_StockPosting s
    WHERE s.optional = 0 AND s.inwardQty > 0
      AND (DATE(s.date) < DATE(p_date) OR (IFNULL(p_before, 0) = 0 AND DATE(s.date) = DATE(p_date)))
      AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR s.branchId = p_branchId)
  ) i
  JOIN (
    SELECT productCode, SUM(inwardQty) - SUM(outwardQty) AS onHand
    FROM tbl_StockPosting
    WHERE optional = 0
      AND (DATE(date) < DATE(p_date) OR (IFNULL(p_before, 0) = 0 AND DATE(date) = DATE(p_date)))
      AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR branchId = p_branchId)
    GROUP BY productCode
  ) q ON q.productCode = i.productCode;
END$$

-- Stock value by the company's stock calculating method (tbl_Settings: "FIFO", otherwise average cost).
DROP PROCEDURE IF EXISTS p8_StockValueBySettings$$
CREATE PROCEDURE p8_StockValueBySettings(IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_before TINYINT, OUT p_value DECIMAL(18,5))
BEGIN
  IF IFNULL((SELECT stockCalculatingMethod FROM tbl_Settings ORDER BY settingsId LIMIT 1), '') = 'FIFO' THEN
    CALL p8_StockValueFIFO(p_date, p_branchId, p_before, p_value);
  ELSE
    CALL p8_StockValue(p_date, p_branchId, p_before, p_value);
  END IF;
END$$

DROP PROCEDURE IF EXISTS StockValueOnDateByFIFO$$
CREATE PROCEDURE StockValueOnDateByFIFO(IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  DECLARE v_value DECIMAL(18,5);
  CALL p8_StockValueFIFO(p_date, p_branchId, 0, v_value);
  SELECT v_value AS stockValue;
END$$

DROP PROCEDURE IF EXISTS StockValueOnDateByFIFOForOpeningStock$$
CREATE PROCEDURE StockValueOnDateByFIFOForOpeningStock(IN p_fromDate DATETIME, IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  DECLARE v_value DECIMAL(18,5);
  CALL p8_StockValueFIFO(p_fromDate, p_branchId, 1, v_value);
  SELECT v_value AS stockValue;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Profit and Loss (rptProfitAndLoss): one row a primary income or expense group with its movement in
-- the period, plus opening stock (expense side) and closing stock (income side). Net profit = Income - Expense.
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS ProfitAndLossAnalysis$$
CREATE PROCEDURE ProfitAndLossAnalysis(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  DECLARE v_opening DECIMAL(18,5);
  DECLARE v_closing DECIMAL(18,5);
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_StockValueBySettings(p_fromDate, p_branchId, 1, v_opening);
  CALL p8_StockValueBySettings(p_toDate, p_branchId, 0, v_closing);
  SELECT '' AS groupId, 'Opening Stock' AS Particulars, CAST(v_opening AS DECIMAL(18,2)) AS Expense, CAST(0 AS DECIMAL(18,2)) AS Income
  UNION ALL
  SELECT CAST(g.accountGroupId AS CHAR), g.accountGroupName,
         CAST(CASE WHEN g.nature = 'Expenses' THEN IFNULL(SUM(t.debit - t.credit), 0) ELSE 0 END AS DECIMAL(18,2)),
         CAST(CASE WHEN g.nature = 'Income' THEN IFNULL(SUM(t.credit - t.debit), 0) ELSE 0 END AS DECIMAL(18,2))
  FROM tbl_AccountGroup g
  LEFT JOIN tmp_p8_ledger t ON t.rootId = g.accountGroupId
  WHERE IFNULL(g.groupUnder, 0) = 0 AND g.nature IN ('Income', 'Expenses')
  GROUP BY g.accountGroupId, g.accountGroupName, g.nature
  UNION ALL
  SELECT '', 'Closing Stock', CAST(0 AS DECIMAL(18,2)), CAST(v_closing AS DECIMAL(18,2));
END$$

-- The same rows with the ledgers of each group under it (Particulars indented).
DROP PROCEDURE IF EXISTS ProfitAndLossAnalysisDetailed$$
CREATE PROCEDURE ProfitAndLossAnalysisDetailed(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  SELECT CAST(t.rootId AS CHAR) AS groupId, CAST(t.ledgerId AS CHAR) AS ledgerId, t.ledgerName AS Particulars,
         CAST(CASE WHEN t.nature = 'Expenses' THEN t.debit - t.credit ELSE 0 END AS DECIMAL(18,2)) AS Expense,
         CAST(CASE WHEN t.nature = 'Income' THEN t.credit - t.debit ELSE 0 END AS DECIMAL(18,2)) AS Income
  FROM tmp_p8_ledger t
  WHERE t.nature IN ('Income', 'Expenses') AND (t.debit <> 0 OR t.credit <> 0)
  ORDER BY t.rootId, t.ledgerName;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Balance Sheet (rptBalanceSheet): closing balance of each primary asset and liability group at p_toDate,
-- closing stock on the asset side, and the profit (all income less all expense up to p_toDate, plus
-- closing stock) on the liability side. Difference = Assets - Liabilities.
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS BalanceSheet$$
CREATE PROCEDURE BalanceSheet(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  DECLARE v_closing DECIMAL(18,5);
  DECLARE v_profit DECIMAL(18,5);
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_StockValueBySettings(p_toDate, p_branchId, 0, v_closing);
  SELECT IFNULL(SUM(-closing), 0) INTO v_profit FROM tmp_p8_ledger WHERE nature IN ('Income', 'Expenses');
  SET v_profit = v_profit + v_closing;
  SELECT CAST(g.accountGroupId AS CHAR) AS groupId, g.accountGroupName AS Particulars,
         CAST(CASE WHEN g.nature = 'Assets' THEN IFNULL(SUM(t.closing), 0) ELSE 0 END AS DECIMAL(18,2)) AS Assets,
         CAST(CASE WHEN g.nature = 'Liabilities' THEN IFNULL(SUM(-t.closing), 0) ELSE 0 END AS DECIMAL(18,2)) AS Liabilities
  FROM tbl_AccountGroup g
  LEFT JOIN tmp_p8_ledger t ON t.rootId = g.accountGroupId
  WHERE IFNULL(g.groupUnder, 0) = 0 AND g.nature IN ('Assets', 'Liabilities')
  GROUP BY g.accountGroupId, g.accountGroupName, g.nature
  UNION ALL
  SELECT '', 'Closing Stock', CAST(v_closing AS DECIMAL(18,2)), CAST(0 AS DECIMAL(18,2))
  UNION ALL
  SELECT '', 'Profit and Loss Account', CAST(0 AS DECIMAL(18,2)), CAST(v_profit AS DECIMAL(18,2));
END$$

-- Ledgers of one group (its subtree) with their closing balance on the asked side.
DROP PROCEDURE IF EXISTS BalanceSheetDetailed$$
CREATE PROCEDURE BalanceSheetDetailed(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50),
  IN p_groupId VARCHAR(50), IN p_isAsset VARCHAR(10))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_GroupTree();
  SELECT CAST(t.ledgerId AS CHAR) AS ledgerId, t.ledgerName AS Particulars,
         CAST(CASE WHEN p_isAsset IN ('1', 'True', 'true') THEN t.closing ELSE -t.closing END AS DECIMAL(18,2)) AS Amount
  FROM tmp_p8_ledger t JOIN tmp_p8_tree tr ON tr.des = t.groupId
  WHERE tr.anc = p_groupId
  ORDER BY t.ledgerName;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Trial Balance (rptTrialBalance): closing balance of each primary group at p_toDate as debit or credit.
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS TrialBalance$$
CREATE PROCEDURE TrialBalance(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  SELECT CAST(s.groupId AS CHAR) AS groupId, s.Particulars,
         CAST(CASE WHEN s.balance > 0 THEN s.balance ELSE 0 END AS DECIMAL(18,2)) AS Debit,
         CAST(CASE WHEN s.balance < 0 THEN -s.balance ELSE 0 END AS DECIMAL(18,2)) AS Credit
  FROM (
    SELECT g.accountGroupId AS groupId, g.accountGroupName AS Particulars, IFNULL(SUM(t.closing), 0) AS balance
    FROM tbl_AccountGroup g
    LEFT JOIN tmp_p8_ledger t ON t.rootId = g.accountGroupId
    WHERE IFNULL(g.groupUnder, 0) = 0
    GROUP BY g.accountGroupId, g.accountGroupName
  ) s
  ORDER BY s.groupId;
END$$

DROP PROCEDURE IF EXISTS ProfitAndLossAnalysisDetailedByGroupIdForTrialBalance$$
CREATE PROCEDURE ProfitAndLossAnalysisDetailedByGroupIdForTrialBalance(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50),
  IN p_groupId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_GroupTree();
  SELECT CAST(t.ledgerId AS CHAR) AS ledgerId, t.ledgerName,
         CAST(CASE WHEN t.closing < 0 THEN -t.closing ELSE 0 END AS DECIMAL(18,2)) AS credit,
         CAST(CASE WHEN t.closing > 0 THEN t.closing ELSE 0 END AS DECIMAL(18,2)) AS debit
  FROM tmp_p8_ledger t JOIN tmp_p8_tree tr ON tr.des = t.groupId
  WHERE tr.anc = p_groupId
  ORDER BY t.ledgerName;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Detail list (rptProfitAndLossDetails): the ledgers of a group, or the vouchers of a ledger.
-- p_isMainGroup (profit and loss style): the debit and credit of the period; otherwise the closing
-- balance as debit or credit.
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS ProfitAndLossAnalysisDetailedByGroupId$$
CREATE PROCEDURE ProfitAndLossAnalysisDetailedByGroupId(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50),
  IN p_groupId VARCHAR(50), IN p_isMainGroup TINYINT(1), IN p_currencyId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_GroupTree();
  SELECT CAST(t.ledgerId AS CHAR) AS ledgerId, t.ledgerName,
         CAST(CASE WHEN IFNULL(p_isMainGroup, 1) = 1 THEN t.credit WHEN t.closing < 0 THEN -t.closing ELSE 0 END AS DECIMAL(18,2)) AS credit,
         CAST(CASE WHEN IFNULL(p_isMainGroup, 1) = 1 THEN t.debit WHEN t.closing > 0 THEN t.closing ELSE 0 END AS DECIMAL(18,2)) AS debit
  FROM tmp_p8_ledger t JOIN tmp_p8_tree tr ON tr.des = t.groupId
  WHERE tr.anc = p_groupId
  ORDER BY t.ledgerName;
END$$

DROP PROCEDURE IF EXISTS ProfitAndLossAnalysisDetailedByLedgerId$$
CREATE PROCEDURE ProfitAndLossAnalysisDetailedByLedgerId(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50),
  IN p_ledgerId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT lp.voucherNo, lp.voucherType, DATE_FORMAT(lp.date, '%d-%b-%Y') AS date,
         CAST(lp.credit AS DECIMAL(18,2)) AS credit, CAST(lp.debit AS DECIMAL(18,2)) AS debit, lp.voucherNo AS masterId
  FROM tbl_LedgerPosting lp
  WHERE lp.ledgerId = p_ledgerId AND lp.optional = 0
    AND DATE(lp.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR lp.branchId = p_branchId)
  ORDER BY lp.date, lp.ledgerPostingId;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Fund Flow (rptFundFlow): the movement of each primary group outside working capital (Current Assets,
-- Current Liabilities and the income/expense groups) in the period, plus the profit of the period as a
-- source. A net credit brings funds in, a net debit takes them out; Inflow - Outflow is the increase in
-- working capital.
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS FundFlow$$
CREATE PROCEDURE FundFlow(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  DECLARE v_profit DECIMAL(18,5);
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  SELECT IFNULL(SUM(credit - debit), 0) INTO v_profit FROM tmp_p8_ledger WHERE nature IN ('Income', 'Expenses');
  SELECT CAST(s.groupId AS CHAR) AS groupId, s.Particulars,
         CAST(CASE WHEN s.chg < 0 THEN -s.chg ELSE 0 END AS DECIMAL(18,2)) AS Inflow,
         CAST(CASE WHEN s.chg > 0 THEN s.chg ELSE 0 END AS DECIMAL(18,2)) AS Outflow
  FROM (
    SELECT g.accountGroupId AS groupId, g.accountGroupName AS Particulars, IFNULL(SUM(t.debit - t.credit), 0) AS chg
    FROM tbl_AccountGroup g
    LEFT JOIN tmp_p8_ledger t ON t.rootId = g.accountGroupId
    WHERE IFNULL(g.groupUnder, 0) = 0 AND g.nature IN ('Assets', 'Liabilities') AND g.accountGroupId NOT IN (3, 6)
    GROUP BY g.accountGroupId, g.accountGroupName
  ) s
  UNION ALL
  SELECT '', 'Profit for the Period',
         CAST(CASE WHEN v_profit > 0 THEN v_profit ELSE 0 END AS DECIMAL(18,2)),
         CAST(CASE WHEN v_profit < 0 THEN -v_profit ELSE 0 END AS DECIMAL(18,2));
END$$

DROP PROCEDURE IF EXISTS FundFlowDetailed$$
CREATE PROCEDURE FundFlowDetailed(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50),
  IN p_groupId VARCHAR(50), IN p_isAsset VARCHAR(10))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_GroupTree();
  SELECT CAST(t.ledgerId AS CHAR) AS ledgerId, t.ledgerName AS Particulars,
         CAST(CASE WHEN t.debit - t.credit < 0 THEN t.credit - t.debit ELSE 0 END AS DECIMAL(18,2)) AS Inflow,
         CAST(CASE WHEN t.debit - t.credit > 0 THEN t.debit - t.credit ELSE 0 END AS DECIMAL(18,2)) AS Outflow
  FROM tmp_p8_ledger t JOIN tmp_p8_tree tr ON tr.des = t.groupId
  WHERE tr.anc = p_groupId
  ORDER BY t.ledgerName;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Account groups
-- ---------------------------------------------------------------------------------------------------

-- Debit and credit of the period of each primary group.
DROP PROCEDURE IF EXISTS AccountGroupSum$$
CREATE PROCEDURE AccountGroupSum(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  SELECT CAST(g.accountGroupId AS CHAR) AS groupId, g.accountGroupName,
         CAST(IFNULL(SUM(t.debit), 0) AS DECIMAL(18,2)) AS Debit, CAST(IFNULL(SUM(t.credit), 0) AS DECIMAL(18,2)) AS Credit
  FROM tbl_AccountGroup g
  LEFT JOIN tmp_p8_ledger t ON t.rootId = g.accountGroupId
  WHERE IFNULL(g.groupUnder, 0) = 0
  GROUP BY g.accountGroupId, g.accountGroupName
  ORDER BY g.accountGroupId;
END$$

-- Cash Book (group 8) / Bank Book (group 5): the group (its own ledgers) and each group under it (the
-- ledgers of its subtree), with the debit (received) and credit (paid) of the period; rows do not overlap.
DROP PROCEDURE IF EXISTS AccountGroupGetUnderGroup$$
CREATE PROCEDURE AccountGroupGetUnderGroup(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50),
  IN p_groupId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_GroupTree();
  SELECT CAST(g.accountGroupId AS CHAR) AS groupId, g.accountGroupName,
         CAST(IFNULL(SUM(t.credit), 0) AS DECIMAL(18,2)) AS Credit, CAST(IFNULL(SUM(t.debit), 0) AS DECIMAL(18,2)) AS Debit
  FROM tbl_AccountGroup g
  JOIN tmp_p8_tree tr ON tr.anc = g.accountGroupId AND (g.accountGroupId <> p_groupId OR tr.des = p_groupId)
  LEFT JOIN tmp_p8_ledger t ON t.groupId = tr.des
  WHERE g.accountGroupId = p_groupId OR g.groupUnder = p_groupId
  GROUP BY g.accountGroupId, g.accountGroupName
  ORDER BY (g.accountGroupId <> p_groupId), g.accountGroupName;
END$$

-- Account Group report: every group (groupUnder 0 for a primary group) with opening, debit, credit and closing of
-- its subtree (Dr positive).
DROP PROCEDURE IF EXISTS AccountGroupReportFill$$
CREATE PROCEDURE AccountGroupReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_GroupTree();
  SELECT CAST(g.accountGroupId AS CHAR) AS groupId, CAST(g.groupUnder AS CHAR) AS groupUnder, g.accountGroupName AS `Account Group`,
         CAST(IFNULL(SUM(t.opening), 0) AS DECIMAL(18,2)) AS Opening,
         CAST(IFNULL(SUM(t.debit), 0) AS DECIMAL(18,2)) AS Debit,
         CAST(IFNULL(SUM(t.credit), 0) AS DECIMAL(18,2)) AS Credit,
         CAST(IFNULL(SUM(t.closing), 0) AS DECIMAL(18,2)) AS Closing
  FROM tbl_AccountGroup g
  JOIN tmp_p8_tree tr ON tr.anc = g.accountGroupId
  LEFT JOIN tmp_p8_ledger t ON t.groupId = tr.des
  GROUP BY g.accountGroupId, g.groupUnder, g.accountGroupName
  ORDER BY g.accountGroupName;
END$$

-- Account Ledger report: every ledger with its group, opening, debit, credit and closing (Dr positive).
DROP PROCEDURE IF EXISTS AccountLedgerReportFill$$
CREATE PROCEDURE AccountLedgerReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  SELECT CAST(t.ledgerId AS CHAR) AS ledgerId, t.ledgerName AS `Account Ledger`,
         IFNULL((SELECT g.accountGroupName FROM tbl_AccountGroup g WHERE g.accountGroupId = t.groupId), '') AS `Account Group`,
         CAST(t.opening AS DECIMAL(18,2)) AS Opening, CAST(t.debit AS DECIMAL(18,2)) AS Debit,
         CAST(t.credit AS DECIMAL(18,2)) AS Credit, CAST(t.closing AS DECIMAL(18,2)) AS Closing
  FROM tmp_p8_ledger t
  ORDER BY t.ledgerName;
END$$

-- Outstanding report (rptOutSatanding): the ledgers of a group (its subtree; 'All' for every ledger)
-- with opening and closing as "amount Dr/Cr", credit (Inward) and debit (Outward) of the period.
DROP PROCEDURE IF EXISTS OutStandingReportFill$$
CREATE PROCEDURE OutStandingReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_groupId VARCHAR(50), IN p_currencyId VARCHAR(50),
  IN p_branchId VARCHAR(50))
BEGIN
  CALL p8_LedgerTotals(p_fromDate, p_toDate, p_branchId);
  CALL p8_GroupTree();
  SELECT CAST(t.ledgerId AS CHAR) AS ledgerId, t.ledgerName AS `Account Ledger`,
         CASE WHEN t.opening = 0 THEN '0.00'
              ELSE CONCAT(CAST(ABS(t.opening) AS DECIMAL(18,2)), IF(t.opening > 0, ' Dr', ' Cr')) END AS Opening,
         CAST(t.credit AS DECIMAL(18,2)) AS Inward, CAST(t.debit AS DECIMAL(18,2)) AS Outward,
         CASE WHEN t.closing = 0 THEN '0.00'
              ELSE CONCAT(CAST(ABS(t.closing) AS DECIMAL(18,2)), IF(t.closing > 0, ' Dr', ' Cr')) END AS Closing
  FROM tmp_p8_ledger t
  WHERE IFNULL(p_groupId, '0') IN ('', '0', 'All')
     OR t.groupId IN (SELECT tr.des FROM tmp_p8_tree tr WHERE tr.anc = p_groupId)
  ORDER BY t.ledgerName;
END$$


-- ---------------------------------------------------------------------------------------------------
-- Day Book (rptDayBook): every voucher of the day, one row a ledger posting; vouchers that move stock only
-- (no ledger posting) show their stock rows with the quantities.
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS Daybook$$
CREATE PROCEDURE Daybook(IN p_date DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT d.masterId, d.Date, d.Particulars, d.`Voucher Type`, d.`Voucher No`, d.`Debit/Inward Qty`, d.`Credit/Outward Qty`
  FROM (
    SELECT lp.voucherNo AS masterId, DATE_FORMAT(lp.date, '%d-%b-%Y') AS Date,
           IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = lp.ledgerId), '') AS Particulars,
           lp.voucherType AS `Voucher Type`, lp.voucherNo AS `Voucher No`,
           CAST(lp.debit AS DECIMAL(18,2)) AS `Debit/Inward Qty`, CAST(lp.credit AS DECIMAL(18,2)) AS `Credit/Outward Qty`,
           lp.ledgerPostingId AS sortId, 0 AS kind
    FROM tbl_LedgerPosting lp
    WHERE DATE(lp.date) = DATE(p_date) AND lp.optional = IFNULL(p_optional, 0)
      AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR lp.branchId = p_branchId)
    UNION ALL
    SELECT sp.voucherNo, DATE_FORMAT(sp.date, '%d-%b-%Y'),
           IFNULL((SELECT pr.productName FROM tbl_Product pr WHERE pr.productCode = sp.productCode), sp.productCode),
           sp.voucherType, sp.voucherNo,
           CAST(sp.inwardQty AS DECIMAL(18,2)), CAST(sp.outwardQty AS DECIMAL(18,2)),
           sp.stockPostingId, 1
    FROM tbl_StockPosting sp
    WHERE DATE(sp.date) = DATE(p_date) AND sp.optional = IFNULL(p_optional, 0)
      AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR sp.branchId = p_branchId)
      AND NOT EXISTS (SELECT 1 FROM tbl_LedgerPosting lp2
                      WHERE lp2.voucherType = sp.voucherType AND lp2.voucherNo = sp.voucherNo)
  ) d
  ORDER BY d.kind, d.`Voucher Type`, d.masterId, d.sortId;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Cash Flow (rptCashFlow): the money that came into and went out of the cash and bank ledgers (groups 8
-- and 5 and their subgroups), seen from the other ledgers of each voucher: a credit to another ledger is
-- an inflow, a debit an outflow.
--   Summery: one row a month (Month "Jan 2026", Inflow, Outflow), narrowed to p_ledgerId or p_groupId.
--   Condensed / Detailed / Very Detailed (and their "month Wise" forms for p_month p_year): two result
--   sets, inflow then outflow, by primary group / ledger / voucher, each with groupId, ledgerId, masterId.
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS CashFlowSummery$$
CREATE PROCEDURE CashFlowSummery(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50),
  IN p_filterBy VARCHAR(50), IN p_month VARCHAR(20), IN p_year VARCHAR(10), IN p_groupId VARCHAR(50), IN p_ledgerId VARCHAR(50))
BEGIN
  DECLARE v_monthWise TINYINT DEFAULT 0;
  CALL p8_GroupTree();
  DROP TEMPORARY TABLE IF EXISTS tmp_p8_cash;
  CREATE TEMPORARY TABLE tmp_p8_cash AS
    SELECT CAST(l.ledgerId AS CHAR) AS ledgerId FROM tbl_AccountLedger l
    WHERE l.groupId IN (SELECT des FROM tmp_p8_tree WHERE anc IN (5, 8));
  DROP TEMPORARY TABLE IF EXISTS tmp_p8_vouchers;
  CREATE TEMPORARY TABLE tmp_p8_vouchers AS
    SELECT DISTINCT lp.voucherType, lp.voucherNo FROM tbl_LedgerPosting lp
    WHERE lp.optional = 0 AND DATE(lp.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR lp.branchId = p_branchId)
      AND lp.ledgerId IN (SELECT ledgerId FROM tmp_p8_cash);
  DROP TEMPORARY TABLE IF EXISTS tmp_p8_flow;
  CREATE TEMPORARY TABLE tmp_p8_flow AS
    SELECT lp.date, lp.voucherType, lp.voucherNo, lp.ledgerId, l.ledgerName, l.groupId,
           IFNULL((SELECT t.anc FROM tmp_p8_tree t JOIN tbl_AccountGroup g ON g.accountGroupId = t.anc
                   WHERE t.des = l.groupId AND IFNULL(g.groupUnder, 0) = 0 LIMIT 1), l.groupId) AS rootId,
           lp.credit AS inflow, lp.debit AS outflow
    FROM tbl_LedgerPosting lp
    JOIN tmp_p8_vouchers v ON v.voucherType = lp.voucherType AND v.voucherNo = lp.voucherNo
    LEFT JOIN tbl_AccountLedger l ON l.ledgerId = lp.ledgerId
    WHERE lp.optional = 0 AND lp.ledgerId NOT IN (SELECT ledgerId FROM tmp_p8_cash)
      AND DATE(lp.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate);
  IF IFNULL(p_ledgerId, '') <> '' THEN
    DELETE FROM tmp_p8_flow WHERE ledgerId <> p_ledgerId;
  ELSEIF IFNULL(p_groupId, '') <> '' THEN
    DELETE FROM tmp_p8_flow WHERE groupId NOT IN (SELECT des FROM tmp_p8_tree WHERE anc = p_groupId);
  END IF;
  IF p_filterBy LIKE '%month wise' THEN
    DELETE FROM tmp_p8_flow WHERE DATE_FORMAT(date, '%b') <> p_month OR YEAR(date) <> p_year;
  END IF;

  IF IFNULL(p_filterBy, 'Summery') IN ('', 'Summery') THEN
    SELECT DATE_FORMAT(MIN(date), '%b %Y') AS Month,
           CAST(SUM(inflow) AS DECIMAL(18,2)) AS Inflow, CAST(SUM(outflow) AS DECIMAL(18,2)) AS Outflow
    FROM tmp_p8_flow
    GROUP BY YEAR(date), MONTH(date)
    ORDER BY YEAR(date), MONTH(date);
  ELSEIF p_filterBy LIKE 'Condensed%' THEN
    SELECT CAST(f.rootId AS CHAR) AS groupId, '' AS ledgerId, '' AS masterId,
           IFNULL((SELECT g.accountGroupName FROM tbl_AccountGroup g WHERE g.accountGroupId = f.rootId), '') AS `Group Name`,
           CAST(SUM(f.inflow) AS DECIMAL(18,2)) AS Inflow
    FROM tmp_p8_flow f WHERE f.inflow > 0 GROUP BY f.rootId ORDER BY `Group Name`;
    DROP TEMPORARY TABLE IF EXISTS tmp_p8_flow2;
    CREATE TEMPORARY TABLE tmp_p8_flow2 AS SELECT * FROM tmp_p8_flow;
    SELECT CAST(f.rootId AS CHAR) AS groupId, '' AS ledgerId, '' AS masterId,
           IFNULL((SELECT g.accountGroupName FROM tbl_AccountGroup g WHERE g.accountGroupId = f.rootId), '') AS `Group Name`,
           CAST(SUM(f.outflow) AS DECIMAL(18,2)) AS Outflow
    FROM tmp_p8_flow2 f WHERE f.outflow > 0 GROUP BY f.rootId ORDER BY `Group Name`;
  ELSEIF p_filterBy LIKE 'Detailed%' THEN
    SELECT '' AS groupId, CAST(f.ledgerId AS CHAR) AS ledgerId, '' AS masterId, f.ledgerName AS `Account Ledger`,
           CAST(SUM(f.inflow) AS DECIMAL(18,2)) AS Inflow
    FROM tmp_p8_flow f WHERE f.inflow > 0 GROUP BY f.ledgerId, f.ledgerName ORDER BY f.ledgerName;
    SELECT '' AS groupId, CAST(f.ledgerId AS CHAR) AS ledgerId, '' AS masterId, f.ledgerName AS `Account Ledger`,
           CAST(SUM(f.outflow) AS DECIMAL(18,2)) AS Outflow
    FROM tmp_p8_flow f WHERE f.outflow > 0 GROUP BY f.ledgerId, f.ledgerName ORDER BY f.ledgerName;
  ELSE
    SELECT '' AS groupId, '' AS ledgerId, f.voucherNo AS masterId, f.ledgerName AS `Account Ledger`, f.voucherNo AS `Voucher No`,
           CAST(f.inflow AS DECIMAL(18,2)) AS Inflow, f.voucherType AS `Voucher Type`
    FROM tmp_p8_flow f WHERE f.inflow > 0 ORDER BY f.date, f.voucherType, f.voucherNo;
    SELECT '' AS groupId, '' AS ledgerId, f.voucherNo AS masterId, f.ledgerName AS `Account Ledger`, f.voucherNo AS `Voucher No`,
           CAST(f.outflow AS DECIMAL(18,2)) AS Outflow, f.voucherType AS `Voucher Type`
    FROM tmp_p8_flow f WHERE f.outflow > 0 ORDER BY f.date, f.voucherType, f.voucherNo;
  END IF;
END$$

-- ---------------------------------------------------------------------------------------------------
-- Voucher reports
-- ---------------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS ReceiptReportFill$$
CREATE PROCEDURE ReceiptReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_currencyId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.receiptMasterId, m.receiptNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Cash/Bank`,
         CAST(IFNULL((SELECT SUM(d.amount) FROM tbl_ReceiptDetails d WHERE d.receiptMasterId = m.receiptMasterId), 0) AS DECIMAL(18,2)) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_ReceiptMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
  ORDER BY m.date, m.receiptMasterId;
END$$

DROP PROCEDURE IF EXISTS ContraReportFill$$
CREATE PROCEDURE ContraReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_currencyId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.contraMasterId, m.contraNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Cash/Bank`,
         m.type AS `Type`,
         CAST(IFNULL((SELECT SUM(d.amount) FROM tbl_ContraDetails d WHERE d.contraMasterId = m.contraMasterId), 0) AS DECIMAL(18,2)) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_ContraMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR m.ledgerId = p_ledgerId
         OR EXISTS (SELECT 1 FROM tbl_ContraDetails d WHERE d.contraMasterId = m.contraMasterId AND d.ledgerId = p_ledgerId))
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
  ORDER BY m.date, m.contraMasterId;
END$$

-- Payable: not yet paid to a cash/bank ledger (paidTo empty); Paid: paid; All: both.
DROP PROCEDURE IF EXISTS InterestPayableReportFill$$
CREATE PROCEDURE InterestPayableReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50),
  IN p_status VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.payableId, m.payableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Account Ledger`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.paidTo), '') AS `Paid To`,
         CAST(IFNULL((SELECT SUM(d.amount) FROM tbl_IntrestPayableDetails d WHERE d.payableId = m.payableId), 0) AS DECIMAL(18,2)) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_IntrestPayable m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
    AND (IFNULL(p_status, 'All') IN ('', 'All')
         OR (p_status = 'Payable' AND IFNULL(m.paidTo, '') IN ('', '0'))
         OR (p_status = 'Paid' AND IFNULL(m.paidTo, '') NOT IN ('', '0')))
  ORDER BY m.date, m.payableId;
END$$

-- Bills Payable (bills that credit the party), Bills Receivable (bills that debit it) or Party Balance
-- (both): each bill of the period with what the vouchers made against it have settled, and the balance.
DROP PROCEDURE IF EXISTS BillsReportFill$$
CREATE PROCEDURE BillsReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_mode VARCHAR(50), IN p_ledgerId VARCHAR(50),
  IN p_currencyId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT b.masterId, b.voucherType, b.`Voucher No`, b.`Date`, b.`Account Ledger`, b.`Bill Amount`, b.Settled,
         CAST(b.`Bill Amount` - b.Settled AS DECIMAL(18,2)) AS Balance, b.`Dr/Cr`, b.`Due Date`
  FROM (
    SELECT pb.voucherNo AS masterId, pb.voucherType,
           IFNULL(CASE pb.voucherType
                    WHEN 'Purchase Invoice' THEN (SELECT m.invoiceNo FROM tbl_PurchaseMaster m WHERE CAST(m.purchaseMasterId AS CHAR) = pb.voucherNo)
                    WHEN 'Sales Invoice' THEN (SELECT m.invoiceNo FROM tbl_SalesMaster m WHERE CAST(m.salesMasterId AS CHAR) = pb.voucherNo)
                    WHEN 'Payment Voucher' THEN (SELECT m.paymentNo FROM tbl_PaymentMaster m WHERE CAST(m.paymentMasterId AS CHAR) = pb.voucherNo)
                    WHEN 'Receipt Voucher' THEN (SELECT m.receiptNo FROM tbl_ReceiptMaster m WHERE CAST(m.receiptMasterId AS CHAR) = pb.voucherNo)
                  END, pb.voucherNo) AS `Voucher No`,
           DATE_FORMAT(pb.date, '%d-%b-%Y') AS `Date`,
           IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = pb.ledgerId), '') AS `Account Ledger`,
           CAST(ABS(pb.credit - pb.debit) AS DECIMAL(18,2)) AS `Bill Amount`,
           CAST(IFNULL((SELECT SUM(CASE WHEN pb.credit > pb.debit THEN a.debit - a.credit ELSE a.credit - a.debit END)
                        FROM tbl_PartyBalance a
                        WHERE a.referenceType = 'Against' AND a.voucherType = pb.voucherType AND a.voucherNo = pb.voucherNo
                          AND a.ledgerId = pb.ledgerId AND a.optional = 0), 0) AS DECIMAL(18,2)) AS Settled,
           IF(pb.credit > pb.debit, 'Cr', 'Dr') AS `Dr/Cr`,
           DATE_FORMAT(DATE_ADD(pb.date, INTERVAL pb.creditPeriod DAY), '%d-%b-%Y') AS `Due Date`,
           pb.date AS sortDate, pb.partyBalanceId AS sortId
    FROM tbl_PartyBalance pb
    WHERE pb.againstVoucherType = 'NA' AND pb.optional = 0
      AND DATE(pb.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR pb.ledgerId = p_ledgerId)
      AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR pb.branchId = p_branchId)
      AND ((p_mode = 'Bills Payable' AND pb.credit > pb.debit)
        OR (p_mode = 'Bills Receivable' AND pb.debit > pb.credit)
        OR (IFNULL(p_mode, 'Party Balance') NOT IN ('Bills Payable', 'Bills Receivable') AND pb.credit <> pb.debit))
  ) b
  WHERE b.`Bill Amount` - b.Settled <> 0
  ORDER BY b.sortDate, b.sortId;
END$$

-- Additional Cost: the additional-cost ledgers charged on vouchers of the period (the voucher's date from
-- its ledger postings).
DROP PROCEDURE IF EXISTS AdditionalCostReportFill$$
CREATE PROCEDURE AdditionalCostReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT CAST(ac.ledgerId AS CHAR) AS ledgerId,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = ac.ledgerId), '') AS `Account Ledger`,
         CAST(SUM(ac.debit) AS DECIMAL(18,2)) AS Debit, CAST(SUM(ac.credit) AS DECIMAL(18,2)) AS Credit,
         CAST(SUM(ac.debit + ac.credit) AS DECIMAL(18,2)) AS Amount
  FROM tbl_AdditionalCost ac
  JOIN (SELECT voucherType, voucherNo, MIN(date) AS vdate FROM tbl_LedgerPosting GROUP BY voucherType, voucherNo) v
    ON v.voucherType = ac.voucherType AND v.voucherNo = ac.voucherNo
  WHERE DATE(v.vdate) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR ac.branchId = p_branchId)
  GROUP BY ac.ledgerId
  ORDER BY `Account Ledger`;
END$$

-- Budget Variance: each ledger budgeted in the period with its budget, the amount posted to it in the
-- period's dates (its net movement, either side) and the variance (budget - actual).
DROP PROCEDURE IF EXISTS BudgetVarianceReportFill$$
CREATE PROCEDURE BudgetVarianceReportFill(IN p_periodId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT s.ledgerId, s.`Account Ledger`, s.Budget, s.Actual, CAST(s.Budget - s.Actual AS DECIMAL(18,2)) AS Variance
  FROM (
    SELECT a.groupOrLedgerId AS ledgerId,
           IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = a.groupOrLedgerId), '') AS `Account Ledger`,
           CAST(SUM(a.amount) AS DECIMAL(18,2)) AS Budget,
           CAST(ABS(IFNULL((SELECT SUM(lp.debit - lp.credit) FROM tbl_LedgerPosting lp
                            WHERE lp.ledgerId = a.groupOrLedgerId AND lp.optional = 0
                              AND DATE(lp.date) BETWEEN DATE(p.fromDate) AND DATE(p.toDate)
                              AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR lp.branchId = p_branchId)), 0)) AS DECIMAL(18,2)) AS Actual
    FROM tbl_BudgetAllocation a JOIN tbl_BudgetPeriod p ON p.periodId = a.periodId
    WHERE a.periodId = p_periodId
    GROUP BY a.groupOrLedgerId, p.fromDate, p.toDate
  ) s
  ORDER BY s.`Account Ledger`;
END$$

DELIMITER ;
