-- Part 3: account vouchers. Ledger postings (tbl_LedgerPosting) belong here; every voucher of
-- every part posts to its ledgers through LedgerPostingSP, and reports read these rows.

CREATE TABLE IF NOT EXISTS tbl_LedgerPosting (
  ledgerPostingId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  date DATETIME NULL,
  voucherType VARCHAR(100) NULL,
  voucherNo VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  debit DECIMAL(18,5) NOT NULL DEFAULT 0,
  credit DECIMAL(18,5) NOT NULL DEFAULT 0,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  extra1 VARCHAR(100) NULL,
  extra2 VARCHAR(100) NULL,
  KEY ix_lp_voucher (voucherType, voucherNo),
  KEY ix_lp_ledger (ledgerId, date)
);

DELIMITER $$

-- One posting. LedgerPostingAdd sends no branch: it goes to branch 1, the branch the program runs
-- in; LedgerPostingAdd1 sends the branch of the voucher.
DROP PROCEDURE IF EXISTS LedgerPostingAdd$$
CREATE PROCEDURE LedgerPostingAdd(IN p_date DATETIME, IN p_voucherType VARCHAR(100), IN p_voucherNo VARCHAR(50),
  IN p_ledgerId VARCHAR(50), IN p_debit DECIMAL(18,5), IN p_credit DECIMAL(18,5), IN p_optional TINYINT(1),
  IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(100), IN p_extra2 VARCHAR(100))
BEGIN
  INSERT INTO tbl_LedgerPosting (date, voucherType, voucherNo, ledgerId, debit, credit, optional, branchId, extraDate, extra1, extra2)
  VALUES (p_date, p_voucherType, p_voucherNo, p_ledgerId, IFNULL(p_debit, 0), IFNULL(p_credit, 0), IFNULL(p_optional, 0),
          IFNULL(p_branchId, '1'), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
  SELECT LAST_INSERT_ID() AS ledgerPostingId;
END$$

DROP PROCEDURE IF EXISTS LedgerPostingAdd1$$
CREATE PROCEDURE LedgerPostingAdd1(IN p_date DATETIME, IN p_voucherType VARCHAR(100), IN p_voucherNo VARCHAR(50),
  IN p_ledgerId VARCHAR(50), IN p_debit DECIMAL(18,5), IN p_credit DECIMAL(18,5), IN p_optional TINYINT(1),
  IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(100), IN p_extra2 VARCHAR(100))
BEGIN
  INSERT INTO tbl_LedgerPosting (date, voucherType, voucherNo, ledgerId, debit, credit, optional, branchId, extraDate, extra1, extra2)
  VALUES (p_date, p_voucherType, p_voucherNo, p_ledgerId, IFNULL(p_debit, 0), IFNULL(p_credit, 0), IFNULL(p_optional, 0),
          IFNULL(p_branchId, '1'), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
  SELECT LAST_INSERT_ID() AS ledgerPostingId;
END$$

-- Removes a voucher's postings before they are made again (edit) or for good (delete). The
-- postings a PDC clearance made (extra1 'Clearance') stay; they go with
-- LedgerPostingDeleteByVoucherTypeVoucherNoForClearance.
DROP PROCEDURE IF EXISTS LedgerPostingDeleteByVoucherTypeAndVoucherNo$$
CREATE PROCEDURE LedgerPostingDeleteByVoucherTypeAndVoucherNo(IN p_voucherNo VARCHAR(50), IN p_voucherType VARCHAR(100))
BEGIN
  DELETE FROM tbl_LedgerPosting
  WHERE voucherType = p_voucherType AND voucherNo = p_voucherNo AND IFNULL(extra1, '') <> 'Clearance';
END$$

DROP PROCEDURE IF EXISTS LedgerPostingDeleteByVoucherTypeVoucherNoForClearance$$
CREATE PROCEDURE LedgerPostingDeleteByVoucherTypeVoucherNoForClearance(IN p_voucherNo VARCHAR(50), IN p_voucherType VARCHAR(100))
BEGIN
  DELETE FROM tbl_LedgerPosting
  WHERE voucherType = p_voucherType AND voucherNo = p_voucherNo AND extra1 = 'Clearance';
END$$

-- The cash or bank ledger a voucher was posted against (the contra side of an invoice's
-- additional cost), '' when there is none.
DROP PROCEDURE IF EXISTS LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo$$
CREATE PROCEDURE LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo(IN p_voucherNo VARCHAR(50), IN p_voucherType VARCHAR(100))
BEGIN
  SELECT IFNULL((SELECT lp.ledgerId FROM tbl_LedgerPosting lp
                 INNER JOIN tbl_AccountLedger al ON al.ledgerId = lp.ledgerId
                 INNER JOIN tbl_AccountGroup ag ON ag.accountGroupId = al.accountGroupId
                 WHERE lp.voucherType = p_voucherType AND lp.voucherNo = p_voucherNo
                   AND ag.accountGroupName IN ('Cash-in Hand', 'Bank Account', 'Bank OD A/C')
                 ORDER BY lp.ledgerPostingId LIMIT 1), '') AS ledgerId;
END$$

DELIMITER ;
