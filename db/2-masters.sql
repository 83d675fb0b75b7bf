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
