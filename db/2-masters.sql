-- ValtaTra masters: tables and procedures of the master screens.
-- (PricingLevel written first, with the SQL Server stand-in's tests; the masters part owns this file.)

CREATE TABLE IF NOT EXISTS tbl_PricingLevel (
    pricingLevelId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    pricingLevelName VARCHAR(100),
    narration VARCHAR(500),
    branchId INT,
    extraDate DATETIME,
    extra1 VARCHAR(200),
    extra2 VARCHAR(200)
);

DELIMITER $$

DROP PROCEDURE IF EXISTS PricingLevelAdd$$
CREATE PROCEDURE PricingLevelAdd(p_pricingLevelName VARCHAR(100), p_narration VARCHAR(500), p_branchId VARCHAR(50),
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_PricingLevel (pricingLevelName, narration, branchId, extraDate, extra1, extra2)
    VALUES (p_pricingLevelName, p_narration, p_branchId, NOW(), p_extra1, p_extra2);
    SELECT LAST_INSERT_ID() AS pricingLevelId;
END$$

DROP PROCEDURE IF EXISTS PricingLevelEdit$$
CREATE PROCEDURE PricingLevelEdit(p_pricingLevelId VARCHAR(50), p_pricingLevelName VARCHAR(100), p_narration VARCHAR(500),
    p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_PricingLevel
    SET pricingLevelName = p_pricingLevelName, narration = p_narration, branchId = p_branchId,
        extraDate = NOW(), extra1 = p_extra1, extra2 = p_extra2
    WHERE pricingLevelId = p_pricingLevelId;
END$$

-- frmPriceList binds ValueMember "Pricing Level Id" and DisplayMember "Pricing Level Name".
DROP PROCEDURE IF EXISTS PricingLevelViewAll$$
CREATE PROCEDURE PricingLevelViewAll(p_branchId VARCHAR(50))
BEGIN
    SELECT pricingLevelId AS `Pricing Level Id`, pricingLevelName AS `Pricing Level Name`, narration AS `Narration`
    FROM tbl_PricingLevel WHERE branchId = p_branchId ORDER BY pricingLevelId;
END$$

DROP PROCEDURE IF EXISTS PricingLevelViewAllForSearch$$
CREATE PROCEDURE PricingLevelViewAllForSearch(p_startText VARCHAR(100), p_branchId VARCHAR(50))
BEGIN
    SELECT pricingLevelId AS `Pricing Level Id`, pricingLevelName AS `Pricing Level Name`, narration AS `Narration`
    FROM tbl_PricingLevel
    WHERE branchId = p_branchId AND pricingLevelName LIKE CONCAT(IFNULL(p_startText, ''), '%')
    ORDER BY pricingLevelName;
END$$

-- Read by index 0..6.
DROP PROCEDURE IF EXISTS PricingLevelView$$
CREATE PROCEDURE PricingLevelView(p_pricingLevelId VARCHAR(50))
BEGIN
    SELECT pricingLevelId, pricingLevelName, narration, branchId, extraDate, extra1, extra2
    FROM tbl_PricingLevel WHERE pricingLevelId = p_pricingLevelId;
END$$

DROP PROCEDURE IF EXISTS PricingLevelDelete$$
CREATE PROCEDURE PricingLevelDelete(p_pricingLevelId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    DELETE FROM tbl_PricingLevel WHERE pricingLevelId = p_pricingLevelId AND branchId = p_branchId;
END$$

DROP PROCEDURE IF EXISTS PricingLevelMax$$
CREATE PROCEDURE PricingLevelMax()
BEGIN
    SELECT IFNULL(MAX(pricingLevelId), 0) FROM tbl_PricingLevel;
END$$

-- The caller bool.Parses the scalar, so it is the text True or False.
DROP PROCEDURE IF EXISTS PricingLevelExistance$$
CREATE PROCEDURE PricingLevelExistance(p_pricingLevelName VARCHAR(100), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_PricingLevel WHERE pricingLevelName = p_pricingLevelName AND branchId = p_branchId),
              'True', 'False');
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Master tables (part 2). Ids are INT AUTO_INCREMENT; the C# sends them as text.
-- Flags are TINYINT(1) so the stand-in returns them as bool ("True"/"False" through ToString).
-- ---------------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS tbl_AccountLedger (
    ledgerId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ledgerName VARCHAR(200),
    groupId INT,
    billByBill TINYINT(1) NOT NULL DEFAULT 0,
    openingBalance DECIMAL(18,5) NOT NULL DEFAULT 0,
    crOrDr VARCHAR(10) NOT NULL DEFAULT 'Dr',
    narration VARCHAR(500) NOT NULL DEFAULT '',
    name VARCHAR(200) NOT NULL DEFAULT '',
    accountNo VARCHAR(100) NOT NULL DEFAULT '',
    address VARCHAR(500) NOT NULL DEFAULT '',
    phoneNo VARCHAR(100) NOT NULL DEFAULT '',
    faxNo VARCHAR(100) NOT NULL DEFAULT '',
    email VARCHAR(200) NOT NULL DEFAULT '',
    creditPeriod INT NOT NULL DEFAULT 0,
    creditLimit DECIMAL(18,5) NOT NULL DEFAULT 0,
    pricingLevelId VARCHAR(50) NOT NULL DEFAULT '',
    currencyId VARCHAR(50) NOT NULL DEFAULT '72',
    interestOrNot TINYINT(1) NOT NULL DEFAULT 0,
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT '',
    isDefault TINYINT(1) NOT NULL DEFAULT 0,
    marketId VARCHAR(50) NOT NULL DEFAULT ''
);

-- Ledgers the code looks up by name (AccountLedgerViewByName) or needs on a new company.
INSERT IGNORE INTO tbl_AccountLedger (ledgerId, ledgerName, groupId, isDefault) VALUES
 (1, 'Cash', 8, 1),
 (3, 'Sales Account', 12, 1),
 (4, 'Purchase Account', 13, 1),
 (5, 'Forex Gain/Loss', 17, 1),
 (6, 'Advance Payment', 10, 1),
 (7, 'P D C Payable', 3, 1),
 (8, 'P D C Receivable', 6, 1);

CREATE TABLE IF NOT EXISTS tbl_ProductGroup (
    groupId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    groupName VARCHAR(200),
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);
INSERT IGNORE INTO tbl_ProductGroup (groupId, groupName) VALUES (1, 'Primary');

CREATE TABLE IF NOT EXISTS tbl_Unit (
    unitId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    unitName VARCHAR(200),
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);
INSERT IGNORE INTO tbl_Unit (unitId, unitName) VALUES (1, 'Nos');

CREATE TABLE IF NOT EXISTS tbl_Brand (
    brandId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    brandName VARCHAR(200),
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);
INSERT IGNORE INTO tbl_Brand (brandId, brandName) VALUES (1, 'NA');

CREATE TABLE IF NOT EXISTS tbl_Godown (
    godownId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    godownName VARCHAR(200),
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);
INSERT IGNORE INTO tbl_Godown (godownId, godownName) VALUES (1, 'Primary');

CREATE TABLE IF NOT EXISTS tbl_Area (
    areaId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    areaName VARCHAR(200),
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_Product (
    productCode VARCHAR(100) NOT NULL PRIMARY KEY,
    productName VARCHAR(200),
    groupId INT NOT NULL DEFAULT 1,
    brandId VARCHAR(50) NOT NULL DEFAULT '',
    unitId INT NOT NULL DEFAULT 1,
    allowBatch TINYINT(1) NOT NULL DEFAULT 0,
    multipleUnit TINYINT(1) NOT NULL DEFAULT 0,
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_ProductDetails (
    productDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    productCode VARCHAR(100),
    branchId INT NOT NULL DEFAULT 1,
    purchaseRate DECIMAL(18,5) NOT NULL DEFAULT 0,
    salesRate DECIMAL(18,5) NOT NULL DEFAULT 0,
    mrp DECIMAL(18,5) NOT NULL DEFAULT 0,
    taxId INT NOT NULL DEFAULT 1,
    minimumStock DECIMAL(18,5) NOT NULL DEFAULT 0,
    maximunStock DECIMAL(18,5) NOT NULL DEFAULT 0,
    reorderLevel DECIMAL(18,5) NOT NULL DEFAULT 0,
    openingStock DECIMAL(18,5) NOT NULL DEFAULT 0,
    taxType VARCHAR(50) NOT NULL DEFAULT 'Exclusive',
    narration VARCHAR(500) NOT NULL DEFAULT '',
    allowBatch TINYINT(1) NOT NULL DEFAULT 0,
    bom TINYINT(1) NOT NULL DEFAULT 0,
    allowComponentSale TINYINT(1) NOT NULL DEFAULT 0,
    active TINYINT(1) NOT NULL DEFAULT 1,
    showReminder TINYINT(1) NOT NULL DEFAULT 0,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_UnitConversion (
    unitConversionId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    productCode VARCHAR(100),
    unitId INT,
    conversionRate DECIMAL(18,5) NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_Batch (
    batchId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    batchName VARCHAR(200),
    mfd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    expd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);
INSERT IGNORE INTO tbl_Batch (batchId, batchName) VALUES (1, 'NA');

CREATE TABLE IF NOT EXISTS tbl_TaxMaster (
    taxId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    taxName VARCHAR(200),
    applicableOn VARCHAR(50) NOT NULL DEFAULT 'Product',
    rate DECIMAL(18,5) NOT NULL DEFAULT 0,
    calculatingMode VARCHAR(50) NOT NULL DEFAULT 'Bill Amount',
    ledgerId VARCHAR(50) NOT NULL DEFAULT '',
    narration VARCHAR(500) NOT NULL DEFAULT '',
    isActive TINYINT(1) NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);
INSERT IGNORE INTO tbl_TaxMaster (taxId, taxName, applicableOn, rate) VALUES (1, 'NA', 'Product', 0);

CREATE TABLE IF NOT EXISTS tbl_TaxDetails (
    taxDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    taxId INT,
    selectedTaxId INT,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_CurrencyConversion (
    currecyConversionId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    date DATETIME,
    currencyId INT,
    rate DECIMAL(18,5) NOT NULL DEFAULT 1,
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);
-- The default currency's rate is 1 from the start.
INSERT IGNORE INTO tbl_CurrencyConversion (currecyConversionId, date, currencyId, rate) VALUES (1, '1900-01-01', 72, 1);

-- Bill-wise balances. Rows are written by the vouchers (payment, receipt, invoices, returns);
-- the table sits here with the party balance pop-up (frmPartyBalance) that lists them.
CREATE TABLE IF NOT EXISTS tbl_PartyBalance (
    partyBalanceId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    date DATETIME,
    ledgerId INT,
    voucherType VARCHAR(100),
    voucherNo VARCHAR(100),
    againstVoucherType VARCHAR(100) NOT NULL DEFAULT 'NA',
    againstVoucherNo VARCHAR(100) NOT NULL DEFAULT 'NA',
    referenceType VARCHAR(50),
    debit DECIMAL(18,5) NOT NULL DEFAULT 0,
    credit DECIMAL(18,5) NOT NULL DEFAULT 0,
    creditPeriod INT NOT NULL DEFAULT 0,
    currecyConversionId VARCHAR(50) NOT NULL DEFAULT '1',
    optional TINYINT(1) NOT NULL DEFAULT 0,
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

DELIMITER $$

-- ---------------------------------------------------------------- Account groups (AccountGroupSP)
-- tbl_AccountGroup and its fixed groups come from 0-core.sql; the forms read groupId.
DROP PROCEDURE IF EXISTS AccountGroupViewAll$$
CREATE PROCEDURE AccountGroupViewAll()
BEGIN
    SELECT accountGroupId AS groupId, accountGroupName, groupUnder, narration, nature
    FROM tbl_AccountGroup ORDER BY accountGroupName;
END$$

-- Read by position: 0 accountGroupName, then the rest of AccountGroupInfo's fields.
DROP PROCEDURE IF EXISTS AccountGroupView$$
CREATE PROCEDURE AccountGroupView(p_groupId VARCHAR(50))
BEGIN
    SELECT accountGroupName, accountGroupId AS groupId, groupUnder, narration, isDefault, nature, affectGrossProfit,
           extraDate, extra1, extra2
    FROM tbl_AccountGroup WHERE accountGroupId = p_groupId;
END$$

-- The group itself, then its parent, grand-parent ... up to the primary group (column 0 groupId).
DROP PROCEDURE IF EXISTS AccountLedgerGetGroupUnder$$
CREATE PROCEDURE AccountLedgerGetGroupUnder(p_groupId VARCHAR(50))
BEGIN
    WITH RECURSIVE up (groupId, groupUnder, lvl) AS (
        SELECT accountGroupId, groupUnder, 0 FROM tbl_AccountGroup WHERE accountGroupId = p_groupId
        UNION ALL
        SELECT g.accountGroupId, g.groupUnder, up.lvl + 1
        FROM tbl_AccountGroup g JOIN up ON g.accountGroupId = up.groupUnder
        WHERE up.groupUnder <> 0 AND up.lvl < 50
    )
    SELECT groupId FROM up ORDER BY lvl;
END$$

-- ---------------------------------------------------------------- Account ledgers (AccountLedgerSP)
DROP PROCEDURE IF EXISTS AccountLedgerAdd$$
CREATE PROCEDURE AccountLedgerAdd(p_ledgerName VARCHAR(200), p_groupId VARCHAR(50), p_affectInventory TINYINT(1),
    p_openingBalance DECIMAL(18,5), p_crOrDr VARCHAR(10), p_narration VARCHAR(500), p_name VARCHAR(200),
    p_accountNo VARCHAR(100), p_address VARCHAR(500), p_phoneNo VARCHAR(100), p_faxNo VARCHAR(100), p_email VARCHAR(200),
    p_creditPeriod INT, p_creditLimit DECIMAL(18,5), p_pricingLevelId VARCHAR(50), p_currencyId VARCHAR(50),
    p_interestOrNot TINYINT(1), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200),
    p_defaultt VARCHAR(10), p_marketId VARCHAR(50))
BEGIN
    INSERT INTO tbl_AccountLedger (ledgerName, groupId, billByBill, openingBalance, crOrDr, narration, name, accountNo,
        address, phoneNo, faxNo, email, creditPeriod, creditLimit, pricingLevelId, currencyId, interestOrNot, branchId,
        extraDate, extra1, extra2, isDefault, marketId)
    VALUES (p_ledgerName, p_groupId, IFNULL(p_affectInventory, 0), IFNULL(p_openingBalance, 0), IFNULL(p_crOrDr, 'Dr'),
        IFNULL(p_narration, ''), IFNULL(p_name, ''), IFNULL(p_accountNo, ''), IFNULL(p_address, ''), IFNULL(p_phoneNo, ''),
        IFNULL(p_faxNo, ''), IFNULL(p_email, ''), IFNULL(p_creditPeriod, 0), IFNULL(p_creditLimit, 0),
        IFNULL(p_pricingLevelId, ''), IFNULL(p_currencyId, '72'), IFNULL(p_interestOrNot, 0), IFNULL(p_branchId, 1), NOW(),
        IFNULL(p_extra1, ''), IFNULL(p_extra2, ''), IF(p_defaultt IN ('True', '1'), 1, 0), IFNULL(p_marketId, ''));
    SELECT LAST_INSERT_ID() AS ledgerId;
END$$

DROP PROCEDURE IF EXISTS AccountLedgerEdit$$
CREATE PROCEDURE AccountLedgerEdit(p_ledgerId VARCHAR(50), p_ledgerName VARCHAR(200), p_groupId VARCHAR(50),
    p_affectInventory TINYINT(1), p_openingBalance DECIMAL(18,5), p_crOrDr VARCHAR(10), p_narration VARCHAR(500),
    p_name VARCHAR(200), p_accountNo VARCHAR(100), p_address VARCHAR(500), p_phoneNo VARCHAR(100), p_faxNo VARCHAR(100),
    p_email VARCHAR(200), p_creditPeriod INT, p_creditLimit DECIMAL(18,5), p_pricingLevelId VARCHAR(50),
    p_currencyId VARCHAR(50), p_interestOrNot TINYINT(1), p_branchId VARCHAR(50), p_extra1 VARCHAR(200),
    p_extra2 VARCHAR(200), p_marketId VARCHAR(50))
BEGIN
    UPDATE tbl_AccountLedger SET ledgerName = p_ledgerName, groupId = p_groupId, billByBill = IFNULL(p_affectInventory, 0),
        openingBalance = IFNULL(p_openingBalance, 0), crOrDr = IFNULL(p_crOrDr, 'Dr'), narration = IFNULL(p_narration, ''),
        name = IFNULL(p_name, ''), accountNo = IFNULL(p_accountNo, ''), address = IFNULL(p_address, ''),
        phoneNo = IFNULL(p_phoneNo, ''), faxNo = IFNULL(p_faxNo, ''), email = IFNULL(p_email, ''),
        creditPeriod = IFNULL(p_creditPeriod, 0), creditLimit = IFNULL(p_creditLimit, 0),
        pricingLevelId = IFNULL(p_pricingLevelId, ''), currencyId = IFNULL(p_currencyId, '72'),
        interestOrNot = IFNULL(p_interestOrNot, 0), branchId = IFNULL(p_branchId, branchId), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, ''), marketId = IFNULL(p_marketId, '')
    WHERE ledgerId = p_ledgerId;
END$$

DROP PROCEDURE IF EXISTS AccountLedgerViewAll$$
CREATE PROCEDURE AccountLedgerViewAll(p_branchId VARCHAR(50))
BEGIN
    SELECT ledgerId, ledgerName, groupId FROM tbl_AccountLedger ORDER BY ledgerName;
END$$

-- Register of frmAccountLedger: groupId "0" = all groups.
DROP PROCEDURE IF EXISTS AccountLedgerViewAllByCondition$$
CREATE PROCEDURE AccountLedgerViewAllByCondition(p_branchId VARCHAR(50), p_groupId VARCHAR(50), p_startText VARCHAR(200))
BEGIN
    SELECT l.ledgerId, l.ledgerName, g.accountGroupName, l.groupId
    FROM tbl_AccountLedger l LEFT JOIN tbl_AccountGroup g ON g.accountGroupId = l.groupId
    WHERE (IFNULL(p_groupId, '0') IN ('0', '') OR l.groupId = p_groupId)
      AND l.ledgerName LIKE CONCAT(IFNULL(p_startText, ''), '%')
    ORDER BY l.ledgerName;
END$$

-- Read by position 0..23 (AccountLedgerInfo).
DROP PROCEDURE IF EXISTS AccountLedgerView$$
CREATE PROCEDURE AccountLedgerView(p_ledgerId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT ledgerId, ledgerName, groupId, billByBill, openingBalance, crOrDr, narration, name, accountNo, address,
           phoneNo, faxNo, email, creditPeriod, creditLimit, pricingLevelId, currencyId, interestOrNot, branchId,
           extraDate, extra1, extra2, isDefault, marketId
    FROM tbl_AccountLedger WHERE ledgerId = p_ledgerId;
END$$

DROP PROCEDURE IF EXISTS AccountLedgerViewByName$$
CREATE PROCEDURE AccountLedgerViewByName(p_ledgerName VARCHAR(200), p_branchId VARCHAR(50))
BEGIN
    SELECT ledgerId, ledgerName, groupId, billByBill, openingBalance, crOrDr, narration, name, accountNo, address,
           phoneNo, faxNo, email, creditPeriod, creditLimit, pricingLevelId, currencyId, interestOrNot, branchId,
           extraDate, extra1, extra2, isDefault, marketId
    FROM tbl_AccountLedger WHERE ledgerName = p_ledgerName ORDER BY ledgerId LIMIT 1;
END$$

-- Default ledgers stay.
DROP PROCEDURE IF EXISTS AccountLedgerDelete$$
CREATE PROCEDURE AccountLedgerDelete(p_ledgerId VARCHAR(50))
BEGIN
    DELETE FROM tbl_AccountLedger WHERE ledgerId = p_ledgerId AND isDefault = 0;
END$$

DROP PROCEDURE IF EXISTS AccountLedgerMax$$
CREATE PROCEDURE AccountLedgerMax()
BEGIN
    SELECT IFNULL(MAX(ledgerId), 0) FROM tbl_AccountLedger;
END$$

DROP PROCEDURE IF EXISTS AccountLedgerCheckExistanceOfName$$
CREATE PROCEDURE AccountLedgerCheckExistanceOfName(p_ledgerName VARCHAR(200), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE ledgerName = p_ledgerName), 'True', 'False');
END$$

-- A ledger is referenced when it is a default ledger or has postings or bills.
DROP PROCEDURE IF EXISTS LedgerReferenceCheck$$
CREATE PROCEDURE LedgerReferenceCheck(p_ledgerId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE ledgerId = p_ledgerId AND isDefault = 1)
           OR EXISTS (SELECT 1 FROM tbl_LedgerPosting WHERE ledgerId = p_ledgerId)
           OR EXISTS (SELECT 1 FROM tbl_PartyBalance WHERE ledgerId = p_ledgerId), 'True', 'False');
END$$

-- True when a ledger stands under the group, so the group cannot be removed.
DROP PROCEDURE IF EXISTS AccountLEdgerCheckReference$$
CREATE PROCEDURE AccountLEdgerCheckReference(p_groupId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE groupId = p_groupId)
           OR EXISTS (SELECT 1 FROM tbl_AccountGroup WHERE groupUnder = p_groupId), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetByGroup$$
CREATE PROCEDURE AccountLedgerGetByGroup(p_groupId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT ledgerId, ledgerName FROM tbl_AccountLedger WHERE groupId = p_groupId ORDER BY ledgerName;
END$$

-- Parties: Sundry Debtors (28) and Sundry Creditors (29).
DROP PROCEDURE IF EXISTS AccountLedgerGetParty$$
CREATE PROCEDURE AccountLedgerGetParty(p_branchId VARCHAR(50))
BEGIN
    SELECT ledgerId, ledgerName FROM tbl_AccountLedger WHERE groupId IN (28, 29) ORDER BY ledgerName;
END$$

DROP PROCEDURE IF EXISTS PartyandInterestCheck$$
CREATE PROCEDURE PartyandInterestCheck(p_ledgerId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE ledgerId = p_ledgerId AND groupId IN (28, 29)
                      AND interestOrNot = 1), 'True', 'False');
END$$

-- Ledgers with their balance (opening balance plus postings up to now), for the combos that
-- show ledgerName with its balance: columns ledgerId, ledgerName, balance ("120.00Dr").
DROP PROCEDURE IF EXISTS AccountLedgerWithBalanceList$$
CREATE PROCEDURE AccountLedgerWithBalanceList(p_branchId VARCHAR(50), p_where VARCHAR(20), p_groupId VARCHAR(50))
BEGIN
    SELECT l.ledgerId, l.ledgerName,
           CONCAT(FORMAT(ABS(b.amount), 2, 'en_US'), IF(b.amount < 0, 'Cr', 'Dr')) AS balance, l.groupId
    FROM tbl_AccountLedger l
    JOIN (SELECT l2.ledgerId,
                 IF(l2.crOrDr = 'Cr', -l2.openingBalance, l2.openingBalance)
                 + IFNULL((SELECT SUM(p.debit - p.credit) FROM tbl_LedgerPosting p WHERE p.ledgerId = l2.ledgerId), 0) AS amount
          FROM tbl_AccountLedger l2) b ON b.ledgerId = l.ledgerId
    WHERE (p_where = 'all')
       OR (p_where = 'bank' AND l.groupId IN (5, 22, 27))
       OR (p_where = 'cashbank' AND l.groupId IN (5, 8, 22, 27))
       OR (p_where = 'cashbankparty' AND l.groupId IN (5, 8, 22, 27, 28, 29))
       OR (p_where = 'party' AND l.groupId IN (28, 29))
       OR (p_where = 'interest' AND l.interestOrNot = 1)
       OR (p_where = 'expense' AND l.groupId IN (15, 17))
       OR (p_where = 'group' AND l.groupId = p_groupId)
       OR (p_where = 'income' AND l.groupId IN (14, 16))
    ORDER BY l.ledgerName;
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetAllWithBalance$$
CREATE PROCEDURE AccountLedgerGetAllWithBalance(p_branchId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'all', NULL);
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetBankWithBalance$$
CREATE PROCEDURE AccountLedgerGetBankWithBalance(p_branchId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'bank', NULL);
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetCashBankWithBalance$$
CREATE PROCEDURE AccountLedgerGetCashBankWithBalance(p_branchId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'cashbank', NULL);
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetBankCashPartyWithBalance$$
CREATE PROCEDURE AccountLedgerGetBankCashPartyWithBalance(p_branchId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'cashbankparty', NULL);
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetByDebtorAndCreditorWithBalance$$
CREATE PROCEDURE AccountLedgerGetByDebtorAndCreditorWithBalance(p_branchId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'party', NULL);
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetInterestEnabledWithBalance$$
CREATE PROCEDURE AccountLedgerGetInterestEnabledWithBalance(p_branchId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'interest', NULL);
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetUnderExpenseWithBalance$$
CREATE PROCEDURE AccountLedgerGetUnderExpenseWithBalance(p_branchId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'expense', NULL);
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetWithBalanceByGroupId$$
CREATE PROCEDURE AccountLedgerGetWithBalanceByGroupId(p_branchId VARCHAR(50), p_groupId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'group', p_groupId);
END$$

DROP PROCEDURE IF EXISTS AccountLedgerGetByGroupWithBalance$$
CREATE PROCEDURE AccountLedgerGetByGroupWithBalance(p_groupId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    CALL AccountLedgerWithBalanceList(p_branchId, 'group', p_groupId);
END$$

-- Interest is paid to an expense ledger (payable) or received to an income ledger.
DROP PROCEDURE IF EXISTS AccountLedgerGetInterestPaidToOrReceivedTo$$
CREATE PROCEDURE AccountLedgerGetInterestPaidToOrReceivedTo(p_branchId VARCHAR(50), p_payable TINYINT(1))
BEGIN
    IF IFNULL(p_payable, 0) = 1 THEN
        CALL AccountLedgerWithBalanceList(p_branchId, 'expense', NULL);
    ELSE
        CALL AccountLedgerWithBalanceList(p_branchId, 'income', NULL);
    END IF;
END$$

-- ---------------------------------------------------------------- Simple masters (Unit/Brand/Godown/Area/ProductGroup SP)
DROP PROCEDURE IF EXISTS UnitAdd$$
CREATE PROCEDURE UnitAdd(p_unitName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Unit (unitName, narration, branchId, extraDate, extra1, extra2)
    VALUES (p_unitName, IFNULL(p_narration, ''), IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS unitId;
END$$
DROP PROCEDURE IF EXISTS UnitEdit$$
CREATE PROCEDURE UnitEdit(p_unitId VARCHAR(50), p_unitName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Unit SET unitName = p_unitName, narration = IFNULL(p_narration, ''), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '') WHERE unitId = p_unitId;
END$$
-- Units are shared by all branches (products are).
DROP PROCEDURE IF EXISTS UnitViewAll$$
CREATE PROCEDURE UnitViewAll(p_branchId VARCHAR(50))
BEGIN
    SELECT unitId, unitName, narration FROM tbl_Unit ORDER BY unitName;
END$$
DROP PROCEDURE IF EXISTS UnitView$$
CREATE PROCEDURE UnitView(p_unitId VARCHAR(50))
BEGIN
    SELECT unitId, unitName, narration, branchId, extraDate, extra1, extra2 FROM tbl_Unit WHERE unitId = p_unitId;
END$$
DROP PROCEDURE IF EXISTS UnitDelete$$
CREATE PROCEDURE UnitDelete(p_unitId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Unit WHERE unitId = p_unitId AND unitId <> 1;
END$$
DROP PROCEDURE IF EXISTS UnitExistance$$
CREATE PROCEDURE UnitExistance(p_unitName VARCHAR(200), p_unitId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_Unit WHERE unitName = p_unitName AND unitId <> IFNULL(NULLIF(p_unitId, ''), 0)), 'True', 'False');
END$$
DROP PROCEDURE IF EXISTS UnitReferenceCheck$$
CREATE PROCEDURE UnitReferenceCheck(p_unitId VARCHAR(50))
BEGIN
    SELECT IF(p_unitId = '1' OR EXISTS (SELECT 1 FROM tbl_Product WHERE unitId = p_unitId)
           OR EXISTS (SELECT 1 FROM tbl_UnitConversion WHERE unitId = p_unitId), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS BrandAdd$$
CREATE PROCEDURE BrandAdd(p_brandName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Brand (brandName, narration, branchId, extraDate, extra1, extra2)
    VALUES (p_brandName, IFNULL(p_narration, ''), IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS brandId;
END$$
DROP PROCEDURE IF EXISTS BrandEdit$$
CREATE PROCEDURE BrandEdit(p_brandId VARCHAR(50), p_brandName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Brand SET brandName = p_brandName, narration = IFNULL(p_narration, ''), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '') WHERE brandId = p_brandId;
END$$
DROP PROCEDURE IF EXISTS BrandViewAll$$
CREATE PROCEDURE BrandViewAll(p_branchId VARCHAR(50))
BEGIN
    SELECT brandId, brandName, narration FROM tbl_Brand ORDER BY brandName;
END$$
DROP PROCEDURE IF EXISTS BrandView$$
CREATE PROCEDURE BrandView(p_brandId VARCHAR(50))
BEGIN
    SELECT brandId, brandName, narration, branchId, extraDate, extra1, extra2 FROM tbl_Brand WHERE brandId = p_brandId;
END$$
DROP PROCEDURE IF EXISTS BrandDelete$$
CREATE PROCEDURE BrandDelete(p_brandId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Brand WHERE brandId = p_brandId AND brandId <> 1;
END$$
DROP PROCEDURE IF EXISTS BrandExistance$$
CREATE PROCEDURE BrandExistance(p_brandName VARCHAR(200), p_brandId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_Brand WHERE brandName = p_brandName AND brandId <> IFNULL(NULLIF(p_brandId, ''), 0)), 'True', 'False');
END$$
DROP PROCEDURE IF EXISTS BrandReferenceCheck$$
CREATE PROCEDURE BrandReferenceCheck(p_brandId VARCHAR(50))
BEGIN
    SELECT IF(p_brandId = '1' OR EXISTS (SELECT 1 FROM tbl_Product WHERE brandId = p_brandId), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS GodownAdd$$
CREATE PROCEDURE GodownAdd(p_godownName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Godown (godownName, narration, branchId, extraDate, extra1, extra2)
    VALUES (p_godownName, IFNULL(p_narration, ''), IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS godownId;
END$$
DROP PROCEDURE IF EXISTS GodownEdit$$
CREATE PROCEDURE GodownEdit(p_godownId VARCHAR(50), p_godownName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Godown SET godownName = p_godownName, narration = IFNULL(p_narration, ''), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '') WHERE godownId = p_godownId;
END$$
-- Go-downs belong to a branch; the Primary go-down (1) serves every branch.
DROP PROCEDURE IF EXISTS GodownViewAll$$
CREATE PROCEDURE GodownViewAll(p_branchId VARCHAR(50))
BEGIN
    SELECT godownId, godownName, narration FROM tbl_Godown WHERE godownId = 1 OR branchId = p_branchId ORDER BY godownName;
END$$
DROP PROCEDURE IF EXISTS GodownView$$
CREATE PROCEDURE GodownView(p_godownId VARCHAR(50))
BEGIN
    SELECT godownId, godownName, narration, branchId, extraDate, extra1, extra2 FROM tbl_Godown WHERE godownId = p_godownId;
END$$
DROP PROCEDURE IF EXISTS GodownDelete$$
CREATE PROCEDURE GodownDelete(p_godownId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Godown WHERE godownId = p_godownId AND godownId <> 1;
END$$
DROP PROCEDURE IF EXISTS GodownExistance$$
CREATE PROCEDURE GodownExistance(p_godownName VARCHAR(200), p_godownId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_Godown WHERE godownName = p_godownName AND (godownId = 1 OR branchId = p_branchId)
                      AND godownId <> IFNULL(NULLIF(p_godownId, ''), 0)), 'True', 'False');
END$$
DROP PROCEDURE IF EXISTS GodownReferenceCheck$$
CREATE PROCEDURE GodownReferenceCheck(p_godownId VARCHAR(50))
BEGIN
    SELECT IF(p_godownId = '1' OR EXISTS (SELECT 1 FROM tbl_StockPosting WHERE godownId = p_godownId), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS AreaAdd$$
CREATE PROCEDURE AreaAdd(p_areaName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Area (areaName, narration, branchId, extraDate, extra1, extra2)
    VALUES (p_areaName, IFNULL(p_narration, ''), IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS areaId;
END$$
DROP PROCEDURE IF EXISTS AreaEdit$$
CREATE PROCEDURE AreaEdit(p_areaId VARCHAR(50), p_areaName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Area SET areaName = p_areaName, narration = IFNULL(p_narration, ''), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '') WHERE areaId = p_areaId;
END$$
DROP PROCEDURE IF EXISTS AreaViewAll$$
CREATE PROCEDURE AreaViewAll(p_branchId VARCHAR(50))
BEGIN
    SELECT areaId, areaName, narration FROM tbl_Area WHERE branchId = p_branchId ORDER BY areaName;
END$$
DROP PROCEDURE IF EXISTS AreaView$$
CREATE PROCEDURE AreaView(p_areaId VARCHAR(50))
BEGIN
    SELECT areaId, areaName, narration, branchId, extraDate, extra1, extra2 FROM tbl_Area WHERE areaId = p_areaId;
END$$
DROP PROCEDURE IF EXISTS AreaDelete$$
CREATE PROCEDURE AreaDelete(p_areaId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Area WHERE areaId = p_areaId;
END$$
DROP PROCEDURE IF EXISTS AreaExistance$$
CREATE PROCEDURE AreaExistance(p_areaName VARCHAR(200), p_areaId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_Area WHERE areaName = p_areaName AND branchId = p_branchId
                      AND areaId <> IFNULL(NULLIF(p_areaId, ''), 0)), 'True', 'False');
END$$
-- A party assigned to the area (its marketId) refers to it.
DROP PROCEDURE IF EXISTS AreaReferenceCheck$$
CREATE PROCEDURE AreaReferenceCheck(p_areaId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE marketId = p_areaId), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS ProductGroupAdd$$
CREATE PROCEDURE ProductGroupAdd(p_groupName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_ProductGroup (groupName, narration, branchId, extraDate, extra1, extra2)
    VALUES (p_groupName, IFNULL(p_narration, ''), IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS groupId;
END$$
DROP PROCEDURE IF EXISTS ProductGroupEdit$$
CREATE PROCEDURE ProductGroupEdit(p_groupId VARCHAR(50), p_groupName VARCHAR(200), p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_ProductGroup SET groupName = p_groupName, narration = IFNULL(p_narration, ''), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '') WHERE groupId = p_groupId;
END$$
DROP PROCEDURE IF EXISTS ProductGroupViewAll$$
CREATE PROCEDURE ProductGroupViewAll()
BEGIN
    SELECT groupId, groupName, narration FROM tbl_ProductGroup ORDER BY groupId;
END$$
DROP PROCEDURE IF EXISTS ProductGroupView$$
CREATE PROCEDURE ProductGroupView(p_groupId VARCHAR(50))
BEGIN
    SELECT groupId, groupName, narration, branchId, extraDate, extra1, extra2 FROM tbl_ProductGroup WHERE groupId = p_groupId;
END$$
DROP PROCEDURE IF EXISTS ProductGroupDelete$$
CREATE PROCEDURE ProductGroupDelete(p_groupId VARCHAR(50))
BEGIN
    DELETE FROM tbl_ProductGroup WHERE groupId = p_groupId AND groupId <> 1;
END$$
DROP PROCEDURE IF EXISTS ProductGroupExistance$$
CREATE PROCEDURE ProductGroupExistance(p_groupName VARCHAR(200), p_groupId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_ProductGroup WHERE groupName = p_groupName AND groupId <> IFNULL(NULLIF(p_groupId, ''), 0)), 'True', 'False');
END$$
DROP PROCEDURE IF EXISTS ProductGroupReferenceCheck$$
CREATE PROCEDURE ProductGroupReferenceCheck(p_groupId VARCHAR(50))
BEGIN
    SELECT IF(p_groupId = '1' OR EXISTS (SELECT 1 FROM tbl_Product WHERE groupId = p_groupId), 'True', 'False');
END$$

DELIMITER ;
