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
  VALUES (p_date, p_voucherType, p_voucherNo, p_productCode, p_batchId, p_unitId, p_godownId,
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
  VALUES (p_date, p_voucherType, p_voucherNo, p_productCode, p_batchId, p_unitId, p_godownId,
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
  WHERE productCode = p_productCode AND godownId = p_godownId AND batchId = p_batchId
    AND (p_branchId IS NULL OR IFNULL(branchId, p_branchId) = p_branchId);
END$$

DELIMITER ;
