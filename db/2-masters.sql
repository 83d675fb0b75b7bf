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
INSERT IGNORE INTO tbl_PricingLevel (pricingLevelId, pricingLevelName, narration, branchId) VALUES (1, 'NA', '', 1);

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
    SELECT CAST(pricingLevelId AS CHAR) AS `Pricing Level Id`, pricingLevelName AS `Pricing Level Name`, narration AS `Narration`
    FROM tbl_PricingLevel WHERE branchId = p_branchId ORDER BY pricingLevelId;
END$$

DROP PROCEDURE IF EXISTS PricingLevelViewAllForSearch$$
CREATE PROCEDURE PricingLevelViewAllForSearch(p_startText VARCHAR(100), p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(pricingLevelId AS CHAR) AS `Pricing Level Id`, pricingLevelName AS `Pricing Level Name`, narration AS `Narration`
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
-- Lists that fill combos and grids return ids as text: the forms set SelectedValue and cell
-- values from strings (the ids travel as VarChar everywhere), which match text values only.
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
    pricingLevelId VARCHAR(50) NOT NULL DEFAULT '1',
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
 (3, 'Sales Account', 25, 1),
 (4, 'Purchase Account', 23, 1),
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
    calculatingMode VARCHAR(50) NOT NULL DEFAULT 'Product',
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
    SELECT CAST(accountGroupId AS CHAR) AS groupId, accountGroupName, CAST(groupUnder AS CHAR) AS groupUnder, narration, nature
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
        IFNULL(NULLIF(p_pricingLevelId, ''), '1'), IFNULL(p_currencyId, '72'), IFNULL(p_interestOrNot, 0), IFNULL(p_branchId, 1), NOW(),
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
        pricingLevelId = IFNULL(NULLIF(p_pricingLevelId, ''), '1'), currencyId = IFNULL(p_currencyId, '72'),
        interestOrNot = IFNULL(p_interestOrNot, 0), branchId = IFNULL(p_branchId, branchId), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, ''), marketId = IFNULL(p_marketId, '')
    WHERE ledgerId = p_ledgerId;
END$$

DROP PROCEDURE IF EXISTS AccountLedgerViewAll$$
CREATE PROCEDURE AccountLedgerViewAll(p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(ledgerId AS CHAR) AS ledgerId, ledgerName, CAST(groupId AS CHAR) AS groupId FROM tbl_AccountLedger ORDER BY ledgerName;
END$$

-- Register of frmAccountLedger: groupId "0" = all groups.
DROP PROCEDURE IF EXISTS AccountLedgerViewAllByCondition$$
CREATE PROCEDURE AccountLedgerViewAllByCondition(p_branchId VARCHAR(50), p_groupId VARCHAR(50), p_startText VARCHAR(200))
BEGIN
    SELECT CAST(l.ledgerId AS CHAR) AS ledgerId, l.ledgerName, g.accountGroupName, CAST(l.groupId AS CHAR) AS groupId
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

-- The caller treats any row as "exists": a row only when the name is taken.
DROP PROCEDURE IF EXISTS AccountLedgerCheckExistanceOfName$$
CREATE PROCEDURE AccountLedgerCheckExistanceOfName(p_ledgerName VARCHAR(200), p_branchId VARCHAR(50))
BEGIN
    SELECT ledgerId FROM tbl_AccountLedger WHERE ledgerName = p_ledgerName LIMIT 1;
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
    SELECT CAST(ledgerId AS CHAR) AS ledgerId, ledgerName FROM tbl_AccountLedger WHERE groupId = p_groupId ORDER BY ledgerName;
END$$

-- 1 when group p_groupId is one of the groups p_roots ('28,29') or stands under one of them at any depth.
DROP FUNCTION IF EXISTS fn_GroupUnder$$
CREATE FUNCTION fn_GroupUnder(p_groupId INT, p_roots VARCHAR(100)) RETURNS TINYINT(1) READS SQL DATA
RETURN (WITH RECURSIVE up AS (SELECT p_groupId AS id UNION SELECT g.groupUnder FROM tbl_AccountGroup g JOIN up ON g.accountGroupId = up.id)
        SELECT COUNT(*) > 0 FROM up WHERE FIND_IN_SET(id, p_roots))$$

-- Parties: ledgers under Sundry Debtors (28) and Sundry Creditors (29), their sub-groups included.
DROP PROCEDURE IF EXISTS AccountLedgerGetParty$$
CREATE PROCEDURE AccountLedgerGetParty(p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(l.ledgerId AS CHAR) AS ledgerId, l.ledgerName, l.marketId, IFNULL(a.areaName, '') AS areaName
    FROM tbl_AccountLedger l LEFT JOIN tbl_Area a ON a.areaId = l.marketId
    WHERE fn_GroupUnder(l.groupId, '28,29') ORDER BY l.ledgerName;
END$$

DROP PROCEDURE IF EXISTS PartyandInterestCheck$$
CREATE PROCEDURE PartyandInterestCheck(p_ledgerId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE ledgerId = p_ledgerId AND fn_GroupUnder(groupId, '28,29')
                      AND interestOrNot = 1), 'True', 'False');
END$$

-- Ledgers with their balance (opening balance plus postings up to now), for the combos that
-- show ledgerName with its balance: columns ledgerId, ledgerName, balance ("120.00Dr").
DROP PROCEDURE IF EXISTS AccountLedgerWithBalanceList$$
CREATE PROCEDURE AccountLedgerWithBalanceList(p_branchId VARCHAR(50), p_where VARCHAR(20), p_groupId VARCHAR(50))
BEGIN
    SELECT CAST(l.ledgerId AS CHAR) AS ledgerId, l.ledgerName,
           CONCAT(FORMAT(ABS(b.amount), 2, 'en_US'), IF(b.amount < 0, 'Cr', 'Dr')) AS balance, CAST(l.groupId AS CHAR) AS groupId
    FROM tbl_AccountLedger l
    JOIN (SELECT l2.ledgerId,
                 IF(l2.crOrDr = 'Cr', -l2.openingBalance, l2.openingBalance)
                 + IFNULL((SELECT SUM(p.debit - p.credit) FROM tbl_LedgerPosting p WHERE p.ledgerId = l2.ledgerId), 0) AS amount
          FROM tbl_AccountLedger l2) b ON b.ledgerId = l.ledgerId
    WHERE (p_where = 'all')
       OR (p_where = 'bank' AND fn_GroupUnder(l.groupId, '5,22,27'))
       OR (p_where = 'cashbank' AND fn_GroupUnder(l.groupId, '5,8,22,27'))
       OR (p_where = 'cashbankparty' AND fn_GroupUnder(l.groupId, '5,8,22,27,28,29'))
       OR (p_where = 'party' AND fn_GroupUnder(l.groupId, '28,29'))
       OR (p_where = 'interest' AND l.interestOrNot = 1)
       OR (p_where = 'expense' AND fn_GroupUnder(l.groupId, '15,17'))
       OR (p_where = 'group' AND l.groupId = p_groupId)
       OR (p_where = 'income' AND fn_GroupUnder(l.groupId, '14,16'))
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
    SELECT CAST(unitId AS CHAR) AS unitId, unitName, narration FROM tbl_Unit ORDER BY unitName;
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
    SELECT CAST(brandId AS CHAR) AS brandId, brandName, narration FROM tbl_Brand ORDER BY brandName;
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
    SELECT CAST(godownId AS CHAR) AS godownId, godownName, narration FROM tbl_Godown WHERE godownId = 1 OR branchId = p_branchId ORDER BY godownName;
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
    SELECT CAST(areaId AS CHAR) AS areaId, areaName, narration FROM tbl_Area WHERE branchId = p_branchId ORDER BY areaName;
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
    SELECT CAST(groupId AS CHAR) AS groupId, groupName, narration FROM tbl_ProductGroup ORDER BY groupId;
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

DELIMITER $$

-- ---------------------------------------------------------------- Products (ProductSP, ProductDetailsSP)
DROP PROCEDURE IF EXISTS ProductAdd$$
CREATE PROCEDURE ProductAdd(p_productCode VARCHAR(100), p_productName VARCHAR(200), p_groupId VARCHAR(50), p_brandId VARCHAR(50),
    p_unitId VARCHAR(50), p_allowBatch TINYINT(1), p_multipleUnit TINYINT(1), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Product (productCode, productName, groupId, brandId, unitId, allowBatch, multipleUnit, branchId, extraDate, extra1, extra2)
    VALUES (p_productCode, p_productName, p_groupId, IFNULL(p_brandId, ''), p_unitId, IFNULL(p_allowBatch, 0), IFNULL(p_multipleUnit, 0),
        IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    -- The product's own unit converts at 1.
    INSERT INTO tbl_UnitConversion (productCode, unitId, conversionRate) VALUES (p_productCode, p_unitId, 1);
END$$

DROP PROCEDURE IF EXISTS ProductEdit$$
CREATE PROCEDURE ProductEdit(p_productCode VARCHAR(100), p_productName VARCHAR(200), p_groupId VARCHAR(50), p_brandId VARCHAR(50),
    p_unitId VARCHAR(50), p_allowBatch TINYINT(1), p_branchId VARCHAR(50), p_multipleUnit TINYINT(1), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    DECLARE v_oldUnit INT;
    SELECT unitId INTO v_oldUnit FROM tbl_Product WHERE productCode = p_productCode;
    UPDATE tbl_Product SET productName = p_productName, groupId = p_groupId, brandId = IFNULL(p_brandId, ''), unitId = p_unitId,
        allowBatch = IFNULL(p_allowBatch, 0), multipleUnit = IFNULL(p_multipleUnit, 0), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE productCode = p_productCode;
    UPDATE tbl_UnitConversion SET unitId = p_unitId WHERE productCode = p_productCode AND unitId = v_oldUnit AND conversionRate = 1;
END$$

DROP PROCEDURE IF EXISTS ProductViewAll$$
CREATE PROCEDURE ProductViewAll()
BEGIN
    SELECT productCode, productName, CAST(groupId AS CHAR) AS groupId, CAST(unitId AS CHAR) AS unitId FROM tbl_Product ORDER BY productName;
END$$

DROP PROCEDURE IF EXISTS ProductViewAllByBranch$$
CREATE PROCEDURE ProductViewAllByBranch(p_branchId VARCHAR(50))
BEGIN
    SELECT p.productCode, p.productName, CAST(p.groupId AS CHAR) AS groupId, CAST(p.unitId AS CHAR) AS unitId
    FROM tbl_Product p JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId
    ORDER BY p.productName;
END$$

DROP PROCEDURE IF EXISTS ProductViewAllActive$$
CREATE PROCEDURE ProductViewAllActive()
BEGIN
    SELECT DISTINCT p.productCode, p.productName
    FROM tbl_Product p JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.active = 1
    ORDER BY p.productName;
END$$

DROP PROCEDURE IF EXISTS ProductViewAllActiveByGroupId$$
CREATE PROCEDURE ProductViewAllActiveByGroupId(p_groupId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT p.productCode, p.productName
    FROM tbl_Product p JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId AND d.active = 1
    WHERE (IFNULL(p_groupId, '0') IN ('0', '') OR p.groupId = p_groupId)
    ORDER BY p.productName;
END$$

DROP PROCEDURE IF EXISTS ProductViewAllWithOutBOM$$
CREATE PROCEDURE ProductViewAllWithOutBOM(p_branchId VARCHAR(50))
BEGIN
    SELECT p.productCode, p.productName
    FROM tbl_Product p JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId AND d.bom = 0
    ORDER BY p.productName;
END$$

DROP PROCEDURE IF EXISTS ProductViewAllWithOutPackage$$
CREATE PROCEDURE ProductViewAllWithOutPackage(p_branchId VARCHAR(50))
BEGIN
    SELECT p.productCode, p.productName
    FROM tbl_Product p JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId AND d.allowComponentSale = 0
    ORDER BY p.productName;
END$$

-- Register of frmProductCreation / frmProductRegister: groupId "0" = all groups.
DROP PROCEDURE IF EXISTS ProductViewAllByCondition$$
CREATE PROCEDURE ProductViewAllByCondition(p_branchId VARCHAR(50), p_groupId VARCHAR(50), p_startText VARCHAR(200))
BEGIN
    SELECT p.productCode, p.productName, g.groupName, u.unitName, IFNULL(d.salesRate, 0) AS salesRate,
           IFNULL(d.purchaseRate, 0) AS purchaseRate, IFNULL(d.active, 0) AS active
    FROM tbl_Product p
    LEFT JOIN tbl_ProductGroup g ON g.groupId = p.groupId
    LEFT JOIN tbl_Unit u ON u.unitId = p.unitId
    LEFT JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId
    WHERE (IFNULL(p_groupId, '0') IN ('0', '') OR p.groupId = p_groupId)
      AND (p.productName LIKE CONCAT(IFNULL(p_startText, ''), '%') OR p.productCode LIKE CONCAT(IFNULL(p_startText, ''), '%'))
    ORDER BY p.productName;
END$$

-- Product pop-up: criteria "Product Code" searches codes, anything else names.
DROP PROCEDURE IF EXISTS ProductSearch$$
CREATE PROCEDURE ProductSearch(p_criteria VARCHAR(50), p_startText VARCHAR(200), p_branchId VARCHAR(50),
    p_isFromReminder TINYINT(1), p_isActive TINYINT(1))
BEGIN
    SELECT p.productCode, p.productName, g.groupName, u.unitName
    FROM tbl_Product p
    JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId
    LEFT JOIN tbl_ProductGroup g ON g.groupId = p.groupId
    LEFT JOIN tbl_Unit u ON u.unitId = p.unitId
    WHERE (IFNULL(p_isActive, 0) = 0 OR d.active = 1)
      AND (IFNULL(p_isFromReminder, 0) = 0 OR d.showReminder = 1)
      AND IF(p_criteria = 'Product Code', p.productCode, p.productName) LIKE CONCAT(IFNULL(p_startText, ''), '%')
    ORDER BY p.productName;
END$$

DROP PROCEDURE IF EXISTS ProductSearchByGodown$$
CREATE PROCEDURE ProductSearchByGodown(p_criteria VARCHAR(50), p_startText VARCHAR(200), p_godownId VARCHAR(50), p_branchId VARCHAR(50),
    p_isFromReminder TINYINT(1), p_isActive TINYINT(1))
BEGIN
    SELECT p.productCode, p.productName, g.groupName, u.unitName
    FROM tbl_Product p
    JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId
    LEFT JOIN tbl_ProductGroup g ON g.groupId = p.groupId
    LEFT JOIN tbl_Unit u ON u.unitId = p.unitId
    WHERE (IFNULL(p_isActive, 0) = 0 OR d.active = 1)
      AND (IFNULL(p_isFromReminder, 0) = 0 OR d.showReminder = 1)
      AND EXISTS (SELECT 1 FROM tbl_StockPosting s WHERE s.productCode = p.productCode AND s.godownId = p_godownId)
      AND IF(p_criteria = 'Product Code', p.productCode, p.productName) LIKE CONCAT(IFNULL(p_startText, ''), '%')
    ORDER BY p.productName;
END$$

-- Read by position 0..10 (ProductInfo).
DROP PROCEDURE IF EXISTS ProductView$$
CREATE PROCEDURE ProductView(p_productCode VARCHAR(100))
BEGIN
    SELECT productCode, productName, groupId, brandId, unitId, allowBatch, multipleUnit, branchId, extraDate, extra1, extra2
    FROM tbl_Product WHERE productCode = p_productCode;
END$$

DROP PROCEDURE IF EXISTS ProductViewByName$$
CREATE PROCEDURE ProductViewByName(p_productName VARCHAR(200))
BEGIN
    SELECT productCode, productName, groupId, brandId, unitId, allowBatch, multipleUnit, branchId, extraDate, extra1, extra2
    FROM tbl_Product WHERE productName = p_productName ORDER BY productCode LIMIT 1;
END$$

-- Removes the product's details of this branch (with its opening stock) and, when no branch keeps
-- details, the product. Returns True when it was removed; a product with other stock postings in
-- the branch stays (False).
DROP PROCEDURE IF EXISTS ProductDelete$$
CREATE PROCEDURE ProductDelete(p_productCode VARCHAR(100), p_branchId VARCHAR(50), p_isDo VARCHAR(10))
BEGIN
    IF EXISTS (SELECT 1 FROM tbl_StockPosting WHERE productCode = p_productCode AND branchId = p_branchId AND voucherType <> 'Opening Stock') THEN
        SELECT 'False';
    ELSE
        IF p_isDo IN ('True', '1') THEN
            DELETE FROM tbl_StockPosting WHERE productCode = p_productCode AND branchId = p_branchId AND voucherType = 'Opening Stock';
            DELETE FROM tbl_ProductDetails WHERE productCode = p_productCode AND branchId = p_branchId;
            IF NOT EXISTS (SELECT 1 FROM tbl_ProductDetails WHERE productCode = p_productCode) THEN
                DELETE FROM tbl_UnitConversion WHERE productCode = p_productCode;
                DELETE FROM tbl_Product WHERE productCode = p_productCode;
            END IF;
        END IF;
        SELECT 'True';
    END IF;
END$$

DROP PROCEDURE IF EXISTS ProductReferenceInAllBranchCheck$$
CREATE PROCEDURE ProductReferenceInAllBranchCheck(p_productCode VARCHAR(100), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_StockPosting WHERE productCode = p_productCode AND voucherType <> 'Opening Stock'), 'True', 'False');
END$$

-- True while product codes are still free (the demo's product count is not limited here).
DROP PROCEDURE IF EXISTS ProductMax$$
CREATE PROCEDURE ProductMax()
BEGIN
    SELECT 'True';
END$$

DROP PROCEDURE IF EXISTS ProductRateForPurchase$$
CREATE PROCEDURE ProductRateForPurchase(p_productCode VARCHAR(100), p_branchId VARCHAR(50))
BEGIN
    SELECT IFNULL((SELECT purchaseRate FROM tbl_ProductDetails WHERE productCode = p_productCode AND branchId = p_branchId LIMIT 1), 0);
END$$

-- Rate of the pricing level from the latest price list entry on or before the date, else the
-- product's sales rate.
DROP PROCEDURE IF EXISTS ProductRateForSale$$
CREATE PROCEDURE ProductRateForSale(p_productCode VARCHAR(100), p_branchId VARCHAR(50), p_pricingLevelId VARCHAR(50), p_date DATETIME)
BEGIN
    SELECT IFNULL((SELECT rate FROM tbl_PriceList
                   WHERE productCode = p_productCode AND pricingLevelId = p_pricingLevelId AND branchId = p_branchId
                     AND applicableFrom <= IFNULL(p_date, NOW())
                   ORDER BY applicableFrom DESC, priceListId DESC LIMIT 1),
           IFNULL((SELECT salesRate FROM tbl_ProductDetails WHERE productCode = p_productCode AND branchId = p_branchId LIMIT 1), 0));
END$$

-- Stock of the product in the branch, leaving out what the voucher being edited posted.
DROP PROCEDURE IF EXISTS ProductViewActiveWithStock$$
CREATE PROCEDURE ProductViewActiveWithStock(p_branchId VARCHAR(50), p_fromCall VARCHAR(100), p_masterId VARCHAR(100), p_prdCode VARCHAR(100))
BEGIN
    SELECT IFNULL(SUM(inwardQty - outwardQty), 0) FROM tbl_StockPosting
    WHERE productCode = p_prdCode AND branchId = p_branchId
      AND NOT (voucherType = IFNULL(p_fromCall, '') AND voucherNo = IFNULL(p_masterId, ''));
END$$

DROP PROCEDURE IF EXISTS ProductStockGetCorrespondingtoBatchAndGodown$$
CREATE PROCEDURE ProductStockGetCorrespondingtoBatchAndGodown(p_branchId VARCHAR(50), p_fromCall VARCHAR(100), p_masterId VARCHAR(100),
    p_prdCode VARCHAR(100), p_batchId VARCHAR(50), p_godownId VARCHAR(50))
BEGIN
    SELECT IFNULL(SUM(inwardQty - outwardQty), 0) FROM tbl_StockPosting
    WHERE productCode = p_prdCode AND branchId = p_branchId
      AND (IFNULL(p_batchId, '') = '' OR batchId = p_batchId) AND (IFNULL(p_godownId, '') = '' OR godownId = p_godownId)
      AND NOT (voucherType = IFNULL(p_fromCall, '') AND voucherNo = IFNULL(p_masterId, ''));
END$$

DROP PROCEDURE IF EXISTS ProductViewAllActiveWithStock$$
CREATE PROCEDURE ProductViewAllActiveWithStock(p_branchId VARCHAR(50), p_godownId VARCHAR(50), p_isBOM TINYINT(1), p_isPackage TINYINT(1), p_startText VARCHAR(200))
BEGIN
    SELECT p.productCode, p.productName,
           IFNULL((SELECT SUM(s.inwardQty - s.outwardQty) FROM tbl_StockPosting s
                   WHERE s.productCode = p.productCode AND s.branchId = p_branchId
                     AND (IFNULL(p_godownId, '') IN ('', '0') OR s.godownId = p_godownId)), 0) AS stock
    FROM tbl_Product p JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId AND d.active = 1
    WHERE (IFNULL(p_isBOM, 0) = 0 OR d.bom = 1) AND (IFNULL(p_isPackage, 0) = 0 OR d.allowComponentSale = 1)
      AND (p.productCode LIKE CONCAT(IFNULL(p_startText, ''), '%') OR p.productName LIKE CONCAT(IFNULL(p_startText, ''), '%'))
    ORDER BY p.productName;
END$$

-- Product search screen: the product with its details, group, brand, unit, tax and stock.
DROP PROCEDURE IF EXISTS ProductViewWithAllDetails$$
CREATE PROCEDURE ProductViewWithAllDetails(p_branchId VARCHAR(50), p_productCode VARCHAR(100))
BEGIN
    SELECT p.productCode, p.productName, g.groupName, b.brandName, u.unitName, t.taxName, d.taxType,
           d.purchaseRate, d.salesRate, d.mrp, d.minimumStock, d.maximunStock, d.reorderLevel,
           IFNULL((SELECT SUM(s.inwardQty - s.outwardQty) FROM tbl_StockPosting s
                   WHERE s.productCode = p.productCode AND s.branchId = p_branchId), 0) AS stock
    FROM tbl_Product p
    LEFT JOIN tbl_ProductDetails d ON d.productCode = p.productCode AND d.branchId = p_branchId
    LEFT JOIN tbl_ProductGroup g ON g.groupId = p.groupId
    LEFT JOIN tbl_Brand b ON b.brandId = p.brandId
    LEFT JOIN tbl_Unit u ON u.unitId = p.unitId
    LEFT JOIN tbl_TaxMaster t ON t.taxId = d.taxId
    WHERE p.productCode = p_productCode;
END$$

DROP PROCEDURE IF EXISTS ProductViewWithAllGodownBatchs$$
CREATE PROCEDURE ProductViewWithAllGodownBatchs(p_branchId VARCHAR(50), p_productCode VARCHAR(100))
BEGIN
    SELECT gd.godownName, bt.batchName, SUM(s.inwardQty - s.outwardQty) AS stock
    FROM tbl_StockPosting s
    LEFT JOIN tbl_Godown gd ON gd.godownId = s.godownId
    LEFT JOIN tbl_Batch bt ON bt.batchId = s.batchId
    WHERE s.productCode = p_productCode AND s.branchId = p_branchId
    GROUP BY gd.godownName, bt.batchName
    ORDER BY gd.godownName, bt.batchName;
END$$

DROP PROCEDURE IF EXISTS ProductGetAllTransaction$$
CREATE PROCEDURE ProductGetAllTransaction(p_branchId VARCHAR(50), p_productCode VARCHAR(100), p_fromDate DATETIME, p_toDate DATETIME)
BEGIN
    SELECT s.date, s.voucherType, s.voucherNo, s.inwardQty, s.outwardQty, s.rate
    FROM tbl_StockPosting s
    WHERE s.productCode = p_productCode AND s.branchId = p_branchId
      AND s.date BETWEEN IFNULL(p_fromDate, '1900-01-01') AND IFNULL(p_toDate, '9999-12-31')
    ORDER BY s.date, s.stockPostingId;
END$$

-- Products whose batches expire within the days of the date given (sent as text).
DROP PROCEDURE IF EXISTS ShortExpiryProductGet$$
CREATE PROCEDURE ShortExpiryProductGet(p_startText VARCHAR(200), p_branchId VARCHAR(50), p_date DATETIME)
BEGIN
    SELECT p.productCode, p.productName, bt.batchName, bt.expd, SUM(s.inwardQty - s.outwardQty) AS stock
    FROM tbl_StockPosting s
    JOIN tbl_Product p ON p.productCode = s.productCode
    JOIN tbl_Batch bt ON bt.batchId = s.batchId
    WHERE s.branchId = p_branchId AND bt.batchId <> 1 AND bt.expd <= p_date
      AND p.productName LIKE CONCAT(IFNULL(p_startText, ''), '%')
    GROUP BY p.productCode, p.productName, bt.batchName, bt.expd
    HAVING SUM(s.inwardQty - s.outwardQty) > 0
    ORDER BY bt.expd;
END$$

DROP PROCEDURE IF EXISTS ShortExpiryProductGetByGodown$$
CREATE PROCEDURE ShortExpiryProductGetByGodown(p_startText VARCHAR(200), p_branchId VARCHAR(50), p_date DATETIME, p_godownId VARCHAR(50))
BEGIN
    SELECT p.productCode, p.productName, bt.batchName, bt.expd, SUM(s.inwardQty - s.outwardQty) AS stock
    FROM tbl_StockPosting s
    JOIN tbl_Product p ON p.productCode = s.productCode
    JOIN tbl_Batch bt ON bt.batchId = s.batchId
    WHERE s.branchId = p_branchId AND s.godownId = p_godownId AND bt.batchId <> 1 AND bt.expd <= p_date
      AND p.productName LIKE CONCAT(IFNULL(p_startText, ''), '%')
    GROUP BY p.productCode, p.productName, bt.batchName, bt.expd
    HAVING SUM(s.inwardQty - s.outwardQty) > 0
    ORDER BY bt.expd;
END$$

-- True when the material receipt line's product keeps batches.
DROP PROCEDURE IF EXISTS CheckBatchForProduct$$
CREATE PROCEDURE CheckBatchForProduct(p_receiptDetails1Id VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_MaterialReceiptDetails1 r JOIN tbl_Product p ON p.productCode = r.productCode
                      WHERE r.receiptDetails1Id = p_receiptDetails1Id AND p.allowBatch = 1), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS ProductDetailsAdd$$
CREATE PROCEDURE ProductDetailsAdd(p_productCode VARCHAR(100), p_branchId VARCHAR(50), p_purchaseRate DECIMAL(18,5), p_salesRate DECIMAL(18,5),
    p_mrp DECIMAL(18,5), p_taxId VARCHAR(50), p_minimumStock DECIMAL(18,5), p_maximunStock DECIMAL(18,5), p_reorderLevel DECIMAL(18,5),
    p_openingStock DECIMAL(18,5), p_taxType VARCHAR(50), p_narration VARCHAR(500), p_allowBatch TINYINT(1), p_bom TINYINT(1),
    p_allowComponentSale TINYINT(1), p_active TINYINT(1), p_showReminder TINYINT(1), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_ProductDetails (productCode, branchId, purchaseRate, salesRate, mrp, taxId, minimumStock, maximunStock, reorderLevel,
        openingStock, taxType, narration, allowBatch, bom, allowComponentSale, active, showReminder, extraDate, extra1, extra2)
    VALUES (p_productCode, IFNULL(p_branchId, 1), IFNULL(p_purchaseRate, 0), IFNULL(p_salesRate, 0), IFNULL(p_mrp, 0), IFNULL(NULLIF(p_taxId, ''), 1),
        IFNULL(p_minimumStock, 0), IFNULL(p_maximunStock, 0), IFNULL(p_reorderLevel, 0), IFNULL(p_openingStock, 0), IFNULL(p_taxType, 'Exclusive'),
        IFNULL(p_narration, ''), IFNULL(p_allowBatch, 0), IFNULL(p_bom, 0), IFNULL(p_allowComponentSale, 0), IFNULL(p_active, 1),
        IFNULL(p_showReminder, 0), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS productDetailsId;
END$$

DROP PROCEDURE IF EXISTS ProductDetailsEdit$$
CREATE PROCEDURE ProductDetailsEdit(p_productDetailsId VARCHAR(50), p_productCode VARCHAR(100), p_branchId VARCHAR(50), p_purchaseRate DECIMAL(18,5),
    p_salesRate DECIMAL(18,5), p_mrp DECIMAL(18,5), p_taxId VARCHAR(50), p_minimumStock DECIMAL(18,5), p_maximunStock DECIMAL(18,5),
    p_reorderLevel DECIMAL(18,5), p_openingStock DECIMAL(18,5), p_taxType VARCHAR(50), p_narration VARCHAR(500), p_allowBatch TINYINT(1),
    p_bom TINYINT(1), p_allowComponentSale TINYINT(1), p_active TINYINT(1), p_showReminder TINYINT(1), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_ProductDetails SET productCode = p_productCode, branchId = IFNULL(p_branchId, branchId), purchaseRate = IFNULL(p_purchaseRate, 0),
        salesRate = IFNULL(p_salesRate, 0), mrp = IFNULL(p_mrp, 0), taxId = IFNULL(NULLIF(p_taxId, ''), 1), minimumStock = IFNULL(p_minimumStock, 0),
        maximunStock = IFNULL(p_maximunStock, 0), reorderLevel = IFNULL(p_reorderLevel, 0), openingStock = IFNULL(p_openingStock, 0),
        taxType = IFNULL(p_taxType, 'Exclusive'), narration = IFNULL(p_narration, ''), allowBatch = IFNULL(p_allowBatch, 0), bom = IFNULL(p_bom, 0),
        allowComponentSale = IFNULL(p_allowComponentSale, 0), active = IFNULL(p_active, 1), showReminder = IFNULL(p_showReminder, 0),
        extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE productDetailsId = p_productDetailsId;
END$$

DROP PROCEDURE IF EXISTS ProductDetailsViewAll$$
CREATE PROCEDURE ProductDetailsViewAll()
BEGIN
    SELECT productDetailsId, productCode, branchId, purchaseRate, salesRate, mrp, taxId FROM tbl_ProductDetails ORDER BY productDetailsId;
END$$

-- Read by position 0..20 (ProductDetailsInfo).
DROP PROCEDURE IF EXISTS ProductDetailsView$$
CREATE PROCEDURE ProductDetailsView(p_productDetailsId VARCHAR(50))
BEGIN
    SELECT productDetailsId, productCode, branchId, purchaseRate, salesRate, mrp, taxId, minimumStock, maximunStock, reorderLevel,
           openingStock, taxType, narration, allowBatch, bom, allowComponentSale, active, showReminder, extraDate, extra1, extra2
    FROM tbl_ProductDetails WHERE productDetailsId = p_productDetailsId;
END$$

DROP PROCEDURE IF EXISTS ProductDetailsViewByBranch$$
CREATE PROCEDURE ProductDetailsViewByBranch(p_productCode VARCHAR(100), p_branchId VARCHAR(50))
BEGIN
    SELECT productDetailsId, productCode, branchId, purchaseRate, salesRate, mrp, taxId, minimumStock, maximunStock, reorderLevel,
           openingStock, taxType, narration, allowBatch, bom, allowComponentSale, active, showReminder, extraDate, extra1, extra2
    FROM tbl_ProductDetails WHERE productCode = p_productCode AND branchId = p_branchId;
END$$

DROP PROCEDURE IF EXISTS ProductDetailsDelete$$
CREATE PROCEDURE ProductDetailsDelete(p_productDetailsId VARCHAR(50))
BEGIN
    DELETE FROM tbl_ProductDetails WHERE productDetailsId = p_productDetailsId;
END$$

DROP PROCEDURE IF EXISTS ProductDetailsMax$$
CREATE PROCEDURE ProductDetailsMax()
BEGIN
    SELECT IFNULL(MAX(productDetailsId), 0) FROM tbl_ProductDetails;
END$$

-- True when the product uses the tax.
DROP PROCEDURE IF EXISTS TaxReferenceForProductCheck$$
CREATE PROCEDURE TaxReferenceForProductCheck(p_taxId VARCHAR(50), p_productCode VARCHAR(100))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_ProductDetails WHERE taxId = p_taxId
                      AND (IFNULL(p_productCode, '') = '' OR productCode = p_productCode)), 'True', 'False');
END$$

-- ---------------------------------------------------------------- Units of a product (UnitConversionSP)
DROP PROCEDURE IF EXISTS UnitConversionRateView$$
CREATE PROCEDURE UnitConversionRateView(p_productCode VARCHAR(100), p_unitId VARCHAR(50))
BEGIN
    SELECT IFNULL((SELECT conversionRate FROM tbl_UnitConversion WHERE productCode = p_productCode AND unitId = p_unitId
                   ORDER BY unitConversionId LIMIT 1), 1);
END$$

-- Columns by position: 0 unitId, 1 unitName, 2 the product's own unitId.
DROP PROCEDURE IF EXISTS UnitViewAllByProductCode$$
CREATE PROCEDURE UnitViewAllByProductCode(p_productCode VARCHAR(100))
BEGIN
    SELECT CAST(u.unitId AS CHAR) AS unitId, u.unitName, CAST(p.unitId AS CHAR) AS defaultUnitId,
           IF(u.unitId = p.unitId, 1, IFNULL((SELECT c.conversionRate FROM tbl_UnitConversion c WHERE c.productCode = p.productCode
                                                AND c.unitId = u.unitId ORDER BY c.unitConversionId LIMIT 1), 1)) AS conversionRate
    FROM tbl_Product p
    JOIN tbl_Unit u ON u.unitId = p.unitId OR u.unitId IN (SELECT c.unitId FROM tbl_UnitConversion c WHERE c.productCode = p.productCode)
    WHERE p.productCode = p_productCode
    ORDER BY (u.unitId = p.unitId) DESC, u.unitName;
END$$

-- ---------------------------------------------------------------- Batches (BatchSP)
DROP PROCEDURE IF EXISTS BatchSaveorEditandGetId$$
CREATE PROCEDURE BatchSaveorEditandGetId(p_batchName VARCHAR(200), p_mfd DATETIME, p_expd DATETIME, p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    DECLARE v_id INT DEFAULT NULL;
    SELECT batchId INTO v_id FROM tbl_Batch WHERE batchName = p_batchName ORDER BY batchId LIMIT 1;
    IF v_id IS NULL THEN
        INSERT INTO tbl_Batch (batchName, mfd, expd, extraDate, extra1, extra2)
        VALUES (p_batchName, IFNULL(p_mfd, NOW()), IFNULL(p_expd, NOW()), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
        SET v_id = LAST_INSERT_ID();
    ELSEIF v_id <> 1 THEN
        UPDATE tbl_Batch SET mfd = IFNULL(p_mfd, mfd), expd = IFNULL(p_expd, expd), extraDate = NOW() WHERE batchId = v_id;
    END IF;
    SELECT v_id AS batchId;
END$$

DROP PROCEDURE IF EXISTS BatchViewAll$$
CREATE PROCEDURE BatchViewAll()
BEGIN
    SELECT CAST(batchId AS CHAR) AS batchId, batchName, mfd, expd FROM tbl_Batch ORDER BY batchName;
END$$

DROP PROCEDURE IF EXISTS BatchViewByName$$
CREATE PROCEDURE BatchViewByName(p_batchName VARCHAR(200))
BEGIN
    SELECT batchId, batchName, mfd, expd, extra1, extra2 FROM tbl_Batch WHERE batchName = p_batchName ORDER BY batchId LIMIT 1;
END$$

-- ---------------------------------------------------------------- Taxes (TaxMasterSP, TaxDetailsSP)
DROP PROCEDURE IF EXISTS TaxMasterView$$
CREATE PROCEDURE TaxMasterView(p_taxId VARCHAR(50))
BEGIN
    SELECT taxId, taxName, rate, applicableOn, calculatingMode, ledgerId, narration, isActive, extraDate, extra1, extra2
    FROM tbl_TaxMaster WHERE taxId = p_taxId;
END$$

-- applicableOn "" = all; active taxes. The tax NA (1) is listed with the product taxes only,
-- where it is the tax of products without one.
DROP PROCEDURE IF EXISTS TaxGetByCondition$$
CREATE PROCEDURE TaxGetByCondition(p_applicableOn VARCHAR(50), p_isActive TINYINT(1), p_voucherType VARCHAR(100), p_voucherNo VARCHAR(100))
BEGIN
    SELECT CAST(taxId AS CHAR) AS taxId, taxName, ledgerId, calculatingMode, rate
    FROM tbl_TaxMaster
    WHERE (IFNULL(p_applicableOn, '') = '' OR applicableOn = p_applicableOn)
      AND (taxId <> 1 OR p_applicableOn = 'Product')
      AND (isActive = IFNULL(p_isActive, 1) OR taxId = 1)
    ORDER BY taxId;
END$$

DROP PROCEDURE IF EXISTS TaxDetailsViewByTaxId$$
CREATE PROCEDURE TaxDetailsViewByTaxId(p_taxId VARCHAR(50))
BEGIN
    SELECT CAST(selectedTaxId AS CHAR) AS selectedTaxId, taxDetailsId, taxId FROM tbl_TaxDetails WHERE taxId = p_taxId ORDER BY taxDetailsId;
END$$

-- ---------------------------------------------------------------- Currency (CurrencySP, CurrencyConversionSP)
DROP PROCEDURE IF EXISTS CurrencyView$$
CREATE PROCEDURE CurrencyView(p_currencyId VARCHAR(50))
BEGIN
    SELECT currencySymbol, noOfDecimalPlace, currencyId, currencyName, isDefault, narration FROM tbl_Currency WHERE currencyId = p_currencyId;
END$$

-- Latest rate of the currency dated on or before the date; the default currency is always rate 1.
DROP PROCEDURE IF EXISTS CurrencyConversionRateIdViewByCurrencyId$$
CREATE PROCEDURE CurrencyConversionRateIdViewByCurrencyId(p_currencyId VARCHAR(50), p_date DATETIME, p_branchId VARCHAR(50))
BEGIN
    SELECT currecyConversionId FROM tbl_CurrencyConversion
    WHERE currencyId = p_currencyId AND date <= IFNULL(p_date, NOW())
      AND (branchId = p_branchId OR currecyConversionId = 1)
    ORDER BY date DESC, currecyConversionId DESC LIMIT 1;
END$$

DROP PROCEDURE IF EXISTS CurrencyConversionView$$
CREATE PROCEDURE CurrencyConversionView(p_currecyConversionId VARCHAR(50))
BEGIN
    SELECT currecyConversionId, rate, date, currencyId, narration, branchId FROM tbl_CurrencyConversion
    WHERE currecyConversionId = p_currecyConversionId;
END$$

-- ---------------------------------------------------------------- Party balance (PartyBalanceSP)
DROP PROCEDURE IF EXISTS PartyBalanceAdd$$
CREATE PROCEDURE PartyBalanceAdd(p_date DATETIME, p_ledgerId VARCHAR(50), p_voucherType VARCHAR(100), p_voucherNo VARCHAR(100),
    p_againstVoucherType VARCHAR(100), p_againstVoucherNo VARCHAR(100), p_referenceType VARCHAR(50), p_debit DECIMAL(18,5),
    p_credit DECIMAL(18,5), p_creditPeriod INT, p_currecyConversionId VARCHAR(50), p_optional TINYINT(1), p_branchId VARCHAR(50),
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_PartyBalance (date, ledgerId, voucherType, voucherNo, againstVoucherType, againstVoucherNo, referenceType, debit, credit,
        creditPeriod, currecyConversionId, optional, branchId, extraDate, extra1, extra2)
    VALUES (p_date, p_ledgerId, p_voucherType, p_voucherNo, IFNULL(p_againstVoucherType, 'NA'), IFNULL(p_againstVoucherNo, 'NA'), p_referenceType,
        IFNULL(p_debit, 0), IFNULL(p_credit, 0), IFNULL(p_creditPeriod, 0), IFNULL(NULLIF(p_currecyConversionId, ''), '1'), IFNULL(p_optional, 0),
        IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
END$$

DROP PROCEDURE IF EXISTS PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType$$
CREATE PROCEDURE PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(p_voucherNo VARCHAR(100), p_voucherType VARCHAR(100))
BEGIN
    DELETE FROM tbl_PartyBalance
    WHERE (referenceType <> 'Against' AND voucherType = p_voucherType AND voucherNo = p_voucherNo)
       OR (referenceType = 'Against' AND againstVoucherType = p_voucherType AND againstVoucherNo = p_voucherNo);
END$$

DROP PROCEDURE IF EXISTS PartyBalanceReferenceCheck$$
CREATE PROCEDURE PartyBalanceReferenceCheck(p_voucherNo VARCHAR(100), p_voucherType VARCHAR(100))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_PartyBalance WHERE referenceType = 'Against' AND voucherType = p_voucherType
                      AND voucherNo = p_voucherNo), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS PartyBalanceAgainstReferenceCheck$$
CREATE PROCEDURE PartyBalanceAgainstReferenceCheck(p_voucherNo VARCHAR(100), p_voucherType VARCHAR(100))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_PartyBalance WHERE referenceType = 'Against' AND voucherType = p_voucherType
                      AND voucherNo = p_voucherNo), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS PartyBalanceByVoucherTypeAndVoucherNo$$
CREATE PROCEDURE PartyBalanceByVoucherTypeAndVoucherNo(p_voucherType VARCHAR(100), p_voucherNo VARCHAR(100))
BEGIN
    SELECT pb.ledgerId, pb.referenceType, pb.voucherType, pb.voucherNo, pb.debit, pb.credit,
           IFNULL(cc.currencyId, 72) AS currencyId, pb.currecyConversionId
    FROM tbl_PartyBalance pb LEFT JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = pb.currecyConversionId
    WHERE (pb.referenceType <> 'Against' AND pb.voucherType = p_voucherType AND pb.voucherNo = p_voucherNo)
       OR (pb.referenceType = 'Against' AND pb.againstVoucherType = p_voucherType AND pb.againstVoucherNo = p_voucherNo)
    ORDER BY pb.partyBalanceId;
END$$

-- The amount times the rate stored with the bill's "New" row.
DROP PROCEDURE IF EXISTS ForexGainAndLossCalculation$$
CREATE PROCEDURE ForexGainAndLossCalculation(p_voucherType VARCHAR(100), p_voucherNo VARCHAR(100), p_amount DECIMAL(18,5))
BEGIN
    SELECT IFNULL(p_amount, 0) * IFNULL((SELECT cc.rate FROM tbl_PartyBalance pb
                                        JOIN tbl_CurrencyConversion cc ON cc.currecyConversionId = pb.currecyConversionId
                                        WHERE pb.referenceType = 'New' AND pb.voucherType = p_voucherType AND pb.voucherNo = p_voucherNo
                                        ORDER BY pb.partyBalanceId LIMIT 1), 1) AS amount;
END$$

-- Pending bills of a ledger for frmPartyBalance. A "Dr" voucher (payment) settles bills that
-- credited the party, a "Cr" voucher (receipt) bills that debited it. What the voucher being
-- edited settled is left out. Columns voucherType, voucherNo, balance, display.
DROP PROCEDURE IF EXISTS PartyBalanceViewPendingByLedgerId$$
CREATE PROCEDURE PartyBalanceViewPendingByLedgerId(p_ledgerId VARCHAR(50), p_crOrDr VARCHAR(10), p_voucherType VARCHAR(100),
    p_voucherNo VARCHAR(100), p_branchId VARCHAR(50))
BEGIN
    SELECT x.voucherType, x.voucherNo, x.balance,
           CONCAT(x.voucherType, ' / ', x.voucherNo, ' / ', FORMAT(x.balance, 2, 'en_US')) AS display
    FROM (SELECT nb.voucherType, nb.voucherNo,
                 IF(p_crOrDr = 'Dr', SUM(nb.credit - nb.debit), SUM(nb.debit - nb.credit))
                 - IFNULL((SELECT IF(p_crOrDr = 'Dr', SUM(a.debit - a.credit), SUM(a.credit - a.debit)) FROM tbl_PartyBalance a
                           WHERE a.referenceType = 'Against' AND a.ledgerId = p_ledgerId
                             AND a.voucherType = nb.voucherType AND a.voucherNo = nb.voucherNo
                             AND NOT (a.againstVoucherType = IFNULL(p_voucherType, '') AND a.againstVoucherNo = IFNULL(p_voucherNo, ''))), 0) AS balance
          FROM tbl_PartyBalance nb
          WHERE nb.referenceType = 'New' AND nb.ledgerId = p_ledgerId AND nb.branchId = p_branchId
            AND NOT (nb.voucherType = IFNULL(p_voucherType, '') AND nb.voucherNo = IFNULL(p_voucherNo, ''))
          GROUP BY nb.voucherType, nb.voucherNo) x
    WHERE x.balance > 0
    ORDER BY x.voucherType, x.voucherNo;
END$$

-- ---------------------------------------------------------------- Salesmen (EmployeeSP, salesman part)
-- A salesman is an employee (tbl_Employee, payroll) with the designation named "Salesman".
DROP PROCEDURE IF EXISTS SalesManGetDesignationId$$
CREATE PROCEDURE SalesManGetDesignationId(p_branchId VARCHAR(50))
BEGIN
    SELECT IFNULL((SELECT designationId FROM tbl_Designation WHERE designationName = 'Salesman' ORDER BY designationId LIMIT 1), '');
END$$

DROP PROCEDURE IF EXISTS SalesmanViewAllByCondition$$
CREATE PROCEDURE SalesmanViewAllByCondition(p_branchId VARCHAR(50), p_startText VARCHAR(200))
BEGIN
    SELECT CAST(e.employeeId AS CHAR) AS employeeId, e.employeeCode, e.employeeName, e.phoneNo, e.mobileNo, e.active
    FROM tbl_Employee e JOIN tbl_Designation d ON d.designationId = e.designationId AND d.designationName = 'Salesman'
    WHERE (IFNULL(p_branchId, '') = '' OR e.branchId = p_branchId)
      AND (e.employeeName LIKE CONCAT(IFNULL(p_startText, ''), '%') OR e.employeeCode LIKE CONCAT(IFNULL(p_startText, ''), '%'))
    ORDER BY e.employeeName;
END$$

DROP PROCEDURE IF EXISTS SalesmanEdit$$
CREATE PROCEDURE SalesmanEdit(p_employeeId VARCHAR(50), p_employeeName VARCHAR(200), p_designationId VARCHAR(50), p_address VARCHAR(500),
    p_phoneNo VARCHAR(100), p_mobileNo VARCHAR(100), p_email VARCHAR(200), p_active TINYINT(1), p_narration VARCHAR(500),
    p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200), p_employeeCode VARCHAR(100))
BEGIN
    UPDATE tbl_Employee SET employeeName = p_employeeName, designationId = p_designationId, address = IFNULL(p_address, ''),
        phoneNo = IFNULL(p_phoneNo, ''), mobileNo = IFNULL(p_mobileNo, ''), email = IFNULL(p_email, ''), active = IFNULL(p_active, 1),
        narration = IFNULL(p_narration, ''), extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, ''),
        employeeCode = p_employeeCode
    WHERE employeeId = p_employeeId;
END$$

DELIMITER ;

-- ---------------------------------------------------------------- Price list (PriceListSP, frmPriceList)
CREATE TABLE IF NOT EXISTS tbl_PriceList (
    priceListId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    applicableFrom DATETIME,
    productCode VARCHAR(100),
    pricingLevelId INT,
    quantity DECIMAL(18,5) NOT NULL DEFAULT 1,
    rate DECIMAL(18,5) NOT NULL DEFAULT 0,
    unitId INT,
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

-- ---------------------------------------------------------------- Standard rate (StandardRateSP, frmStandaredRate)
CREATE TABLE IF NOT EXISTS tbl_StandardRate (
    standaredRateId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    applicableFrom DATETIME,
    applicableTo DATETIME,
    productCode VARCHAR(100),
    quantity DECIMAL(18,5) NOT NULL DEFAULT 1,
    rate DECIMAL(18,5) NOT NULL DEFAULT 0,
    unitId INT,
    branchId INT NOT NULL DEFAULT 1,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

DELIMITER $$

DROP PROCEDURE IF EXISTS PriceListAdd$$
CREATE PROCEDURE PriceListAdd(p_applicableFrom DATETIME, p_productCode VARCHAR(100), p_pricingLevelId VARCHAR(50), p_quantity DECIMAL(18,5),
    p_rate DECIMAL(18,5), p_unitId VARCHAR(50), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_PriceList (applicableFrom, productCode, pricingLevelId, quantity, rate, unitId, branchId, extraDate, extra1, extra2)
    VALUES (DATE(p_applicableFrom), p_productCode, p_pricingLevelId, IFNULL(p_quantity, 1), IFNULL(p_rate, 0), p_unitId, IFNULL(p_branchId, 1),
        NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
END$$

DROP PROCEDURE IF EXISTS PriceListEdit$$
CREATE PROCEDURE PriceListEdit(p_priceListId VARCHAR(50), p_applicableFrom DATETIME, p_productCode VARCHAR(100), p_pricingLevelId VARCHAR(50),
    p_quantity DECIMAL(18,5), p_rate DECIMAL(18,5), p_unitId VARCHAR(50), p_branchId VARCHAR(50), p_extraDate DATETIME,
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_PriceList SET applicableFrom = DATE(p_applicableFrom), productCode = p_productCode, pricingLevelId = p_pricingLevelId,
        quantity = IFNULL(p_quantity, 1), rate = IFNULL(p_rate, 0), unitId = p_unitId, branchId = IFNULL(p_branchId, branchId),
        extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE priceListId = p_priceListId;
END$$

DROP PROCEDURE IF EXISTS PriceListViewAll$$
CREATE PROCEDURE PriceListViewAll()
BEGIN
    SELECT priceListId, applicableFrom, productCode, pricingLevelId, quantity, rate, unitId, branchId FROM tbl_PriceList ORDER BY priceListId;
END$$

-- Register of frmPriceList: one row a date the product's prices were set; column 0 the date,
-- 1 the product code, 2 the number of levels priced (1 and 2 hidden).
DROP PROCEDURE IF EXISTS PriceListViewByPrdCode$$
CREATE PROCEDURE PriceListViewByPrdCode(p_productCode VARCHAR(100), p_branchId VARCHAR(50))
BEGIN
    SELECT DATE_FORMAT(applicableFrom, '%d-%b-%Y') AS `Applicable From`, productCode, COUNT(*) AS levels
    FROM tbl_PriceList WHERE productCode = p_productCode AND branchId = p_branchId
    GROUP BY applicableFrom, productCode
    ORDER BY applicableFrom DESC;
END$$

-- Rows of one date, in PriceListInfo's order: 1 the date as text, 2 product, 3 level, 5 rate, 6 unit.
DROP PROCEDURE IF EXISTS PriceListViewByPrdCodeAndDate$$
CREATE PROCEDURE PriceListViewByPrdCodeAndDate(p_productCode VARCHAR(100), p_applicableFrom DATETIME, p_branchId VARCHAR(50))
BEGIN
    SELECT priceListId, DATE_FORMAT(applicableFrom, '%d-%b-%Y') AS applicableFrom, productCode, CAST(pricingLevelId AS CHAR) AS pricingLevelId, quantity, rate,
           CAST(unitId AS CHAR) AS unitId,
           branchId, extraDate, extra1, extra2
    FROM tbl_PriceList
    WHERE productCode = p_productCode AND branchId = p_branchId AND applicableFrom = DATE(p_applicableFrom)
    ORDER BY priceListId;
END$$

-- Read by position 0..10 (PriceListInfo).
DROP PROCEDURE IF EXISTS PriceListView$$
CREATE PROCEDURE PriceListView(p_priceListId VARCHAR(50))
BEGIN
    SELECT priceListId, applicableFrom, productCode, pricingLevelId, quantity, rate, unitId, branchId, extraDate, extra1, extra2
    FROM tbl_PriceList WHERE priceListId = p_priceListId;
END$$

-- The level's rate in force before the date (the "previous rate" of frmPriceList).
DROP PROCEDURE IF EXISTS PriceListViewByPrdCodeAndPricingLevelAndMaxDate$$
CREATE PROCEDURE PriceListViewByPrdCodeAndPricingLevelAndMaxDate(p_productCode VARCHAR(100), p_pricingLevelId VARCHAR(50),
    p_applicableFrom DATETIME, p_branchId VARCHAR(50))
BEGIN
    SELECT priceListId, applicableFrom, productCode, pricingLevelId, quantity, rate, unitId, branchId, extraDate, extra1, extra2
    FROM tbl_PriceList
    WHERE productCode = p_productCode AND pricingLevelId = p_pricingLevelId AND branchId = p_branchId
      AND applicableFrom < DATE(p_applicableFrom)
    ORDER BY applicableFrom DESC, priceListId DESC LIMIT 1;
END$$

DROP PROCEDURE IF EXISTS PriceListDelete$$
CREATE PROCEDURE PriceListDelete(p_productCode VARCHAR(100), p_applicableFrom DATETIME)
BEGIN
    DELETE FROM tbl_PriceList WHERE productCode = p_productCode AND applicableFrom = DATE(p_applicableFrom);
END$$

DROP PROCEDURE IF EXISTS PriceListMax$$
CREATE PROCEDURE PriceListMax()
BEGIN
    SELECT IFNULL(MAX(priceListId), 0) FROM tbl_PriceList;
END$$

-- Standard rates: one rate a product for a period, set a product group at a time.
DROP PROCEDURE IF EXISTS StandardRateAdd$$
CREATE PROCEDURE StandardRateAdd(p_applicableFrom DATETIME, p_applicableTo DATETIME, p_productCode VARCHAR(100), p_quantity DECIMAL(18,5),
    p_rate DECIMAL(18,5), p_unitId VARCHAR(50), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_StandardRate (applicableFrom, applicableTo, productCode, quantity, rate, unitId, branchId, extraDate, extra1, extra2)
    VALUES (DATE(p_applicableFrom), DATE(p_applicableTo), p_productCode, IFNULL(p_quantity, 1), IFNULL(p_rate, 0), p_unitId,
        IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS standaredRateId;
END$$

DROP PROCEDURE IF EXISTS StandardRateEdit$$
CREATE PROCEDURE StandardRateEdit(p_standaredRateId VARCHAR(50), p_applicableFrom DATETIME, p_applicableTo DATETIME, p_productCode VARCHAR(100),
    p_quantity DECIMAL(18,5), p_rate DECIMAL(18,5), p_unitId VARCHAR(50), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_StandardRate SET applicableFrom = DATE(p_applicableFrom), applicableTo = DATE(p_applicableTo), productCode = p_productCode,
        quantity = IFNULL(p_quantity, 1), rate = IFNULL(p_rate, 0), unitId = p_unitId, branchId = IFNULL(p_branchId, branchId),
        extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE standaredRateId = p_standaredRateId;
END$$

DROP PROCEDURE IF EXISTS StandardRateViewAll$$
CREATE PROCEDURE StandardRateViewAll()
BEGIN
    SELECT standaredRateId, applicableFrom, applicableTo, productCode, quantity, rate, unitId, branchId FROM tbl_StandardRate ORDER BY standaredRateId;
END$$

-- Register of frmStandaredRate: the periods set for a product group ("0" = all groups).
DROP PROCEDURE IF EXISTS StandardRateViewByGroupId$$
CREATE PROCEDURE StandardRateViewByGroupId(p_groupId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT DATE_FORMAT(s.applicableFrom, '%d-%b-%Y') AS applicableFrom, DATE_FORMAT(s.applicableTo, '%d-%b-%Y') AS applicableTo,
           COUNT(*) AS products
    FROM tbl_StandardRate s JOIN tbl_Product p ON p.productCode = s.productCode
    WHERE s.branchId = p_branchId AND (IFNULL(p_groupId, '0') IN ('0', '') OR p.groupId = p_groupId)
    GROUP BY s.applicableFrom, s.applicableTo
    ORDER BY s.applicableFrom DESC;
END$$

-- The products of the group with their standard rate for the period (0 where none is set).
DROP PROCEDURE IF EXISTS StandardRateViewByGroupIdAndDates$$
CREATE PROCEDURE StandardRateViewByGroupIdAndDates(p_groupId VARCHAR(50), p_applicableFrom DATETIME, p_applicableTo DATETIME, p_branchId VARCHAR(50))
BEGIN
    SELECT p.productCode, p.productName, IFNULL(CAST(s.standaredRateId AS CHAR), '') AS standaredRateId, IFNULL(s.rate, 0) AS rate,
           CAST(IFNULL(s.unitId, p.unitId) AS CHAR) AS unitId, u.unitName
    FROM tbl_Product p
    LEFT JOIN tbl_StandardRate s ON s.productCode = p.productCode AND s.branchId = p_branchId
         AND s.applicableFrom = DATE(p_applicableFrom) AND s.applicableTo = DATE(p_applicableTo)
    LEFT JOIN tbl_Unit u ON u.unitId = IFNULL(s.unitId, p.unitId)
    WHERE (IFNULL(p_groupId, '0') IN ('0', '') OR p.groupId = p_groupId)
    ORDER BY p.productName;
END$$

DROP PROCEDURE IF EXISTS StandardRateView$$
CREATE PROCEDURE StandardRateView(p_standaredRateId VARCHAR(50))
BEGIN
    SELECT standaredRateId, applicableFrom, applicableTo, productCode, quantity, rate, unitId, branchId, extraDate, extra1, extra2
    FROM tbl_StandardRate WHERE standaredRateId = p_standaredRateId;
END$$

DROP PROCEDURE IF EXISTS StandardRateDelete$$
CREATE PROCEDURE StandardRateDelete(p_groupId VARCHAR(50), p_applicableFrom DATETIME, p_applicableTo DATETIME)
BEGIN
    DELETE s FROM tbl_StandardRate s JOIN tbl_Product p ON p.productCode = s.productCode
    WHERE (IFNULL(p_groupId, '0') IN ('0', '') OR p.groupId = p_groupId)
      AND s.applicableFrom = DATE(p_applicableFrom) AND s.applicableTo = DATE(p_applicableTo);
END$$

DROP PROCEDURE IF EXISTS StandardRateMax$$
CREATE PROCEDURE StandardRateMax()
BEGIN
    SELECT IFNULL(MAX(standaredRateId), 0) FROM tbl_StandardRate;
END$$

-- True when another period of the product overlaps the one given.
DROP PROCEDURE IF EXISTS StandardRatePeriodCheckExistance$$
CREATE PROCEDURE StandardRatePeriodCheckExistance(p_productCode VARCHAR(100), p_applicableFrom DATETIME, p_applicableTo DATETIME, p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_StandardRate WHERE productCode = p_productCode AND branchId = p_branchId
                      AND applicableFrom <= DATE(p_applicableTo) AND applicableTo >= DATE(p_applicableFrom)
                      AND NOT (applicableFrom = DATE(p_applicableFrom) AND applicableTo = DATE(p_applicableTo))), 'True', 'False');
END$$

DELIMITER ;

DELIMITER $$

-- ---------------------------------------------------------------- Account group screen (frmAccountGroup)
-- A sub-group takes the nature and gross-profit flag of the group it stands under.
DROP PROCEDURE IF EXISTS AccountGroupAdd$$
CREATE PROCEDURE AccountGroupAdd(p_accountGroupName VARCHAR(200), p_groupUnder VARCHAR(50), p_narration VARCHAR(500), p_nature VARCHAR(50),
    p_affectGrossProfit TINYINT(1), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_AccountGroup (accountGroupName, groupUnder, narration, isDefault, nature, affectGrossProfit, extraDate, extra1, extra2)
    SELECT p_accountGroupName, IFNULL(NULLIF(p_groupUnder, ''), 0), IFNULL(p_narration, ''), b'0',
           IFNULL(g.nature, p_nature), IF(IFNULL(g.affectGrossProfit, IFNULL(p_affectGrossProfit, 0)) = 1, b'1', b'0'), NOW(),
           IFNULL(p_extra1, ''), IFNULL(p_extra2, '')
    FROM (SELECT 1) x LEFT JOIN tbl_AccountGroup g ON g.accountGroupId = p_groupUnder;
    SELECT LAST_INSERT_ID() AS groupId;
END$$

DROP PROCEDURE IF EXISTS AccountGroupEdit$$
CREATE PROCEDURE AccountGroupEdit(p_groupId VARCHAR(50), p_accountGroupName VARCHAR(200), p_groupUnder VARCHAR(50), p_narration VARCHAR(500),
    p_nature VARCHAR(50), p_affectGrossProfit TINYINT(1), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    DECLARE v_nature VARCHAR(50) DEFAULT NULL;
    DECLARE v_gp INT DEFAULT NULL;
    SELECT nature, affectGrossProfit + 0 INTO v_nature, v_gp FROM tbl_AccountGroup WHERE accountGroupId = p_groupUnder;
    UPDATE tbl_AccountGroup SET accountGroupName = p_accountGroupName, groupUnder = IFNULL(NULLIF(p_groupUnder, ''), 0),
        narration = IFNULL(p_narration, ''), nature = IFNULL(v_nature, p_nature),
        affectGrossProfit = IF(IFNULL(v_gp, IFNULL(p_affectGrossProfit, 0)) = 1, b'1', b'0'), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE accountGroupId = p_groupId AND isDefault = b'0';
END$$

DROP PROCEDURE IF EXISTS AccountGroupViewForEdit$$
CREATE PROCEDURE AccountGroupViewForEdit(p_groupId VARCHAR(50))
BEGIN
    SELECT accountGroupId, accountGroupName, groupUnder, narration, IF(isDefault = b'1', 'True', 'False'), nature,
           IF(affectGrossProfit = b'1', 'True', 'False'), extra1, extra2
    FROM tbl_AccountGroup WHERE accountGroupId = p_groupId;
END$$

DROP PROCEDURE IF EXISTS AccountGroupDelete$$
CREATE PROCEDURE AccountGroupDelete(p_groupId VARCHAR(50))
BEGIN
    DELETE FROM tbl_AccountGroup WHERE accountGroupId = p_groupId AND isDefault = b'0';
END$$

DROP PROCEDURE IF EXISTS AccountGroupCheckExistanceOfName$$
CREATE PROCEDURE AccountGroupCheckExistanceOfName(p_accountGroupName VARCHAR(200), p_groupId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_AccountGroup WHERE accountGroupName = p_accountGroupName
                      AND accountGroupId <> IFNULL(NULLIF(p_groupId, ''), 0)), 'True', 'False');
END$$

-- ---------------------------------------------------------------- Currency screen (frmCurrency)
DROP PROCEDURE IF EXISTS CurrencyAdd$$
CREATE PROCEDURE CurrencyAdd(p_currencyName VARCHAR(100), p_currencySymbol VARCHAR(20), p_noOfDecimalPlace INT, p_narration VARCHAR(500),
    p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Currency (currencyName, currencySymbol, noOfDecimalPlace, isDefault, narration, extraDate, extra1, extra2)
    VALUES (p_currencyName, p_currencySymbol, IFNULL(p_noOfDecimalPlace, 2), b'0', IFNULL(p_narration, ''), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS currencyId;
END$$

DROP PROCEDURE IF EXISTS CurrencyEdit$$
CREATE PROCEDURE CurrencyEdit(p_currencyId VARCHAR(50), p_currencyName VARCHAR(100), p_currencySymbol VARCHAR(20), p_noOfDecimalPlace INT,
    p_narration VARCHAR(500), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Currency SET currencyName = p_currencyName, currencySymbol = p_currencySymbol, noOfDecimalPlace = IFNULL(p_noOfDecimalPlace, 2),
        narration = IFNULL(p_narration, ''), extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE currencyId = p_currencyId;
END$$

DROP PROCEDURE IF EXISTS CurrencyViewAll$$
CREATE PROCEDURE CurrencyViewAll()
BEGIN
    SELECT CAST(currencyId AS CHAR) AS currencyId, currencyName, currencySymbol, noOfDecimalPlace FROM tbl_Currency ORDER BY currencyName;
END$$

DROP PROCEDURE IF EXISTS CurrencyViewForEdit$$
CREATE PROCEDURE CurrencyViewForEdit(p_currencyId VARCHAR(50))
BEGIN
    SELECT currencyId, currencyName, currencySymbol, noOfDecimalPlace, narration, IF(isDefault = b'1', 'True', 'False')
    FROM tbl_Currency WHERE currencyId = p_currencyId;
END$$

DROP PROCEDURE IF EXISTS CurrencyDelete$$
CREATE PROCEDURE CurrencyDelete(p_currencyId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Currency WHERE currencyId = p_currencyId AND isDefault = b'0';
END$$

DROP PROCEDURE IF EXISTS CurrencyReferenceCheck$$
CREATE PROCEDURE CurrencyReferenceCheck(p_currencyId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_Currency WHERE currencyId = p_currencyId AND isDefault = b'1')
           OR EXISTS (SELECT 1 FROM tbl_CurrencyConversion WHERE currencyId = p_currencyId)
           OR EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE currencyId = p_currencyId)
           OR EXISTS (SELECT 1 FROM tbl_Branch WHERE currencyId = p_currencyId), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS CurrencyCheckExistanceOfName$$
CREATE PROCEDURE CurrencyCheckExistanceOfName(p_currencyName VARCHAR(100), p_currencyId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_Currency WHERE currencyName = p_currencyName
                      AND currencyId <> IFNULL(NULLIF(p_currencyId, ''), 0)), 'True', 'False');
END$$

-- ---------------------------------------------------------------- Exchange rate screen (frmExchangeRate)
DROP PROCEDURE IF EXISTS CurrencyConversionAdd$$
CREATE PROCEDURE CurrencyConversionAdd(p_date DATETIME, p_currencyId VARCHAR(50), p_rate DECIMAL(18,5), p_narration VARCHAR(500),
    p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_CurrencyConversion (date, currencyId, rate, narration, branchId, extraDate, extra1, extra2)
    VALUES (DATE(p_date), p_currencyId, IFNULL(p_rate, 1), IFNULL(p_narration, ''), IFNULL(p_branchId, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS currecyConversionId;
END$$

DROP PROCEDURE IF EXISTS CurrencyConversionEdit$$
CREATE PROCEDURE CurrencyConversionEdit(p_currecyConversionId VARCHAR(50), p_date DATETIME, p_currencyId VARCHAR(50), p_rate DECIMAL(18,5),
    p_narration VARCHAR(500), p_branchId VARCHAR(50), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_CurrencyConversion SET date = DATE(p_date), currencyId = p_currencyId, rate = IFNULL(p_rate, 1), narration = IFNULL(p_narration, ''),
        extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE currecyConversionId = p_currecyConversionId AND currecyConversionId <> 1;
END$$

DROP PROCEDURE IF EXISTS CurrencyConversionViewAll$$
CREATE PROCEDURE CurrencyConversionViewAll(p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(cc.currecyConversionId AS CHAR) AS currecyConversionId, DATE_FORMAT(cc.date, '%d-%b-%Y') AS date, CAST(cc.currencyId AS CHAR) AS currencyId,
           c.currencyName, cc.rate, cc.narration
    FROM tbl_CurrencyConversion cc LEFT JOIN tbl_Currency c ON c.currencyId = cc.currencyId
    WHERE cc.branchId = p_branchId AND cc.currecyConversionId <> 1
    ORDER BY cc.date DESC, c.currencyName;
END$$

DROP PROCEDURE IF EXISTS CurrencyConversionDelete$$
CREATE PROCEDURE CurrencyConversionDelete(p_currecyConversionId VARCHAR(50))
BEGIN
    DELETE FROM tbl_CurrencyConversion WHERE currecyConversionId = p_currecyConversionId AND currecyConversionId <> 1;
END$$

DROP PROCEDURE IF EXISTS CurrencyConversionReferenceCheck$$
CREATE PROCEDURE CurrencyConversionReferenceCheck(p_currecyConversionId VARCHAR(50))
BEGIN
    SELECT IF(p_currecyConversionId = '1' OR EXISTS (SELECT 1 FROM tbl_PartyBalance WHERE currecyConversionId = p_currecyConversionId), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS CurrencyConversionCheckExistance$$
CREATE PROCEDURE CurrencyConversionCheckExistance(p_currencyId VARCHAR(50), p_date DATETIME, p_currecyConversionId VARCHAR(50), p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_CurrencyConversion WHERE currencyId = p_currencyId AND date = DATE(p_date) AND branchId = p_branchId
                      AND currecyConversionId <> IFNULL(NULLIF(p_currecyConversionId, ''), 0)), 'True', 'False');
END$$

-- ---------------------------------------------------------------- Batch screen (frmProductBatch)
DROP PROCEDURE IF EXISTS BatchEdit$$
CREATE PROCEDURE BatchEdit(p_batchId VARCHAR(50), p_batchName VARCHAR(200), p_mfd DATETIME, p_expd DATETIME, p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Batch SET batchName = p_batchName, mfd = IFNULL(p_mfd, mfd), expd = IFNULL(p_expd, expd), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE batchId = p_batchId AND batchId <> 1;
END$$

DROP PROCEDURE IF EXISTS BatchDelete$$
CREATE PROCEDURE BatchDelete(p_batchId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Batch WHERE batchId = p_batchId AND batchId <> 1;
END$$

DROP PROCEDURE IF EXISTS BatchReferenceCheck$$
CREATE PROCEDURE BatchReferenceCheck(p_batchId VARCHAR(50))
BEGIN
    SELECT IF(p_batchId = '1' OR EXISTS (SELECT 1 FROM tbl_StockPosting WHERE batchId = p_batchId), 'True', 'False');
END$$

-- ---------------------------------------------------------------- Tax screen (frmTax)
-- A new tax gets its own ledger under Duties & Taxes (12), which the vouchers post the tax to.
DROP PROCEDURE IF EXISTS TaxMasterAdd$$
CREATE PROCEDURE TaxMasterAdd(p_taxName VARCHAR(200), p_applicableOn VARCHAR(50), p_rate DECIMAL(18,5), p_calculatingMode VARCHAR(50),
    p_ledgerId VARCHAR(50), p_narration VARCHAR(500), p_isActive TINYINT(1), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    DECLARE v_ledgerId VARCHAR(50);
    SET v_ledgerId = NULLIF(IFNULL(p_ledgerId, ''), '');
    IF v_ledgerId IS NULL THEN
        INSERT INTO tbl_AccountLedger (ledgerName, groupId, extraDate) VALUES (p_taxName, 12, NOW());
        SET v_ledgerId = LAST_INSERT_ID();
    END IF;
    INSERT INTO tbl_TaxMaster (taxName, applicableOn, rate, calculatingMode, ledgerId, narration, isActive, extraDate, extra1, extra2)
    VALUES (p_taxName, IFNULL(p_applicableOn, 'Product'), IFNULL(p_rate, 0), IFNULL(p_calculatingMode, 'Product'), v_ledgerId,
        IFNULL(p_narration, ''), IFNULL(p_isActive, 1), NOW(), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT LAST_INSERT_ID() AS taxId;
END$$

DROP PROCEDURE IF EXISTS TaxMasterEdit$$
CREATE PROCEDURE TaxMasterEdit(p_taxId VARCHAR(50), p_taxName VARCHAR(200), p_applicableOn VARCHAR(50), p_rate DECIMAL(18,5),
    p_calculatingMode VARCHAR(50), p_ledgerId VARCHAR(50), p_narration VARCHAR(500), p_isActive TINYINT(1), p_extra1 VARCHAR(200), p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_TaxMaster SET taxName = p_taxName, applicableOn = IFNULL(p_applicableOn, 'Product'), rate = IFNULL(p_rate, 0),
        calculatingMode = IFNULL(p_calculatingMode, 'Product'), ledgerId = IFNULL(NULLIF(p_ledgerId, ''), ledgerId),
        narration = IFNULL(p_narration, ''), isActive = IFNULL(p_isActive, 1), extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE taxId = p_taxId AND taxId <> 1;
    UPDATE tbl_AccountLedger l JOIN tbl_TaxMaster t ON t.ledgerId = l.ledgerId SET l.ledgerName = p_taxName
    WHERE t.taxId = p_taxId AND t.taxId <> 1;
END$$

DROP PROCEDURE IF EXISTS TaxMasterViewAll$$
CREATE PROCEDURE TaxMasterViewAll()
BEGIN
    SELECT CAST(taxId AS CHAR) AS taxId, taxName, applicableOn, rate, calculatingMode, isActive FROM tbl_TaxMaster WHERE taxId <> 1 ORDER BY taxName;
END$$

DROP PROCEDURE IF EXISTS TaxMasterViewForEdit$$
CREATE PROCEDURE TaxMasterViewForEdit(p_taxId VARCHAR(50))
BEGIN
    SELECT taxId, taxName, rate, applicableOn, calculatingMode, ledgerId, narration, isActive FROM tbl_TaxMaster WHERE taxId = p_taxId;
END$$

-- The tax's own ledger goes with it when nothing was posted to it.
DROP PROCEDURE IF EXISTS TaxMasterDelete$$
CREATE PROCEDURE TaxMasterDelete(p_taxId VARCHAR(50))
BEGIN
    DECLARE v_ledgerId VARCHAR(50) DEFAULT NULL;
    SELECT ledgerId INTO v_ledgerId FROM tbl_TaxMaster WHERE taxId = p_taxId AND taxId <> 1;
    DELETE FROM tbl_TaxMaster WHERE taxId = p_taxId AND taxId <> 1;
    DELETE FROM tbl_TaxDetails WHERE taxId = p_taxId;
    IF v_ledgerId IS NOT NULL AND NOT EXISTS (SELECT 1 FROM tbl_LedgerPosting WHERE ledgerId = v_ledgerId) THEN
        DELETE FROM tbl_AccountLedger WHERE ledgerId = v_ledgerId AND isDefault = 0;
    END IF;
END$$

DROP PROCEDURE IF EXISTS TaxMasterReferenceCheck$$
CREATE PROCEDURE TaxMasterReferenceCheck(p_taxId VARCHAR(50))
BEGIN
    SELECT IF(p_taxId = '1' OR EXISTS (SELECT 1 FROM tbl_ProductDetails WHERE taxId = p_taxId)
           OR EXISTS (SELECT 1 FROM tbl_TaxDetails WHERE selectedTaxId = p_taxId)
           OR EXISTS (SELECT 1 FROM tbl_TaxMaster t JOIN tbl_LedgerPosting p ON p.ledgerId = t.ledgerId WHERE t.taxId = p_taxId), 'True', 'False');
END$$

DROP PROCEDURE IF EXISTS TaxMasterCheckExistanceOfName$$
CREATE PROCEDURE TaxMasterCheckExistanceOfName(p_taxName VARCHAR(200), p_taxId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_TaxMaster WHERE taxName = p_taxName AND taxId <> IFNULL(NULLIF(p_taxId, ''), 0))
           OR (IFNULL(p_taxId, '') = '' AND EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE ledgerName = p_taxName)), 'True', 'False');
END$$

DELIMITER ;

DELIMITER $$

-- A level that a party or a price list uses stays.
DROP PROCEDURE IF EXISTS PricingLevelReferenceCheck$$
CREATE PROCEDURE PricingLevelReferenceCheck(p_pricingLevelId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE pricingLevelId = p_pricingLevelId)
           OR EXISTS (SELECT 1 FROM tbl_PriceList WHERE pricingLevelId = p_pricingLevelId), 'True', 'False');
END$$

DELIMITER ;

DELIMITER $$

-- Other units of a product (frmProductCreation); the product's own unit (rate 1) is kept.
DROP PROCEDURE IF EXISTS UnitConversionAdd$$
CREATE PROCEDURE UnitConversionAdd(p_productCode VARCHAR(100), p_unitId VARCHAR(50), p_conversionRate DECIMAL(18,5))
BEGIN
    INSERT INTO tbl_UnitConversion (productCode, unitId, conversionRate, extraDate) VALUES (p_productCode, p_unitId, IFNULL(p_conversionRate, 1), NOW());
END$$

DROP PROCEDURE IF EXISTS UnitConversionDeleteByProductCode$$
CREATE PROCEDURE UnitConversionDeleteByProductCode(p_productCode VARCHAR(100))
BEGIN
    DELETE c FROM tbl_UnitConversion c JOIN tbl_Product p ON p.productCode = c.productCode
    WHERE c.productCode = p_productCode AND c.unitId <> p.unitId;
END$$

DELIMITER ;

DELIMITER $$

-- The taxes a "Bill-Tax" bill tax is calculated on (frmTax).
DROP PROCEDURE IF EXISTS TaxDetailsAdd$$
CREATE PROCEDURE TaxDetailsAdd(p_taxId VARCHAR(50), p_selectedTaxId VARCHAR(50))
BEGIN
    INSERT INTO tbl_TaxDetails (taxId, selectedTaxId, extraDate) VALUES (p_taxId, p_selectedTaxId, NOW());
END$$

DROP PROCEDURE IF EXISTS TaxDetailsDeleteByTaxId$$
CREATE PROCEDURE TaxDetailsDeleteByTaxId(p_taxId VARCHAR(50))
BEGIN
    DELETE FROM tbl_TaxDetails WHERE taxId = p_taxId;
END$$

DELIMITER ;
