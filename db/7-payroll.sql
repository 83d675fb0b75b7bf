-- ============================================================================================
-- Part 7 (budget and payroll).
--
-- SECTION FOR THE LEAD, written by helper `sp` (issue 4) only for tests/DataLayerTests.cs:
-- the table of AttendanceMasterInfo and the two procedures that test calls through
-- AttendanceMasterSP (AttendanceMasterAdd, AttendanceMasterIdGetByMonth). Part 7 keeps or folds
-- them in; the other AttendanceMasterSP/AttendanceDetailsSP procedures are listed in
-- /work/devdb/sp-procs.md.
-- ============================================================================================

CREATE TABLE IF NOT EXISTS tbl_AttendanceMaster (
    attendanceMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    date DATETIME NULL,
    narration VARCHAR(500) NULL,
    userId VARCHAR(50) NULL,
    branchId VARCHAR(50) NULL,
    extra1 VARCHAR(500) NULL,
    extra2 VARCHAR(500) NULL
);

DELIMITER $$

-- AttendanceMasterSP.AttendanceMasterAdd: the new id as the scalar.
DROP PROCEDURE IF EXISTS AttendanceMasterAdd $$
CREATE PROCEDURE AttendanceMasterAdd(
    IN p_date DATETIME, IN p_narration VARCHAR(500), IN p_userId VARCHAR(50),
    IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
    INSERT INTO tbl_AttendanceMaster (date, narration, userId, branchId, extra1, extra2)
    VALUES (p_date, p_narration, p_userId, p_branchId, p_extra1, p_extra2);
    SELECT LAST_INSERT_ID() AS attendanceMasterId;
END $$

-- AttendanceMasterSP.AttendanceMasterIdGetByMonth: the register of that day in the branch;
-- frmDailyAttedance reads column 0 (id) and column 2 (narration).
DROP PROCEDURE IF EXISTS AttendanceMasterIdGetByMonth $$
CREATE PROCEDURE AttendanceMasterIdGetByMonth(IN p_date DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT attendanceMasterId, date, narration
    FROM tbl_AttendanceMaster
    WHERE DATE(date) = DATE(p_date) AND branchId = p_branchId;
END $$

DELIMITER ;
