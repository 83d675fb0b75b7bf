-- Part 4: purchase. Tables and procedures of Purchase Order, Material Receipt, Rejection Out,
-- Purchase Invoice, Purchase Return, Additional Cost and the stock postings they (and the sales and
-- stock screens) write.

-- Stock postings (StockPostingInfo). One row a product, godown and batch movement of a voucher.
-- A row posted "against" another voucher (a purchase invoice taking stock out of its material
-- receipt) carries the receipt as VoucherType/VoucherNo and the invoice as ReferenceType/ReferenceNo.
CREATE TABLE IF NOT EXISTS tbl_StockPosting (
  stockPostingId INT AUTO_INCREMENT PRIMARY KEY,
  date DATETIME NULL,
  voucherType VARCHAR(50) NULL,
  voucherNo VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  unitId VARCHAR(50) NULL,
  godownId VARCHAR(50) NULL,
  inwardQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  outwardQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  referenceType VARCHAR(50) NULL,
  referenceNo VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_sp_voucher (voucherType, voucherNo),
  KEY ix_sp_product (productCode, godownId, batchId)
);

DELIMITER $$

-- The forms post stock without a go-down pop-up at "Primary Location": that is go-down 1 (Primary).
DROP PROCEDURE IF EXISTS StockPostingAdd$$
CREATE PROCEDURE StockPostingAdd(
  IN p_date DATETIME, IN p_voucherType VARCHAR(50), IN p_voucherNo VARCHAR(50),
  IN p_productCode VARCHAR(50), IN p_batchId VARCHAR(50), IN p_unitId VARCHAR(50),
  IN p_godownId VARCHAR(50), IN p_inwardQty DECIMAL(18,5), IN p_outwardQty DECIMAL(18,5),
  IN p_rate DECIMAL(18,5), IN p_optional TINYINT(1), IN p_branchId VARCHAR(50),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_StockPosting (date, voucherType, voucherNo, productCode, batchId, unitId, godownId,
    inwardQty, outwardQty, rate, optional, referenceType, referenceNo, branchId, extra1, extra2)
  VALUES (p_date, p_voucherType, p_voucherNo, p_productCode, p_batchId, p_unitId, IF(p_godownId = 'Primary Location', '1', p_godownId),
    IFNULL(p_inwardQty, 0), IFNULL(p_outwardQty, 0), IFNULL(p_rate, 0), IFNULL(p_optional, 0), '', '',
    p_branchId, p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS StockPostingAddAgainst$$
CREATE PROCEDURE StockPostingAddAgainst(
  IN p_date DATETIME, IN p_voucherType VARCHAR(50), IN p_voucherNo VARCHAR(50),
  IN p_productCode VARCHAR(50), IN p_batchId VARCHAR(50), IN p_unitId VARCHAR(50),
  IN p_godownId VARCHAR(50), IN p_inwardQty DECIMAL(18,5), IN p_outwardQty DECIMAL(18,5),
  IN p_rate DECIMAL(18,5), IN p_optional TINYINT(1), IN p_referenceType VARCHAR(50),
  IN p_referenceNo VARCHAR(50), IN p_branchId VARCHAR(50),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_StockPosting (date, voucherType, voucherNo, productCode, batchId, unitId, godownId,
    inwardQty, outwardQty, rate, optional, referenceType, referenceNo, branchId, extra1, extra2)
  VALUES (p_date, p_voucherType, p_voucherNo, p_productCode, p_batchId, p_unitId, IF(p_godownId = 'Primary Location', '1', p_godownId),
    IFNULL(p_inwardQty, 0), IFNULL(p_outwardQty, 0), IFNULL(p_rate, 0), IFNULL(p_optional, 0),
    IFNULL(p_referenceType, ''), IFNULL(p_referenceNo, ''), p_branchId, p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

-- Removes a voucher's own postings (not those other vouchers posted against it) and the postings it
-- made against other vouchers.
DROP PROCEDURE IF EXISTS StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch$$
CREATE PROCEDURE StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(
  IN p_voucherNo VARCHAR(50), IN p_voucherType VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  DELETE FROM tbl_StockPosting
  WHERE (p_branchId IS NULL OR IFNULL(branchId, p_branchId) = p_branchId)
    AND ((voucherType = p_voucherType AND voucherNo = p_voucherNo AND IFNULL(referenceType, '') = '')
      OR (referenceType = p_voucherType AND referenceNo = p_voucherNo));
END$$

-- Stock in hand of a product in one godown and batch (inward minus outward, all vouchers).
DROP PROCEDURE IF EXISTS ProductGetCurrentStock$$
CREATE PROCEDURE ProductGetCurrentStock(
  IN p_productCode VARCHAR(50), IN p_godownId VARCHAR(50), IN p_batchId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT IFNULL(SUM(inwardQty - outwardQty), 0) AS currentStock
  FROM tbl_StockPosting
  WHERE productCode = p_productCode AND godownId = IF(p_godownId = 'Primary Location', '1', p_godownId) AND batchId = p_batchId
    AND (p_branchId IS NULL OR IFNULL(branchId, p_branchId) = p_branchId);
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Purchase order (PurchaseOrderMasterInfo, PurchaseOrderDetails1Info). Columns in the order the
-- View procedures are read by index.
CREATE TABLE IF NOT EXISTS tbl_PurchaseOrderMaster (
  orderMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  orderNo VARCHAR(50) NULL,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  date DATETIME NULL,
  dueDate DATETIME NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  cancelled TINYINT(1) NOT NULL DEFAULT 0,
  ledgerId VARCHAR(50) NULL,
  narration VARCHAR(500) NULL,
  currecyConversionId VARCHAR(50) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_PurchaseOrderDetails1 (
  orderDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  orderMasterId VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_pod1_master (orderMasterId)
);

-- ---------------------------------------------------------------------------------------------
-- Material receipt (MaterialReceiptMasterInfo, MaterialReceiptDetails1Info, ...Details2Info).
CREATE TABLE IF NOT EXISTS tbl_MaterialReceiptMaster (
  receiptMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  receieptNo VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  orderMasterId VARCHAR(50) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  currecyConversionId VARCHAR(50) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  lrNo VARCHAR(100) NULL,
  transportCompany VARCHAR(250) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_MaterialReceiptDetails1 (
  receiptDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  receiptMasterId VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  orderDetails1Id VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_mrd1_master (receiptMasterId)
);

CREATE TABLE IF NOT EXISTS tbl_MaterialReceiptDetails2 (
  receiptDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  receiptDetails1Id VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  godownId VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  branchId VARCHAR(50) NULL,
  KEY ix_mrd2_d1 (receiptDetails1Id)
);

-- ---------------------------------------------------------------------------------------------
-- Rejection out (RejectionOutMasterInfo, RejectionOutDetails1Info, ...Details2Info): goods of a
-- material receipt sent back.
CREATE TABLE IF NOT EXISTS tbl_RejectionOutMaster (
  rejectionOutMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  rejectionOutNo VARCHAR(50) NULL,
  receiptMasterId VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  currecyConversionId VARCHAR(50) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  lrNo VARCHAR(100) NULL,
  transportCompany VARCHAR(250) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_RejectionOutDetails1 (
  rejectionOutDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  rejectionOutMasterId VARCHAR(50) NULL,
  receiptDetails1Id VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_rod1_master (rejectionOutMasterId)
);

CREATE TABLE IF NOT EXISTS tbl_RejectionOutDetails2 (
  rejectionOutDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  rejectionOutDetails1Id VARCHAR(50) NULL,
  receiptDetails2Id VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  godownId VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  branchId VARCHAR(50) NULL,
  KEY ix_rod2_d1 (rejectionOutDetails1Id)
);

-- ---------------------------------------------------------------------------------------------
-- Purchase invoice (PurchaseMasterInfo, PurchaseDetails1Info, PurchaseDetails2Info).
CREATE TABLE IF NOT EXISTS tbl_PurchaseMaster (
  purchaseMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  invoiceNo VARCHAR(50) NULL,
  vendorInvoiceNo VARCHAR(100) NULL,
  date DATETIME NULL,
  invoiceDate DATETIME NULL,
  creditPeriod INT NOT NULL DEFAULT 0,
  ledgerId VARCHAR(50) NULL,
  purchaseAccount VARCHAR(50) NULL,
  receiptMasterId VARCHAR(50) NULL,
  orderMasterId VARCHAR(50) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  currecyConversionId VARCHAR(50) NULL,
  taxType VARCHAR(50) NULL,
  taxId1 VARCHAR(50) NULL,
  taxId2 VARCHAR(50) NULL,
  taxAmount1 DECIMAL(18,5) NOT NULL DEFAULT 0,
  taxAmount2 DECIMAL(18,5) NOT NULL DEFAULT 0,
  additionalCost DECIMAL(18,5) NOT NULL DEFAULT 0,
  totalTax DECIMAL(18,5) NOT NULL DEFAULT 0,
  billDiscount DECIMAL(18,5) NOT NULL DEFAULT 0,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  lrNo VARCHAR(100) NULL,
  transportCompany VARCHAR(250) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_PurchaseDetails1 (
  purchaseDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  purchaseMasterId VARCHAR(50) NULL,
  receiptDetails1Id VARCHAR(50) NULL,
  orderDetails1Id VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  discountPercentage DECIMAL(18,5) NOT NULL DEFAULT 0,
  taxId VARCHAR(50) NULL,
  taxType VARCHAR(50) NULL,
  taxAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  grossAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  netAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_pd1_master (purchaseMasterId)
);

CREATE TABLE IF NOT EXISTS tbl_PurchaseDetails2 (
  purchaseDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  purchaseDetails1Id VARCHAR(50) NULL,
  receiptDetails2Id VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  godownId VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  discountPercentage DECIMAL(18,5) NOT NULL DEFAULT 0,
  netAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  branchId VARCHAR(50) NULL,
  KEY ix_pd2_d1 (purchaseDetails1Id)
);

-- ---------------------------------------------------------------------------------------------
-- Purchase return (PurchaseReturnMasterInfo, PurchaseReturnDetails1Info, ...Details2Info).
CREATE TABLE IF NOT EXISTS tbl_PurchaseReturnMaster (
  returnMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  returnNo VARCHAR(50) NULL,
  purchaseMasterId VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  purchaseAccount VARCHAR(50) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  currecyConversionId VARCHAR(50) NULL,
  taxType VARCHAR(50) NULL,
  taxId1 VARCHAR(50) NULL,
  taxId2 VARCHAR(50) NULL,
  taxAmount1 DECIMAL(18,5) NOT NULL DEFAULT 0,
  taxAmount2 DECIMAL(18,5) NOT NULL DEFAULT 0,
  totalTax DECIMAL(18,5) NOT NULL DEFAULT 0,
  additionalCost DECIMAL(18,5) NOT NULL DEFAULT 0,
  billDiscount DECIMAL(18,5) NOT NULL DEFAULT 0,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  lrNo VARCHAR(100) NULL,
  transportCompany VARCHAR(250) NULL,
  date DATETIME NULL,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_PurchaseReturnDetails1 (
  returnDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  returnMasterId VARCHAR(50) NULL,
  purchaseDetails1Id VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  discountPercentage DECIMAL(18,5) NOT NULL DEFAULT 0,
  taxId VARCHAR(50) NULL,
  taxType VARCHAR(50) NULL,
  taxAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  grossAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  netAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_prd1_master (returnMasterId)
);

CREATE TABLE IF NOT EXISTS tbl_PurchaseReturnDetails2 (
  returnDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  returnDetails1Id VARCHAR(50) NULL,
  purchaseDetails2Id VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  godownId VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  discountPercentage DECIMAL(18,5) NOT NULL DEFAULT 0,
  netAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  branchId VARCHAR(50) NULL,
  KEY ix_prd2_d1 (returnDetails1Id)
);

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Purchase order procedures. An order line is used by receipt lines (orderDetails1Id) and by
-- invoice lines made against the order (orderDetails1Id); what is left is ordered minus used.

-- Adds an order; the number shown on the form is kept unless the branch already has it, then the
-- next free one is taken. Returns the new id and the number stored.
DROP PROCEDURE IF EXISTS PurchaseOrderMasterAdd$$
CREATE PROCEDURE PurchaseOrderMasterAdd(
  IN p_orderNo VARCHAR(50), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_date DATETIME,
  IN p_dueDate DATETIME, IN p_optional TINYINT(1), IN p_cancelled TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(50), IN p_totalAmount DECIMAL(18,5),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_orderNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_PurchaseOrderMaster WHERE orderNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(orderMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_PurchaseOrderMaster;
  END IF;
  INSERT INTO tbl_PurchaseOrderMaster (voucherNo, orderNo, userId, branchId, suffixPrefixId, date, dueDate,
    optional, cancelled, ledgerId, narration, currecyConversionId, totalAmount, extra1, extra2, yearId)
  VALUES (v_no, v_no, p_userId, p_branchId, '', p_date, p_dueDate, IFNULL(p_optional, 0), IFNULL(p_cancelled, 0),
    p_ledgerId, p_narration, p_currecyConversionId, IFNULL(p_totalAmount, 0), p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS orderMasterId, v_no AS orderNo;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderMasterEdit$$
CREATE PROCEDURE PurchaseOrderMasterEdit(
  IN p_orderMasterId VARCHAR(50), IN p_orderNo VARCHAR(50), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50),
  IN p_date DATETIME, IN p_dueDate DATETIME, IN p_optional TINYINT(1), IN p_cancelled TINYINT(1),
  IN p_ledgerId VARCHAR(50), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(50),
  IN p_totalAmount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_PurchaseOrderMaster SET orderNo = p_orderNo, userId = p_userId, branchId = p_branchId,
    date = p_date, dueDate = p_dueDate, optional = IFNULL(p_optional, 0), cancelled = IFNULL(p_cancelled, 0),
    ledgerId = p_ledgerId, narration = p_narration, currecyConversionId = p_currecyConversionId,
    totalAmount = IFNULL(p_totalAmount, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE orderMasterId = p_orderMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderMasterViewAll$$
CREATE PROCEDURE PurchaseOrderMasterViewAll()
BEGIN
  SELECT orderMasterId, voucherNo, orderNo, userId, branchId, suffixPrefixId, date, dueDate, optional, cancelled,
    ledgerId, narration, currecyConversionId, totalAmount, extraDate, extra1, extra2
  FROM tbl_PurchaseOrderMaster ORDER BY orderMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderMasterView$$
CREATE PROCEDURE PurchaseOrderMasterView(IN p_orderMasterId VARCHAR(50))
BEGIN
  SELECT orderMasterId, voucherNo, orderNo, userId, branchId, suffixPrefixId, date, dueDate, optional, cancelled,
    ledgerId, narration, currecyConversionId, totalAmount, extraDate, extra1, extra2
  FROM tbl_PurchaseOrderMaster WHERE orderMasterId = p_orderMasterId;
END$$

-- The 17 master columns, then currencyId (read by position 17) and Refer ('y' when a receipt or
-- invoice used any of its lines).
DROP PROCEDURE IF EXISTS PurchaseOrderMasterViewByOrderMasterId$$
CREATE PROCEDURE PurchaseOrderMasterViewByOrderMasterId(IN p_orderMasterId VARCHAR(50))
BEGIN
  SELECT m.orderMasterId, m.voucherNo, m.orderNo, m.userId, m.branchId, m.suffixPrefixId, m.date, m.dueDate,
    m.optional, m.cancelled, m.ledgerId, m.narration, m.currecyConversionId, m.totalAmount, m.extraDate,
    m.extra1, m.extra2, cc.currencyId,
    IF(EXISTS (SELECT 1 FROM tbl_PurchaseOrderDetails1 d WHERE d.orderMasterId = m.orderMasterId
        AND (EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id)
          OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id))), 'y', 'n') AS Refer
  FROM tbl_PurchaseOrderMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.orderMasterId = p_orderMasterId;
END$$

-- 'True' when the order and its lines were deleted; 'False' when a receipt or invoice uses it.
DROP PROCEDURE IF EXISTS PurchaseOrderMasterDelete$$
CREATE PROCEDURE PurchaseOrderMasterDelete(IN p_orderMasterId VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tbl_MaterialReceiptMaster WHERE orderMasterId = p_orderMasterId)
     OR EXISTS (SELECT 1 FROM tbl_PurchaseMaster WHERE orderMasterId = p_orderMasterId)
     OR EXISTS (SELECT 1 FROM tbl_PurchaseOrderDetails1 d WHERE d.orderMasterId = p_orderMasterId
        AND (EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id)
          OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id))) THEN
    SELECT 'False' AS result;
  ELSE
    DELETE FROM tbl_PurchaseOrderDetails1 WHERE orderMasterId = p_orderMasterId;
    DELETE FROM tbl_PurchaseOrderMaster WHERE orderMasterId = p_orderMasterId;
    SELECT 'True' AS result;
  END IF;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderMasterMax$$
CREATE PROCEDURE PurchaseOrderMasterMax()
BEGIN
  SELECT IFNULL(MAX(orderMasterId), 0) FROM tbl_PurchaseOrderMaster;
END$$

-- The register: orders of the period (and party, when one is given). Condition "Due On" keeps
-- the open orders due on or before dueOn, "Cancelled" the cancelled ones, anything else all.
DROP PROCEDURE IF EXISTS PurchaseOrderRegisterFill$$
CREATE PROCEDURE PurchaseOrderRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_condition VARCHAR(50),
  IN p_dueOn DATETIME, IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.orderMasterId, m.voucherNo, m.orderNo, m.date, m.dueDate, m.ledgerId, l.ledgerName,
    IF(m.cancelled = 1, 'Cancelled', 'Open') AS status, m.narration, m.totalAmount
  FROM tbl_PurchaseOrderMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_condition, '') <> 'Due On' OR (m.cancelled = 0 AND DATE(m.dueDate) <= DATE(p_dueOn)))
    AND (IFNULL(p_condition, '') <> 'Cancelled' OR m.cancelled = 1)
  ORDER BY m.date, m.orderMasterId;
END$$

-- Orders of the party that a receipt can still take from: open, not cancelled, with something
-- left after the other receipts and invoices (the receipt being edited is left out), plus the
-- order the receipt being edited already uses.
DROP PROCEDURE IF EXISTS GetOrderNoCorrespondingtoLedgerAndBranch$$
CREATE PROCEDURE GetOrderNoCorrespondingtoLedgerAndBranch(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_receiptMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.orderMasterId AS CHAR) AS orderMasterId, m.orderNo
  FROM tbl_PurchaseOrderMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.orderMasterId IN (SELECT orderMasterId FROM tbl_MaterialReceiptMaster WHERE receiptMasterId = p_receiptMasterId)
      OR (m.cancelled = 0 AND EXISTS (SELECT 1 FROM tbl_PurchaseOrderDetails1 d WHERE d.orderMasterId = m.orderMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id
              AND r.receiptMasterId <> IFNULL(p_receiptMasterId, '')), 0)
            - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id), 0) > 0)))
  ORDER BY m.orderMasterId;
END$$

-- The same for an invoice made against an order (the invoice being edited is left out).
DROP PROCEDURE IF EXISTS GetOrderNoCorrespondingtoLedgerAndBranchByNotInCurrPI$$
CREATE PROCEDURE GetOrderNoCorrespondingtoLedgerAndBranchByNotInCurrPI(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.orderMasterId AS CHAR) AS orderMasterId, m.orderNo
  FROM tbl_PurchaseOrderMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.orderMasterId IN (SELECT orderMasterId FROM tbl_PurchaseMaster WHERE purchaseMasterId = p_purchaseMasterId)
      OR (m.cancelled = 0 AND EXISTS (SELECT 1 FROM tbl_PurchaseOrderDetails1 d WHERE d.orderMasterId = m.orderMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id), 0)
            - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id
              AND p.purchaseMasterId <> IFNULL(p_purchaseMasterId, '')), 0) > 0)))
  ORDER BY m.orderMasterId;
END$$

-- Every order of the party in the branch, for the report filters.
DROP PROCEDURE IF EXISTS GetOrderNoCorrespondingtoLedgerAndBranchForRpt$$
CREATE PROCEDURE GetOrderNoCorrespondingtoLedgerAndBranchForRpt(IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT CAST(m.orderMasterId AS CHAR) AS orderMasterId, m.orderNo
  FROM tbl_PurchaseOrderMaster m
  WHERE (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
  ORDER BY m.orderMasterId;
END$$

-- The purchase order report: the register's rows in one currency and branch.
DROP PROCEDURE IF EXISTS PurchaseOrderReportFill$$
CREATE PROCEDURE PurchaseOrderReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_condition VARCHAR(50),
  IN p_dueOn DATETIME, IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.orderMasterId, m.orderNo AS `Order No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    DATE_FORMAT(m.dueDate, '%d-%b-%Y') AS `Due Date`, l.ledgerName AS `Cash/Party`,
    IF(m.cancelled = 1, 'Cancelled', 'Open') AS `Status`, m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_PurchaseOrderMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_condition, '') <> 'Due On' OR (m.cancelled = 0 AND DATE(m.dueDate) <= DATE(p_dueOn)))
    AND (IFNULL(p_condition, '') <> 'Cancelled' OR m.cancelled = 1)
  ORDER BY m.date, m.orderMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderDetails1Add$$
CREATE PROCEDURE PurchaseOrderDetails1Add(
  IN p_orderMasterId VARCHAR(50), IN p_productCode VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5),
  IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_PurchaseOrderDetails1 (orderMasterId, productCode, qty, freeQty, rate, unitId, amount, extra1, extra2)
  VALUES (p_orderMasterId, p_productCode, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId,
    IFNULL(p_amount, 0), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderDetails1Edit$$
CREATE PROCEDURE PurchaseOrderDetails1Edit(
  IN p_orderDetails1Id VARCHAR(50), IN p_orderMasterId VARCHAR(50), IN p_productCode VARCHAR(50), IN p_qty DECIMAL(18,5),
  IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_PurchaseOrderDetails1 SET orderMasterId = p_orderMasterId, productCode = p_productCode,
    qty = IFNULL(p_qty, 0), freeQty = IFNULL(p_freeQty, 0), rate = IFNULL(p_rate, 0), unitId = p_unitId,
    amount = IFNULL(p_amount, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE orderDetails1Id = p_orderDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderDetails1ViewAll$$
CREATE PROCEDURE PurchaseOrderDetails1ViewAll()
BEGIN
  SELECT * FROM tbl_PurchaseOrderDetails1 ORDER BY orderDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderDetails1View$$
CREATE PROCEDURE PurchaseOrderDetails1View(IN p_orderDetails1Id VARCHAR(50))
BEGIN
  SELECT * FROM tbl_PurchaseOrderDetails1 WHERE orderDetails1Id = p_orderDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderDetails1Delete$$
CREATE PROCEDURE PurchaseOrderDetails1Delete(IN p_orderDetails1Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_PurchaseOrderDetails1 WHERE orderDetails1Id = p_orderDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseOrderDetails1Max$$
CREATE PROCEDURE PurchaseOrderDetails1Max()
BEGIN
  SELECT IFNULL(MAX(orderDetails1Id), 0) FROM tbl_PurchaseOrderDetails1;
END$$

-- The order's lines with Refer 'y' for those a receipt or invoice used.
DROP PROCEDURE IF EXISTS PurchaseOrderDetails1ViewByOrderMasterId$$
CREATE PROCEDURE PurchaseOrderDetails1ViewByOrderMasterId(IN p_orderMasterId VARCHAR(50))
BEGIN
  SELECT d.orderDetails1Id, d.orderMasterId, d.productCode, d.qty, d.freeQty, d.rate, d.unitId, d.amount,
    d.extraDate, d.extra1, d.extra2,
    IF(EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id)
      OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id), 'y', 'n') AS Refer
  FROM tbl_PurchaseOrderDetails1 d WHERE d.orderMasterId = p_orderMasterId ORDER BY d.orderDetails1Id;
END$$

-- The order's lines with what is left for the receipt p_receiptMasterId (other receipts and the
-- invoices against the order count as used); read by position: 0 id, 2 product, 3 qty, 4 free,
-- 5 rate, 6 unit, 7 amount.
DROP PROCEDURE IF EXISTS PurchaseOrderDetails1ViewByOrderMasterIdWithRemaining$$
CREATE PROCEDURE PurchaseOrderDetails1ViewByOrderMasterIdWithRemaining(IN p_orderMasterId VARCHAR(50), IN p_receiptMasterId VARCHAR(50))
BEGIN
  SELECT x.orderDetails1Id, x.orderMasterId, x.productCode, x.qty, x.freeQty, x.rate, x.unitId,
    ROUND(x.qty * x.rate, 5) AS amount, x.extraDate, x.extra1, x.extra2
  FROM (SELECT d.orderDetails1Id, d.orderMasterId, d.productCode,
      d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id
            AND r.receiptMasterId <> IFNULL(p_receiptMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id), 0) AS qty,
      GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id
            AND r.receiptMasterId <> IFNULL(p_receiptMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id), 0), 0) AS freeQty,
      d.rate, d.unitId, d.extraDate, d.extra1, d.extra2
    FROM tbl_PurchaseOrderDetails1 d WHERE d.orderMasterId = p_orderMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.orderDetails1Id;
END$$

-- The same for the invoice p_purchaseMasterId. The C# name, PurchaseOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrPI,
-- is longer than the 64 characters MariaDB allows; the stand-in calls it by its first 64.
DROP PROCEDURE IF EXISTS PurchaseOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurr$$
CREATE PROCEDURE PurchaseOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurr(IN p_orderMasterId VARCHAR(50), IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT x.orderDetails1Id, x.orderMasterId, x.productCode, x.qty, x.freeQty, x.rate, x.unitId,
    ROUND(x.qty * x.rate, 5) AS amount, x.extraDate, x.extra1, x.extra2
  FROM (SELECT d.orderDetails1Id, d.orderMasterId, d.productCode,
      d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id
            AND p.purchaseMasterId <> IFNULL(p_purchaseMasterId, '')), 0) AS qty,
      GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_MaterialReceiptDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_PurchaseDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id
            AND p.purchaseMasterId <> IFNULL(p_purchaseMasterId, '')), 0), 0) AS freeQty,
      d.rate, d.unitId, d.extraDate, d.extra1, d.extra2
    FROM tbl_PurchaseOrderDetails1 d WHERE d.orderMasterId = p_orderMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.orderDetails1Id;
END$$

-- 'True' when a receipt or invoice used the line.
DROP PROCEDURE IF EXISTS PurchaseOrderDetails1ReferenceCheck$$
CREATE PROCEDURE PurchaseOrderDetails1ReferenceCheck(IN p_orderDetails1Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 WHERE orderDetails1Id = p_orderDetails1Id)
    OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 WHERE orderDetails1Id = p_orderDetails1Id), 'True', 'False') AS result;
END$$

DELIMITER ;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Material receipt procedures. A receipt line is used by rejection-out lines (receiptDetails1Id)
-- and by invoice lines made against the receipt (receiptDetails1Id); its go-down/batch rows
-- likewise by receiptDetails2Id.

DROP PROCEDURE IF EXISTS MaterialReceiptMasterAdd$$
CREATE PROCEDURE MaterialReceiptMasterAdd(
  IN p_receieptNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_orderMasterId VARCHAR(50),
  IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(50),
  IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_lrNo VARCHAR(100),
  IN p_TransportCompany VARCHAR(250), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_receieptNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_MaterialReceiptMaster WHERE receieptNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(receiptMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_MaterialReceiptMaster;
  END IF;
  INSERT INTO tbl_MaterialReceiptMaster (voucherNo, receieptNo, date, ledgerId, orderMasterId, optional, narration,
    currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extra1, extra2, yearId)
  VALUES (v_no, v_no, p_date, p_ledgerId, IFNULL(p_orderMasterId, ''), IFNULL(p_optional, 0), p_narration,
    p_currecyConversionId, IFNULL(p_totalAmount, 0), p_userId, p_branchId, '', p_lrNo, p_TransportCompany, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS receiptMasterId, v_no AS receieptNo;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptMasterEdit$$
CREATE PROCEDURE MaterialReceiptMasterEdit(
  IN p_receiptMasterId VARCHAR(50), IN p_receieptNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50),
  IN p_orderMasterId VARCHAR(50), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(50),
  IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_lrNo VARCHAR(100),
  IN p_TransportCompany VARCHAR(250), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_MaterialReceiptMaster SET receieptNo = p_receieptNo, date = p_date, ledgerId = p_ledgerId,
    orderMasterId = IFNULL(p_orderMasterId, ''), optional = IFNULL(p_optional, 0), narration = p_narration,
    currecyConversionId = p_currecyConversionId, totalAmount = IFNULL(p_totalAmount, 0), userId = p_userId,
    branchId = p_branchId, lrNo = p_lrNo, transportCompany = p_TransportCompany, extra1 = p_extra1, extra2 = p_extra2
  WHERE receiptMasterId = p_receiptMasterId;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptMasterViewAll$$
CREATE PROCEDURE MaterialReceiptMasterViewAll()
BEGIN
  SELECT receiptMasterId, voucherNo, receieptNo, date, ledgerId, orderMasterId, optional, narration, currecyConversionId,
    totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2
  FROM tbl_MaterialReceiptMaster ORDER BY receiptMasterId;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptMasterView$$
CREATE PROCEDURE MaterialReceiptMasterView(IN p_receiptMasterId VARCHAR(50))
BEGIN
  SELECT receiptMasterId, voucherNo, receieptNo, date, ledgerId, orderMasterId, optional, narration, currecyConversionId,
    totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2
  FROM tbl_MaterialReceiptMaster WHERE receiptMasterId = p_receiptMasterId;
END$$

-- The receipt for the form: date as dd-MMM-yyyy, its currency, and Refer 'y' when a rejection
-- out or invoice used any of its lines.
DROP PROCEDURE IF EXISTS MaterialReceiptMasterViewByReceiptMasterId$$
CREATE PROCEDURE MaterialReceiptMasterViewByReceiptMasterId(IN p_receiptMasterId VARCHAR(50))
BEGIN
  SELECT m.receiptMasterId, m.voucherNo, m.receieptNo, DATE_FORMAT(m.date, '%d-%b-%Y') AS date, m.ledgerId,
    m.orderMasterId, m.optional, m.narration, m.currecyConversionId, m.totalAmount, m.userId, m.branchId,
    m.suffixPrefixId, m.lrNo, m.transportCompany, m.extraDate, m.extra1, m.extra2, cc.currencyId,
    IF(EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 d WHERE d.receiptMasterId = m.receiptMasterId
        AND (EXISTS (SELECT 1 FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id)
          OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id))), 'y', 'n') AS Refer
  FROM tbl_MaterialReceiptMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.receiptMasterId = p_receiptMasterId;
END$$

-- 'True' when the receipt and its lines were deleted; 'False' when a rejection out or invoice
-- uses it.
DROP PROCEDURE IF EXISTS MaterialReceiptMasterDelete$$
CREATE PROCEDURE MaterialReceiptMasterDelete(IN p_receiptMasterId VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tbl_RejectionOutMaster WHERE receiptMasterId = p_receiptMasterId)
     OR EXISTS (SELECT 1 FROM tbl_PurchaseMaster WHERE receiptMasterId = p_receiptMasterId)
     OR EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 d WHERE d.receiptMasterId = p_receiptMasterId
        AND (EXISTS (SELECT 1 FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id)
          OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id))) THEN
    SELECT 'False' AS result;
  ELSE
    DELETE FROM tbl_MaterialReceiptDetails2 WHERE receiptDetails1Id IN
      (SELECT receiptDetails1Id FROM tbl_MaterialReceiptDetails1 WHERE receiptMasterId = p_receiptMasterId);
    DELETE FROM tbl_MaterialReceiptDetails1 WHERE receiptMasterId = p_receiptMasterId;
    DELETE FROM tbl_MaterialReceiptMaster WHERE receiptMasterId = p_receiptMasterId;
    SELECT 'True' AS result;
  END IF;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptMasterMax$$
CREATE PROCEDURE MaterialReceiptMasterMax()
BEGIN
  SELECT IFNULL(MAX(receiptMasterId), 0) FROM tbl_MaterialReceiptMaster;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptRegisterFill$$
CREATE PROCEDURE MaterialReceiptRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.receiptMasterId AS materialReceiptMasterId, m.voucherNo, m.receieptNo, m.date, m.ledgerId, l.ledgerName,
    IFNULL(o.orderNo, '') AS orderNo, m.narration, m.totalAmount
  FROM tbl_MaterialReceiptMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_PurchaseOrderMaster o ON o.orderMasterId = m.orderMasterId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.receiptMasterId;
END$$

-- Receipt report. Condition "Against Order" keeps receipts of an order (of p_orderId when one is
-- given), "Not Against Order" the others.
DROP PROCEDURE IF EXISTS MaterialReceiptReportFill$$
CREATE PROCEDURE MaterialReceiptReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_condition VARCHAR(50), IN p_orderId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.receiptMasterId, m.receieptNo AS `Receipt No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    l.ledgerName AS `Cash/Party`, IFNULL(o.orderNo, '') AS `Order No`, m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_MaterialReceiptMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_PurchaseOrderMaster o ON o.orderMasterId = m.orderMasterId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_orderId, '') IN ('', 'All', '0') OR m.orderMasterId = p_orderId)
    AND (IFNULL(p_condition, '') <> 'Against Order' OR IFNULL(m.orderMasterId, '') NOT IN ('', 'NA'))
    AND (IFNULL(p_condition, '') <> 'Not Against Order' OR IFNULL(m.orderMasterId, '') IN ('', 'NA'))
  ORDER BY m.date, m.receiptMasterId;
END$$

-- Receipts of the party that a rejection out can still take from (the rejection out being edited
-- left out), and the receipt it already uses.
DROP PROCEDURE IF EXISTS GetMaterialReceiptNoCorrespondingtoLedgerAndBranch$$
CREATE PROCEDURE GetMaterialReceiptNoCorrespondingtoLedgerAndBranch(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.receiptMasterId AS CHAR) AS receiptMasterId, m.receieptNo AS receiptNo
  FROM tbl_MaterialReceiptMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.receiptMasterId IN (SELECT receiptMasterId FROM tbl_RejectionOutMaster WHERE rejectionOutMasterId = p_rejectionOutMasterId)
      OR EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 d WHERE d.receiptMasterId = m.receiptMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id
              AND r.rejectionOutMasterId <> IFNULL(p_rejectionOutMasterId, '')), 0)
            - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id), 0) > 0))
  ORDER BY m.receiptMasterId;
END$$

DROP PROCEDURE IF EXISTS GetMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPI$$
CREATE PROCEDURE GetMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPI(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.receiptMasterId AS CHAR) AS receiptMasterId, m.receieptNo AS receiptNo
  FROM tbl_MaterialReceiptMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.receiptMasterId IN (SELECT receiptMasterId FROM tbl_PurchaseMaster WHERE purchaseMasterId = p_purchaseMasterId)
      OR EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 d WHERE d.receiptMasterId = m.receiptMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id), 0)
            - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id
              AND p.purchaseMasterId <> IFNULL(p_purchaseMasterId, '')), 0) > 0))
  ORDER BY m.receiptMasterId;
END$$

DROP PROCEDURE IF EXISTS GetMaterialReceiptNoCorrespondingtoLedgerAndBranchForRpt$$
CREATE PROCEDURE GetMaterialReceiptNoCorrespondingtoLedgerAndBranchForRpt(IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT CAST(m.receiptMasterId AS CHAR) AS receiptMasterId, m.receieptNo AS receiptNo
  FROM tbl_MaterialReceiptMaster m
  WHERE (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
  ORDER BY m.receiptMasterId;
END$$

-- Returns the new line's id.
DROP PROCEDURE IF EXISTS MaterialReceiptDetails1Add$$
CREATE PROCEDURE MaterialReceiptDetails1Add(
  IN p_receiptMasterId VARCHAR(50), IN p_productCode VARCHAR(50), IN p_orderDetails1Id VARCHAR(50), IN p_qty DECIMAL(18,5),
  IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_MaterialReceiptDetails1 (receiptMasterId, productCode, orderDetails1Id, qty, freeQty, rate, unitId, amount, extra1, extra2)
  VALUES (p_receiptMasterId, p_productCode, IFNULL(p_orderDetails1Id, ''), IFNULL(p_qty, 0), IFNULL(p_freeQty, 0),
    IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails1Edit$$
CREATE PROCEDURE MaterialReceiptDetails1Edit(
  IN p_receiptDetails1Id VARCHAR(50), IN p_receiptMasterId VARCHAR(50), IN p_productCode VARCHAR(50),
  IN p_orderDetails1Id VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5),
  IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_MaterialReceiptDetails1 SET receiptMasterId = p_receiptMasterId, productCode = p_productCode,
    orderDetails1Id = IFNULL(p_orderDetails1Id, ''), qty = IFNULL(p_qty, 0), freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0), unitId = p_unitId, amount = IFNULL(p_amount, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE receiptDetails1Id = p_receiptDetails1Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails1ViewAll$$
CREATE PROCEDURE MaterialReceiptDetails1ViewAll()
BEGIN
  SELECT * FROM tbl_MaterialReceiptDetails1 ORDER BY receiptDetails1Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails1View$$
CREATE PROCEDURE MaterialReceiptDetails1View(IN p_receiptDetails1Id VARCHAR(50))
BEGIN
  SELECT * FROM tbl_MaterialReceiptDetails1 WHERE receiptDetails1Id = p_receiptDetails1Id;
END$$

-- Also removes the line's go-down/batch rows.
DROP PROCEDURE IF EXISTS MaterialReceiptDetails1Delete$$
CREATE PROCEDURE MaterialReceiptDetails1Delete(IN p_receiptDetails1Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_MaterialReceiptDetails2 WHERE receiptDetails1Id = p_receiptDetails1Id;
  DELETE FROM tbl_MaterialReceiptDetails1 WHERE receiptDetails1Id = p_receiptDetails1Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails1Max$$
CREATE PROCEDURE MaterialReceiptDetails1Max()
BEGIN
  SELECT IFNULL(MAX(receiptDetails1Id), 0) FROM tbl_MaterialReceiptDetails1;
END$$

-- The receipt's lines for the form; batch 'y' when a line was split over batches or go-downs,
-- Refer 'y' when a rejection out or invoice used it.
DROP PROCEDURE IF EXISTS MaterialReceiptDetails1ViewByReceiptMasterId$$
CREATE PROCEDURE MaterialReceiptDetails1ViewByReceiptMasterId(IN p_receiptMasterId VARCHAR(50))
BEGIN
  SELECT d.receiptDetails1Id, d.receiptMasterId, d.productCode, d.orderDetails1Id, d.qty, d.freeQty, d.rate,
    d.unitId, d.amount, d.extraDate, d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_MaterialReceiptDetails2 x WHERE x.receiptDetails1Id = d.receiptDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails2 x WHERE x.receiptDetails1Id = d.receiptDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch,
    IF(EXISTS (SELECT 1 FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id)
      OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id), 'y', 'n') AS Refer
  FROM tbl_MaterialReceiptDetails1 d WHERE d.receiptMasterId = p_receiptMasterId ORDER BY d.receiptDetails1Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails1ReferenceCheck$$
CREATE PROCEDURE MaterialReceiptDetails1ReferenceCheck(IN p_receiptDetails1Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_RejectionOutDetails1 WHERE receiptDetails1Id = p_receiptDetails1Id)
    OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 WHERE receiptDetails1Id = p_receiptDetails1Id), 'True', 'False') AS result;
END$$

-- Quantity and free quantity of the line already used by rejection outs and invoices (a receipt
-- line cannot be cut below them).
DROP PROCEDURE IF EXISTS MaterialReceiptUsedQtyGetByreceiptDetails1Id$$
CREATE PROCEDURE MaterialReceiptUsedQtyGetByreceiptDetails1Id(IN p_receiptDetails1Id VARCHAR(50))
BEGIN
  SELECT IFNULL((SELECT SUM(qty) FROM tbl_RejectionOutDetails1 WHERE receiptDetails1Id = p_receiptDetails1Id), 0)
       + IFNULL((SELECT SUM(qty) FROM tbl_PurchaseDetails1 WHERE receiptDetails1Id = p_receiptDetails1Id), 0) AS usedQty,
         IFNULL((SELECT SUM(freeQty) FROM tbl_RejectionOutDetails1 WHERE receiptDetails1Id = p_receiptDetails1Id), 0)
       + IFNULL((SELECT SUM(freeQty) FROM tbl_PurchaseDetails1 WHERE receiptDetails1Id = p_receiptDetails1Id), 0) AS usedFreeQty;
END$$

-- The receipt's lines with what is left (read by position: 0 id, 2 product, 3 qty, 4 free,
-- 5 rate, 6 unit, 7 amount). Called for a rejection out (p_rejectionOutMasterId) and, under its
-- 64-character MariaDB name, for an invoice
-- (MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainingByNotInCurrPI,
-- p_purchaseMasterId); the voucher being edited is left out of what is used.
DROP PROCEDURE IF EXISTS MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainin$$
CREATE PROCEDURE MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainin(
  IN p_receiptMasterId VARCHAR(50), IN p_rejectionOutMasterId VARCHAR(50), IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT x.receiptDetails1Id, x.receiptMasterId, x.productCode, x.qty, x.freeQty, x.rate, x.unitId,
    ROUND(x.qty * x.rate, 5) AS amount, x.orderDetails1Id
  FROM (SELECT d.receiptDetails1Id, d.receiptMasterId, d.productCode, d.orderDetails1Id, d.rate, d.unitId,
      d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id
            AND r.rejectionOutMasterId <> IFNULL(p_rejectionOutMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id
            AND p.purchaseMasterId <> IFNULL(p_purchaseMasterId, '')), 0) AS qty,
      GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id
            AND r.rejectionOutMasterId <> IFNULL(p_rejectionOutMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id
            AND p.purchaseMasterId <> IFNULL(p_purchaseMasterId, '')), 0), 0) AS freeQty
    FROM tbl_MaterialReceiptDetails1 d WHERE d.receiptMasterId = p_receiptMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.receiptDetails1Id;
END$$

-- One receipt line with what is left for the rejection out p_rejectionOutMasterId, in the
-- MaterialReceiptDetails1Info order. C# name: MaterialReceiptDetails1ViewByMaterialReceiptDetails1IdWithRemaining.
DROP PROCEDURE IF EXISTS MaterialReceiptDetails1ViewByMaterialReceiptDetails1IdWithRemain$$
CREATE PROCEDURE MaterialReceiptDetails1ViewByMaterialReceiptDetails1IdWithRemain(
  IN p_receiptDetails1Id VARCHAR(50), IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  SELECT d.receiptDetails1Id, d.receiptMasterId, d.productCode, d.orderDetails1Id,
    d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id
          AND r.rejectionOutMasterId <> IFNULL(p_rejectionOutMasterId, '')), 0)
      - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id), 0) AS qty,
    GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionOutDetails1 r WHERE r.receiptDetails1Id = d.receiptDetails1Id
          AND r.rejectionOutMasterId <> IFNULL(p_rejectionOutMasterId, '')), 0)
      - IFNULL((SELECT SUM(p.freeQty) FROM tbl_PurchaseDetails1 p WHERE p.receiptDetails1Id = d.receiptDetails1Id), 0), 0) AS freeQty,
    d.rate, d.unitId, d.amount, d.extraDate, d.extra1, d.extra2
  FROM tbl_MaterialReceiptDetails1 d WHERE d.receiptDetails1Id = p_receiptDetails1Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails2Add$$
CREATE PROCEDURE MaterialReceiptDetails2Add(
  IN p_receiptDetails1Id VARCHAR(50), IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5),
  IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  INSERT INTO tbl_MaterialReceiptDetails2 (receiptDetails1Id, batchId, godownId, qty, freeQty, rate, unitId, amount, extra1, extra2, branchId)
  VALUES (p_receiptDetails1Id, p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId,
    IFNULL(p_amount, 0), p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails2Edit$$
CREATE PROCEDURE MaterialReceiptDetails2Edit(
  IN p_receiptDetails2Id VARCHAR(50), IN p_receiptDetails1Id VARCHAR(50), IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50),
  IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50),
  IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  UPDATE tbl_MaterialReceiptDetails2 SET receiptDetails1Id = p_receiptDetails1Id, batchId = p_batchId, godownId = p_godownId,
    qty = IFNULL(p_qty, 0), freeQty = IFNULL(p_freeQty, 0), rate = IFNULL(p_rate, 0), unitId = p_unitId,
    amount = IFNULL(p_amount, 0), extra1 = p_extra1, extra2 = p_extra2, branchId = p_branchId
  WHERE receiptDetails2Id = p_receiptDetails2Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails2ViewAll$$
CREATE PROCEDURE MaterialReceiptDetails2ViewAll()
BEGIN
  SELECT * FROM tbl_MaterialReceiptDetails2 ORDER BY receiptDetails2Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails2View$$
CREATE PROCEDURE MaterialReceiptDetails2View(IN p_receiptDetails2Id VARCHAR(50))
BEGIN
  SELECT * FROM tbl_MaterialReceiptDetails2 WHERE receiptDetails2Id = p_receiptDetails2Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails2Delete$$
CREATE PROCEDURE MaterialReceiptDetails2Delete(IN p_receiptDetails2Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_MaterialReceiptDetails2 WHERE receiptDetails2Id = p_receiptDetails2Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails2Max$$
CREATE PROCEDURE MaterialReceiptDetails2Max()
BEGIN
  SELECT IFNULL(MAX(receiptDetails2Id), 0) FROM tbl_MaterialReceiptDetails2;
END$$

-- The receipt's go-down/batch rows in the form's table layout (prdCode, id, godown, batch, mfd,
-- expd, qty, freeQty, unitPerQty, rate, unitPerRate); batch is the batch's name.
DROP PROCEDURE IF EXISTS MaterialReceiptDetails2ViewByReceiptMasterId$$
CREATE PROCEDURE MaterialReceiptDetails2ViewByReceiptMasterId(IN p_receiptMasterId VARCHAR(50))
BEGIN
  SELECT d1.productCode AS prdCode, CAST(d2.receiptDetails2Id AS CHAR) AS id, CAST(d2.godownId AS CHAR) AS godown,
    IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
    IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd, CAST(d2.qty AS CHAR) AS qty, CAST(d2.freeQty AS CHAR) AS freeQty,
    CAST(d2.unitId AS CHAR) AS unitPerQty, CAST(d2.rate AS CHAR) AS rate, CAST(d2.unitId AS CHAR) AS unitPerRate
  FROM tbl_MaterialReceiptDetails2 d2
  JOIN tbl_MaterialReceiptDetails1 d1 ON d1.receiptDetails1Id = d2.receiptDetails1Id
  LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
  WHERE d1.receiptMasterId = p_receiptMasterId ORDER BY d2.receiptDetails2Id;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptDetails2ReferenceCheck$$
CREATE PROCEDURE MaterialReceiptDetails2ReferenceCheck(IN p_receiptDetails2Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_RejectionOutDetails2 WHERE receiptDetails2Id = p_receiptDetails2Id)
    OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails2 WHERE receiptDetails2Id = p_receiptDetails2Id), 'True', 'False') AS result;
END$$

DROP PROCEDURE IF EXISTS MaterialReceiptUsedQtyGetByreceiptDetails2Id$$
CREATE PROCEDURE MaterialReceiptUsedQtyGetByreceiptDetails2Id(IN p_receiptDetails2Id VARCHAR(50))
BEGIN
  SELECT IFNULL((SELECT SUM(qty) FROM tbl_RejectionOutDetails2 WHERE receiptDetails2Id = p_receiptDetails2Id), 0)
       + IFNULL((SELECT SUM(qty) FROM tbl_PurchaseDetails2 WHERE receiptDetails2Id = p_receiptDetails2Id), 0) AS usedQty,
         IFNULL((SELECT SUM(freeQty) FROM tbl_RejectionOutDetails2 WHERE receiptDetails2Id = p_receiptDetails2Id), 0)
       + IFNULL((SELECT SUM(freeQty) FROM tbl_PurchaseDetails2 WHERE receiptDetails2Id = p_receiptDetails2Id), 0) AS usedFreeQty;
END$$

-- The receipt's go-down/batch rows with what is left for the rejection out p_rejectionOutMasterId,
-- in the rejection out's table layout; id is the receipt row's id. C# name:
-- MaterialReceiptDetails2ViewByMaterialReceiptMasterIdWithRemaining.
DROP PROCEDURE IF EXISTS MaterialReceiptDetails2ViewByMaterialReceiptMasterIdWithRemainin$$
CREATE PROCEDURE MaterialReceiptDetails2ViewByMaterialReceiptMasterIdWithRemainin(
  IN p_receiptMasterId VARCHAR(50), IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  SELECT x.prdCode, x.id, CAST(x.godown AS CHAR) AS godown, x.batch, x.mfd, x.expd, CAST(x.qty AS CHAR) AS qty,
    CAST(x.freeQty AS CHAR) AS freeQty, CAST(x.unitPerQty AS CHAR) AS unitPerQty, CAST(x.rate AS CHAR) AS rate,
    CAST(x.unitPerRate AS CHAR) AS unitPerRate
  FROM (SELECT d1.productCode AS prdCode, CAST(d2.receiptDetails2Id AS CHAR) AS id, d2.godownId AS godown,
      IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
      IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd,
      d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionOutDetails2 r JOIN tbl_RejectionOutDetails1 r1
            ON r1.rejectionOutDetails1Id = r.rejectionOutDetails1Id WHERE r.receiptDetails2Id = d2.receiptDetails2Id
            AND r1.rejectionOutMasterId <> IFNULL(p_rejectionOutMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails2 p WHERE p.receiptDetails2Id = d2.receiptDetails2Id), 0) AS qty,
      GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionOutDetails2 r JOIN tbl_RejectionOutDetails1 r1
            ON r1.rejectionOutDetails1Id = r.rejectionOutDetails1Id WHERE r.receiptDetails2Id = d2.receiptDetails2Id
            AND r1.rejectionOutMasterId <> IFNULL(p_rejectionOutMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_PurchaseDetails2 p WHERE p.receiptDetails2Id = d2.receiptDetails2Id), 0), 0) AS freeQty,
      d2.unitId AS unitPerQty, d2.rate, d2.unitId AS unitPerRate, d2.receiptDetails2Id
    FROM tbl_MaterialReceiptDetails2 d2
    JOIN tbl_MaterialReceiptDetails1 d1 ON d1.receiptDetails1Id = d2.receiptDetails1Id
    LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
    WHERE d1.receiptMasterId = p_receiptMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.receiptDetails2Id;
END$$

-- The same for the invoice p_purchaseMasterId, in the invoice's layout: id is '' (a new invoice
-- row), modeId the receipt row's id, disPer 0.
DROP PROCEDURE IF EXISTS MRDtls2ViewByMRMasterIdWithRemainingByNotInCurrPI$$
CREATE PROCEDURE MRDtls2ViewByMRMasterIdWithRemainingByNotInCurrPI(IN p_receiptMasterId VARCHAR(50), IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT x.prdCode, '' AS id, x.modeId, CAST(x.godown AS CHAR) AS godown, x.batch, x.mfd, x.expd, CAST(x.qty AS CHAR) AS qty,
    CAST(x.freeQty AS CHAR) AS freeQty, CAST(x.unitPerQty AS CHAR) AS unitPerQty, CAST(x.rate AS CHAR) AS rate,
    CAST(x.unitPerRate AS CHAR) AS unitPerRate, '0' AS disPer
  FROM (SELECT d1.productCode AS prdCode, CAST(d2.receiptDetails2Id AS CHAR) AS modeId, d2.godownId AS godown,
      IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
      IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd,
      d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionOutDetails2 r WHERE r.receiptDetails2Id = d2.receiptDetails2Id), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails2 p JOIN tbl_PurchaseDetails1 p1
            ON p1.purchaseDetails1Id = p.purchaseDetails1Id WHERE p.receiptDetails2Id = d2.receiptDetails2Id
            AND p1.purchaseMasterId <> IFNULL(p_purchaseMasterId, '')), 0) AS qty,
      GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionOutDetails2 r WHERE r.receiptDetails2Id = d2.receiptDetails2Id), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_PurchaseDetails2 p JOIN tbl_PurchaseDetails1 p1
            ON p1.purchaseDetails1Id = p.purchaseDetails1Id WHERE p.receiptDetails2Id = d2.receiptDetails2Id
            AND p1.purchaseMasterId <> IFNULL(p_purchaseMasterId, '')), 0), 0) AS freeQty,
      d2.unitId AS unitPerQty, d2.rate, d2.unitId AS unitPerRate, d2.receiptDetails2Id
    FROM tbl_MaterialReceiptDetails2 d2
    JOIN tbl_MaterialReceiptDetails1 d1 ON d1.receiptDetails1Id = d2.receiptDetails1Id
    LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
    WHERE d1.receiptMasterId = p_receiptMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.receiptDetails2Id;
END$$

-- One receipt go-down/batch row with what is left for a rejection-out line
-- (MaterialReceiptDetails2Info order). C# name: MaterialReceiptDetails2ViewByMaterialReceiptDetails2IdWithRemaining.
DROP PROCEDURE IF EXISTS MaterialReceiptDetails2ViewByMaterialReceiptDetails2IdWithRemain$$
CREATE PROCEDURE MaterialReceiptDetails2ViewByMaterialReceiptDetails2IdWithRemain(
  IN p_receiptDetails2Id VARCHAR(50), IN p_rejectionOutDetails1Id VARCHAR(50))
BEGIN
  SELECT d2.receiptDetails2Id, d2.receiptDetails1Id, d2.batchId, d2.godownId,
    d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionOutDetails2 r WHERE r.receiptDetails2Id = d2.receiptDetails2Id
          AND r.rejectionOutDetails1Id <> IFNULL(p_rejectionOutDetails1Id, '')), 0)
      - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails2 p WHERE p.receiptDetails2Id = d2.receiptDetails2Id), 0) AS qty,
    GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionOutDetails2 r WHERE r.receiptDetails2Id = d2.receiptDetails2Id
          AND r.rejectionOutDetails1Id <> IFNULL(p_rejectionOutDetails1Id, '')), 0)
      - IFNULL((SELECT SUM(p.freeQty) FROM tbl_PurchaseDetails2 p WHERE p.receiptDetails2Id = d2.receiptDetails2Id), 0), 0) AS freeQty,
    d2.rate, d2.unitId, d2.amount, d2.extraDate, d2.extra1, d2.extra2
  FROM tbl_MaterialReceiptDetails2 d2 WHERE d2.receiptDetails2Id = p_receiptDetails2Id;
END$$

-- One receipt go-down/batch row with what is left for an invoice line (the line
-- p_purchaseDetails1Id left out of what is used).
DROP PROCEDURE IF EXISTS MRDetails2ViewByMRDetails2IdWithRemainingNotInCurrPI$$
CREATE PROCEDURE MRDetails2ViewByMRDetails2IdWithRemainingNotInCurrPI(
  IN p_receiptDetails2Id VARCHAR(50), IN p_purchaseDetails1Id VARCHAR(50))
BEGIN
  SELECT d2.receiptDetails2Id, d2.receiptDetails1Id, d2.batchId, d2.godownId,
    d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionOutDetails2 r WHERE r.receiptDetails2Id = d2.receiptDetails2Id), 0)
      - IFNULL((SELECT SUM(p.qty) FROM tbl_PurchaseDetails2 p WHERE p.receiptDetails2Id = d2.receiptDetails2Id
          AND p.purchaseDetails1Id <> IFNULL(p_purchaseDetails1Id, '')), 0) AS qty,
    GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionOutDetails2 r WHERE r.receiptDetails2Id = d2.receiptDetails2Id), 0)
      - IFNULL((SELECT SUM(p.freeQty) FROM tbl_PurchaseDetails2 p WHERE p.receiptDetails2Id = d2.receiptDetails2Id
          AND p.purchaseDetails1Id <> IFNULL(p_purchaseDetails1Id, '')), 0), 0) AS freeQty,
    d2.rate, d2.unitId, d2.amount, d2.extraDate, d2.extra1, d2.extra2
  FROM tbl_MaterialReceiptDetails2 d2 WHERE d2.receiptDetails2Id = p_receiptDetails2Id;
END$$

DELIMITER ;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Purchase invoice procedures. An invoice line is used by purchase-return lines
-- (purchaseDetails1Id), its go-down/batch rows by return rows (purchaseDetails2Id).

DROP PROCEDURE IF EXISTS PurchaseMasterAdd$$
CREATE PROCEDURE PurchaseMasterAdd(
  IN p_invoiceNo VARCHAR(50), IN p_vendorInvoiceNo VARCHAR(100), IN p_date DATETIME, IN p_invoiceDate DATETIME,
  IN p_creditPeriod INT, IN p_ledgerId VARCHAR(50), IN p_purchaseAccount VARCHAR(50), IN p_receiptMasterId VARCHAR(50),
  IN p_orderMasterId VARCHAR(50), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(50),
  IN p_taxType VARCHAR(50), IN p_taxId1 VARCHAR(50), IN p_taxId2 VARCHAR(50), IN p_taxAmount1 DECIMAL(18,5),
  IN p_taxAmount2 DECIMAL(18,5), IN p_additionalCost DECIMAL(18,5), IN p_totalTax DECIMAL(18,5),
  IN p_billDiscount DECIMAL(18,5), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50),
  IN p_lrNo VARCHAR(100), IN p_TransportCompany VARCHAR(250), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250),
  IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_invoiceNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_PurchaseMaster WHERE invoiceNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(purchaseMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_PurchaseMaster;
  END IF;
  INSERT INTO tbl_PurchaseMaster (voucherNo, invoiceNo, vendorInvoiceNo, date, invoiceDate, creditPeriod, ledgerId,
    purchaseAccount, receiptMasterId, orderMasterId, optional, narration, currecyConversionId, taxType, taxId1, taxId2,
    taxAmount1, taxAmount2, additionalCost, totalTax, billDiscount, totalAmount, userId, branchId, suffixPrefixId,
    lrNo, transportCompany, extra1, extra2, yearId)
  VALUES (v_no, v_no, p_vendorInvoiceNo, p_date, p_invoiceDate, IFNULL(p_creditPeriod, 0), p_ledgerId, p_purchaseAccount,
    IFNULL(p_receiptMasterId, 'NA'), IFNULL(p_orderMasterId, 'NA'), IFNULL(p_optional, 0), p_narration, p_currecyConversionId,
    p_taxType, p_taxId1, p_taxId2, IFNULL(p_taxAmount1, 0), IFNULL(p_taxAmount2, 0), IFNULL(p_additionalCost, 0),
    IFNULL(p_totalTax, 0), IFNULL(p_billDiscount, 0), IFNULL(p_totalAmount, 0), p_userId, p_branchId, '', p_lrNo,
    p_TransportCompany, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS purchaseMasterId, v_no AS invoiceNo;
END$$

DROP PROCEDURE IF EXISTS PurchaseMasterEdit$$
CREATE PROCEDURE PurchaseMasterEdit(
  IN p_purchaseMasterId VARCHAR(50), IN p_invoiceNo VARCHAR(50), IN p_vendorInvoiceNo VARCHAR(100), IN p_date DATETIME,
  IN p_invoiceDate DATETIME, IN p_creditPeriod INT, IN p_ledgerId VARCHAR(50), IN p_purchaseAccount VARCHAR(50),
  IN p_receiptMasterId VARCHAR(50), IN p_orderMasterId VARCHAR(50), IN p_optional TINYINT(1), IN p_narration VARCHAR(500),
  IN p_currecyConversionId VARCHAR(50), IN p_taxType VARCHAR(50), IN p_taxId1 VARCHAR(50), IN p_taxId2 VARCHAR(50),
  IN p_taxAmount1 DECIMAL(18,5), IN p_taxAmount2 DECIMAL(18,5), IN p_additionalCost DECIMAL(18,5), IN p_totalTax DECIMAL(18,5),
  IN p_billDiscount DECIMAL(18,5), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50),
  IN p_lrNo VARCHAR(100), IN p_TransportCompany VARCHAR(250), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_PurchaseMaster SET invoiceNo = p_invoiceNo, vendorInvoiceNo = p_vendorInvoiceNo, date = p_date,
    invoiceDate = p_invoiceDate, creditPeriod = IFNULL(p_creditPeriod, 0), ledgerId = p_ledgerId,
    purchaseAccount = p_purchaseAccount, receiptMasterId = IFNULL(p_receiptMasterId, 'NA'),
    orderMasterId = IFNULL(p_orderMasterId, 'NA'), optional = IFNULL(p_optional, 0), narration = p_narration,
    currecyConversionId = p_currecyConversionId, taxType = p_taxType, taxId1 = p_taxId1, taxId2 = p_taxId2,
    taxAmount1 = IFNULL(p_taxAmount1, 0), taxAmount2 = IFNULL(p_taxAmount2, 0), additionalCost = IFNULL(p_additionalCost, 0),
    totalTax = IFNULL(p_totalTax, 0), billDiscount = IFNULL(p_billDiscount, 0), totalAmount = IFNULL(p_totalAmount, 0),
    userId = p_userId, branchId = p_branchId, lrNo = p_lrNo, transportCompany = p_TransportCompany,
    extra1 = p_extra1, extra2 = p_extra2
  WHERE purchaseMasterId = p_purchaseMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseMasterViewAll$$
CREATE PROCEDURE PurchaseMasterViewAll()
BEGIN
  SELECT purchaseMasterId, voucherNo, invoiceNo, vendorInvoiceNo, date, invoiceDate, creditPeriod, ledgerId, purchaseAccount,
    receiptMasterId, orderMasterId, optional, narration, currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2,
    additionalCost, totalTax, billDiscount, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany,
    extraDate, extra1, extra2
  FROM tbl_PurchaseMaster ORDER BY purchaseMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseMasterView$$
CREATE PROCEDURE PurchaseMasterView(IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT purchaseMasterId, voucherNo, invoiceNo, vendorInvoiceNo, date, invoiceDate, creditPeriod, ledgerId, purchaseAccount,
    receiptMasterId, orderMasterId, optional, narration, currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2,
    additionalCost, totalTax, billDiscount, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany,
    extraDate, extra1, extra2
  FROM tbl_PurchaseMaster WHERE purchaseMasterId = p_purchaseMasterId;
END$$

-- The invoice for the form: dates as dd-MMM-yyyy, its currency, Refer 'y' when a return uses it.
DROP PROCEDURE IF EXISTS PurchaseMasterViewByPurchaseMasterId$$
CREATE PROCEDURE PurchaseMasterViewByPurchaseMasterId(IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT m.purchaseMasterId, m.voucherNo, m.invoiceNo, m.vendorInvoiceNo, DATE_FORMAT(m.date, '%d-%b-%Y') AS date,
    DATE_FORMAT(m.invoiceDate, '%d-%b-%Y') AS invoiceDate, m.creditPeriod, m.ledgerId, m.purchaseAccount,
    m.receiptMasterId, m.orderMasterId, m.optional, m.narration, m.currecyConversionId, m.taxType, m.taxId1, m.taxId2,
    m.taxAmount1, m.taxAmount2, m.additionalCost, m.totalTax, m.billDiscount, m.totalAmount, m.userId, m.branchId,
    m.suffixPrefixId, m.lrNo, m.transportCompany, m.extraDate, m.extra1, m.extra2, cc.currencyId,
    IF(EXISTS (SELECT 1 FROM tbl_PurchaseReturnMaster r WHERE r.purchaseMasterId = m.purchaseMasterId), 'y', 'n') AS Refer
  FROM tbl_PurchaseMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.purchaseMasterId = p_purchaseMasterId;
END$$

-- 'True' when the invoice, its lines and its additional costs were deleted; 'False' when a purchase return uses it.
DROP PROCEDURE IF EXISTS PurchaseMasterDelete$$
CREATE PROCEDURE PurchaseMasterDelete(IN p_purchaseMasterId VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tbl_PurchaseReturnMaster WHERE purchaseMasterId = p_purchaseMasterId) THEN
    SELECT 'False' AS result;
  ELSE
    DELETE FROM tbl_PurchaseDetails2 WHERE purchaseDetails1Id IN
      (SELECT purchaseDetails1Id FROM tbl_PurchaseDetails1 WHERE purchaseMasterId = p_purchaseMasterId);
    DELETE FROM tbl_PurchaseDetails1 WHERE purchaseMasterId = p_purchaseMasterId;
    DELETE FROM tbl_AdditionalCost WHERE voucherType = 'Purchase Invoice' AND voucherNo = p_purchaseMasterId;
    DELETE FROM tbl_PurchaseMaster WHERE purchaseMasterId = p_purchaseMasterId;
    SELECT 'True' AS result;
  END IF;
END$$

DROP PROCEDURE IF EXISTS PurchaseMasterMax$$
CREATE PROCEDURE PurchaseMasterMax()
BEGIN
  SELECT IFNULL(MAX(purchaseMasterId), 0) FROM tbl_PurchaseMaster;
END$$

-- The register. dateColumn "Invoice Date" filters by the supplier's invoice date, otherwise by
-- the voucher date; an order or receipt id narrows it to the invoices made against it.
DROP PROCEDURE IF EXISTS PurchaseInvoiceRegisterFill$$
CREATE PROCEDURE PurchaseInvoiceRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_dateColumn VARCHAR(50), IN p_orderMasterId VARCHAR(50), IN p_receiptMasterId VARCHAR(50))
BEGIN
  SELECT m.purchaseMasterId, m.invoiceNo AS voucherNo, m.date, m.vendorInvoiceNo AS invoiceNo, m.invoiceDate,
    m.ledgerId, l.ledgerName,
    CASE WHEN IFNULL(m.orderMasterId, 'NA') NOT IN ('NA', '') THEN 'Against Order'
         WHEN IFNULL(m.receiptMasterId, 'NA') NOT IN ('NA', '') THEN 'Against Receipt' ELSE 'NA' END AS purchaseMode,
    m.totalAmount AS grandTotal
  FROM tbl_PurchaseMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  WHERE DATE(IF(IFNULL(p_dateColumn, '') = 'Invoice Date', m.invoiceDate, m.date)) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_orderMasterId, '') IN ('', 'All', '0') OR m.orderMasterId = p_orderMasterId)
    AND (IFNULL(p_receiptMasterId, '') IN ('', 'All', '0') OR m.receiptMasterId = p_receiptMasterId)
  ORDER BY m.date, m.purchaseMasterId;
END$$

-- Purchase report. Condition "Against Order" / "Against Receipt" keeps those invoices, "Due On"
-- the invoices whose credit period ends on or before dueOn.
DROP PROCEDURE IF EXISTS PurchaseInvoiceReportFill$$
CREATE PROCEDURE PurchaseInvoiceReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_receiptMasterId VARCHAR(50), IN p_currencyId VARCHAR(50), IN p_orderMasterId VARCHAR(50),
  IN p_dueOn DATETIME, IN p_condition VARCHAR(50))
BEGIN
  SELECT m.purchaseMasterId, m.invoiceNo AS `Invoice No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    m.vendorInvoiceNo AS `Vendor Invoice No`, l.ledgerName AS `Cash/Party`, m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_PurchaseMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_orderMasterId, '') IN ('', 'All', '0') OR m.orderMasterId = p_orderMasterId)
    AND (IFNULL(p_receiptMasterId, '') IN ('', 'All', '0') OR m.receiptMasterId = p_receiptMasterId)
    AND (IFNULL(p_condition, '') <> 'Against Order' OR IFNULL(m.orderMasterId, 'NA') NOT IN ('NA', ''))
    AND (IFNULL(p_condition, '') <> 'Against Receipt' OR IFNULL(m.receiptMasterId, 'NA') NOT IN ('NA', ''))
    AND (IFNULL(p_condition, '') <> 'Due On' OR DATE(DATE_ADD(m.invoiceDate, INTERVAL m.creditPeriod DAY)) <= DATE(p_dueOn))
  ORDER BY m.date, m.purchaseMasterId;
END$$

-- Invoices of the party that a return can still take from (the return being edited left out),
-- and the invoice it already uses.
DROP PROCEDURE IF EXISTS GetPINoCorrespondingtoLedgerAndBranchByNotInCurrPR$$
CREATE PROCEDURE GetPINoCorrespondingtoLedgerAndBranchByNotInCurrPR(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.purchaseMasterId AS CHAR) AS purchaseMasterId, m.invoiceNo
  FROM tbl_PurchaseMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.purchaseMasterId IN (SELECT purchaseMasterId FROM tbl_PurchaseReturnMaster WHERE returnMasterId = p_returnMasterId)
      OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails1 d WHERE d.purchaseMasterId = m.purchaseMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_PurchaseReturnDetails1 r WHERE r.purchaseDetails1Id = d.purchaseDetails1Id
              AND r.returnMasterId <> IFNULL(p_returnMasterId, '')), 0) > 0))
  ORDER BY m.purchaseMasterId;
END$$

DROP PROCEDURE IF EXISTS GetPurchaseInvoiceNoCorrespondingtoLedgerAndBranchForRpt$$
CREATE PROCEDURE GetPurchaseInvoiceNoCorrespondingtoLedgerAndBranchForRpt(IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT CAST(m.purchaseMasterId AS CHAR) AS purchaseMasterId, m.invoiceNo
  FROM tbl_PurchaseMaster m
  WHERE (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
  ORDER BY m.purchaseMasterId;
END$$

-- Returns the new line's id.
DROP PROCEDURE IF EXISTS PurchaseDetails1Add$$
CREATE PROCEDURE PurchaseDetails1Add(
  IN p_purchaseMasterId VARCHAR(50), IN p_receiptDetails1Id VARCHAR(50), IN p_orderDetails1Id VARCHAR(50),
  IN p_productCode VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5),
  IN p_unitId VARCHAR(50), IN p_discountPercentage DECIMAL(18,5), IN p_taxId VARCHAR(50), IN p_taxType VARCHAR(50),
  IN p_taxAmount DECIMAL(18,5), IN p_grossAmount DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_PurchaseDetails1 (purchaseMasterId, receiptDetails1Id, orderDetails1Id, productCode, qty, freeQty, rate,
    unitId, discountPercentage, taxId, taxType, taxAmount, grossAmount, netAmount, amount, extra1, extra2)
  VALUES (p_purchaseMasterId, IFNULL(p_receiptDetails1Id, 'NA'), IFNULL(p_orderDetails1Id, 'NA'), p_productCode,
    IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_discountPercentage, 0), p_taxId,
    p_taxType, IFNULL(p_taxAmount, 0), IFNULL(p_grossAmount, 0), IFNULL(p_netAmount, 0), IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails1Edit$$
CREATE PROCEDURE PurchaseDetails1Edit(
  IN p_purchaseDetails1Id VARCHAR(50), IN p_purchaseMasterId VARCHAR(50), IN p_receiptDetails1Id VARCHAR(50),
  IN p_orderDetails1Id VARCHAR(50), IN p_productCode VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5),
  IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_discountPercentage DECIMAL(18,5), IN p_taxId VARCHAR(50),
  IN p_taxType VARCHAR(50), IN p_taxAmount DECIMAL(18,5), IN p_grossAmount DECIMAL(18,5), IN p_netAmount DECIMAL(18,5),
  IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_PurchaseDetails1 SET purchaseMasterId = p_purchaseMasterId, receiptDetails1Id = IFNULL(p_receiptDetails1Id, 'NA'),
    orderDetails1Id = IFNULL(p_orderDetails1Id, 'NA'), productCode = p_productCode, qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0), rate = IFNULL(p_rate, 0), unitId = p_unitId,
    discountPercentage = IFNULL(p_discountPercentage, 0), taxId = p_taxId, taxType = p_taxType,
    taxAmount = IFNULL(p_taxAmount, 0), grossAmount = IFNULL(p_grossAmount, 0), netAmount = IFNULL(p_netAmount, 0),
    amount = IFNULL(p_amount, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE purchaseDetails1Id = p_purchaseDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails1ViewAll$$
CREATE PROCEDURE PurchaseDetails1ViewAll()
BEGIN
  SELECT * FROM tbl_PurchaseDetails1 ORDER BY purchaseDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails1View$$
CREATE PROCEDURE PurchaseDetails1View(IN p_purchaseDetails1Id VARCHAR(50))
BEGIN
  SELECT * FROM tbl_PurchaseDetails1 WHERE purchaseDetails1Id = p_purchaseDetails1Id;
END$$

-- Also removes the line's go-down/batch rows.
DROP PROCEDURE IF EXISTS PurchaseDetails1Delete$$
CREATE PROCEDURE PurchaseDetails1Delete(IN p_purchaseDetails1Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_PurchaseDetails2 WHERE purchaseDetails1Id = p_purchaseDetails1Id;
  DELETE FROM tbl_PurchaseDetails1 WHERE purchaseDetails1Id = p_purchaseDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails1Max$$
CREATE PROCEDURE PurchaseDetails1Max()
BEGIN
  SELECT IFNULL(MAX(purchaseDetails1Id), 0) FROM tbl_PurchaseDetails1;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails1ReferenceCheck$$
CREATE PROCEDURE PurchaseDetails1ReferenceCheck(IN p_purchaseDetails1Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_PurchaseReturnDetails1 WHERE purchaseDetails1Id = p_purchaseDetails1Id), 'True', 'False') AS result;
END$$

-- Quantity and free quantity of the line already returned.
DROP PROCEDURE IF EXISTS PurchaseUsedQtyGetByPurchaseDetails1Id$$
CREATE PROCEDURE PurchaseUsedQtyGetByPurchaseDetails1Id(IN p_purchaseDetails1Id VARCHAR(50))
BEGIN
  SELECT IFNULL(SUM(qty), 0) AS usedQty, IFNULL(SUM(freeQty), 0) AS usedFreeQty
  FROM tbl_PurchaseReturnDetails1 WHERE purchaseDetails1Id = p_purchaseDetails1Id;
END$$

-- The invoice's lines for the form; batch 'y' when a line was split over batches or go-downs,
-- Refer 'y' when a return used it.
DROP PROCEDURE IF EXISTS PurchaseDetails1ViewByPurchaseMasterId$$
CREATE PROCEDURE PurchaseDetails1ViewByPurchaseMasterId(IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT d.purchaseDetails1Id, d.purchaseMasterId, d.receiptDetails1Id, d.orderDetails1Id, d.productCode, d.qty, d.freeQty,
    d.rate, d.unitId, d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount,
    d.extraDate, d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_PurchaseDetails2 x WHERE x.purchaseDetails1Id = d.purchaseDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_PurchaseDetails2 x WHERE x.purchaseDetails1Id = d.purchaseDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch,
    IF(EXISTS (SELECT 1 FROM tbl_PurchaseReturnDetails1 r WHERE r.purchaseDetails1Id = d.purchaseDetails1Id), 'y', 'n') AS Refer
  FROM tbl_PurchaseDetails1 d WHERE d.purchaseMasterId = p_purchaseMasterId ORDER BY d.purchaseDetails1Id;
END$$

-- The invoice's lines with what is left to return (the return p_purchaseReturnMasterId left out).
DROP PROCEDURE IF EXISTS PIDtls1ViewByPIMasterIdWithRemainingByNotInCurrPR$$
CREATE PROCEDURE PIDtls1ViewByPIMasterIdWithRemainingByNotInCurrPR(IN p_purchaseMasterId VARCHAR(50), IN p_purchaseReturnMasterId VARCHAR(50))
BEGIN
  SELECT x.* FROM (SELECT d.purchaseDetails1Id, d.purchaseMasterId, d.receiptDetails1Id, d.orderDetails1Id, d.productCode,
      d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_PurchaseReturnDetails1 r WHERE r.purchaseDetails1Id = d.purchaseDetails1Id
            AND r.returnMasterId <> IFNULL(p_purchaseReturnMasterId, '')), 0) AS qty,
      GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_PurchaseReturnDetails1 r WHERE r.purchaseDetails1Id = d.purchaseDetails1Id
            AND r.returnMasterId <> IFNULL(p_purchaseReturnMasterId, '')), 0), 0) AS freeQty,
      d.rate, d.unitId, d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount,
      d.extraDate, d.extra1, d.extra2
    FROM tbl_PurchaseDetails1 d WHERE d.purchaseMasterId = p_purchaseMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.purchaseDetails1Id;
END$$

-- One invoice line with what is left to return, in the PurchaseDetails1Info order.
DROP PROCEDURE IF EXISTS PIDtls1ViewByPIDtls1IdWithRemainingByNotInCurrPR$$
CREATE PROCEDURE PIDtls1ViewByPIDtls1IdWithRemainingByNotInCurrPR(IN p_purchaseDetails1Id VARCHAR(50), IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT d.purchaseDetails1Id, d.purchaseMasterId, d.receiptDetails1Id, d.orderDetails1Id, d.productCode,
    d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_PurchaseReturnDetails1 r WHERE r.purchaseDetails1Id = d.purchaseDetails1Id
          AND r.returnMasterId <> IFNULL(p_returnMasterId, '')), 0) AS qty,
    GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_PurchaseReturnDetails1 r WHERE r.purchaseDetails1Id = d.purchaseDetails1Id
          AND r.returnMasterId <> IFNULL(p_returnMasterId, '')), 0), 0) AS freeQty,
    d.rate, d.unitId, d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount,
    d.extraDate, d.extra1, d.extra2
  FROM tbl_PurchaseDetails1 d WHERE d.purchaseDetails1Id = p_purchaseDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails2Add$$
CREATE PROCEDURE PurchaseDetails2Add(
  IN p_purchaseDetails1Id VARCHAR(50), IN p_receiptDetails2Id VARCHAR(50), IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50),
  IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50),
  IN p_discountPercentage DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  INSERT INTO tbl_PurchaseDetails2 (purchaseDetails1Id, receiptDetails2Id, batchId, godownId, qty, freeQty, rate, unitId,
    discountPercentage, netAmount, amount, extra1, extra2, branchId)
  VALUES (p_purchaseDetails1Id, IFNULL(p_receiptDetails2Id, 'NA'), p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0),
    IFNULL(p_rate, 0), p_unitId, IFNULL(p_discountPercentage, 0), IFNULL(p_netAmount, 0), IFNULL(p_amount, 0),
    p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails2Edit$$
CREATE PROCEDURE PurchaseDetails2Edit(
  IN p_purchaseDetails2Id VARCHAR(50), IN p_purchaseDetails1Id VARCHAR(50), IN p_receiptDetails2Id VARCHAR(50),
  IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5),
  IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_discountPercentage DECIMAL(18,5), IN p_netAmount DECIMAL(18,5),
  IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  UPDATE tbl_PurchaseDetails2 SET purchaseDetails1Id = p_purchaseDetails1Id, receiptDetails2Id = IFNULL(p_receiptDetails2Id, 'NA'),
    batchId = p_batchId, godownId = p_godownId, qty = IFNULL(p_qty, 0), freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0), unitId = p_unitId, discountPercentage = IFNULL(p_discountPercentage, 0),
    netAmount = IFNULL(p_netAmount, 0), amount = IFNULL(p_amount, 0), extra1 = p_extra1, extra2 = p_extra2,
    branchId = p_branchId
  WHERE purchaseDetails2Id = p_purchaseDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails2ViewAll$$
CREATE PROCEDURE PurchaseDetails2ViewAll()
BEGIN
  SELECT * FROM tbl_PurchaseDetails2 ORDER BY purchaseDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails2View$$
CREATE PROCEDURE PurchaseDetails2View(IN p_purchaseDetails2Id VARCHAR(50))
BEGIN
  SELECT * FROM tbl_PurchaseDetails2 WHERE purchaseDetails2Id = p_purchaseDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails2Delete$$
CREATE PROCEDURE PurchaseDetails2Delete(IN p_purchaseDetails2Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_PurchaseDetails2 WHERE purchaseDetails2Id = p_purchaseDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseDetails2Max$$
CREATE PROCEDURE PurchaseDetails2Max()
BEGIN
  SELECT IFNULL(MAX(purchaseDetails2Id), 0) FROM tbl_PurchaseDetails2;
END$$

DROP PROCEDURE IF EXISTS PurchaseInvoiceDetails2ReferenceCheck$$
CREATE PROCEDURE PurchaseInvoiceDetails2ReferenceCheck(IN p_purchaseDetails2Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_PurchaseReturnDetails2 WHERE purchaseDetails2Id = p_purchaseDetails2Id), 'True', 'False') AS result;
END$$

DROP PROCEDURE IF EXISTS PurchaseInvoiceUsedQtyGetByPurchaseDetails2Id$$
CREATE PROCEDURE PurchaseInvoiceUsedQtyGetByPurchaseDetails2Id(IN p_purchaseDetails2Id VARCHAR(50))
BEGIN
  SELECT IFNULL(SUM(qty), 0) AS usedQty, IFNULL(SUM(freeQty), 0) AS usedFreeQty
  FROM tbl_PurchaseReturnDetails2 WHERE purchaseDetails2Id = p_purchaseDetails2Id;
END$$

-- The invoice's go-down/batch rows in the form's table layout (prdCode, id, modeId = receipt
-- row, godown, batch name, mfd, expd, qty, freeQty, unitPerQty, rate, unitPerRate, disPer), all as
-- text like the pop-up's table, which the form merges into it.
DROP PROCEDURE IF EXISTS PurchaseDetails2ViewByPurchaseMasterId$$
CREATE PROCEDURE PurchaseDetails2ViewByPurchaseMasterId(IN p_purchaseMasterId VARCHAR(50))
BEGIN
  SELECT d1.productCode AS prdCode, CAST(d2.purchaseDetails2Id AS CHAR) AS id, CAST(d2.receiptDetails2Id AS CHAR) AS modeId,
    CAST(d2.godownId AS CHAR) AS godown, IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
    IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd, CAST(d2.qty AS CHAR) AS qty, CAST(d2.freeQty AS CHAR) AS freeQty,
    CAST(d2.unitId AS CHAR) AS unitPerQty, CAST(d2.rate AS CHAR) AS rate,
    CAST(d2.unitId AS CHAR) AS unitPerRate, CAST(d2.discountPercentage AS CHAR) AS disPer
  FROM tbl_PurchaseDetails2 d2
  JOIN tbl_PurchaseDetails1 d1 ON d1.purchaseDetails1Id = d2.purchaseDetails1Id
  LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
  WHERE d1.purchaseMasterId = p_purchaseMasterId ORDER BY d2.purchaseDetails2Id;
END$$

-- The invoice's go-down/batch rows with what is left to return, in the return's layout: id ''
-- (a new return row), modeId the invoice row's id.
DROP PROCEDURE IF EXISTS PurchaseDetails2ViewByPurchaseMasterIdNotInCurrPR$$
CREATE PROCEDURE PurchaseDetails2ViewByPurchaseMasterIdNotInCurrPR(IN p_purchaseMasterId VARCHAR(50), IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT x.prdCode, '' AS id, x.modeId, CAST(x.godown AS CHAR) AS godown, x.batch, x.mfd, x.expd, CAST(x.qty AS CHAR) AS qty,
    CAST(x.freeQty AS CHAR) AS freeQty, CAST(x.unitPerQty AS CHAR) AS unitPerQty, CAST(x.rate AS CHAR) AS rate,
    CAST(x.unitPerRate AS CHAR) AS unitPerRate, CAST(x.disPer AS CHAR) AS disPer
  FROM (SELECT d1.productCode AS prdCode, CAST(d2.purchaseDetails2Id AS CHAR) AS modeId, d2.godownId AS godown,
      IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
      IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd,
      d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_PurchaseReturnDetails2 r JOIN tbl_PurchaseReturnDetails1 r1
            ON r1.returnDetails1Id = r.returnDetails1Id WHERE r.purchaseDetails2Id = d2.purchaseDetails2Id
            AND r1.returnMasterId <> IFNULL(p_returnMasterId, '')), 0) AS qty,
      GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_PurchaseReturnDetails2 r JOIN tbl_PurchaseReturnDetails1 r1
            ON r1.returnDetails1Id = r.returnDetails1Id WHERE r.purchaseDetails2Id = d2.purchaseDetails2Id
            AND r1.returnMasterId <> IFNULL(p_returnMasterId, '')), 0), 0) AS freeQty,
      d2.unitId AS unitPerQty, d2.rate, d2.unitId AS unitPerRate, d2.discountPercentage AS disPer, d2.purchaseDetails2Id
    FROM tbl_PurchaseDetails2 d2
    JOIN tbl_PurchaseDetails1 d1 ON d1.purchaseDetails1Id = d2.purchaseDetails1Id
    LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
    WHERE d1.purchaseMasterId = p_purchaseMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.purchaseDetails2Id;
END$$

-- One invoice go-down/batch row with what is left to return, in the PurchaseDetails2Info order.
DROP PROCEDURE IF EXISTS PurchaseDetails2ViewByPurchaseDetails2IdNotInCurrPR$$
CREATE PROCEDURE PurchaseDetails2ViewByPurchaseDetails2IdNotInCurrPR(IN p_purchaseDetails2Id VARCHAR(50), IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT d2.purchaseDetails2Id, d2.purchaseDetails1Id, d2.receiptDetails2Id, d2.batchId, d2.godownId,
    d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_PurchaseReturnDetails2 r JOIN tbl_PurchaseReturnDetails1 r1
          ON r1.returnDetails1Id = r.returnDetails1Id WHERE r.purchaseDetails2Id = d2.purchaseDetails2Id
          AND r1.returnMasterId <> IFNULL(p_returnMasterId, '')), 0) AS qty,
    GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_PurchaseReturnDetails2 r JOIN tbl_PurchaseReturnDetails1 r1
          ON r1.returnDetails1Id = r.returnDetails1Id WHERE r.purchaseDetails2Id = d2.purchaseDetails2Id
          AND r1.returnMasterId <> IFNULL(p_returnMasterId, '')), 0), 0) AS freeQty,
    d2.rate, d2.unitId, d2.discountPercentage, d2.netAmount, d2.amount, d2.extraDate, d2.extra1, d2.extra2
  FROM tbl_PurchaseDetails2 d2 WHERE d2.purchaseDetails2Id = p_purchaseDetails2Id;
END$$

DELIMITER ;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Purchase return procedures. An edit deletes the return's lines and writes them again.

DROP PROCEDURE IF EXISTS PurchaseReturnMasterAdd$$
CREATE PROCEDURE PurchaseReturnMasterAdd(
  IN p_returnNo VARCHAR(50), IN p_purchaseMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_purchaseAccount VARCHAR(50),
  IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(50), IN p_taxType VARCHAR(50),
  IN p_taxId1 VARCHAR(50), IN p_taxId2 VARCHAR(50), IN p_taxAmount1 DECIMAL(18,5), IN p_taxAmount2 DECIMAL(18,5),
  IN p_totalTax DECIMAL(18,5), IN p_additionalCost DECIMAL(18,5), IN p_billDiscount DECIMAL(18,5),
  IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_lrNo VARCHAR(100),
  IN p_TransportCompany VARCHAR(250), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_date DATETIME,
  IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_returnNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_PurchaseReturnMaster WHERE returnNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(returnMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_PurchaseReturnMaster;
  END IF;
  INSERT INTO tbl_PurchaseReturnMaster (voucherNo, returnNo, purchaseMasterId, ledgerId, purchaseAccount, optional, narration,
    currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount, totalAmount,
    userId, branchId, suffixPrefixId, lrNo, transportCompany, date, extra1, extra2, yearId)
  VALUES (v_no, v_no, IFNULL(p_purchaseMasterId, ''), p_ledgerId, p_purchaseAccount, IFNULL(p_optional, 0), p_narration,
    p_currecyConversionId, p_taxType, p_taxId1, p_taxId2, IFNULL(p_taxAmount1, 0), IFNULL(p_taxAmount2, 0),
    IFNULL(p_totalTax, 0), IFNULL(p_additionalCost, 0), IFNULL(p_billDiscount, 0), IFNULL(p_totalAmount, 0),
    p_userId, p_branchId, '', p_lrNo, p_TransportCompany, p_date, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS returnMasterId, v_no AS returnNo;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnMasterEdit$$
CREATE PROCEDURE PurchaseReturnMasterEdit(
  IN p_returnMasterId VARCHAR(50), IN p_returnNo VARCHAR(50), IN p_purchaseMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50),
  IN p_purchaseAccount VARCHAR(50), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(50),
  IN p_taxType VARCHAR(50), IN p_taxId1 VARCHAR(50), IN p_taxId2 VARCHAR(50), IN p_taxAmount1 DECIMAL(18,5),
  IN p_taxAmount2 DECIMAL(18,5), IN p_totalTax DECIMAL(18,5), IN p_additionalCost DECIMAL(18,5),
  IN p_billDiscount DECIMAL(18,5), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50),
  IN p_lrNo VARCHAR(100), IN p_TransportCompany VARCHAR(250), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250),
  IN p_date DATETIME)
BEGIN
  UPDATE tbl_PurchaseReturnMaster SET returnNo = p_returnNo, purchaseMasterId = IFNULL(p_purchaseMasterId, ''),
    ledgerId = p_ledgerId, purchaseAccount = p_purchaseAccount, optional = IFNULL(p_optional, 0), narration = p_narration,
    currecyConversionId = p_currecyConversionId, taxType = p_taxType, taxId1 = p_taxId1, taxId2 = p_taxId2,
    taxAmount1 = IFNULL(p_taxAmount1, 0), taxAmount2 = IFNULL(p_taxAmount2, 0), totalTax = IFNULL(p_totalTax, 0),
    additionalCost = IFNULL(p_additionalCost, 0), billDiscount = IFNULL(p_billDiscount, 0),
    totalAmount = IFNULL(p_totalAmount, 0), userId = p_userId, branchId = p_branchId, lrNo = p_lrNo,
    transportCompany = p_TransportCompany, date = IFNULL(p_date, date), extra1 = p_extra1, extra2 = p_extra2
  WHERE returnMasterId = p_returnMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnMasterViewAll$$
CREATE PROCEDURE PurchaseReturnMasterViewAll()
BEGIN
  SELECT returnMasterId, voucherNo, returnNo, purchaseMasterId, ledgerId, purchaseAccount, optional, narration,
    currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount,
    totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, date, extra1, extra2, extraDate
  FROM tbl_PurchaseReturnMaster ORDER BY returnMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnMasterView$$
CREATE PROCEDURE PurchaseReturnMasterView(IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT returnMasterId, voucherNo, returnNo, purchaseMasterId, ledgerId, purchaseAccount, optional, narration,
    currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount,
    totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, date, extra1, extra2, extraDate
  FROM tbl_PurchaseReturnMaster WHERE returnMasterId = p_returnMasterId;
END$$

-- The return for the form: date as dd-MMM-yyyy and its currency.
DROP PROCEDURE IF EXISTS PurchaseReturnMasterViewByReturnMasterId$$
CREATE PROCEDURE PurchaseReturnMasterViewByReturnMasterId(IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT m.returnMasterId, m.voucherNo, m.returnNo, m.purchaseMasterId, m.ledgerId, m.purchaseAccount, m.optional,
    m.narration, m.currecyConversionId, m.taxType, m.taxId1, m.taxId2, m.taxAmount1, m.taxAmount2, m.totalTax,
    m.additionalCost, m.billDiscount, m.totalAmount, m.userId, m.branchId, m.suffixPrefixId, m.lrNo, m.transportCompany,
    DATE_FORMAT(m.date, '%d-%b-%Y') AS date, m.extra1, m.extra2, m.extraDate, cc.currencyId
  FROM tbl_PurchaseReturnMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.returnMasterId = p_returnMasterId;
END$$

-- Removes the return with its lines.
DROP PROCEDURE IF EXISTS PurchaseReturnMasterDelete$$
CREATE PROCEDURE PurchaseReturnMasterDelete(IN p_returnMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PurchaseReturnDetails2 WHERE returnDetails1Id IN
    (SELECT returnDetails1Id FROM tbl_PurchaseReturnDetails1 WHERE returnMasterId = p_returnMasterId);
  DELETE FROM tbl_PurchaseReturnDetails1 WHERE returnMasterId = p_returnMasterId;
  DELETE FROM tbl_PurchaseReturnMaster WHERE returnMasterId = p_returnMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnMasterMax$$
CREATE PROCEDURE PurchaseReturnMasterMax()
BEGIN
  SELECT IFNULL(MAX(returnMasterId), 0) FROM tbl_PurchaseReturnMaster;
END$$

-- Removes the return's lines (an edit writes them again).
DROP PROCEDURE IF EXISTS PurchaseReturnDtls1andDtls2DeleteByPRMasterId$$
CREATE PROCEDURE PurchaseReturnDtls1andDtls2DeleteByPRMasterId(IN p_returnMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PurchaseReturnDetails2 WHERE returnDetails1Id IN
    (SELECT returnDetails1Id FROM tbl_PurchaseReturnDetails1 WHERE returnMasterId = p_returnMasterId);
  DELETE FROM tbl_PurchaseReturnDetails1 WHERE returnMasterId = p_returnMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnRegisterFill$$
CREATE PROCEDURE PurchaseReturnRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_purchaseMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.returnMasterId AS purchaseReturnMasterId, m.returnNo AS voucherNo, m.date, m.ledgerId, l.ledgerName,
    IFNULL(p.invoiceNo, '') AS invoiceNo, m.narration, m.totalAmount
  FROM tbl_PurchaseReturnMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_PurchaseMaster p ON p.purchaseMasterId = m.purchaseMasterId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_purchaseMasterId, '') IN ('', 'All', '0') OR m.purchaseMasterId = p_purchaseMasterId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.returnMasterId;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnReportFill$$
CREATE PROCEDURE PurchaseReturnReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_purchaseMasterId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.returnMasterId, m.returnNo AS `Return No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    l.ledgerName AS `Cash/Party`, IFNULL(p.invoiceNo, '') AS `Invoice No`, m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_PurchaseReturnMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_PurchaseMaster p ON p.purchaseMasterId = m.purchaseMasterId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_purchaseMasterId, '') IN ('', 'All', '0') OR m.purchaseMasterId = p_purchaseMasterId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.returnMasterId;
END$$

-- Returns the new line's id.
DROP PROCEDURE IF EXISTS PurchaseReturnDetails1Add$$
CREATE PROCEDURE PurchaseReturnDetails1Add(
  IN p_returnMasterId VARCHAR(50), IN p_purchaseDetails1Id VARCHAR(50), IN p_productCode VARCHAR(50), IN p_qty DECIMAL(18,5),
  IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_discountPercentage DECIMAL(18,5),
  IN p_taxId VARCHAR(50), IN p_taxType VARCHAR(50), IN p_taxAmount DECIMAL(18,5), IN p_grossAmount DECIMAL(18,5),
  IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_PurchaseReturnDetails1 (returnMasterId, purchaseDetails1Id, productCode, qty, freeQty, rate, unitId,
    discountPercentage, taxId, taxType, taxAmount, grossAmount, netAmount, amount, extra1, extra2)
  VALUES (p_returnMasterId, IFNULL(p_purchaseDetails1Id, ''), p_productCode, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0),
    IFNULL(p_rate, 0), p_unitId, IFNULL(p_discountPercentage, 0), p_taxId, p_taxType, IFNULL(p_taxAmount, 0),
    IFNULL(p_grossAmount, 0), IFNULL(p_netAmount, 0), IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails1Edit$$
CREATE PROCEDURE PurchaseReturnDetails1Edit(
  IN p_returnDetails1Id VARCHAR(50), IN p_returnMasterId VARCHAR(50), IN p_purchaseDetails1Id VARCHAR(50),
  IN p_productCode VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5),
  IN p_unitId VARCHAR(50), IN p_discountPercentage DECIMAL(18,5), IN p_taxId VARCHAR(50), IN p_taxType VARCHAR(50),
  IN p_taxAmount DECIMAL(18,5), IN p_grossAmount DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5),
  IN p_extraDate DATETIME, IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_PurchaseReturnDetails1 SET returnMasterId = p_returnMasterId, purchaseDetails1Id = IFNULL(p_purchaseDetails1Id, ''),
    productCode = p_productCode, qty = IFNULL(p_qty, 0), freeQty = IFNULL(p_freeQty, 0), rate = IFNULL(p_rate, 0),
    unitId = p_unitId, discountPercentage = IFNULL(p_discountPercentage, 0), taxId = p_taxId, taxType = p_taxType,
    taxAmount = IFNULL(p_taxAmount, 0), grossAmount = IFNULL(p_grossAmount, 0), netAmount = IFNULL(p_netAmount, 0),
    amount = IFNULL(p_amount, 0), extraDate = IFNULL(p_extraDate, extraDate), extra1 = p_extra1, extra2 = p_extra2
  WHERE returnDetails1Id = p_returnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails1ViewAll$$
CREATE PROCEDURE PurchaseReturnDetails1ViewAll()
BEGIN
  SELECT * FROM tbl_PurchaseReturnDetails1 ORDER BY returnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails1View$$
CREATE PROCEDURE PurchaseReturnDetails1View(IN p_returnDetails1Id VARCHAR(50))
BEGIN
  SELECT * FROM tbl_PurchaseReturnDetails1 WHERE returnDetails1Id = p_returnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails1Delete$$
CREATE PROCEDURE PurchaseReturnDetails1Delete(IN p_returnDetails1Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_PurchaseReturnDetails2 WHERE returnDetails1Id = p_returnDetails1Id;
  DELETE FROM tbl_PurchaseReturnDetails1 WHERE returnDetails1Id = p_returnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails1Max$$
CREATE PROCEDURE PurchaseReturnDetails1Max()
BEGIN
  SELECT IFNULL(MAX(returnDetails1Id), 0) FROM tbl_PurchaseReturnDetails1;
END$$

-- The return's lines for the form; batch 'y' when a line was split over batches or go-downs.
DROP PROCEDURE IF EXISTS PurchaseReturnDetails1ViewByReturnMasterId$$
CREATE PROCEDURE PurchaseReturnDetails1ViewByReturnMasterId(IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT d.returnDetails1Id, d.returnMasterId, d.purchaseDetails1Id, d.productCode, d.qty, d.freeQty, d.rate, d.unitId,
    d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount, d.extraDate,
    d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_PurchaseReturnDetails2 x WHERE x.returnDetails1Id = d.returnDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_PurchaseReturnDetails2 x WHERE x.returnDetails1Id = d.returnDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch
  FROM tbl_PurchaseReturnDetails1 d WHERE d.returnMasterId = p_returnMasterId ORDER BY d.returnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails2Add$$
CREATE PROCEDURE PurchaseReturnDetails2Add(
  IN p_returnDetails1Id VARCHAR(50), IN p_purchaseDetails2Id VARCHAR(50), IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50),
  IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50),
  IN p_discountPercentage DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  INSERT INTO tbl_PurchaseReturnDetails2 (returnDetails1Id, purchaseDetails2Id, batchId, godownId, qty, freeQty, rate, unitId,
    discountPercentage, netAmount, amount, extra1, extra2, branchId)
  VALUES (p_returnDetails1Id, IFNULL(p_purchaseDetails2Id, ''), p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0),
    IFNULL(p_rate, 0), p_unitId, IFNULL(p_discountPercentage, 0), IFNULL(p_netAmount, 0), IFNULL(p_amount, 0),
    p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails2Edit$$
CREATE PROCEDURE PurchaseReturnDetails2Edit(
  IN p_returnDetails2Id VARCHAR(50), IN p_returnDetails1Id VARCHAR(50), IN p_purchaseDetails2Id VARCHAR(50),
  IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5),
  IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_discountPercentage DECIMAL(18,5), IN p_netAmount DECIMAL(18,5),
  IN p_amount DECIMAL(18,5), IN p_extraDate DATETIME, IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_PurchaseReturnDetails2 SET returnDetails1Id = p_returnDetails1Id, purchaseDetails2Id = IFNULL(p_purchaseDetails2Id, ''),
    batchId = p_batchId, godownId = p_godownId, qty = IFNULL(p_qty, 0), freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0), unitId = p_unitId, discountPercentage = IFNULL(p_discountPercentage, 0),
    netAmount = IFNULL(p_netAmount, 0), amount = IFNULL(p_amount, 0), extraDate = IFNULL(p_extraDate, extraDate),
    extra1 = p_extra1, extra2 = p_extra2
  WHERE returnDetails2Id = p_returnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails2ViewAll$$
CREATE PROCEDURE PurchaseReturnDetails2ViewAll()
BEGIN
  SELECT * FROM tbl_PurchaseReturnDetails2 ORDER BY returnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails2View$$
CREATE PROCEDURE PurchaseReturnDetails2View(IN p_returnDetails2Id VARCHAR(50))
BEGIN
  SELECT returnDetails2Id, returnDetails1Id, purchaseDetails2Id, batchId, godownId, qty, freeQty, rate, unitId,
    discountPercentage, netAmount, amount, extraDate, extra1, extra2
  FROM tbl_PurchaseReturnDetails2 WHERE returnDetails2Id = p_returnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails2Delete$$
CREATE PROCEDURE PurchaseReturnDetails2Delete(IN p_returnDetails2Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_PurchaseReturnDetails2 WHERE returnDetails2Id = p_returnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PurchaseReturnDetails2Max$$
CREATE PROCEDURE PurchaseReturnDetails2Max()
BEGIN
  SELECT IFNULL(MAX(returnDetails2Id), 0) FROM tbl_PurchaseReturnDetails2;
END$$

-- The return's go-down/batch rows in the form's layout (modeId = the invoice row returned).
DROP PROCEDURE IF EXISTS PurchaseReturnDetails2ViewByReturnMasterId$$
CREATE PROCEDURE PurchaseReturnDetails2ViewByReturnMasterId(IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT d1.productCode AS prdCode, CAST(d2.returnDetails2Id AS CHAR) AS id, d2.purchaseDetails2Id AS modeId,
    d2.godownId AS godown, IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
    IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd, d2.qty, d2.freeQty, d2.unitId AS unitPerQty, d2.rate,
    d2.unitId AS unitPerRate, d2.discountPercentage AS disPer
  FROM tbl_PurchaseReturnDetails2 d2
  JOIN tbl_PurchaseReturnDetails1 d1 ON d1.returnDetails1Id = d2.returnDetails1Id
  LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
  WHERE d1.returnMasterId = p_returnMasterId ORDER BY d2.returnDetails2Id;
END$$

-- ---------------------------------------------------------------------------------------------
-- Rejection out procedures. An edit deletes the lines and writes them again.

DROP PROCEDURE IF EXISTS RejectionOutMasterAdd$$
CREATE PROCEDURE RejectionOutMasterAdd(
  IN p_rejectionOutNo VARCHAR(50), IN p_receiptMasterId VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50),
  IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(50), IN p_totalAmount DECIMAL(18,5),
  IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_lrNo VARCHAR(100), IN p_TransportCompany VARCHAR(250),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_rejectionOutNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_RejectionOutMaster WHERE rejectionOutNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(rejectionOutMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_RejectionOutMaster;
  END IF;
  INSERT INTO tbl_RejectionOutMaster (voucherNo, rejectionOutNo, receiptMasterId, date, ledgerId, optional, narration,
    currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extra1, extra2, yearId)
  VALUES (v_no, v_no, IFNULL(p_receiptMasterId, ''), p_date, p_ledgerId, IFNULL(p_optional, 0), p_narration,
    p_currecyConversionId, IFNULL(p_totalAmount, 0), p_userId, p_branchId, '', p_lrNo, p_TransportCompany,
    p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS rejectionOutMasterId, v_no AS rejectionOutNo;
END$$

DROP PROCEDURE IF EXISTS RejectionOutMasterEdit$$
CREATE PROCEDURE RejectionOutMasterEdit(
  IN p_rejectionOutMasterId VARCHAR(50), IN p_rejectionOutNo VARCHAR(50), IN p_receiptMasterId VARCHAR(50),
  IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_optional TINYINT(1), IN p_narration VARCHAR(500),
  IN p_currecyConversionId VARCHAR(50), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50),
  IN p_lrNo VARCHAR(100), IN p_TransportCompany VARCHAR(250), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_RejectionOutMaster SET rejectionOutNo = p_rejectionOutNo, receiptMasterId = IFNULL(p_receiptMasterId, ''),
    date = p_date, ledgerId = p_ledgerId, optional = IFNULL(p_optional, 0), narration = p_narration,
    currecyConversionId = p_currecyConversionId, totalAmount = IFNULL(p_totalAmount, 0), userId = p_userId,
    branchId = p_branchId, lrNo = p_lrNo, transportCompany = p_TransportCompany, extra1 = p_extra1, extra2 = p_extra2
  WHERE rejectionOutMasterId = p_rejectionOutMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionOutMasterViewAll$$
CREATE PROCEDURE RejectionOutMasterViewAll()
BEGIN
  SELECT rejectionOutMasterId, voucherNo, rejectionOutNo, receiptMasterId, date, ledgerId, optional, narration,
    currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2
  FROM tbl_RejectionOutMaster ORDER BY rejectionOutMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionOutMasterView$$
CREATE PROCEDURE RejectionOutMasterView(IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  SELECT rejectionOutMasterId, voucherNo, rejectionOutNo, receiptMasterId, date, ledgerId, optional, narration,
    currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2
  FROM tbl_RejectionOutMaster WHERE rejectionOutMasterId = p_rejectionOutMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionOutMasterViewByRejectionOutMasterId$$
CREATE PROCEDURE RejectionOutMasterViewByRejectionOutMasterId(IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  SELECT m.rejectionOutMasterId, m.voucherNo, m.rejectionOutNo, m.receiptMasterId, DATE_FORMAT(m.date, '%d-%b-%Y') AS date,
    m.ledgerId, m.optional, m.narration, m.currecyConversionId, m.totalAmount, m.userId, m.branchId, m.suffixPrefixId,
    m.lrNo, m.transportCompany, m.extraDate, m.extra1, m.extra2, cc.currencyId
  FROM tbl_RejectionOutMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.rejectionOutMasterId = p_rejectionOutMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionOutMasterDelete$$
CREATE PROCEDURE RejectionOutMasterDelete(IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_RejectionOutDetails2 WHERE rejectionOutDetails1Id IN
    (SELECT rejectionOutDetails1Id FROM tbl_RejectionOutDetails1 WHERE rejectionOutMasterId = p_rejectionOutMasterId);
  DELETE FROM tbl_RejectionOutDetails1 WHERE rejectionOutMasterId = p_rejectionOutMasterId;
  DELETE FROM tbl_RejectionOutMaster WHERE rejectionOutMasterId = p_rejectionOutMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionOutMasterMax$$
CREATE PROCEDURE RejectionOutMasterMax()
BEGIN
  SELECT IFNULL(MAX(rejectionOutMasterId), 0) FROM tbl_RejectionOutMaster;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails1and2DeleteByMasterId$$
CREATE PROCEDURE RejectionOutDetails1and2DeleteByMasterId(IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_RejectionOutDetails2 WHERE rejectionOutDetails1Id IN
    (SELECT rejectionOutDetails1Id FROM tbl_RejectionOutDetails1 WHERE rejectionOutMasterId = p_rejectionOutMasterId);
  DELETE FROM tbl_RejectionOutDetails1 WHERE rejectionOutMasterId = p_rejectionOutMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionOutRegisterFill$$
CREATE PROCEDURE RejectionOutRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.rejectionOutMasterId, m.rejectionOutNo AS voucherNo, m.date, m.ledgerId, l.ledgerName,
    IFNULL(r.receieptNo, '') AS receiptNo, m.narration, m.totalAmount
  FROM tbl_RejectionOutMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_MaterialReceiptMaster r ON r.receiptMasterId = m.receiptMasterId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.rejectionOutMasterId;
END$$

-- Rejection out report (rptRejectionOut sums its Amount column).
DROP PROCEDURE IF EXISTS RejectionOutReportFill$$
CREATE PROCEDURE RejectionOutReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_receiptMasterId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.rejectionOutMasterId, m.rejectionOutNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    l.ledgerName AS `Cash/Party`, IFNULL(r.receieptNo, '') AS `Receipt No`, m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_RejectionOutMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_MaterialReceiptMaster r ON r.receiptMasterId = m.receiptMasterId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_receiptMasterId, '') IN ('', 'All', '0') OR m.receiptMasterId = p_receiptMasterId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.rejectionOutMasterId;
END$$

-- Returns the new line's id.
DROP PROCEDURE IF EXISTS RejectionOutDetails1Add$$
CREATE PROCEDURE RejectionOutDetails1Add(
  IN p_rejectionOutMasterId VARCHAR(50), IN p_receiptDetails1Id VARCHAR(50), IN p_productCode VARCHAR(50),
  IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50),
  IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_RejectionOutDetails1 (rejectionOutMasterId, receiptDetails1Id, productCode, qty, freeQty, rate, unitId,
    amount, extra1, extra2)
  VALUES (p_rejectionOutMasterId, IFNULL(p_receiptDetails1Id, ''), p_productCode, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0),
    IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails1Edit$$
CREATE PROCEDURE RejectionOutDetails1Edit(
  IN p_rejectionOutDetails1Id VARCHAR(50), IN p_rejectionOutMasterId VARCHAR(50), IN p_receiptDetails1Id VARCHAR(50),
  IN p_productCode VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5),
  IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extraDate DATETIME, IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_RejectionOutDetails1 SET rejectionOutMasterId = p_rejectionOutMasterId,
    receiptDetails1Id = IFNULL(p_receiptDetails1Id, ''), productCode = p_productCode, qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0), rate = IFNULL(p_rate, 0), unitId = p_unitId, amount = IFNULL(p_amount, 0),
    extraDate = IFNULL(p_extraDate, extraDate), extra1 = p_extra1, extra2 = p_extra2
  WHERE rejectionOutDetails1Id = p_rejectionOutDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails1ViewAll$$
CREATE PROCEDURE RejectionOutDetails1ViewAll()
BEGIN
  SELECT * FROM tbl_RejectionOutDetails1 ORDER BY rejectionOutDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails1View$$
CREATE PROCEDURE RejectionOutDetails1View(IN p_rejectionOutDetails1Id VARCHAR(50))
BEGIN
  SELECT * FROM tbl_RejectionOutDetails1 WHERE rejectionOutDetails1Id = p_rejectionOutDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails1Delete$$
CREATE PROCEDURE RejectionOutDetails1Delete(IN p_rejectionOutDetails1Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_RejectionOutDetails2 WHERE rejectionOutDetails1Id = p_rejectionOutDetails1Id;
  DELETE FROM tbl_RejectionOutDetails1 WHERE rejectionOutDetails1Id = p_rejectionOutDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails1Max$$
CREATE PROCEDURE RejectionOutDetails1Max()
BEGIN
  SELECT IFNULL(MAX(rejectionOutDetails1Id), 0) FROM tbl_RejectionOutDetails1;
END$$

-- The rejection out's lines for the form; batch 'y' when a line was split over batches or
-- go-downs.
DROP PROCEDURE IF EXISTS RejectionOutDetails1ViewByRejectionOutMasterId$$
CREATE PROCEDURE RejectionOutDetails1ViewByRejectionOutMasterId(IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  SELECT d.rejectionOutDetails1Id, d.rejectionOutMasterId, d.receiptDetails1Id, d.productCode, d.qty, d.freeQty, d.rate,
    d.unitId, d.amount, d.extraDate, d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_RejectionOutDetails2 x WHERE x.rejectionOutDetails1Id = d.rejectionOutDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_RejectionOutDetails2 x WHERE x.rejectionOutDetails1Id = d.rejectionOutDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch
  FROM tbl_RejectionOutDetails1 d WHERE d.rejectionOutMasterId = p_rejectionOutMasterId ORDER BY d.rejectionOutDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails2Add$$
CREATE PROCEDURE RejectionOutDetails2Add(
  IN p_rejectionOutDetails1Id VARCHAR(50), IN p_receiptDetails2Id VARCHAR(50), IN p_batchId VARCHAR(50),
  IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5),
  IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  INSERT INTO tbl_RejectionOutDetails2 (rejectionOutDetails1Id, receiptDetails2Id, batchId, godownId, qty, freeQty, rate,
    unitId, amount, extra1, extra2, branchId)
  VALUES (p_rejectionOutDetails1Id, IFNULL(p_receiptDetails2Id, ''), p_batchId, p_godownId, IFNULL(p_qty, 0),
    IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails2Edit$$
CREATE PROCEDURE RejectionOutDetails2Edit(
  IN p_rejectionOutDetails2Id VARCHAR(50), IN p_rejectionOutDetails1Id VARCHAR(50), IN p_receiptDetails2Id VARCHAR(50),
  IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5),
  IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extraDate DATETIME,
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_RejectionOutDetails2 SET rejectionOutDetails1Id = p_rejectionOutDetails1Id,
    receiptDetails2Id = IFNULL(p_receiptDetails2Id, ''), batchId = p_batchId, godownId = p_godownId,
    qty = IFNULL(p_qty, 0), freeQty = IFNULL(p_freeQty, 0), rate = IFNULL(p_rate, 0), unitId = p_unitId,
    amount = IFNULL(p_amount, 0), extraDate = IFNULL(p_extraDate, extraDate), extra1 = p_extra1, extra2 = p_extra2
  WHERE rejectionOutDetails2Id = p_rejectionOutDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails2ViewAll$$
CREATE PROCEDURE RejectionOutDetails2ViewAll()
BEGIN
  SELECT * FROM tbl_RejectionOutDetails2 ORDER BY rejectionOutDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails2View$$
CREATE PROCEDURE RejectionOutDetails2View(IN p_rejectionOutDetails2Id VARCHAR(50))
BEGIN
  SELECT rejectionOutDetails2Id, rejectionOutDetails1Id, receiptDetails2Id, batchId, godownId, qty, freeQty, rate, unitId,
    amount, extraDate, extra1, extra2
  FROM tbl_RejectionOutDetails2 WHERE rejectionOutDetails2Id = p_rejectionOutDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails2Delete$$
CREATE PROCEDURE RejectionOutDetails2Delete(IN p_rejectionOutDetails2Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_RejectionOutDetails2 WHERE rejectionOutDetails2Id = p_rejectionOutDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionOutDetails2Max$$
CREATE PROCEDURE RejectionOutDetails2Max()
BEGIN
  SELECT IFNULL(MAX(rejectionOutDetails2Id), 0) FROM tbl_RejectionOutDetails2;
END$$

-- The rejection out's go-down/batch rows in the form's layout; id is the receipt row it returns
-- (the form saves it back as receiptDetails2Id).
DROP PROCEDURE IF EXISTS RejectionOutDetails2ViewByRejectionOutMasterId$$
CREATE PROCEDURE RejectionOutDetails2ViewByRejectionOutMasterId(IN p_rejectionOutMasterId VARCHAR(50))
BEGIN
  SELECT d1.productCode AS prdCode, CAST(d2.receiptDetails2Id AS CHAR) AS id, CAST(d2.godownId AS CHAR) AS godown,
    IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
    IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd, CAST(d2.qty AS CHAR) AS qty, CAST(d2.freeQty AS CHAR) AS freeQty,
    CAST(d2.unitId AS CHAR) AS unitPerQty, CAST(d2.rate AS CHAR) AS rate, CAST(d2.unitId AS CHAR) AS unitPerRate
  FROM tbl_RejectionOutDetails2 d2
  JOIN tbl_RejectionOutDetails1 d1 ON d1.rejectionOutDetails1Id = d2.rejectionOutDetails1Id
  LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
  WHERE d1.rejectionOutMasterId = p_rejectionOutMasterId ORDER BY d2.rejectionOutDetails2Id;
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Additional cost (AdditionalCostInfo): costs such as freight that frmAdditionalcost adds to a
-- purchase or sales invoice, stored in the base currency.
CREATE TABLE IF NOT EXISTS tbl_AdditionalCost (
  additionalCostId INT AUTO_INCREMENT PRIMARY KEY,
  voucherType VARCHAR(50) NULL,
  voucherNo VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  debit DECIMAL(18,5) NOT NULL DEFAULT 0,
  credit DECIMAL(18,5) NOT NULL DEFAULT 0,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_ac_voucher (voucherType, voucherNo)
);

DELIMITER $$

DROP PROCEDURE IF EXISTS AdditionalCostAdd$$
CREATE PROCEDURE AdditionalCostAdd(
  IN p_voucherType VARCHAR(50), IN p_voucherNo VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_debit DECIMAL(18,5),
  IN p_credit DECIMAL(18,5), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_AdditionalCost (voucherType, voucherNo, ledgerId, debit, credit, branchId, extra1, extra2)
  VALUES (p_voucherType, p_voucherNo, p_ledgerId, IFNULL(p_debit, 0), IFNULL(p_credit, 0), p_branchId, p_extra1, p_extra2);
END$$

-- The voucher's costs (costId, ledgerId, amount) back in the voucher's currency: the stored
-- amount divided by the rate of the invoice's currency conversion.
DROP PROCEDURE IF EXISTS AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion$$
CREATE PROCEDURE AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion(IN p_voucherType VARCHAR(50), IN p_voucherNo VARCHAR(50))
BEGIN
  IF p_voucherType = 'Sales Invoice' THEN
    SELECT a.additionalCostId AS costId, a.ledgerId,
      ROUND((a.debit + a.credit) / IFNULL(NULLIF(cc.rate, 0), 1), 5) AS amount
    FROM tbl_AdditionalCost a
    LEFT JOIN tbl_SalesMaster s ON s.salesMasterId = a.voucherNo
    LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = s.currecyConversionId
    WHERE a.voucherType = p_voucherType AND a.voucherNo = p_voucherNo ORDER BY a.additionalCostId;
  ELSE
    SELECT a.additionalCostId AS costId, a.ledgerId,
      ROUND((a.debit + a.credit) / IFNULL(NULLIF(cc.rate, 0), 1), 5) AS amount
    FROM tbl_AdditionalCost a
    LEFT JOIN tbl_PurchaseMaster p ON p.purchaseMasterId = a.voucherNo
    LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = p.currecyConversionId
    WHERE a.voucherType = p_voucherType AND a.voucherNo = p_voucherNo ORDER BY a.additionalCostId;
  END IF;
END$$

DROP PROCEDURE IF EXISTS AdditionalCostDeleteByVcouherTypeAndVoucherNo$$
CREATE PROCEDURE AdditionalCostDeleteByVcouherTypeAndVoucherNo(IN p_voucherType VARCHAR(50), IN p_voucherNo VARCHAR(50))
BEGIN
  DELETE FROM tbl_AdditionalCost WHERE voucherType = p_voucherType AND voucherNo = p_voucherNo;
END$$

DELIMITER ;
