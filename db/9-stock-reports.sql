-- Part 9: stock, purchase, sales and payroll reports.
-- The reports read the tables of the parts whose screens write them (products, ledgers and price
-- lists: masters; stock postings: purchase; vouchers: purchase, sales, stock; payroll: payroll).
-- A filter sent as '', 'All' or '0' (or not sent) means no filter.

DELIMITER $$

-- rptStockReport, one mode per Stock Reports menu item (the item's text comes as p_reportType).
-- Stock is the branch's stock postings up to the period's end; the levels are the product's
-- details in the branch. Damaged: the damage stock lines of the period; Unused: products with no
-- stock movement in the period; Fast/Slow Moving: the period's outward quantity, most first / least first.
DROP PROCEDURE IF EXISTS StockReportFill$$
CREATE PROCEDURE StockReportFill(IN p_reportType VARCHAR(50), IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50))
BEGIN
  IF p_reportType = 'Damaged' THEN
    SELECT m.damageStockNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`, d.productCode AS `Product Code`,
      IFNULL(p.productName, d.productCode) AS `Product Name`, d.qty AS `Qty`, d.rate AS `Rate`, d.amount AS `Amount`
    FROM tbl_DamageStockDetails1 d
    JOIN tbl_DamageStockMaster m ON CAST(m.damageStockMasterId AS CHAR) = d.damageStockMasterId
    LEFT JOIN tbl_Product p ON p.productCode = d.productCode
    WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    ORDER BY m.date, m.damageStockMasterId;
  ELSE
    SELECT `Product Code`, `Product Name`, `Group`, `Stock`, `Minimum Level`, `Maximum Level`, `Reorder Level`, `Inward`, `Outward`
    FROM (
      SELECT p.productCode AS `Product Code`, p.productName AS `Product Name`, IFNULL(g.groupName, '') AS `Group`,
        ROUND(IFNULL((SELECT SUM(s.inwardQty - s.outwardQty) FROM tbl_StockPosting s WHERE s.productCode = p.productCode
          AND DATE(s.date) <= DATE(p_toDate) AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR s.branchId = p_branchId)), 0), 2) AS `Stock`,
        ROUND(IFNULL(pd.minimumStock, 0), 2) AS `Minimum Level`, ROUND(IFNULL(pd.maximunStock, 0), 2) AS `Maximum Level`,
        ROUND(IFNULL(pd.reorderLevel, 0), 2) AS `Reorder Level`,
        ROUND(IFNULL((SELECT SUM(s.inwardQty) FROM tbl_StockPosting s WHERE s.productCode = p.productCode
          AND DATE(s.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR s.branchId = p_branchId)), 0), 2) AS `Inward`,
        ROUND(IFNULL((SELECT SUM(s.outwardQty) FROM tbl_StockPosting s WHERE s.productCode = p.productCode
          AND DATE(s.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR s.branchId = p_branchId)), 0), 2) AS `Outward`
      FROM tbl_Product p
      LEFT JOIN tbl_ProductGroup g ON g.groupId = p.groupId
      LEFT JOIN tbl_ProductDetails pd ON pd.productCode = p.productCode AND CAST(pd.branchId AS CHAR) = IFNULL(p_branchId, '1')
    ) x
    WHERE (p_reportType = 'Negative Stock' AND `Stock` < 0)
       OR (p_reportType = 'Minimum Level' AND `Minimum Level` > 0 AND `Stock` < `Minimum Level`)
       OR (p_reportType = 'Maximum Level' AND `Maximum Level` > 0 AND `Stock` > `Maximum Level`)
       OR (p_reportType = 'Reorder Level' AND `Reorder Level` > 0 AND `Stock` <= `Reorder Level`)
       OR (p_reportType = 'Unused' AND `Inward` = 0 AND `Outward` = 0)
       OR (p_reportType = 'Fast Moving' AND `Outward` > 0)
       OR (p_reportType = 'Slow Moving' AND `Stock` > 0)
    ORDER BY CASE WHEN p_reportType = 'Fast Moving' THEN -`Outward` WHEN p_reportType = 'Slow Moving' THEN `Outward` ELSE 0 END,
      `Product Code`;
  END IF;
END$$

-- rptPriceList: the rate of each product, pricing level and unit in force on the date (the list
-- row with the latest applicableFrom on or before it), in the currency's rate of that date.
DROP PROCEDURE IF EXISTS PriceListReportRows$$
CREATE PROCEDURE PriceListReportRows(IN p_groupId VARCHAR(50), IN p_productCode VARCHAR(100), IN p_date DATETIME,
  IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  DECLARE v_rate DECIMAL(18,5) DEFAULT 1;
  SELECT IFNULL((SELECT NULLIF(cc.rate, 0) FROM tbl_CurrencyConversion cc WHERE cc.currencyId = p_currencyId
    AND DATE(cc.date) <= DATE(p_date) ORDER BY cc.date DESC, cc.currecyConversionId DESC LIMIT 1), 1) INTO v_rate;
  SELECT pl.productCode AS `Product Code`, IFNULL(p.productName, pl.productCode) AS `Product Name`,
    IFNULL(lv.pricingLevelName, '') AS `Pricing Level`, IFNULL(u.unitName, '') AS `Unit`, pl.quantity AS `Quantity`,
    DATE_FORMAT(pl.applicableFrom, '%d-%b-%Y') AS `Applicable From`, ROUND(pl.rate / v_rate, 2) AS `Rate`
  FROM tbl_PriceList pl
  LEFT JOIN tbl_Product p ON p.productCode = pl.productCode
  LEFT JOIN tbl_PricingLevel lv ON CAST(lv.pricingLevelId AS CHAR) = CAST(pl.pricingLevelId AS CHAR)
  LEFT JOIN tbl_Unit u ON CAST(u.unitId AS CHAR) = CAST(pl.unitId AS CHAR)
  WHERE DATE(pl.applicableFrom) <= DATE(p_date)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR CAST(pl.branchId AS CHAR) = p_branchId)
    AND (IFNULL(p_productCode, '') IN ('', 'All', '0') OR pl.productCode = p_productCode)
    AND (IFNULL(p_groupId, '') IN ('', 'All', '0') OR CAST(p.groupId AS CHAR) = p_groupId)
    AND NOT EXISTS (SELECT 1 FROM tbl_PriceList n WHERE n.productCode = pl.productCode
      AND CAST(n.pricingLevelId AS CHAR) = CAST(pl.pricingLevelId AS CHAR) AND CAST(n.unitId AS CHAR) = CAST(pl.unitId AS CHAR)
      AND n.quantity = pl.quantity AND CAST(n.branchId AS CHAR) = CAST(pl.branchId AS CHAR)
      AND DATE(n.applicableFrom) <= DATE(p_date)
      AND (n.applicableFrom > pl.applicableFrom OR (n.applicableFrom = pl.applicableFrom AND n.priceListId > pl.priceListId)))
  ORDER BY pl.productCode, `Pricing Level`, pl.quantity;
END$$

DROP PROCEDURE IF EXISTS PriceListReportFill$$
CREATE PROCEDURE PriceListReportFill(IN p_groupId VARCHAR(50), IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  CALL PriceListReportRows(p_groupId, '', p_date, p_branchId, p_currencyId);
END$$

DROP PROCEDURE IF EXISTS PriceListReportFillByProductCode$$
CREATE PROCEDURE PriceListReportFillByProductCode(IN p_productCode VARCHAR(100), IN p_date DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  CALL PriceListReportRows('', p_productCode, p_date, p_branchId, p_currencyId);
END$$

-- rptTaxReport: the tax of each purchase/sales voucher of the period (tax 1 and tax 2 of the
-- voucher, and its total tax), in one currency. masterId and `Voucher Type` open the voucher.
DROP PROCEDURE IF EXISTS TaxReportFill$$
CREATE PROCEDURE TaxReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_voucherType VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT masterId, `Voucher Type`, `Voucher No`, DATE_FORMAT(vdate, '%d-%b-%Y') AS `Date`, IFNULL(`Cash/Party`, '') AS `Cash/Party`,
    CONCAT_WS(', ', NULLIF(NULLIF(a.n1, 'NA'), ''), NULLIF(NULLIF(b.n2, 'NA'), '')) AS `Tax`,
    ROUND(totalTax / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Tax Amount`,
    ROUND(totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Bill Amount`
  FROM (
    SELECT CAST(m.purchaseMasterId AS CHAR) AS masterId, 'Purchase Invoice' AS `Voucher Type`, m.invoiceNo AS `Voucher No`, m.date AS vdate,
      m.ledgerId, m.taxId1, m.taxId2, m.totalTax, m.totalAmount, m.currecyConversionId, m.optional, m.branchId
    FROM tbl_PurchaseMaster m
    UNION ALL
    SELECT CAST(m.returnMasterId AS CHAR), 'Purchase Return', m.returnNo, m.date,
      m.ledgerId, m.taxId1, m.taxId2, m.totalTax, m.totalAmount, m.currecyConversionId, m.optional, m.branchId
    FROM tbl_PurchaseReturnMaster m
    UNION ALL
    SELECT CAST(m.salesMasterId AS CHAR), IF(IFNULL(m.packageSale, 0) = 1, 'Package Sale', 'Sales Invoice'), m.invoiceNo, m.date,
      m.ledgerId, m.taxId1, m.taxId2, m.totalTax, m.totalAmount, m.currecyConversionId, m.optional, m.branchId
    FROM tbl_SalesMaster m
    UNION ALL
    SELECT CAST(m.returnMasterId AS CHAR), 'Sales Return', m.returnNo, m.date,
      m.ledgerId, m.taxId1, m.taxId2, m.totalTax, m.totalAmount, m.currecyConversionId, m.optional, m.branchId
    FROM tbl_SalesReturnMaster m
  ) v
  LEFT JOIN (SELECT ledgerId AS lid, ledgerName AS `Cash/Party` FROM tbl_AccountLedger) l ON CAST(l.lid AS CHAR) = CAST(v.ledgerId AS CHAR)
  LEFT JOIN (SELECT t1.taxId AS tid1, t1.taxName AS n1 FROM tbl_TaxMaster t1) a ON CAST(a.tid1 AS CHAR) = CAST(v.taxId1 AS CHAR)
  LEFT JOIN (SELECT t2.taxId AS tid2, t2.taxName AS n2 FROM tbl_TaxMaster t2) b ON CAST(b.tid2 AS CHAR) = CAST(v.taxId2 AS CHAR)
  LEFT JOIN tbl_CurrencyConversion cc ON CAST(cc.currecyConversionId AS CHAR) = CAST(v.currecyConversionId AS CHAR)
  WHERE DATE(v.vdate) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND IFNULL(v.totalTax, 0) <> 0
    AND (IFNULL(p_voucherType, '') IN ('', 'All') OR v.`Voucher Type` = p_voucherType)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR CAST(v.branchId AS CHAR) = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR CAST(cc.currencyId AS CHAR) = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR v.optional = 0)
  ORDER BY v.vdate, v.`Voucher Type`, v.masterId;
END$$

-- rptAddressBook: the parties' addresses; p_type Customers (Sundry Debtors, group 28), Suppliers
-- (Sundry Creditors, group 29) or All (both), their sub-groups included.
DROP PROCEDURE IF EXISTS AddressBookFill$$
CREATE PROCEDURE AddressBookFill(IN p_branchId VARCHAR(50), IN p_type VARCHAR(50))
BEGIN
  SELECT CAST(l.ledgerId AS CHAR) AS ledgerId, l.ledgerName AS `Name`, IF(fn_GroupUnder(l.groupId, '28'), 'Customer', 'Supplier') AS `Type`,
    IFNULL(l.name, '') AS `Contact`, IFNULL(l.address, '') AS `Address`, IFNULL(l.phoneNo, '') AS `Phone`,
    IFNULL(l.faxNo, '') AS `Fax`, IFNULL(l.email, '') AS `E-mail`
  FROM tbl_AccountLedger l
  WHERE ((IFNULL(p_type, 'All') IN ('', 'All') AND fn_GroupUnder(l.groupId, '28,29'))
      OR (p_type = 'Customers' AND fn_GroupUnder(l.groupId, '28')) OR (p_type = 'Suppliers' AND fn_GroupUnder(l.groupId, '29')))
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR CAST(l.branchId AS CHAR) = p_branchId)
  ORDER BY l.ledgerName;
END$$

-- rptAdvancePayment: the advances paid in the period in the branch; advanceMasterId opens one.
DROP PROCEDURE IF EXISTS AdvancePaymentReportFill$$
CREATE PROCEDURE AdvancePaymentReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50))
BEGIN
  SELECT CAST(a.advanceMasterId AS CHAR) AS advanceMasterId, a.advanceNo AS `Voucher No`, DATE_FORMAT(a.date, '%d-%b-%Y') AS `Date`,
    DATE_FORMAT(a.month, '%b-%Y') AS `Month`, IFNULL(e.employeeCode, '') AS `Employee Code`, IFNULL(e.employeeName, '') AS `Employee`,
    IFNULL(l.ledgerName, '') AS `Paid From`, a.narration AS `Narration`, ROUND(a.amount, 2) AS `Amount`
  FROM tbl_AdvancePayment a
  LEFT JOIN tbl_Employee e ON CAST(e.employeeId AS CHAR) = CAST(a.employeeId AS CHAR)
  LEFT JOIN tbl_AccountLedger l ON CAST(l.ledgerId AS CHAR) = CAST(a.ledgerId AS CHAR)
  WHERE DATE(a.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR CAST(a.branchId AS CHAR) = p_branchId)
  ORDER BY a.date, a.advanceMasterId;
END$$

-- rptAttendance: each employee's marked days of the month: P present, A absent, H half day.
DROP PROCEDURE IF EXISTS AttendanceReportFill$$
CREATE PROCEDURE AttendanceReportFill(IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
  SELECT CAST(e.employeeId AS CHAR) AS employeeId, e.employeeCode AS `Employee Code`, e.employeeName AS `Employee`,
    IFNULL(g.designationName, '') AS `Designation`,
    SUM(UPPER(IFNULL(d.status, '')) = 'P') AS `Present`, SUM(UPPER(IFNULL(d.status, '')) = 'A') AS `Absent`,
    SUM(UPPER(IFNULL(d.status, '')) = 'H') AS `Half Day`, COUNT(d.attendanceDetailsId) AS `Days Marked`
  FROM tbl_Employee e
  LEFT JOIN tbl_Designation g ON CAST(g.designationId AS CHAR) = CAST(e.designationId AS CHAR)
  LEFT JOIN (SELECT ad.* FROM tbl_AttendanceDetails ad
             JOIN tbl_AttendanceMaster am ON CAST(am.attendanceMasterId AS CHAR) = CAST(ad.attendanceMasterId AS CHAR)
             WHERE YEAR(am.date) = YEAR(p_month) AND MONTH(am.date) = MONTH(p_month)
               AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR CAST(am.branchId AS CHAR) = p_branchId)) d
    ON CAST(d.employeeId AS CHAR) = CAST(e.employeeId AS CHAR)
  WHERE (IFNULL(p_branchId, '') IN ('', 'All', '0') OR CAST(e.branchId AS CHAR) = p_branchId)
  GROUP BY e.employeeId, e.employeeCode, e.employeeName, g.designationName
  HAVING e.employeeId IS NOT NULL
  ORDER BY e.employeeName;
END$$

-- rptSalary: what the salary vouchers of the month paid each employee in the branch
-- (salary + bonus - deduction - loss of pay - the month's advance); the salary is in the
-- company's own currency, so p_currencyId is not applied.
DROP PROCEDURE IF EXISTS SalaryReportFill$$
CREATE PROCEDURE SalaryReportFill(IN p_month DATETIME, IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT salaryMasterId, employeeId, `Voucher No`, `Employee Code`, `Employee`, `Salary`, `Bonus`, `Deduction`, `LOP`, `Advance`,
    ROUND(`Salary` + `Bonus` - `Deduction` - `LOP` - `Advance`, 2) AS `Amount`
  FROM (
    SELECT CAST(m.salaryMasterId AS CHAR) AS salaryMasterId, CAST(d.employeeId AS CHAR) AS employeeId, m.voucherNo AS `Voucher No`,
      IFNULL(e.employeeCode, '') AS `Employee Code`, IFNULL(e.employeeName, '') AS `Employee`,
      ROUND(d.salary, 2) AS `Salary`, ROUND(d.bonus, 2) AS `Bonus`, ROUND(d.deduction, 2) AS `Deduction`, ROUND(d.lop, 2) AS `LOP`,
      ROUND((SELECT IFNULL(SUM(a.amount), 0) FROM tbl_AdvancePayment a WHERE CAST(a.employeeId AS CHAR) = CAST(d.employeeId AS CHAR)
        AND YEAR(a.month) = YEAR(p_month) AND MONTH(a.month) = MONTH(p_month)), 2) AS `Advance`
    FROM tbl_SalaryMaster m
    JOIN tbl_SalaryDetails1 d ON CAST(d.salaryMasterId AS CHAR) = CAST(m.salaryMasterId AS CHAR)
    LEFT JOIN tbl_Employee e ON CAST(e.employeeId AS CHAR) = CAST(d.employeeId AS CHAR)
    WHERE YEAR(m.month) = YEAR(p_month) AND MONTH(m.month) = MONTH(p_month)
      AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR CAST(m.branchId AS CHAR) = p_branchId)
  ) x
  ORDER BY `Employee`;
END$$

DELIMITER ;
