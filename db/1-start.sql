-- ValtaTra part 1: start, company, settings, utilities.
-- Tables of the settings screens (privilege details, suffix/prefix, reminders, invoice declarations,
-- quick-launch items) and the procedures of BranchSP, FinancialYearSP, PrivilegeSP, PrivilegeDetailsSP,
-- SuffixPrefixSP, ReminderSP, InvoiceDeclarationSP, QuickLaunchSP, QuickLaunchItemsSP, SettingsSP,
-- PrimaryDBSP and UserSP that db/0-core.sql does not already make. Loaded after db/0-core.sql; safe to
-- load again. Scalars the program reads with bool.Parse are returned as 'True'/'False'.

CREATE TABLE IF NOT EXISTS tbl_PrivilegeDetails (
    privilegeDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    privilegeId INT,
    addBit BIT(1) NOT NULL DEFAULT b'0',
    editBit BIT(1) NOT NULL DEFAULT b'0',
    deleteBit BIT(1) NOT NULL DEFAULT b'0',
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS tbl_SuffixPrefix (
    suffixPrefixId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    branchId INT,
    suffix VARCHAR(50),
    prefix VARCHAR(50),
    startIndex INT NOT NULL DEFAULT 1,
    voucherType VARCHAR(100),
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200),
    yearId INT
);

CREATE TABLE IF NOT EXISTS tbl_Reminder (
    reminderId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    formDate DATETIME,
    toDate DATETIME,
    remindAbout VARCHAR(1000),
    branchId INT,
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS tbl_InvoiceDeclaration (
    declarationId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    branchId INT,
    fromDate DATETIME,
    toDate DATETIME,
    declaration VARCHAR(2000),
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

-- Quick-launch items: itemName is the text of the main window's menu item the button runs;
-- status marks the items shown on the panel.
CREATE TABLE IF NOT EXISTS tbl_QuickLaunchItems (
    launchItemsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    itemName VARCHAR(100),
    image LONGBLOB,
    status BIT(1) NOT NULL DEFAULT b'0',
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

INSERT IGNORE INTO tbl_QuickLaunchItems (launchItemsId, itemName, image, status, extraDate, extra1, extra2) VALUES
 (1, 'Sales Invoice', NULL, b'1', NOW(), '', ''),
 (2, 'Purchase Invoice', NULL, b'1', NOW(), '', ''),
 (3, 'Payment Voucher', NULL, b'1', NOW(), '', ''),
 (4, 'Receipt Voucher', NULL, b'1', NOW(), '', ''),
 (5, 'Contra Voucher', NULL, b'1', NOW(), '', ''),
 (6, 'Journal Voucher', NULL, b'1', NOW(), '', ''),
 (7, 'Account Ledger', NULL, b'1', NOW(), '', ''),
 (8, 'Product', NULL, b'1', NOW(), '', ''),
 (9, 'Day Book', NULL, b'0', NOW(), '', ''),
 (10, 'Trial Balance', NULL, b'0', NOW(), '', '');

DELIMITER $$

-- ---------------------------------------------------------------- company paths (PrimaryDBSP)
-- A new company gets the next id; its data file follows the program's Data\<companyId>\ layout.
DROP PROCEDURE IF EXISTS CompanyPathAdd$$
CREATE PROCEDURE CompanyPathAdd(p_companyName VARCHAR(200), p_branchEnabled BIT(1))
BEGIN
    DECLARE v_id INT;
    SELECT IFNULL(MAX(companyId), 0) + 1 INTO v_id FROM valtatra_1.tbl_CompanyPath;
    INSERT INTO valtatra_1.tbl_CompanyPath (companyId, companyName, companyPath, branchEnabled, extraDate, extra1, extra2)
    VALUES (v_id, p_companyName, CONCAT('Data\\', v_id, '\\DBValtaTra.mdf'), IFNULL(p_branchEnabled, b'0'), NOW(), '', '');
    SELECT v_id;
END$$

DROP PROCEDURE IF EXISTS CompanyPathEdit$$
CREATE PROCEDURE CompanyPathEdit(p_companyId VARCHAR(50), p_companyName VARCHAR(200), p_branchEnabled BIT(1))
BEGIN
    UPDATE valtatra_1.tbl_CompanyPath SET companyName = p_companyName, branchEnabled = IFNULL(p_branchEnabled, b'0')
    WHERE companyId = p_companyId;
END$$

-- ---------------------------------------------------------------- branches (BranchSP)
-- A new branch starts with the settings and quick-launch state of the main branch.
DROP PROCEDURE IF EXISTS BranchAdd$$
CREATE PROCEDURE BranchAdd(p_branchId VARCHAR(50), p_currencyId VARCHAR(50), p_branchName VARCHAR(200), p_address VARCHAR(500),
    p_phoneNo VARCHAR(50), p_fax VARCHAR(50), p_mobile VARCHAR(50), p_email VARCHAR(100), p_web VARCHAR(100),
    p_tinNo VARCHAR(50), p_cstNo VARCHAR(50), p_panNo VARCHAR(50), p_logo LONGBLOB, p_startDate DATETIME,
    p_extra2 VARCHAR(200), p_mainBranch BIT(1))
BEGIN
    DECLARE v_id INT;
    INSERT INTO tbl_Branch (currencyId, branchName, address, phoneNo, fax, mobile, email, web, tinNo, cstNo, panNo,
        logo, startDate, extraDate, extra1, extra2, mainBranch)
    VALUES (p_currencyId, p_branchName, p_address, p_phoneNo, p_fax, p_mobile, p_email, p_web, p_tinNo, p_cstNo, p_panNo,
        p_logo, p_startDate, NOW(), DATE_FORMAT(p_startDate, '%Y-%m-%d'), p_extra2, IFNULL(p_mainBranch, b'0'));
    SET v_id = LAST_INSERT_ID();
    INSERT INTO tbl_Settings (branchId, budget, payRoll, tax, multiCurrency, billByBill, interestCalculation, discount,
        freeQuantity, automaticProductCodeGeneration, barcodeGeneration, maintainBatch, expiryReminder, maintainGodown,
        suffixPrefix, lowStockReminderPopUp, messageBox, printer, stockCalculatingMethod, negativeStockStatus,
        purchaseReturnLimit, salesReturnLimit, extraDate, extra1, extra2)
    SELECT v_id, budget, payRoll, tax, multiCurrency, billByBill, interestCalculation, discount,
        freeQuantity, automaticProductCodeGeneration, barcodeGeneration, maintainBatch, expiryReminder, maintainGodown,
        suffixPrefix, lowStockReminderPopUp, messageBox, printer, stockCalculatingMethod, negativeStockStatus,
        purchaseReturnLimit, salesReturnLimit, NOW(), extra1, extra2
    FROM tbl_Settings WHERE branchId = 1 LIMIT 1;
    INSERT INTO tbl_QuickLaunch (active, extraDate, extra1, extra2) VALUES (b'0', NOW(), v_id, '');
    SELECT v_id;
END$$

DROP PROCEDURE IF EXISTS BranchEdit$$
CREATE PROCEDURE BranchEdit(p_branchId VARCHAR(50), p_currencyId VARCHAR(50), p_branchName VARCHAR(200), p_address VARCHAR(500),
    p_phoneNo VARCHAR(50), p_fax VARCHAR(50), p_mobile VARCHAR(50), p_email VARCHAR(100), p_web VARCHAR(100),
    p_tinNo VARCHAR(50), p_cstNo VARCHAR(50), p_panNo VARCHAR(50), p_logo LONGBLOB, p_startDate DATETIME,
    p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Branch SET currencyId = p_currencyId, branchName = p_branchName, address = p_address, phoneNo = p_phoneNo,
        fax = p_fax, mobile = p_mobile, email = p_email, web = p_web, tinNo = p_tinNo, cstNo = p_cstNo, panNo = p_panNo,
        logo = p_logo, startDate = p_startDate, extra2 = p_extra2
    WHERE branchId = p_branchId;
END$$

DROP PROCEDURE IF EXISTS BranchDelete$$
CREATE PROCEDURE BranchDelete(p_branchId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Branch WHERE branchId = p_branchId AND mainBranch = 0;
    DELETE FROM tbl_Settings WHERE branchId = p_branchId AND NOT EXISTS (SELECT 1 FROM tbl_Branch WHERE branchId = p_branchId);
    DELETE FROM tbl_QuickLaunch WHERE extra1 = p_branchId AND NOT EXISTS (SELECT 1 FROM tbl_Branch WHERE branchId = p_branchId);
END$$

DROP PROCEDURE IF EXISTS BranchMax$$
CREATE PROCEDURE BranchMax()
BEGIN
    SELECT IFNULL(MAX(branchId), 0) FROM tbl_Branch;
END$$

-- No row when the name is free. From the company form the main branch (the company itself) is left out.
DROP PROCEDURE IF EXISTS BranchCheckExistanceOfName$$
CREATE PROCEDURE BranchCheckExistanceOfName(p_branchName VARCHAR(200), p_isFormCompany BIT(1))
BEGIN
    SELECT branchId FROM tbl_Branch
    WHERE branchName = p_branchName AND (COALESCE(p_isFormCompany + 0, 0) = 0 OR mainBranch = 0)
    LIMIT 1;
END$$

-- The branches where the user holds the privilege formName; user 1 sees all.
DROP PROCEDURE IF EXISTS BranchViewAllAccordingToPrivilege$$
CREATE PROCEDURE BranchViewAllAccordingToPrivilege(p_formName VARCHAR(200), p_userId VARCHAR(50))
BEGIN
    SELECT b.branchId, b.branchName FROM tbl_Branch b
    WHERE p_userId = '1'
       OR EXISTS (SELECT 1 FROM tbl_Privilege p WHERE p.branchId = b.branchId AND p.userId = p_userId AND p.formName = p_formName)
    ORDER BY b.branchId;
END$$

-- 'True' once the branch has ledger postings, after which its currency stays.
DROP PROCEDURE IF EXISTS CurrencyCheckRefernceForDefaultCurrency$$
CREATE PROCEDURE CurrencyCheckRefernceForDefaultCurrency(p_branchId VARCHAR(50))
BEGIN
    SET @vt_found = 0;
    IF EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_LedgerPosting') THEN
        SET @vt_branch = p_branchId;
        PREPARE vt_stmt FROM 'SELECT COUNT(*) INTO @vt_found FROM tbl_LedgerPosting WHERE branchId = ?';
        EXECUTE vt_stmt USING @vt_branch;
        DEALLOCATE PREPARE vt_stmt;
    END IF;
    SELECT IF(@vt_found > 0, 'True', 'False');
END$$

-- ---------------------------------------------------------------- financial years (FinancialYearSP)
DROP PROCEDURE IF EXISTS FinancialYearAdd$$
CREATE PROCEDURE FinancialYearAdd(p_fromDate DATETIME, p_toDate DATETIME, p_closed BIT(1), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_FinancialYear (fromDate, toDate, closed, extraDate, extra1, extra2)
    VALUES (DATE(p_fromDate), DATE(p_toDate), IFNULL(p_closed, b'0'), NOW(), p_extra1, p_extra2);
    SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS FinancialYearEdit$$
CREATE PROCEDURE FinancialYearEdit(p_yearId VARCHAR(50), p_fromDate DATETIME, p_toDate DATETIME, p_closed BIT(1),
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_FinancialYear SET fromDate = DATE(p_fromDate), toDate = DATE(p_toDate), closed = IFNULL(p_closed, b'0'),
        extra1 = p_extra1, extra2 = p_extra2
    WHERE yearId = p_yearId;
END$$

-- status is the year's closed flag.
DROP PROCEDURE IF EXISTS FinancialYearchangeStatus$$
CREATE PROCEDURE FinancialYearchangeStatus(p_yearId VARCHAR(50), p_status BIT(1))
BEGIN
    UPDATE tbl_FinancialYear SET closed = IFNULL(p_status, b'0') WHERE yearId = p_yearId;
END$$

DROP PROCEDURE IF EXISTS FinancialYearViewAllForSeleciton$$
CREATE PROCEDURE FinancialYearViewAllForSeleciton()
BEGIN
    SELECT yearId, CONCAT(DATE_FORMAT(fromDate, '%d-%b-%Y'), ' To ', DATE_FORMAT(toDate, '%d-%b-%Y')) AS financialYear,
           fromDate, toDate, closed
    FROM tbl_FinancialYear ORDER BY fromDate;
END$$

DROP PROCEDURE IF EXISTS FinancialYearView$$
CREATE PROCEDURE FinancialYearView(p_yearId VARCHAR(50))
BEGIN
    SELECT yearId, fromDate, toDate, closed, extraDate, extra1, extra2 FROM tbl_FinancialYear WHERE yearId = p_yearId;
END$$

DROP PROCEDURE IF EXISTS FinancialYearDelete$$
CREATE PROCEDURE FinancialYearDelete(p_yearId VARCHAR(50))
BEGIN
    DELETE FROM tbl_FinancialYear WHERE yearId = p_yearId;
END$$

DROP PROCEDURE IF EXISTS FinancialYearMax$$
CREATE PROCEDURE FinancialYearMax()
BEGIN
    SELECT IFNULL(MAX(yearId), 0) FROM tbl_FinancialYear;
END$$

-- The years that overlap the range.
DROP PROCEDURE IF EXISTS FinancialYearGetBetweenDate$$
CREATE PROCEDURE FinancialYearGetBetweenDate(p_fromDate DATETIME, p_toDate DATETIME)
BEGIN
    SELECT yearId, fromDate, toDate, closed, extraDate, extra1, extra2 FROM tbl_FinancialYear
    WHERE fromDate <= DATE(p_toDate) AND toDate >= DATE(p_fromDate)
    ORDER BY fromDate;
END$$

-- 'True' when ledger postings fall in the range (isFromDate true) or outside it (false).
DROP PROCEDURE IF EXISTS FinancialYearCheckTransactionBetweenDate$$
CREATE PROCEDURE FinancialYearCheckTransactionBetweenDate(p_fromDate DATETIME, p_toDate DATETIME, p_isFromDate BIT(1))
BEGIN
    SET @vt_found = 0;
    IF EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_LedgerPosting') THEN
        SET @vt_from = DATE(p_fromDate), @vt_to = DATE(p_toDate), @vt_in = COALESCE(p_isFromDate + 0, 0);
        PREPARE vt_stmt FROM 'SELECT COUNT(*) INTO @vt_found FROM tbl_LedgerPosting
            WHERE (? = 1 AND DATE(date) BETWEEN ? AND ?) OR (? = 0 AND DATE(date) NOT BETWEEN ? AND ?)';
        EXECUTE vt_stmt USING @vt_in, @vt_from, @vt_to, @vt_in, @vt_from, @vt_to;
        DEALLOCATE PREPARE vt_stmt;
    END IF;
    SELECT IF(@vt_found > 0, 'True', 'False');
END$$

-- ---------------------------------------------------------------- users (UserSP)
DROP PROCEDURE IF EXISTS UserAdd$$
CREATE PROCEDURE UserAdd(p_userName VARCHAR(100), p_password VARCHAR(100), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_User (userName, password, branchId, active, narration, extraDate, extra1, extra2)
    VALUES (p_userName, p_password, 1, b'1', '', NOW(), p_extra1, p_extra2);
    SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS UserEdit$$
CREATE PROCEDURE UserEdit(p_userId VARCHAR(50), p_userName VARCHAR(100), p_password VARCHAR(100), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_User SET userName = p_userName, password = p_password, extra1 = p_extra1, extra2 = p_extra2
    WHERE userId = p_userId;
END$$

-- User 1, the administrator, stays.
DROP PROCEDURE IF EXISTS UserDelete$$
CREATE PROCEDURE UserDelete(p_userId VARCHAR(50))
BEGIN
    DELETE FROM tbl_User WHERE userId = p_userId AND userId <> 1;
END$$

DROP PROCEDURE IF EXISTS UserViewAll$$
CREATE PROCEDURE UserViewAll()
BEGIN
    SELECT userId, userName FROM tbl_User ORDER BY userId;
END$$

DROP PROCEDURE IF EXISTS UserView$$
CREATE PROCEDURE UserView(p_userId VARCHAR(50))
BEGIN
    SELECT userId, userName, password, extra1, extra2 FROM tbl_User WHERE userId = p_userId;
END$$

-- The user id for a matching, active login; no row otherwise.
DROP PROCEDURE IF EXISTS UserCheckLogin$$
CREATE PROCEDURE UserCheckLogin(p_userName VARCHAR(100), p_password VARCHAR(100))
BEGIN
    SELECT userId FROM tbl_User
    WHERE userName = p_userName AND BINARY password = BINARY IFNULL(p_password, '') AND active = 1
    LIMIT 1;
END$$

DROP PROCEDURE IF EXISTS UserCheckExistanceOfName$$
CREATE PROCEDURE UserCheckExistanceOfName(p_userName VARCHAR(100), p_userId VARCHAR(50))
BEGIN
    SELECT userId FROM tbl_User WHERE userName = p_userName AND userId <> IFNULL(NULLIF(p_userId, ''), 0) LIMIT 1;
END$$

-- ---------------------------------------------------------------- privileges (PrivilegeSP, PrivilegeDetailsSP)
DROP PROCEDURE IF EXISTS PrivilegeAdd$$
CREATE PROCEDURE PrivilegeAdd(p_branchId VARCHAR(50), p_userId VARCHAR(50), p_formName VARCHAR(200), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Privilege (branchId, userId, formName, extraDate, extra1, extra2)
    VALUES (p_branchId, p_userId, p_formName, NOW(), p_extra1, p_extra2);
    SELECT LAST_INSERT_ID();
END$$

DROP PROCEDURE IF EXISTS PrivilegeEdit$$
CREATE PROCEDURE PrivilegeEdit(p_privilegeId VARCHAR(50), p_branchId VARCHAR(50), p_userId VARCHAR(50), p_formName VARCHAR(200),
    p_extraDate DATETIME, p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Privilege SET branchId = p_branchId, userId = p_userId, formName = p_formName, extraDate = IFNULL(p_extraDate, NOW()),
        extra1 = p_extra1, extra2 = p_extra2
    WHERE privilegeId = p_privilegeId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeViewAll$$
CREATE PROCEDURE PrivilegeViewAll()
BEGIN
    SELECT privilegeId, branchId, userId, formName, extraDate, extra1, extra2 FROM tbl_Privilege ORDER BY privilegeId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeView$$
CREATE PROCEDURE PrivilegeView(p_privilegeId VARCHAR(50))
BEGIN
    SELECT privilegeId, branchId, userId, formName, extraDate, extra1, extra2 FROM tbl_Privilege WHERE privilegeId = p_privilegeId;
END$$

-- All privileges of a user in a branch, with their details.
DROP PROCEDURE IF EXISTS PrivilegeDelete$$
CREATE PROCEDURE PrivilegeDelete(p_userId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    DELETE d FROM tbl_PrivilegeDetails d JOIN tbl_Privilege p ON p.privilegeId = d.privilegeId
    WHERE p.userId = p_userId AND p.branchId = p_branchId;
    DELETE FROM tbl_Privilege WHERE userId = p_userId AND branchId = p_branchId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeMax$$
CREATE PROCEDURE PrivilegeMax()
BEGIN
    SELECT IFNULL(MAX(privilegeId), 0) FROM tbl_Privilege;
END$$

DROP PROCEDURE IF EXISTS PrivilegeDetailsAdd$$
CREATE PROCEDURE PrivilegeDetailsAdd(p_privilegeId VARCHAR(50), p_addBit BIT(1), p_editBit BIT(1), p_deleteBit BIT(1),
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_PrivilegeDetails (privilegeId, addBit, editBit, deleteBit, extraDate, extra1, extra2)
    VALUES (p_privilegeId, IFNULL(p_addBit, b'0'), IFNULL(p_editBit, b'0'), IFNULL(p_deleteBit, b'0'), NOW(), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS PrivilegeDetailsEdit$$
CREATE PROCEDURE PrivilegeDetailsEdit(p_privilegeDetailsId VARCHAR(50), p_privilegeId VARCHAR(50), p_addBit BIT(1), p_editBit BIT(1),
    p_deleteBit BIT(1), p_extraDate DATETIME, p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_PrivilegeDetails SET privilegeId = p_privilegeId, addBit = IFNULL(p_addBit, b'0'), editBit = IFNULL(p_editBit, b'0'),
        deleteBit = IFNULL(p_deleteBit, b'0'), extraDate = IFNULL(p_extraDate, NOW()), extra1 = p_extra1, extra2 = p_extra2
    WHERE privilegeDetailsId = p_privilegeDetailsId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeDetailsViewAll$$
CREATE PROCEDURE PrivilegeDetailsViewAll()
BEGIN
    SELECT privilegeDetailsId, privilegeId, addBit, editBit, deleteBit, extraDate, extra1, extra2
    FROM tbl_PrivilegeDetails ORDER BY privilegeDetailsId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeDetailsView$$
CREATE PROCEDURE PrivilegeDetailsView(p_privilegeDetailsId VARCHAR(50))
BEGIN
    SELECT privilegeDetailsId, privilegeId, addBit, editBit, deleteBit, extraDate, extra1, extra2
    FROM tbl_PrivilegeDetails WHERE privilegeDetailsId = p_privilegeDetailsId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeDetailsViewByprivilegeId$$
CREATE PROCEDURE PrivilegeDetailsViewByprivilegeId(p_privilegeId VARCHAR(50))
BEGIN
    SELECT privilegeDetailsId, privilegeId, addBit, editBit, deleteBit, extraDate, extra1, extra2
    FROM tbl_PrivilegeDetails WHERE privilegeId = p_privilegeId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeDetailsDelete$$
CREATE PROCEDURE PrivilegeDetailsDelete(p_privilegeDetailsId VARCHAR(50))
BEGIN
    DELETE FROM tbl_PrivilegeDetails WHERE privilegeDetailsId = p_privilegeDetailsId;
END$$

DROP PROCEDURE IF EXISTS PrivilegeDetailsMax$$
CREATE PROCEDURE PrivilegeDetailsMax()
BEGIN
    SELECT IFNULL(MAX(privilegeDetailsId), 0) FROM tbl_PrivilegeDetails;
END$$

-- ---------------------------------------------------------------- suffix and prefix (SuffixPrefixSP)
DROP PROCEDURE IF EXISTS SuffixPrefixAdd$$
CREATE PROCEDURE SuffixPrefixAdd(p_branchId VARCHAR(50), p_suffix VARCHAR(50), p_prefix VARCHAR(50), p_startIndex INT,
    p_voucherType VARCHAR(100), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200), p_yearId VARCHAR(50))
BEGIN
    INSERT INTO tbl_SuffixPrefix (branchId, suffix, prefix, startIndex, voucherType, extraDate, extra1, extra2, yearId)
    VALUES (p_branchId, p_suffix, p_prefix, IFNULL(p_startIndex, 1), p_voucherType, NOW(), p_extra1, p_extra2, p_yearId);
END$$

DROP PROCEDURE IF EXISTS SuffixPrefixEdit$$
CREATE PROCEDURE SuffixPrefixEdit(p_suffixPrefixId VARCHAR(50), p_branchId VARCHAR(50), p_suffix VARCHAR(50), p_prefix VARCHAR(50),
    p_startIndex INT, p_voucherType VARCHAR(100), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200), p_yearId VARCHAR(50))
BEGIN
    UPDATE tbl_SuffixPrefix SET branchId = p_branchId, suffix = p_suffix, prefix = p_prefix, startIndex = IFNULL(p_startIndex, 1),
        voucherType = p_voucherType, extra1 = p_extra1, extra2 = p_extra2, yearId = p_yearId
    WHERE suffixPrefixId = p_suffixPrefixId;
END$$

DROP PROCEDURE IF EXISTS SuffixPrefixViewAll$$
CREATE PROCEDURE SuffixPrefixViewAll()
BEGIN
    SELECT suffixPrefixId, branchId, suffix, prefix, startIndex, voucherType, extraDate, extra1, extra2, yearId
    FROM tbl_SuffixPrefix ORDER BY voucherType;
END$$

DROP PROCEDURE IF EXISTS SuffixPrefixViewAllByVoucherType$$
CREATE PROCEDURE SuffixPrefixViewAllByVoucherType(p_branchId VARCHAR(50), p_yearId VARCHAR(50), p_voucherType VARCHAR(100))
BEGIN
    SELECT suffixPrefixId, branchId, suffix, prefix, startIndex, voucherType, extraDate, extra1, extra2, yearId
    FROM tbl_SuffixPrefix WHERE branchId = p_branchId AND yearId = p_yearId AND voucherType = p_voucherType;
END$$

DROP PROCEDURE IF EXISTS SuffixPrefixViewAllByBranch$$
CREATE PROCEDURE SuffixPrefixViewAllByBranch(p_branchId VARCHAR(50), p_yearId VARCHAR(50))
BEGIN
    SELECT suffixPrefixId, branchId, suffix, prefix, startIndex, voucherType, extraDate, extra1, extra2, yearId
    FROM tbl_SuffixPrefix WHERE branchId = p_branchId AND yearId = p_yearId ORDER BY voucherType;
END$$

DROP PROCEDURE IF EXISTS SuffixPrefixView$$
CREATE PROCEDURE SuffixPrefixView(p_suffixPrefixId VARCHAR(50))
BEGIN
    SELECT suffixPrefixId, branchId, suffix, prefix, startIndex, voucherType, extraDate, extra1, extra2, yearId
    FROM tbl_SuffixPrefix WHERE suffixPrefixId = p_suffixPrefixId;
END$$

DROP PROCEDURE IF EXISTS SuffixPrefixDelete$$
CREATE PROCEDURE SuffixPrefixDelete(p_suffixPrefixId VARCHAR(50))
BEGIN
    DELETE FROM tbl_SuffixPrefix WHERE suffixPrefixId = p_suffixPrefixId;
END$$

DROP PROCEDURE IF EXISTS SuffixPrefixMax$$
CREATE PROCEDURE SuffixPrefixMax()
BEGIN
    SELECT IFNULL(MAX(suffixPrefixId), 0) FROM tbl_SuffixPrefix;
END$$

-- 'True' when a voucher of the setting's type was posted in its branch and year.
DROP PROCEDURE IF EXISTS SuffixPrefixCheckReference$$
CREATE PROCEDURE SuffixPrefixCheckReference(p_suffixPrefixId VARCHAR(50))
BEGIN
    SET @vt_found = 0;
    SELECT s.voucherType, s.branchId, y.fromDate, y.toDate INTO @vt_type, @vt_branch, @vt_from, @vt_to
    FROM tbl_SuffixPrefix s LEFT JOIN tbl_FinancialYear y ON y.yearId = s.yearId
    WHERE s.suffixPrefixId = p_suffixPrefixId LIMIT 1;
    IF EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_LedgerPosting') THEN
        PREPARE vt_stmt FROM 'SELECT COUNT(*) INTO @vt_found FROM tbl_LedgerPosting
            WHERE voucherType = ? AND branchId = ? AND DATE(date) BETWEEN IFNULL(?, DATE(date)) AND IFNULL(?, DATE(date))';
        EXECUTE vt_stmt USING @vt_type, @vt_branch, @vt_from, @vt_to;
        DEALLOCATE PREPARE vt_stmt;
    END IF;
    SELECT IF(@vt_found > 0, 'True', 'False');
END$$

-- ---------------------------------------------------------------- reminders (ReminderSP)
DROP PROCEDURE IF EXISTS ReminderAdd$$
CREATE PROCEDURE ReminderAdd(p_formDate DATETIME, p_toDate DATETIME, p_remindAbout VARCHAR(1000), p_branchId VARCHAR(50),
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Reminder (formDate, toDate, remindAbout, branchId, extraDate, extra1, extra2)
    VALUES (DATE(p_formDate), DATE(p_toDate), p_remindAbout, p_branchId, NOW(), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS ReminderEdit$$
CREATE PROCEDURE ReminderEdit(p_reminderId VARCHAR(50), p_formDate DATETIME, p_toDate DATETIME, p_remindAbout VARCHAR(1000),
    p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Reminder SET formDate = DATE(p_formDate), toDate = DATE(p_toDate), remindAbout = p_remindAbout,
        branchId = p_branchId, extra1 = p_extra1, extra2 = p_extra2
    WHERE reminderId = p_reminderId;
END$$

DROP PROCEDURE IF EXISTS ReminderViewAll$$
CREATE PROCEDURE ReminderViewAll()
BEGIN
    SELECT reminderId, formDate, toDate, remindAbout, branchId, extraDate, extra1, extra2 FROM tbl_Reminder ORDER BY formDate;
END$$

DROP PROCEDURE IF EXISTS ReminderView$$
CREATE PROCEDURE ReminderView(p_reminderId VARCHAR(50))
BEGIN
    SELECT reminderId, formDate, toDate, remindAbout, branchId, extraDate, extra1, extra2 FROM tbl_Reminder WHERE reminderId = p_reminderId;
END$$

DROP PROCEDURE IF EXISTS ReminderDelete$$
CREATE PROCEDURE ReminderDelete(p_reminderId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Reminder WHERE reminderId = p_reminderId;
END$$

DROP PROCEDURE IF EXISTS ReminderMax$$
CREATE PROCEDURE ReminderMax()
BEGIN
    SELECT IFNULL(MAX(reminderId), 0) FROM tbl_Reminder;
END$$

-- By date: the reminders running on that date; otherwise those whose text starts with startText.
-- frmReminder's register keeps its two designer columns (reminderId, remindAbout) and adds the unbound
-- ones after them; it hides every column but index 3, so the text comes back under another name as the
-- second unbound column.
DROP PROCEDURE IF EXISTS ReminderViewAllByCondition$$
CREATE PROCEDURE ReminderViewAllByCondition(p_startText VARCHAR(1000), p_branchId VARCHAR(50), p_date DATETIME, p_isByDate BIT(1))
BEGIN
    SELECT reminderId, formDate, remindAbout AS `Remind About`, toDate, branchId, extra1, extra2 FROM tbl_Reminder
    WHERE branchId = p_branchId
      AND ((p_isByDate = 1 AND DATE(p_date) BETWEEN formDate AND toDate)
        OR (COALESCE(p_isByDate + 0, 0) = 0 AND remindAbout LIKE CONCAT(IFNULL(p_startText, ''), '%')))
    ORDER BY formDate, reminderId;
END$$

-- ---------------------------------------------------------------- invoice declarations (InvoiceDeclarationSP)
DROP PROCEDURE IF EXISTS InvoiceDeclarationAdd$$
CREATE PROCEDURE InvoiceDeclarationAdd(p_branchId VARCHAR(50), p_fromDate DATETIME, p_toDate DATETIME, p_declaration VARCHAR(2000),
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_InvoiceDeclaration (branchId, fromDate, toDate, declaration, extraDate, extra1, extra2)
    VALUES (p_branchId, DATE(p_fromDate), DATE(p_toDate), p_declaration, NOW(), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS InvoiceDeclarationEdit$$
CREATE PROCEDURE InvoiceDeclarationEdit(p_declarationId VARCHAR(50), p_branchId VARCHAR(50), p_fromDate DATETIME, p_toDate DATETIME,
    p_declaration VARCHAR(2000), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_InvoiceDeclaration SET branchId = p_branchId, fromDate = DATE(p_fromDate), toDate = DATE(p_toDate),
        declaration = p_declaration, extra1 = p_extra1, extra2 = p_extra2
    WHERE declarationId = p_declarationId;
END$$

DROP PROCEDURE IF EXISTS InvoiceDeclarationViewAll$$
CREATE PROCEDURE InvoiceDeclarationViewAll()
BEGIN
    SELECT declarationId, branchId, fromDate, toDate, declaration, extraDate, extra1, extra2 FROM tbl_InvoiceDeclaration ORDER BY fromDate;
END$$

DROP PROCEDURE IF EXISTS InvoiceDeclarationView$$
CREATE PROCEDURE InvoiceDeclarationView(p_declarationId VARCHAR(50))
BEGIN
    SELECT declarationId, branchId, fromDate, toDate, declaration, extraDate, extra1, extra2
    FROM tbl_InvoiceDeclaration WHERE declarationId = p_declarationId;
END$$

DROP PROCEDURE IF EXISTS InvoiceDeclarationDelete$$
CREATE PROCEDURE InvoiceDeclarationDelete(p_declarationId VARCHAR(50))
BEGIN
    DELETE FROM tbl_InvoiceDeclaration WHERE declarationId = p_declarationId;
END$$

DROP PROCEDURE IF EXISTS InvoiceDeclarationMax$$
CREATE PROCEDURE InvoiceDeclarationMax()
BEGIN
    SELECT IFNULL(MAX(declarationId), 0) FROM tbl_InvoiceDeclaration;
END$$

DROP PROCEDURE IF EXISTS InvoiceDeclarationViewAllByCondition$$
CREATE PROCEDURE InvoiceDeclarationViewAllByCondition(p_startText VARCHAR(2000), p_branchId VARCHAR(50), p_date DATETIME, p_isByDate BIT(1))
BEGIN
    SELECT declarationId, declaration, fromDate, toDate FROM tbl_InvoiceDeclaration
    WHERE branchId = p_branchId
      AND ((p_isByDate = 1 AND DATE(p_date) BETWEEN fromDate AND toDate)
        OR (COALESCE(p_isByDate + 0, 0) = 0 AND declaration LIKE CONCAT(IFNULL(p_startText, ''), '%')))
    ORDER BY fromDate, declarationId;
END$$

-- 'True' when another declaration of the branch overlaps the range (the one being edited is left out).
DROP PROCEDURE IF EXISTS InvoiceDeclarationCheckExistnaceBetweenDate$$
CREATE PROCEDURE InvoiceDeclarationCheckExistnaceBetweenDate(p_fromDate DATETIME, p_toDate DATETIME, p_branchId VARCHAR(50),
    p_declarationId VARCHAR(50), p_type VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_InvoiceDeclaration
                      WHERE branchId = p_branchId AND fromDate <= DATE(p_toDate) AND toDate >= DATE(p_fromDate)
                        AND declarationId <> IFNULL(NULLIF(p_declarationId, ''), 0)), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS InvoiceHeaderFooterGetOnDate$$
CREATE PROCEDURE InvoiceHeaderFooterGetOnDate(p_date DATETIME, p_branchId VARCHAR(50))
BEGIN
    SELECT declarationId, declaration FROM tbl_InvoiceDeclaration
    WHERE branchId = p_branchId AND DATE(p_date) BETWEEN fromDate AND toDate
    ORDER BY declarationId;
END$$

-- ---------------------------------------------------------------- quick launch (QuickLaunchSP, QuickLaunchItemsSP)
DROP PROCEDURE IF EXISTS QuickLaunchAdd$$
CREATE PROCEDURE QuickLaunchAdd(p_quickLaunchId VARCHAR(50), p_active BIT(1), p_extraDate DATETIME, p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_QuickLaunch (active, extraDate, extra1, extra2) VALUES (IFNULL(p_active, b'0'), IFNULL(p_extraDate, NOW()), p_extra1, p_extra2);
END$$

-- Switches the panel of the branch on or off (the shared row when the branch has none of its own).
DROP PROCEDURE IF EXISTS QuickLaunchEdit$$
CREATE PROCEDURE QuickLaunchEdit(p_active BIT(1), p_branchId VARCHAR(50))
BEGIN
    IF EXISTS (SELECT 1 FROM tbl_QuickLaunch WHERE extra1 = p_branchId) THEN
        UPDATE tbl_QuickLaunch SET active = IFNULL(p_active, b'0') WHERE extra1 = p_branchId;
    ELSE
        UPDATE tbl_QuickLaunch SET active = IFNULL(p_active, b'0') WHERE extra1 IS NULL OR extra1 = '';
    END IF;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchDelete$$
CREATE PROCEDURE QuickLaunchDelete(p_quickLaunchId VARCHAR(50))
BEGIN
    DELETE FROM tbl_QuickLaunch WHERE quickLaunchId = p_quickLaunchId;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchMax$$
CREATE PROCEDURE QuickLaunchMax()
BEGIN
    SELECT IFNULL(MAX(quickLaunchId), 0) FROM tbl_QuickLaunch;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchItemsAdd$$
CREATE PROCEDURE QuickLaunchItemsAdd(p_launchItemsId VARCHAR(50), p_itemName VARCHAR(100), p_image LONGBLOB, p_status BIT(1),
    p_extraDate DATETIME, p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_QuickLaunchItems (itemName, image, status, extraDate, extra1, extra2)
    VALUES (p_itemName, p_image, IFNULL(p_status, b'0'), IFNULL(p_extraDate, NOW()), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS QuickLaunchItemsEdit$$
CREATE PROCEDURE QuickLaunchItemsEdit(p_launchItemsId VARCHAR(50), p_status BIT(1), p_branchId VARCHAR(50), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_QuickLaunchItems SET status = IFNULL(p_status, b'0'), extra1 = p_branchId, extra2 = p_extra2
    WHERE launchItemsId = p_launchItemsId;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchItemsImageEdit$$
CREATE PROCEDURE QuickLaunchItemsImageEdit(p_launchItemsId VARCHAR(50), p_image LONGBLOB)
BEGIN
    UPDATE tbl_QuickLaunchItems SET image = p_image WHERE launchItemsId = p_launchItemsId;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchItemsViewAll$$
CREATE PROCEDURE QuickLaunchItemsViewAll()
BEGIN
    SELECT launchItemsId, itemName, image, status, extraDate, extra1, extra2 FROM tbl_QuickLaunchItems ORDER BY launchItemsId;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchItemsSelectedViewAll$$
CREATE PROCEDURE QuickLaunchItemsSelectedViewAll(p_branchId VARCHAR(50), p_selected BIT(1))
BEGIN
    SELECT launchItemsId, itemName, image, status FROM tbl_QuickLaunchItems
    WHERE (status <> 0) = (COALESCE(p_selected + 0, 1) <> 0)
    ORDER BY launchItemsId;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchItemsView$$
CREATE PROCEDURE QuickLaunchItemsView(p_launchItemsId VARCHAR(50))
BEGIN
    SELECT launchItemsId, itemName, image, status, extraDate, extra1, extra2 FROM tbl_QuickLaunchItems WHERE launchItemsId = p_launchItemsId;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchItemsDelete$$
CREATE PROCEDURE QuickLaunchItemsDelete(p_launchItemsId VARCHAR(50))
BEGIN
    DELETE FROM tbl_QuickLaunchItems WHERE launchItemsId = p_launchItemsId;
END$$

DROP PROCEDURE IF EXISTS QuickLaunchItemsMax$$
CREATE PROCEDURE QuickLaunchItemsMax()
BEGIN
    SELECT IFNULL(MAX(launchItemsId), 0) FROM tbl_QuickLaunchItems;
END$$

-- ---------------------------------------------------------------- settings (SettingsSP)
DROP PROCEDURE IF EXISTS SettingsAdd$$
CREATE PROCEDURE SettingsAdd(p_settingsId VARCHAR(50), p_branchId VARCHAR(50), p_budget BIT(1), p_payRoll BIT(1), p_tax BIT(1),
    p_multiCurrency BIT(1), p_billByBill BIT(1), p_interestCalculation BIT(1), p_discount BIT(1), p_freeQuantity BIT(1),
    p_automaticProductCodeGeneration BIT(1), p_barcodeGeneration BIT(1), p_maintainBatch BIT(1), p_expiryReminder VARCHAR(50),
    p_maintainGodown BIT(1), p_suffixPrefix BIT(1), p_lowStockReminderPopUp BIT(1), p_messageBox BIT(1), p_printer VARCHAR(50),
    p_stockCalculatingMethod VARCHAR(50), p_negativeStockStatus VARCHAR(50), p_purchaseReturnLimit INT, p_salesReturnLimit INT,
    p_extraDate DATETIME, p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Settings (branchId, budget, payRoll, tax, multiCurrency, billByBill, interestCalculation, discount,
        freeQuantity, automaticProductCodeGeneration, barcodeGeneration, maintainBatch, expiryReminder, maintainGodown,
        suffixPrefix, lowStockReminderPopUp, messageBox, printer, stockCalculatingMethod, negativeStockStatus,
        purchaseReturnLimit, salesReturnLimit, extraDate, extra1, extra2)
    VALUES (p_branchId, IFNULL(p_budget, b'0'), IFNULL(p_payRoll, b'0'), IFNULL(p_tax, b'0'), IFNULL(p_multiCurrency, b'0'),
        IFNULL(p_billByBill, b'0'), IFNULL(p_interestCalculation, b'0'), IFNULL(p_discount, b'0'), IFNULL(p_freeQuantity, b'0'),
        IFNULL(p_automaticProductCodeGeneration, b'0'), IFNULL(p_barcodeGeneration, b'0'), IFNULL(p_maintainBatch, b'0'),
        p_expiryReminder, IFNULL(p_maintainGodown, b'0'), IFNULL(p_suffixPrefix, b'0'), IFNULL(p_lowStockReminderPopUp, b'0'),
        IFNULL(p_messageBox, b'0'), p_printer, p_stockCalculatingMethod, p_negativeStockStatus, IFNULL(p_purchaseReturnLimit, 0),
        IFNULL(p_salesReturnLimit, 0), IFNULL(p_extraDate, NOW()), p_extra1, p_extra2);
END$$

DROP PROCEDURE IF EXISTS SettingsEdit$$
CREATE PROCEDURE SettingsEdit(p_settingsId VARCHAR(50), p_branchId VARCHAR(50), p_budget BIT(1), p_payRoll BIT(1), p_tax BIT(1),
    p_multiCurrency BIT(1), p_billByBill BIT(1), p_interestCalculation BIT(1), p_discount BIT(1), p_freeQuantity BIT(1),
    p_automaticProductCodeGeneration BIT(1), p_barcodeGeneration BIT(1), p_maintainBatch BIT(1), p_expiryReminder VARCHAR(50),
    p_maintainGodown BIT(1), p_suffixPrefix BIT(1), p_lowStockReminderPopUp BIT(1), p_messageBox BIT(1), p_printer VARCHAR(50),
    p_stockCalculatingMethod VARCHAR(50), p_negativeStockStatus VARCHAR(50), p_purchaseReturnLimit INT, p_salesReturnLimit INT,
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Settings SET branchId = p_branchId, budget = IFNULL(p_budget, b'0'), payRoll = IFNULL(p_payRoll, b'0'),
        tax = IFNULL(p_tax, b'0'), multiCurrency = IFNULL(p_multiCurrency, b'0'), billByBill = IFNULL(p_billByBill, b'0'),
        interestCalculation = IFNULL(p_interestCalculation, b'0'), discount = IFNULL(p_discount, b'0'),
        freeQuantity = IFNULL(p_freeQuantity, b'0'), automaticProductCodeGeneration = IFNULL(p_automaticProductCodeGeneration, b'0'),
        barcodeGeneration = IFNULL(p_barcodeGeneration, b'0'), maintainBatch = IFNULL(p_maintainBatch, b'0'),
        expiryReminder = p_expiryReminder, maintainGodown = IFNULL(p_maintainGodown, b'0'), suffixPrefix = IFNULL(p_suffixPrefix, b'0'),
        lowStockReminderPopUp = IFNULL(p_lowStockReminderPopUp, b'0'), messageBox = IFNULL(p_messageBox, b'0'), printer = p_printer,
        stockCalculatingMethod = p_stockCalculatingMethod, negativeStockStatus = p_negativeStockStatus,
        purchaseReturnLimit = IFNULL(p_purchaseReturnLimit, 0), salesReturnLimit = IFNULL(p_salesReturnLimit, 0),
        extra1 = p_extra1, extra2 = p_extra2
    WHERE settingsId = p_settingsId;
END$$

DROP PROCEDURE IF EXISTS SettingsViewAll$$
CREATE PROCEDURE SettingsViewAll()
BEGIN
    SELECT settingsId, branchId, budget, payRoll, tax, multiCurrency, billByBill, interestCalculation, discount,
           freeQuantity, automaticProductCodeGeneration, barcodeGeneration, maintainBatch, expiryReminder, maintainGodown,
           suffixPrefix, lowStockReminderPopUp, messageBox, printer, stockCalculatingMethod, negativeStockStatus,
           purchaseReturnLimit, salesReturnLimit, extraDate, extra1, extra2
    FROM tbl_Settings ORDER BY settingsId;
END$$

DROP PROCEDURE IF EXISTS SettingsView$$
CREATE PROCEDURE SettingsView(p_settingsId VARCHAR(50))
BEGIN
    SELECT settingsId, branchId, budget, payRoll, tax, multiCurrency, billByBill, interestCalculation, discount,
           freeQuantity, automaticProductCodeGeneration, barcodeGeneration, maintainBatch, expiryReminder, maintainGodown,
           suffixPrefix, lowStockReminderPopUp, messageBox, printer, stockCalculatingMethod, negativeStockStatus,
           purchaseReturnLimit, salesReturnLimit, extraDate, extra1, extra2
    FROM tbl_Settings WHERE settingsId = p_settingsId;
END$$

DROP PROCEDURE IF EXISTS SettingsDelete$$
CREATE PROCEDURE SettingsDelete(p_settingsId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Settings WHERE settingsId = p_settingsId;
END$$

DROP PROCEDURE IF EXISTS SettingsMax$$
CREATE PROCEDURE SettingsMax()
BEGIN
    SELECT IFNULL(MAX(settingsId), 0) FROM tbl_Settings;
END$$

-- One row: whether data already rests on a setting, which then stays as it is on the settings screen.
-- CurrencyExist: a currency besides the default; TaxExist: a tax; BillByBillExist: party balance rows;
-- Interest: interest parameters; Godown: a go-down.
DROP PROCEDURE IF EXISTS SettinsCheckReference$$
CREATE PROCEDURE SettinsCheckReference(p_branchId VARCHAR(50))
BEGIN
    SET @vt_currency = 0, @vt_tax = 0, @vt_bill = 0, @vt_interest = 0, @vt_godown = 0;
    SELECT COUNT(*) INTO @vt_currency FROM tbl_Currency WHERE isDefault = 0;
    IF EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_TaxMaster') THEN
        PREPARE vt_stmt FROM 'SELECT COUNT(*) INTO @vt_tax FROM tbl_TaxMaster'; EXECUTE vt_stmt; DEALLOCATE PREPARE vt_stmt;
    END IF;
    IF EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_PartyBalance') THEN
        PREPARE vt_stmt FROM 'SELECT COUNT(*) INTO @vt_bill FROM tbl_PartyBalance'; EXECUTE vt_stmt; DEALLOCATE PREPARE vt_stmt;
    END IF;
    IF EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_IntrestParameterSettings') THEN
        PREPARE vt_stmt FROM 'SELECT COUNT(*) INTO @vt_interest FROM tbl_IntrestParameterSettings'; EXECUTE vt_stmt; DEALLOCATE PREPARE vt_stmt;
    END IF;
    IF EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_Godown') THEN
        PREPARE vt_stmt FROM 'SELECT COUNT(*) INTO @vt_godown FROM tbl_Godown'; EXECUTE vt_stmt; DEALLOCATE PREPARE vt_stmt;
    END IF;
    SELECT IF(@vt_currency > 0, 'True', 'False') AS CurrencyExist, IF(@vt_tax > 0, 'True', 'False') AS TaxExist,
           IF(@vt_bill > 0, 'True', 'False') AS BillByBillExist, IF(@vt_interest > 0, 'True', 'False') AS Interest,
           IF(@vt_godown > 0, 'True', 'False') AS Godown;
END$$

DELIMITER ;
