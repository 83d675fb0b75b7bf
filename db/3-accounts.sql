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
                 INNER JOIN tbl_AccountGroup ag ON ag.accountGroupId = al.groupId
                 WHERE lp.voucherType = p_voucherType AND lp.voucherNo = p_voucherNo
                   AND ag.accountGroupName IN ('Cash-in Hand', 'Bank Account', 'Bank OD A/C')
                 ORDER BY lp.ledgerPostingId LIMIT 1), '') AS ledgerId;
END$$

DELIMITER ;
-- ---- journal vouchers (frmJournalVoucher) ----
CREATE TABLE IF NOT EXISTS tbl_JournelMaster (
  journalMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  journalNo VARCHAR(50) NULL,
  date DATETIME NULL,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS JournelMasterAdd$$
CREATE PROCEDURE JournelMasterAdd(IN p_journalNo VARCHAR(50), IN p_date DATETIME, IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_JournelMaster WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_journalNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_JournelMaster WHERE journalNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_JournelMaster WHERE journalNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_JournelMaster (journalNo, date, narration, optional, userId, branchId, extra1, extra2, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, p_narration, IFNULL(p_optional, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS journalMasterId, v_no AS journalNo;
END$$
DROP PROCEDURE IF EXISTS JournelMasterEdit$$
CREATE PROCEDURE JournelMasterEdit(IN p_journalMasterId VARCHAR(50), IN p_journalNo VARCHAR(50), IN p_date DATETIME, IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_JournelMaster SET journalNo = p_journalNo, date = p_date, narration = p_narration, optional = IFNULL(p_optional, 0), userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE journalMasterId = p_journalMasterId;
END$$
DROP PROCEDURE IF EXISTS JournelMasterViewAll$$
CREATE PROCEDURE JournelMasterViewAll()
BEGIN
  SELECT * FROM tbl_JournelMaster ORDER BY journalMasterId;
END$$
DROP PROCEDURE IF EXISTS JournelMasterView$$
CREATE PROCEDURE JournelMasterView(IN p_journalMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT journalMasterId, voucherNo, suffixPrefixId, journalNo, date, narration, optional, userId, branchId, extraDate, extra1, extra2 FROM tbl_JournelMaster WHERE journalMasterId = p_journalMasterId;
END$$
DROP PROCEDURE IF EXISTS JournelMasterDelete$$
CREATE PROCEDURE JournelMasterDelete(IN p_journalMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_JournelMaster WHERE journalMasterId = p_journalMasterId;
END$$
DROP PROCEDURE IF EXISTS JournelMasterMax$$
CREATE PROCEDURE JournelMasterMax()
BEGIN
  SELECT IFNULL(MAX(journalMasterId), 0) FROM tbl_JournelMaster;
END$$
DELIMITER ;
CREATE TABLE IF NOT EXISTS tbl_JournelDetails (
  journalDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  journalMasterId VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  credit DECIMAL(18,5) NOT NULL DEFAULT 0,
  debit DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  currencyConversionId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS JournelDetailsAdd$$
CREATE PROCEDURE JournelDetailsAdd(IN p_journalMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_credit DECIMAL(18,5), IN p_debit DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_currecyConversionId VARCHAR(50))
BEGIN
  INSERT INTO tbl_JournelDetails (journalMasterId, ledgerId, credit, debit, extra1, extra2, currencyConversionId, extraDate)
  VALUES (p_journalMasterId, p_ledgerId, IFNULL(p_credit, 0), IFNULL(p_debit, 0), p_extra1, p_extra2, p_currecyConversionId, NOW());
  SELECT LAST_INSERT_ID() AS journalDetailsId;
END$$
DROP PROCEDURE IF EXISTS JournelDetailsEdit$$
CREATE PROCEDURE JournelDetailsEdit(IN p_journalDetailsId VARCHAR(50), IN p_journalMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_credit DECIMAL(18,5), IN p_debit DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_currecyConversionId VARCHAR(50))
BEGIN
  UPDATE tbl_JournelDetails SET journalMasterId = p_journalMasterId, ledgerId = p_ledgerId, credit = IFNULL(p_credit, 0), debit = IFNULL(p_debit, 0), extra1 = p_extra1, extra2 = p_extra2, currencyConversionId = p_currecyConversionId
  WHERE journalDetailsId = p_journalDetailsId;
END$$
DROP PROCEDURE IF EXISTS JournelDetailsViewAll$$
CREATE PROCEDURE JournelDetailsViewAll(IN p_journalMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT d.journalDetailsId, d.journalMasterId, d.ledgerId, d.credit, d.debit, d.currencyConversionId, d.currencyConversionId AS currecyConversionId, d.extra1, d.extra2 FROM tbl_JournelDetails d
  WHERE p_journalMasterId IS NULL OR d.journalMasterId = p_journalMasterId
  ORDER BY d.journalDetailsId;
END$$
DROP PROCEDURE IF EXISTS JournelDetailsView$$
CREATE PROCEDURE JournelDetailsView(IN p_journalDetailsId VARCHAR(50))
BEGIN
  SELECT journalDetailsId, journalMasterId, ledgerId, credit, debit, extraDate, extra1, extra2, currencyConversionId FROM tbl_JournelDetails WHERE journalDetailsId = p_journalDetailsId;
END$$
DROP PROCEDURE IF EXISTS JournelDetailsDelete$$
CREATE PROCEDURE JournelDetailsDelete(IN p_journalDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_JournelDetails WHERE journalDetailsId = p_journalDetailsId;
END$$
DROP PROCEDURE IF EXISTS JournelDetailsMax$$
CREATE PROCEDURE JournelDetailsMax()
BEGIN
  SELECT IFNULL(MAX(journalDetailsId), 0) FROM tbl_JournelDetails;
END$$
DELIMITER ;
-- ---- VAT journals (frmVatJournal) ----
CREATE TABLE IF NOT EXISTS tbl_VatJournalMaster (
  vatJournalMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  vatJournalNo VARCHAR(50) NULL,
  date DATETIME NULL,
  fromDate DATETIME NULL,
  toDate DATETIME NULL,
  inputTotal DECIMAL(18,5) NOT NULL DEFAULT 0,
  outputTotal DECIMAL(18,5) NOT NULL DEFAULT 0,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS VatJournalMasterAdd$$
CREATE PROCEDURE VatJournalMasterAdd(IN p_vatJournalNo VARCHAR(50), IN p_date DATETIME, IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_inputTotal DECIMAL(18,5), IN p_outputTotal DECIMAL(18,5), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_VatJournalMaster WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_vatJournalNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_VatJournalMaster WHERE vatJournalNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_VatJournalMaster WHERE vatJournalNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_VatJournalMaster (vatJournalNo, date, fromDate, toDate, inputTotal, outputTotal, narration, optional, userId, branchId, extra1, extra2, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, p_fromDate, p_toDate, IFNULL(p_inputTotal, 0), IFNULL(p_outputTotal, 0), p_narration, IFNULL(p_optional, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS vatJournalMasterId, v_no AS vatJournalNo;
END$$
DROP PROCEDURE IF EXISTS VatJournalMasterEdit$$
CREATE PROCEDURE VatJournalMasterEdit(IN p_vatJournalMasterId VARCHAR(50), IN p_vatJournalNo VARCHAR(50), IN p_date DATETIME, IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_inputTotal DECIMAL(18,5), IN p_outputTotal DECIMAL(18,5), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_VatJournalMaster SET vatJournalNo = p_vatJournalNo, date = p_date, fromDate = p_fromDate, toDate = p_toDate, inputTotal = IFNULL(p_inputTotal, 0), outputTotal = IFNULL(p_outputTotal, 0), narration = p_narration, optional = IFNULL(p_optional, 0), userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE vatJournalMasterId = p_vatJournalMasterId;
END$$
DROP PROCEDURE IF EXISTS VatJournalMasterViewAll$$
CREATE PROCEDURE VatJournalMasterViewAll()
BEGIN
  SELECT * FROM tbl_VatJournalMaster ORDER BY vatJournalMasterId;
END$$
DROP PROCEDURE IF EXISTS VatJournalMasterView$$
CREATE PROCEDURE VatJournalMasterView(IN p_vatJournalMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT vatJournalMasterId, voucherNo, suffixPrefixId, vatJournalNo, date, fromDate, toDate, inputTotal, outputTotal, narration, optional, userId, branchId, extraDate, extra1, extra2 FROM tbl_VatJournalMaster WHERE vatJournalMasterId = p_vatJournalMasterId;
END$$
DROP PROCEDURE IF EXISTS VatJournalMasterDelete$$
CREATE PROCEDURE VatJournalMasterDelete(IN p_vatJournalMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_VatJournalMaster WHERE vatJournalMasterId = p_vatJournalMasterId;
END$$
DROP PROCEDURE IF EXISTS VatJournalMasterMax$$
CREATE PROCEDURE VatJournalMasterMax()
BEGIN
  SELECT IFNULL(MAX(vatJournalMasterId), 0) FROM tbl_VatJournalMaster;
END$$
DELIMITER ;
CREATE TABLE IF NOT EXISTS tbl_VatJournalDetails (
  vatJournalDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  vatJournalMasterId VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  credit DECIMAL(18,5) NOT NULL DEFAULT 0,
  debit DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS VatJournalDetailsAdd$$
CREATE PROCEDURE VatJournalDetailsAdd(IN p_vatJournalMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_credit DECIMAL(18,5), IN p_debit DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  INSERT INTO tbl_VatJournalDetails (vatJournalMasterId, ledgerId, credit, debit, extra1, extra2, extraDate)
  VALUES (p_vatJournalMasterId, p_ledgerId, IFNULL(p_credit, 0), IFNULL(p_debit, 0), p_extra1, p_extra2, NOW());
  SELECT LAST_INSERT_ID() AS vatJournalDetailsId;
END$$
DROP PROCEDURE IF EXISTS VatJournalDetailsEdit$$
CREATE PROCEDURE VatJournalDetailsEdit(IN p_vatJournalDetailsId VARCHAR(50), IN p_vatJournalMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_credit DECIMAL(18,5), IN p_debit DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_VatJournalDetails SET vatJournalMasterId = p_vatJournalMasterId, ledgerId = p_ledgerId, credit = IFNULL(p_credit, 0), debit = IFNULL(p_debit, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE vatJournalDetailsId = p_vatJournalDetailsId;
END$$
DROP PROCEDURE IF EXISTS VatJournalDetailsViewAll$$
CREATE PROCEDURE VatJournalDetailsViewAll(IN p_vatJournalMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT d.vatJournalDetailsId, d.vatJournalMasterId, d.ledgerId, IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = d.ledgerId), '') AS ledgerName, d.debit, d.credit, d.extra1, d.extra2 FROM tbl_VatJournalDetails d
  WHERE p_vatJournalMasterId IS NULL OR d.vatJournalMasterId = p_vatJournalMasterId
  ORDER BY d.vatJournalDetailsId;
END$$
DROP PROCEDURE IF EXISTS VatJournalDetailsView$$
CREATE PROCEDURE VatJournalDetailsView(IN p_vatJournalDetailsId VARCHAR(50))
BEGIN
  SELECT vatJournalDetailsId, vatJournalMasterId, ledgerId, credit, debit, extraDate, extra1, extra2 FROM tbl_VatJournalDetails WHERE vatJournalDetailsId = p_vatJournalDetailsId;
END$$
DROP PROCEDURE IF EXISTS VatJournalDetailsDelete$$
CREATE PROCEDURE VatJournalDetailsDelete(IN p_vatJournalDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_VatJournalDetails WHERE vatJournalDetailsId = p_vatJournalDetailsId;
END$$
DROP PROCEDURE IF EXISTS VatJournalDetailsMax$$
CREATE PROCEDURE VatJournalDetailsMax()
BEGIN
  SELECT IFNULL(MAX(vatJournalDetailsId), 0) FROM tbl_VatJournalDetails;
END$$
DELIMITER ;
-- ---- PDC payable (frmPDCPayable; cleared by frmPDCClearance) ----
CREATE TABLE IF NOT EXISTS tbl_PDCPayable (
  pdcPayableMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  pdcPayableNo VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  chequeNo VARCHAR(50) NULL,
  chequeDate DATETIME NULL,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  status VARCHAR(50) NULL,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  bankId VARCHAR(50) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS PDCPayableAdd$$
CREATE PROCEDURE PDCPayableAdd(IN p_pdcPayableNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_chequeNo VARCHAR(50), IN p_chequeDate DATETIME, IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_status VARCHAR(50), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_bankId VARCHAR(50), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_PDCPayable WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_pdcPayableNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_PDCPayable WHERE pdcPayableNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_PDCPayable WHERE pdcPayableNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_PDCPayable (pdcPayableNo, date, ledgerId, amount, chequeNo, chequeDate, narration, optional, status, userId, branchId, extra1, extra2, bankId, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, p_ledgerId, IFNULL(p_amount, 0), p_chequeNo, p_chequeDate, p_narration, IFNULL(p_optional, 0), p_status, p_userId, p_branchId, p_extra1, p_extra2, p_bankId, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS pdcPayableMasterId, v_no AS pdcPayableNo;
END$$
DROP PROCEDURE IF EXISTS PDCPayableEdit$$
CREATE PROCEDURE PDCPayableEdit(IN p_pdcPayableMasterId VARCHAR(50), IN p_pdcPayableNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_chequeNo VARCHAR(50), IN p_chequeDate DATETIME, IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_status VARCHAR(50), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_bankId VARCHAR(50))
BEGIN
  UPDATE tbl_PDCPayable SET pdcPayableNo = p_pdcPayableNo, date = p_date, ledgerId = p_ledgerId, amount = IFNULL(p_amount, 0), chequeNo = p_chequeNo, chequeDate = p_chequeDate, narration = p_narration, optional = IFNULL(p_optional, 0), status = p_status, userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2, bankId = p_bankId
  WHERE pdcPayableMasterId = p_pdcPayableMasterId;
END$$
DROP PROCEDURE IF EXISTS PDCPayableViewAll$$
CREATE PROCEDURE PDCPayableViewAll()
BEGIN
  SELECT * FROM tbl_PDCPayable ORDER BY pdcPayableMasterId;
END$$
DROP PROCEDURE IF EXISTS PDCPayableView$$
CREATE PROCEDURE PDCPayableView(IN p_pdcPayableMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT pdcPayableMasterId, voucherNo, suffixPrefixId, pdcPayableNo, date, ledgerId, amount, chequeNo, chequeDate, narration, optional, status, userId, branchId, extraDate, extra1, extra2, bankId FROM tbl_PDCPayable WHERE pdcPayableMasterId = p_pdcPayableMasterId;
END$$
DROP PROCEDURE IF EXISTS PDCPayableDelete$$
CREATE PROCEDURE PDCPayableDelete(IN p_pdcPayableMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PDCPayable WHERE pdcPayableMasterId = p_pdcPayableMasterId;
END$$
DROP PROCEDURE IF EXISTS PDCPayableMax$$
CREATE PROCEDURE PDCPayableMax()
BEGIN
  SELECT IFNULL(MAX(pdcPayableMasterId), 0) FROM tbl_PDCPayable;
END$$
DELIMITER ;
-- ---- PDC receivable (frmPDCReceivable; cleared by frmPDCClearance) ----
CREATE TABLE IF NOT EXISTS tbl_PDCReceivable (
  pdcReceivableMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  pdcReceivableNo VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  chequeNo VARCHAR(50) NULL,
  chequeDate DATETIME NULL,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  status VARCHAR(50) NULL,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  bankId VARCHAR(50) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS PDCReceivableAdd$$
CREATE PROCEDURE PDCReceivableAdd(IN p_pdcReceivableNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_chequeNo VARCHAR(50), IN p_chequeDate DATETIME, IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_status VARCHAR(50), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_bankId VARCHAR(50), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_PDCReceivable WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_pdcReceivableNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_PDCReceivable WHERE pdcReceivableNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_PDCReceivable WHERE pdcReceivableNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_PDCReceivable (pdcReceivableNo, date, ledgerId, amount, chequeNo, chequeDate, narration, optional, status, userId, branchId, extra1, extra2, bankId, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, p_ledgerId, IFNULL(p_amount, 0), p_chequeNo, p_chequeDate, p_narration, IFNULL(p_optional, 0), p_status, p_userId, p_branchId, p_extra1, p_extra2, p_bankId, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS pdcReceivableMasterId, v_no AS pdcReceivableNo;
END$$
DROP PROCEDURE IF EXISTS PDCReceivableEdit$$
CREATE PROCEDURE PDCReceivableEdit(IN p_pdcReceivableMasterId VARCHAR(50), IN p_pdcReceivableNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_chequeNo VARCHAR(50), IN p_chequeDate DATETIME, IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_status VARCHAR(50), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_bankId VARCHAR(50))
BEGIN
  UPDATE tbl_PDCReceivable SET pdcReceivableNo = p_pdcReceivableNo, date = p_date, ledgerId = p_ledgerId, amount = IFNULL(p_amount, 0), chequeNo = p_chequeNo, chequeDate = p_chequeDate, narration = p_narration, optional = IFNULL(p_optional, 0), status = p_status, userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2, bankId = p_bankId
  WHERE pdcReceivableMasterId = p_pdcReceivableMasterId;
END$$
DROP PROCEDURE IF EXISTS PDCReceivableViewAll$$
CREATE PROCEDURE PDCReceivableViewAll()
BEGIN
  SELECT * FROM tbl_PDCReceivable ORDER BY pdcReceivableMasterId;
END$$
DROP PROCEDURE IF EXISTS PDCReceivableView$$
CREATE PROCEDURE PDCReceivableView(IN p_pdcReceivableMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT pdcReceivableMasterId, voucherNo, suffixPrefixId, pdcReceivableNo, date, ledgerId, amount, chequeNo, chequeDate, narration, optional, status, userId, branchId, extraDate, extra1, extra2, bankId FROM tbl_PDCReceivable WHERE pdcReceivableMasterId = p_pdcReceivableMasterId;
END$$
DROP PROCEDURE IF EXISTS PDCReceivableDelete$$
CREATE PROCEDURE PDCReceivableDelete(IN p_pdcReceivableMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PDCReceivable WHERE pdcReceivableMasterId = p_pdcReceivableMasterId;
END$$
DROP PROCEDURE IF EXISTS PDCReceivableMax$$
CREATE PROCEDURE PDCReceivableMax()
BEGIN
  SELECT IFNULL(MAX(pdcReceivableMasterId), 0) FROM tbl_PDCReceivable;
END$$
DELIMITER ;
-- ---- contra vouchers (frmContraVoucher) ----
CREATE TABLE IF NOT EXISTS tbl_ContraMaster (
  contraMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  contraNo VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  type VARCHAR(50) NULL,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS ContraMasterAdd$$
CREATE PROCEDURE ContraMasterAdd(IN p_contraNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_type VARCHAR(50), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_ContraMaster WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_contraNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_ContraMaster WHERE contraNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_ContraMaster WHERE contraNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_ContraMaster (contraNo, date, ledgerId, type, narration, optional, userId, branchId, extra1, extra2, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, p_ledgerId, p_type, p_narration, IFNULL(p_optional, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS contraMasterId, v_no AS contraNo;
END$$
DROP PROCEDURE IF EXISTS ContraMasterEdit$$
CREATE PROCEDURE ContraMasterEdit(IN p_contraMasterId VARCHAR(50), IN p_contraNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_type VARCHAR(50), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_ContraMaster SET contraNo = p_contraNo, date = p_date, ledgerId = p_ledgerId, type = p_type, narration = p_narration, optional = IFNULL(p_optional, 0), userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE contraMasterId = p_contraMasterId;
END$$
DROP PROCEDURE IF EXISTS ContraMasterViewAll$$
CREATE PROCEDURE ContraMasterViewAll()
BEGIN
  SELECT * FROM tbl_ContraMaster ORDER BY contraMasterId;
END$$
DROP PROCEDURE IF EXISTS ContraMasterView$$
CREATE PROCEDURE ContraMasterView(IN p_contraMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT contraMasterId, contraNo, date, ledgerId, type, narration, optional, userId, branchId, extra1, extra2 FROM tbl_ContraMaster WHERE contraMasterId = p_contraMasterId;
END$$
DROP PROCEDURE IF EXISTS ContraMasterDelete$$
CREATE PROCEDURE ContraMasterDelete(IN p_contraMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_ContraMaster WHERE contraMasterId = p_contraMasterId;
END$$
DROP PROCEDURE IF EXISTS ContraMasterMax$$
CREATE PROCEDURE ContraMasterMax()
BEGIN
  SELECT IFNULL(MAX(contraMasterId), 0) FROM tbl_ContraMaster;
END$$
DELIMITER ;
CREATE TABLE IF NOT EXISTS tbl_ContraDetails (
  contraDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  contraMasterId VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  chequeNo VARCHAR(50) NULL,
  chequeDate DATETIME NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS ContraDetailsAdd$$
CREATE PROCEDURE ContraDetailsAdd(IN p_contraMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_chequeNo VARCHAR(50), IN p_chequeDate DATETIME, IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  INSERT INTO tbl_ContraDetails (contraMasterId, ledgerId, amount, chequeNo, chequeDate, extra1, extra2, extraDate)
  VALUES (p_contraMasterId, p_ledgerId, IFNULL(p_amount, 0), p_chequeNo, p_chequeDate, p_extra1, p_extra2, NOW());
  SELECT LAST_INSERT_ID() AS contraDetailsId;
END$$
DROP PROCEDURE IF EXISTS ContraDetailsEdit$$
CREATE PROCEDURE ContraDetailsEdit(IN p_contraDetailsId VARCHAR(50), IN p_contraMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_chequeNo VARCHAR(50), IN p_chequeDate DATETIME, IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_ContraDetails SET contraMasterId = p_contraMasterId, ledgerId = p_ledgerId, amount = IFNULL(p_amount, 0), chequeNo = p_chequeNo, chequeDate = p_chequeDate, extra1 = p_extra1, extra2 = p_extra2
  WHERE contraDetailsId = p_contraDetailsId;
END$$
DROP PROCEDURE IF EXISTS ContraDetailsViewAll$$
CREATE PROCEDURE ContraDetailsViewAll(IN p_contraMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT d.contraDetailsId, d.contraMasterId, d.ledgerId, d.amount, d.chequeNo, d.chequeDate, d.extra1, d.extra2 FROM tbl_ContraDetails d
  WHERE p_contraMasterId IS NULL OR d.contraMasterId = p_contraMasterId
  ORDER BY d.contraDetailsId;
END$$
DROP PROCEDURE IF EXISTS ContraDetailsView$$
CREATE PROCEDURE ContraDetailsView(IN p_contraDetailsId VARCHAR(50))
BEGIN
  SELECT contraDetailsId, contraMasterId, ledgerId, amount, chequeNo, chequeDate, extraDate, extra1, extra2 FROM tbl_ContraDetails WHERE contraDetailsId = p_contraDetailsId;
END$$
DROP PROCEDURE IF EXISTS ContraDetailsDelete$$
CREATE PROCEDURE ContraDetailsDelete(IN p_contraDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_ContraDetails WHERE contraDetailsId = p_contraDetailsId;
END$$
DROP PROCEDURE IF EXISTS ContraDetailsMax$$
CREATE PROCEDURE ContraDetailsMax()
BEGIN
  SELECT IFNULL(MAX(contraDetailsId), 0) FROM tbl_ContraDetails;
END$$
DELIMITER ;
-- ---- payment vouchers (frmPayment) ----
CREATE TABLE IF NOT EXISTS tbl_PaymentMaster (
  paymentMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  paymentNo VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS PaymentMasterAdd$$
CREATE PROCEDURE PaymentMasterAdd(IN p_paymentNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_PaymentMaster WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_paymentNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_PaymentMaster WHERE paymentNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_PaymentMaster WHERE paymentNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_PaymentMaster (paymentNo, date, ledgerId, narration, optional, userId, branchId, extra1, extra2, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, p_ledgerId, p_narration, IFNULL(p_optional, 0), p_userId, p_branchId, p_extra1, p_extra2, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS paymentMasterId, v_no AS paymentNo;
END$$
DROP PROCEDURE IF EXISTS PaymentMasterEdit$$
CREATE PROCEDURE PaymentMasterEdit(IN p_paymentMasterId VARCHAR(50), IN p_paymentNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_PaymentMaster SET paymentNo = p_paymentNo, date = p_date, ledgerId = p_ledgerId, narration = p_narration, optional = IFNULL(p_optional, 0), userId = p_userId, branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
  WHERE paymentMasterId = p_paymentMasterId;
END$$
DROP PROCEDURE IF EXISTS PaymentMasterViewAll$$
CREATE PROCEDURE PaymentMasterViewAll()
BEGIN
  SELECT * FROM tbl_PaymentMaster ORDER BY paymentMasterId;
END$$
DROP PROCEDURE IF EXISTS PaymentMasterView$$
CREATE PROCEDURE PaymentMasterView(IN p_paymentMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT paymentMasterId, voucherNo, suffixPrefixId, paymentNo, date, ledgerId, narration, optional, userId, branchId, extraDate, extra1, extra2 FROM tbl_PaymentMaster WHERE paymentMasterId = p_paymentMasterId;
END$$
DROP PROCEDURE IF EXISTS PaymentMasterDelete$$
CREATE PROCEDURE PaymentMasterDelete(IN p_paymentMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PaymentMaster WHERE paymentMasterId = p_paymentMasterId;
END$$
DROP PROCEDURE IF EXISTS PaymentMasterMax$$
CREATE PROCEDURE PaymentMasterMax()
BEGIN
  SELECT IFNULL(MAX(paymentMasterId), 0) FROM tbl_PaymentMaster;
END$$
DELIMITER ;
CREATE TABLE IF NOT EXISTS tbl_PaymentDetails (
  paymentDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  paymentMasterId VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  currencyConversionId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS PaymentDetailsAdd$$
CREATE PROCEDURE PaymentDetailsAdd(IN p_paymentMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_currecyConversionId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  INSERT INTO tbl_PaymentDetails (paymentMasterId, ledgerId, amount, currencyConversionId, extra1, extra2, extraDate)
  VALUES (p_paymentMasterId, p_ledgerId, IFNULL(p_amount, 0), p_currecyConversionId, p_extra1, p_extra2, NOW());
  SELECT LAST_INSERT_ID() AS paymentDetailsId;
END$$
DROP PROCEDURE IF EXISTS PaymentDetailsEdit$$
CREATE PROCEDURE PaymentDetailsEdit(IN p_paymentDetailsId VARCHAR(50), IN p_paymentMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_currecyConversionId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_PaymentDetails SET paymentMasterId = p_paymentMasterId, ledgerId = p_ledgerId, amount = IFNULL(p_amount, 0), currencyConversionId = p_currecyConversionId, extra1 = p_extra1, extra2 = p_extra2
  WHERE paymentDetailsId = p_paymentDetailsId;
END$$
DROP PROCEDURE IF EXISTS PaymentDetailsViewAll$$
CREATE PROCEDURE PaymentDetailsViewAll(IN p_paymentMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT d.paymentDetailsId, d.paymentMasterId, d.ledgerId, d.amount, d.currencyConversionId AS currecyConversionId, IFNULL((SELECT cc.currencyId FROM tbl_CurrencyConversion cc WHERE cc.currecyConversionId = d.currencyConversionId), '') AS currencyId, d.extra1, d.extra2 FROM tbl_PaymentDetails d
  WHERE p_paymentMasterId IS NULL OR d.paymentMasterId = p_paymentMasterId
  ORDER BY d.paymentDetailsId;
END$$
DROP PROCEDURE IF EXISTS PaymentDetailsView$$
CREATE PROCEDURE PaymentDetailsView(IN p_paymentDetailsId VARCHAR(50))
BEGIN
  SELECT paymentDetailsId, paymentMasterId, ledgerId, amount, currencyConversionId, extraDate, extra1, extra2 FROM tbl_PaymentDetails WHERE paymentDetailsId = p_paymentDetailsId;
END$$
DROP PROCEDURE IF EXISTS PaymentDetailsDelete$$
CREATE PROCEDURE PaymentDetailsDelete(IN p_paymentDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PaymentDetails WHERE paymentDetailsId = p_paymentDetailsId;
END$$
DROP PROCEDURE IF EXISTS PaymentDetailsMax$$
CREATE PROCEDURE PaymentDetailsMax()
BEGIN
  SELECT IFNULL(MAX(paymentDetailsId), 0) FROM tbl_PaymentDetails;
END$$
DELIMITER ;
-- ---- receipt vouchers (frmReceipt) ----
CREATE TABLE IF NOT EXISTS tbl_ReceiptMaster (
  receiptMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  receiptNo VARCHAR(50) NULL,
  date DATETIME NULL,
  ledgerId VARCHAR(50) NULL,
  narration VARCHAR(500) NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  userId VARCHAR(50) NULL,
  branchId VARCHAR(50) NULL,
  totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS ReceiptMasterAdd$$
CREATE PROCEDURE ReceiptMasterAdd(IN p_receiptNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_totalAmount DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_ReceiptMaster WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_receiptNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_ReceiptMaster WHERE receiptNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_ReceiptMaster WHERE receiptNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_ReceiptMaster (receiptNo, date, ledgerId, narration, optional, userId, branchId, totalAmount, extra1, extra2, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, p_ledgerId, p_narration, IFNULL(p_optional, 0), p_userId, p_branchId, IFNULL(p_totalAmount, 0), p_extra1, p_extra2, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS receiptMasterId, v_no AS receiptNo;
END$$
DROP PROCEDURE IF EXISTS ReceiptMasterEdit$$
CREATE PROCEDURE ReceiptMasterEdit(IN p_receiptMasterId VARCHAR(50), IN p_receiptNo VARCHAR(50), IN p_date DATETIME, IN p_ledgerId VARCHAR(50), IN p_narration VARCHAR(500), IN p_optional TINYINT(1), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_totalAmount DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_ReceiptMaster SET receiptNo = p_receiptNo, date = p_date, ledgerId = p_ledgerId, narration = p_narration, optional = IFNULL(p_optional, 0), userId = p_userId, branchId = p_branchId, totalAmount = IFNULL(p_totalAmount, 0), extra1 = p_extra1, extra2 = p_extra2
  WHERE receiptMasterId = p_receiptMasterId;
END$$
DROP PROCEDURE IF EXISTS ReceiptMasterViewAll$$
CREATE PROCEDURE ReceiptMasterViewAll()
BEGIN
  SELECT * FROM tbl_ReceiptMaster ORDER BY receiptMasterId;
END$$
DROP PROCEDURE IF EXISTS ReceiptMasterView$$
CREATE PROCEDURE ReceiptMasterView(IN p_receiptMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT receiptMasterId, voucherNo, suffixPrefixId, receiptNo, date, ledgerId, narration, optional, userId, branchId, totalAmount, extraDate, extra1, extra2 FROM tbl_ReceiptMaster WHERE receiptMasterId = p_receiptMasterId;
END$$
DROP PROCEDURE IF EXISTS ReceiptMasterDelete$$
CREATE PROCEDURE ReceiptMasterDelete(IN p_receiptMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_ReceiptMaster WHERE receiptMasterId = p_receiptMasterId;
END$$
DROP PROCEDURE IF EXISTS ReceiptMasterMax$$
CREATE PROCEDURE ReceiptMasterMax()
BEGIN
  SELECT IFNULL(MAX(receiptMasterId), 0) FROM tbl_ReceiptMaster;
END$$
DELIMITER ;
CREATE TABLE IF NOT EXISTS tbl_ReceiptDetails (
  receiptDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  receiptMasterId VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  currencyConversionId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS ReceiptDetailsAdd$$
CREATE PROCEDURE ReceiptDetailsAdd(IN p_receiptMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_currecyConversionId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  INSERT INTO tbl_ReceiptDetails (receiptMasterId, ledgerId, amount, currencyConversionId, extra1, extra2, extraDate)
  VALUES (p_receiptMasterId, p_ledgerId, IFNULL(p_amount, 0), p_currecyConversionId, p_extra1, p_extra2, NOW());
  SELECT LAST_INSERT_ID() AS receiptDetailsId;
END$$
DROP PROCEDURE IF EXISTS ReceiptDetailsEdit$$
CREATE PROCEDURE ReceiptDetailsEdit(IN p_receiptDetailsId VARCHAR(50), IN p_receiptMasterId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_currecyConversionId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_ReceiptDetails SET receiptMasterId = p_receiptMasterId, ledgerId = p_ledgerId, amount = IFNULL(p_amount, 0), currencyConversionId = p_currecyConversionId, extra1 = p_extra1, extra2 = p_extra2
  WHERE receiptDetailsId = p_receiptDetailsId;
END$$
DROP PROCEDURE IF EXISTS ReceiptDetailsViewAll$$
CREATE PROCEDURE ReceiptDetailsViewAll(IN p_receiptMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT d.receiptDetailsId, d.receiptMasterId, d.ledgerId, d.amount, d.currencyConversionId AS currecyConversionId, IFNULL((SELECT cc.currencyId FROM tbl_CurrencyConversion cc WHERE cc.currecyConversionId = d.currencyConversionId), '') AS currencyId, d.extra1, d.extra2 FROM tbl_ReceiptDetails d
  WHERE p_receiptMasterId IS NULL OR d.receiptMasterId = p_receiptMasterId
  ORDER BY d.receiptDetailsId;
END$$
DROP PROCEDURE IF EXISTS ReceiptDetailsView$$
CREATE PROCEDURE ReceiptDetailsView(IN p_receiptDetailsId VARCHAR(50))
BEGIN
  SELECT receiptDetailsId, receiptMasterId, ledgerId, amount, currencyConversionId, extraDate, extra1, extra2 FROM tbl_ReceiptDetails WHERE receiptDetailsId = p_receiptDetailsId;
END$$
DROP PROCEDURE IF EXISTS ReceiptDetailsDelete$$
CREATE PROCEDURE ReceiptDetailsDelete(IN p_receiptDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_ReceiptDetails WHERE receiptDetailsId = p_receiptDetailsId;
END$$
DROP PROCEDURE IF EXISTS ReceiptDetailsMax$$
CREATE PROCEDURE ReceiptDetailsMax()
BEGIN
  SELECT IFNULL(MAX(receiptDetailsId), 0) FROM tbl_ReceiptDetails;
END$$
DELIMITER ;
-- ---- interest payable vouchers (frmIntrestPayable) ----
CREATE TABLE IF NOT EXISTS tbl_IntrestPayable (
  payableId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  payableNo VARCHAR(50) NULL,
  date DATETIME NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  ledgerId VARCHAR(50) NULL,
  paidTo VARCHAR(50) NULL,
  narration VARCHAR(500) NULL,
  branchId VARCHAR(50) NULL,
  userId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS IntrestPayableAdd$$
CREATE PROCEDURE IntrestPayableAdd(IN p_payableNo VARCHAR(50), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_paidTo VARCHAR(50), IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50), IN p_userId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_IntrestPayable WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_payableNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_IntrestPayable WHERE payableNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_IntrestPayable WHERE payableNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_IntrestPayable (payableNo, date, optional, ledgerId, paidTo, narration, branchId, userId, extra1, extra2, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, IFNULL(p_optional, 0), p_ledgerId, p_paidTo, p_narration, p_branchId, p_userId, p_extra1, p_extra2, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS payableId, v_no AS payableNo;
END$$
DROP PROCEDURE IF EXISTS IntrestPayableEdit$$
CREATE PROCEDURE IntrestPayableEdit(IN p_payableId VARCHAR(50), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_paidTo VARCHAR(50), IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50), IN p_userId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_IntrestPayable SET date = p_date, optional = IFNULL(p_optional, 0), ledgerId = p_ledgerId, paidTo = p_paidTo, narration = p_narration, branchId = p_branchId, userId = p_userId, extra1 = p_extra1, extra2 = p_extra2
  WHERE payableId = p_payableId;
END$$
DROP PROCEDURE IF EXISTS IntrestPayableViewAll$$
CREATE PROCEDURE IntrestPayableViewAll()
BEGIN
  SELECT * FROM tbl_IntrestPayable ORDER BY payableId;
END$$
DROP PROCEDURE IF EXISTS IntrestPayableView$$
CREATE PROCEDURE IntrestPayableView(IN p_payableId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT payableId, voucherNo, payableNo, date, optional, ledgerId, paidTo, narration, branchId, userId, suffixPrefixId, extraDate, extra1, extra2 FROM tbl_IntrestPayable WHERE payableId = p_payableId;
END$$
DROP PROCEDURE IF EXISTS IntrestPayableDelete$$
CREATE PROCEDURE IntrestPayableDelete(IN p_payableId VARCHAR(50))
BEGIN
  DELETE FROM tbl_IntrestPayable WHERE payableId = p_payableId;
END$$
DROP PROCEDURE IF EXISTS IntrestPayableMax$$
CREATE PROCEDURE IntrestPayableMax()
BEGIN
  SELECT IFNULL(MAX(payableId), 0) FROM tbl_IntrestPayable;
END$$
DELIMITER ;
-- ---- interest receivable vouchers (frmInterestReceivable) ----
CREATE TABLE IF NOT EXISTS tbl_IntrestReceivable (
  receivableId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherNo VARCHAR(50) NULL,
  receivableNo VARCHAR(50) NULL,
  date DATETIME NULL,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  ledgerId VARCHAR(50) NULL,
  paidTo VARCHAR(50) NULL,
  narration VARCHAR(500) NULL,
  branchId VARCHAR(50) NULL,
  userId VARCHAR(50) NULL,
  suffixPrefixId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  yearId VARCHAR(50) NULL
);
DELIMITER $$
DROP PROCEDURE IF EXISTS IntrestReceivableAdd$$
CREATE PROCEDURE IntrestReceivableAdd(IN p_receivableNo VARCHAR(50), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_paidTo VARCHAR(50), IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50), IN p_userId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_yearId VARCHAR(50))
BEGIN
  DECLARE v_seq INT;
  DECLARE v_no VARCHAR(50);
  SET v_seq = IFNULL((SELECT MAX(CAST(voucherNo AS UNSIGNED)) FROM tbl_IntrestReceivable WHERE IFNULL(yearId, '') = IFNULL(p_yearId, '')), 0) + 1;
  SET v_no = p_receivableNo;
  IF v_no IS NULL OR v_no = '' OR EXISTS (SELECT 1 FROM tbl_IntrestReceivable WHERE receivableNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) THEN
    SET v_no = CAST(v_seq AS CHAR);
    WHILE EXISTS (SELECT 1 FROM tbl_IntrestReceivable WHERE receivableNo = v_no AND IFNULL(yearId, '') = IFNULL(p_yearId, '')) DO
      SET v_seq = v_seq + 1;
      SET v_no = CAST(v_seq AS CHAR);
    END WHILE;
  END IF;
  INSERT INTO tbl_IntrestReceivable (receivableNo, date, optional, ledgerId, paidTo, narration, branchId, userId, extra1, extra2, yearId, voucherNo, extraDate)
  VALUES (v_no, p_date, IFNULL(p_optional, 0), p_ledgerId, p_paidTo, p_narration, p_branchId, p_userId, p_extra1, p_extra2, p_yearId, v_seq, NOW());
  SELECT LAST_INSERT_ID() AS receivableId, v_no AS receivableNo;
END$$
DROP PROCEDURE IF EXISTS IntrestReceivableEdit$$
CREATE PROCEDURE IntrestReceivableEdit(IN p_receivableId VARCHAR(50), IN p_date DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_paidTo VARCHAR(50), IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50), IN p_userId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_IntrestReceivable SET date = p_date, optional = IFNULL(p_optional, 0), ledgerId = p_ledgerId, paidTo = p_paidTo, narration = p_narration, branchId = p_branchId, userId = p_userId, extra1 = p_extra1, extra2 = p_extra2
  WHERE receivableId = p_receivableId;
END$$
DROP PROCEDURE IF EXISTS IntrestReceivableViewAll$$
CREATE PROCEDURE IntrestReceivableViewAll()
BEGIN
  SELECT * FROM tbl_IntrestReceivable ORDER BY receivableId;
END$$
DROP PROCEDURE IF EXISTS IntrestReceivableView$$
CREATE PROCEDURE IntrestReceivableView(IN p_receivableId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT receivableId, voucherNo, receivableNo, date, optional, ledgerId, paidTo, narration, branchId, userId, suffixPrefixId, extraDate, extra1, extra2 FROM tbl_IntrestReceivable WHERE receivableId = p_receivableId;
END$$
DROP PROCEDURE IF EXISTS IntrestReceivableDelete$$
CREATE PROCEDURE IntrestReceivableDelete(IN p_receivableId VARCHAR(50))
BEGIN
  DELETE FROM tbl_IntrestReceivable WHERE receivableId = p_receivableId;
END$$
DROP PROCEDURE IF EXISTS IntrestReceivableMax$$
CREATE PROCEDURE IntrestReceivableMax()
BEGIN
  SELECT IFNULL(MAX(receivableId), 0) FROM tbl_IntrestReceivable;
END$$
DELIMITER ;

-- ---- interest details (the parameters a voucher pays or receives interest on) ----
CREATE TABLE IF NOT EXISTS tbl_IntrestPayableDetails (
  payableDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  payableId VARCHAR(50) NULL,
  parameterId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  currencyConversionId VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS tbl_IntrestReceivableDetails (
  receivableDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  receivableId VARCHAR(50) NULL,
  parameterId VARCHAR(50) NULL,
  amount DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  currecyConversionId VARCHAR(50) NULL
);
-- A statement date for one ledger posting of a bank.
CREATE TABLE IF NOT EXISTS tbl_BankReconciliation (
  reconcilId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ledgerPostingId VARCHAR(50) NULL,
  statementDate DATETIME NULL,
  branchId VARCHAR(50) NULL,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL
);

DELIMITER $$

DROP PROCEDURE IF EXISTS IntrestPayableDetailsAdd$$
CREATE PROCEDURE IntrestPayableDetailsAdd(IN p_payableId VARCHAR(50), IN p_parameterId VARCHAR(50), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_currencyConversioId VARCHAR(50))
BEGIN
  INSERT INTO tbl_IntrestPayableDetails (payableId, parameterId, amount, extraDate, extra1, extra2, currencyConversionId)
  VALUES (p_payableId, p_parameterId, IFNULL(p_amount, 0), NOW(), p_extra1, p_extra2, p_currencyConversioId);
END$$

DROP PROCEDURE IF EXISTS IntrestPayableDetailsEdit$$
CREATE PROCEDURE IntrestPayableDetailsEdit(IN p_payableDetailsId VARCHAR(50), IN p_payableId VARCHAR(50), IN p_parameterId VARCHAR(50),
  IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_currencyConversioId VARCHAR(50))
BEGIN
  UPDATE tbl_IntrestPayableDetails SET payableId = p_payableId, parameterId = p_parameterId, amount = IFNULL(p_amount, 0),
    extra1 = p_extra1, extra2 = p_extra2, currencyConversionId = p_currencyConversioId
  WHERE payableDetailsId = p_payableDetailsId;
END$$

DROP PROCEDURE IF EXISTS IntrestPayableDetailsViewAll$$
CREATE PROCEDURE IntrestPayableDetailsViewAll(IN p_payableId VARCHAR(50))
BEGIN
  SELECT payableDetailsId, payableId, parameterId, amount, extraDate, extra1, extra2, currencyConversionId
  FROM tbl_IntrestPayableDetails WHERE p_payableId IS NULL OR payableId = p_payableId ORDER BY payableDetailsId;
END$$

DROP PROCEDURE IF EXISTS IntrestPayableDetailsView$$
CREATE PROCEDURE IntrestPayableDetailsView(IN p_payableDetailsId VARCHAR(50))
BEGIN
  SELECT payableDetailsId, payableId, parameterId, amount, extraDate, extra1, extra2, currencyConversionId
  FROM tbl_IntrestPayableDetails WHERE payableDetailsId = p_payableDetailsId;
END$$

DROP PROCEDURE IF EXISTS IntrestPayableDetailsViewByMasterIdAndParameterId$$
CREATE PROCEDURE IntrestPayableDetailsViewByMasterIdAndParameterId(IN p_payableId VARCHAR(50), IN p_parameterId VARCHAR(50))
BEGIN
  SELECT payableDetailsId, payableId, parameterId, amount, extraDate, extra1, extra2, currencyConversionId
  FROM tbl_IntrestPayableDetails WHERE payableId = p_payableId AND parameterId = p_parameterId;
END$$

DROP PROCEDURE IF EXISTS IntrestPayableDetailsDelete$$
CREATE PROCEDURE IntrestPayableDetailsDelete(IN p_payableDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_IntrestPayableDetails WHERE payableDetailsId = p_payableDetailsId;
END$$

DROP PROCEDURE IF EXISTS IntrestPayableDetailsMax$$
CREATE PROCEDURE IntrestPayableDetailsMax()
BEGIN
  SELECT IFNULL(MAX(payableDetailsId), 0) FROM tbl_IntrestPayableDetails;
END$$

DROP PROCEDURE IF EXISTS IntrestReceivableDetailsAdd$$
CREATE PROCEDURE IntrestReceivableDetailsAdd(IN p_receivableId VARCHAR(50), IN p_parameterId VARCHAR(50), IN p_amount DECIMAL(18,5),
  IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_currecyConversionId VARCHAR(50))
BEGIN
  INSERT INTO tbl_IntrestReceivableDetails (receivableId, parameterId, amount, extraDate, extra1, extra2, currecyConversionId)
  VALUES (p_receivableId, p_parameterId, IFNULL(p_amount, 0), NOW(), p_extra1, p_extra2, p_currecyConversionId);
END$$

DROP PROCEDURE IF EXISTS IntrestReceivableDetailsEdit$$
CREATE PROCEDURE IntrestReceivableDetailsEdit(IN p_receivableDetailsId VARCHAR(50), IN p_receivableId VARCHAR(50), IN p_parameterId VARCHAR(50),
  IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_currecyConversionId VARCHAR(50))
BEGIN
  UPDATE tbl_IntrestReceivableDetails SET receivableId = p_receivableId, parameterId = p_parameterId, amount = IFNULL(p_amount, 0),
    extra1 = p_extra1, extra2 = p_extra2, currecyConversionId = p_currecyConversionId
  WHERE receivableDetailsId = p_receivableDetailsId;
END$$

DROP PROCEDURE IF EXISTS IntrestReceivableDetailsViewAll$$
CREATE PROCEDURE IntrestReceivableDetailsViewAll(IN p_receivableId VARCHAR(50))
BEGIN
  SELECT receivableDetailsId, receivableId, parameterId, amount, extra1, extra2, currecyConversionId
  FROM tbl_IntrestReceivableDetails WHERE p_receivableId IS NULL OR receivableId = p_receivableId ORDER BY receivableDetailsId;
END$$

DROP PROCEDURE IF EXISTS IntrestReceivableDetailsViewByMasterIdAndParameterId$$
CREATE PROCEDURE IntrestReceivableDetailsViewByMasterIdAndParameterId(IN p_receivableId VARCHAR(50), IN p_parameterId VARCHAR(50))
BEGIN
  SELECT receivableDetailsId, receivableId, parameterId, amount, extra1, extra2, currecyConversionId
  FROM tbl_IntrestReceivableDetails WHERE receivableId = p_receivableId AND parameterId = p_parameterId;
END$$

DROP PROCEDURE IF EXISTS IntrestReceivableDetailsDelete$$
CREATE PROCEDURE IntrestReceivableDetailsDelete(IN p_receivableDetailsId VARCHAR(50))
BEGIN
  DELETE FROM tbl_IntrestReceivableDetails WHERE receivableDetailsId = p_receivableDetailsId;
END$$

-- ---- deleting a whole voucher: master, lines and postings ----
DROP PROCEDURE IF EXISTS JournalVoucherDeleteDetails$$
CREATE PROCEDURE JournalVoucherDeleteDetails(IN p_JournalMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_JournelDetails WHERE journalMasterId = p_JournalMasterId;
  DELETE FROM tbl_JournelMaster WHERE journalMasterId = p_JournalMasterId;
  DELETE FROM tbl_LedgerPosting WHERE voucherType = 'Journal Voucher' AND voucherNo = p_JournalMasterId;
END$$

DROP PROCEDURE IF EXISTS ContraVoucherDeleteDetails$$
CREATE PROCEDURE ContraVoucherDeleteDetails(IN p_contraMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_ContraDetails WHERE contraMasterId = p_contraMasterId;
  DELETE FROM tbl_ContraMaster WHERE contraMasterId = p_contraMasterId;
  DELETE FROM tbl_LedgerPosting WHERE voucherType = 'Contra Voucher' AND voucherNo = p_contraMasterId;
END$$

DROP PROCEDURE IF EXISTS PaymentVoucherDeleteDetails$$
CREATE PROCEDURE PaymentVoucherDeleteDetails(IN p_paymentMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PaymentDetails WHERE paymentMasterId = p_paymentMasterId;
  DELETE FROM tbl_PaymentMaster WHERE paymentMasterId = p_paymentMasterId;
  DELETE FROM tbl_LedgerPosting WHERE voucherType = 'Payment Voucher' AND voucherNo = p_paymentMasterId;
  CALL PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(p_paymentMasterId, 'Payment Voucher');
  CALL IntrestParameterSettingsDelete(NULL, p_paymentMasterId, 'Payment Voucher');
END$$

DROP PROCEDURE IF EXISTS ReceiptVoucherDeleteDetails$$
CREATE PROCEDURE ReceiptVoucherDeleteDetails(IN p_receiptMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_ReceiptDetails WHERE receiptMasterId = p_receiptMasterId;
  DELETE FROM tbl_ReceiptMaster WHERE receiptMasterId = p_receiptMasterId;
  DELETE FROM tbl_LedgerPosting WHERE voucherType = 'Receipt Voucher' AND voucherNo = p_receiptMasterId;
  CALL PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(p_receiptMasterId, 'Receipt Voucher');
  CALL IntrestParameterSettingsDelete(NULL, p_receiptMasterId, 'Receipt Voucher');
END$$

DROP PROCEDURE IF EXISTS PDCPayableDeleteDetails$$
CREATE PROCEDURE PDCPayableDeleteDetails(IN p_pdcPayableMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PDCPayable WHERE pdcPayableMasterId = p_pdcPayableMasterId;
  DELETE FROM tbl_LedgerPosting WHERE voucherType = 'PDC Payable' AND voucherNo = p_pdcPayableMasterId;
END$$

DROP PROCEDURE IF EXISTS PDCReceivableDeleteDetails$$
CREATE PROCEDURE PDCReceivableDeleteDetails(IN p_pdcReceivableMasterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_PDCReceivable WHERE pdcReceivableMasterId = p_pdcReceivableMasterId;
  DELETE FROM tbl_LedgerPosting WHERE voucherType = 'PDC Receivable' AND voucherNo = p_pdcReceivableMasterId;
END$$

DROP PROCEDURE IF EXISTS InterestPayableDeleteDetails$$
CREATE PROCEDURE InterestPayableDeleteDetails(IN p_payableId VARCHAR(50))
BEGIN
  DELETE FROM tbl_IntrestPayableDetails WHERE payableId = p_payableId;
  DELETE FROM tbl_IntrestPayable WHERE payableId = p_payableId;
  DELETE FROM tbl_LedgerPosting WHERE voucherType = 'Interest Payable' AND voucherNo = p_payableId;
END$$

DROP PROCEDURE IF EXISTS InterestReceivableDeleteDetails$$
CREATE PROCEDURE InterestReceivableDeleteDetails(IN p_receivableId VARCHAR(50))
BEGIN
  DELETE FROM tbl_IntrestReceivableDetails WHERE receivableId = p_receivableId;
  DELETE FROM tbl_IntrestReceivable WHERE receivableId = p_receivableId;
  DELETE FROM tbl_LedgerPosting WHERE voucherType = 'Interest Receivable' AND voucherNo = p_receivableId;
END$$

-- ---- references: a voucher whose postings a bank reconciliation has dated is not changed ----
DROP PROCEDURE IF EXISTS JournalVoucherCheckRreference$$
CREATE PROCEDURE JournalVoucherCheckRreference(IN p_voucherNo VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_BankReconciliation br INNER JOIN tbl_LedgerPosting lp ON lp.ledgerPostingId = br.ledgerPostingId
                    WHERE lp.voucherType = 'Journal Voucher' AND lp.voucherNo = p_voucherNo), 'True', 'False') AS isReference;
END$$

DROP PROCEDURE IF EXISTS ContraVoucherCheckRreference$$
CREATE PROCEDURE ContraVoucherCheckRreference(IN p_voucherNo VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_BankReconciliation br INNER JOIN tbl_LedgerPosting lp ON lp.ledgerPostingId = br.ledgerPostingId
                    WHERE lp.voucherType = 'Contra Voucher' AND lp.voucherNo = p_voucherNo), 'True', 'False') AS isReference;
END$$

DROP PROCEDURE IF EXISTS PaymentVoucherCheckRreference$$
CREATE PROCEDURE PaymentVoucherCheckRreference(IN p_voucherNo VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_BankReconciliation br INNER JOIN tbl_LedgerPosting lp ON lp.ledgerPostingId = br.ledgerPostingId
                    WHERE lp.voucherType = 'Payment Voucher' AND lp.voucherNo = p_voucherNo), 'True', 'False') AS isReference;
END$$

DROP PROCEDURE IF EXISTS ReceiptVoucherCheckRreference$$
CREATE PROCEDURE ReceiptVoucherCheckRreference(IN p_voucherNo VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_BankReconciliation br INNER JOIN tbl_LedgerPosting lp ON lp.ledgerPostingId = br.ledgerPostingId
                    WHERE lp.voucherType = 'Receipt Voucher' AND lp.voucherNo = p_voucherNo), 'True', 'False') AS isReference;
END$$

DROP PROCEDURE IF EXISTS PDCPayableVoucherCheckRreference$$
CREATE PROCEDURE PDCPayableVoucherCheckRreference(IN p_voucherNo VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_BankReconciliation br INNER JOIN tbl_LedgerPosting lp ON lp.ledgerPostingId = br.ledgerPostingId
                    WHERE lp.voucherType = 'PDC Payable' AND lp.voucherNo = p_voucherNo), 'True', 'False') AS isReference;
END$$

DROP PROCEDURE IF EXISTS PDCReceivableVoucherCheckRreference$$
CREATE PROCEDURE PDCReceivableVoucherCheckRreference(IN p_voucherNo VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_BankReconciliation br INNER JOIN tbl_LedgerPosting lp ON lp.ledgerPostingId = br.ledgerPostingId
                    WHERE lp.voucherType = 'PDC Receivable' AND lp.voucherNo = p_voucherNo), 'True', 'False') AS isReference;
END$$

-- A post-dated cheque is referenced once PDC clearance has marked it (status other than Pending).
DROP PROCEDURE IF EXISTS PDCPayableReferenceCheck$$
CREATE PROCEDURE PDCPayableReferenceCheck(IN p_pdcPayableMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_PDCPayable WHERE pdcPayableMasterId = p_pdcPayableMasterId AND IFNULL(status, 'Pending') <> 'Pending'),
            'True', 'False') AS isReference;
END$$

DROP PROCEDURE IF EXISTS PDCReceivableReferenceCheck$$
CREATE PROCEDURE PDCReceivableReferenceCheck(IN p_pdcReceivableMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_PDCReceivable WHERE pdcReceivableMasterId = p_pdcReceivableMasterId AND IFNULL(status, 'Pending') <> 'Pending'),
            'True', 'False') AS isReference;
END$$

-- ---- registers: column 0 is the master id (hidden), the rest are shown as they come ----
DROP PROCEDURE IF EXISTS JournalRegisterFill$$
CREATE PROCEDURE JournalRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.journalMasterId, m.journalNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT SUM(d.debit) FROM tbl_JournelDetails d WHERE d.journalMasterId = m.journalMasterId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_JournelMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.journalMasterId;
END$$

DROP PROCEDURE IF EXISTS VatJournalRegisterFill$$
CREATE PROCEDURE VatJournalRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.vatJournalMasterId, m.vatJournalNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         DATE_FORMAT(m.fromDate, '%d-%b-%Y') AS `From`, DATE_FORMAT(m.toDate, '%d-%b-%Y') AS `To`,
         m.inputTotal AS `Input`, m.outputTotal AS `Output`, m.narration AS `Narration`
  FROM tbl_VatJournalMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.vatJournalMasterId;
END$$

DROP PROCEDURE IF EXISTS ContraRegisterFill$$
CREATE PROCEDURE ContraRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.contraMasterId, m.contraNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Bank`, m.type AS `Type`,
         IFNULL((SELECT SUM(d.amount) FROM tbl_ContraDetails d WHERE d.contraMasterId = m.contraMasterId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_ContraMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, '') = '' OR m.ledgerId = p_ledgerId
         OR EXISTS (SELECT 1 FROM tbl_ContraDetails d WHERE d.contraMasterId = m.contraMasterId AND d.ledgerId = p_ledgerId))
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.contraMasterId;
END$$

DROP PROCEDURE IF EXISTS PaymentRegisterFill$$
CREATE PROCEDURE PaymentRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.paymentMasterId, m.paymentNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Cash/Bank`,
         IFNULL((SELECT SUM(d.amount) FROM tbl_PaymentDetails d WHERE d.paymentMasterId = m.paymentMasterId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_PaymentMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, '') = '' OR m.ledgerId = p_ledgerId
         OR EXISTS (SELECT 1 FROM tbl_PaymentDetails d WHERE d.paymentMasterId = m.paymentMasterId AND d.ledgerId = p_ledgerId))
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.paymentMasterId;
END$$

DROP PROCEDURE IF EXISTS ReceiptRegisterFill$$
CREATE PROCEDURE ReceiptRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.receiptMasterId, m.receiptNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Cash/Bank`,
         IFNULL((SELECT SUM(d.amount) FROM tbl_ReceiptDetails d WHERE d.receiptMasterId = m.receiptMasterId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_ReceiptMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, '') = '' OR m.ledgerId = p_ledgerId
         OR EXISTS (SELECT 1 FROM tbl_ReceiptDetails d WHERE d.receiptMasterId = m.receiptMasterId AND d.ledgerId = p_ledgerId))
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.receiptMasterId;
END$$

DROP PROCEDURE IF EXISTS PDCPayableRegisterFill$$
CREATE PROCEDURE PDCPayableRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.pdcPayableMasterId, m.pdcPayableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Account Ledger`,
         m.chequeNo AS `Cheque No`, DATE_FORMAT(m.chequeDate, '%d-%b-%Y') AS `Cheque Date`, m.amount AS `Amount`, m.status AS `Status`
  FROM tbl_PDCPayable m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, '') = '' OR m.ledgerId = p_ledgerId)
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.pdcPayableMasterId;
END$$

DROP PROCEDURE IF EXISTS PDCReceivableRegisterFill$$
CREATE PROCEDURE PDCReceivableRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.pdcReceivableMasterId, m.pdcReceivableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Account Ledger`,
         m.chequeNo AS `Cheque No`, DATE_FORMAT(m.chequeDate, '%d-%b-%Y') AS `Cheque Date`, m.amount AS `Amount`, m.status AS `Status`
  FROM tbl_PDCReceivable m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, '') = '' OR m.ledgerId = p_ledgerId)
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.pdcReceivableMasterId;
END$$

DROP PROCEDURE IF EXISTS InterestPayableRegisterFill$$
CREATE PROCEDURE InterestPayableRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.payableId, m.payableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Account Ledger`,
         IFNULL((SELECT SUM(d.amount) FROM tbl_IntrestPayableDetails d WHERE d.payableId = m.payableId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_IntrestPayable m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, '') = '' OR m.ledgerId = p_ledgerId OR m.paidTo = p_ledgerId)
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.payableId;
END$$

DROP PROCEDURE IF EXISTS InterestReceivableRegisterFill$$
CREATE PROCEDURE InterestReceivableRegisterFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT m.receivableId, m.receivableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Account Ledger`,
         IFNULL((SELECT SUM(d.amount) FROM tbl_IntrestReceivableDetails d WHERE d.receivableId = m.receivableId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_IntrestReceivable m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, '') = '' OR m.ledgerId = p_ledgerId OR m.paidTo = p_ledgerId)
    AND (p_branchId IS NULL OR m.branchId = p_branchId)
  ORDER BY m.date, m.receivableId;
END$$

-- ---- PDC clearance: the cheques of a period by status, and a status with its cash/bank ----
DROP PROCEDURE IF EXISTS PDCClearanceFill$$
CREATE PROCEDURE PDCClearanceFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_payable TINYINT(1), IN p_status VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  IF IFNULL(p_payable, 0) = 1 THEN
    SELECT m.pdcPayableMasterId AS `Master Id`, m.pdcPayableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`, m.ledgerId AS `Ledger Id`,
           IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Ledger Name`,
           m.chequeNo AS `Cheque No`, DATE_FORMAT(m.chequeDate, '%d-%b-%Y') AS `Cheque Date`, m.amount AS `Amount`, m.status AS `Status`, IFNULL(m.bankId, '') AS bankId
    FROM tbl_PDCPayable m
    WHERE DATE(m.chequeDate) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (IFNULL(p_status, 'All') = 'All' OR m.status = p_status)
      AND (p_branchId IS NULL OR m.branchId = p_branchId)
    ORDER BY m.chequeDate, m.pdcPayableMasterId;
  ELSE
    SELECT m.pdcReceivableMasterId AS `Master Id`, m.pdcReceivableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`, m.ledgerId AS `Ledger Id`,
           IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Ledger Name`,
           m.chequeNo AS `Cheque No`, DATE_FORMAT(m.chequeDate, '%d-%b-%Y') AS `Cheque Date`, m.amount AS `Amount`, m.status AS `Status`, IFNULL(m.bankId, '') AS bankId
    FROM tbl_PDCReceivable m
    WHERE DATE(m.chequeDate) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (IFNULL(p_status, 'All') = 'All' OR m.status = p_status)
      AND (p_branchId IS NULL OR m.branchId = p_branchId)
    ORDER BY m.chequeDate, m.pdcReceivableMasterId;
  END IF;
END$$

DROP PROCEDURE IF EXISTS PDCClearanceEdit$$
CREATE PROCEDURE PDCClearanceEdit(IN p_payable TINYINT(1), IN p_masterId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_status VARCHAR(50),
  IN p_bankId VARCHAR(50), IN p_userId VARCHAR(50))
BEGIN
  IF IFNULL(p_payable, 0) = 1 THEN
    UPDATE tbl_PDCPayable SET status = p_status, bankId = p_bankId, userId = IFNULL(p_userId, userId) WHERE pdcPayableMasterId = p_masterId;
  ELSE
    UPDATE tbl_PDCReceivable SET status = p_status, bankId = p_bankId, userId = IFNULL(p_userId, userId) WHERE pdcReceivableMasterId = p_masterId;
  END IF;
END$$

-- ---- VAT journal ----
-- The end of the last VAT journal of the branch in the financial year (NULL when none).
DROP PROCEDURE IF EXISTS VatJounralGetLastDate$$
CREATE PROCEDURE VatJounralGetLastDate(IN p_branchId VARCHAR(50), IN p_fromDate DATETIME, IN p_toDate DATETIME)
BEGIN
  SELECT MAX(toDate) AS lastDate FROM tbl_VatJournalMaster
  WHERE (p_branchId IS NULL OR branchId = p_branchId) AND DATE(toDate) BETWEEN DATE(p_fromDate) AND DATE(p_toDate);
END$$

-- One clearing line for each Duties & Taxes ledger (group 12 and groups under it) with a balance
-- from its postings in the period: a debit balance (input tax) comes back as a credit, a credit
-- balance (output tax) as a debit. VAT journal postings themselves are left out.
DROP PROCEDURE IF EXISTS VatRefundableOrPayable$$
CREATE PROCEDURE VatRefundableOrPayable(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50))
BEGIN
  SELECT b.ledgerId, b.ledgerName,
         CASE WHEN b.balance < 0 THEN -b.balance ELSE 0 END AS debit,
         CASE WHEN b.balance > 0 THEN b.balance ELSE 0 END AS credit
  FROM (SELECT al.ledgerId, al.ledgerName, SUM(lp.debit - lp.credit) AS balance
        FROM tbl_AccountLedger al
        INNER JOIN tbl_LedgerPosting lp ON lp.ledgerId = al.ledgerId
        WHERE fn_GroupUnder(al.groupId, '12')
          AND lp.voucherType <> 'Vat Journal'
          AND DATE(lp.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
          AND (p_branchId IS NULL OR lp.branchId = p_branchId)
        GROUP BY al.ledgerId, al.ledgerName) b
  WHERE b.balance <> 0
  ORDER BY b.ledgerName;
END$$

-- ---- bank reconciliation ----
DROP PROCEDURE IF EXISTS BankReconciliationAdd$$
CREATE PROCEDURE BankReconciliationAdd(IN p_ledgerPostingId VARCHAR(50), IN p_statementDate DATETIME, IN p_branchId VARCHAR(50),
  IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  INSERT INTO tbl_BankReconciliation (ledgerPostingId, statementDate, branchId, extraDate, extra1, extra2)
  VALUES (p_ledgerPostingId, p_statementDate, p_branchId, NOW(), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS BankReconciliationEdit$$
CREATE PROCEDURE BankReconciliationEdit(IN p_reconcilId VARCHAR(50), IN p_ledgerPostingId VARCHAR(50), IN p_statementDate DATETIME,
  IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_BankReconciliation SET ledgerPostingId = p_ledgerPostingId, statementDate = p_statementDate, branchId = p_branchId,
    extra1 = p_extra1, extra2 = p_extra2
  WHERE reconcilId = p_reconcilId;
END$$

DROP PROCEDURE IF EXISTS BankReconciliationViewAll$$
CREATE PROCEDURE BankReconciliationViewAll()
BEGIN
  SELECT reconcilId, ledgerPostingId, statementDate, branchId, extraDate, extra1, extra2 FROM tbl_BankReconciliation ORDER BY reconcilId;
END$$

DROP PROCEDURE IF EXISTS BankReconciliationView$$
CREATE PROCEDURE BankReconciliationView(IN p_reconcilId VARCHAR(50))
BEGIN
  SELECT reconcilId, ledgerPostingId, statementDate, branchId, extraDate, extra1, extra2 FROM tbl_BankReconciliation WHERE reconcilId = p_reconcilId;
END$$

DROP PROCEDURE IF EXISTS BankReconciliationDelete$$
CREATE PROCEDURE BankReconciliationDelete(IN p_reconcilId VARCHAR(50))
BEGIN
  DELETE FROM tbl_BankReconciliation WHERE reconcilId = p_reconcilId;
END$$

DROP PROCEDURE IF EXISTS BankReconciliationMax$$
CREATE PROCEDURE BankReconciliationMax()
BEGIN
  SELECT IFNULL(MAX(reconcilId), 0) FROM tbl_BankReconciliation;
END$$

-- The postings of a bank ledger up to a date, with the statement date of those reconciled.
DROP PROCEDURE IF EXISTS BankReconciliationFill$$
CREATE PROCEDURE BankReconciliationFill(IN p_ledgerId VARCHAR(50), IN p_date DATETIME, IN p_branchId VARCHAR(50))
BEGIN
  SELECT lp.ledgerPostingId, lp.date, lp.voucherType, lp.voucherNo, lp.debit, lp.credit, br.statementDate, br.reconcilId
  FROM tbl_LedgerPosting lp
  LEFT JOIN tbl_BankReconciliation br ON br.ledgerPostingId = lp.ledgerPostingId
  WHERE lp.ledgerId = p_ledgerId AND DATE(lp.date) <= DATE(p_date)
    AND (p_branchId IS NULL OR lp.branchId = p_branchId)
  ORDER BY lp.date, lp.ledgerPostingId;
END$$

-- The reconciliation id of a posting, NULL (read as "") when it has none.
DROP PROCEDURE IF EXISTS PostingIdExistanceInBankReconciliation$$
CREATE PROCEDURE PostingIdExistanceInBankReconciliation(IN p_ledgerPostingId VARCHAR(50))
BEGIN
  SELECT (SELECT CAST(reconcilId AS CHAR) FROM tbl_BankReconciliation WHERE ledgerPostingId = p_ledgerPostingId ORDER BY reconcilId LIMIT 1) AS reconcilId;
END$$

DELIMITER ;
-- ---- interest parameters: a voucher's interest terms on a party (frmInterestParameters), with
-- rates by period; interest payable and receivable vouchers settle the interest they give ----
CREATE TABLE IF NOT EXISTS tbl_IntrestParameterSettings (
  parameterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  voucherType VARCHAR(100) NULL,
  voucherNo VARCHAR(50) NULL,
  ledgerId VARCHAR(50) NULL,
  date DATETIME NULL,
  payable TINYINT(1) NOT NULL DEFAULT 0,
  optional TINYINT(1) NOT NULL DEFAULT 0,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL,
  branchId VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS tbl_IntrestParameterDetails (
  parameterDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  parameterId VARCHAR(50) NULL,
  fromDate DATETIME NULL,
  todate DATETIME NULL,
  rate DECIMAL(18,5) NOT NULL DEFAULT 0,
  extraDate DATETIME NULL,
  extra1 VARCHAR(200) NULL,
  extra2 VARCHAR(200) NULL
);

DELIMITER $$

DROP PROCEDURE IF EXISTS IntrestParameterSettingsAdd$$
CREATE PROCEDURE IntrestParameterSettingsAdd(IN p_voucherType VARCHAR(100), IN p_voucherNo VARCHAR(50), IN p_ledgerId VARCHAR(50),
  IN p_date DATETIME, IN p_payable TINYINT(1), IN p_optional TINYINT(1), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_branchId VARCHAR(50))
BEGIN
  INSERT INTO tbl_IntrestParameterSettings (voucherType, voucherNo, ledgerId, date, payable, optional, extraDate, extra1, extra2, branchId)
  VALUES (p_voucherType, p_voucherNo, p_ledgerId, p_date, IFNULL(p_payable, 0), IFNULL(p_optional, 0), NOW(), p_extra1, p_extra2, p_branchId);
  SELECT LAST_INSERT_ID() AS parameterId;
END$$

DROP PROCEDURE IF EXISTS IntrestParameterSettingsEdit$$
CREATE PROCEDURE IntrestParameterSettingsEdit(IN p_parameterId VARCHAR(50), IN p_voucherType VARCHAR(100), IN p_voucherNo VARCHAR(50),
  IN p_ledgerId VARCHAR(50), IN p_date DATETIME, IN p_payable TINYINT(1), IN p_optional TINYINT(1), IN p_extra1 VARCHAR(200),
  IN p_extra2 VARCHAR(200), IN p_branchId VARCHAR(50))
BEGIN
  UPDATE tbl_IntrestParameterSettings SET voucherType = p_voucherType, voucherNo = p_voucherNo, ledgerId = p_ledgerId, date = p_date,
    payable = IFNULL(p_payable, 0), optional = IFNULL(p_optional, 0), extra1 = p_extra1, extra2 = p_extra2, branchId = p_branchId
  WHERE parameterId = p_parameterId;
END$$

DROP PROCEDURE IF EXISTS IntrestParameterSettingsViewAll$$
CREATE PROCEDURE IntrestParameterSettingsViewAll()
BEGIN
  SELECT parameterId, voucherType, voucherNo, ledgerId, date, payable, optional, extraDate, extra1, extra2, branchId
  FROM tbl_IntrestParameterSettings ORDER BY parameterId;
END$$

DROP PROCEDURE IF EXISTS IntrestParameterSettingsView$$
CREATE PROCEDURE IntrestParameterSettingsView(IN p_parameterId VARCHAR(50))
BEGIN
  SELECT parameterId, voucherType, voucherNo, ledgerId, date, payable, optional, extraDate, extra1, extra2, branchId
  FROM tbl_IntrestParameterSettings WHERE parameterId = p_parameterId;
END$$

-- By id, or every setting of a voucher (voucher number and type), with their rate periods.
DROP PROCEDURE IF EXISTS IntrestParameterSettingsDelete$$
CREATE PROCEDURE IntrestParameterSettingsDelete(IN p_parameterId VARCHAR(50), IN p_voucherNo VARCHAR(50), IN p_voucherType VARCHAR(100))
BEGIN
  DELETE d FROM tbl_IntrestParameterDetails d INNER JOIN tbl_IntrestParameterSettings s ON d.parameterId = s.parameterId
  WHERE (p_parameterId IS NOT NULL AND s.parameterId = p_parameterId)
     OR (p_parameterId IS NULL AND s.voucherNo = p_voucherNo AND s.voucherType = p_voucherType);
  DELETE FROM tbl_IntrestParameterSettings
  WHERE (p_parameterId IS NOT NULL AND parameterId = p_parameterId)
     OR (p_parameterId IS NULL AND voucherNo = p_voucherNo AND voucherType = p_voucherType);
END$$

DROP PROCEDURE IF EXISTS IntrestParameterSettingsDeleteByLdegerId$$
CREATE PROCEDURE IntrestParameterSettingsDeleteByLdegerId(IN p_voucherNo VARCHAR(50), IN p_voucherType VARCHAR(100), IN p_ledgerId VARCHAR(50))
BEGIN
  DELETE d FROM tbl_IntrestParameterDetails d INNER JOIN tbl_IntrestParameterSettings s ON d.parameterId = s.parameterId
  WHERE s.voucherNo = p_voucherNo AND s.voucherType = p_voucherType AND s.ledgerId = p_ledgerId;
  DELETE FROM tbl_IntrestParameterSettings WHERE voucherNo = p_voucherNo AND voucherType = p_voucherType AND ledgerId = p_ledgerId;
END$$

DROP PROCEDURE IF EXISTS IntrestParameterSettingsMax$$
CREATE PROCEDURE IntrestParameterSettingsMax()
BEGIN
  SELECT IFNULL(MAX(parameterId), 0) FROM tbl_IntrestParameterSettings;
END$$

DROP PROCEDURE IF EXISTS IntrestParameterDetailsAdd$$
CREATE PROCEDURE IntrestParameterDetailsAdd(IN p_parameterId VARCHAR(50), IN p_fromDate DATETIME, IN p_todate DATETIME, IN p_rate DECIMAL(18,5),
  IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  INSERT INTO tbl_IntrestParameterDetails (parameterId, fromDate, todate, rate, extraDate, extra1, extra2)
  VALUES (p_parameterId, p_fromDate, p_todate, IFNULL(p_rate, 0), NOW(), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS IntrestParameterDetailsEdit$$
CREATE PROCEDURE IntrestParameterDetailsEdit(IN p_parameterDetailsId VARCHAR(50), IN p_parameterId VARCHAR(50), IN p_fromDate DATETIME,
  IN p_todate DATETIME, IN p_rate DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
  UPDATE tbl_IntrestParameterDetails SET parameterId = p_parameterId, fromDate = p_fromDate, todate = p_todate, rate = IFNULL(p_rate, 0),
    extra1 = p_extra1, extra2 = p_extra2
  WHERE parameterDetailsId = p_parameterDetailsId;
END$$

DROP PROCEDURE IF EXISTS IntrestParameterDetailsViewAll$$
CREATE PROCEDURE IntrestParameterDetailsViewAll()
BEGIN
  SELECT parameterDetailsId, parameterId, fromDate, todate, rate, extraDate, extra1, extra2 FROM tbl_IntrestParameterDetails ORDER BY parameterDetailsId;
END$$

DROP PROCEDURE IF EXISTS IntrestParameterDetailsView$$
CREATE PROCEDURE IntrestParameterDetailsView(IN p_parameterDetailsId VARCHAR(50))
BEGIN
  SELECT parameterDetailsId, parameterId, fromDate, todate, rate, extraDate, extra1, extra2
  FROM tbl_IntrestParameterDetails WHERE parameterDetailsId = p_parameterDetailsId;
END$$

-- Removes every rate period of a parameter (the method's argument is the parameter id).
DROP PROCEDURE IF EXISTS IntrestParameterDetailsDelete$$
CREATE PROCEDURE IntrestParameterDetailsDelete(IN p_parameterId VARCHAR(50))
BEGIN
  DELETE FROM tbl_IntrestParameterDetails WHERE parameterId = p_parameterId;
END$$

DROP PROCEDURE IF EXISTS IntrestParameterDetailsMax$$
CREATE PROCEDURE IntrestParameterDetailsMax()
BEGIN
  SELECT IFNULL(MAX(parameterDetailsId), 0) FROM tbl_IntrestParameterDetails;
END$$

-- The rate periods of a voucher's settings, one row a period.
DROP PROCEDURE IF EXISTS InterestParameterByVoucherTypeAndVoucherNo$$
CREATE PROCEDURE InterestParameterByVoucherTypeAndVoucherNo(IN p_voucherType VARCHAR(100), IN p_voucherNo VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT s.parameterId, s.ledgerId, d.fromDate AS FromDate, d.todate AS ToDate, d.rate
  FROM tbl_IntrestParameterSettings s INNER JOIN tbl_IntrestParameterDetails d ON d.parameterId = s.parameterId
  WHERE s.voucherType = p_voucherType AND s.voucherNo = p_voucherNo AND (p_branchId IS NULL OR s.branchId = p_branchId)
  ORDER BY s.parameterId, d.fromDate;
END$$

DROP PROCEDURE IF EXISTS InterestParameterByVoucherTypeAndVoucherNoWithConversion$$
CREATE PROCEDURE InterestParameterByVoucherTypeAndVoucherNoWithConversion(IN p_voucherType VARCHAR(100), IN p_voucherNo VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT s.parameterId, s.ledgerId, d.fromDate AS FromDate, d.todate AS ToDate, d.rate
  FROM tbl_IntrestParameterSettings s INNER JOIN tbl_IntrestParameterDetails d ON d.parameterId = s.parameterId
  WHERE s.voucherType = p_voucherType AND s.voucherNo = p_voucherNo AND (p_branchId IS NULL OR s.branchId = p_branchId)
  ORDER BY s.parameterId, d.fromDate;
END$$

-- The rate in force on a date (0 when no period covers it).
DROP PROCEDURE IF EXISTS InterestParameterDetailsGetInterestRate$$
CREATE PROCEDURE InterestParameterDetailsGetInterestRate(IN p_parameterId VARCHAR(50), IN p_date DATETIME)
BEGIN
  SELECT IFNULL((SELECT rate FROM tbl_IntrestParameterDetails
                 WHERE parameterId = p_parameterId AND DATE(p_date) BETWEEN DATE(fromDate) AND DATE(todate)
                 ORDER BY fromDate DESC LIMIT 1), 0) AS rate;
END$$

-- Interest already settled on a parameter: by interest receivable vouchers for settings with
-- payable set, by interest payable vouchers for the others.
DROP PROCEDURE IF EXISTS InterestPaidGetPaidDetailsOfAParameter$$
CREATE PROCEDURE InterestPaidGetPaidDetailsOfAParameter(IN p_parameterId VARCHAR(50), IN p_isPayable TINYINT(1))
BEGIN
  IF IFNULL(p_isPayable, 0) = 1 THEN
    SELECT IFNULL(SUM(amount), 0) AS amount FROM tbl_IntrestReceivableDetails WHERE parameterId = p_parameterId;
  ELSE
    SELECT IFNULL(SUM(amount), 0) AS amount FROM tbl_IntrestPayableDetails WHERE parameterId = p_parameterId;
  END IF;
END$$

-- Whether interest has been settled on the settings of a voucher's ledger (True/False).
DROP PROCEDURE IF EXISTS InterestParameterReferenceCheck$$
CREATE PROCEDURE InterestParameterReferenceCheck(IN p_MasterId VARCHAR(50), IN p_voucherType VARCHAR(100), IN p_ledgerId VARCHAR(50))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_IntrestParameterSettings s
                    WHERE s.voucherNo = p_MasterId AND s.voucherType = p_voucherType AND s.ledgerId = p_ledgerId
                      AND (EXISTS (SELECT 1 FROM tbl_IntrestPayableDetails pd WHERE pd.parameterId = s.parameterId)
                           OR EXISTS (SELECT 1 FROM tbl_IntrestReceivableDetails rd WHERE rd.parameterId = s.parameterId))),
            'True', 'False') AS isReference;
END$$

-- The parameter id of a voucher's ledger, NULL (read as "") when it has none.
DROP PROCEDURE IF EXISTS InterestParameterReferenceCheckForSave$$
CREATE PROCEDURE InterestParameterReferenceCheckForSave(IN p_MasterId VARCHAR(50), IN p_voucherType VARCHAR(100), IN p_ledgerId VARCHAR(50))
BEGIN
  SELECT (SELECT CAST(parameterId AS CHAR) FROM tbl_IntrestParameterSettings
          WHERE voucherNo = p_MasterId AND voucherType = p_voucherType AND ledgerId = p_ledgerId
          ORDER BY parameterId LIMIT 1) AS parameterId;
END$$

-- The currency of a parameter's party: that of its ledger, else the branch's.
DROP PROCEDURE IF EXISTS PartyBalanceGetCurrencyIdByParameterId$$
CREATE PROCEDURE PartyBalanceGetCurrencyIdByParameterId(IN p_parameterId VARCHAR(50))
BEGIN
  SELECT CAST(IFNULL((SELECT al.currencyId FROM tbl_AccountLedger al WHERE al.ledgerId = s.ledgerId),
                     IFNULL((SELECT b.currencyId FROM tbl_Branch b WHERE b.branchId = s.branchId), 72)) AS CHAR) AS currencyId
  FROM tbl_IntrestParameterSettings s WHERE s.parameterId = p_parameterId;
END$$

-- The vouchers with interest settings on a ledger (payable flag as sent), each with its amount on
-- that ledger (as Credit and Debit), date, the party's credit period and its currency.
DROP PROCEDURE IF EXISTS InterestPayableGetTotalAmount$$
CREATE PROCEDURE InterestPayableGetTotalAmount(IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_isPayable TINYINT(1))
BEGIN
  SELECT s.parameterId, s.voucherType, s.voucherNo, s.voucherNo AS payableNo, s.date,
         IFNULL((SELECT al.creditPeriod FROM tbl_AccountLedger al WHERE al.ledgerId = s.ledgerId), 0) AS creditPeriod,
         IFNULL((SELECT ABS(SUM(lp.debit - lp.credit)) FROM tbl_LedgerPosting lp
                 WHERE lp.voucherType = s.voucherType AND lp.voucherNo = s.voucherNo AND lp.ledgerId = s.ledgerId), 0) AS Credit,
         IFNULL((SELECT ABS(SUM(lp.debit - lp.credit)) FROM tbl_LedgerPosting lp
                 WHERE lp.voucherType = s.voucherType AND lp.voucherNo = s.voucherNo AND lp.ledgerId = s.ledgerId), 0) AS Debit,
         c.currencyId, c.currencySymbol, c.noOfDecimalPlace
  FROM tbl_IntrestParameterSettings s
  LEFT JOIN tbl_Currency c ON c.currencyId = IFNULL((SELECT b.currencyId FROM tbl_Branch b WHERE b.branchId = IFNULL(p_branchId, s.branchId)), 72)
  WHERE s.ledgerId = p_ledgerId AND s.payable = IFNULL(p_isPayable, 0) AND (p_branchId IS NULL OR s.branchId = p_branchId)
  ORDER BY s.date, s.parameterId;
END$$

DROP PROCEDURE IF EXISTS InterestGetTotalAmountByParameterId$$
CREATE PROCEDURE InterestGetTotalAmountByParameterId(IN p_parameterId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_isPayable TINYINT(1))
BEGIN
  SELECT s.parameterId, s.voucherType, s.voucherNo, s.voucherNo AS payableNo, s.date,
         IFNULL((SELECT al.creditPeriod FROM tbl_AccountLedger al WHERE al.ledgerId = s.ledgerId), 0) AS creditPeriod,
         IFNULL((SELECT ABS(SUM(lp.debit - lp.credit)) FROM tbl_LedgerPosting lp
                 WHERE lp.voucherType = s.voucherType AND lp.voucherNo = s.voucherNo AND lp.ledgerId = s.ledgerId), 0) AS Credit,
         IFNULL((SELECT ABS(SUM(lp.debit - lp.credit)) FROM tbl_LedgerPosting lp
                 WHERE lp.voucherType = s.voucherType AND lp.voucherNo = s.voucherNo AND lp.ledgerId = s.ledgerId), 0) AS Debit,
         c.currencyId, c.currencySymbol, c.noOfDecimalPlace
  FROM tbl_IntrestParameterSettings s
  LEFT JOIN tbl_Currency c ON c.currencyId = IFNULL((SELECT b.currencyId FROM tbl_Branch b WHERE b.branchId = IFNULL(p_branchId, s.branchId)), 72)
  WHERE s.parameterId = p_parameterId;
END$$

-- The part settlements made against a voucher of a ledger (its bill-by-bill "Against" rows),
-- with their date and amount (as Debit).
DROP PROCEDURE IF EXISTS InterestPayableGetInterestToPay$$
CREATE PROCEDURE InterestPayableGetInterestToPay(IN p_ledgerId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_voucherType VARCHAR(100),
  IN p_voucherNo VARCHAR(50), IN p_isPayable TINYINT(1))
BEGIN
  SELECT pb.date, pb.againstVoucherType AS voucherType, pb.againstVoucherType, pb.againstvoucherNo,
         (pb.debit + pb.credit) AS Debit
  FROM tbl_PartyBalance pb
  WHERE pb.ledgerId = p_ledgerId AND pb.againstVoucherType = p_voucherType AND pb.againstvoucherNo = p_voucherNo
    AND pb.referenceType = 'Against'
  ORDER BY pb.date;
END$$

DROP PROCEDURE IF EXISTS InterestPayableGetInterestToPayByParameterId$$
CREATE PROCEDURE InterestPayableGetInterestToPayByParameterId(IN p_parameterId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_isPayable TINYINT(1))
BEGIN
  SELECT pb.date, pb.againstVoucherType AS voucherType, pb.againstVoucherType, pb.againstvoucherNo,
         (pb.debit + pb.credit) AS Debit
  FROM tbl_IntrestParameterSettings s
  INNER JOIN tbl_PartyBalance pb ON pb.ledgerId = s.ledgerId AND pb.againstVoucherType = s.voucherType AND pb.againstvoucherNo = s.voucherNo
  WHERE s.parameterId = p_parameterId AND pb.referenceType = 'Against'
  ORDER BY pb.date;
END$$

DELIMITER ;
-- ---- report fills of the voucher data classes (column 0 the master id, an Amount column);
-- a ledger or branch of '', 'All' or NULL means all; amounts are in the company currency ----
DELIMITER $$

DROP PROCEDURE IF EXISTS JournalReportFill$$
CREATE PROCEDURE JournalReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.journalMasterId, m.journalNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT SUM(d.debit) FROM tbl_JournelDetails d WHERE d.journalMasterId = m.journalMasterId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_JournelMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
  ORDER BY m.date, m.journalMasterId;
END$$

DROP PROCEDURE IF EXISTS PaymentReportFill$$
CREATE PROCEDURE PaymentReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.paymentMasterId, m.paymentNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Cash/Bank`,
         IFNULL((SELECT SUM(d.amount) FROM tbl_PaymentDetails d WHERE d.paymentMasterId = m.paymentMasterId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_PaymentMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR m.ledgerId = p_ledgerId
         OR EXISTS (SELECT 1 FROM tbl_PaymentDetails d WHERE d.paymentMasterId = m.paymentMasterId AND d.ledgerId = p_ledgerId))
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
  ORDER BY m.date, m.paymentMasterId;
END$$

DROP PROCEDURE IF EXISTS ReceiptReportFill$$
CREATE PROCEDURE ReceiptReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.receiptMasterId, m.receiptNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Cash/Bank`,
         IFNULL((SELECT SUM(d.amount) FROM tbl_ReceiptDetails d WHERE d.receiptMasterId = m.receiptMasterId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_ReceiptMaster m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR m.ledgerId = p_ledgerId
         OR EXISTS (SELECT 1 FROM tbl_ReceiptDetails d WHERE d.receiptMasterId = m.receiptMasterId AND d.ledgerId = p_ledgerId))
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
  ORDER BY m.date, m.receiptMasterId;
END$$

DROP PROCEDURE IF EXISTS PDCPayableReportFill$$
CREATE PROCEDURE PDCPayableReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.pdcPayableMasterId, m.pdcPayableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Account Ledger`,
         m.chequeNo AS `Cheque No`, DATE_FORMAT(m.chequeDate, '%d-%b-%Y') AS `Cheque Date`, m.amount AS `Amount`, m.status AS `Status`
  FROM tbl_PDCPayable m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
  ORDER BY m.date, m.pdcPayableMasterId;
END$$

DROP PROCEDURE IF EXISTS PDCReceivableReportFill$$
CREATE PROCEDURE PDCReceivableReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_ledgerId VARCHAR(50),
  IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
  SELECT m.pdcReceivableMasterId, m.pdcReceivableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Account Ledger`,
         m.chequeNo AS `Cheque No`, DATE_FORMAT(m.chequeDate, '%d-%b-%Y') AS `Cheque Date`, m.amount AS `Amount`, m.status AS `Status`
  FROM tbl_PDCReceivable m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
  ORDER BY m.date, m.pdcReceivableMasterId;
END$$

-- Interest receivable vouchers of a period (ledgerBy and status as the report sends them are not
-- used: every voucher is interest received).
DROP PROCEDURE IF EXISTS InterestReceibaleReportFill$$
CREATE PROCEDURE InterestReceibaleReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50),
  IN p_status VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_currencyId VARCHAR(50), IN p_ledgerBy VARCHAR(50))
BEGIN
  SELECT m.receivableId, m.receivableNo AS `Voucher No`, DATE_FORMAT(m.date, '%d-%b-%Y') AS `Date`,
         IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '') AS `Account Ledger`,
         IFNULL((SELECT SUM(d.amount) FROM tbl_IntrestReceivableDetails d WHERE d.receivableId = m.receivableId), 0) AS `Amount`,
         m.narration AS `Narration`
  FROM tbl_IntrestReceivable m
  WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate) AND m.optional = IFNULL(p_optional, 0)
    AND (IFNULL(p_ledgerId, 'All') IN ('', 'All') OR m.ledgerId = p_ledgerId)
    AND (IFNULL(p_branchId, 'All') IN ('', 'All') OR m.branchId = p_branchId)
  ORDER BY m.date, m.receivableId;
END$$

DROP PROCEDURE IF EXISTS InterestReceivableReportFill$$
CREATE PROCEDURE InterestReceivableReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_optional TINYINT(1), IN p_branchId VARCHAR(50),
  IN p_status VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_currencyId VARCHAR(50), IN p_ledgerBy VARCHAR(50), IN p_currentDate DATETIME)
BEGIN
  CALL InterestReceibaleReportFill(p_fromDate, p_toDate, p_optional, p_branchId, p_status, p_ledgerId, p_currencyId, p_ledgerBy);
END$$

-- A payment that bills of the party were settled against (bill-by-bill "Against" rows).
DROP PROCEDURE IF EXISTS PaymentReferenceCheck$$
CREATE PROCEDURE PaymentReferenceCheck(IN p_paymentMasterId VARCHAR(50), IN p_voucherType VARCHAR(100))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tbl_PartyBalance WHERE againstVoucherType = p_voucherType AND againstvoucherNo = p_paymentMasterId),
            'True', 'False') AS isReference;
END$$

DROP PROCEDURE IF EXISTS PDCPayableViewInDatatable$$
CREATE PROCEDURE PDCPayableViewInDatatable(IN p_pdcPayableMasterId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  SELECT pdcPayableMasterId, voucherNo, suffixPrefixId, pdcPayableNo, date, ledgerId, amount, chequeNo, chequeDate, narration, optional,
         status, userId, branchId, extraDate, extra1, extra2, bankId
  FROM tbl_PDCPayable WHERE pdcPayableMasterId = p_pdcPayableMasterId;
END$$

DELIMITER ;
-- ---- voucher search (frmVoucherSearch through TransactionsGeneralFill.VoucherSearchFill) ----
-- Every kind of voucher, from whichever voucher tables the company database has: column 0 the
-- master id, column 1 the voucher type (the screen opens the voucher by it), then number, date,
-- party, amount and Type ('True' for a sales invoice made by package sale). A master table is read
-- by its first column (the id), its number column (the first *No column other than voucherNo),
-- date, ledgerId, totalAmount, branchId and a salesman column when it has them.
CREATE TABLE IF NOT EXISTS tbl_VoucherSearchSource (
  voucherType VARCHAR(100) NOT NULL PRIMARY KEY,
  tableName VARCHAR(100) NOT NULL,
  sortOrder INT NOT NULL
);
INSERT INTO tbl_VoucherSearchSource (voucherType, tableName, sortOrder) VALUES
 ('Contra Voucher', 'tbl_ContraMaster', 1), ('Payment Voucher', 'tbl_PaymentMaster', 2), ('Receipt Voucher', 'tbl_ReceiptMaster', 3),
 ('Journal Voucher', 'tbl_JournelMaster', 4), ('Interest Payable', 'tbl_IntrestPayable', 5), ('Interest Receivable', 'tbl_IntrestReceivable', 6),
 ('PDC Payable', 'tbl_PDCPayable', 7), ('PDC Receivable', 'tbl_PDCReceivable', 8), ('Purchase Order', 'tbl_PurchaseOrderMaster', 9),
 ('Material Receipt', 'tbl_MaterialReceiptMaster', 10), ('Rejection Out', 'tbl_RejectionOutMaster', 11), ('Purchase Invoice', 'tbl_PurchaseMaster', 12),
 ('Purchase Return', 'tbl_PurchaseReturnMaster', 13), ('Sales Order', 'tbl_SalesOrderMaster', 14), ('Delivery Note', 'tbl_DeliveryNoteMaster', 15),
 ('Rejection In', 'tbl_RejectionInMaster', 16), ('Sales Invoice', 'tbl_SalesMaster', 17), ('Sales Return', 'tbl_SalesReturnMaster', 18),
 ('Petty Sales', 'tbl_CounterSaleMaster', 19), ('Physical Stock', 'tbl_PhysicalStockMaster', 20), ('Damage Stock', 'tbl_DamageStockMaster', 21),
 ('Manufacturing Journal', 'tbl_ManufacturingJournalMaster', 22), ('Stock Transfer', 'tbl_TransferMaster', 23), ('Vat Journal', 'tbl_VatJournalMaster', 24)
ON DUPLICATE KEY UPDATE tableName = VALUES(tableName), sortOrder = VALUES(sortOrder);

DELIMITER $$

DROP PROCEDURE IF EXISTS VoucherSearchFill$$
CREATE PROCEDURE VoucherSearchFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_voucherType VARCHAR(100), IN p_voucherNo VARCHAR(50),
  IN p_ledgerId VARCHAR(50), IN p_employeeId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
  DECLARE v_done INT DEFAULT 0;
  DECLARE v_type VARCHAR(100);
  DECLARE v_table VARCHAR(100);
  DECLARE v_id, v_no, v_amount, v_ledger, v_branch, v_employee, v_package, v_part VARCHAR(200);
  DECLARE cur CURSOR FOR SELECT voucherType, tableName FROM tbl_VoucherSearchSource
    WHERE IFNULL(p_voucherType, 'All') IN ('', 'All') OR voucherType = p_voucherType ORDER BY sortOrder;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;
  SET @vs_sql = '';
  SET @vs_from = p_fromDate, @vs_to = p_toDate, @vs_no = IFNULL(p_voucherNo, ''), @vs_ledger = IFNULL(p_ledgerId, ''),
      @vs_employee = IFNULL(p_employeeId, ''), @vs_branch = IFNULL(p_branchId, '');
  OPEN cur;
  read_loop: LOOP
    FETCH cur INTO v_type, v_table;
    IF v_done = 1 THEN LEAVE read_loop; END IF;
    SET v_id = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table
                ORDER BY ORDINAL_POSITION LIMIT 1);
    IF v_id IS NOT NULL AND EXISTS (SELECT 1 FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table AND COLUMN_NAME = 'date') THEN
      SET v_no = IFNULL((SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table
                         AND COLUMN_NAME LIKE '%No' AND COLUMN_NAME <> 'voucherNo' AND COLUMN_NAME NOT LIKE '%ChequeNo' AND COLUMN_NAME NOT LIKE 'lrNo'
                         AND COLUMN_NAME NOT LIKE 'vendor%' ORDER BY ORDINAL_POSITION LIMIT 1), 'voucherNo');
      SET v_ledger = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table AND COLUMN_NAME = 'ledgerId');
      SET v_amount = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table
                      AND COLUMN_NAME IN ('totalAmount', 'amount', 'grandTotal') ORDER BY FIELD(COLUMN_NAME, 'totalAmount', 'amount', 'grandTotal') LIMIT 1);
      SET v_branch = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table AND COLUMN_NAME = 'branchId');
      SET v_employee = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table
                        AND COLUMN_NAME IN ('employeeId', 'salesManId', 'salesmanId') LIMIT 1);
      SET v_package = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table
                       AND COLUMN_NAME IN ('packageSale', 'isPackage', 'package') LIMIT 1);
      -- Account vouchers keep their amount on the lines or in the postings.
      SET v_part = CASE v_type
        WHEN 'Contra Voucher' THEN '(SELECT IFNULL(SUM(d.amount), 0) FROM tbl_ContraDetails d WHERE d.contraMasterId = m.contraMasterId)'
        WHEN 'Payment Voucher' THEN '(SELECT IFNULL(SUM(d.amount), 0) FROM tbl_PaymentDetails d WHERE d.paymentMasterId = m.paymentMasterId)'
        WHEN 'Receipt Voucher' THEN '(SELECT IFNULL(SUM(d.amount), 0) FROM tbl_ReceiptDetails d WHERE d.receiptMasterId = m.receiptMasterId)'
        WHEN 'Journal Voucher' THEN '(SELECT IFNULL(SUM(d.debit), 0) FROM tbl_JournelDetails d WHERE d.journalMasterId = m.journalMasterId)'
        WHEN 'Interest Payable' THEN '(SELECT IFNULL(SUM(d.amount), 0) FROM tbl_IntrestPayableDetails d WHERE d.payableId = m.payableId)'
        WHEN 'Interest Receivable' THEN '(SELECT IFNULL(SUM(d.amount), 0) FROM tbl_IntrestReceivableDetails d WHERE d.receivableId = m.receivableId)'
        WHEN 'Vat Journal' THEN 'ABS(m.outputTotal - m.inputTotal)'
        ELSE IF(v_amount IS NULL, '0', CONCAT('m.', v_amount)) END;
      IF NOT (@vs_employee <> '' AND v_employee IS NULL) AND NOT (@vs_ledger <> '' AND v_ledger IS NULL) THEN
        SET @vs_sql = CONCAT(@vs_sql, IF(@vs_sql = '', '', ' UNION ALL '),
          'SELECT CAST(m.', v_id, ' AS CHAR) AS masterId, ''', v_type, ''' AS `Voucher Type`, CAST(m.', v_no, ' AS CHAR) AS `Voucher No`, ',
          'm.date AS `Date`, ',
          IF(v_ledger IS NULL, '''''', 'IFNULL((SELECT al.ledgerName FROM tbl_AccountLedger al WHERE al.ledgerId = m.ledgerId), '''')'), ' AS `Party`, ',
          'CAST(', v_part, ' AS DECIMAL(18,5)) AS `Amount`, ',
          IF(v_package IS NULL, '''False''', CONCAT('IF(m.', v_package, ' <> 0, ''True'', ''False'')')), ' AS `Type`',
          ' FROM ', v_table, ' m WHERE DATE(m.date) BETWEEN DATE(@vs_from) AND DATE(@vs_to)',
          ' AND (@vs_no = '''' OR CAST(m.', v_no, ' AS CHAR) = @vs_no)',
          IF(v_ledger IS NULL, '', ' AND (@vs_ledger = '''' OR m.ledgerId = @vs_ledger)'),
          IF(v_employee IS NULL, '', CONCAT(' AND (@vs_employee = '''' OR m.', v_employee, ' = @vs_employee)')),
          IF(v_branch IS NULL, '', ' AND (@vs_branch = '''' OR m.branchId = @vs_branch)'));
      END IF;
    END IF;
  END LOOP;
  CLOSE cur;
  IF @vs_sql = '' THEN
    SELECT '' AS masterId, '' AS `Voucher Type`, '' AS `Voucher No`, NOW() AS `Date`, '' AS `Party`, CAST(0 AS DECIMAL(18,5)) AS `Amount`,
           'False' AS `Type` FROM DUAL WHERE FALSE;
  ELSE
    SET @vs_sql = CONCAT('SELECT masterId, `Voucher Type`, `Voucher No`, `Date`, `Party`, `Amount`, `Type` FROM (',
                         @vs_sql, ') s ORDER BY `Date`, `Voucher Type`');
    PREPARE vs_stmt FROM @vs_sql;
    EXECUTE vs_stmt;
    DEALLOCATE PREPARE vs_stmt;
  END IF;
END$$

DELIMITER ;
