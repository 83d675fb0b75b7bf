-- Part 5: sales. Tables and procedures of Sales Order, Delivery Note, Rejection In, Sales Invoice,
-- Package Sale, Sales Return and Petty (counter) Sale. Stock postings (tbl_StockPosting), ledger
-- postings, products and ledgers belong to parts 4, 3 and 2 and are only read here.

-- Sales order (SalesOrderMasterInfo, SalesOrderDetails1Info). Columns in the order the View procedures
-- are read by index.
CREATE TABLE IF NOT EXISTS tbl_SalesOrderMaster (
  orderMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  orderNo VARCHAR(50) NULL,
  date DATETIME NULL,
  dueDate DATETIME NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  cancelled TINYINT(1) NOT NULL DEFAULT 0,
  ledgerId VARCHAR(50) NULL,
  pricingLevelId VARCHAR(50) NULL,
  employeeId VARCHAR(50) NULL,
  narration VARCHAR(500) NULL,
  currecyConversionId VARCHAR(50) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_SalesOrderDetails1 (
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
  KEY ix_salesorderdetails1 (orderMasterId)
);

-- Delivery note (DeliveryNoteMasterInfo, DeliveryNoteDetails1Info, ...Details2Info): goods sent to a
-- customer, optionally against a sales order.
CREATE TABLE IF NOT EXISTS tbl_DeliveryNoteMaster (
  deliveryNoteMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  deliverNoteNo VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  orderMasterId VARCHAR(50) NULL,
  pricingLevelId VARCHAR(50) NULL,
  employeeId VARCHAR(50) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  currecyConversionId VARCHAR(50) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  lrNo VARCHAR(250) NULL,
  transportCompany VARCHAR(250) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_DeliveryNoteDetails1 (
  deliveryNoteDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  deliveryNoteMasterId VARCHAR(50) NULL,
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
  KEY ix_deliverynotedetails1 (deliveryNoteMasterId)
);

CREATE TABLE IF NOT EXISTS tbl_DeliveryNoteDetails2 (
  deliveryNoteDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  deliveryNoteDetails1Id VARCHAR(50) NULL,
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
  KEY ix_deliverynotedetails2 (deliveryNoteDetails1Id)
);

-- Rejection in (RejectionInMasterInfo, RejectionInDetails1Info, ...Details2Info): goods of a delivery
-- note the customer sent back.
CREATE TABLE IF NOT EXISTS tbl_RejectionInMaster (
  rejectionInMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  rejectionInNo VARCHAR(50) NULL,
  deliveryNoteMasterId VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  pricingLevelId VARCHAR(50) NULL,
  employeeId VARCHAR(50) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  currecyConversionId VARCHAR(50) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  lrNo VARCHAR(250) NULL,
  transportCompany VARCHAR(250) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_RejectionInDetails1 (
  rejectionInDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  rejectionInMasterId VARCHAR(50) NULL,
  deliveryNoteDetails1Id VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  freeQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_rejectionindetails1 (rejectionInMasterId)
);

CREATE TABLE IF NOT EXISTS tbl_RejectionInDetails2 (
  rejectionInDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  rejectionInDetails1Id VARCHAR(50) NULL,
  deliveryNoteDetails2Id VARCHAR(50) NULL,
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
  KEY ix_rejectionindetails2 (rejectionInDetails1Id)
);

-- Sales invoice and package sale (SalesMasterInfo, SalesDetails1Info, SalesDetails2Info).
CREATE TABLE IF NOT EXISTS tbl_SalesMaster (
  salesMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  invoiceNo VARCHAR(50) NULL,
  date DATETIME NULL,
  creditPeriod INT NOT NULL DEFAULT 0,
  ledgerId VARCHAR(50) NULL,
  pricingLevelId VARCHAR(50) NULL,
  employeeId VARCHAR(50) NULL,
  salesAccount VARCHAR(50) NULL,
  deliveryNoteMasterId VARCHAR(50) NULL,
  orderMasterId VARCHAR(50) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  customerName VARCHAR(250) NULL,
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
  lrNo VARCHAR(250) NULL,
  transportCompany VARCHAR(250) NULL,
  packageSale TINYINT(1) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_SalesDetails1 (
  salesDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  salesMasterId VARCHAR(50) NULL,
  deliveryNoteDetails1Id VARCHAR(50) NULL,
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
  packageSaleId VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_salesdetails1 (salesMasterId)
);

CREATE TABLE IF NOT EXISTS tbl_SalesDetails2 (
  salesDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  salesDetails1Id VARCHAR(50) NULL,
  deliveryNoteDetails2Id VARCHAR(50) NULL,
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
  KEY ix_salesdetails2 (salesDetails1Id)
);

-- Sales return (SalesReturnMasterInfo, SalesReturnDetails1Info, ...Details2Info): goods of a sales
-- invoice taken back.
CREATE TABLE IF NOT EXISTS tbl_SalesReturnMaster (
  returnMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  returnNo VARCHAR(50) NULL,
  date DATETIME NULL,
  salesMasterId VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  salesAccount VARCHAR(50) NULL,
  pricingLevelId VARCHAR(50) NULL,
  employeeId VARCHAR(50) NULL,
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
  lrNo VARCHAR(250) NULL,
  transportCompany VARCHAR(250) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_SalesReturnDetails1 (
  returnDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  returnMasterId VARCHAR(50) NULL,
  salesDetails1Id VARCHAR(50) NULL,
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
  KEY ix_salesreturndetails1 (returnMasterId)
);

CREATE TABLE IF NOT EXISTS tbl_SalesReturnDetails2 (
  returnDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  returnDetails1Id VARCHAR(50) NULL,
  salesDetails2Id VARCHAR(50) NULL,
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
  KEY ix_salesreturndetails2 (returnDetails1Id)
);

-- Petty (counter) sale (CounterSaleMasterInfo, CounterSaleDetails1Info): a cash sale without party.
CREATE TABLE IF NOT EXISTS tbl_CounterSaleMaster (
  counterMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  counterSaleNo VARCHAR(50) NULL,
  date DATETIME NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  postedAccount TINYINT(1) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS tbl_CounterSaleDetails1 (
  counterDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  counterMasterId VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  godownId VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  branchId VARCHAR(50) NULL,
  KEY ix_countersaledetails1 (counterMasterId)
);

-- Package sale (PackageSaleInfo): one row a package product sold in a sales invoice; its component
-- lines in tbl_SalesDetails1 carry its id.
CREATE TABLE IF NOT EXISTS tbl_PackageSale (
  packageSaleId INT AUTO_INCREMENT PRIMARY KEY,
  salesMasterId VARCHAR(50) NULL,
  productCode VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  KEY ix_packagesale (salesMasterId)
);

-- Components of a package product (ComponentsSettingsSP): one row a component (rowMaterial, a product code)
-- of the product details row productDetailsId; Package Sales adds a line for each.
CREATE TABLE IF NOT EXISTS tbl_ComponentsSettings (
  componentId INT AUTO_INCREMENT PRIMARY KEY,
  productDetailsId VARCHAR(50) NOT NULL,
  rowMaterial VARCHAR(50) NOT NULL,
  KEY ix_componentssettings (productDetailsId)
);
DELIMITER $$

DROP PROCEDURE IF EXISTS SalesOrderMasterAdd$$
CREATE PROCEDURE SalesOrderMasterAdd(IN p_orderNo VARCHAR(500), IN p_date DATETIME, IN p_dueDate DATETIME, IN p_optional TINYINT(1), IN p_cancelled TINYINT(1), IN p_ledgerId VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_yearId VARCHAR(500))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_orderNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_SalesOrderMaster WHERE orderNo = v_no AND (p_branchId IS NULL OR branchId = p_branchId)) THEN
    SELECT CAST(IFNULL(MAX(orderMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_SalesOrderMaster;
  END IF;
  INSERT INTO tbl_SalesOrderMaster (voucherNo, orderNo, suffixPrefixId, date, dueDate, optional, cancelled, ledgerId, pricingLevelId, employeeId, narration, currecyConversionId, totalAmount, userId, branchId, extra1, extra2, yearId)
  VALUES (v_no, v_no, '', p_date, p_dueDate, IFNULL(p_optional, 0), IFNULL(p_cancelled, 0), p_ledgerId, p_pricingLevelId, p_employeeId, p_narration, p_currecyConversionId, IFNULL(p_totalAmount, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS orderMasterId, v_no AS orderNo;
END$$

DROP PROCEDURE IF EXISTS SalesOrderMasterEdit$$
CREATE PROCEDURE SalesOrderMasterEdit(IN p_orderMasterId VARCHAR(500), IN p_orderNo VARCHAR(500), IN p_date DATETIME, IN p_dueDate DATETIME, IN p_optional TINYINT(1), IN p_cancelled TINYINT(1), IN p_ledgerId VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_SalesOrderMaster SET orderNo = p_orderNo,
    date = p_date,
    dueDate = p_dueDate,
    optional = IFNULL(p_optional, 0),
    cancelled = IFNULL(p_cancelled, 0),
    ledgerId = p_ledgerId,
    pricingLevelId = p_pricingLevelId,
    employeeId = p_employeeId,
    narration = p_narration,
    currecyConversionId = p_currecyConversionId,
    totalAmount = IFNULL(p_totalAmount, 0),
    userId = p_userId,
    branchId = p_branchId,
    extra1 = p_extra1,
    extra2 = p_extra2,
    voucherNo = p_orderNo
  WHERE orderMasterId = p_orderMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesOrderMasterViewAll$$
CREATE PROCEDURE SalesOrderMasterViewAll()
BEGIN
  SELECT orderMasterId, voucherNo, orderNo, date, dueDate, optional, cancelled, ledgerId, pricingLevelId, employeeId, narration, currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, extraDate, extra1, extra2 FROM tbl_SalesOrderMaster ORDER BY orderMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesOrderMasterMax$$
CREATE PROCEDURE SalesOrderMasterMax()
BEGIN
  SELECT IFNULL(MAX(orderMasterId), 0) FROM tbl_SalesOrderMaster;
END$$

DROP PROCEDURE IF EXISTS SalesOrderMasterView$$
CREATE PROCEDURE SalesOrderMasterView(IN p_orderMasterId VARCHAR(500))
BEGIN
  SELECT orderMasterId, voucherNo, orderNo, date, dueDate, optional, cancelled, ledgerId, pricingLevelId, employeeId, narration, currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, extraDate, extra1, extra2
  FROM tbl_SalesOrderMaster WHERE orderMasterId = p_orderMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesOrderDetails1Add$$
CREATE PROCEDURE SalesOrderDetails1Add(IN p_orderMasterId VARCHAR(500), IN p_productCode VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  INSERT INTO tbl_SalesOrderDetails1 (orderMasterId, productCode, qty, freeQty, rate, unitId, amount, extra1, extra2)
  VALUES (p_orderMasterId, p_productCode, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS SalesOrderDetails1Edit$$
CREATE PROCEDURE SalesOrderDetails1Edit(IN p_orderDetails1Id VARCHAR(500), IN p_orderMasterId VARCHAR(500), IN p_productCode VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_SalesOrderDetails1 SET orderMasterId = p_orderMasterId,
    productCode = p_productCode,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    amount = IFNULL(p_amount, 0),
    extra1 = p_extra1,
    extra2 = p_extra2
  WHERE orderDetails1Id = p_orderDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesOrderDetails1ViewAll$$
CREATE PROCEDURE SalesOrderDetails1ViewAll()
BEGIN
  SELECT orderDetails1Id, orderMasterId, productCode, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_SalesOrderDetails1 ORDER BY orderDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesOrderDetails1Max$$
CREATE PROCEDURE SalesOrderDetails1Max()
BEGIN
  SELECT IFNULL(MAX(orderDetails1Id), 0) FROM tbl_SalesOrderDetails1;
END$$

DROP PROCEDURE IF EXISTS SalesOrderDetails1View$$
CREATE PROCEDURE SalesOrderDetails1View(IN p_orderDetails1Id VARCHAR(500))
BEGIN
  SELECT orderDetails1Id, orderMasterId, productCode, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2
  FROM tbl_SalesOrderDetails1 WHERE orderDetails1Id = p_orderDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesOrderDetails1Delete$$
CREATE PROCEDURE SalesOrderDetails1Delete(IN p_orderDetails1Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_SalesOrderDetails1 WHERE orderDetails1Id = p_orderDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteMasterAdd$$
CREATE PROCEDURE DeliveryNoteMasterAdd(IN p_deliverNoteNo VARCHAR(500), IN p_date DATETIME, IN p_ledgerId VARCHAR(500), IN p_orderMasterId VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_lrNo VARCHAR(500), IN p_TransportCompany VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_yearId VARCHAR(500))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_deliverNoteNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_DeliveryNoteMaster WHERE deliverNoteNo = v_no AND (p_branchId IS NULL OR branchId = p_branchId)) THEN
    SELECT CAST(IFNULL(MAX(deliveryNoteMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_DeliveryNoteMaster;
  END IF;
  INSERT INTO tbl_DeliveryNoteMaster (voucherNo, deliverNoteNo, suffixPrefixId, date, ledgerId, orderMasterId, pricingLevelId, employeeId, optional, narration, currecyConversionId, totalAmount, userId, branchId, lrNo, transportCompany, extra1, extra2, yearId)
  VALUES (v_no, v_no, '', p_date, p_ledgerId, p_orderMasterId, p_pricingLevelId, p_employeeId, IFNULL(p_optional, 0), p_narration, p_currecyConversionId, IFNULL(p_totalAmount, 0), p_userId, p_branchId, p_lrNo, p_TransportCompany, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS deliveryNoteMasterId, v_no AS deliverNoteNo;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteMasterEdit$$
CREATE PROCEDURE DeliveryNoteMasterEdit(IN p_deliveryNoteMasterId VARCHAR(500), IN p_deliverNoteNo VARCHAR(500), IN p_date DATETIME, IN p_ledgerId VARCHAR(500), IN p_orderMasterId VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_lrNo VARCHAR(500), IN p_TransportCompany VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_DeliveryNoteMaster SET deliverNoteNo = p_deliverNoteNo,
    date = p_date,
    ledgerId = p_ledgerId,
    orderMasterId = p_orderMasterId,
    pricingLevelId = p_pricingLevelId,
    employeeId = p_employeeId,
    optional = IFNULL(p_optional, 0),
    narration = p_narration,
    currecyConversionId = p_currecyConversionId,
    totalAmount = IFNULL(p_totalAmount, 0),
    userId = p_userId,
    branchId = p_branchId,
    lrNo = p_lrNo,
    transportCompany = p_TransportCompany,
    extra1 = p_extra1,
    extra2 = p_extra2,
    voucherNo = p_deliverNoteNo
  WHERE deliveryNoteMasterId = p_deliveryNoteMasterId;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteMasterViewAll$$
CREATE PROCEDURE DeliveryNoteMasterViewAll()
BEGIN
  SELECT deliveryNoteMasterId, voucherNo, deliverNoteNo, date, ledgerId, orderMasterId, pricingLevelId, employeeId, optional, narration, currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2 FROM tbl_DeliveryNoteMaster ORDER BY deliveryNoteMasterId;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteMasterMax$$
CREATE PROCEDURE DeliveryNoteMasterMax()
BEGIN
  SELECT IFNULL(MAX(deliveryNoteMasterId), 0) FROM tbl_DeliveryNoteMaster;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteMasterView$$
CREATE PROCEDURE DeliveryNoteMasterView(IN p_deliveryNoteMasterId VARCHAR(500))
BEGIN
  SELECT deliveryNoteMasterId, voucherNo, deliverNoteNo, date, ledgerId, orderMasterId, pricingLevelId, employeeId, optional, narration, currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2
  FROM tbl_DeliveryNoteMaster WHERE deliveryNoteMasterId = p_deliveryNoteMasterId;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails1Add$$
CREATE PROCEDURE DeliveryNoteDetails1Add(IN p_deliveryNoteMasterId VARCHAR(500), IN p_productCode VARCHAR(500), IN p_orderDetails1Id VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  INSERT INTO tbl_DeliveryNoteDetails1 (deliveryNoteMasterId, productCode, orderDetails1Id, qty, freeQty, rate, unitId, amount, extra1, extra2)
  VALUES (p_deliveryNoteMasterId, p_productCode, p_orderDetails1Id, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID() AS deliveryNoteDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails1Edit$$
CREATE PROCEDURE DeliveryNoteDetails1Edit(IN p_deliveryNoteDetails1Id VARCHAR(500), IN p_deliveryNoteMasterId VARCHAR(500), IN p_productCode VARCHAR(500), IN p_orderDetails1Id VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_DeliveryNoteDetails1 SET deliveryNoteMasterId = p_deliveryNoteMasterId,
    productCode = p_productCode,
    orderDetails1Id = p_orderDetails1Id,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    amount = IFNULL(p_amount, 0),
    extra1 = p_extra1,
    extra2 = p_extra2
  WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails1ViewAll$$
CREATE PROCEDURE DeliveryNoteDetails1ViewAll()
BEGIN
  SELECT deliveryNoteDetails1Id, deliveryNoteMasterId, productCode, orderDetails1Id, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_DeliveryNoteDetails1 ORDER BY deliveryNoteDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails1Max$$
CREATE PROCEDURE DeliveryNoteDetails1Max()
BEGIN
  SELECT IFNULL(MAX(deliveryNoteDetails1Id), 0) FROM tbl_DeliveryNoteDetails1;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails1View$$
CREATE PROCEDURE DeliveryNoteDetails1View(IN p_deliveryNoteDetails1Id VARCHAR(500))
BEGIN
  SELECT deliveryNoteDetails1Id, deliveryNoteMasterId, productCode, orderDetails1Id, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2
  FROM tbl_DeliveryNoteDetails1 WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails1Delete$$
CREATE PROCEDURE DeliveryNoteDetails1Delete(IN p_deliveryNoteDetails1Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_DeliveryNoteDetails1 WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails2Add$$
CREATE PROCEDURE DeliveryNoteDetails2Add(IN p_deliveryNoteDetails1Id VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_branchId VARCHAR(500))
BEGIN
  INSERT INTO tbl_DeliveryNoteDetails2 (deliveryNoteDetails1Id, batchId, godownId, qty, freeQty, rate, unitId, amount, extra1, extra2, branchId)
  VALUES (p_deliveryNoteDetails1Id, p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails2Edit$$
CREATE PROCEDURE DeliveryNoteDetails2Edit(IN p_deliveryNoteDetails2Id VARCHAR(500), IN p_deliveryNoteDetails1Id VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_branchId VARCHAR(500))
BEGIN
  UPDATE tbl_DeliveryNoteDetails2 SET deliveryNoteDetails1Id = p_deliveryNoteDetails1Id,
    batchId = p_batchId,
    godownId = p_godownId,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    amount = IFNULL(p_amount, 0),
    extra1 = p_extra1,
    extra2 = p_extra2,
    branchId = p_branchId
  WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails2ViewAll$$
CREATE PROCEDURE DeliveryNoteDetails2ViewAll()
BEGIN
  SELECT deliveryNoteDetails2Id, deliveryNoteDetails1Id, batchId, godownId, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2, branchId FROM tbl_DeliveryNoteDetails2 ORDER BY deliveryNoteDetails2Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails2Max$$
CREATE PROCEDURE DeliveryNoteDetails2Max()
BEGIN
  SELECT IFNULL(MAX(deliveryNoteDetails2Id), 0) FROM tbl_DeliveryNoteDetails2;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails2View$$
CREATE PROCEDURE DeliveryNoteDetails2View(IN p_deliveryNoteDetails2Id VARCHAR(500))
BEGIN
  SELECT deliveryNoteDetails2Id, deliveryNoteDetails1Id, batchId, godownId, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2, branchId
  FROM tbl_DeliveryNoteDetails2 WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails2Delete$$
CREATE PROCEDURE DeliveryNoteDetails2Delete(IN p_deliveryNoteDetails2Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_DeliveryNoteDetails2 WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInMasterAdd$$
CREATE PROCEDURE RejectionInMasterAdd(IN p_rejectionInNo VARCHAR(500), IN p_deliveryNoteMasterId VARCHAR(500), IN p_date DATETIME, IN p_ledgerId VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_lrNo VARCHAR(500), IN p_TransportCompany VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_yearId VARCHAR(500))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_rejectionInNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_RejectionInMaster WHERE rejectionInNo = v_no AND (p_branchId IS NULL OR branchId = p_branchId)) THEN
    SELECT CAST(IFNULL(MAX(rejectionInMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_RejectionInMaster;
  END IF;
  INSERT INTO tbl_RejectionInMaster (voucherNo, rejectionInNo, suffixPrefixId, deliveryNoteMasterId, date, ledgerId, pricingLevelId, employeeId, optional, narration, currecyConversionId, totalAmount, userId, branchId, lrNo, transportCompany, extra1, extra2, yearId)
  VALUES (v_no, v_no, '', p_deliveryNoteMasterId, p_date, p_ledgerId, p_pricingLevelId, p_employeeId, IFNULL(p_optional, 0), p_narration, p_currecyConversionId, IFNULL(p_totalAmount, 0), p_userId, p_branchId, p_lrNo, p_TransportCompany, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS rejectionInMasterId, v_no AS rejectionInNo;
END$$

DROP PROCEDURE IF EXISTS RejectionInMasterEdit$$
CREATE PROCEDURE RejectionInMasterEdit(IN p_rejectionInMasterId VARCHAR(500), IN p_rejectionInNo VARCHAR(500), IN p_deliveryNoteMasterId VARCHAR(500), IN p_date DATETIME, IN p_ledgerId VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_lrNo VARCHAR(500), IN p_TransportCompany VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_RejectionInMaster SET rejectionInNo = p_rejectionInNo,
    deliveryNoteMasterId = p_deliveryNoteMasterId,
    date = p_date,
    ledgerId = p_ledgerId,
    pricingLevelId = p_pricingLevelId,
    employeeId = p_employeeId,
    optional = IFNULL(p_optional, 0),
    narration = p_narration,
    currecyConversionId = p_currecyConversionId,
    totalAmount = IFNULL(p_totalAmount, 0),
    userId = p_userId,
    branchId = p_branchId,
    lrNo = p_lrNo,
    transportCompany = p_TransportCompany,
    extra1 = p_extra1,
    extra2 = p_extra2,
    voucherNo = p_rejectionInNo
  WHERE rejectionInMasterId = p_rejectionInMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionInMasterViewAll$$
CREATE PROCEDURE RejectionInMasterViewAll()
BEGIN
  SELECT rejectionInMasterId, voucherNo, rejectionInNo, deliveryNoteMasterId, date, ledgerId, pricingLevelId, employeeId, optional, narration, currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2 FROM tbl_RejectionInMaster ORDER BY rejectionInMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionInMasterMax$$
CREATE PROCEDURE RejectionInMasterMax()
BEGIN
  SELECT IFNULL(MAX(rejectionInMasterId), 0) FROM tbl_RejectionInMaster;
END$$

DROP PROCEDURE IF EXISTS RejectionInMasterView$$
CREATE PROCEDURE RejectionInMasterView(IN p_rejectionInMasterId VARCHAR(500))
BEGIN
  SELECT rejectionInMasterId, voucherNo, rejectionInNo, deliveryNoteMasterId, date, ledgerId, pricingLevelId, employeeId, optional, narration, currecyConversionId, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2
  FROM tbl_RejectionInMaster WHERE rejectionInMasterId = p_rejectionInMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails1Add$$
CREATE PROCEDURE RejectionInDetails1Add(IN p_rejectionInMasterId VARCHAR(500), IN p_deliveryNoteDetails1Id VARCHAR(500), IN p_productCode VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  INSERT INTO tbl_RejectionInDetails1 (rejectionInMasterId, deliveryNoteDetails1Id, productCode, qty, freeQty, rate, unitId, amount, extra1, extra2)
  VALUES (p_rejectionInMasterId, p_deliveryNoteDetails1Id, p_productCode, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID() AS rejectionInDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails1Edit$$
CREATE PROCEDURE RejectionInDetails1Edit(IN p_rejectionInDetails1Id VARCHAR(500), IN p_rejectionInMasterId VARCHAR(500), IN p_deliveryNoteDetails1Id VARCHAR(500), IN p_productCode VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_RejectionInDetails1 SET rejectionInMasterId = p_rejectionInMasterId,
    deliveryNoteDetails1Id = p_deliveryNoteDetails1Id,
    productCode = p_productCode,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    amount = IFNULL(p_amount, 0),
    extra1 = p_extra1,
    extra2 = p_extra2
  WHERE rejectionInDetails1Id = p_rejectionInDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails1ViewAll$$
CREATE PROCEDURE RejectionInDetails1ViewAll()
BEGIN
  SELECT rejectionInDetails1Id, rejectionInMasterId, deliveryNoteDetails1Id, productCode, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_RejectionInDetails1 ORDER BY rejectionInDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails1Max$$
CREATE PROCEDURE RejectionInDetails1Max()
BEGIN
  SELECT IFNULL(MAX(rejectionInDetails1Id), 0) FROM tbl_RejectionInDetails1;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails1View$$
CREATE PROCEDURE RejectionInDetails1View(IN p_rejectionInDetails1Id VARCHAR(500))
BEGIN
  SELECT rejectionInDetails1Id, rejectionInMasterId, deliveryNoteDetails1Id, productCode, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2
  FROM tbl_RejectionInDetails1 WHERE rejectionInDetails1Id = p_rejectionInDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails1Delete$$
CREATE PROCEDURE RejectionInDetails1Delete(IN p_rejectionInDetails1Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_RejectionInDetails1 WHERE rejectionInDetails1Id = p_rejectionInDetails1Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails2Add$$
CREATE PROCEDURE RejectionInDetails2Add(IN p_rejectionInDetails1Id VARCHAR(500), IN p_deliveryNoteDetails2Id VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_branchId VARCHAR(500))
BEGIN
  INSERT INTO tbl_RejectionInDetails2 (rejectionInDetails1Id, deliveryNoteDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, amount, extra1, extra2, branchId)
  VALUES (p_rejectionInDetails1Id, p_deliveryNoteDetails2Id, p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails2Edit$$
CREATE PROCEDURE RejectionInDetails2Edit(IN p_rejectionInDetails2Id VARCHAR(500), IN p_rejectionInDetails1Id VARCHAR(500), IN p_deliveryNoteDetails2Id VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extraDate DATETIME, IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_RejectionInDetails2 SET rejectionInDetails1Id = p_rejectionInDetails1Id,
    deliveryNoteDetails2Id = p_deliveryNoteDetails2Id,
    batchId = p_batchId,
    godownId = p_godownId,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    amount = IFNULL(p_amount, 0),
    extraDate = IFNULL(p_extraDate, CURRENT_TIMESTAMP),
    extra1 = p_extra1,
    extra2 = p_extra2
  WHERE rejectionInDetails2Id = p_rejectionInDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails2ViewAll$$
CREATE PROCEDURE RejectionInDetails2ViewAll()
BEGIN
  SELECT rejectionInDetails2Id, rejectionInDetails1Id, deliveryNoteDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2, branchId FROM tbl_RejectionInDetails2 ORDER BY rejectionInDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails2Max$$
CREATE PROCEDURE RejectionInDetails2Max()
BEGIN
  SELECT IFNULL(MAX(rejectionInDetails2Id), 0) FROM tbl_RejectionInDetails2;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails2View$$
CREATE PROCEDURE RejectionInDetails2View(IN p_rejectionInDetails2Id VARCHAR(500))
BEGIN
  SELECT rejectionInDetails2Id, rejectionInDetails1Id, deliveryNoteDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, amount, extraDate, extra1, extra2, branchId
  FROM tbl_RejectionInDetails2 WHERE rejectionInDetails2Id = p_rejectionInDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails2Delete$$
CREATE PROCEDURE RejectionInDetails2Delete(IN p_rejectionInDetails2Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_RejectionInDetails2 WHERE rejectionInDetails2Id = p_rejectionInDetails2Id;
END$$

DROP PROCEDURE IF EXISTS SalesMasterAdd$$
CREATE PROCEDURE SalesMasterAdd(IN p_invoiceNo VARCHAR(500), IN p_date DATETIME, IN p_creditPeriod INT, IN p_ledgerId VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_salesAccount VARCHAR(500), IN p_deliveryNoteMasterId VARCHAR(500), IN p_orderMasterId VARCHAR(500), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_customerName VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_taxType VARCHAR(500), IN p_taxId1 VARCHAR(500), IN p_taxId2 VARCHAR(500), IN p_taxAmount1 DECIMAL(18,5), IN p_taxAmount2 DECIMAL(18,5), IN p_totalTax DECIMAL(18,5), IN p_additionalCost DECIMAL(18,5), IN p_billDiscount DECIMAL(18,5), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_lrNo VARCHAR(500), IN p_transportCompany VARCHAR(500), IN p_packageSale TINYINT(1), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_yearId VARCHAR(500))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_invoiceNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_SalesMaster WHERE invoiceNo = v_no AND (p_branchId IS NULL OR branchId = p_branchId)) THEN
    SELECT CAST(IFNULL(MAX(salesMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_SalesMaster;
  END IF;
  INSERT INTO tbl_SalesMaster (voucherNo, invoiceNo, suffixPrefixId, date, creditPeriod, ledgerId, pricingLevelId, employeeId, salesAccount, deliveryNoteMasterId, orderMasterId, optional, narration, customerName, currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount, totalAmount, userId, branchId, lrNo, transportCompany, packageSale, extra1, extra2, yearId)
  VALUES (v_no, v_no, '', p_date, IFNULL(p_creditPeriod, 0), p_ledgerId, p_pricingLevelId, p_employeeId, p_salesAccount, p_deliveryNoteMasterId, p_orderMasterId, IFNULL(p_optional, 0), p_narration, p_customerName, p_currecyConversionId, p_taxType, p_taxId1, p_taxId2, IFNULL(p_taxAmount1, 0), IFNULL(p_taxAmount2, 0), IFNULL(p_totalTax, 0), IFNULL(p_additionalCost, 0), IFNULL(p_billDiscount, 0), IFNULL(p_totalAmount, 0), p_userId, p_branchId, p_lrNo, p_transportCompany, IFNULL(p_packageSale, 0), p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS salesMasterId, v_no AS invoiceNo;
END$$

DROP PROCEDURE IF EXISTS SalesMasterEdit$$
CREATE PROCEDURE SalesMasterEdit(IN p_salesMasterId VARCHAR(500), IN p_invoiceNo VARCHAR(500), IN p_date DATETIME, IN p_creditPeriod INT, IN p_ledgerId VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_salesAccount VARCHAR(500), IN p_deliveryNoteMasterId VARCHAR(500), IN p_orderMasterId VARCHAR(500), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_customerName VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_taxType VARCHAR(500), IN p_taxId1 VARCHAR(500), IN p_taxId2 VARCHAR(500), IN p_taxAmount1 DECIMAL(18,5), IN p_taxAmount2 DECIMAL(18,5), IN p_totalTax DECIMAL(18,5), IN p_additionalCost DECIMAL(18,5), IN p_billDiscount DECIMAL(18,5), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_lrNo VARCHAR(500), IN p_transportCompany VARCHAR(500), IN p_packageSale TINYINT(1), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_SalesMaster SET invoiceNo = p_invoiceNo,
    date = p_date,
    creditPeriod = IFNULL(p_creditPeriod, 0),
    ledgerId = p_ledgerId,
    pricingLevelId = p_pricingLevelId,
    employeeId = p_employeeId,
    salesAccount = p_salesAccount,
    deliveryNoteMasterId = p_deliveryNoteMasterId,
    orderMasterId = p_orderMasterId,
    optional = IFNULL(p_optional, 0),
    narration = p_narration,
    customerName = p_customerName,
    currecyConversionId = p_currecyConversionId,
    taxType = p_taxType,
    taxId1 = p_taxId1,
    taxId2 = p_taxId2,
    taxAmount1 = IFNULL(p_taxAmount1, 0),
    taxAmount2 = IFNULL(p_taxAmount2, 0),
    totalTax = IFNULL(p_totalTax, 0),
    additionalCost = IFNULL(p_additionalCost, 0),
    billDiscount = IFNULL(p_billDiscount, 0),
    totalAmount = IFNULL(p_totalAmount, 0),
    userId = p_userId,
    branchId = p_branchId,
    lrNo = p_lrNo,
    transportCompany = p_transportCompany,
    packageSale = IFNULL(p_packageSale, 0),
    extra1 = p_extra1,
    extra2 = p_extra2,
    voucherNo = p_invoiceNo
  WHERE salesMasterId = p_salesMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesMasterViewAll$$
CREATE PROCEDURE SalesMasterViewAll()
BEGIN
  SELECT salesMasterId, voucherNo, invoiceNo, date, creditPeriod, ledgerId, pricingLevelId, employeeId, salesAccount, deliveryNoteMasterId, orderMasterId, optional, narration, customerName, currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, packageSale, extraDate, extra1, extra2 FROM tbl_SalesMaster ORDER BY salesMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesMasterMax$$
CREATE PROCEDURE SalesMasterMax()
BEGIN
  SELECT IFNULL(MAX(salesMasterId), 0) FROM tbl_SalesMaster;
END$$

DROP PROCEDURE IF EXISTS SalesMasterView$$
CREATE PROCEDURE SalesMasterView(IN p_salesMasterId VARCHAR(500))
BEGIN
  SELECT salesMasterId, voucherNo, invoiceNo, date, creditPeriod, ledgerId, pricingLevelId, employeeId, salesAccount, deliveryNoteMasterId, orderMasterId, optional, narration, customerName, currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, packageSale, extraDate, extra1, extra2
  FROM tbl_SalesMaster WHERE salesMasterId = p_salesMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesDetails1Add$$
CREATE PROCEDURE SalesDetails1Add(IN p_salesMasterId VARCHAR(500), IN p_deliveryNoteDetails1Id VARCHAR(500), IN p_orderDetails1Id VARCHAR(500), IN p_productCode VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_discountPercentage DECIMAL(18,5), IN p_taxId VARCHAR(500), IN p_taxType VARCHAR(500), IN p_taxAmount DECIMAL(18,5), IN p_grossAmount DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_packageSaleId VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  INSERT INTO tbl_SalesDetails1 (salesMasterId, deliveryNoteDetails1Id, orderDetails1Id, productCode, qty, freeQty, rate, unitId, discountPercentage, taxId, taxType, taxAmount, grossAmount, netAmount, amount, packageSaleId, extra1, extra2)
  VALUES (p_salesMasterId, p_deliveryNoteDetails1Id, p_orderDetails1Id, p_productCode, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_discountPercentage, 0), p_taxId, p_taxType, IFNULL(p_taxAmount, 0), IFNULL(p_grossAmount, 0), IFNULL(p_netAmount, 0), IFNULL(p_amount, 0), p_packageSaleId, p_extra1, p_extra2);
  SELECT LAST_INSERT_ID() AS salesDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesDetails1Edit$$
CREATE PROCEDURE SalesDetails1Edit(IN p_salesDetails1Id VARCHAR(500), IN p_salesMasterId VARCHAR(500), IN p_deliveryNoteDetails1Id VARCHAR(500), IN p_orderDetails1Id VARCHAR(500), IN p_productCode VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_discountPercentage DECIMAL(18,5), IN p_taxId VARCHAR(500), IN p_taxType VARCHAR(500), IN p_taxAmount DECIMAL(18,5), IN p_grossAmount DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_SalesDetails1 SET salesMasterId = p_salesMasterId,
    deliveryNoteDetails1Id = p_deliveryNoteDetails1Id,
    orderDetails1Id = p_orderDetails1Id,
    productCode = p_productCode,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    discountPercentage = IFNULL(p_discountPercentage, 0),
    taxId = p_taxId,
    taxType = p_taxType,
    taxAmount = IFNULL(p_taxAmount, 0),
    grossAmount = IFNULL(p_grossAmount, 0),
    netAmount = IFNULL(p_netAmount, 0),
    amount = IFNULL(p_amount, 0),
    extra1 = p_extra1,
    extra2 = p_extra2
  WHERE salesDetails1Id = p_salesDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesDetails1ViewAll$$
CREATE PROCEDURE SalesDetails1ViewAll()
BEGIN
  SELECT salesDetails1Id, salesMasterId, deliveryNoteDetails1Id, orderDetails1Id, productCode, qty, freeQty, rate, unitId, discountPercentage, taxId, taxType, taxAmount, grossAmount, netAmount, amount, packageSaleId, extraDate, extra1, extra2 FROM tbl_SalesDetails1 ORDER BY salesDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesDetails1Max$$
CREATE PROCEDURE SalesDetails1Max()
BEGIN
  SELECT IFNULL(MAX(salesDetails1Id), 0) FROM tbl_SalesDetails1;
END$$

DROP PROCEDURE IF EXISTS SalesDetails1View$$
CREATE PROCEDURE SalesDetails1View(IN p_salesDetails1Id VARCHAR(500))
BEGIN
  SELECT salesDetails1Id, salesMasterId, deliveryNoteDetails1Id, orderDetails1Id, productCode, qty, freeQty, rate, unitId, discountPercentage, taxId, taxType, taxAmount, grossAmount, netAmount, amount, packageSaleId, extraDate, extra1, extra2
  FROM tbl_SalesDetails1 WHERE salesDetails1Id = p_salesDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesDetails1Delete$$
CREATE PROCEDURE SalesDetails1Delete(IN p_salesDetails1Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_SalesDetails1 WHERE salesDetails1Id = p_salesDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesDetails2Add$$
CREATE PROCEDURE SalesDetails2Add(IN p_salesDetails1Id VARCHAR(500), IN p_deliveryNoteDetails2Id VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_discountPercentage DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_branchId VARCHAR(500))
BEGIN
  INSERT INTO tbl_SalesDetails2 (salesDetails1Id, deliveryNoteDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, discountPercentage, netAmount, amount, extra1, extra2, branchId)
  VALUES (p_salesDetails1Id, p_deliveryNoteDetails2Id, p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_discountPercentage, 0), IFNULL(p_netAmount, 0), IFNULL(p_amount, 0), p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS SalesDetails2Edit$$
CREATE PROCEDURE SalesDetails2Edit(IN p_salesDetails2Id VARCHAR(500), IN p_salesDetails1Id VARCHAR(500), IN p_deliveryNoteDetails2Id VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_discountPercentage DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_branchId VARCHAR(500))
BEGIN
  UPDATE tbl_SalesDetails2 SET salesDetails1Id = p_salesDetails1Id,
    deliveryNoteDetails2Id = p_deliveryNoteDetails2Id,
    batchId = p_batchId,
    godownId = p_godownId,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    discountPercentage = IFNULL(p_discountPercentage, 0),
    netAmount = IFNULL(p_netAmount, 0),
    amount = IFNULL(p_amount, 0),
    extra1 = p_extra1,
    extra2 = p_extra2,
    branchId = p_branchId
  WHERE salesDetails2Id = p_salesDetails2Id;
END$$

DROP PROCEDURE IF EXISTS SalesDetails2ViewAll$$
CREATE PROCEDURE SalesDetails2ViewAll()
BEGIN
  SELECT salesDetails2Id, salesDetails1Id, deliveryNoteDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, discountPercentage, netAmount, amount, extraDate, extra1, extra2, branchId FROM tbl_SalesDetails2 ORDER BY salesDetails2Id;
END$$

DROP PROCEDURE IF EXISTS SalesDetails2Max$$
CREATE PROCEDURE SalesDetails2Max()
BEGIN
  SELECT IFNULL(MAX(salesDetails2Id), 0) FROM tbl_SalesDetails2;
END$$

DROP PROCEDURE IF EXISTS SalesDetails2View$$
CREATE PROCEDURE SalesDetails2View(IN p_salesDetails2Id VARCHAR(500))
BEGIN
  SELECT salesDetails2Id, salesDetails1Id, deliveryNoteDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, discountPercentage, netAmount, amount, extraDate, extra1, extra2, branchId
  FROM tbl_SalesDetails2 WHERE salesDetails2Id = p_salesDetails2Id;
END$$

DROP PROCEDURE IF EXISTS SalesDetails2Delete$$
CREATE PROCEDURE SalesDetails2Delete(IN p_salesDetails2Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_SalesDetails2 WHERE salesDetails2Id = p_salesDetails2Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnMasterAdd$$
CREATE PROCEDURE SalesReturnMasterAdd(IN p_returnNo VARCHAR(500), IN p_date DATETIME, IN p_salesMasterId VARCHAR(500), IN p_ledgerId VARCHAR(500), IN p_salesAccount VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_taxType VARCHAR(500), IN p_taxId1 VARCHAR(500), IN p_taxId2 VARCHAR(500), IN p_taxAmount1 DECIMAL(18,5), IN p_taxAmount2 DECIMAL(18,5), IN p_totalTax DECIMAL(18,5), IN p_additionalCost DECIMAL(18,5), IN p_billDiscount DECIMAL(18,5), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_lrNo VARCHAR(500), IN p_TransportCompany VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_yearId VARCHAR(500))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_returnNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_SalesReturnMaster WHERE returnNo = v_no AND (p_branchId IS NULL OR branchId = p_branchId)) THEN
    SELECT CAST(IFNULL(MAX(returnMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_SalesReturnMaster;
  END IF;
  INSERT INTO tbl_SalesReturnMaster (voucherNo, returnNo, suffixPrefixId, date, salesMasterId, ledgerId, salesAccount, pricingLevelId, employeeId, optional, narration, currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount, totalAmount, userId, branchId, lrNo, transportCompany, extra1, extra2, yearId)
  VALUES (v_no, v_no, '', p_date, p_salesMasterId, p_ledgerId, p_salesAccount, p_pricingLevelId, p_employeeId, IFNULL(p_optional, 0), p_narration, p_currecyConversionId, p_taxType, p_taxId1, p_taxId2, IFNULL(p_taxAmount1, 0), IFNULL(p_taxAmount2, 0), IFNULL(p_totalTax, 0), IFNULL(p_additionalCost, 0), IFNULL(p_billDiscount, 0), IFNULL(p_totalAmount, 0), p_userId, p_branchId, p_lrNo, p_TransportCompany, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS returnMasterId, v_no AS returnNo;
END$$

DROP PROCEDURE IF EXISTS SalesReturnMasterEdit$$
CREATE PROCEDURE SalesReturnMasterEdit(IN p_ReturnMasterId VARCHAR(500), IN p_returnNo VARCHAR(500), IN p_date DATETIME, IN p_salesMasterId VARCHAR(500), IN p_ledgerId VARCHAR(500), IN p_salesAccount VARCHAR(500), IN p_pricingLevelId VARCHAR(500), IN p_employeeId VARCHAR(500), IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_currecyConversionId VARCHAR(500), IN p_taxType VARCHAR(500), IN p_taxId1 VARCHAR(500), IN p_taxId2 VARCHAR(500), IN p_taxAmount1 DECIMAL(18,5), IN p_taxAmount2 DECIMAL(18,5), IN p_totalTax DECIMAL(18,5), IN p_additionalCost DECIMAL(18,5), IN p_billDiscount DECIMAL(18,5), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_lrNo VARCHAR(500), IN p_TransportCompany VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_SalesReturnMaster SET returnNo = p_returnNo,
    date = p_date,
    salesMasterId = p_salesMasterId,
    ledgerId = p_ledgerId,
    salesAccount = p_salesAccount,
    pricingLevelId = p_pricingLevelId,
    employeeId = p_employeeId,
    optional = IFNULL(p_optional, 0),
    narration = p_narration,
    currecyConversionId = p_currecyConversionId,
    taxType = p_taxType,
    taxId1 = p_taxId1,
    taxId2 = p_taxId2,
    taxAmount1 = IFNULL(p_taxAmount1, 0),
    taxAmount2 = IFNULL(p_taxAmount2, 0),
    totalTax = IFNULL(p_totalTax, 0),
    additionalCost = IFNULL(p_additionalCost, 0),
    billDiscount = IFNULL(p_billDiscount, 0),
    totalAmount = IFNULL(p_totalAmount, 0),
    userId = p_userId,
    branchId = p_branchId,
    lrNo = p_lrNo,
    transportCompany = p_TransportCompany,
    extra1 = p_extra1,
    extra2 = p_extra2,
    voucherNo = p_returnNo
  WHERE returnMasterId = p_ReturnMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesReturnMasterViewAll$$
CREATE PROCEDURE SalesReturnMasterViewAll()
BEGIN
  SELECT returnMasterId, voucherNo, returnNo, date, salesMasterId, ledgerId, salesAccount, pricingLevelId, employeeId, optional, narration, currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2 FROM tbl_SalesReturnMaster ORDER BY returnMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesReturnMasterMax$$
CREATE PROCEDURE SalesReturnMasterMax()
BEGIN
  SELECT IFNULL(MAX(returnMasterId), 0) FROM tbl_SalesReturnMaster;
END$$

DROP PROCEDURE IF EXISTS SalesReturnMasterView$$
CREATE PROCEDURE SalesReturnMasterView(IN p_ReturnMasterId VARCHAR(500))
BEGIN
  SELECT returnMasterId, voucherNo, returnNo, date, salesMasterId, ledgerId, salesAccount, pricingLevelId, employeeId, optional, narration, currecyConversionId, taxType, taxId1, taxId2, taxAmount1, taxAmount2, totalTax, additionalCost, billDiscount, totalAmount, userId, branchId, suffixPrefixId, lrNo, transportCompany, extraDate, extra1, extra2
  FROM tbl_SalesReturnMaster WHERE returnMasterId = p_ReturnMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails1Add$$
CREATE PROCEDURE SalesReturnDetails1Add(IN p_ReturnMasterId VARCHAR(500), IN p_salesDetails1Id VARCHAR(500), IN p_productCode VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_discountPercentage DECIMAL(18,5), IN p_taxId VARCHAR(500), IN p_taxType VARCHAR(500), IN p_taxAmount DECIMAL(18,5), IN p_grossAmount DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  INSERT INTO tbl_SalesReturnDetails1 (returnMasterId, salesDetails1Id, productCode, qty, freeQty, rate, unitId, discountPercentage, taxId, taxType, taxAmount, grossAmount, netAmount, amount, extra1, extra2)
  VALUES (p_ReturnMasterId, p_salesDetails1Id, p_productCode, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_discountPercentage, 0), p_taxId, p_taxType, IFNULL(p_taxAmount, 0), IFNULL(p_grossAmount, 0), IFNULL(p_netAmount, 0), IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID() AS returnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails1Edit$$
CREATE PROCEDURE SalesReturnDetails1Edit(IN p_ReturnDetails1Id VARCHAR(500), IN p_ReturnMasterId VARCHAR(500), IN p_salesDetails1Id VARCHAR(500), IN p_productCode VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_discountPercentage DECIMAL(18,5), IN p_taxId VARCHAR(500), IN p_taxType VARCHAR(500), IN p_taxAmount DECIMAL(18,5), IN p_grossAmount DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extraDate DATETIME, IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_SalesReturnDetails1 SET returnMasterId = p_ReturnMasterId,
    salesDetails1Id = p_salesDetails1Id,
    productCode = p_productCode,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    discountPercentage = IFNULL(p_discountPercentage, 0),
    taxId = p_taxId,
    taxType = p_taxType,
    taxAmount = IFNULL(p_taxAmount, 0),
    grossAmount = IFNULL(p_grossAmount, 0),
    netAmount = IFNULL(p_netAmount, 0),
    amount = IFNULL(p_amount, 0),
    extraDate = IFNULL(p_extraDate, CURRENT_TIMESTAMP),
    extra1 = p_extra1,
    extra2 = p_extra2
  WHERE returnDetails1Id = p_ReturnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails1ViewAll$$
CREATE PROCEDURE SalesReturnDetails1ViewAll()
BEGIN
  SELECT returnDetails1Id, returnMasterId, salesDetails1Id, productCode, qty, freeQty, rate, unitId, discountPercentage, taxId, taxType, taxAmount, grossAmount, netAmount, amount, extraDate, extra1, extra2 FROM tbl_SalesReturnDetails1 ORDER BY returnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails1Max$$
CREATE PROCEDURE SalesReturnDetails1Max()
BEGIN
  SELECT IFNULL(MAX(returnDetails1Id), 0) FROM tbl_SalesReturnDetails1;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails1View$$
CREATE PROCEDURE SalesReturnDetails1View(IN p_ReturnDetails1Id VARCHAR(500))
BEGIN
  SELECT returnDetails1Id, returnMasterId, salesDetails1Id, productCode, qty, freeQty, rate, unitId, discountPercentage, taxId, taxType, taxAmount, grossAmount, netAmount, amount, extraDate, extra1, extra2
  FROM tbl_SalesReturnDetails1 WHERE returnDetails1Id = p_ReturnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails1Delete$$
CREATE PROCEDURE SalesReturnDetails1Delete(IN p_ReturnDetails1Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_SalesReturnDetails1 WHERE returnDetails1Id = p_ReturnDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails2Add$$
CREATE PROCEDURE SalesReturnDetails2Add(IN p_ReturnDetails1Id VARCHAR(500), IN p_salesDetails2Id VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_discountPercentage DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_branchId VARCHAR(500))
BEGIN
  INSERT INTO tbl_SalesReturnDetails2 (returnDetails1Id, salesDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, discountPercentage, netAmount, amount, extra1, extra2, branchId)
  VALUES (p_ReturnDetails1Id, p_salesDetails2Id, p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_freeQty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_discountPercentage, 0), IFNULL(p_netAmount, 0), IFNULL(p_amount, 0), p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails2Edit$$
CREATE PROCEDURE SalesReturnDetails2Edit(IN p_ReturnDetails2Id VARCHAR(500), IN p_ReturnDetails1Id VARCHAR(500), IN p_salesDetails2Id VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_freeQty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_discountPercentage DECIMAL(18,5), IN p_netAmount DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extraDate DATETIME, IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_SalesReturnDetails2 SET returnDetails1Id = p_ReturnDetails1Id,
    salesDetails2Id = p_salesDetails2Id,
    batchId = p_batchId,
    godownId = p_godownId,
    qty = IFNULL(p_qty, 0),
    freeQty = IFNULL(p_freeQty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    discountPercentage = IFNULL(p_discountPercentage, 0),
    netAmount = IFNULL(p_netAmount, 0),
    amount = IFNULL(p_amount, 0),
    extraDate = IFNULL(p_extraDate, CURRENT_TIMESTAMP),
    extra1 = p_extra1,
    extra2 = p_extra2
  WHERE returnDetails2Id = p_ReturnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails2ViewAll$$
CREATE PROCEDURE SalesReturnDetails2ViewAll()
BEGIN
  SELECT returnDetails2Id, returnDetails1Id, salesDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, discountPercentage, netAmount, amount, extraDate, extra1, extra2, branchId FROM tbl_SalesReturnDetails2 ORDER BY returnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails2Max$$
CREATE PROCEDURE SalesReturnDetails2Max()
BEGIN
  SELECT IFNULL(MAX(returnDetails2Id), 0) FROM tbl_SalesReturnDetails2;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails2View$$
CREATE PROCEDURE SalesReturnDetails2View(IN p_ReturnDetails2Id VARCHAR(500))
BEGIN
  SELECT returnDetails2Id, returnDetails1Id, salesDetails2Id, batchId, godownId, qty, freeQty, rate, unitId, discountPercentage, netAmount, amount, extraDate, extra1, extra2, branchId
  FROM tbl_SalesReturnDetails2 WHERE returnDetails2Id = p_ReturnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS SalesReturnDetails2Delete$$
CREATE PROCEDURE SalesReturnDetails2Delete(IN p_ReturnDetails2Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_SalesReturnDetails2 WHERE returnDetails2Id = p_ReturnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS CounterSaleMasterAdd$$
CREATE PROCEDURE CounterSaleMasterAdd(IN p_counterSaleNo VARCHAR(500), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_postedAccount TINYINT(1), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_yearId VARCHAR(500))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_counterSaleNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_CounterSaleMaster WHERE counterSaleNo = v_no AND (p_branchId IS NULL OR branchId = p_branchId)) THEN
    SELECT CAST(IFNULL(MAX(counterMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_CounterSaleMaster;
  END IF;
  INSERT INTO tbl_CounterSaleMaster (voucherNo, counterSaleNo, suffixPrefixId, date, optional, narration, totalAmount, postedAccount, userId, branchId, extra1, extra2, yearId)
  VALUES (v_no, v_no, '', p_date, IFNULL(p_optional, 0), p_narration, IFNULL(p_totalAmount, 0), IFNULL(p_postedAccount, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS counterMasterId, v_no AS counterSaleNo;
END$$

DROP PROCEDURE IF EXISTS CounterSaleMasterEdit$$
CREATE PROCEDURE CounterSaleMasterEdit(IN p_counterMasterId VARCHAR(500), IN p_counterSaleNo VARCHAR(500), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_postedAccount TINYINT(1), IN p_userId VARCHAR(500), IN p_branchId VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_CounterSaleMaster SET counterSaleNo = p_counterSaleNo,
    date = p_date,
    optional = IFNULL(p_optional, 0),
    narration = p_narration,
    totalAmount = IFNULL(p_totalAmount, 0),
    postedAccount = IFNULL(p_postedAccount, 0),
    userId = p_userId,
    branchId = p_branchId,
    extra1 = p_extra1,
    extra2 = p_extra2,
    voucherNo = p_counterSaleNo
  WHERE counterMasterId = p_counterMasterId;
END$$

DROP PROCEDURE IF EXISTS CounterSaleMasterViewAll$$
CREATE PROCEDURE CounterSaleMasterViewAll()
BEGIN
  SELECT counterMasterId, voucherNo, counterSaleNo, date, optional, narration, totalAmount, postedAccount, userId, branchId, suffixPrefixId, extraDate, extra1, extra2 FROM tbl_CounterSaleMaster ORDER BY counterMasterId;
END$$

DROP PROCEDURE IF EXISTS CounterSaleMasterMax$$
CREATE PROCEDURE CounterSaleMasterMax()
BEGIN
  SELECT IFNULL(MAX(counterMasterId), 0) FROM tbl_CounterSaleMaster;
END$$

DROP PROCEDURE IF EXISTS CounterSaleMasterView$$
CREATE PROCEDURE CounterSaleMasterView(IN p_counterMasterId VARCHAR(500))
BEGIN
  SELECT counterMasterId, voucherNo, counterSaleNo, date, optional, narration, totalAmount, postedAccount, userId, branchId, suffixPrefixId, extraDate, extra1, extra2
  FROM tbl_CounterSaleMaster WHERE counterMasterId = p_counterMasterId;
END$$

DROP PROCEDURE IF EXISTS CounterSaleDetails1Add$$
CREATE PROCEDURE CounterSaleDetails1Add(IN p_counterMasterId VARCHAR(500), IN p_productCode VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500), IN p_branchId VARCHAR(500))
BEGIN
  INSERT INTO tbl_CounterSaleDetails1 (counterMasterId, productCode, batchId, godownId, qty, rate, unitId, amount, extra1, extra2, branchId)
  VALUES (p_counterMasterId, p_productCode, p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2, p_branchId);
END$$

DROP PROCEDURE IF EXISTS CounterSaleDetails1Edit$$
CREATE PROCEDURE CounterSaleDetails1Edit(IN p_counterDetails1Id VARCHAR(500), IN p_counterMasterId VARCHAR(500), IN p_productCode VARCHAR(500), IN p_batchId VARCHAR(500), IN p_godownId VARCHAR(500), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(500), IN p_amount DECIMAL(18,5), IN p_extraDate DATETIME, IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  UPDATE tbl_CounterSaleDetails1 SET counterMasterId = p_counterMasterId,
    productCode = p_productCode,
    batchId = p_batchId,
    godownId = p_godownId,
    qty = IFNULL(p_qty, 0),
    rate = IFNULL(p_rate, 0),
    unitId = p_unitId,
    amount = IFNULL(p_amount, 0),
    extraDate = IFNULL(p_extraDate, CURRENT_TIMESTAMP),
    extra1 = p_extra1,
    extra2 = p_extra2
  WHERE counterDetails1Id = p_counterDetails1Id;
END$$

DROP PROCEDURE IF EXISTS CounterSaleDetails1ViewAll$$
CREATE PROCEDURE CounterSaleDetails1ViewAll()
BEGIN
  SELECT counterDetails1Id, counterMasterId, productCode, batchId, godownId, qty, rate, unitId, amount, extraDate, extra1, extra2, branchId FROM tbl_CounterSaleDetails1 ORDER BY counterDetails1Id;
END$$

DROP PROCEDURE IF EXISTS CounterSaleDetails1Max$$
CREATE PROCEDURE CounterSaleDetails1Max()
BEGIN
  SELECT IFNULL(MAX(counterDetails1Id), 0) FROM tbl_CounterSaleDetails1;
END$$

DROP PROCEDURE IF EXISTS CounterSaleDetails1View$$
CREATE PROCEDURE CounterSaleDetails1View(IN p_counterDetails1Id VARCHAR(500))
BEGIN
  SELECT counterDetails1Id, counterMasterId, productCode, batchId, godownId, qty, rate, unitId, amount, extraDate, extra1, extra2, branchId
  FROM tbl_CounterSaleDetails1 WHERE counterDetails1Id = p_counterDetails1Id;
END$$

DROP PROCEDURE IF EXISTS CounterSaleDetails1Delete$$
CREATE PROCEDURE CounterSaleDetails1Delete(IN p_counterDetails1Id VARCHAR(500))
BEGIN
  DELETE FROM tbl_CounterSaleDetails1 WHERE counterDetails1Id = p_counterDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PackageSaleAdd$$
CREATE PROCEDURE PackageSaleAdd(IN p_salesMasterId VARCHAR(500), IN p_productCode VARCHAR(500), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
  INSERT INTO tbl_PackageSale (salesMasterId, productCode, extra1, extra2)
  VALUES (p_salesMasterId, p_productCode, p_extra1, p_extra2);
  SELECT LAST_INSERT_ID() AS packageSaleId;
END$$

DROP PROCEDURE IF EXISTS PackageSaleDelete$$
CREATE PROCEDURE PackageSaleDelete(IN p_packageSaleId VARCHAR(500))
BEGIN
  DELETE FROM tbl_PackageSale WHERE packageSaleId = p_packageSaleId;
END$$

DROP PROCEDURE IF EXISTS ComponentViewByProductDetailsId$$
CREATE PROCEDURE ComponentViewByProductDetailsId(IN p_productDetailsId VARCHAR(500))
BEGIN
  SELECT componentId, productDetailsId, rowMaterial FROM tbl_ComponentsSettings
  WHERE productDetailsId = p_productDetailsId ORDER BY componentId;
END$$

DELIMITER ;
DELIMITER $$

-- The master columns up to extraDate (0-16), then currencyId (read by position 17), extra1, extra2
-- and Refer ('y' when a delivery note or invoice used any of its lines).
DROP PROCEDURE IF EXISTS SalesOrderMasterViewByOrderMasterId$$
CREATE PROCEDURE SalesOrderMasterViewByOrderMasterId(IN p_orderMasterId VARCHAR(50))
BEGIN
  SELECT m.orderMasterId, m.voucherNo, m.orderNo, m.date, m.dueDate, m.optional, m.cancelled, m.ledgerId,
    m.pricingLevelId, m.employeeId, m.narration, m.currecyConversionId, m.totalAmount, m.userId, m.branchId,
    m.suffixPrefixId, m.extraDate, cc.currencyId, m.extra1, m.extra2,
    IF(EXISTS (SELECT 1 FROM tbl_SalesOrderDetails1 d WHERE d.orderMasterId = m.orderMasterId
        AND (EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id)
          OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id))), 'y', 'n') AS Refer
  FROM tbl_SalesOrderMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.orderMasterId = p_orderMasterId;
END$$

-- 'True' when the order and its lines were deleted; 'False' when a delivery note or invoice uses it.
DROP PROCEDURE IF EXISTS SalesOrderMasterDelete$$
CREATE PROCEDURE SalesOrderMasterDelete(IN p_orderMasterId VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tbl_DeliveryNoteMaster WHERE orderMasterId = p_orderMasterId)
     OR EXISTS (SELECT 1 FROM tbl_SalesMaster WHERE orderMasterId = p_orderMasterId)
     OR EXISTS (SELECT 1 FROM tbl_SalesOrderDetails1 d WHERE d.orderMasterId = p_orderMasterId
        AND (EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id)
          OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id))) THEN
    SELECT 'False' AS result;
  ELSE
    DELETE FROM tbl_SalesOrderDetails1 WHERE orderMasterId = p_orderMasterId;
    DELETE FROM tbl_SalesOrderMaster WHERE orderMasterId = p_orderMasterId;
    SELECT 'True' AS result;
  END IF;
END$$

-- The register: orders of the period (and party, when one is given). Condition "Due On" keeps
-- the open orders due on or before dueOn, "Cancelled" the cancelled ones, anything else all.
DROP PROCEDURE IF EXISTS SalesOrderRegisterFill$$
CREATE PROCEDURE SalesOrderRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_condition VARCHAR(50),
  IN p_dueOn DATETIME, IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.orderMasterId, m.voucherNo, m.orderNo, m.date, m.dueDate, m.ledgerId, l.ledgerName,
    IF(m.cancelled = 1, 'Cancelled', 'Open') AS status, m.narration, m.totalAmount
  FROM tbl_SalesOrderMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_condition, '') <> 'Due On' OR (m.cancelled = 0 AND DATE(m.dueDate) <= DATE(p_dueOn)))
    AND (IFNULL(p_condition, '') <> 'Cancelled' OR m.cancelled = 1)
  ORDER BY m.date, m.orderMasterId;
END$$

-- The combo procedures return their ids as text: the forms select items by the id's text.
-- Orders of the party that a delivery note can still take from: open, not cancelled, with something
-- left after the other delivery notes and invoices (the delivery note being edited is left out), plus the
-- order the delivery note being edited already uses.
DROP PROCEDURE IF EXISTS GetSalesOrderNoCorrespondingtoLedgerAndBranch$$
CREATE PROCEDURE GetSalesOrderNoCorrespondingtoLedgerAndBranch(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_deliveryNoteMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.orderMasterId AS CHAR) AS orderMasterId, m.orderNo
  FROM tbl_SalesOrderMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.orderMasterId IN (SELECT orderMasterId FROM tbl_DeliveryNoteMaster WHERE deliveryNoteMasterId = p_deliveryNoteMasterId)
      OR (m.cancelled = 0 AND EXISTS (SELECT 1 FROM tbl_SalesOrderDetails1 d WHERE d.orderMasterId = m.orderMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id
              AND r.deliveryNoteMasterId <> IFNULL(p_deliveryNoteMasterId, '')), 0)
            - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id), 0) > 0)))
  ORDER BY m.orderMasterId;
END$$

-- The same for an invoice made against an order (the invoice being edited is left out).
DROP PROCEDURE IF EXISTS GetSalesOrderNoCorrespondingtoLedgerAndBranchByNotInCurrSI$$
CREATE PROCEDURE GetSalesOrderNoCorrespondingtoLedgerAndBranchByNotInCurrSI(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.orderMasterId AS CHAR) AS orderMasterId, m.orderNo
  FROM tbl_SalesOrderMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.orderMasterId IN (SELECT orderMasterId FROM tbl_SalesMaster WHERE salesMasterId = p_salesMasterId)
      OR (m.cancelled = 0 AND EXISTS (SELECT 1 FROM tbl_SalesOrderDetails1 d WHERE d.orderMasterId = m.orderMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id), 0)
            - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id
              AND p.salesMasterId <> IFNULL(p_salesMasterId, '')), 0) > 0)))
  ORDER BY m.orderMasterId;
END$$

-- Every order of the party in the branch, for the report filters.
DROP PROCEDURE IF EXISTS GetSalesOrderNoCorrespondingtoLedgerAndBranchForRpt$$
CREATE PROCEDURE GetSalesOrderNoCorrespondingtoLedgerAndBranchForRpt(IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT CAST(m.orderMasterId AS CHAR) AS orderMasterId, m.orderNo
  FROM tbl_SalesOrderMaster m
  WHERE (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
  ORDER BY m.orderMasterId;
END$$

-- The sales order report: the register's rows in one currency and branch.
DROP PROCEDURE IF EXISTS SalesOrderReportFill$$
CREATE PROCEDURE SalesOrderReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_condition VARCHAR(50),
  IN p_dueOn DATETIME, IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_salesManId VARCHAR(50),
  IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.orderMasterId, m.orderNo AS `Order No`, IFNULL(e.employeeName, '') AS `Sales Man`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    DATE_FORMAT(m.dueDate, '%d-%b-%Y') AS `Due Date`, l.ledgerName AS `Cash/Party`,
    IF(m.cancelled = 1, 'Cancelled', 'Open') AS `Status`, m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_SalesOrderMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  LEFT JOIN tbl_Employee e ON e.employeeId = m.employeeId
  WHERE (IFNULL(p_salesManId, '') IN ('', 'All', '0') OR m.employeeId = p_salesManId) AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_condition, '') <> 'Due On' OR (m.cancelled = 0 AND DATE(m.dueDate) <= DATE(p_dueOn)))
    AND (IFNULL(p_condition, '') <> 'Cancelled' OR m.cancelled = 1)
  ORDER BY m.date, m.orderMasterId;
END$$

-- The order's lines with Refer 'y' for those a delivery note or invoice used.
DROP PROCEDURE IF EXISTS SalesOrderDetails1ViewByOrderMasterId$$
CREATE PROCEDURE SalesOrderDetails1ViewByOrderMasterId(IN p_orderMasterId VARCHAR(50))
BEGIN
  SELECT d.orderDetails1Id, d.orderMasterId, d.productCode, d.qty, d.freeQty, d.rate, d.unitId, d.amount,
    d.extraDate, d.extra1, d.extra2,
    IF(EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id)
      OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id), 'y', 'n') AS Refer
  FROM tbl_SalesOrderDetails1 d WHERE d.orderMasterId = p_orderMasterId ORDER BY d.orderDetails1Id;
END$$

-- The order's lines with what is left for the delivery note p_deliveryNoteMasterId (other delivery notes and the
-- invoices against the order count as used); read by position: 0 id, 2 product, 3 qty, 4 free,
-- 5 rate, 6 unit, 7 amount.
DROP PROCEDURE IF EXISTS SalesOrderDetails1ViewByOrderMasterIdWithRemaining$$
CREATE PROCEDURE SalesOrderDetails1ViewByOrderMasterIdWithRemaining(IN p_orderMasterId VARCHAR(50), IN p_deliveryNoteMasterId VARCHAR(50))
BEGIN
  SELECT x.orderDetails1Id, x.orderMasterId, x.productCode, x.qty, x.freeQty, x.rate, x.unitId,
    ROUND(x.qty * x.rate, 5) AS amount, x.extraDate, x.extra1, x.extra2
  FROM (SELECT d.orderDetails1Id, d.orderMasterId, d.productCode,
      d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id
            AND r.deliveryNoteMasterId <> IFNULL(p_deliveryNoteMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id), 0) AS qty,
      GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id
            AND r.deliveryNoteMasterId <> IFNULL(p_deliveryNoteMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id), 0), 0) AS freeQty,
      d.rate, d.unitId, d.extraDate, d.extra1, d.extra2
    FROM tbl_SalesOrderDetails1 d WHERE d.orderMasterId = p_orderMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.orderDetails1Id;
END$$

-- The same for the invoice p_salesMasterId (the invoice being edited is left out of what is used).
DROP PROCEDURE IF EXISTS SalesOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrSI$$
CREATE PROCEDURE SalesOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrSI(IN p_orderMasterId VARCHAR(50), IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT x.orderDetails1Id, x.orderMasterId, x.productCode, x.qty, x.freeQty, x.rate, x.unitId,
    ROUND(x.qty * x.rate, 5) AS amount, x.extraDate, x.extra1, x.extra2
  FROM (SELECT d.orderDetails1Id, d.orderMasterId, d.productCode,
      d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id
            AND p.salesMasterId <> IFNULL(p_salesMasterId, '')), 0) AS qty,
      GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_DeliveryNoteDetails1 r WHERE r.orderDetails1Id = d.orderDetails1Id), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_SalesDetails1 p WHERE p.orderDetails1Id = d.orderDetails1Id
            AND p.salesMasterId <> IFNULL(p_salesMasterId, '')), 0), 0) AS freeQty,
      d.rate, d.unitId, d.extraDate, d.extra1, d.extra2
    FROM tbl_SalesOrderDetails1 d WHERE d.orderMasterId = p_orderMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.orderDetails1Id;
END$$

-- 'True' when a delivery note or invoice used the line.
DROP PROCEDURE IF EXISTS SalesOrderDetails1ReferenceCheck$$
CREATE PROCEDURE SalesOrderDetails1ReferenceCheck(IN p_orderDetails1Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails1 WHERE orderDetails1Id = p_orderDetails1Id)
    OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 WHERE orderDetails1Id = p_orderDetails1Id), 'True', 'False') AS result;
END$$

-- The delivery note for the form: date as dd-MMM-yyyy, its currency, and Refer 'y' when a rejection
-- in or invoice used any of its lines.
DROP PROCEDURE IF EXISTS DeliveryNoteMasterViewByDeliveryNoteMasterId$$
CREATE PROCEDURE DeliveryNoteMasterViewByDeliveryNoteMasterId(IN p_deliveryNoteMasterId VARCHAR(50))
BEGIN
  SELECT m.deliveryNoteMasterId, m.voucherNo, m.deliverNoteNo AS deliveryNoteNo, DATE_FORMAT(m.date, '%d-%b-%Y') AS date, m.ledgerId,
    m.orderMasterId, m.pricingLevelId, m.employeeId, m.optional, m.narration, m.currecyConversionId, m.totalAmount, m.userId, m.branchId,
    m.suffixPrefixId, m.lrNo, m.transportCompany, m.extraDate, m.extra1, m.extra2, cc.currencyId,
    IF(EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails1 d WHERE d.deliveryNoteMasterId = m.deliveryNoteMasterId
        AND (EXISTS (SELECT 1 FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id)
          OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id))), 'y', 'n') AS Refer
  FROM tbl_DeliveryNoteMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.deliveryNoteMasterId = p_deliveryNoteMasterId;
END$$

-- 'True' when the delivery note and its lines were deleted; 'False' when a rejection in or invoice
-- uses it.
DROP PROCEDURE IF EXISTS DeliveryNoteMasterDelete$$
CREATE PROCEDURE DeliveryNoteMasterDelete(IN p_deliveryNoteMasterId VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tbl_RejectionInMaster WHERE deliveryNoteMasterId = p_deliveryNoteMasterId)
     OR EXISTS (SELECT 1 FROM tbl_SalesMaster WHERE deliveryNoteMasterId = p_deliveryNoteMasterId)
     OR EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails1 d WHERE d.deliveryNoteMasterId = p_deliveryNoteMasterId
        AND (EXISTS (SELECT 1 FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id)
          OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id))) THEN
    SELECT 'False' AS result;
  ELSE
    DELETE FROM tbl_DeliveryNoteDetails2 WHERE deliveryNoteDetails1Id IN
      (SELECT deliveryNoteDetails1Id FROM tbl_DeliveryNoteDetails1 WHERE deliveryNoteMasterId = p_deliveryNoteMasterId);
    DELETE FROM tbl_DeliveryNoteDetails1 WHERE deliveryNoteMasterId = p_deliveryNoteMasterId;
    DELETE FROM tbl_DeliveryNoteMaster WHERE deliveryNoteMasterId = p_deliveryNoteMasterId;
    SELECT 'True' AS result;
  END IF;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteRegisterFill$$
CREATE PROCEDURE DeliveryNoteRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.deliveryNoteMasterId, m.voucherNo, m.deliverNoteNo, m.date, m.ledgerId, l.ledgerName,
    IFNULL(o.orderNo, '') AS orderNo, m.narration, m.totalAmount
  FROM tbl_DeliveryNoteMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_SalesOrderMaster o ON o.orderMasterId = m.orderMasterId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.deliveryNoteMasterId;
END$$

-- Delivery note report. Condition "Against Order" keeps delivery notes of an order (of p_orderId when one is
-- given), "Not Against Order" the others.
DROP PROCEDURE IF EXISTS DeliveryNoteReportFill$$
CREATE PROCEDURE DeliveryNoteReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_condition VARCHAR(50), IN p_orderId VARCHAR(50), IN p_currencyId VARCHAR(50),
  IN p_salesManId VARCHAR(50))
BEGIN
  SELECT m.deliveryNoteMasterId, m.deliverNoteNo AS `Delivery Note No`, IFNULL(e.employeeName, '') AS `Sales Man`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    l.ledgerName AS `Cash/Party`, IFNULL(o.orderNo, '') AS `Order No`, m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_DeliveryNoteMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_SalesOrderMaster o ON o.orderMasterId = m.orderMasterId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  LEFT JOIN tbl_Employee e ON e.employeeId = m.employeeId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_salesManId, '') IN ('', 'All', '0') OR m.employeeId = p_salesManId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_orderId, '') IN ('', 'All', '0') OR m.orderMasterId = p_orderId)
    AND (IFNULL(p_condition, '') <> 'Against Order' OR IFNULL(m.orderMasterId, '') NOT IN ('', 'NA'))
    AND (IFNULL(p_condition, '') <> 'Not Against Order' OR IFNULL(m.orderMasterId, '') IN ('', 'NA'))
  ORDER BY m.date, m.deliveryNoteMasterId;
END$$

-- Delivery notes of the party that a rejection in can still take from (the rejection in being edited
-- left out), and the delivery note it already uses.
DROP PROCEDURE IF EXISTS GetDeliveryNoteNoCorrespondingtoLedgerAndBranch$$
CREATE PROCEDURE GetDeliveryNoteNoCorrespondingtoLedgerAndBranch(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_rejectionInMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.deliveryNoteMasterId AS CHAR) AS deliveryNoteMasterId, m.deliverNoteNo AS deliveryNoteNo
  FROM tbl_DeliveryNoteMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.deliveryNoteMasterId IN (SELECT deliveryNoteMasterId FROM tbl_RejectionInMaster WHERE rejectionInMasterId = p_rejectionInMasterId)
      OR EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails1 d WHERE d.deliveryNoteMasterId = m.deliveryNoteMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
              AND r.rejectionInMasterId <> IFNULL(p_rejectionInMasterId, '')), 0)
            - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id), 0) > 0))
  ORDER BY m.deliveryNoteMasterId;
END$$

DROP PROCEDURE IF EXISTS GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI$$
CREATE PROCEDURE GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.deliveryNoteMasterId AS CHAR) AS deliveryNoteMasterId, m.deliverNoteNo AS deliveryNoteNo
  FROM tbl_DeliveryNoteMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.deliveryNoteMasterId IN (SELECT deliveryNoteMasterId FROM tbl_SalesMaster WHERE salesMasterId = p_salesMasterId)
      OR EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails1 d WHERE d.deliveryNoteMasterId = m.deliveryNoteMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id), 0)
            - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
              AND p.salesMasterId <> IFNULL(p_salesMasterId, '')), 0) > 0))
  ORDER BY m.deliveryNoteMasterId;
END$$

DROP PROCEDURE IF EXISTS GetDeliveryNoteNoCorrespondingtoLedgerAndBranchForRpt$$
CREATE PROCEDURE GetDeliveryNoteNoCorrespondingtoLedgerAndBranchForRpt(IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT CAST(m.deliveryNoteMasterId AS CHAR) AS deliveryNoteMasterId, m.deliverNoteNo AS deliveryNoteNo
  FROM tbl_DeliveryNoteMaster m
  WHERE (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
  ORDER BY m.deliveryNoteMasterId;
END$$

-- The delivery note's lines for the form; batch 'y' when a line was split over batches or go-downs,
-- Refer 'y' when a rejection in or invoice used it.
DROP PROCEDURE IF EXISTS DeliveryNoteDetails1ViewByDeliveryNoteMasterId$$
CREATE PROCEDURE DeliveryNoteDetails1ViewByDeliveryNoteMasterId(IN p_deliveryNoteMasterId VARCHAR(50))
BEGIN
  SELECT d.deliveryNoteDetails1Id, d.deliveryNoteMasterId, d.productCode, d.orderDetails1Id, d.qty, d.freeQty, d.rate,
    d.unitId, d.amount, d.extraDate, d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_DeliveryNoteDetails2 x WHERE x.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_DeliveryNoteDetails2 x WHERE x.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch,
    IF(EXISTS (SELECT 1 FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id)
      OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id), 'y', 'n') AS Refer
  FROM tbl_DeliveryNoteDetails1 d WHERE d.deliveryNoteMasterId = p_deliveryNoteMasterId ORDER BY d.deliveryNoteDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails1ReferenceCheck$$
CREATE PROCEDURE DeliveryNoteDetails1ReferenceCheck(IN p_deliveryNoteDetails1Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_RejectionInDetails1 WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id)
    OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id), 'True', 'False') AS result;
END$$

-- Quantity and free quantity of the line already used by rejection ins and invoices (a delivery note
-- line cannot be cut below them).
DROP PROCEDURE IF EXISTS DeliveryNoteUsedQtyGetByDeliveryNoteDetails1Id$$
CREATE PROCEDURE DeliveryNoteUsedQtyGetByDeliveryNoteDetails1Id(IN p_deliveryNoteDetails1Id VARCHAR(50))
BEGIN
  SELECT IFNULL((SELECT SUM(qty) FROM tbl_RejectionInDetails1 WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id), 0)
       + IFNULL((SELECT SUM(qty) FROM tbl_SalesDetails1 WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id), 0) AS usedQty,
         IFNULL((SELECT SUM(freeQty) FROM tbl_RejectionInDetails1 WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id), 0)
       + IFNULL((SELECT SUM(freeQty) FROM tbl_SalesDetails1 WHERE deliveryNoteDetails1Id = p_deliveryNoteDetails1Id), 0) AS usedFreeQty;
END$$

-- The delivery note's lines with what is left (read by position: 0 id, 2 product, 3 qty, 4 free,
-- 5 rate, 6 unit, 7 amount) for the rejection in p_rejectionInMasterId or the invoice
-- p_salesMasterId; the voucher being edited is left out of what is used.
DROP PROCEDURE IF EXISTS DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemaining$$
CREATE PROCEDURE DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemaining(
  IN p_deliveryNoteMasterId VARCHAR(50), IN p_rejectionInMasterId VARCHAR(50), IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT x.deliveryNoteDetails1Id, x.deliveryNoteMasterId, x.productCode, x.qty, x.freeQty, x.rate, x.unitId,
    ROUND(x.qty * x.rate, 5) AS amount, x.orderDetails1Id
  FROM (SELECT d.deliveryNoteDetails1Id, d.deliveryNoteMasterId, d.productCode, d.orderDetails1Id, d.rate, d.unitId,
      d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
            AND r.rejectionInMasterId <> IFNULL(p_rejectionInMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
            AND p.salesMasterId <> IFNULL(p_salesMasterId, '')), 0) AS qty,
      GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
            AND r.rejectionInMasterId <> IFNULL(p_rejectionInMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
            AND p.salesMasterId <> IFNULL(p_salesMasterId, '')), 0), 0) AS freeQty
    FROM tbl_DeliveryNoteDetails1 d WHERE d.deliveryNoteMasterId = p_deliveryNoteMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.deliveryNoteDetails1Id;
END$$

-- The same for an invoice. C# name (longer than the 64 characters MariaDB allows; the stand-in
-- calls it by its first 64): DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI.
DROP PROCEDURE IF EXISTS DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemainingByNot$$
CREATE PROCEDURE DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemainingByNot(
  IN p_deliveryNoteMasterId VARCHAR(50), IN p_salesMasterId VARCHAR(50))
BEGIN
  CALL DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemaining(p_deliveryNoteMasterId, NULL, p_salesMasterId);
END$$

-- One delivery note line with what is left for the rejection in p_rejectionInMasterId, in the
-- DeliveryNoteDetails1Info order. C# name: DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining.
DROP PROCEDURE IF EXISTS DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining$$
CREATE PROCEDURE DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining(
  IN p_deliveryNoteDetails1Id VARCHAR(50), IN p_rejectionInMasterId VARCHAR(50))
BEGIN
  SELECT d.deliveryNoteDetails1Id, d.deliveryNoteMasterId, d.productCode, d.orderDetails1Id,
    d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
          AND r.rejectionInMasterId <> IFNULL(p_rejectionInMasterId, '')), 0)
      - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id), 0) AS qty,
    GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionInDetails1 r WHERE r.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id
          AND r.rejectionInMasterId <> IFNULL(p_rejectionInMasterId, '')), 0)
      - IFNULL((SELECT SUM(p.freeQty) FROM tbl_SalesDetails1 p WHERE p.deliveryNoteDetails1Id = d.deliveryNoteDetails1Id), 0), 0) AS freeQty,
    d.rate, d.unitId, d.amount, d.extraDate, d.extra1, d.extra2
  FROM tbl_DeliveryNoteDetails1 d WHERE d.deliveryNoteDetails1Id = p_deliveryNoteDetails1Id;
END$$

-- The delivery note's go-down/batch rows in the form's table layout (prdCode, id, godown, batch, mfd,
-- expd, qty, freeQty, unitPerQty, rate, unitPerRate); batch is the batch's name.
DROP PROCEDURE IF EXISTS DeliveryNoteDetails2ViewByDeliveryNoteMasterId$$
CREATE PROCEDURE DeliveryNoteDetails2ViewByDeliveryNoteMasterId(IN p_deliveryNoteMasterId VARCHAR(50))
BEGIN
  SELECT d1.productCode AS prdCode, CAST(d2.deliveryNoteDetails2Id AS CHAR) AS id, d2.godownId AS godown,
    IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
    IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd, CAST(d2.qty AS CHAR) AS qty, CAST(d2.freeQty AS CHAR) AS freeQty,
    d2.unitId AS unitPerQty, CAST(d2.rate AS CHAR) AS rate, d2.unitId AS unitPerRate
  FROM tbl_DeliveryNoteDetails2 d2
  JOIN tbl_DeliveryNoteDetails1 d1 ON d1.deliveryNoteDetails1Id = d2.deliveryNoteDetails1Id
  LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
  WHERE d1.deliveryNoteMasterId = p_deliveryNoteMasterId ORDER BY d2.deliveryNoteDetails2Id;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteDetails2ReferenceCheck$$
CREATE PROCEDURE DeliveryNoteDetails2ReferenceCheck(IN p_deliveryNoteDetails2Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_RejectionInDetails2 WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id)
    OR EXISTS (SELECT 1 FROM tbl_SalesDetails2 WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id), 'True', 'False') AS result;
END$$

DROP PROCEDURE IF EXISTS DeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id$$
CREATE PROCEDURE DeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id(IN p_deliveryNoteDetails2Id VARCHAR(50))
BEGIN
  SELECT IFNULL((SELECT SUM(qty) FROM tbl_RejectionInDetails2 WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id), 0)
       + IFNULL((SELECT SUM(qty) FROM tbl_SalesDetails2 WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id), 0) AS usedQty,
         IFNULL((SELECT SUM(freeQty) FROM tbl_RejectionInDetails2 WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id), 0)
       + IFNULL((SELECT SUM(freeQty) FROM tbl_SalesDetails2 WHERE deliveryNoteDetails2Id = p_deliveryNoteDetails2Id), 0) AS usedFreeQty;
END$$

-- The delivery note's go-down/batch rows with what is left for the rejection in p_rejectionInMasterId,
-- in the rejection in's table layout; id is the delivery note row's id. C# name:
-- DeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining.
DROP PROCEDURE IF EXISTS DeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining$$
CREATE PROCEDURE DeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining(
  IN p_deliveryNoteMasterId VARCHAR(50), IN p_rejectionInMasterId VARCHAR(50))
BEGIN
  SELECT x.prdCode, x.id, x.godown, x.batch, x.mfd, x.expd, CAST(x.qty AS CHAR) AS qty, CAST(x.freeQty AS CHAR) AS freeQty,
    x.unitPerQty, CAST(x.rate AS CHAR) AS rate, x.unitPerRate
  FROM (SELECT d1.productCode AS prdCode, CAST(d2.deliveryNoteDetails2Id AS CHAR) AS id, d2.godownId AS godown,
      IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
      IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd,
      d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionInDetails2 r JOIN tbl_RejectionInDetails1 r1
            ON r1.rejectionInDetails1Id = r.rejectionInDetails1Id WHERE r.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id
            AND r1.rejectionInMasterId <> IFNULL(p_rejectionInMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails2 p WHERE p.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id), 0) AS qty,
      GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionInDetails2 r JOIN tbl_RejectionInDetails1 r1
            ON r1.rejectionInDetails1Id = r.rejectionInDetails1Id WHERE r.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id
            AND r1.rejectionInMasterId <> IFNULL(p_rejectionInMasterId, '')), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_SalesDetails2 p WHERE p.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id), 0), 0) AS freeQty,
      d2.unitId AS unitPerQty, d2.rate, d2.unitId AS unitPerRate, d2.deliveryNoteDetails2Id
    FROM tbl_DeliveryNoteDetails2 d2
    JOIN tbl_DeliveryNoteDetails1 d1 ON d1.deliveryNoteDetails1Id = d2.deliveryNoteDetails1Id
    LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
    WHERE d1.deliveryNoteMasterId = p_deliveryNoteMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.deliveryNoteDetails2Id;
END$$

-- The same for the invoice p_salesMasterId, in the invoice's layout: id is '' (a new invoice
-- row), modeId the delivery note row's id, disPer 0. C# name (longer than the 64 characters MariaDB
-- allows; the stand-in calls it by its first 64):
-- DeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI.
DROP PROCEDURE IF EXISTS DeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingByNotInC$$
CREATE PROCEDURE DeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingByNotInC(IN p_deliveryNoteMasterId VARCHAR(50), IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT x.prdCode, '' AS id, x.modeId, x.godown, x.batch, x.mfd, x.expd, CAST(x.qty AS CHAR) AS qty,
    CAST(x.freeQty AS CHAR) AS freeQty, x.unitPerQty, CAST(x.rate AS CHAR) AS rate, x.unitPerRate, '0' AS disPer
  FROM (SELECT d1.productCode AS prdCode, CAST(d2.deliveryNoteDetails2Id AS CHAR) AS modeId, d2.godownId AS godown,
      IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
      IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd,
      d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionInDetails2 r WHERE r.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id), 0)
        - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails2 p JOIN tbl_SalesDetails1 p1
            ON p1.salesDetails1Id = p.salesDetails1Id WHERE p.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id
            AND p1.salesMasterId <> IFNULL(p_salesMasterId, '')), 0) AS qty,
      GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionInDetails2 r WHERE r.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id), 0)
        - IFNULL((SELECT SUM(p.freeQty) FROM tbl_SalesDetails2 p JOIN tbl_SalesDetails1 p1
            ON p1.salesDetails1Id = p.salesDetails1Id WHERE p.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id
            AND p1.salesMasterId <> IFNULL(p_salesMasterId, '')), 0), 0) AS freeQty,
      d2.unitId AS unitPerQty, d2.rate, d2.unitId AS unitPerRate, d2.deliveryNoteDetails2Id
    FROM tbl_DeliveryNoteDetails2 d2
    JOIN tbl_DeliveryNoteDetails1 d1 ON d1.deliveryNoteDetails1Id = d2.deliveryNoteDetails1Id
    LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
    WHERE d1.deliveryNoteMasterId = p_deliveryNoteMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.deliveryNoteDetails2Id;
END$$

-- One delivery note go-down/batch row with what is left for a rejection-in line
-- (DeliveryNoteDetails2Info order). C# name: DeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.
DROP PROCEDURE IF EXISTS DeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining$$
CREATE PROCEDURE DeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining(
  IN p_deliveryNoteDetails2Id VARCHAR(50), IN p_rejectionInDetails1Id VARCHAR(50))
BEGIN
  SELECT d2.deliveryNoteDetails2Id, d2.deliveryNoteDetails1Id, d2.batchId, d2.godownId,
    d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionInDetails2 r WHERE r.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id
          AND r.rejectionInDetails1Id <> IFNULL(p_rejectionInDetails1Id, '')), 0)
      - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails2 p WHERE p.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id), 0) AS qty,
    GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionInDetails2 r WHERE r.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id
          AND r.rejectionInDetails1Id <> IFNULL(p_rejectionInDetails1Id, '')), 0)
      - IFNULL((SELECT SUM(p.freeQty) FROM tbl_SalesDetails2 p WHERE p.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id), 0), 0) AS freeQty,
    d2.rate, d2.unitId, d2.amount, d2.extraDate, d2.extra1, d2.extra2
  FROM tbl_DeliveryNoteDetails2 d2 WHERE d2.deliveryNoteDetails2Id = p_deliveryNoteDetails2Id;
END$$

-- One delivery note go-down/batch row with what is left for an invoice line (the line
-- p_salesDetails1Id left out of what is used).
DROP PROCEDURE IF EXISTS DNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI$$
CREATE PROCEDURE DNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI(
  IN p_deliveryNoteDetails2Id VARCHAR(50), IN p_salesDetails1Id VARCHAR(50))
BEGIN
  SELECT d2.deliveryNoteDetails2Id, d2.deliveryNoteDetails1Id, d2.batchId, d2.godownId,
    d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_RejectionInDetails2 r WHERE r.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id), 0)
      - IFNULL((SELECT SUM(p.qty) FROM tbl_SalesDetails2 p WHERE p.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id
          AND p.salesDetails1Id <> IFNULL(p_salesDetails1Id, '')), 0) AS qty,
    GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_RejectionInDetails2 r WHERE r.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id), 0)
      - IFNULL((SELECT SUM(p.freeQty) FROM tbl_SalesDetails2 p WHERE p.deliveryNoteDetails2Id = d2.deliveryNoteDetails2Id
          AND p.salesDetails1Id <> IFNULL(p_salesDetails1Id, '')), 0), 0) AS freeQty,
    d2.rate, d2.unitId, d2.amount, d2.extraDate, d2.extra1, d2.extra2
  FROM tbl_DeliveryNoteDetails2 d2 WHERE d2.deliveryNoteDetails2Id = p_deliveryNoteDetails2Id;
END$$

-- The invoice for the form: dates as dd-MMM-yyyy, its currency, Refer 'y' when a return uses it.
DROP PROCEDURE IF EXISTS SalesMasterViewBySalesMasterId$$
CREATE PROCEDURE SalesMasterViewBySalesMasterId(IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT m.salesMasterId, m.voucherNo, m.invoiceNo, DATE_FORMAT(m.date, '%d-%b-%Y') AS date, m.creditPeriod,
    m.ledgerId, m.pricingLevelId, m.employeeId, m.salesAccount, m.deliveryNoteMasterId, m.orderMasterId, m.optional,
    m.narration, m.customerName, m.currecyConversionId, m.taxType, m.taxId1, m.taxId2, m.taxAmount1, m.taxAmount2,
    m.totalTax, m.additionalCost, m.billDiscount, m.totalAmount, m.userId, m.branchId, m.suffixPrefixId, m.lrNo,
    m.transportCompany, m.packageSale, m.extraDate, m.extra1, m.extra2, cc.currencyId,
    IF(EXISTS (SELECT 1 FROM tbl_SalesReturnMaster r WHERE r.salesMasterId = m.salesMasterId), 'y', 'n') AS Refer
  FROM tbl_SalesMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.salesMasterId = p_salesMasterId;
END$$

-- 'True' when the invoice and its lines were deleted; 'False' when a sales return uses it.
DROP PROCEDURE IF EXISTS SalesMasterDelete$$
CREATE PROCEDURE SalesMasterDelete(IN p_salesMasterId VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tbl_SalesReturnMaster WHERE salesMasterId = p_salesMasterId) THEN
    SELECT 'False' AS result;
  ELSE
    DELETE FROM tbl_SalesDetails2 WHERE salesDetails1Id IN
      (SELECT salesDetails1Id FROM tbl_SalesDetails1 WHERE salesMasterId = p_salesMasterId);
    DELETE FROM tbl_SalesDetails1 WHERE salesMasterId = p_salesMasterId;
    DELETE FROM tbl_SalesMaster WHERE salesMasterId = p_salesMasterId;
    SELECT 'True' AS result;
  END IF;
END$$

-- The register: invoices of the period (and party, when one is given); an order or delivery note id
-- narrows it to the invoices made against it.
DROP PROCEDURE IF EXISTS SalesInvoiceRegisterFill$$
CREATE PROCEDURE SalesInvoiceRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_orderMasterId VARCHAR(50), IN p_deliveryNoteMasterId VARCHAR(50))
BEGIN
  SELECT m.salesMasterId, m.invoiceNo AS voucherNo, m.date, m.ledgerId, l.ledgerName,
    CASE WHEN m.packageSale = 1 THEN 'Package Sale'
         WHEN IFNULL(m.orderMasterId, 'NA') NOT IN ('NA', '') THEN 'Against Order'
         WHEN IFNULL(m.deliveryNoteMasterId, 'NA') NOT IN ('NA', '') THEN 'Against Delivery Note' ELSE 'NA' END AS salesMode,
    m.narration, m.totalAmount
  FROM tbl_SalesMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_orderMasterId, '') IN ('', 'All', '0') OR m.orderMasterId = p_orderMasterId)
    AND (IFNULL(p_deliveryNoteMasterId, '') IN ('', 'All', '0') OR m.deliveryNoteMasterId = p_deliveryNoteMasterId)
  ORDER BY m.date, m.salesMasterId;
END$$

-- Sales report. Condition "Against Order" / "Against Delivery Note" keeps those invoices, "Due On"
-- the invoices whose credit period ends on or before dueOn; a salesman keeps his invoices.
DROP PROCEDURE IF EXISTS SalesInvoiceReportFill$$
CREATE PROCEDURE SalesInvoiceReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_deliveryNoteMasterId VARCHAR(50), IN p_currencyId VARCHAR(50), IN p_orderMasterId VARCHAR(50),
  IN p_dueOn DATETIME, IN p_condition VARCHAR(50), IN p_salesManId VARCHAR(50))
BEGIN
  SELECT m.salesMasterId, m.invoiceNo AS `Invoice No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    m.customerName AS `Customer`, l.ledgerName AS `Cash/Party`, IFNULL(e.employeeName, '') AS `Sales Man`,
    m.narration AS `Narration`, ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_SalesMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  LEFT JOIN tbl_Employee e ON e.employeeId = m.employeeId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_salesManId, '') IN ('', 'All', '0') OR m.employeeId = p_salesManId)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
    AND (IFNULL(p_orderMasterId, '') IN ('', 'All', '0') OR m.orderMasterId = p_orderMasterId)
    AND (IFNULL(p_deliveryNoteMasterId, '') IN ('', 'All', '0') OR m.deliveryNoteMasterId = p_deliveryNoteMasterId)
    AND (IFNULL(p_condition, '') <> 'Against Order' OR IFNULL(m.orderMasterId, 'NA') NOT IN ('NA', ''))
    AND (IFNULL(p_condition, '') <> 'Against Delivery Note' OR IFNULL(m.deliveryNoteMasterId, 'NA') NOT IN ('NA', ''))
    AND (IFNULL(p_condition, '') <> 'Due On' OR DATE(DATE_ADD(m.date, INTERVAL m.creditPeriod DAY)) <= DATE(p_dueOn))
  ORDER BY m.date, m.salesMasterId;
END$$

-- Invoices of the party that a return can still take from (the return being edited left out),
-- and the invoice it already uses.
DROP PROCEDURE IF EXISTS GetSINoCorrespondingtoLedgerAndBranchByNotInCurrSR$$
CREATE PROCEDURE GetSINoCorrespondingtoLedgerAndBranchByNotInCurrSR(
  IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT CAST(m.salesMasterId AS CHAR) AS salesMasterId, m.invoiceNo
  FROM tbl_SalesMaster m
  WHERE m.ledgerId = p_ledgerId AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (m.salesMasterId IN (SELECT salesMasterId FROM tbl_SalesReturnMaster WHERE returnMasterId = p_returnMasterId)
      OR EXISTS (SELECT 1 FROM tbl_SalesDetails1 d WHERE d.salesMasterId = m.salesMasterId
        AND d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_SalesReturnDetails1 r WHERE r.salesDetails1Id = d.salesDetails1Id
              AND r.returnMasterId <> IFNULL(p_returnMasterId, '')), 0) > 0))
  ORDER BY m.salesMasterId;
END$$

DROP PROCEDURE IF EXISTS GetSalesInvoiceNoCorrespondingtoLedgerAndBranchForRpt$$
CREATE PROCEDURE GetSalesInvoiceNoCorrespondingtoLedgerAndBranchForRpt(IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT CAST(m.salesMasterId AS CHAR) AS salesMasterId, m.invoiceNo
  FROM tbl_SalesMaster m
  WHERE (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
  ORDER BY m.salesMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesDetails1ReferenceCheck$$
CREATE PROCEDURE SalesDetails1ReferenceCheck(IN p_salesDetails1Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_SalesReturnDetails1 WHERE salesDetails1Id = p_salesDetails1Id), 'True', 'False') AS result;
END$$

-- Quantity and free quantity of the line already returned.
DROP PROCEDURE IF EXISTS SalesUsedQtyGetBySalesDetails1Id$$
CREATE PROCEDURE SalesUsedQtyGetBySalesDetails1Id(IN p_salesDetails1Id VARCHAR(50))
BEGIN
  SELECT IFNULL(SUM(qty), 0) AS usedQty, IFNULL(SUM(freeQty), 0) AS usedFreeQty
  FROM tbl_SalesReturnDetails1 WHERE salesDetails1Id = p_salesDetails1Id;
END$$

-- The invoice's lines for the form; batch 'y' when a line was split over batches or go-downs,
-- Refer 'y' when a return used it.
DROP PROCEDURE IF EXISTS SalesDetails1ViewBySalesMasterId$$
CREATE PROCEDURE SalesDetails1ViewBySalesMasterId(IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT d.salesDetails1Id, d.salesMasterId, d.deliveryNoteDetails1Id, d.orderDetails1Id, d.productCode, d.qty, d.freeQty,
    d.rate, d.unitId, d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount,
    d.extraDate, d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_SalesDetails2 x WHERE x.salesDetails1Id = d.salesDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_SalesDetails2 x WHERE x.salesDetails1Id = d.salesDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch,
    IF(EXISTS (SELECT 1 FROM tbl_SalesReturnDetails1 r WHERE r.salesDetails1Id = d.salesDetails1Id), 'y', 'n') AS Refer
  FROM tbl_SalesDetails1 d WHERE d.salesMasterId = p_salesMasterId ORDER BY d.salesDetails1Id;
END$$

-- The invoice's lines with what is left to return (the return p_salesReturnMasterId left out).
DROP PROCEDURE IF EXISTS SIDtls1ViewBySIMasterIdWithRemainingByNotInCurrSR$$
CREATE PROCEDURE SIDtls1ViewBySIMasterIdWithRemainingByNotInCurrSR(IN p_salesMasterId VARCHAR(50), IN p_salesReturnMasterId VARCHAR(50))
BEGIN
  SELECT x.* FROM (SELECT d.salesDetails1Id, d.salesMasterId, d.deliveryNoteDetails1Id, d.orderDetails1Id, d.productCode,
      d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_SalesReturnDetails1 r WHERE r.salesDetails1Id = d.salesDetails1Id
            AND r.returnMasterId <> IFNULL(p_salesReturnMasterId, '')), 0) AS qty,
      GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_SalesReturnDetails1 r WHERE r.salesDetails1Id = d.salesDetails1Id
            AND r.returnMasterId <> IFNULL(p_salesReturnMasterId, '')), 0), 0) AS freeQty,
      d.rate, d.unitId, d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount,
      d.extraDate, d.extra1, d.extra2
    FROM tbl_SalesDetails1 d WHERE d.salesMasterId = p_salesMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.salesDetails1Id;
END$$

-- One invoice line with what is left to return, in the SalesDetails1Info order.
DROP PROCEDURE IF EXISTS SIDtls1ViewBySIDtls1IdWithRemainingByNotInCurrSR$$
CREATE PROCEDURE SIDtls1ViewBySIDtls1IdWithRemainingByNotInCurrSR(IN p_salesDetails1Id VARCHAR(50), IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT d.salesDetails1Id, d.salesMasterId, d.deliveryNoteDetails1Id, d.orderDetails1Id, d.productCode,
    d.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_SalesReturnDetails1 r WHERE r.salesDetails1Id = d.salesDetails1Id
          AND r.returnMasterId <> IFNULL(p_returnMasterId, '')), 0) AS qty,
    GREATEST(d.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_SalesReturnDetails1 r WHERE r.salesDetails1Id = d.salesDetails1Id
          AND r.returnMasterId <> IFNULL(p_returnMasterId, '')), 0), 0) AS freeQty,
    d.rate, d.unitId, d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount,
    d.packageSaleId, d.extraDate, d.extra1, d.extra2
  FROM tbl_SalesDetails1 d WHERE d.salesDetails1Id = p_salesDetails1Id;
END$$

DROP PROCEDURE IF EXISTS SalesInvoiceDetails2ReferenceCheck$$
CREATE PROCEDURE SalesInvoiceDetails2ReferenceCheck(IN p_salesDetails2Id VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_SalesReturnDetails2 WHERE salesDetails2Id = p_salesDetails2Id), 'True', 'False') AS result;
END$$

DROP PROCEDURE IF EXISTS SalesInvoiceUsedQtyGetBySalesDetails2Id$$
CREATE PROCEDURE SalesInvoiceUsedQtyGetBySalesDetails2Id(IN p_salesDetails2Id VARCHAR(50))
BEGIN
  SELECT IFNULL(SUM(qty), 0) AS usedQty, IFNULL(SUM(freeQty), 0) AS usedFreeQty
  FROM tbl_SalesReturnDetails2 WHERE salesDetails2Id = p_salesDetails2Id;
END$$

-- The invoice's go-down/batch rows in the form's table layout (prdCode, id, modeId = delivery note
-- row, godown, batch name, mfd, expd, qty, freeQty, unitPerQty, rate, unitPerRate, disPer).
DROP PROCEDURE IF EXISTS SalesDetails2ViewBySalesMasterId$$
CREATE PROCEDURE SalesDetails2ViewBySalesMasterId(IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT d1.productCode AS prdCode, CAST(d2.salesDetails2Id AS CHAR) AS id, d2.deliveryNoteDetails2Id AS modeId,
    d2.godownId AS godown, IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
    IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd, CAST(d2.qty AS CHAR) AS qty, CAST(d2.freeQty AS CHAR) AS freeQty,
    d2.unitId AS unitPerQty, CAST(d2.rate AS CHAR) AS rate, d2.unitId AS unitPerRate, CAST(d2.discountPercentage AS CHAR) AS disPer
  FROM tbl_SalesDetails2 d2
  JOIN tbl_SalesDetails1 d1 ON d1.salesDetails1Id = d2.salesDetails1Id
  LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
  WHERE d1.salesMasterId = p_salesMasterId ORDER BY d2.salesDetails2Id;
END$$

-- The invoice's go-down/batch rows with what is left to return, in the return's layout: id ''
-- (a new return row), modeId the invoice row's id.
DROP PROCEDURE IF EXISTS SalesDetails2ViewBySalesMasterIdNotInCurrSR$$
CREATE PROCEDURE SalesDetails2ViewBySalesMasterIdNotInCurrSR(IN p_salesMasterId VARCHAR(50), IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT x.prdCode, '' AS id, x.modeId, x.godown, x.batch, x.mfd, x.expd, x.qty, x.freeQty, x.unitPerQty, x.rate,
    x.unitPerRate, x.disPer
  FROM (SELECT d1.productCode AS prdCode, CAST(d2.salesDetails2Id AS CHAR) AS modeId, d2.godownId AS godown,
      IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
      IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd,
      d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_SalesReturnDetails2 r JOIN tbl_SalesReturnDetails1 r1
            ON r1.returnDetails1Id = r.returnDetails1Id WHERE r.salesDetails2Id = d2.salesDetails2Id
            AND r1.returnMasterId <> IFNULL(p_returnMasterId, '')), 0) AS qty,
      GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_SalesReturnDetails2 r JOIN tbl_SalesReturnDetails1 r1
            ON r1.returnDetails1Id = r.returnDetails1Id WHERE r.salesDetails2Id = d2.salesDetails2Id
            AND r1.returnMasterId <> IFNULL(p_returnMasterId, '')), 0), 0) AS freeQty,
      d2.unitId AS unitPerQty, d2.rate, d2.unitId AS unitPerRate, d2.discountPercentage AS disPer, d2.salesDetails2Id
    FROM tbl_SalesDetails2 d2
    JOIN tbl_SalesDetails1 d1 ON d1.salesDetails1Id = d2.salesDetails1Id
    LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
    WHERE d1.salesMasterId = p_salesMasterId) x
  WHERE x.qty > 0 OR x.freeQty > 0
  ORDER BY x.salesDetails2Id;
END$$

-- One invoice go-down/batch row with what is left to return, in the SalesDetails2Info order.
DROP PROCEDURE IF EXISTS SalesDetails2ViewBySalesDetails2IdNotInCurrSR$$
CREATE PROCEDURE SalesDetails2ViewBySalesDetails2IdNotInCurrSR(IN p_salesDetails2Id VARCHAR(50), IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT d2.salesDetails2Id, d2.salesDetails1Id, d2.deliveryNoteDetails2Id, d2.batchId, d2.godownId,
    d2.qty - IFNULL((SELECT SUM(r.qty) FROM tbl_SalesReturnDetails2 r JOIN tbl_SalesReturnDetails1 r1
          ON r1.returnDetails1Id = r.returnDetails1Id WHERE r.salesDetails2Id = d2.salesDetails2Id
          AND r1.returnMasterId <> IFNULL(p_returnMasterId, '')), 0) AS qty,
    GREATEST(d2.freeQty - IFNULL((SELECT SUM(r.freeQty) FROM tbl_SalesReturnDetails2 r JOIN tbl_SalesReturnDetails1 r1
          ON r1.returnDetails1Id = r.returnDetails1Id WHERE r.salesDetails2Id = d2.salesDetails2Id
          AND r1.returnMasterId <> IFNULL(p_returnMasterId, '')), 0), 0) AS freeQty,
    d2.rate, d2.unitId, d2.discountPercentage, d2.netAmount, d2.amount, d2.extraDate, d2.extra1, d2.extra2
  FROM tbl_SalesDetails2 d2 WHERE d2.salesDetails2Id = p_salesDetails2Id;
END$$

-- The return for the form: date as dd-MMM-yyyy and its currency.
DROP PROCEDURE IF EXISTS SalesReturnMasterViewByReturnMasterId$$
CREATE PROCEDURE SalesReturnMasterViewByReturnMasterId(IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT m.returnMasterId, m.voucherNo, m.returnNo, m.salesMasterId, m.ledgerId, m.salesAccount, m.pricingLevelId,
    m.employeeId, m.optional,
    m.narration, m.currecyConversionId, m.taxType, m.taxId1, m.taxId2, m.taxAmount1, m.taxAmount2, m.totalTax,
    m.additionalCost, m.billDiscount, m.totalAmount, m.userId, m.branchId, m.suffixPrefixId, m.lrNo, m.transportCompany,
    DATE_FORMAT(m.date, '%d-%b-%Y') AS date, m.extra1, m.extra2, m.extraDate, cc.currencyId
  FROM tbl_SalesReturnMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.returnMasterId = p_returnMasterId;
END$$

-- Removes the return with its lines.
DROP PROCEDURE IF EXISTS SalesReturnMasterDelete$$
CREATE PROCEDURE SalesReturnMasterDelete(IN p_returnMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_SalesReturnDetails2 WHERE returnDetails1Id IN
    (SELECT returnDetails1Id FROM tbl_SalesReturnDetails1 WHERE returnMasterId = p_returnMasterId);
  DELETE FROM tbl_SalesReturnDetails1 WHERE returnMasterId = p_returnMasterId;
  DELETE FROM tbl_SalesReturnMaster WHERE returnMasterId = p_returnMasterId;
END$$

-- Removes the return's lines (an edit writes them again).
DROP PROCEDURE IF EXISTS SalesReturnDtls1andDtls2DeleteBySRMasterId$$
CREATE PROCEDURE SalesReturnDtls1andDtls2DeleteBySRMasterId(IN p_returnMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_SalesReturnDetails2 WHERE returnDetails1Id IN
    (SELECT returnDetails1Id FROM tbl_SalesReturnDetails1 WHERE returnMasterId = p_returnMasterId);
  DELETE FROM tbl_SalesReturnDetails1 WHERE returnMasterId = p_returnMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesReturnRegisterFill$$
CREATE PROCEDURE SalesReturnRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_salesMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.returnMasterId, m.returnNo AS voucherNo, m.date, m.ledgerId, l.ledgerName,
    IFNULL(p.invoiceNo, '') AS invoiceNo, m.narration, m.totalAmount
  FROM tbl_SalesReturnMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_SalesMaster p ON p.salesMasterId = m.salesMasterId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_salesMasterId, '') IN ('', 'All', '0') OR m.salesMasterId = p_salesMasterId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.returnMasterId;
END$$

DROP PROCEDURE IF EXISTS SalesReturnReportFill$$
CREATE PROCEDURE SalesReturnReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_salesMasterId VARCHAR(50), IN p_currencyId VARCHAR(50), IN p_salesManId VARCHAR(50))
BEGIN
  SELECT m.returnMasterId, CAST(m.branchId AS CHAR) AS branchId, m.returnNo AS `Return No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    l.ledgerName AS `Cash/Party`, IFNULL(p.invoiceNo, '') AS `Invoice No`, IFNULL(e.employeeName, '') AS `Sales Man`,
    m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_SalesReturnMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_SalesMaster p ON p.salesMasterId = m.salesMasterId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  LEFT JOIN tbl_Employee e ON e.employeeId = m.employeeId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_salesManId, '') IN ('', 'All', '0') OR m.employeeId = p_salesManId)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_salesMasterId, '') IN ('', 'All', '0') OR m.salesMasterId = p_salesMasterId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.returnMasterId;
END$$

-- The return's lines for the form; batch 'y' when a line was split over batches or go-downs.
DROP PROCEDURE IF EXISTS SalesReturnDetails1ViewByReturnMasterId$$
CREATE PROCEDURE SalesReturnDetails1ViewByReturnMasterId(IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT d.returnDetails1Id, d.returnMasterId, d.salesDetails1Id, d.productCode, d.qty, d.freeQty, d.rate, d.unitId,
    d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount, d.extraDate,
    d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_SalesReturnDetails2 x WHERE x.returnDetails1Id = d.returnDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_SalesReturnDetails2 x WHERE x.returnDetails1Id = d.returnDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch
  FROM tbl_SalesReturnDetails1 d WHERE d.returnMasterId = p_returnMasterId ORDER BY d.returnDetails1Id;
END$$

-- The return's go-down/batch rows in the form's layout (modeId = the invoice row returned).
DROP PROCEDURE IF EXISTS SalesReturnDetails2ViewByReturnMasterId$$
CREATE PROCEDURE SalesReturnDetails2ViewByReturnMasterId(IN p_returnMasterId VARCHAR(50))
BEGIN
  SELECT d1.productCode AS prdCode, CAST(d2.returnDetails2Id AS CHAR) AS id, d2.salesDetails2Id AS modeId,
    d2.godownId AS godown, IFNULL(b.batchName, 'NA') AS batch, IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd,
    IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd, d2.qty, d2.freeQty, d2.unitId AS unitPerQty, d2.rate,
    d2.unitId AS unitPerRate, d2.discountPercentage AS disPer
  FROM tbl_SalesReturnDetails2 d2
  JOIN tbl_SalesReturnDetails1 d1 ON d1.returnDetails1Id = d2.returnDetails1Id
  LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
  WHERE d1.returnMasterId = p_returnMasterId ORDER BY d2.returnDetails2Id;
END$$

DROP PROCEDURE IF EXISTS RejectionInMasterViewByRejectionInMasterId$$
CREATE PROCEDURE RejectionInMasterViewByRejectionInMasterId(IN p_rejectionInMasterId VARCHAR(50))
BEGIN
  SELECT m.rejectionInMasterId, m.voucherNo, m.rejectionInNo, m.deliveryNoteMasterId, DATE_FORMAT(m.date, '%d-%b-%Y') AS date,
    m.ledgerId, m.optional, m.narration, m.currecyConversionId, m.totalAmount, m.userId, m.branchId, m.suffixPrefixId,
    m.lrNo, m.transportCompany, m.extraDate, m.extra1, m.extra2, cc.currencyId
  FROM tbl_RejectionInMaster m
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE m.rejectionInMasterId = p_rejectionInMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionInMasterDelete$$
CREATE PROCEDURE RejectionInMasterDelete(IN p_rejectionInMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_RejectionInDetails2 WHERE rejectionInDetails1Id IN
    (SELECT rejectionInDetails1Id FROM tbl_RejectionInDetails1 WHERE rejectionInMasterId = p_rejectionInMasterId);
  DELETE FROM tbl_RejectionInDetails1 WHERE rejectionInMasterId = p_rejectionInMasterId;
  DELETE FROM tbl_RejectionInMaster WHERE rejectionInMasterId = p_rejectionInMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionInDetails1and2DeleteByMasterId$$
CREATE PROCEDURE RejectionInDetails1and2DeleteByMasterId(IN p_rejectionInMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_RejectionInDetails2 WHERE rejectionInDetails1Id IN
    (SELECT rejectionInDetails1Id FROM tbl_RejectionInDetails1 WHERE rejectionInMasterId = p_rejectionInMasterId);
  DELETE FROM tbl_RejectionInDetails1 WHERE rejectionInMasterId = p_rejectionInMasterId;
END$$

DROP PROCEDURE IF EXISTS RejectionInRegisterFill$$
CREATE PROCEDURE RejectionInRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.rejectionInMasterId, m.rejectionInNo AS voucherNo, m.date, m.ledgerId, l.ledgerName,
    IFNULL(r.deliverNoteNo, '') AS deliveryNoteNo, m.narration, m.totalAmount
  FROM tbl_RejectionInMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_DeliveryNoteMaster r ON r.deliveryNoteMasterId = m.deliveryNoteMasterId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.rejectionInMasterId;
END$$

-- Rejection in report (its Amount column is summed by the report).
DROP PROCEDURE IF EXISTS RejectionInReportFill$$
CREATE PROCEDURE RejectionInReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_deliveryNoteMasterId VARCHAR(50), IN p_currencyId VARCHAR(50), IN p_salesManId VARCHAR(50))
BEGIN
  SELECT m.rejectionInMasterId, m.rejectionInNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    l.ledgerName AS `Cash/Party`, IFNULL(r.deliverNoteNo, '') AS `Delivery Note No`, IFNULL(e.employeeName, '') AS `Sales Man`,
    m.narration AS `Narration`,
    ROUND(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1), 2) AS `Amount`
  FROM tbl_RejectionInMaster m
  LEFT JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_DeliveryNoteMaster r ON r.deliveryNoteMasterId = m.deliveryNoteMasterId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  LEFT JOIN tbl_Employee e ON e.employeeId = m.employeeId
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_salesManId, '') IN ('', 'All', '0') OR m.employeeId = p_salesManId)
    AND (IFNULL(p_ledgerId, '') IN ('', 'All', '0') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_deliveryNoteMasterId, '') IN ('', 'All', '0') OR m.deliveryNoteMasterId = p_deliveryNoteMasterId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.rejectionInMasterId;
END$$

-- The rejection in's lines for the form; batch 'y' when a line was split over batches or
-- go-downs.
DROP PROCEDURE IF EXISTS RejectionInDetails1ViewByRejectionInMasterId$$
CREATE PROCEDURE RejectionInDetails1ViewByRejectionInMasterId(IN p_rejectionInMasterId VARCHAR(50))
BEGIN
  SELECT d.rejectionInDetails1Id, d.rejectionInMasterId, d.deliveryNoteDetails1Id, d.productCode, d.qty, d.freeQty, d.rate,
    d.unitId, d.amount, d.extraDate, d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_RejectionInDetails2 x WHERE x.rejectionInDetails1Id = d.rejectionInDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_RejectionInDetails2 x WHERE x.rejectionInDetails1Id = d.rejectionInDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch
  FROM tbl_RejectionInDetails1 d WHERE d.rejectionInMasterId = p_rejectionInMasterId ORDER BY d.rejectionInDetails1Id;
END$$

-- The rejection in's go-down/batch rows in the form's layout; id is the delivery note row it returns
-- (the form saves it back as deliveryNoteDetails2Id).
DROP PROCEDURE IF EXISTS RejectionInDetails2ViewByRejectionInMasterId$$
CREATE PROCEDURE RejectionInDetails2ViewByRejectionInMasterId(IN p_rejectionInMasterId VARCHAR(50))
BEGIN
  SELECT d1.productCode AS prdCode, d2.deliveryNoteDetails2Id AS id, d2.godownId AS godown, IFNULL(b.batchName, 'NA') AS batch,
    IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd, IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd,
    CAST(d2.qty AS CHAR) AS qty, CAST(d2.freeQty AS CHAR) AS freeQty, d2.unitId AS unitPerQty, CAST(d2.rate AS CHAR) AS rate,
    d2.unitId AS unitPerRate
  FROM tbl_RejectionInDetails2 d2
  JOIN tbl_RejectionInDetails1 d1 ON d1.rejectionInDetails1Id = d2.rejectionInDetails1Id
  LEFT JOIN tbl_Batch b ON b.batchId = d2.batchId
  WHERE d1.rejectionInMasterId = p_rejectionInMasterId ORDER BY d2.rejectionInDetails2Id;
END$$

DELIMITER ;
DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Package sale: the package rows of an invoice, and each package's component lines.
DROP PROCEDURE IF EXISTS PackageSaleViewBySalesMasterId$$
CREATE PROCEDURE PackageSaleViewBySalesMasterId(IN p_salesMasterId VARCHAR(50))
BEGIN
  SELECT packageSaleId, salesMasterId, productCode, extraDate, extra1, extra2
  FROM tbl_PackageSale WHERE salesMasterId = p_salesMasterId ORDER BY packageSaleId;
END$$

-- The invoice's lines of one package, with the same columns as SalesDetails1ViewBySalesMasterId.
DROP PROCEDURE IF EXISTS SalesDetails1ViewBySalesMasterIdAndPackageId$$
CREATE PROCEDURE SalesDetails1ViewBySalesMasterIdAndPackageId(IN p_salesMasterId VARCHAR(50), IN p_packageSaleId VARCHAR(50))
BEGIN
  SELECT d.salesDetails1Id, d.salesMasterId, d.deliveryNoteDetails1Id, d.orderDetails1Id, d.productCode, d.qty, d.freeQty,
    d.rate, d.unitId, d.discountPercentage, d.taxId, d.taxType, d.taxAmount, d.grossAmount, d.netAmount, d.amount,
    d.extraDate, d.extra1, d.extra2,
    IF((SELECT COUNT(*) FROM tbl_SalesDetails2 x WHERE x.salesDetails1Id = d.salesDetails1Id) > 1
      OR EXISTS (SELECT 1 FROM tbl_SalesDetails2 x WHERE x.salesDetails1Id = d.salesDetails1Id
        AND (x.batchId <> '1' OR x.godownId <> 'Primary Location')), 'y', '') AS batch,
    IF(EXISTS (SELECT 1 FROM tbl_SalesReturnDetails1 r WHERE r.salesDetails1Id = d.salesDetails1Id), 'y', 'n') AS Refer
  FROM tbl_SalesDetails1 d WHERE d.salesMasterId = p_salesMasterId AND d.packageSaleId = p_packageSaleId
  ORDER BY d.salesDetails1Id;
END$$

-- ---------------------------------------------------------------------------------------------
-- Petty (counter) sale. The petty sale form works in the company currency; p_currencyId is accepted
-- and not used.
DROP PROCEDURE IF EXISTS CounterSaleMasterViewByCounterMasterId$$
CREATE PROCEDURE CounterSaleMasterViewByCounterMasterId(IN p_counterMasterId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.counterMasterId, m.voucherNo, m.counterSaleNo, DATE_FORMAT(m.date, '%d-%b-%Y') AS date, m.optional,
    m.narration, m.totalAmount, m.postedAccount, m.userId, m.branchId, m.suffixPrefixId, m.extraDate, m.extra1, m.extra2
  FROM tbl_CounterSaleMaster m WHERE m.counterMasterId = p_counterMasterId;
END$$

-- Removes the sale with its lines.
DROP PROCEDURE IF EXISTS CounterSaleMasterDelete$$
CREATE PROCEDURE CounterSaleMasterDelete(IN p_counterMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_CounterSaleDetails1 WHERE counterMasterId = p_counterMasterId;
  DELETE FROM tbl_CounterSaleMaster WHERE counterMasterId = p_counterMasterId;
END$$

DROP PROCEDURE IF EXISTS CounterSaleDetails1DeleteByMasterId$$
CREATE PROCEDURE CounterSaleDetails1DeleteByMasterId(IN p_counterMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_CounterSaleDetails1 WHERE counterMasterId = p_counterMasterId;
END$$

-- One row a product for the grid: quantities and amounts summed over its go-down/batch rows, the
-- rate as amount / quantity, batch 'y' when the product was split over batches or go-downs.
DROP PROCEDURE IF EXISTS CounterSaleDetails1ViewByCounterMasterIdWithSum$$
CREATE PROCEDURE CounterSaleDetails1ViewByCounterMasterIdWithSum(IN p_counterMasterId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT d.productCode, SUM(d.qty) AS qty,
    ROUND(IF(SUM(d.qty) = 0, MAX(d.rate), SUM(d.amount) / SUM(d.qty)), 5) AS rate, SUM(d.amount) AS amount,
    MAX(d.unitId) AS unitId,
    IF(COUNT(*) > 1 OR SUM(d.batchId <> '1' OR d.godownId <> 'Primary Location') > 0, 'y', '') AS batch
  FROM tbl_CounterSaleDetails1 d WHERE d.counterMasterId = p_counterMasterId
  GROUP BY d.productCode ORDER BY MIN(d.counterDetails1Id);
END$$

-- The sale's go-down/batch rows in the form's table layout (prdCode, godown, batch name, mfd, expd,
-- qty, rate, unit).
DROP PROCEDURE IF EXISTS CounterSaleDetails1ViewByCounterMasterId$$
CREATE PROCEDURE CounterSaleDetails1ViewByCounterMasterId(IN p_counterMasterId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT d.productCode AS prdCode, d.godownId AS godown, IFNULL(b.batchName, 'NA') AS batch,
    IFNULL(DATE_FORMAT(b.mfd, '%d-%b-%Y'), '') AS mfd, IFNULL(DATE_FORMAT(b.expd, '%d-%b-%Y'), '') AS expd,
    CAST(d.qty AS CHAR) AS qty, CAST(d.rate AS CHAR) AS rate, d.unitId AS unit
  FROM tbl_CounterSaleDetails1 d
  LEFT JOIN tbl_Batch b ON b.batchId = d.batchId
  WHERE d.counterMasterId = p_counterMasterId ORDER BY d.counterDetails1Id;
END$$

-- The register: petty sales of the period.
DROP PROCEDURE IF EXISTS CounterSaleRegisterFill$$
CREATE PROCEDURE CounterSaleRegisterFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.counterMasterId, m.counterSaleNo AS voucherNo, m.date, m.narration, m.totalAmount
  FROM tbl_CounterSaleMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_branchId, '') = '' OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.counterMasterId;
END$$

DROP PROCEDURE IF EXISTS CounterSaleReportFill$$
CREATE PROCEDURE CounterSaleReportFill(
  IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.counterMasterId, m.counterSaleNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
    m.narration AS `Narration`, ROUND(m.totalAmount, 2) AS `Amount`
  FROM tbl_CounterSaleMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  ORDER BY m.date, m.counterMasterId;
END$$

-- ---------------------------------------------------------------------------------------------
-- Sales reports. Amounts are shown in the chosen currency (the stored amounts are in the company
-- currency; each voucher's conversion rate turns them back). p_voucherwise lists each invoice,
-- otherwise one row a market (the area frmMarket keeps in the ledger's marketId), salesman or product.
DROP PROCEDURE IF EXISTS MarketwiseSalesReportFill$$
CREATE PROCEDURE MarketwiseSalesReportFill(
  IN p_fromdate DATETIME, IN p_todate DATETIME, IN p_areaId VARCHAR(50), IN p_marketId VARCHAR(50),
  IN p_voucherwise TINYINT(1), IN p_branchId VARCHAR(50), IN p_optional TINYINT(1), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT IF(IFNULL(p_voucherwise, 0) = 1, m.salesMasterId, '') AS salesMasterId,
    IF(IFNULL(p_voucherwise, 0) = 1, m.invoiceNo, '') AS `Invoice No`,
    IF(IFNULL(p_voucherwise, 0) = 1, DATE_FORMAT(m.date, '%d-%b-%Y'), '') AS `Date`,
    IFNULL(mk.areaName, '') AS `Market`, ROUND(SUM(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1)), 2) AS `Amount`
  FROM tbl_SalesMaster m
  JOIN tbl_AccountLedger l ON l.ledgerId = m.ledgerId
  LEFT JOIN tbl_Area mk ON mk.areaId = l.marketId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromdate) AND DATE(p_todate)
    AND (IFNULL(p_marketId, '') IN ('', 'All', '0') OR l.marketId = p_marketId)
    AND (IFNULL(p_areaId, '') IN ('', 'All', '0') OR mk.areaId = p_areaId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  GROUP BY IF(IFNULL(p_voucherwise, 0) = 1, m.salesMasterId, l.marketId)
  ORDER BY `Market`, MIN(m.date);
END$$

DROP PROCEDURE IF EXISTS SalesManwiseSalesReportFill$$
CREATE PROCEDURE SalesManwiseSalesReportFill(
  IN p_fromdate DATETIME, IN p_todate DATETIME, IN p_employeeId VARCHAR(50), IN p_voucherwise TINYINT(1),
  IN p_branchId VARCHAR(50), IN p_optional TINYINT(1), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT IF(IFNULL(p_voucherwise, 0) = 1, m.salesMasterId, '') AS salesMasterId,
    IF(IFNULL(p_voucherwise, 0) = 1, m.invoiceNo, '') AS `Invoice No`,
    IF(IFNULL(p_voucherwise, 0) = 1, DATE_FORMAT(m.date, '%d-%b-%Y'), '') AS `Date`,
    IFNULL(e.employeeName, '') AS `Sales Man`, ROUND(SUM(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1)), 2) AS `Amount`
  FROM tbl_SalesMaster m
  LEFT JOIN tbl_Employee e ON e.employeeId = m.employeeId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromdate) AND DATE(p_todate)
    AND (IFNULL(p_employeeId, '') IN ('', 'All', '0') OR m.employeeId = p_employeeId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  GROUP BY IF(IFNULL(p_voucherwise, 0) = 1, m.salesMasterId, m.employeeId)
  ORDER BY `Sales Man`, MIN(m.date);
END$$

DROP PROCEDURE IF EXISTS SalesManwiseSalesOrderReportFill$$
CREATE PROCEDURE SalesManwiseSalesOrderReportFill(
  IN p_fromdate DATETIME, IN p_todate DATETIME, IN p_employeeId VARCHAR(50), IN p_voucherwise TINYINT(1),
  IN p_branchId VARCHAR(50), IN p_optional TINYINT(1), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT IF(IFNULL(p_voucherwise, 0) = 1, m.orderMasterId, '') AS orderMasterId,
    IF(IFNULL(p_voucherwise, 0) = 1, m.orderNo, '') AS `Order No`,
    IF(IFNULL(p_voucherwise, 0) = 1, DATE_FORMAT(m.date, '%d-%b-%Y'), '') AS `Date`,
    IFNULL(e.employeeName, '') AS `Sales Man`, ROUND(SUM(m.totalAmount / IFNULL(NULLIF(cc.rate, 0), 1)), 2) AS `Amount`
  FROM tbl_SalesOrderMaster m
  LEFT JOIN tbl_Employee e ON e.employeeId = m.employeeId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromdate) AND DATE(p_todate)
    AND (IFNULL(p_employeeId, '') IN ('', 'All', '0') OR m.employeeId = p_employeeId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  GROUP BY IF(IFNULL(p_voucherwise, 0) = 1, m.orderMasterId, m.employeeId)
  ORDER BY `Sales Man`, MIN(m.date);
END$$

-- Quantity and amount of each product sold by each salesman.
DROP PROCEDURE IF EXISTS ProductVsSalesManReportFill$$
CREATE PROCEDURE ProductVsSalesManReportFill(
  IN p_fromdate DATETIME, IN p_todate DATETIME, IN p_groupId VARCHAR(50), IN p_productCode VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_optional TINYINT(1), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT d.productCode AS `Product Code`, IFNULL(p.productName, '') AS `Product Name`,
    IFNULL(e.employeeName, '') AS `Sales Man`, SUM(d.qty) AS `Quantity`,
    ROUND(SUM(d.amount / IFNULL(NULLIF(cc.rate, 0), 1)), 2) AS `Amount`
  FROM tbl_SalesDetails1 d
  JOIN tbl_SalesMaster m ON m.salesMasterId = d.salesMasterId
  LEFT JOIN tbl_Product p ON p.productCode = d.productCode
  LEFT JOIN tbl_Employee e ON e.employeeId = m.employeeId
  LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = m.currecyConversionId
  WHERE DATE(m.date) BETWEEN DATE(p_fromdate) AND DATE(p_todate)
    AND (IFNULL(p_productCode, '') IN ('', 'All', '0') OR d.productCode = p_productCode)
    AND (IFNULL(p_groupId, '') IN ('', 'All', '0') OR p.groupId = p_groupId)
    AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)
    AND (IFNULL(p_currencyId, '') IN ('', 'All', '0') OR cc.currencyId = p_currencyId)
    AND (IFNULL(p_optional, 0) = 1 OR m.optional = 0)
  GROUP BY d.productCode, m.employeeId
  ORDER BY d.productCode, `Sales Man`;
END$$

-- Each product's stock at the start of the period, what came in and went out during it (stock
-- postings) and what was sold by invoices and petty sales, with the closing stock.
DROP PROCEDURE IF EXISTS StockAndSaleReportFill$$
CREATE PROCEDURE StockAndSaleReportFill(
  IN p_fromdate DATETIME, IN p_todate DATETIME, IN p_groupId VARCHAR(50), IN p_productCode VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT p.productCode AS `Product Code`, p.productName AS `Product Name`,
    IFNULL((SELECT SUM(s.inwardQty - s.outwardQty) FROM tbl_StockPosting s WHERE s.productCode = p.productCode
      AND DATE(s.date) < DATE(p_fromdate) AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR s.branchId = p_branchId)), 0) AS `Opening Stock`,
    IFNULL((SELECT SUM(s.inwardQty) FROM tbl_StockPosting s WHERE s.productCode = p.productCode
      AND DATE(s.date) BETWEEN DATE(p_fromdate) AND DATE(p_todate) AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR s.branchId = p_branchId)), 0) AS `Inward`,
    IFNULL((SELECT SUM(d.qty + d.freeQty) FROM tbl_SalesDetails1 d JOIN tbl_SalesMaster m ON m.salesMasterId = d.salesMasterId
      WHERE d.productCode = p.productCode AND DATE(m.date) BETWEEN DATE(p_fromdate) AND DATE(p_todate)
        AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR m.branchId = p_branchId)), 0)
    + IFNULL((SELECT SUM(c.qty) FROM tbl_CounterSaleDetails1 c JOIN tbl_CounterSaleMaster cm ON cm.counterMasterId = c.counterMasterId
      WHERE c.productCode = p.productCode AND DATE(cm.date) BETWEEN DATE(p_fromdate) AND DATE(p_todate)
        AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR cm.branchId = p_branchId)), 0) AS `Sales`,
    IFNULL((SELECT SUM(s.inwardQty - s.outwardQty) FROM tbl_StockPosting s WHERE s.productCode = p.productCode
      AND DATE(s.date) <= DATE(p_todate) AND (IFNULL(p_branchId, '') IN ('', 'All', '0') OR s.branchId = p_branchId)), 0) AS `Closing Stock`
  FROM tbl_Product p
  WHERE (IFNULL(p_productCode, '') IN ('', 'All', '0') OR p.productCode = p_productCode)
    AND (IFNULL(p_groupId, '') IN ('', 'All', '0') OR p.groupId = p_groupId)
  ORDER BY p.productCode;
END$$

DELIMITER ;
