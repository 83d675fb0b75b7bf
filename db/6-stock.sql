-- Part 6 (stock): physical stock, damage stock, stock transfer (branch and go-down), manufacturing journal.
-- Tables follow the Info classes; the stock postings these vouchers make go to tbl_StockPosting (part 4),
-- products, go-downs and batches are part 2's (tbl_Product, tbl_Batch).
-- Voucher numbers: the number the form shows is stored unless this branch already has it; then the next
-- free one is taken. Add procedures return the new id and the number stored.

CREATE TABLE IF NOT EXISTS tbl_DamageStockMaster (
  damageStockMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  damageStockNo VARCHAR(50) NULL,
  date DATETIME NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NOT NULL DEFAULT '',
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS tbl_DamageStockDetails1 (
  damageStockDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  damageStockMasterId VARCHAR(50) NULL,
  productCode VARCHAR(100) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL
);
CREATE TABLE IF NOT EXISTS tbl_DamageStockDetails2 (
  damageStockDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  damageStockDetails1Id VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  godownId VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL
);

CREATE TABLE IF NOT EXISTS tbl_PhysicalStockMaster (
  physicalStockMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  physicalStockNo VARCHAR(50) NULL,
  date DATETIME NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NOT NULL DEFAULT '',
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS tbl_PhysicalStockDetails1 (
  physicalStockDetails1Id INT AUTO_INCREMENT PRIMARY KEY,
  physicalStockMasterId VARCHAR(50) NULL,
  productCode VARCHAR(100) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL
);
CREATE TABLE IF NOT EXISTS tbl_PhysicalStockDetails2 (
  physicalStockDetails2Id INT AUTO_INCREMENT PRIMARY KEY,
  physicalStockDetails1Id VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  godownId VARCHAR(50) NULL,
  qty DECIMAL(18,5) NOT NULL DEFAULT 0,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL
);

CREATE TABLE IF NOT EXISTS tbl_TransferMaster (
  transferMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NOT NULL DEFAULT '',
  transferNo VARCHAR(50) NULL,
  date DATETIME NULL,
  branchIdFrom VARCHAR(50) NULL,
  branchIdTo VARCHAR(50) NULL,
  lrNo VARCHAR(100) NULL,
  transportCompany VARCHAR(200) NULL,
  totalAdditionalCost DECIMAL(18,5) NOT NULL DEFAULT 0,
  grandTotal DECIMAL(18,5) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  status TINYINT(1) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  yearId VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS tbl_TransferDetails (
  transferDetailsId INT AUTO_INCREMENT PRIMARY KEY,
  transferMasterId VARCHAR(50) NULL,
  productCode VARCHAR(100) NULL,
  batchId VARCHAR(50) NULL,
  quantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  godownIdFrom VARCHAR(50) NULL,
  godownIdTo VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS tbl_ManufacturingJournalMaster (
  journalMasterId INT AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NOT NULL DEFAULT '',
  journalNo VARCHAR(50) NULL,
  date DATETIME NULL,
  productCode VARCHAR(100) NULL,
  quantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL,
  godownId VARCHAR(50) NULL,
  batchId VARCHAR(50) NULL,
  yearId VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS tbl_ManufacturingJournalDetails (
  journalDetailsId INT AUTO_INCREMENT PRIMARY KEY,
  journalMasterId VARCHAR(50) NULL,
  productCode VARCHAR(100) NULL,
  quantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  unitId VARCHAR(50) NULL,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(250) NULL,
  extra2 VARCHAR(250) NULL
);

DELIMITER $$

-- ---------------------------------------------------------------- Damage Stock

DROP PROCEDURE IF EXISTS DamagelStockMasterAdd$$
CREATE PROCEDURE DamagelStockMasterAdd(IN p_damageStockNo VARCHAR(50), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_damageStockNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_DamageStockMaster WHERE damageStockNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(damageStockMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_DamageStockMaster;
  END IF;
  INSERT INTO tbl_DamageStockMaster (voucherNo, damageStockNo, date, optional, narration, totalAmount, userId, branchId, extra1, extra2, yearId)
  VALUES (v_no, v_no, p_date, IFNULL(p_optional, 0), p_narration, IFNULL(p_totalAmount, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS damageStockMasterId, v_no AS damageStockNo;
END$$

DROP PROCEDURE IF EXISTS DamagelStockMasterEdit$$
CREATE PROCEDURE DamagelStockMasterEdit(IN p_damageStockMasterId VARCHAR(50), IN p_damageStockNo VARCHAR(50), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_DamageStockMaster SET damageStockNo = p_damageStockNo, date = p_date, optional = IFNULL(p_optional, 0), narration = p_narration,
    totalAmount = IFNULL(p_totalAmount, 0), userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE damageStockMasterId = p_damageStockMasterId;
END$$

DROP PROCEDURE IF EXISTS DamagelStockMasterViewAll$$
CREATE PROCEDURE DamagelStockMasterViewAll()
BEGIN
  SELECT damageStockMasterId, voucherNo, damageStockNo, date, optional, narration, totalAmount, userId, branchId, suffixPrefixId, extraDate, extra1, extra2 FROM tbl_DamageStockMaster ORDER BY damageStockMasterId;
END$$

DROP PROCEDURE IF EXISTS DamagelStockMasterView$$
CREATE PROCEDURE DamagelStockMasterView(IN p_damageStockMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT damageStockMasterId, voucherNo, damageStockNo, date, optional, narration, totalAmount, userId, branchId, suffixPrefixId, extraDate, extra1, extra2 FROM tbl_DamageStockMaster WHERE damageStockMasterId = p_damageStockMasterId;
END$$

DROP PROCEDURE IF EXISTS DamagelStockMasterDelete$$
CREATE PROCEDURE DamagelStockMasterDelete(IN p_damageStockMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_DamageStockMaster WHERE damageStockMasterId = p_damageStockMasterId;
END$$

DROP PROCEDURE IF EXISTS DamagelStockMasterMax$$
CREATE PROCEDURE DamagelStockMasterMax()
BEGIN
  SELECT IFNULL(MAX(damageStockMasterId), 0) FROM tbl_DamageStockMaster;
END$$

DROP PROCEDURE IF EXISTS DamageStockDeleteDetails$$
CREATE PROCEDURE DamageStockDeleteDetails(IN p_damageStockMasterId VARCHAR(50))
BEGIN
  -- The whole voucher: its stock postings, both detail levels and the master.
  DELETE FROM tbl_StockPosting WHERE voucherType = 'Damage Stock' AND voucherNo = p_damageStockMasterId;
  DELETE d2 FROM tbl_DamageStockDetails2 d2 JOIN tbl_DamageStockDetails1 d1 ON d1.damageStockDetails1Id = d2.damageStockDetails1Id
  WHERE d1.damageStockMasterId = p_damageStockMasterId;
  DELETE FROM tbl_DamageStockDetails1 WHERE damageStockMasterId = p_damageStockMasterId;
  DELETE FROM tbl_DamageStockMaster WHERE damageStockMasterId = p_damageStockMasterId;
END$$

DROP PROCEDURE IF EXISTS DamageStockRegisterFill$$
CREATE PROCEDURE DamageStockRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50))
BEGIN
  -- Optional vouchers are listed only when asked for.
  SELECT damageStockMasterId, damageStockNo, date, narration, totalAmount
  FROM tbl_DamageStockMaster
  WHERE branchId = p_branchId AND DATE(date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (optional = 0 OR IFNULL(p_optional, 0) = 1)
  ORDER BY date, damageStockMasterId;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails1Add$$
CREATE PROCEDURE DamageStockDetails1Add(IN p_damageStockMasterId VARCHAR(50), IN p_productCode VARCHAR(100), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_DamageStockDetails1 (damageStockMasterId, productCode, qty, rate, unitId, amount, extra1, extra2)
  VALUES (p_damageStockMasterId, p_productCode, IFNULL(p_qty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails1Edit$$
CREATE PROCEDURE DamageStockDetails1Edit(IN p_damageStockDetails1Id VARCHAR(50), IN p_damageStockMasterId VARCHAR(50), IN p_productCode VARCHAR(100), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_DamageStockDetails1 SET damageStockMasterId = p_damageStockMasterId, productCode = p_productCode, qty = IFNULL(p_qty, 0), rate = IFNULL(p_rate, 0),
    unitId = p_unitId, amount = IFNULL(p_amount, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE damageStockDetails1Id = p_damageStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails1ViewAll$$
CREATE PROCEDURE DamageStockDetails1ViewAll()
BEGIN
  SELECT damageStockDetails1Id, damageStockMasterId, productCode, qty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_DamageStockDetails1 ORDER BY damageStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails1View$$
CREATE PROCEDURE DamageStockDetails1View(IN p_damageStockDetails1Id VARCHAR(50))
BEGIN
  SELECT damageStockDetails1Id, damageStockMasterId, productCode, qty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_DamageStockDetails1 WHERE damageStockDetails1Id = p_damageStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails1Delete$$
CREATE PROCEDURE DamageStockDetails1Delete(IN p_damageStockDetails1Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_DamageStockDetails2 WHERE damageStockDetails1Id = p_damageStockDetails1Id;
  DELETE FROM tbl_DamageStockDetails1 WHERE damageStockDetails1Id = p_damageStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails1Max$$
CREATE PROCEDURE DamageStockDetails1Max()
BEGIN
  SELECT IFNULL(MAX(damageStockDetails1Id), 0) FROM tbl_DamageStockDetails1;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails1ViewAllByMAsterId$$
CREATE PROCEDURE DamageStockDetails1ViewAllByMAsterId(IN p_damageStockMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT d.damageStockDetails1Id, d.damageStockMasterId, d.productCode, p.productName, d.qty, d.rate, d.unitId, d.amount
  FROM tbl_DamageStockDetails1 d LEFT JOIN tbl_Product p ON p.productCode = d.productCode
  WHERE d.damageStockMasterId = p_damageStockMasterId
  ORDER BY d.damageStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails2Add$$
CREATE PROCEDURE DamageStockDetails2Add(IN p_damageStockDetails1Id VARCHAR(50), IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  INSERT INTO tbl_DamageStockDetails2 (damageStockDetails1Id, batchId, godownId, qty, rate, unitId, amount, branchId, extra1, extra2)
  VALUES (p_damageStockDetails1Id, p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_branchId, p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails2Edit$$
CREATE PROCEDURE DamageStockDetails2Edit(IN p_damageStockDetails2Id VARCHAR(50), IN p_damageStockDetails1Id VARCHAR(50), IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  UPDATE tbl_DamageStockDetails2 SET damageStockDetails1Id = p_damageStockDetails1Id, batchId = p_batchId, godownId = p_godownId, qty = IFNULL(p_qty, 0),
    rate = IFNULL(p_rate, 0), unitId = p_unitId, amount = IFNULL(p_amount, 0), branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE damageStockDetails2Id = p_damageStockDetails2Id;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails2Delete$$
CREATE PROCEDURE DamageStockDetails2Delete(IN p_damageStockDetails2Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_DamageStockDetails2 WHERE damageStockDetails2Id = p_damageStockDetails2Id;
END$$

DROP PROCEDURE IF EXISTS DamageStockDetails2ViewByMasterId$$
CREATE PROCEDURE DamageStockDetails2ViewByMasterId(IN p_damageStockMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  -- The go-down and batch rows of the voucher, named as the form's go-down and batch table (the form adds freeQty).
  SELECT d1.productCode AS prdCode, d2.damageStockDetails2Id AS id, d2.godownId AS godown, IFNULL(b.batchName, '') AS batch,
    b.mfd, b.expd, d2.qty, d2.unitId AS unitPerQty, d2.rate, d2.unitId AS unitPerRate
  FROM tbl_DamageStockDetails2 d2 JOIN tbl_DamageStockDetails1 d1 ON d1.damageStockDetails1Id = d2.damageStockDetails1Id
  LEFT JOIN tbl_Batch b ON CAST(b.batchId AS CHAR) = d2.batchId
  WHERE d1.damageStockMasterId = p_damageStockMasterId
  ORDER BY d2.damageStockDetails2Id;
END$$

-- ---------------------------------------------------------------- Physical Stock

DROP PROCEDURE IF EXISTS PhysicalStockMasterAdd$$
CREATE PROCEDURE PhysicalStockMasterAdd(IN p_physicalStockNo VARCHAR(50), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_physicalStockNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_PhysicalStockMaster WHERE physicalStockNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(physicalStockMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_PhysicalStockMaster;
  END IF;
  INSERT INTO tbl_PhysicalStockMaster (voucherNo, physicalStockNo, date, optional, narration, totalAmount, userId, branchId, extra1, extra2, yearId)
  VALUES (v_no, v_no, p_date, IFNULL(p_optional, 0), p_narration, IFNULL(p_totalAmount, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS physicalStockMasterId, v_no AS physicalStockNo;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockMasterEdit$$
CREATE PROCEDURE PhysicalStockMasterEdit(IN p_physicalStockMasterId VARCHAR(50), IN p_physicalStockNo VARCHAR(50), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_narration VARCHAR(500), IN p_totalAmount DECIMAL(18,5), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_PhysicalStockMaster SET physicalStockNo = p_physicalStockNo, date = p_date, optional = IFNULL(p_optional, 0), narration = p_narration,
    totalAmount = IFNULL(p_totalAmount, 0), userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE physicalStockMasterId = p_physicalStockMasterId;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockMasterViewAll$$
CREATE PROCEDURE PhysicalStockMasterViewAll()
BEGIN
  SELECT physicalStockMasterId, voucherNo, physicalStockNo, date, optional, narration, totalAmount, userId, branchId, suffixPrefixId, extraDate, extra1, extra2 FROM tbl_PhysicalStockMaster ORDER BY physicalStockMasterId;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockMasterView$$
CREATE PROCEDURE PhysicalStockMasterView(IN p_physicalStockMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT physicalStockMasterId, voucherNo, physicalStockNo, date, optional, narration, totalAmount, userId, branchId, suffixPrefixId, extraDate, extra1, extra2 FROM tbl_PhysicalStockMaster WHERE physicalStockMasterId = p_physicalStockMasterId;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockMasterDelete$$
CREATE PROCEDURE PhysicalStockMasterDelete(IN p_physicalStockMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PhysicalStockMaster WHERE physicalStockMasterId = p_physicalStockMasterId;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockMasterMax$$
CREATE PROCEDURE PhysicalStockMasterMax()
BEGIN
  SELECT IFNULL(MAX(physicalStockMasterId), 0) FROM tbl_PhysicalStockMaster;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDeleteDetails$$
CREATE PROCEDURE PhysicalStockDeleteDetails(IN p_physicalStockMasterId VARCHAR(50))
BEGIN
  -- The whole voucher: its stock postings, both detail levels and the master.
  DELETE FROM tbl_StockPosting WHERE voucherType = 'Physical Stock' AND voucherNo = p_physicalStockMasterId;
  DELETE d2 FROM tbl_PhysicalStockDetails2 d2 JOIN tbl_PhysicalStockDetails1 d1 ON d1.physicalStockDetails1Id = d2.physicalStockDetails1Id
  WHERE d1.physicalStockMasterId = p_physicalStockMasterId;
  DELETE FROM tbl_PhysicalStockDetails1 WHERE physicalStockMasterId = p_physicalStockMasterId;
  DELETE FROM tbl_PhysicalStockMaster WHERE physicalStockMasterId = p_physicalStockMasterId;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockRegisterFill$$
CREATE PROCEDURE PhysicalStockRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50))
BEGIN
  -- Optional vouchers are listed only when asked for.
  SELECT physicalStockMasterId, physicalStockNo, date, narration, totalAmount
  FROM tbl_PhysicalStockMaster
  WHERE branchId = p_branchId AND DATE(date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (optional = 0 OR IFNULL(p_optional, 0) = 1)
  ORDER BY date, physicalStockMasterId;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails1Add$$
CREATE PROCEDURE PhysicalStockDetails1Add(IN p_physicalStockMasterId VARCHAR(50), IN p_productCode VARCHAR(100), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_PhysicalStockDetails1 (physicalStockMasterId, productCode, qty, rate, unitId, amount, extra1, extra2)
  VALUES (p_physicalStockMasterId, p_productCode, IFNULL(p_qty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails1Edit$$
CREATE PROCEDURE PhysicalStockDetails1Edit(IN p_physicalStockDetails1Id VARCHAR(50), IN p_physicalStockMasterId VARCHAR(50), IN p_productCode VARCHAR(100), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_PhysicalStockDetails1 SET physicalStockMasterId = p_physicalStockMasterId, productCode = p_productCode, qty = IFNULL(p_qty, 0), rate = IFNULL(p_rate, 0),
    unitId = p_unitId, amount = IFNULL(p_amount, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE physicalStockDetails1Id = p_physicalStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails1ViewAll$$
CREATE PROCEDURE PhysicalStockDetails1ViewAll()
BEGIN
  SELECT physicalStockDetails1Id, physicalStockMasterId, productCode, qty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_PhysicalStockDetails1 ORDER BY physicalStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails1View$$
CREATE PROCEDURE PhysicalStockDetails1View(IN p_physicalStockDetails1Id VARCHAR(50))
BEGIN
  SELECT physicalStockDetails1Id, physicalStockMasterId, productCode, qty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_PhysicalStockDetails1 WHERE physicalStockDetails1Id = p_physicalStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails1Delete$$
CREATE PROCEDURE PhysicalStockDetails1Delete(IN p_physicalStockDetails1Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_PhysicalStockDetails2 WHERE physicalStockDetails1Id = p_physicalStockDetails1Id;
  DELETE FROM tbl_PhysicalStockDetails1 WHERE physicalStockDetails1Id = p_physicalStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails1Max$$
CREATE PROCEDURE PhysicalStockDetails1Max()
BEGIN
  SELECT IFNULL(MAX(physicalStockDetails1Id), 0) FROM tbl_PhysicalStockDetails1;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails1ViewAllByMAsterId$$
CREATE PROCEDURE PhysicalStockDetails1ViewAllByMAsterId(IN p_physicalStockMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT d.physicalStockDetails1Id, d.physicalStockMasterId, d.productCode, p.productName, d.qty, d.rate, d.unitId, d.amount
  FROM tbl_PhysicalStockDetails1 d LEFT JOIN tbl_Product p ON p.productCode = d.productCode
  WHERE d.physicalStockMasterId = p_physicalStockMasterId
  ORDER BY d.physicalStockDetails1Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails2Add$$
CREATE PROCEDURE PhysicalStockDetails2Add(IN p_physicalStockDetails1Id VARCHAR(50), IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  INSERT INTO tbl_PhysicalStockDetails2 (physicalStockDetails1Id, batchId, godownId, qty, rate, unitId, amount, branchId, extra1, extra2)
  VALUES (p_physicalStockDetails1Id, p_batchId, p_godownId, IFNULL(p_qty, 0), IFNULL(p_rate, 0), p_unitId, IFNULL(p_amount, 0), p_branchId, p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails2Edit$$
CREATE PROCEDURE PhysicalStockDetails2Edit(IN p_physicalStockDetails2Id VARCHAR(50), IN p_physicalStockDetails1Id VARCHAR(50), IN p_batchId VARCHAR(50), IN p_godownId VARCHAR(50), IN p_qty DECIMAL(18,5), IN p_rate DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_branchId VARCHAR(50))
BEGIN
  UPDATE tbl_PhysicalStockDetails2 SET physicalStockDetails1Id = p_physicalStockDetails1Id, batchId = p_batchId, godownId = p_godownId, qty = IFNULL(p_qty, 0),
    rate = IFNULL(p_rate, 0), unitId = p_unitId, amount = IFNULL(p_amount, 0), branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE physicalStockDetails2Id = p_physicalStockDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails2Delete$$
CREATE PROCEDURE PhysicalStockDetails2Delete(IN p_physicalStockDetails2Id VARCHAR(50))
BEGIN
  DELETE FROM tbl_PhysicalStockDetails2 WHERE physicalStockDetails2Id = p_physicalStockDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails2ViewByMasterId$$
CREATE PROCEDURE PhysicalStockDetails2ViewByMasterId(IN p_physicalStockMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  -- The go-down and batch rows of the voucher, named as the form's go-down and batch table (the form adds freeQty).
  SELECT d1.productCode AS prdCode, d2.physicalStockDetails2Id AS id, d2.godownId AS godown, IFNULL(b.batchName, '') AS batch,
    b.mfd, b.expd, d2.qty, d2.unitId AS unitPerQty, d2.rate, d2.unitId AS unitPerRate
  FROM tbl_PhysicalStockDetails2 d2 JOIN tbl_PhysicalStockDetails1 d1 ON d1.physicalStockDetails1Id = d2.physicalStockDetails1Id
  LEFT JOIN tbl_Batch b ON CAST(b.batchId AS CHAR) = d2.batchId
  WHERE d1.physicalStockMasterId = p_physicalStockMasterId
  ORDER BY d2.physicalStockDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails2ViewAll$$
CREATE PROCEDURE PhysicalStockDetails2ViewAll()
BEGIN
  SELECT physicalStockDetails2Id, physicalStockDetails1Id, batchId, godownId, qty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_PhysicalStockDetails2 ORDER BY physicalStockDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails2View$$
CREATE PROCEDURE PhysicalStockDetails2View(IN p_physicalStockDetails2Id VARCHAR(50))
BEGIN
  SELECT physicalStockDetails2Id, physicalStockDetails1Id, batchId, godownId, qty, rate, unitId, amount, extraDate, extra1, extra2 FROM tbl_PhysicalStockDetails2 WHERE physicalStockDetails2Id = p_physicalStockDetails2Id;
END$$

DROP PROCEDURE IF EXISTS PhysicalStockDetails2Max$$
CREATE PROCEDURE PhysicalStockDetails2Max()
BEGIN
  SELECT IFNULL(MAX(physicalStockDetails2Id), 0) FROM tbl_PhysicalStockDetails2;
END$$
-- Physical stock report (rptPhysicalStock): "Voucher" lists the vouchers, "Product" the quantity counted per
-- product (drilled into by Code), "Detailed" one product's lines. The form reads physicalStockMasterId in every
-- mode, Amount, Qty, Rate and Code; the other columns show under their names.
DROP PROCEDURE IF EXISTS PhyscaiStockReportFill$$
CREATE PROCEDURE PhyscaiStockReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50),
  IN p_status VARCHAR(50), IN p_productCode VARCHAR(100))
BEGIN
  IF p_status = 'Voucher' THEN
    SELECT m.physicalStockMasterId, m.physicalStockNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
      m.narration AS `Narration`, m.totalAmount AS `Amount`
    FROM tbl_PhysicalStockMaster m
    WHERE m.branchId = p_branchId AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
    ORDER BY m.date, m.physicalStockMasterId;
  ELSEIF p_status = 'Product' THEN
    SELECT '' AS physicalStockMasterId, d.productCode AS `Code`, IFNULL(p.productName, d.productCode) AS `Product Name`, SUM(d.qty) AS `Qty`
    FROM tbl_PhysicalStockDetails1 d
    JOIN tbl_PhysicalStockMaster m ON CAST(m.physicalStockMasterId AS CHAR) = d.physicalStockMasterId
    LEFT JOIN tbl_Product p ON p.productCode = d.productCode
    WHERE m.branchId = p_branchId AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
    GROUP BY d.productCode, p.productName
    ORDER BY `Product Name`;
  ELSE
    SELECT m.physicalStockMasterId, m.physicalStockNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
      d.qty AS `Qty`, d.rate AS `Rate`, d.amount AS `Amount`
    FROM tbl_PhysicalStockDetails1 d
    JOIN tbl_PhysicalStockMaster m ON CAST(m.physicalStockMasterId AS CHAR) = d.physicalStockMasterId
    WHERE d.productCode = p_productCode AND m.branchId = p_branchId AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
    ORDER BY m.date, m.physicalStockMasterId;
  END IF;
END$$

-- ---------------------------------------------------------------- Stock transfer (branch to branch: status 1, go-down to go-down: status 0)
-- Each line posts its stock itself: out of the from-go-down in the from-branch, into the to-go-down in the
-- to-branch (voucher type "Stock Transfer", voucher no = master id, extra1 = the line's id).

DROP PROCEDURE IF EXISTS TransferMasterAdd$$
CREATE PROCEDURE TransferMasterAdd(IN p_transferNo VARCHAR(50), IN p_date DATETIME, IN p_branchIdFrom VARCHAR(50), IN p_branchIdTo VARCHAR(50),
  IN p_lrNo VARCHAR(100), IN p_transportCompany VARCHAR(200), IN p_totalAdditionalCost DECIMAL(18,5), IN p_grandTotal DECIMAL(18,5),
  IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_status TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_transferNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_TransferMaster WHERE transferNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(transferMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_TransferMaster;
  END IF;
  INSERT INTO tbl_TransferMaster (voucherNo, transferNo, date, branchIdFrom, branchIdTo, lrNo, transportCompany, totalAdditionalCost,
    grandTotal, narration, optional, status, userId, branchId, extra1, extra2, yearId)
  VALUES (v_no, v_no, p_date, p_branchIdFrom, p_branchIdTo, p_lrNo, p_transportCompany, IFNULL(p_totalAdditionalCost, 0),
    IFNULL(p_grandTotal, 0), p_narration, IFNULL(p_optional, 0), IFNULL(p_status, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId);
  SELECT LAST_INSERT_ID() AS transferMasterId, v_no AS transferNo;
END$$

DROP PROCEDURE IF EXISTS TransferMasterEdit$$
CREATE PROCEDURE TransferMasterEdit(IN p_transferMasterId VARCHAR(50), IN p_transferNo VARCHAR(50), IN p_date DATETIME,
  IN p_branchIdFrom VARCHAR(50), IN p_branchIdTo VARCHAR(50), IN p_lrNo VARCHAR(100), IN p_transportCompany VARCHAR(200),
  IN p_totalAdditionalCost DECIMAL(18,5), IN p_grandTotal DECIMAL(18,5), IN p_narration VARCHAR(500), IN p_optional TINYINT(1),
  IN p_status TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_TransferMaster SET transferNo = p_transferNo, date = p_date, branchIdFrom = p_branchIdFrom, branchIdTo = p_branchIdTo,
    lrNo = p_lrNo, transportCompany = p_transportCompany, totalAdditionalCost = IFNULL(p_totalAdditionalCost, 0),
    grandTotal = IFNULL(p_grandTotal, 0), narration = p_narration, optional = IFNULL(p_optional, 0), status = IFNULL(p_status, 0),
    userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE transferMasterId = p_transferMasterId;
END$$

DROP PROCEDURE IF EXISTS TransferMasterViewAll$$
CREATE PROCEDURE TransferMasterViewAll()
BEGIN
  SELECT transferMasterId, voucherNo, suffixPrefixId, transferNo, date, branchIdFrom, branchIdTo, lrNo, transportCompany,
    totalAdditionalCost, grandTotal, narration, optional, status, userId, branchId, extraDate, extra1, extra2
  FROM tbl_TransferMaster ORDER BY transferMasterId;
END$$

DROP PROCEDURE IF EXISTS TransferMasterView$$
CREATE PROCEDURE TransferMasterView(IN p_transferMasterId VARCHAR(50))
BEGIN
  SELECT transferMasterId, voucherNo, suffixPrefixId, transferNo, date, branchIdFrom, branchIdTo, lrNo, transportCompany,
    totalAdditionalCost, grandTotal, narration, optional, status, userId, branchId, extraDate, extra1, extra2
  FROM tbl_TransferMaster WHERE transferMasterId = p_transferMasterId;
END$$

DROP PROCEDURE IF EXISTS TransferDeleteDetails$$
CREATE PROCEDURE TransferDeleteDetails(IN p_transferMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_StockPosting WHERE voucherType = 'Stock Transfer' AND voucherNo = p_transferMasterId;
  DELETE FROM tbl_TransferDetails WHERE transferMasterId = p_transferMasterId;
END$$

DROP PROCEDURE IF EXISTS TransferMasterDelete$$
CREATE PROCEDURE TransferMasterDelete(IN p_transferMasterId VARCHAR(50))
BEGIN
  CALL TransferDeleteDetails(p_transferMasterId);
  DELETE FROM tbl_TransferMaster WHERE transferMasterId = p_transferMasterId;
END$$

DROP PROCEDURE IF EXISTS TransferMasterMax$$
CREATE PROCEDURE TransferMasterMax()
BEGIN
  SELECT IFNULL(MAX(transferMasterId), 0) FROM tbl_TransferMaster;
END$$

DROP PROCEDURE IF EXISTS TransferRegsiterFill$$
CREATE PROCEDURE TransferRegsiterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50),
  IN p_isBranchTransfer TINYINT(1))
BEGIN
  -- Branch transfers sent from or received by this branch (from/to: the branches), or go-down transfers
  -- of this branch (from/to: the go-downs of the lines).
  SELECT m.transferMasterId, m.transferNo, m.date,
    CASE WHEN m.status = 1 THEN IFNULL(bf.branchName, m.branchIdFrom)
      ELSE (SELECT GROUP_CONCAT(DISTINCT IFNULL(g.godownName, d.godownIdFrom) SEPARATOR ', ') FROM tbl_TransferDetails d
            LEFT JOIN tbl_Godown g ON CAST(g.godownId AS CHAR) = d.godownIdFrom WHERE d.transferMasterId = m.transferMasterId) END AS fromName,
    CASE WHEN m.status = 1 THEN IFNULL(bt.branchName, m.branchIdTo)
      ELSE (SELECT GROUP_CONCAT(DISTINCT IFNULL(g.godownName, d.godownIdTo) SEPARATOR ', ') FROM tbl_TransferDetails d
            LEFT JOIN tbl_Godown g ON CAST(g.godownId AS CHAR) = d.godownIdTo WHERE d.transferMasterId = m.transferMasterId) END AS toName,
    m.narration, m.grandTotal
  FROM tbl_TransferMaster m
  LEFT JOIN tbl_Branch bf ON CAST(bf.branchId AS CHAR) = m.branchIdFrom
  LEFT JOIN tbl_Branch bt ON CAST(bt.branchId AS CHAR) = m.branchIdTo
  WHERE m.status = IFNULL(p_isBranchTransfer, 0)
    AND (m.branchIdFrom = p_branchId OR m.branchIdTo = p_branchId)
    AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
  ORDER BY m.date, m.transferMasterId;
END$$

DROP PROCEDURE IF EXISTS TransferStockPost$$
CREATE PROCEDURE TransferStockPost(IN p_transferDetailsId VARCHAR(50), IN p_fromBranch VARCHAR(50), IN p_toBranch VARCHAR(50))
BEGIN
  -- The two stock postings of one transfer line (helper of TransferDetailsAdd/Edit).
  INSERT INTO tbl_StockPosting (date, voucherType, voucherNo, productCode, batchId, unitId, godownId, inwardQty, outwardQty, rate,
    optional, referenceType, referenceNo, branchId, extra1, extra2)
  SELECT m.date, 'Stock Transfer', d.transferMasterId, d.productCode, d.batchId, d.unitId, d.godownIdFrom, 0, d.quantity, d.rate,
    m.optional, '', 'NA', p_fromBranch, CAST(d.transferDetailsId AS CHAR), ''
  FROM tbl_TransferDetails d JOIN tbl_TransferMaster m ON CAST(m.transferMasterId AS CHAR) = d.transferMasterId
  WHERE d.transferDetailsId = p_transferDetailsId;
  INSERT INTO tbl_StockPosting (date, voucherType, voucherNo, productCode, batchId, unitId, godownId, inwardQty, outwardQty, rate,
    optional, referenceType, referenceNo, branchId, extra1, extra2)
  SELECT m.date, 'Stock Transfer', d.transferMasterId, d.productCode, d.batchId, d.unitId, d.godownIdTo, d.quantity, 0, d.rate,
    m.optional, '', 'NA', p_toBranch, CAST(d.transferDetailsId AS CHAR), ''
  FROM tbl_TransferDetails d JOIN tbl_TransferMaster m ON CAST(m.transferMasterId AS CHAR) = d.transferMasterId
  WHERE d.transferDetailsId = p_transferDetailsId;
END$$

DROP PROCEDURE IF EXISTS TransferDetailsAdd$$
CREATE PROCEDURE TransferDetailsAdd(IN p_transferMasterId VARCHAR(50), IN p_productCode VARCHAR(100), IN p_batchId VARCHAR(50),
  IN p_quantity DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_rate DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250),
  IN p_extra2 VARCHAR(250), IN p_godownIdFrom VARCHAR(50), IN p_godownIdTo VARCHAR(50), IN p_fromBranch VARCHAR(50), IN p_toBranch VARCHAR(50))
BEGIN
  DECLARE v_id INT;
  INSERT INTO tbl_TransferDetails (transferMasterId, productCode, batchId, quantity, unitId, rate, amount, extra1, extra2, godownIdFrom, godownIdTo)
  VALUES (p_transferMasterId, p_productCode, p_batchId, IFNULL(p_quantity, 0), p_unitId, IFNULL(p_rate, 0), IFNULL(p_amount, 0),
    p_extra1, p_extra2, p_godownIdFrom, p_godownIdTo);
  SET v_id = LAST_INSERT_ID();
  CALL TransferStockPost(v_id, p_fromBranch, p_toBranch);
END$$

DROP PROCEDURE IF EXISTS TransferDetailsEdit$$
CREATE PROCEDURE TransferDetailsEdit(IN p_transferDetailsId VARCHAR(50), IN p_transferMasterId VARCHAR(50), IN p_productCode VARCHAR(100),
  IN p_batchId VARCHAR(50), IN p_quantity DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_rate DECIMAL(18,5), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_godownIdFrom VARCHAR(50), IN p_godownIdTo VARCHAR(50),
  IN p_fromBranch VARCHAR(50), IN p_toBranch VARCHAR(50))
BEGIN
  UPDATE tbl_TransferDetails SET transferMasterId = p_transferMasterId, productCode = p_productCode, batchId = p_batchId,
    quantity = IFNULL(p_quantity, 0), unitId = p_unitId, rate = IFNULL(p_rate, 0), amount = IFNULL(p_amount, 0),
    extra1 = p_extra1, extra2 = p_extra2, godownIdFrom = p_godownIdFrom, godownIdTo = p_godownIdTo
  WHERE transferDetailsId = p_transferDetailsId;
  DELETE FROM tbl_StockPosting WHERE voucherType = 'Stock Transfer' AND voucherNo = p_transferMasterId AND extra1 = p_transferDetailsId;
  CALL TransferStockPost(p_transferDetailsId, p_fromBranch, p_toBranch);
END$$

DROP PROCEDURE IF EXISTS TransferDetailsViewAll$$
CREATE PROCEDURE TransferDetailsViewAll()
BEGIN
  SELECT transferDetailsId, transferMasterId, productCode, batchId, quantity, unitId, rate, amount, extraDate, extra1, extra2,
    godownIdFrom, godownIdTo
  FROM tbl_TransferDetails ORDER BY transferDetailsId;
END$$

DROP PROCEDURE IF EXISTS TransferDetailsView$$
CREATE PROCEDURE TransferDetailsView(IN p_transferDetailsId VARCHAR(50))
BEGIN
  SELECT transferDetailsId, transferMasterId, productCode, batchId, quantity, unitId, rate, amount, extraDate, extra1, extra2,
    godownIdFrom, godownIdTo
  FROM tbl_TransferDetails WHERE transferDetailsId = p_transferDetailsId;
END$$

DROP PROCEDURE IF EXISTS TransferDetailsDelete$$
CREATE PROCEDURE TransferDetailsDelete(IN p_transferDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_StockPosting WHERE voucherType = 'Stock Transfer' AND extra1 = p_transferDetailsId
    AND voucherNo = (SELECT transferMasterId FROM tbl_TransferDetails WHERE transferDetailsId = p_transferDetailsId);
  DELETE FROM tbl_TransferDetails WHERE transferDetailsId = p_transferDetailsId;
END$$

DROP PROCEDURE IF EXISTS TransferDetailsMax$$
CREATE PROCEDURE TransferDetailsMax()
BEGIN
  SELECT IFNULL(MAX(transferDetailsId), 0) FROM tbl_TransferDetails;
END$$

DROP PROCEDURE IF EXISTS TransferDetails1ViewallbyMasterId$$
CREATE PROCEDURE TransferDetails1ViewallbyMasterId(IN p_transferMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT d.transferDetailsId, d.transferMasterId, d.productCode, p.productName, d.batchId, d.quantity, d.unitId, d.rate, d.amount,
    d.godownIdFrom, d.godownIdTo
  FROM tbl_TransferDetails d LEFT JOIN tbl_Product p ON p.productCode = d.productCode
  WHERE d.transferMasterId = p_transferMasterId
  ORDER BY d.transferDetailsId;
END$$

-- Branch transfer report, in the three modes of the physical stock report: "Voucher" lists the transfers, "Product" the
-- quantity moved per product (drilled into by Code), "Detailed" one product's lines. Empty from/to filters take
-- every branch.
DROP PROCEDURE IF EXISTS BranchTransferReportFill$$
CREATE PROCEDURE BranchTransferReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50),
  IN p_fromBranch VARCHAR(50), IN p_toBranch VARCHAR(50), IN p_status VARCHAR(50), IN p_productCode VARCHAR(100))
BEGIN
  IF p_status = 'Voucher' THEN
    SELECT DISTINCT m.transferMasterId, m.transferNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
      m.narration AS `Narration`, m.grandTotal AS `Amount`
    FROM tbl_TransferMaster m JOIN tbl_TransferDetails d ON d.transferMasterId = CAST(m.transferMasterId AS CHAR)
    WHERE m.status = 1 AND (m.branchIdFrom = p_branchId OR m.branchIdTo = p_branchId)
      AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
      AND (IFNULL(p_fromBranch, '') = '' OR m.branchIdFrom = p_fromBranch) AND (IFNULL(p_toBranch, '') = '' OR m.branchIdTo = p_toBranch)
    ORDER BY m.date, m.transferMasterId;
  ELSEIF p_status = 'Product' THEN
    SELECT '' AS transferMasterId, d.productCode AS `Code`, IFNULL(p.productName, d.productCode) AS `Product Name`, SUM(d.quantity) AS `Qty`
    FROM tbl_TransferMaster m JOIN tbl_TransferDetails d ON d.transferMasterId = CAST(m.transferMasterId AS CHAR)
    LEFT JOIN tbl_Product p ON p.productCode = d.productCode
    WHERE m.status = 1 AND (m.branchIdFrom = p_branchId OR m.branchIdTo = p_branchId)
      AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
      AND (IFNULL(p_fromBranch, '') = '' OR m.branchIdFrom = p_fromBranch) AND (IFNULL(p_toBranch, '') = '' OR m.branchIdTo = p_toBranch)
    GROUP BY d.productCode, p.productName
    ORDER BY `Product Name`;
  ELSE
    SELECT m.transferMasterId, m.transferNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
      d.quantity AS `Qty`, d.rate AS `Rate`, d.amount AS `Amount`
    FROM tbl_TransferMaster m JOIN tbl_TransferDetails d ON d.transferMasterId = CAST(m.transferMasterId AS CHAR)
    WHERE m.status = 1 AND (m.branchIdFrom = p_branchId OR m.branchIdTo = p_branchId) AND d.productCode = p_productCode
      AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
      AND (IFNULL(p_fromBranch, '') = '' OR m.branchIdFrom = p_fromBranch) AND (IFNULL(p_toBranch, '') = '' OR m.branchIdTo = p_toBranch)
    ORDER BY m.date, m.transferMasterId;
  END IF;
END$$

-- Go-down transfer report, in the three modes of the physical stock report: "Voucher" lists the transfers, "Product" the
-- quantity moved per product (drilled into by Code), "Detailed" one product's lines. Empty from/to filters take
-- every go-down.
DROP PROCEDURE IF EXISTS GodownTransferReportFill$$
CREATE PROCEDURE GodownTransferReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50),
  IN p_fromGodown VARCHAR(50), IN p_toGodown VARCHAR(50), IN p_status VARCHAR(50), IN p_productCode VARCHAR(100))
BEGIN
  IF p_status = 'Voucher' THEN
    SELECT DISTINCT m.transferMasterId, m.transferNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
      m.narration AS `Narration`, m.grandTotal AS `Amount`
    FROM tbl_TransferMaster m JOIN tbl_TransferDetails d ON d.transferMasterId = CAST(m.transferMasterId AS CHAR)
    WHERE m.status = 0 AND (m.branchIdFrom = p_branchId OR m.branchIdTo = p_branchId)
      AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
      AND (IFNULL(p_fromGodown, '') = '' OR d.godownIdFrom = p_fromGodown) AND (IFNULL(p_toGodown, '') = '' OR d.godownIdTo = p_toGodown)
    ORDER BY m.date, m.transferMasterId;
  ELSEIF p_status = 'Product' THEN
    SELECT '' AS transferMasterId, d.productCode AS `Code`, IFNULL(p.productName, d.productCode) AS `Product Name`, SUM(d.quantity) AS `Qty`
    FROM tbl_TransferMaster m JOIN tbl_TransferDetails d ON d.transferMasterId = CAST(m.transferMasterId AS CHAR)
    LEFT JOIN tbl_Product p ON p.productCode = d.productCode
    WHERE m.status = 0 AND (m.branchIdFrom = p_branchId OR m.branchIdTo = p_branchId)
      AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
      AND (IFNULL(p_fromGodown, '') = '' OR d.godownIdFrom = p_fromGodown) AND (IFNULL(p_toGodown, '') = '' OR d.godownIdTo = p_toGodown)
    GROUP BY d.productCode, p.productName
    ORDER BY `Product Name`;
  ELSE
    SELECT m.transferMasterId, m.transferNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
      d.quantity AS `Qty`, d.rate AS `Rate`, d.amount AS `Amount`
    FROM tbl_TransferMaster m JOIN tbl_TransferDetails d ON d.transferMasterId = CAST(m.transferMasterId AS CHAR)
    WHERE m.status = 0 AND (m.branchIdFrom = p_branchId OR m.branchIdTo = p_branchId) AND d.productCode = p_productCode
      AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
      AND (IFNULL(p_fromGodown, '') = '' OR d.godownIdFrom = p_fromGodown) AND (IFNULL(p_toGodown, '') = '' OR d.godownIdTo = p_toGodown)
    ORDER BY m.date, m.transferMasterId;
  END IF;
END$$

-- ---------------------------------------------------------------- Manufacturing journal
-- The form posts the stock itself (StockPostingSP): the materials out, the product made in.

DROP PROCEDURE IF EXISTS ManufacturingJournalMasterAdd$$
CREATE PROCEDURE ManufacturingJournalMasterAdd(IN p_JournalNo VARCHAR(50), IN p_date DATETIME, IN p_productCode VARCHAR(100),
  IN p_quantity DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_godownId VARCHAR(50), IN p_batchId VARCHAR(50),
  IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_no VARCHAR(50) DEFAULT IFNULL(p_JournalNo, '');
  IF v_no = '' OR EXISTS (SELECT 1 FROM tbl_ManufacturingJournalMaster WHERE journalNo = v_no AND branchId = p_branchId) THEN
    SELECT CAST(IFNULL(MAX(journalMasterId), 0) + 1 AS CHAR) INTO v_no FROM tbl_ManufacturingJournalMaster;
  END IF;
  INSERT INTO tbl_ManufacturingJournalMaster (voucherNo, journalNo, date, productCode, quantity, unitId, narration, optional, userId,
    branchId, extra1, extra2, godownId, batchId, yearId)
  VALUES (v_no, v_no, p_date, p_productCode, IFNULL(p_quantity, 0), p_unitId, p_narration, IFNULL(p_optional, 0), p_userId,
    p_branchId, p_extra1, p_extra2, p_godownId, p_batchId, p_yearId);
  SELECT LAST_INSERT_ID() AS journalMasterId, v_no AS journalNo;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalMasterEdit$$
CREATE PROCEDURE ManufacturingJournalMasterEdit(IN p_JournalMasterId VARCHAR(50), IN p_JournalNo VARCHAR(50), IN p_date DATETIME,
  IN p_productCode VARCHAR(100), IN p_quantity DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_narration VARCHAR(500), IN p_optional TINYINT(1),
  IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250), IN p_godownId VARCHAR(50),
  IN p_batchId VARCHAR(50))
BEGIN
  UPDATE tbl_ManufacturingJournalMaster SET journalNo = p_JournalNo, date = p_date, productCode = p_productCode,
    quantity = IFNULL(p_quantity, 0), unitId = p_unitId, narration = p_narration, optional = IFNULL(p_optional, 0), userId = p_userId,
    branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2, godownId = p_godownId, batchId = p_batchId
  WHERE journalMasterId = p_JournalMasterId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalMasterViewAll$$
CREATE PROCEDURE ManufacturingJournalMasterViewAll()
BEGIN
  SELECT journalMasterId, voucherNo, suffixPrefixId, journalNo, date, productCode, quantity, unitId, narration, optional, userId,
    branchId, extraDate, extra1, extra2, godownId, batchId
  FROM tbl_ManufacturingJournalMaster ORDER BY journalMasterId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalMasterView$$
CREATE PROCEDURE ManufacturingJournalMasterView(IN p_JournalMasterId VARCHAR(50))
BEGIN
  SELECT journalMasterId, voucherNo, suffixPrefixId, journalNo, date, productCode, quantity, unitId, narration, optional, userId,
    branchId, extraDate, extra1, extra2, godownId, batchId
  FROM tbl_ManufacturingJournalMaster WHERE journalMasterId = p_JournalMasterId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalMasterDelete$$
CREATE PROCEDURE ManufacturingJournalMasterDelete(IN p_JournalMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_ManufacturingJournalDetails WHERE journalMasterId = p_JournalMasterId;
  DELETE FROM tbl_ManufacturingJournalMaster WHERE journalMasterId = p_JournalMasterId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalMasterMax$$
CREATE PROCEDURE ManufacturingJournalMasterMax()
BEGIN
  SELECT IFNULL(MAX(journalMasterId), 0) FROM tbl_ManufacturingJournalMaster;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJounralRegsiterFill$$
CREATE PROCEDURE ManufacturingJounralRegsiterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.journalMasterId, m.journalNo, m.date, IFNULL(p.productName, m.productCode) AS productName, m.quantity, m.narration,
    IFNULL((SELECT SUM(d.amount) FROM tbl_ManufacturingJournalDetails d WHERE d.journalMasterId = CAST(m.journalMasterId AS CHAR)), 0) AS totalAmount
  FROM tbl_ManufacturingJournalMaster m LEFT JOIN tbl_Product p ON p.productCode = m.productCode
  WHERE m.branchId = p_branchId AND DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    AND (m.optional = 0 OR IFNULL(p_optional, 0) = 1)
  ORDER BY m.date, m.journalMasterId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalDetailsAdd$$
CREATE PROCEDURE ManufacturingJournalDetailsAdd(IN p_JournalMasterId VARCHAR(50), IN p_productCode VARCHAR(100), IN p_quantity DECIMAL(18,5),
  IN p_unitId VARCHAR(50), IN p_rate DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250), IN p_extra2 VARCHAR(250))
BEGIN
  INSERT INTO tbl_ManufacturingJournalDetails (journalMasterId, productCode, quantity, unitId, rate, amount, extra1, extra2)
  VALUES (p_JournalMasterId, p_productCode, IFNULL(p_quantity, 0), p_unitId, IFNULL(p_rate, 0), IFNULL(p_amount, 0), p_extra1, p_extra2);
  SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalDetailsEdit$$
CREATE PROCEDURE ManufacturingJournalDetailsEdit(IN p_JournalDetailsId VARCHAR(50), IN p_JournalMasterId VARCHAR(50), IN p_productCode VARCHAR(100),
  IN p_quantity DECIMAL(18,5), IN p_unitId VARCHAR(50), IN p_rate DECIMAL(18,5), IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(250),
  IN p_extra2 VARCHAR(250))
BEGIN
  UPDATE tbl_ManufacturingJournalDetails SET journalMasterId = p_JournalMasterId, productCode = p_productCode, quantity = IFNULL(p_quantity, 0),
    unitId = p_unitId, rate = IFNULL(p_rate, 0), amount = IFNULL(p_amount, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE journalDetailsId = p_JournalDetailsId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalDetailsViewAll$$
CREATE PROCEDURE ManufacturingJournalDetailsViewAll()
BEGIN
  SELECT journalDetailsId, journalMasterId, productCode, quantity, unitId, rate, amount, extraDate, extra1, extra2
  FROM tbl_ManufacturingJournalDetails ORDER BY journalDetailsId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalDetailsView$$
CREATE PROCEDURE ManufacturingJournalDetailsView(IN p_JournalDetailsId VARCHAR(50))
BEGIN
  SELECT journalDetailsId, journalMasterId, productCode, quantity, unitId, rate, amount, extraDate, extra1, extra2
  FROM tbl_ManufacturingJournalDetails WHERE journalDetailsId = p_JournalDetailsId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalDetailsDelete$$
CREATE PROCEDURE ManufacturingJournalDetailsDelete(IN p_JournalDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_ManufacturingJournalDetails WHERE journalDetailsId = p_JournalDetailsId;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalDetailsMax$$
CREATE PROCEDURE ManufacturingJournalDetailsMax()
BEGIN
  SELECT IFNULL(MAX(journalDetailsId), 0) FROM tbl_ManufacturingJournalDetails;
END$$

DROP PROCEDURE IF EXISTS ManufacturingJournalDetails1ViewallbyMasterId$$
CREATE PROCEDURE ManufacturingJournalDetails1ViewallbyMasterId(IN p_journalMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  -- The lines of the journal, each once per go-down and batch its material was taken from (the outward
  -- stock postings of the journal for that product): godownId, batchName, mfd, expd, splitQty, splitRate.
  SELECT d.journalDetailsId, d.journalMasterId, d.productCode, p.productName, d.quantity, d.unitId, d.rate, d.amount,
    IFNULL(s.godownId, '') AS godownId, IFNULL(b.batchName, '') AS batchName, b.mfd, b.expd,
    IFNULL(s.outwardQty, 0) AS splitQty, IFNULL(s.rate, 0) AS splitRate
  FROM tbl_ManufacturingJournalDetails d LEFT JOIN tbl_Product p ON p.productCode = d.productCode
  LEFT JOIN tbl_StockPosting s ON s.voucherType = 'Manufacturing Journal' AND s.voucherNo = d.journalMasterId
    AND s.productCode = d.productCode AND s.outwardQty > 0
  LEFT JOIN tbl_Batch b ON CAST(b.batchId AS CHAR) = s.batchId
  WHERE d.journalMasterId = p_journalMasterId
  ORDER BY d.journalDetailsId, s.stockPostingId;
END$$

DELIMITER ;
