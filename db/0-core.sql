-- ValtaTra core: the tables the start relies on (company, branch, settings, financial year, user,
-- currency, privileges, quick launch, account groups with fixed ids), their seed rows, and the
-- procedures that MDIValtaTra_Load, ChangeCurrentDate and EnableMenuItems call, and the vouchers' shared
-- GenerateVoucherNumber.
-- Loaded first into each company database (valtatra_<companyId>); safe to load again.
-- Other parts add columns with ALTER TABLE ... ADD COLUMN IF NOT EXISTS in their own file.

CREATE TABLE IF NOT EXISTS tbl_CompanyPath (
    companyId INT NOT NULL PRIMARY KEY,
    companyName VARCHAR(200),
    companyPath VARCHAR(500),
    branchEnabled BIT(1) NOT NULL DEFAULT b'0',
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS tbl_Currency (
    currencyId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    currencyName VARCHAR(100),
    currencySymbol VARCHAR(20),
    noOfDecimalPlace INT NOT NULL DEFAULT 2,
    isDefault BIT(1) NOT NULL DEFAULT b'0',
    narration VARCHAR(500),
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

-- Columns in BranchView's order (read by index 0..17).
CREATE TABLE IF NOT EXISTS tbl_Branch (
    branchId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    currencyId INT,
    branchName VARCHAR(200),
    address VARCHAR(500),
    phoneNo VARCHAR(50),
    fax VARCHAR(50),
    mobile VARCHAR(50),
    email VARCHAR(100),
    web VARCHAR(100),
    tinNo VARCHAR(50),
    cstNo VARCHAR(50),
    panNo VARCHAR(50),
    logo LONGBLOB,
    startDate DATETIME,
    extraDate DATETIME,
    extra1 VARCHAR(200),   -- the branch's working date, as text
    extra2 VARCHAR(200),
    mainBranch BIT(1) NOT NULL DEFAULT b'0'
);

-- Columns in SettingsViewByBranchId's order (read by index 0..25).
CREATE TABLE IF NOT EXISTS tbl_Settings (
    settingsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    branchId INT,
    budget BIT(1) NOT NULL DEFAULT b'0',
    payRoll BIT(1) NOT NULL DEFAULT b'0',
    tax BIT(1) NOT NULL DEFAULT b'0',
    multiCurrency BIT(1) NOT NULL DEFAULT b'0',
    billByBill BIT(1) NOT NULL DEFAULT b'0',
    interestCalculation BIT(1) NOT NULL DEFAULT b'0',
    discount BIT(1) NOT NULL DEFAULT b'0',
    freeQuantity BIT(1) NOT NULL DEFAULT b'0',
    automaticProductCodeGeneration BIT(1) NOT NULL DEFAULT b'0',
    barcodeGeneration BIT(1) NOT NULL DEFAULT b'0',
    maintainBatch BIT(1) NOT NULL DEFAULT b'0',
    expiryReminder VARCHAR(50),            -- "count+unit+flag", e.g. 30+Days+Y
    maintainGodown BIT(1) NOT NULL DEFAULT b'0',
    suffixPrefix BIT(1) NOT NULL DEFAULT b'0',
    lowStockReminderPopUp BIT(1) NOT NULL DEFAULT b'0',
    messageBox BIT(1) NOT NULL DEFAULT b'0',
    printer VARCHAR(50),
    stockCalculatingMethod VARCHAR(50),
    negativeStockStatus VARCHAR(50),
    purchaseReturnLimit INT NOT NULL DEFAULT 0,
    salesReturnLimit INT NOT NULL DEFAULT 0,
    extraDate DATETIME,
    extra1 VARCHAR(200),                   -- expiry status (Warn/Block/Ignore)
    extra2 VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS tbl_FinancialYear (
    yearId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fromDate DATETIME,
    toDate DATETIME,
    closed BIT(1) NOT NULL DEFAULT b'0',
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS tbl_User (
    userId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    userName VARCHAR(100),
    password VARCHAR(100),
    branchId INT,
    active BIT(1) NOT NULL DEFAULT b'1',
    narration VARCHAR(500),
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS tbl_Privilege (
    privilegeId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    branchId INT,
    userId INT,
    formName VARCHAR(200),
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS tbl_QuickLaunch (
    quickLaunchId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    active BIT(1) NOT NULL DEFAULT b'0',
    extraDate DATETIME,
    extra1 VARCHAR(200),   -- branch id
    extra2 VARCHAR(200)
);

-- Account groups: the code names 5 (Bank Account), 8 (Cash-in Hand), 23 (Purchase Account: the
-- purchase invoice's and return's purchase ledgers), 25 (Sales Account: the sales invoice's, return's
-- and package sale's sales ledgers), 28 and 29 (Sundry Debtors, Sundry Creditors) by id; the ledger
-- lists of part 2 name 14-17 (income, expenses), 22 and 27 (bank OD/OCC); the fund flow 3 and 6.
-- groupUnder 0 is a primary group.
CREATE TABLE IF NOT EXISTS tbl_AccountGroup (
    accountGroupId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    accountGroupName VARCHAR(200),
    groupUnder INT NOT NULL DEFAULT 0,
    narration VARCHAR(500),
    isDefault BIT(1) NOT NULL DEFAULT b'0',
    nature VARCHAR(50),
    affectGrossProfit BIT(1) NOT NULL DEFAULT b'0',
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

-- ---- seed rows ----
INSERT IGNORE INTO tbl_CompanyPath (companyId, companyName, companyPath, branchEnabled, extraDate)
VALUES (1, 'ValtaTra', 'Data\\1\\DBValtaTra.mdf', b'0', NOW());

INSERT IGNORE INTO tbl_Currency (currencyId, currencyName, currencySymbol, noOfDecimalPlace, isDefault, narration, extraDate)
VALUES (72, 'Indian Rupee', 'Rs', 2, b'1', '', NOW());

INSERT IGNORE INTO tbl_Branch (branchId, currencyId, branchName, address, phoneNo, fax, mobile, email, web, tinNo, cstNo, panNo,
    logo, startDate, extraDate, extra1, extra2, mainBranch)
VALUES (1, 72, 'Main Branch', '', '', '', '', '', '', '', '', '', NULL, '2026-04-01', NOW(), '2026-04-01', '', b'1');

INSERT IGNORE INTO tbl_Settings (settingsId, branchId, budget, payRoll, tax, multiCurrency, billByBill, interestCalculation, discount,
    freeQuantity, automaticProductCodeGeneration, barcodeGeneration, maintainBatch, expiryReminder, maintainGodown, suffixPrefix,
    lowStockReminderPopUp, messageBox, printer, stockCalculatingMethod, negativeStockStatus, purchaseReturnLimit, salesReturnLimit,
    extraDate, extra1, extra2)
VALUES (1, 1, b'1', b'1', b'1', b'1', b'1', b'1', b'1', b'1', b'0', b'1', b'1', '30+Days+Y', b'1', b'1',
    b'0', b'1', 'Other', 'Average Cost', 'Warn', 30, 30, NOW(), 'Warn', '');

INSERT IGNORE INTO tbl_User (userId, userName, password, branchId, active, narration, extraDate)
VALUES (1, 'admin', 'admin', 1, b'1', '', NOW());

INSERT IGNORE INTO tbl_QuickLaunch (quickLaunchId, active, extraDate, extra1, extra2)
VALUES (1, b'0', NOW(), '1', '');

INSERT IGNORE INTO tbl_AccountGroup (accountGroupId, accountGroupName, groupUnder, isDefault, nature, affectGrossProfit, narration, extraDate) VALUES
 (1, 'Capital Account', 0, b'1', 'Liabilities', b'0', '', NOW()),
 (2, 'Loans (Liability)', 0, b'1', 'Liabilities', b'0', '', NOW()),
 (3, 'Current Liabilities', 0, b'1', 'Liabilities', b'0', '', NOW()),
 (4, 'Fixed Assets', 0, b'1', 'Assets', b'0', '', NOW()),
 (5, 'Bank Account', 6, b'1', 'Assets', b'0', '', NOW()),
 (6, 'Current Assets', 0, b'1', 'Assets', b'0', '', NOW()),
 (7, 'Investments', 0, b'1', 'Assets', b'0', '', NOW()),
 (8, 'Cash-in Hand', 6, b'1', 'Assets', b'0', '', NOW()),
 (9, 'Deposits (Asset)', 6, b'1', 'Assets', b'0', '', NOW()),
 (10, 'Loans & Advances (Asset)', 6, b'1', 'Assets', b'0', '', NOW()),
 (11, 'Stock-in-Hand', 6, b'1', 'Assets', b'0', '', NOW()),
 (12, 'Duties & Taxes', 3, b'1', 'Liabilities', b'0', '', NOW()),
 (13, 'Secured Loans', 2, b'1', 'Liabilities', b'0', '', NOW()),
 (14, 'Direct Income', 0, b'1', 'Income', b'1', '', NOW()),
 (15, 'Direct Expenses', 0, b'1', 'Expenses', b'1', '', NOW()),
 (16, 'Indirect Income', 0, b'1', 'Income', b'0', '', NOW()),
 (17, 'Indirect Expenses', 0, b'1', 'Expenses', b'0', '', NOW()),
 (18, 'Misc. Expenses (Asset)', 0, b'1', 'Assets', b'0', '', NOW()),
 (19, 'Branch / Divisions', 0, b'1', 'Liabilities', b'0', '', NOW()),
 (20, 'Suspense Account', 0, b'1', 'Liabilities', b'0', '', NOW()),
 (21, 'Reserves & Surplus', 1, b'1', 'Liabilities', b'0', '', NOW()),
 (22, 'Bank OD A/C', 2, b'1', 'Liabilities', b'0', '', NOW()),
 (23, 'Purchase Account', 0, b'1', 'Expenses', b'1', '', NOW()),
 (24, 'Unsecured Loans', 2, b'1', 'Liabilities', b'0', '', NOW()),
 (25, 'Sales Account', 0, b'1', 'Income', b'1', '', NOW()),
 (26, 'Provisions', 3, b'1', 'Liabilities', b'0', '', NOW()),
 (27, 'Bank OCC Account', 2, b'1', 'Liabilities', b'0', '', NOW()),
 (28, 'Sundry Debtors', 6, b'1', 'Assets', b'0', '', NOW()),
 (29, 'Sundry Creditors', 3, b'1', 'Liabilities', b'0', '', NOW());

-- ---- procedures of the start ----
DELIMITER $$

DROP PROCEDURE IF EXISTS SettingsViewByBranchId$$
CREATE PROCEDURE SettingsViewByBranchId(p_branchId VARCHAR(50))
BEGIN
    SELECT settingsId, branchId, budget, payRoll, tax, multiCurrency, billByBill, interestCalculation, discount,
           freeQuantity, automaticProductCodeGeneration, barcodeGeneration, maintainBatch, expiryReminder, maintainGodown,
           suffixPrefix, lowStockReminderPopUp, messageBox, printer, stockCalculatingMethod, negativeStockStatus,
           purchaseReturnLimit, salesReturnLimit, extraDate, extra1, extra2
    FROM tbl_Settings WHERE branchId = p_branchId;
END$$

DROP PROCEDURE IF EXISTS FinancialYearViewAll$$
CREATE PROCEDURE FinancialYearViewAll()
BEGIN
    SELECT yearId, fromDate, toDate, closed, extraDate, extra1, extra2 FROM tbl_FinancialYear ORDER BY fromDate;
END$$

-- The open (not closed) years.
DROP PROCEDURE IF EXISTS FinancialYearViewallActingYear$$
CREATE PROCEDURE FinancialYearViewallActingYear()
BEGIN
    SELECT yearId, fromDate, toDate, closed, extraDate, extra1, extra2
    FROM tbl_FinancialYear WHERE closed = 0 ORDER BY fromDate DESC;
END$$

-- At login: the latest open year, or the first year when every year is closed.
DROP PROCEDURE IF EXISTS FinancialYearGetActiveOrFirst$$
CREATE PROCEDURE FinancialYearGetActiveOrFirst()
BEGIN
    IF EXISTS (SELECT 1 FROM tbl_FinancialYear WHERE closed = 0) THEN
        SELECT yearId, fromDate, toDate, closed, extraDate, extra1, extra2
        FROM tbl_FinancialYear WHERE closed = 0 ORDER BY fromDate DESC;
    ELSE
        SELECT yearId, fromDate, toDate, closed, extraDate, extra1, extra2
        FROM tbl_FinancialYear ORDER BY fromDate LIMIT 1;
    END IF;
END$$

DROP PROCEDURE IF EXISTS BranchView$$
CREATE PROCEDURE BranchView(p_branchId VARCHAR(50))
BEGIN
    SELECT branchId, currencyId, branchName, address, phoneNo, fax, mobile, email, web, tinNo, cstNo, panNo,
           logo, startDate, extraDate, extra1, extra2, mainBranch
    FROM tbl_Branch WHERE branchId = p_branchId;
END$$

-- The working date is kept in extra1 as the text the program sends.
DROP PROCEDURE IF EXISTS BranchEditCurrentDate$$
CREATE PROCEDURE BranchEditCurrentDate(p_branchId VARCHAR(50), p_extra1 VARCHAR(200))
BEGIN
    UPDATE tbl_Branch SET extra1 = p_extra1 WHERE branchId = p_branchId;
END$$

DROP PROCEDURE IF EXISTS BranchViewAll$$
CREATE PROCEDURE BranchViewAll(p_startText VARCHAR(200))
BEGIN
    SELECT b.branchId, b.branchName, b.currencyId, c.currencyName, b.address, b.phoneNo, b.mobile, b.email,
           b.startDate, b.mainBranch
    FROM tbl_Branch b LEFT JOIN tbl_Currency c ON c.currencyId = b.currencyId
    WHERE b.branchName LIKE CONCAT(IFNULL(p_startText, ''), '%')
    ORDER BY b.branchId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeViewAllByUserID$$
CREATE PROCEDURE PrivilegeViewAllByUserID(p_userId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT privilegeId, branchId, userId, formName, extraDate, extra1, extra2
    FROM tbl_Privilege WHERE userId = p_userId AND branchId = p_branchId;
END$$

-- First column is read as a bool: is the quick-launch panel on for this branch.
DROP PROCEDURE IF EXISTS QuickLaunchView$$
CREATE PROCEDURE QuickLaunchView(p_branchId VARCHAR(50))
BEGIN
    SELECT active, quickLaunchId, extraDate, extra1, extra2
    FROM tbl_QuickLaunch WHERE extra1 = p_branchId OR extra1 IS NULL OR extra1 = ''
    ORDER BY quickLaunchId LIMIT 1;
END$$

-- The company list is valtatra_1's, whichever company's database PrimaryDBSP calls through.
-- PrimaryDBSP.CompanyPathView reads column 0 as BranchEnabled.
DROP PROCEDURE IF EXISTS CompanyPathView$$
CREATE PROCEDURE CompanyPathView(p_companyId VARCHAR(50))
BEGIN
    SELECT branchEnabled, companyId, companyName, companyPath, extraDate, extra1, extra2
    FROM valtatra_1.tbl_CompanyPath WHERE companyId = p_companyId;
END$$

-- DisableMenuItems: Select Company is enabled when any company is on record.
DROP PROCEDURE IF EXISTS CompanyPathViewAll$$
CREATE PROCEDURE CompanyPathViewAll()
BEGIN
    SELECT companyId, companyName, companyPath, branchEnabled, extraDate, extra1, extra2
    FROM valtatra_1.tbl_CompanyPath ORDER BY companyId;
END$$

DROP PROCEDURE IF EXISTS CompanyPathDelete$$
CREATE PROCEDURE CompanyPathDelete(p_companyId VARCHAR(50))
BEGIN
    DELETE FROM valtatra_1.tbl_CompanyPath WHERE companyId = p_companyId;
END$$

-- General.GenerateVoucherNumber: the number the next voucher of a type gets in the branch and year,
-- as text. Where the branch uses suffix/prefix (tbl_Settings.suffixPrefix) and part 1's
-- tbl_SuffixPrefix holds a row for the type, branch and year, the number is prefix + counter +
-- suffix, the counter starting at its startIndex; else the counter starts at 1. The counter is the
-- count of the type's vouchers in the branch and year, moved on past any number already taken, so the
-- voucher's add procedure (which keeps the number it is sent unless it is empty or taken) stores the
-- number shown. Taken means, as in those add procedures: in the same year for the account vouchers
-- (part 3), in the same branch for the others. The voucher tables belong to parts 3, 4, 5 and 6.
DROP PROCEDURE IF EXISTS GenerateVoucherNumber$$
CREATE PROCEDURE GenerateVoucherNumber(p_voucherType VARCHAR(100), p_branchId VARCHAR(50), p_yearId VARCHAR(50))
BEGIN
    DECLARE v_table VARCHAR(64) DEFAULT '';
    DECLARE v_column VARCHAR(64) DEFAULT '';
    DECLARE v_byYear INT DEFAULT 0;
    DECLARE v_prefix VARCHAR(50) DEFAULT '';
    DECLARE v_suffix VARCHAR(50) DEFAULT '';
    DECLARE v_start INT DEFAULT 1;
    DECLARE v_counter INT DEFAULT 1;
    DECLARE v_no VARCHAR(200);

    CASE p_voucherType
        WHEN 'Contra Voucher' THEN SET v_table = 'tbl_ContraMaster', v_column = 'contraNo', v_byYear = 1;
        WHEN 'Payment Voucher' THEN SET v_table = 'tbl_PaymentMaster', v_column = 'paymentNo', v_byYear = 1;
        WHEN 'Receipt Voucher' THEN SET v_table = 'tbl_ReceiptMaster', v_column = 'receiptNo', v_byYear = 1;
        WHEN 'Journal Voucher' THEN SET v_table = 'tbl_JournelMaster', v_column = 'journalNo', v_byYear = 1;
        WHEN 'Vat Journal' THEN SET v_table = 'tbl_VatJournalMaster', v_column = 'vatJournalNo', v_byYear = 1;
        WHEN 'PDC Payable' THEN SET v_table = 'tbl_PDCPayable', v_column = 'pdcPayableNo', v_byYear = 1;
        WHEN 'PDC Receivable' THEN SET v_table = 'tbl_PDCReceivable', v_column = 'pdcReceivableNo', v_byYear = 1;
        WHEN 'Interest Payable' THEN SET v_table = 'tbl_IntrestPayable', v_column = 'payableNo', v_byYear = 1;
        WHEN 'Interest Receivable' THEN SET v_table = 'tbl_IntrestReceivable', v_column = 'receivableNo', v_byYear = 1;
        WHEN 'Purchase Order' THEN SET v_table = 'tbl_PurchaseOrderMaster', v_column = 'orderNo';
        WHEN 'Material Receipt' THEN SET v_table = 'tbl_MaterialReceiptMaster', v_column = 'receieptNo';
        WHEN 'Rejection Out' THEN SET v_table = 'tbl_RejectionOutMaster', v_column = 'rejectionOutNo';
        WHEN 'Purchase Invoice' THEN SET v_table = 'tbl_PurchaseMaster', v_column = 'invoiceNo';
        WHEN 'Purchase Return' THEN SET v_table = 'tbl_PurchaseReturnMaster', v_column = 'returnNo';
        WHEN 'Sales Order' THEN SET v_table = 'tbl_SalesOrderMaster', v_column = 'orderNo';
        WHEN 'Delivery Note' THEN SET v_table = 'tbl_DeliveryNoteMaster', v_column = 'deliverNoteNo';
        WHEN 'Rejection In' THEN SET v_table = 'tbl_RejectionInMaster', v_column = 'rejectionInNo';
        WHEN 'Sales Invoice' THEN SET v_table = 'tbl_SalesMaster', v_column = 'invoiceNo';
        WHEN 'Sales Return' THEN SET v_table = 'tbl_SalesReturnMaster', v_column = 'returnNo';
        WHEN 'Petty Sales' THEN SET v_table = 'tbl_CounterSaleMaster', v_column = 'counterSaleNo';
        WHEN 'Physical Stock' THEN SET v_table = 'tbl_PhysicalStockMaster', v_column = 'physicalStockNo';
        WHEN 'Damage Stock' THEN SET v_table = 'tbl_DamageStockMaster', v_column = 'damageStockNo';
        WHEN 'Stock Transfer' THEN SET v_table = 'tbl_TransferMaster', v_column = 'transferNo';
        WHEN 'Manufacturing Journal' THEN SET v_table = 'tbl_ManufacturingJournalMaster', v_column = 'journalNo';
        ELSE SET v_table = '';
    END CASE;

    -- The suffix/prefix screen lists Rejection In as "Rejction In".
    IF EXISTS (SELECT 1 FROM tbl_Settings WHERE branchId = p_branchId AND suffixPrefix = b'1')
       AND EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_SuffixPrefix') THEN
        SELECT IFNULL(prefix, ''), IFNULL(suffix, ''), IFNULL(startIndex, 1) INTO v_prefix, v_suffix, v_start
        FROM tbl_SuffixPrefix
        WHERE branchId = p_branchId AND yearId = p_yearId
          AND (voucherType = p_voucherType OR (p_voucherType = 'Rejection In' AND voucherType = 'Rejction In'))
        ORDER BY suffixPrefixId DESC LIMIT 1;
    END IF;

    SET v_counter = v_start;
    IF v_table <> '' AND EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = v_table) THEN
        SET @gvn_branchId = p_branchId, @gvn_yearId = p_yearId, @gvn_count = 0, @gvn_taken = 0;
        SET @gvn_sql = CONCAT('SELECT COUNT(*) INTO @gvn_count FROM ', v_table,
            ' WHERE branchId = ? AND IFNULL(yearId, '''') = IFNULL(?, '''')');
        PREPARE gvn_stmt FROM @gvn_sql;
        EXECUTE gvn_stmt USING @gvn_branchId, @gvn_yearId;
        DEALLOCATE PREPARE gvn_stmt;
        SET v_counter = v_start + @gvn_count;
        IF v_byYear = 1 THEN
            SET @gvn_sql = CONCAT('SELECT COUNT(*) INTO @gvn_taken FROM ', v_table, ' WHERE ', v_column,
                ' = ? AND IFNULL(yearId, '''') = IFNULL(?, '''')');
            SET @gvn_scope = p_yearId;
        ELSE
            SET @gvn_sql = CONCAT('SELECT COUNT(*) INTO @gvn_taken FROM ', v_table, ' WHERE ', v_column, ' = ? AND branchId = ?');
            SET @gvn_scope = p_branchId;
        END IF;
        PREPARE gvn_stmt FROM @gvn_sql;
        SET @gvn_no = CONCAT(v_prefix, v_counter, v_suffix);
        EXECUTE gvn_stmt USING @gvn_no, @gvn_scope;
        WHILE @gvn_taken > 0 DO
            SET v_counter = v_counter + 1;
            SET @gvn_no = CONCAT(v_prefix, v_counter, v_suffix);
            EXECUTE gvn_stmt USING @gvn_no, @gvn_scope;
        END WHILE;
        DEALLOCATE PREPARE gvn_stmt;
    END IF;
    SET v_no = CONCAT(v_prefix, v_counter, v_suffix);
    SELECT v_no AS voucherNo;
END$$

DELIMITER ;
