-- ============================================================================================
-- Part 7 (budget and payroll): designations, employees (salesmen are employees too, read by
-- part 2), pay heads, salary settings, attendance, advance payments, bonus/deduction, salary
-- vouchers, holidays and budgets. Ledger postings (tbl_LedgerPosting) are part 3's table; the
-- salary and advance vouchers post through part 3's LedgerPosting procedures and the budget
-- analysis reads it. Ids that fill combos come back as text (Mono's SelectedValue).
-- The first section (tbl_AttendanceMaster, AttendanceMasterAdd, AttendanceMasterIdGetByMonth)
-- was written by helper `sp` for tests/DataLayerTests.cs.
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

-- ---------------------------------------------------------------- tables
CREATE TABLE IF NOT EXISTS tbl_Designation (
    designationId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    designationName VARCHAR(200) NOT NULL,
    leaveDays INT NOT NULL DEFAULT 0,
    advancePercentage DECIMAL(18,5) NOT NULL DEFAULT 0,
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId VARCHAR(50) NOT NULL DEFAULT '1',
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);
-- frmEmployeeCreation fixes the designation of a salesman opened from another form to the row
-- named "Salesman" (and part 2's salesman procedures look it up by that name).
INSERT INTO tbl_Designation (designationName) SELECT 'Salesman' FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM tbl_Designation WHERE designationName = 'Salesman');

CREATE TABLE IF NOT EXISTS tbl_Employee (
    employeeId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    employeeName VARCHAR(200) NOT NULL,
    designationId VARCHAR(50) NOT NULL DEFAULT '',
    dob DATETIME NULL,
    meritalStatus VARCHAR(50) NOT NULL DEFAULT '',
    gender VARCHAR(50) NOT NULL DEFAULT '',
    qualification VARCHAR(200) NOT NULL DEFAULT '',
    address VARCHAR(500) NOT NULL DEFAULT '',
    phoneNo VARCHAR(100) NOT NULL DEFAULT '',
    mobileNo VARCHAR(100) NOT NULL DEFAULT '',
    email VARCHAR(200) NOT NULL DEFAULT '',
    joiningDate DATETIME NULL,
    terminationDate DATETIME NULL,
    active TINYINT(1) NOT NULL DEFAULT 1,
    narration VARCHAR(500) NOT NULL DEFAULT '',
    bloodGroup VARCHAR(20) NOT NULL DEFAULT '',
    branchId VARCHAR(50) NOT NULL DEFAULT '1',
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT '',
    employeeCode VARCHAR(100) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_Payhead (
    payheadId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    payheadName VARCHAR(200) NOT NULL,
    type VARCHAR(50) NOT NULL DEFAULT 'Addition',
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId VARCHAR(50) NOT NULL DEFAULT '1',
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

-- One salary setting of an employee from a month (date = first of the month) on.
CREATE TABLE IF NOT EXISTS tbl_SalarySettings (
    salarySettingsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    employeeId VARCHAR(50) NOT NULL,
    date DATETIME NOT NULL,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

-- rsOrPer "Amt": amount; "%": amount percent of the pay head payheadIdOf of the same setting.
CREATE TABLE IF NOT EXISTS tbl_SalarySettingsDetails (
    salarySettingsDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    salarySettingsId VARCHAR(50) NOT NULL,
    payheadId VARCHAR(50) NOT NULL,
    rsOrPer VARCHAR(10) NOT NULL DEFAULT 'Amt',
    amount DECIMAL(18,5) NOT NULL DEFAULT 0,
    payheadIdOf VARCHAR(50) NOT NULL DEFAULT '',
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

-- status: P present, A absent, H half day.
CREATE TABLE IF NOT EXISTS tbl_AttendanceDetails (
    attendanceDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    attendanceMasterId VARCHAR(50) NOT NULL,
    employeeId VARCHAR(50) NOT NULL,
    status VARCHAR(5) NOT NULL DEFAULT '',
    extra1 VARCHAR(500) NOT NULL DEFAULT '',
    extra2 VARCHAR(500) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_AdvancePayment (
    advanceMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    voucherNo VARCHAR(50) NOT NULL DEFAULT '',
    suffixPrefixId VARCHAR(50) NOT NULL DEFAULT '',
    advanceNo VARCHAR(50) NOT NULL DEFAULT '',
    date DATETIME NOT NULL,
    employeeId VARCHAR(50) NOT NULL,
    ledgerId VARCHAR(50) NOT NULL,
    amount DECIMAL(18,5) NOT NULL DEFAULT 0,
    month DATETIME NOT NULL,
    chequeNo VARCHAR(100) NOT NULL DEFAULT '',
    chequeDate DATETIME NULL,
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId VARCHAR(50) NOT NULL DEFAULT '1',
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_BonusDeductionMaster (
    bonusDeductionMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    date DATETIME NOT NULL,
    month DATETIME NOT NULL,
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId VARCHAR(50) NOT NULL DEFAULT '1',
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_BonusDeductionDetails (
    bonusDeductionDetailsId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    bonusDeductionMasterId VARCHAR(50) NOT NULL,
    employeeId VARCHAR(50) NOT NULL,
    bonus TINYINT(1) NOT NULL DEFAULT 1,
    amount DECIMAL(18,5) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tbl_SalaryMaster (
    salaryMasterId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    voucherNo VARCHAR(50) NOT NULL DEFAULT '',
    date DATETIME NOT NULL,
    month DATETIME NOT NULL,
    narration VARCHAR(500) NOT NULL DEFAULT '',
    userId VARCHAR(50) NOT NULL DEFAULT '',
    branchId VARCHAR(50) NOT NULL DEFAULT '1',
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

-- salary: the settings' pay of the month (additions less deductions), before bonus,
-- deduction and loss of pay.
CREATE TABLE IF NOT EXISTS tbl_SalaryDetails1 (
    salaryDetails1Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    salaryMasterId VARCHAR(50) NOT NULL,
    employeeId VARCHAR(50) NOT NULL,
    bonus DECIMAL(18,5) NOT NULL DEFAULT 0,
    deduction DECIMAL(18,5) NOT NULL DEFAULT 0,
    lop DECIMAL(18,5) NOT NULL DEFAULT 0,
    salary DECIMAL(18,5) NOT NULL DEFAULT 0,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_SalaryDetails2 (
    salaryDetails2Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    salaryDetails1Id VARCHAR(50) NOT NULL,
    payheadId VARCHAR(50) NOT NULL,
    amount DECIMAL(18,5) NOT NULL DEFAULT 0,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_Holiday (
    holidayId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    date DATETIME NOT NULL,
    narration VARCHAR(500) NOT NULL DEFAULT '',
    branchId VARCHAR(50) NOT NULL DEFAULT '1'
);

-- budgetMasterId: the financial year the period belongs to.
CREATE TABLE IF NOT EXISTS tbl_BudgetPeriod (
    periodId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    budgetMasterId VARCHAR(50) NOT NULL DEFAULT '',
    fromDate DATETIME NOT NULL,
    toDate DATETIME NOT NULL,
    totalAmount DECIMAL(18,5) NOT NULL DEFAULT 0,
    narration VARCHAR(500) NOT NULL DEFAULT '',
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbl_BudgetAllocation (
    allocationId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    periodId VARCHAR(50) NOT NULL,
    groupOrLedgerId VARCHAR(50) NOT NULL,
    amount DECIMAL(18,5) NOT NULL DEFAULT 0,
    extraDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    extra1 VARCHAR(200) NOT NULL DEFAULT '',
    extra2 VARCHAR(200) NOT NULL DEFAULT ''
);

DELIMITER $$

-- ---------------------------------------------------------------- helpers
-- Pay of an employee for a month from the salary setting in force (latest setting from a month
-- not after it): additions less deductions; a "%" row is that percent of the "Amt" amount of
-- its payheadIdOf in the same setting.
DROP FUNCTION IF EXISTS fn_PayrollSalaryOfMonth $$
CREATE FUNCTION fn_PayrollSalaryOfMonth(p_employeeId VARCHAR(50), p_month DATETIME) RETURNS DECIMAL(18,5)
READS SQL DATA
BEGIN
    DECLARE v_settingsId INT;
    SELECT salarySettingsId INTO v_settingsId FROM tbl_SalarySettings
        WHERE employeeId = p_employeeId AND DATE(date) <= LAST_DAY(p_month)
        ORDER BY date DESC, salarySettingsId DESC LIMIT 1;
    IF v_settingsId IS NULL THEN
        RETURN 0;
    END IF;
    RETURN IFNULL((SELECT SUM(IF(p.type = 'Deduction', -1, 1) *
            IF(d.rsOrPer = '%', d.amount / 100 * IFNULL((SELECT o.amount FROM tbl_SalarySettingsDetails o
                WHERE o.salarySettingsId = d.salarySettingsId AND o.payheadId = d.payheadIdOf LIMIT 1), 0), d.amount))
        FROM tbl_SalarySettingsDetails d JOIN tbl_Payhead p ON p.payheadId = d.payheadId
        WHERE d.salarySettingsId = v_settingsId), 0);
END $$

-- Loss of pay of a month: a day's pay for each absence (a half day counts half) beyond the
-- designation's leave days.
DROP FUNCTION IF EXISTS fn_PayrollLopOfMonth $$
CREATE FUNCTION fn_PayrollLopOfMonth(p_employeeId VARCHAR(50), p_month DATETIME, p_salary DECIMAL(18,5)) RETURNS DECIMAL(18,5)
READS SQL DATA
BEGIN
    DECLARE v_days DECIMAL(18,5);
    SELECT IFNULL(SUM(CASE UPPER(ad.status) WHEN 'A' THEN 1 WHEN 'H' THEN 0.5 ELSE 0 END), 0)
           - IFNULL((SELECT g.leaveDays FROM tbl_Employee e JOIN tbl_Designation g ON g.designationId = e.designationId
                     WHERE e.employeeId = p_employeeId), 0)
        INTO v_days
        FROM tbl_AttendanceDetails ad JOIN tbl_AttendanceMaster am ON am.attendanceMasterId = ad.attendanceMasterId
        WHERE ad.employeeId = p_employeeId AND YEAR(am.date) = YEAR(p_month) AND MONTH(am.date) = MONTH(p_month);
    IF v_days <= 0 THEN
        RETURN 0;
    END IF;
    RETURN ROUND(p_salary / DAY(LAST_DAY(p_month)) * v_days, 2);
END $$

-- ---------------------------------------------------------------- designation (DesignationSP in AccountVB.cs)
DROP PROCEDURE IF EXISTS DesignationAdd $$
CREATE PROCEDURE DesignationAdd(IN p_designationName VARCHAR(200), IN p_leaveDays INT, IN p_advancePercentage DECIMAL(18,5),
    IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Designation (designationName, leaveDays, advancePercentage, narration, branchId, extra1, extra2)
    VALUES (p_designationName, IFNULL(p_leaveDays, 0), IFNULL(p_advancePercentage, 0), IFNULL(p_narration, ''),
            IFNULL(p_branchId, '1'), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT CAST(LAST_INSERT_ID() AS CHAR) AS designationId;
END $$

DROP PROCEDURE IF EXISTS DesignationEdit $$
CREATE PROCEDURE DesignationEdit(IN p_designationId VARCHAR(50), IN p_designationName VARCHAR(200), IN p_leaveDays INT,
    IN p_advancePercentage DECIMAL(18,5), IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Designation SET designationName = p_designationName, leaveDays = IFNULL(p_leaveDays, 0),
        advancePercentage = IFNULL(p_advancePercentage, 0), narration = IFNULL(p_narration, ''), branchId = IFNULL(p_branchId, branchId),
        extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE designationId = p_designationId;
END $$

DROP PROCEDURE IF EXISTS DesignationView $$
CREATE PROCEDURE DesignationView(IN p_designationId VARCHAR(50))
BEGIN
    SELECT CAST(designationId AS CHAR) AS designationId, designationName, leaveDays, advancePercentage, narration, branchId,
           extraDate, extra1, extra2
    FROM tbl_Designation WHERE designationId = p_designationId;
END $$

DROP PROCEDURE IF EXISTS DesignationDelete $$
CREATE PROCEDURE DesignationDelete(IN p_designationId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Designation WHERE designationId = p_designationId;
END $$

DROP PROCEDURE IF EXISTS DesignationMax $$
CREATE PROCEDURE DesignationMax()
BEGIN
    SELECT IFNULL(MAX(designationId), 0) FROM tbl_Designation;
END $$

-- In use while an employee holds the designation.
DROP PROCEDURE IF EXISTS DesignationCheckReference $$
CREATE PROCEDURE DesignationCheckReference(IN p_designationId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS(SELECT 1 FROM tbl_Employee WHERE designationId = p_designationId), 'True', 'False');
END $$

-- A row only when the name is taken in the branch (the C# tests for no row).
DROP PROCEDURE IF EXISTS DesignationCheckExistanceOfName $$
CREATE PROCEDURE DesignationCheckExistanceOfName(IN p_designationName VARCHAR(200), IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(designationId AS CHAR) FROM tbl_Designation
    WHERE designationName = p_designationName AND branchId = IFNULL(p_branchId, branchId) LIMIT 1;
END $$

DROP PROCEDURE IF EXISTS DesignationViewAllByCondition $$
CREATE PROCEDURE DesignationViewAllByCondition(IN p_startText VARCHAR(200), IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(designationId AS CHAR) AS designationId, designationName, leaveDays, advancePercentage, narration
    FROM tbl_Designation
    WHERE designationName LIKE CONCAT(IFNULL(p_startText, ''), '%') AND branchId = IFNULL(p_branchId, branchId)
    ORDER BY designationName;
END $$

DROP PROCEDURE IF EXISTS DesignationViewAll $$
CREATE PROCEDURE DesignationViewAll(IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(designationId AS CHAR) AS designationId, designationName, leaveDays, advancePercentage
    FROM tbl_Designation WHERE branchId = IFNULL(p_branchId, branchId) ORDER BY designationName;
END $$

-- ---------------------------------------------------------------- pay head (PayheadSP)
DROP PROCEDURE IF EXISTS PayheadAdd $$
CREATE PROCEDURE PayheadAdd(IN p_payheadName VARCHAR(200), IN p_type VARCHAR(50), IN p_narration VARCHAR(500),
    IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_Payhead (payheadName, type, narration, branchId, extra1, extra2)
    VALUES (p_payheadName, p_type, IFNULL(p_narration, ''), IFNULL(p_branchId, '1'), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
END $$

DROP PROCEDURE IF EXISTS PayheadEdit $$
CREATE PROCEDURE PayheadEdit(IN p_payheadId VARCHAR(50), IN p_payheadName VARCHAR(200), IN p_type VARCHAR(50),
    IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_Payhead SET payheadName = p_payheadName, type = p_type, narration = IFNULL(p_narration, ''),
        branchId = IFNULL(p_branchId, branchId), extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE payheadId = p_payheadId;
END $$

DROP PROCEDURE IF EXISTS PayheadViewAll $$
CREATE PROCEDURE PayheadViewAll()
BEGIN
    SELECT CAST(payheadId AS CHAR) AS payheadId, payheadName, type, narration FROM tbl_Payhead ORDER BY payheadName;
END $$

-- The employee's salary settings grid binds ValueMember payheadId and DisplayMember "Payhead Name"
-- and compares the first column with the cell values.
DROP PROCEDURE IF EXISTS PayheadViewAllBycondition $$
CREATE PROCEDURE PayheadViewAllBycondition(IN p_startText VARCHAR(200), IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(payheadId AS CHAR) AS payheadId, payheadName AS `Payhead Name`, type, narration
    FROM tbl_Payhead
    WHERE payheadName LIKE CONCAT(IFNULL(p_startText, ''), '%') AND branchId = IFNULL(p_branchId, branchId)
    ORDER BY payheadName;
END $$

DROP PROCEDURE IF EXISTS PayheadView $$
CREATE PROCEDURE PayheadView(IN p_payheadId VARCHAR(50))
BEGIN
    SELECT CAST(payheadId AS CHAR) AS payheadId, payheadName, type, narration, branchId, extraDate, extra1, extra2
    FROM tbl_Payhead WHERE payheadId = p_payheadId;
END $$

DROP PROCEDURE IF EXISTS PayheadDelete $$
CREATE PROCEDURE PayheadDelete(IN p_payheadId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Payhead WHERE payheadId = p_payheadId;
END $$

DROP PROCEDURE IF EXISTS PayheadMax $$
CREATE PROCEDURE PayheadMax()
BEGIN
    SELECT IFNULL(MAX(payheadId), 0) FROM tbl_Payhead;
END $$

-- A row only when the name is taken (the C# tests for no row).
DROP PROCEDURE IF EXISTS PayHeadCheckExistanceOfName $$
CREATE PROCEDURE PayHeadCheckExistanceOfName(IN p_payheadName VARCHAR(200), IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(payheadId AS CHAR) FROM tbl_Payhead
    WHERE payheadName = p_payheadName AND branchId = IFNULL(p_branchId, branchId) LIMIT 1;
END $$

-- In use while a salary setting names it.
DROP PROCEDURE IF EXISTS PayHeadCheckReference $$
CREATE PROCEDURE PayHeadCheckReference(IN p_payheadId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS(SELECT 1 FROM tbl_SalarySettingsDetails WHERE payheadId = p_payheadId OR payheadIdOf = p_payheadId)
           OR EXISTS(SELECT 1 FROM tbl_SalaryDetails2 WHERE payheadId = p_payheadId), 'True', 'False');
END $$

-- PayheadSP.PayHeadIsAddition.
DROP PROCEDURE IF EXISTS PayheadViewByType $$
CREATE PROCEDURE PayheadViewByType(IN p_payheadId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS(SELECT 1 FROM tbl_Payhead WHERE payheadId = p_payheadId AND type = 'Addition'), 'True', 'False');
END $$

-- ---------------------------------------------------------------- employee (EmployeeSP)
DROP PROCEDURE IF EXISTS EmployeeAdd $$
CREATE PROCEDURE EmployeeAdd(IN p_employeeName VARCHAR(200), IN p_designationId VARCHAR(50), IN p_dob DATETIME,
    IN p_meritalStatus VARCHAR(50), IN p_gender VARCHAR(50), IN p_qualification VARCHAR(200), IN p_address VARCHAR(500),
    IN p_phoneNo VARCHAR(100), IN p_mobileNo VARCHAR(100), IN p_email VARCHAR(200), IN p_joiningDate DATETIME,
    IN p_terminationDate DATETIME, IN p_active TINYINT(1), IN p_narration VARCHAR(500), IN p_bloodGroup VARCHAR(20),
    IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200), IN p_employeeCode VARCHAR(100))
BEGIN
    INSERT INTO tbl_Employee (employeeName, designationId, dob, meritalStatus, gender, qualification, address, phoneNo,
        mobileNo, email, joiningDate, terminationDate, active, narration, bloodGroup, branchId, extra1, extra2, employeeCode)
    VALUES (p_employeeName, IFNULL(p_designationId, ''), p_dob, IFNULL(p_meritalStatus, ''), IFNULL(p_gender, ''),
        IFNULL(p_qualification, ''), IFNULL(p_address, ''), IFNULL(p_phoneNo, ''), IFNULL(p_mobileNo, ''), IFNULL(p_email, ''),
        p_joiningDate, p_terminationDate, IFNULL(p_active, 1), IFNULL(p_narration, ''), IFNULL(p_bloodGroup, ''),
        IFNULL(p_branchId, '1'), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''), IFNULL(p_employeeCode, ''));
    SELECT CAST(LAST_INSERT_ID() AS CHAR) AS employeeId;
END $$

DROP PROCEDURE IF EXISTS EmployeeEdit $$
CREATE PROCEDURE EmployeeEdit(IN p_employeeId VARCHAR(50), IN p_employeeName VARCHAR(200), IN p_designationId VARCHAR(50),
    IN p_dob DATETIME, IN p_meritalStatus VARCHAR(50), IN p_gender VARCHAR(50), IN p_qualification VARCHAR(200),
    IN p_address VARCHAR(500), IN p_phoneNo VARCHAR(100), IN p_mobileNo VARCHAR(100), IN p_email VARCHAR(200),
    IN p_joiningDate DATETIME, IN p_terminationDate DATETIME, IN p_active TINYINT(1), IN p_narration VARCHAR(500),
    IN p_bloodGroup VARCHAR(20), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200),
    IN p_employeeCode VARCHAR(100))
BEGIN
    UPDATE tbl_Employee SET employeeName = p_employeeName, designationId = IFNULL(p_designationId, ''), dob = p_dob,
        meritalStatus = IFNULL(p_meritalStatus, ''), gender = IFNULL(p_gender, ''), qualification = IFNULL(p_qualification, ''),
        address = IFNULL(p_address, ''), phoneNo = IFNULL(p_phoneNo, ''), mobileNo = IFNULL(p_mobileNo, ''),
        email = IFNULL(p_email, ''), joiningDate = p_joiningDate, terminationDate = p_terminationDate,
        active = IFNULL(p_active, 1), narration = IFNULL(p_narration, ''), bloodGroup = IFNULL(p_bloodGroup, ''),
        branchId = IFNULL(p_branchId, branchId), extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, ''),
        employeeCode = IFNULL(p_employeeCode, '')
    WHERE employeeId = p_employeeId;
END $$

DROP PROCEDURE IF EXISTS EmployeeViewAll $$
CREATE PROCEDURE EmployeeViewAll()
BEGIN
    SELECT CAST(employeeId AS CHAR) AS employeeId, employeeCode, employeeName, designationId, phoneNo, mobileNo, active
    FROM tbl_Employee ORDER BY employeeName;
END $$

-- Read by position 0..20 (EmployeeInfo order); dates never NULL (DateTime.Parse).
DROP PROCEDURE IF EXISTS EmployeeView $$
CREATE PROCEDURE EmployeeView(IN p_employeeId VARCHAR(50))
BEGIN
    SELECT CAST(employeeId AS CHAR) AS employeeId, employeeName, designationId, IFNULL(dob, '1753-01-01') AS dob,
        meritalStatus, gender, qualification, address, phoneNo, mobileNo, email,
        IFNULL(joiningDate, '1753-01-01') AS joiningDate, IFNULL(terminationDate, '1753-01-01') AS terminationDate,
        active, narration, bloodGroup, branchId, extraDate, extra1, extra2, employeeCode
    FROM tbl_Employee WHERE employeeId = p_employeeId;
END $$

DROP PROCEDURE IF EXISTS EmployeeDelete $$
CREATE PROCEDURE EmployeeDelete(IN p_employeeId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Employee WHERE employeeId = p_employeeId;
END $$

DROP PROCEDURE IF EXISTS EmployeeMax $$
CREATE PROCEDURE EmployeeMax()
BEGIN
    SELECT IFNULL(MAX(employeeId), 0) FROM tbl_Employee;
END $$

-- In use when attendance, an advance, a bonus/deduction or a salary names the employee.
DROP PROCEDURE IF EXISTS EmployeeCheckReference $$
CREATE PROCEDURE EmployeeCheckReference(IN p_employeeId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS(SELECT 1 FROM tbl_AttendanceDetails WHERE employeeId = p_employeeId)
           OR EXISTS(SELECT 1 FROM tbl_AdvancePayment WHERE employeeId = p_employeeId)
           OR EXISTS(SELECT 1 FROM tbl_BonusDeductionDetails WHERE employeeId = p_employeeId)
           OR EXISTS(SELECT 1 FROM tbl_SalaryDetails1 WHERE employeeId = p_employeeId), 'True', 'False');
END $$

-- A row only when the code is taken in the branch (the C# tests for no row).
DROP PROCEDURE IF EXISTS EmployeeCheckExistanceOfCode $$
CREATE PROCEDURE EmployeeCheckExistanceOfCode(IN p_employeeCode VARCHAR(100), IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(employeeId AS CHAR) FROM tbl_Employee
    WHERE employeeCode = p_employeeCode AND branchId = IFNULL(p_branchId, branchId) LIMIT 1;
END $$

DROP PROCEDURE IF EXISTS EmployeeViewWithCodeByBranchId $$
CREATE PROCEDURE EmployeeViewWithCodeByBranchId(IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(employeeId AS CHAR) AS employeeId, employeeName, employeeCode
    FROM tbl_Employee WHERE branchId = IFNULL(p_branchId, branchId) ORDER BY employeeName;
END $$

-- Active employees of a designation ("0" = all) who joined by the end of the month.
DROP PROCEDURE IF EXISTS EmployeeViewAllByDesignationAndBranchId $$
CREATE PROCEDURE EmployeeViewAllByDesignationAndBranchId(IN p_designationId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_month DATETIME)
BEGIN
    SELECT CAST(employeeId AS CHAR) AS employeeId, employeeName, employeeCode
    FROM tbl_Employee
    WHERE (IFNULL(p_designationId, '0') IN ('0', '') OR designationId = p_designationId) AND branchId = IFNULL(p_branchId, branchId)
      AND active = 1 AND (joiningDate IS NULL OR p_month IS NULL OR DATE(joiningDate) <= LAST_DAY(p_month))
    ORDER BY employeeName;
END $$

DROP PROCEDURE IF EXISTS EmployeeViewWithCodeByDesignationAndBranchId $$
CREATE PROCEDURE EmployeeViewWithCodeByDesignationAndBranchId(IN p_branchId VARCHAR(50), IN p_designationId VARCHAR(50))
BEGIN
    SELECT CAST(employeeId AS CHAR) AS employeeId, employeeName, employeeCode
    FROM tbl_Employee
    WHERE (IFNULL(p_designationId, '0') IN ('0', '') OR designationId = p_designationId) AND branchId = IFNULL(p_branchId, branchId)
    ORDER BY employeeName;
END $$

-- ---------------------------------------------------------------- salary settings (SalarySettingsSP, SalarySettingsDetailsSP)
DROP PROCEDURE IF EXISTS SalarySettingsAdd $$
CREATE PROCEDURE SalarySettingsAdd(IN p_employeeId VARCHAR(50), IN p_date DATETIME, IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_SalarySettings (employeeId, date, extra1, extra2)
    VALUES (p_employeeId, p_date, IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT CAST(LAST_INSERT_ID() AS CHAR) AS salarySettingsId;
END $$

DROP PROCEDURE IF EXISTS SalarySettingsEdit $$
CREATE PROCEDURE SalarySettingsEdit(IN p_salarySettingsId VARCHAR(50), IN p_employeeId VARCHAR(50), IN p_date DATETIME,
    IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_SalarySettings SET employeeId = p_employeeId, date = p_date, extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE salarySettingsId = p_salarySettingsId;
END $$

-- The employee form's register: columns 0, 1, 3, 4, 5 hidden, 2 (the month) shown.
DROP PROCEDURE IF EXISTS SalarySettingsViewAllByEmployeeId $$
CREATE PROCEDURE SalarySettingsViewAllByEmployeeId(IN p_employeeId VARCHAR(50))
BEGIN
    SELECT CAST(salarySettingsId AS CHAR) AS salarySettingsId, employeeId, date AS Month, extraDate, extra1, extra2
    FROM tbl_SalarySettings WHERE employeeId = p_employeeId ORDER BY date DESC;
END $$

DROP PROCEDURE IF EXISTS SalarySettingsView $$
CREATE PROCEDURE SalarySettingsView(IN p_salarySettingsId VARCHAR(50))
BEGIN
    SELECT CAST(salarySettingsId AS CHAR) AS salarySettingsId, employeeId, date, extraDate, extra1, extra2
    FROM tbl_SalarySettings WHERE salarySettingsId = p_salarySettingsId;
END $$

DROP PROCEDURE IF EXISTS SalarySettingsDelete $$
CREATE PROCEDURE SalarySettingsDelete(IN p_salarySettingsId VARCHAR(50))
BEGIN
    DELETE FROM tbl_SalarySettingsDetails WHERE salarySettingsId = p_salarySettingsId;
    DELETE FROM tbl_SalarySettings WHERE salarySettingsId = p_salarySettingsId;
END $$

DROP PROCEDURE IF EXISTS SalarySettingsMax $$
CREATE PROCEDURE SalarySettingsMax()
BEGIN
    SELECT IFNULL(MAX(salarySettingsId), 0) FROM tbl_SalarySettings;
END $$

DROP PROCEDURE IF EXISTS SalarySettingsDateExistance $$
CREATE PROCEDURE SalarySettingsDateExistance(IN p_date DATETIME, IN p_employeeId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS(SELECT 1 FROM tbl_SalarySettings WHERE employeeId = p_employeeId
        AND YEAR(date) = YEAR(p_date) AND MONTH(date) = MONTH(p_date)), 'True', 'False');
END $$

DROP PROCEDURE IF EXISTS SalarySettingsIdGetByEmployeeId $$
CREATE PROCEDURE SalarySettingsIdGetByEmployeeId(IN p_employeeId VARCHAR(50))
BEGIN
    SELECT CAST(salarySettingsId AS CHAR) AS salarySettingsId FROM tbl_SalarySettings WHERE employeeId = p_employeeId;
END $$

-- The setting of the employee in that month, "" when none.
DROP PROCEDURE IF EXISTS SalarySettingsDoneForThisMonthOrNot $$
CREATE PROCEDURE SalarySettingsDoneForThisMonthOrNot(IN p_date DATETIME, IN p_employeeId VARCHAR(50))
BEGIN
    SELECT IFNULL((SELECT CAST(salarySettingsId AS CHAR) FROM tbl_SalarySettings WHERE employeeId = p_employeeId
        AND YEAR(date) = YEAR(p_date) AND MONTH(date) = MONTH(p_date) LIMIT 1), '');
END $$

DROP PROCEDURE IF EXISTS SalarySettingsDetailsAdd $$
CREATE PROCEDURE SalarySettingsDetailsAdd(IN p_salarySettingsId VARCHAR(50), IN p_payheadId VARCHAR(50), IN p_rsOrPer VARCHAR(10),
    IN p_amount DECIMAL(18,5), IN p_payheadIdOf VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_SalarySettingsDetails (salarySettingsId, payheadId, rsOrPer, amount, payheadIdOf, extra1, extra2)
    VALUES (p_salarySettingsId, p_payheadId, IFNULL(p_rsOrPer, 'Amt'), IFNULL(p_amount, 0), IFNULL(p_payheadIdOf, ''),
            IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
END $$

DROP PROCEDURE IF EXISTS SalarySettingsDetailsEdit $$
CREATE PROCEDURE SalarySettingsDetailsEdit(IN p_salarySettingsDetailsId VARCHAR(50), IN p_salarySettingsId VARCHAR(50),
    IN p_payheadId VARCHAR(50), IN p_rsOrPer VARCHAR(10), IN p_amount DECIMAL(18,5), IN p_payheadIdOf VARCHAR(50),
    IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_SalarySettingsDetails SET salarySettingsId = p_salarySettingsId, payheadId = p_payheadId,
        rsOrPer = IFNULL(p_rsOrPer, 'Amt'), amount = IFNULL(p_amount, 0), payheadIdOf = IFNULL(p_payheadIdOf, ''),
        extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE salarySettingsDetailsId = p_salarySettingsDetailsId;
END $$

DROP PROCEDURE IF EXISTS SalarySettingsDetailsViewAllByMasterId $$
CREATE PROCEDURE SalarySettingsDetailsViewAllByMasterId(IN p_salarySettingsId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(d.salarySettingsDetailsId AS CHAR) AS salarySettingsDetailsId, d.salarySettingsId, d.payheadId,
           d.rsOrPer, d.amount, d.payheadIdOf, p.payheadName, p.type
    FROM tbl_SalarySettingsDetails d LEFT JOIN tbl_Payhead p ON p.payheadId = d.payheadId
    WHERE d.salarySettingsId = p_salarySettingsId ORDER BY d.salarySettingsDetailsId;
END $$

DROP PROCEDURE IF EXISTS SalarySettingsDetailsView $$
CREATE PROCEDURE SalarySettingsDetailsView(IN p_salarySettingsDetailsId VARCHAR(50))
BEGIN
    SELECT CAST(salarySettingsDetailsId AS CHAR), salarySettingsId, payheadId, rsOrPer, amount, payheadIdOf, extraDate, extra1, extra2
    FROM tbl_SalarySettingsDetails WHERE salarySettingsDetailsId = p_salarySettingsDetailsId;
END $$

-- SalarySettingsDetailsSP.SalarySettingsDetailsDelete: all rows of a setting.
DROP PROCEDURE IF EXISTS SalarySettingsDetailsDelete $$
CREATE PROCEDURE SalarySettingsDetailsDelete(IN p_salarySettingsId VARCHAR(50))
BEGIN
    DELETE FROM tbl_SalarySettingsDetails WHERE salarySettingsId = p_salarySettingsId;
END $$

DROP PROCEDURE IF EXISTS SalarySettingsDetailsMax $$
CREATE PROCEDURE SalarySettingsDetailsMax()
BEGIN
    SELECT IFNULL(MAX(salarySettingsDetailsId), 0) FROM tbl_SalarySettingsDetails;
END $$

-- ---------------------------------------------------------------- attendance (AttendanceMasterSP, AttendanceDetailsSP)
DROP PROCEDURE IF EXISTS AttendanceMasterEdit $$
CREATE PROCEDURE AttendanceMasterEdit(IN p_attendanceMasterId VARCHAR(50), IN p_date DATETIME, IN p_narration VARCHAR(500),
    IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
    UPDATE tbl_AttendanceMaster SET date = p_date, narration = p_narration, userId = p_userId, branchId = p_branchId,
        extra1 = p_extra1, extra2 = p_extra2
    WHERE attendanceMasterId = p_attendanceMasterId;
END $$

-- The whole day's register: its details and the master.
DROP PROCEDURE IF EXISTS AttendanceMasterDetailsDelete $$
CREATE PROCEDURE AttendanceMasterDetailsDelete(IN p_attendanceMasterId VARCHAR(50))
BEGIN
    DELETE FROM tbl_AttendanceDetails WHERE attendanceMasterId = p_attendanceMasterId;
    DELETE FROM tbl_AttendanceMaster WHERE attendanceMasterId = p_attendanceMasterId;
END $$

-- The employees of a designation ("0" = all) with their status of that day ("" when not marked).
DROP PROCEDURE IF EXISTS AttendenceViewAllByDesignationAndBranchId $$
CREATE PROCEDURE AttendenceViewAllByDesignationAndBranchId(IN p_designationId VARCHAR(50), IN p_date DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(e.employeeId AS CHAR) AS employeeId, e.employeeName, e.employeeCode,
           IFNULL(ad.status, '') AS status, IFNULL(ad.extra1, '') AS narration, e.designationId
    FROM tbl_Employee e
    LEFT JOIN tbl_AttendanceMaster am ON DATE(am.date) = DATE(p_date) AND am.branchId = p_branchId
    LEFT JOIN tbl_AttendanceDetails ad ON ad.attendanceMasterId = am.attendanceMasterId AND ad.employeeId = e.employeeId
    WHERE (IFNULL(p_designationId, '0') IN ('0', '') OR e.designationId = p_designationId)
      AND e.branchId = p_branchId AND e.active = 1
    ORDER BY e.employeeName;
END $$

DROP PROCEDURE IF EXISTS AttendanceMasterCountOfDate $$
CREATE PROCEDURE AttendanceMasterCountOfDate(IN p_date DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT COUNT(*) FROM tbl_AttendanceMaster WHERE DATE(date) = DATE(p_date) AND branchId = p_branchId;
END $$

-- Per employee of the designation ("0" = all): the month's registered days, leave days of the
-- designation and the days present, half days and absent.
DROP PROCEDURE IF EXISTS MonthlyAttendanceByDesignationAndBranchId $$
CREATE PROCEDURE MonthlyAttendanceByDesignationAndBranchId(IN p_designationId VARCHAR(50), IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(e.employeeId AS CHAR) AS employeeId, e.employeeName, e.employeeCode,
        (SELECT COUNT(*) FROM tbl_AttendanceMaster m WHERE m.branchId = p_branchId
            AND YEAR(m.date) = YEAR(p_month) AND MONTH(m.date) = MONTH(p_month)) AS WorkingDay,
        IFNULL(g.leaveDays, 0) AS LeaveDays,
        IFNULL(SUM(UPPER(ad.status) = 'P'), 0) AS Present,
        IFNULL(SUM(UPPER(ad.status) = 'H'), 0) AS HalfDay,
        IFNULL(SUM(UPPER(ad.status) = 'A'), 0) AS Absent
    FROM tbl_Employee e
    LEFT JOIN tbl_Designation g ON g.designationId = e.designationId
    LEFT JOIN tbl_AttendanceMaster am ON am.branchId = p_branchId AND YEAR(am.date) = YEAR(p_month) AND MONTH(am.date) = MONTH(p_month)
    LEFT JOIN tbl_AttendanceDetails ad ON ad.attendanceMasterId = am.attendanceMasterId AND ad.employeeId = e.employeeId
    WHERE (IFNULL(p_designationId, '0') IN ('0', '') OR e.designationId = p_designationId)
      AND e.branchId = p_branchId AND e.active = 1
    GROUP BY e.employeeId, e.employeeName, e.employeeCode, g.leaveDays
    ORDER BY e.employeeName;
END $$

DROP PROCEDURE IF EXISTS AttendanceDetailsAdd $$
CREATE PROCEDURE AttendanceDetailsAdd(IN p_attendanceMasterId VARCHAR(50), IN p_employeeId VARCHAR(50), IN p_status VARCHAR(5),
    IN p_extra1 VARCHAR(500), IN p_extra2 VARCHAR(500))
BEGIN
    INSERT INTO tbl_AttendanceDetails (attendanceMasterId, employeeId, status, extra1, extra2)
    VALUES (p_attendanceMasterId, p_employeeId, UPPER(IFNULL(p_status, '')), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
END $$

-- The day's rows of the employees of one designation ("0" = all), before they are saved again.
DROP PROCEDURE IF EXISTS AttendanceDetailsDelete $$
CREATE PROCEDURE AttendanceDetailsDelete(IN p_attendanceMasterId VARCHAR(50), IN p_designationId VARCHAR(50))
BEGIN
    DELETE ad FROM tbl_AttendanceDetails ad
    WHERE ad.attendanceMasterId = p_attendanceMasterId
      AND (IFNULL(p_designationId, '0') IN ('0', '')
           OR ad.employeeId IN (SELECT CAST(employeeId AS CHAR) FROM tbl_Employee WHERE designationId = p_designationId));
END $$

-- ---------------------------------------------------------------- advance payment (AdvancePaymentSP)
DROP PROCEDURE IF EXISTS AdvancePaymentAdd $$
CREATE PROCEDURE AdvancePaymentAdd(IN p_voucherNo VARCHAR(50), IN p_suffixPrefixId VARCHAR(50), IN p_advanceNo VARCHAR(50),
    IN p_date DATETIME, IN p_employeeId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5), IN p_month DATETIME,
    IN p_chequeNo VARCHAR(100), IN p_chequeDate DATETIME, IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50),
    IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_AdvancePayment (voucherNo, suffixPrefixId, advanceNo, date, employeeId, ledgerId, amount, month, chequeNo,
        chequeDate, narration, branchId, extra1, extra2)
    VALUES (IFNULL(p_voucherNo, ''), IFNULL(p_suffixPrefixId, ''), IFNULL(p_advanceNo, ''), p_date, p_employeeId, p_ledgerId,
        IFNULL(p_amount, 0), p_month, IFNULL(p_chequeNo, ''), p_chequeDate, IFNULL(p_narration, ''), IFNULL(p_branchId, '1'),
        IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT CAST(LAST_INSERT_ID() AS CHAR) AS advanceMasterId;
END $$

DROP PROCEDURE IF EXISTS AdvancePaymentEdit $$
CREATE PROCEDURE AdvancePaymentEdit(IN p_advanceMasterId VARCHAR(50), IN p_voucherNo VARCHAR(50), IN p_suffixPrefixId VARCHAR(50),
    IN p_advanceNo VARCHAR(50), IN p_date DATETIME, IN p_employeeId VARCHAR(50), IN p_ledgerId VARCHAR(50), IN p_amount DECIMAL(18,5),
    IN p_month DATETIME, IN p_chequeNo VARCHAR(100), IN p_chequeDate DATETIME, IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50),
    IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_AdvancePayment SET voucherNo = IFNULL(p_voucherNo, ''), suffixPrefixId = IFNULL(p_suffixPrefixId, ''),
        advanceNo = IFNULL(p_advanceNo, ''), date = p_date, employeeId = p_employeeId, ledgerId = p_ledgerId,
        amount = IFNULL(p_amount, 0), month = p_month, chequeNo = IFNULL(p_chequeNo, ''), chequeDate = p_chequeDate,
        narration = IFNULL(p_narration, ''), branchId = IFNULL(p_branchId, branchId), extra1 = IFNULL(p_extra1, ''),
        extra2 = IFNULL(p_extra2, '')
    WHERE advanceMasterId = p_advanceMasterId;
END $$

DROP PROCEDURE IF EXISTS AdvancePaymentDelete $$
CREATE PROCEDURE AdvancePaymentDelete(IN p_advanceMasterId VARCHAR(50))
BEGIN
    DELETE FROM tbl_AdvancePayment WHERE advanceMasterId = p_advanceMasterId;
END $$

-- Read by position 0..14 (voucher no, suffix/prefix, advance no, date, employee, ledger, amount,
-- month, cheque no, cheque date, narration, branch, extra1, extra2).
DROP PROCEDURE IF EXISTS AdvancePaymentView $$
CREATE PROCEDURE AdvancePaymentView(IN p_advanceMasterId VARCHAR(50))
BEGIN
    SELECT CAST(advanceMasterId AS CHAR) AS advanceMasterId, voucherNo, suffixPrefixId, advanceNo, date, employeeId, ledgerId,
        amount, month, chequeNo, IFNULL(chequeDate, '1753-01-01') AS chequeDate, narration, branchId, extra1, extra2
    FROM tbl_AdvancePayment WHERE advanceMasterId = p_advanceMasterId;
END $$

-- frmAdvancePayment's register: 0 id, 2 ledger, 4 month, 5 employee id hidden; employee "0" = all.
DROP PROCEDURE IF EXISTS AdvancePaymentViewAllForSearch $$
CREATE PROCEDURE AdvancePaymentViewAllForSearch(IN p_employeeId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(a.advanceMasterId AS CHAR) AS advanceMasterId, DATE_FORMAT(a.date, '%d-%b-%Y') AS Date, a.ledgerId,
           e.employeeName AS Employee, a.month, a.employeeId, a.amount AS Amount
    FROM tbl_AdvancePayment a LEFT JOIN tbl_Employee e ON e.employeeId = a.employeeId
    WHERE (IFNULL(p_employeeId, '0') IN ('0', '') OR a.employeeId = p_employeeId) AND a.branchId = p_branchId
    ORDER BY a.date DESC, a.advanceMasterId DESC;
END $$

-- True once the salary of the advance's employee for that month is paid (the advance was taken
-- off it).
DROP PROCEDURE IF EXISTS AdvancePaymentReferenceCheck $$
CREATE PROCEDURE AdvancePaymentReferenceCheck(IN p_advanceMasterId VARCHAR(50), IN p_month DATETIME)
BEGIN
    SELECT IF(EXISTS(SELECT 1 FROM tbl_AdvancePayment a
        JOIN tbl_SalaryMaster m ON YEAR(m.month) = YEAR(a.month) AND MONTH(m.month) = MONTH(a.month) AND m.branchId = a.branchId
        JOIN tbl_SalaryDetails1 d ON d.salaryMasterId = m.salaryMasterId AND d.employeeId = a.employeeId
        WHERE a.advanceMasterId = p_advanceMasterId), 'True', 'False');
END $$

DROP PROCEDURE IF EXISTS SalaryPaidToEmployeeOrNot $$
CREATE PROCEDURE SalaryPaidToEmployeeOrNot(IN p_employeeId VARCHAR(50), IN p_month DATETIME)
BEGIN
    SELECT IF(EXISTS(SELECT 1 FROM tbl_SalaryMaster m JOIN tbl_SalaryDetails1 d ON d.salaryMasterId = m.salaryMasterId
        WHERE d.employeeId = p_employeeId AND YEAR(m.month) = YEAR(p_month) AND MONTH(m.month) = MONTH(p_month)), 'True', 'False');
END $$

-- The advance limit of the month: the designation's advance percentage of the salary.
DROP PROCEDURE IF EXISTS SalaryForEmpolyeeId $$
CREATE PROCEDURE SalaryForEmpolyeeId(IN p_month DATETIME, IN p_employeeId VARCHAR(50))
BEGIN
    SELECT ROUND(fn_PayrollSalaryOfMonth(p_employeeId, p_month) * IFNULL((SELECT g.advancePercentage FROM tbl_Employee e
        JOIN tbl_Designation g ON g.designationId = e.designationId WHERE e.employeeId = p_employeeId), 0) / 100, 2);
END $$

DROP PROCEDURE IF EXISTS AdvancePaidThisMonthForEmployee $$
CREATE PROCEDURE AdvancePaidThisMonthForEmployee(IN p_month DATETIME, IN p_employeeId VARCHAR(50))
BEGIN
    SELECT IFNULL(SUM(amount), 0) FROM tbl_AdvancePayment
    WHERE employeeId = p_employeeId AND YEAR(month) = YEAR(p_month) AND MONTH(month) = MONTH(p_month);
END $$

-- ---------------------------------------------------------------- bonus / deduction (BonusDeductionMasterSP, BonusDeductionDetailsSP)
DROP PROCEDURE IF EXISTS BonusDeductionMasterAdd $$
CREATE PROCEDURE BonusDeductionMasterAdd(IN p_date DATETIME, IN p_month DATETIME, IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50),
    IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_BonusDeductionMaster (date, month, narration, branchId, extra1, extra2)
    VALUES (p_date, p_month, IFNULL(p_narration, ''), IFNULL(p_branchId, '1'), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT CAST(LAST_INSERT_ID() AS CHAR) AS bonusDeductionMasterId;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionMasterEdit $$
CREATE PROCEDURE BonusDeductionMasterEdit(IN p_bonusDeductionMasterId VARCHAR(50), IN p_date DATETIME, IN p_month DATETIME,
    IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_BonusDeductionMaster SET date = p_date, month = p_month, narration = IFNULL(p_narration, ''),
        branchId = IFNULL(p_branchId, branchId), extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE bonusDeductionMasterId = p_bonusDeductionMasterId;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionMasterViewAll $$
CREATE PROCEDURE BonusDeductionMasterViewAll()
BEGIN
    SELECT CAST(bonusDeductionMasterId AS CHAR) AS bonusDeductionMasterId, date, month, narration, branchId
    FROM tbl_BonusDeductionMaster ORDER BY month DESC;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionMasterView $$
CREATE PROCEDURE BonusDeductionMasterView(IN p_bonusDeductionMasterId VARCHAR(50))
BEGIN
    SELECT CAST(bonusDeductionMasterId AS CHAR), date, month, narration, branchId, extraDate, extra1, extra2
    FROM tbl_BonusDeductionMaster WHERE bonusDeductionMasterId = p_bonusDeductionMasterId;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionMasterDelete $$
CREATE PROCEDURE BonusDeductionMasterDelete(IN p_bonusDeductionMasterId VARCHAR(50))
BEGIN
    DELETE FROM tbl_BonusDeductionDetails WHERE bonusDeductionMasterId = p_bonusDeductionMasterId;
    DELETE FROM tbl_BonusDeductionMaster WHERE bonusDeductionMasterId = p_bonusDeductionMasterId;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionMasterMax $$
CREATE PROCEDURE BonusDeductionMasterMax()
BEGIN
    SELECT IFNULL(MAX(bonusDeductionMasterId), 0) FROM tbl_BonusDeductionMaster;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionMasterCountOfMonth $$
CREATE PROCEDURE BonusDeductionMasterCountOfMonth(IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT COUNT(*) FROM tbl_BonusDeductionMaster
    WHERE YEAR(month) = YEAR(p_month) AND MONTH(month) = MONTH(p_month) AND branchId = p_branchId;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionMasterIdGetByMonth $$
CREATE PROCEDURE BonusDeductionMasterIdGetByMonth(IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(bonusDeductionMasterId AS CHAR) AS bonusDeductionMasterId, date, narration
    FROM tbl_BonusDeductionMaster
    WHERE YEAR(month) = YEAR(p_month) AND MONTH(month) = MONTH(p_month) AND branchId = p_branchId
    ORDER BY bonusDeductionMasterId LIMIT 1;
END $$

-- The bonus/deduction report: rows of the kind asked (bonus or deduction) dated in the period;
-- a month (not 1900) narrows to that salary month, an employee id ("" or "0" = all) to that employee.
DROP PROCEDURE IF EXISTS BonusDeductionReportFill $$
CREATE PROCEDURE BonusDeductionReportFill(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_month DATETIME, IN p_bonus TINYINT(1),
    IN p_employeeId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_currencyId VARCHAR(50))
BEGIN
    SELECT DATE_FORMAT(m.date, '%d-%b-%Y') AS date, DATE_FORMAT(m.month, '%b-%Y') AS month, e.employeeCode, e.employeeName,
           IF(d.bonus = 1, 'Bonus', 'Deduction') AS type, d.amount, m.narration
    FROM tbl_BonusDeductionDetails d
    JOIN tbl_BonusDeductionMaster m ON m.bonusDeductionMasterId = d.bonusDeductionMasterId
    LEFT JOIN tbl_Employee e ON e.employeeId = d.employeeId
    WHERE DATE(m.date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
      AND (p_month IS NULL OR YEAR(p_month) <= 1900 OR (YEAR(m.month) = YEAR(p_month) AND MONTH(m.month) = MONTH(p_month)))
      AND d.bonus = IFNULL(p_bonus, d.bonus)
      AND (IFNULL(p_employeeId, '') IN ('', '0') OR d.employeeId = p_employeeId)
      AND m.branchId = IFNULL(p_branchId, m.branchId)
    ORDER BY m.date, e.employeeName;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionDetailsAdd $$
CREATE PROCEDURE BonusDeductionDetailsAdd(IN p_bonusDeductionMasterId VARCHAR(50), IN p_employeeId VARCHAR(50), IN p_bonus TINYINT(1),
    IN p_amount DECIMAL(18,5))
BEGIN
    INSERT INTO tbl_BonusDeductionDetails (bonusDeductionMasterId, employeeId, bonus, amount)
    VALUES (p_bonusDeductionMasterId, p_employeeId, IFNULL(p_bonus, 1), IFNULL(p_amount, 0));
END $$

DROP PROCEDURE IF EXISTS BonusDeductionDetailsDeleteByMasterId $$
CREATE PROCEDURE BonusDeductionDetailsDeleteByMasterId(IN p_bonusDeductionMasterId VARCHAR(50))
BEGIN
    DELETE FROM tbl_BonusDeductionDetails WHERE bonusDeductionMasterId = p_bonusDeductionMasterId;
END $$

DROP PROCEDURE IF EXISTS BonusDeductionDetailsViewByMasterId $$
CREATE PROCEDURE BonusDeductionDetailsViewByMasterId(IN p_bonusDeductionMasterId VARCHAR(50))
BEGIN
    SELECT employeeId, IF(bonus = 1, 'Bonus', 'Deduction') AS type, amount
    FROM tbl_BonusDeductionDetails WHERE bonusDeductionMasterId = p_bonusDeductionMasterId ORDER BY bonusDeductionDetailsId;
END $$

-- ---------------------------------------------------------------- salary voucher (SalaryMasterSP, SalaryDetails1SP, SalaryDetails2SP)
-- Rows of the salary voucher grid: employees of a designation ("0" = all) with the salary of the
-- month; a paid employee (a SalaryDetails1 row in the month's voucher of the branch) shows what
-- was paid and "Paid". netSalary = salary + bonus - deduction - lop - advance.
DROP PROCEDURE IF EXISTS PayrollSalaryRows $$
CREATE PROCEDURE PayrollSalaryRows(IN p_designationId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_month DATETIME, IN p_onlyPending TINYINT(1))
BEGIN
    SELECT employeeId, employeeCode, employeeName, salary, bonus, deduction, lop, advance,
           salary + bonus - deduction - lop - advance AS netSalary, paid
    FROM (
        SELECT CAST(e.employeeId AS CHAR) AS employeeId, e.employeeCode, e.employeeName,
            ROUND(IFNULL(d.salary, fn_PayrollSalaryOfMonth(e.employeeId, p_month)), 2) AS salary,
            ROUND(IFNULL(d.bonus, (SELECT IFNULL(SUM(bd.amount), 0) FROM tbl_BonusDeductionDetails bd
                JOIN tbl_BonusDeductionMaster bm ON bm.bonusDeductionMasterId = bd.bonusDeductionMasterId
                WHERE bd.employeeId = e.employeeId AND bd.bonus = 1 AND bm.branchId = p_branchId
                  AND YEAR(bm.month) = YEAR(p_month) AND MONTH(bm.month) = MONTH(p_month))), 2) AS bonus,
            ROUND(IFNULL(d.deduction, (SELECT IFNULL(SUM(bd.amount), 0) FROM tbl_BonusDeductionDetails bd
                JOIN tbl_BonusDeductionMaster bm ON bm.bonusDeductionMasterId = bd.bonusDeductionMasterId
                WHERE bd.employeeId = e.employeeId AND bd.bonus = 0 AND bm.branchId = p_branchId
                  AND YEAR(bm.month) = YEAR(p_month) AND MONTH(bm.month) = MONTH(p_month))), 2) AS deduction,
            ROUND(IFNULL(d.lop, fn_PayrollLopOfMonth(e.employeeId, p_month, fn_PayrollSalaryOfMonth(e.employeeId, p_month))), 2) AS lop,
            ROUND((SELECT IFNULL(SUM(a.amount), 0) FROM tbl_AdvancePayment a WHERE a.employeeId = e.employeeId
                AND YEAR(a.month) = YEAR(p_month) AND MONTH(a.month) = MONTH(p_month)), 2) AS advance,
            IF(d.salaryDetails1Id IS NULL, '', 'Paid') AS paid
        FROM tbl_Employee e
        LEFT JOIN (SELECT d1.* FROM tbl_SalaryDetails1 d1 JOIN tbl_SalaryMaster m ON m.salaryMasterId = d1.salaryMasterId
                   WHERE m.branchId = p_branchId AND YEAR(m.month) = YEAR(p_month) AND MONTH(m.month) = MONTH(p_month)) d
            ON d.employeeId = e.employeeId
        WHERE (IFNULL(p_designationId, '0') IN ('0', '') OR e.designationId = p_designationId)
          AND e.branchId = p_branchId AND (e.active = 1 OR d.salaryDetails1Id IS NOT NULL)
          AND (IFNULL(p_onlyPending, 0) = 0 OR d.salaryDetails1Id IS NULL)
    ) x
    ORDER BY employeeName;
END $$

-- The pay heads of the salary setting in force for the month, each with its amount.
DROP PROCEDURE IF EXISTS PayrollPayheadsOfMonth $$
CREATE PROCEDURE PayrollPayheadsOfMonth(IN p_employeeId VARCHAR(50), IN p_month DATETIME)
BEGIN
    SELECT CAST(p.payheadId AS CHAR) AS payheadId, p.payheadName, p.type,
        ROUND(IF(d.rsOrPer = '%', d.amount / 100 * IFNULL((SELECT o.amount FROM tbl_SalarySettingsDetails o
            WHERE o.salarySettingsId = d.salarySettingsId AND o.payheadId = d.payheadIdOf LIMIT 1), 0), d.amount), 2) AS amount
    FROM tbl_SalarySettingsDetails d JOIN tbl_Payhead p ON p.payheadId = d.payheadId
    WHERE d.salarySettingsId = (SELECT s.salarySettingsId FROM tbl_SalarySettings s
        WHERE s.employeeId = p_employeeId AND DATE(s.date) <= LAST_DAY(p_month) ORDER BY s.date DESC, s.salarySettingsId DESC LIMIT 1)
    ORDER BY d.salarySettingsDetailsId;
END $$

DROP PROCEDURE IF EXISTS SalaryMasterAdd $$
CREATE PROCEDURE SalaryMasterAdd(IN p_voucherNo VARCHAR(50), IN p_date DATETIME, IN p_month DATETIME, IN p_narration VARCHAR(500),
    IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_SalaryMaster (voucherNo, date, month, narration, userId, branchId, extra1, extra2)
    VALUES (IFNULL(p_voucherNo, ''), p_date, p_month, IFNULL(p_narration, ''), IFNULL(p_userId, ''), IFNULL(p_branchId, '1'),
            IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT CAST(LAST_INSERT_ID() AS CHAR) AS salaryMasterId;
END $$

DROP PROCEDURE IF EXISTS SalaryMasterEdit $$
CREATE PROCEDURE SalaryMasterEdit(IN p_salaryMasterId VARCHAR(50), IN p_voucherNo VARCHAR(50), IN p_date DATETIME, IN p_month DATETIME,
    IN p_narration VARCHAR(500), IN p_userId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_SalaryMaster SET voucherNo = IFNULL(p_voucherNo, ''), date = p_date, month = p_month, narration = IFNULL(p_narration, ''),
        userId = IFNULL(p_userId, ''), branchId = IFNULL(p_branchId, branchId), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE salaryMasterId = p_salaryMasterId;
END $$

DROP PROCEDURE IF EXISTS SalaryMasterViewAll $$
CREATE PROCEDURE SalaryMasterViewAll()
BEGIN
    SELECT CAST(salaryMasterId AS CHAR) AS salaryMasterId, voucherNo, date, month, narration, branchId
    FROM tbl_SalaryMaster ORDER BY month DESC;
END $$

DROP PROCEDURE IF EXISTS SalaryMasterView $$
CREATE PROCEDURE SalaryMasterView(IN p_salaryMasterId VARCHAR(50))
BEGIN
    SELECT CAST(salaryMasterId AS CHAR), voucherNo, date, month, narration, userId, branchId, extraDate, extra1, extra2
    FROM tbl_SalaryMaster WHERE salaryMasterId = p_salaryMasterId;
END $$

DROP PROCEDURE IF EXISTS SalaryMasterDelete $$
CREATE PROCEDURE SalaryMasterDelete(IN p_salaryMasterId VARCHAR(50))
BEGIN
    DELETE d2 FROM tbl_SalaryDetails2 d2 JOIN tbl_SalaryDetails1 d1 ON d2.salaryDetails1Id = d1.salaryDetails1Id
        WHERE d1.salaryMasterId = p_salaryMasterId;
    DELETE FROM tbl_SalaryDetails1 WHERE salaryMasterId = p_salaryMasterId;
    DELETE FROM tbl_SalaryMaster WHERE salaryMasterId = p_salaryMasterId;
END $$

DROP PROCEDURE IF EXISTS SalaryMasterMax $$
CREATE PROCEDURE SalaryMasterMax()
BEGIN
    SELECT IFNULL(MAX(salaryMasterId), 0) FROM tbl_SalaryMaster;
END $$

DROP PROCEDURE IF EXISTS SalaryVoucherViewByDesignationAndBranchId $$
CREATE PROCEDURE SalaryVoucherViewByDesignationAndBranchId(IN p_designationId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_month DATETIME)
BEGIN
    CALL PayrollSalaryRows(p_designationId, p_branchId, p_month, 0);
END $$

DROP PROCEDURE IF EXISTS SalaryVoucherPending $$
CREATE PROCEDURE SalaryVoucherPending(IN p_designationId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_month DATETIME)
BEGIN
    CALL PayrollSalaryRows(p_designationId, p_branchId, p_month, 1);
END $$

DROP PROCEDURE IF EXISTS SalaryVoucherSalaryForEmpolyeeId $$
CREATE PROCEDURE SalaryVoucherSalaryForEmpolyeeId(IN p_employeeIdCurr VARCHAR(50), IN p_date DATETIME)
BEGIN
    CALL PayrollPayheadsOfMonth(p_employeeIdCurr, p_date);
END $$

-- The employee's attendance of each registered day of the month.
DROP PROCEDURE IF EXISTS SalaryVoucherAllDaysOfAnEmployee $$
CREATE PROCEDURE SalaryVoucherAllDaysOfAnEmployee(IN p_employeeId VARCHAR(50), IN p_branchId VARCHAR(50), IN p_month DATETIME)
BEGIN
    SELECT am.date, IFNULL(ad.status, '') AS status
    FROM tbl_AttendanceMaster am
    LEFT JOIN tbl_AttendanceDetails ad ON ad.attendanceMasterId = am.attendanceMasterId AND ad.employeeId = p_employeeId
    WHERE am.branchId = p_branchId AND YEAR(am.date) = YEAR(p_month) AND MONTH(am.date) = MONTH(p_month)
    ORDER BY am.date;
END $$

DROP PROCEDURE IF EXISTS SalaryEmployeeExistance $$
CREATE PROCEDURE SalaryEmployeeExistance(IN p_employeeId VARCHAR(50), IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT IF(EXISTS(SELECT 1 FROM tbl_SalaryMaster m JOIN tbl_SalaryDetails1 d ON d.salaryMasterId = m.salaryMasterId
        WHERE d.employeeId = p_employeeId AND m.branchId = p_branchId
          AND YEAR(m.month) = YEAR(p_month) AND MONTH(m.month) = MONTH(p_month)), 'True', 'False');
END $$

-- The month of the branch's salary voucher of that month as text, "" when none is paid.
DROP PROCEDURE IF EXISTS SalaryMonthExistance $$
CREATE PROCEDURE SalaryMonthExistance(IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT IFNULL((SELECT DATE_FORMAT(month, '%d-%b-%Y') FROM tbl_SalaryMaster WHERE branchId = p_branchId
        AND YEAR(month) = YEAR(p_month) AND MONTH(month) = MONTH(p_month) LIMIT 1), '');
END $$

DROP PROCEDURE IF EXISTS SalaryMasterViewByMonthAndBranchId $$
CREATE PROCEDURE SalaryMasterViewByMonthAndBranchId(IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT IFNULL((SELECT CAST(salaryMasterId AS CHAR) FROM tbl_SalaryMaster WHERE branchId = p_branchId
        AND YEAR(month) = YEAR(p_month) AND MONTH(month) = MONTH(p_month) ORDER BY salaryMasterId LIMIT 1), '');
END $$

-- Salary paid in the month (salary + bonus - deduction - loss of pay of the paid employees).
DROP PROCEDURE IF EXISTS SalaryPaidByMonthAndBranch $$
CREATE PROCEDURE SalaryPaidByMonthAndBranch(IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT IFNULL(SUM(d.salary + d.bonus - d.deduction - d.lop), 0)
    FROM tbl_SalaryMaster m JOIN tbl_SalaryDetails1 d ON d.salaryMasterId = m.salaryMasterId
    WHERE m.branchId = p_branchId AND YEAR(m.month) = YEAR(p_month) AND MONTH(m.month) = MONTH(p_month);
END $$

DROP PROCEDURE IF EXISTS AdvancePaidByMonthAndBranch $$
CREATE PROCEDURE AdvancePaidByMonthAndBranch(IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT IFNULL(SUM(amount), 0) FROM tbl_AdvancePayment
    WHERE branchId = p_branchId AND YEAR(month) = YEAR(p_month) AND MONTH(month) = MONTH(p_month);
END $$

-- Pay slip: table 0 the employee's paid salary of the month (no row when not paid), table 1 the
-- pay heads of the setting in force.
DROP PROCEDURE IF EXISTS PrintingSalarySlip $$
CREATE PROCEDURE PrintingSalarySlip(IN p_employeeId VARCHAR(50), IN p_salaryMonth DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT e.employeeName, e.employeeCode, IFNULL(g.designationName, '') AS designationName, m.voucherNo, m.date,
        DATE_FORMAT(m.month, '%b-%Y') AS month, d.salary, d.bonus, d.deduction, d.lop,
        (SELECT IFNULL(SUM(a.amount), 0) FROM tbl_AdvancePayment a WHERE a.employeeId = d.employeeId
            AND YEAR(a.month) = YEAR(p_salaryMonth) AND MONTH(a.month) = MONTH(p_salaryMonth)) AS advance,
        d.salary + d.bonus - d.deduction - d.lop - (SELECT IFNULL(SUM(a.amount), 0) FROM tbl_AdvancePayment a
            WHERE a.employeeId = d.employeeId AND YEAR(a.month) = YEAR(p_salaryMonth) AND MONTH(a.month) = MONTH(p_salaryMonth)) AS netSalary
    FROM tbl_SalaryMaster m
    JOIN tbl_SalaryDetails1 d ON d.salaryMasterId = m.salaryMasterId
    JOIN tbl_Employee e ON e.employeeId = d.employeeId
    LEFT JOIN tbl_Designation g ON g.designationId = e.designationId
    WHERE d.employeeId = p_employeeId AND m.branchId = p_branchId
      AND YEAR(m.month) = YEAR(p_salaryMonth) AND MONTH(m.month) = MONTH(p_salaryMonth)
    LIMIT 1;
    CALL PayrollPayheadsOfMonth(p_employeeId, p_salaryMonth);
END $$

DROP PROCEDURE IF EXISTS SalaryDetails1Add $$
CREATE PROCEDURE SalaryDetails1Add(IN p_salaryMasterId VARCHAR(50), IN p_employeeId VARCHAR(50), IN p_bonus DECIMAL(18,5),
    IN p_deduction DECIMAL(18,5), IN p_lop DECIMAL(18,5), IN p_salary DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_SalaryDetails1 (salaryMasterId, employeeId, bonus, deduction, lop, salary, extra1, extra2)
    VALUES (p_salaryMasterId, p_employeeId, IFNULL(p_bonus, 0), IFNULL(p_deduction, 0), IFNULL(p_lop, 0), IFNULL(p_salary, 0),
            IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT CAST(LAST_INSERT_ID() AS CHAR) AS salaryDetails1Id;
END $$

DROP PROCEDURE IF EXISTS SalaryDetails1Edit $$
CREATE PROCEDURE SalaryDetails1Edit(IN p_salaryDetails1Id VARCHAR(50), IN p_salaryMasterId VARCHAR(50), IN p_employeeId VARCHAR(50),
    IN p_bonus DECIMAL(18,5), IN p_deduction DECIMAL(18,5), IN p_lop DECIMAL(18,5), IN p_salary DECIMAL(18,5),
    IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_SalaryDetails1 SET salaryMasterId = p_salaryMasterId, employeeId = p_employeeId, bonus = IFNULL(p_bonus, 0),
        deduction = IFNULL(p_deduction, 0), lop = IFNULL(p_lop, 0), salary = IFNULL(p_salary, 0), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE salaryDetails1Id = p_salaryDetails1Id;
END $$

DROP PROCEDURE IF EXISTS SalaryDetails1ViewAll $$
CREATE PROCEDURE SalaryDetails1ViewAll()
BEGIN
    SELECT CAST(salaryDetails1Id AS CHAR) AS salaryDetails1Id, salaryMasterId, employeeId, bonus, deduction, lop, salary
    FROM tbl_SalaryDetails1 ORDER BY salaryDetails1Id;
END $$

DROP PROCEDURE IF EXISTS SalaryDetails1View $$
CREATE PROCEDURE SalaryDetails1View(IN p_salaryDetails1Id VARCHAR(50))
BEGIN
    SELECT CAST(salaryDetails1Id AS CHAR), salaryMasterId, employeeId, bonus, deduction, lop, salary, extraDate, extra1, extra2
    FROM tbl_SalaryDetails1 WHERE salaryDetails1Id = p_salaryDetails1Id;
END $$

DROP PROCEDURE IF EXISTS SalaryDetails1Delete $$
CREATE PROCEDURE SalaryDetails1Delete(IN p_salaryDetails1Id VARCHAR(50))
BEGIN
    DELETE FROM tbl_SalaryDetails2 WHERE salaryDetails1Id = p_salaryDetails1Id;
    DELETE FROM tbl_SalaryDetails1 WHERE salaryDetails1Id = p_salaryDetails1Id;
END $$

DROP PROCEDURE IF EXISTS SalaryDetails1Max $$
CREATE PROCEDURE SalaryDetails1Max()
BEGIN
    SELECT IFNULL(MAX(salaryDetails1Id), 0) FROM tbl_SalaryDetails1;
END $$

-- The employee's salary of the month in the branch's voucher(s).
DROP PROCEDURE IF EXISTS SalaryDetailsDelete $$
CREATE PROCEDURE SalaryDetailsDelete(IN p_employeeId VARCHAR(50), IN p_month DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    DELETE d2 FROM tbl_SalaryDetails2 d2 JOIN tbl_SalaryDetails1 d1 ON d2.salaryDetails1Id = d1.salaryDetails1Id
        JOIN tbl_SalaryMaster m ON m.salaryMasterId = d1.salaryMasterId
        WHERE d1.employeeId = p_employeeId AND m.branchId = p_branchId AND YEAR(m.month) = YEAR(p_month) AND MONTH(m.month) = MONTH(p_month);
    DELETE d1 FROM tbl_SalaryDetails1 d1 JOIN tbl_SalaryMaster m ON m.salaryMasterId = d1.salaryMasterId
        WHERE d1.employeeId = p_employeeId AND m.branchId = p_branchId AND YEAR(m.month) = YEAR(p_month) AND MONTH(m.month) = MONTH(p_month);
END $$

DROP PROCEDURE IF EXISTS SalaryDetails2Add $$
CREATE PROCEDURE SalaryDetails2Add(IN p_salaryDetails1Id VARCHAR(50), IN p_payheadId VARCHAR(50), IN p_amount DECIMAL(18,5),
    IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_SalaryDetails2 (salaryDetails1Id, payheadId, amount, extra1, extra2)
    VALUES (p_salaryDetails1Id, p_payheadId, IFNULL(p_amount, 0), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
END $$

DROP PROCEDURE IF EXISTS SalaryDetails2Edit $$
CREATE PROCEDURE SalaryDetails2Edit(IN p_salaryDetails2Id VARCHAR(50), IN p_salaryDetails1Id VARCHAR(50), IN p_payheadId VARCHAR(50),
    IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_SalaryDetails2 SET salaryDetails1Id = p_salaryDetails1Id, payheadId = p_payheadId, amount = IFNULL(p_amount, 0),
        extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE salaryDetails2Id = p_salaryDetails2Id;
END $$

DROP PROCEDURE IF EXISTS SalaryDetails2ViewAll $$
CREATE PROCEDURE SalaryDetails2ViewAll()
BEGIN
    SELECT CAST(salaryDetails2Id AS CHAR) AS salaryDetails2Id, salaryDetails1Id, payheadId, amount FROM tbl_SalaryDetails2;
END $$

DROP PROCEDURE IF EXISTS SalaryDetails2View $$
CREATE PROCEDURE SalaryDetails2View(IN p_salaryDetails1Id VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(d.salaryDetails2Id AS CHAR) AS salaryDetails2Id, d.salaryDetails1Id, d.payheadId, p.payheadName, p.type, d.amount
    FROM tbl_SalaryDetails2 d LEFT JOIN tbl_Payhead p ON p.payheadId = d.payheadId
    WHERE d.salaryDetails1Id = p_salaryDetails1Id ORDER BY d.salaryDetails2Id;
END $$

-- ---------------------------------------------------------------- holidays (HolidaySP)
DROP PROCEDURE IF EXISTS HolidayAdd $$
CREATE PROCEDURE HolidayAdd(IN p_date DATETIME, IN p_narration VARCHAR(500), IN p_branchId VARCHAR(50))
BEGIN
    IF EXISTS(SELECT 1 FROM tbl_Holiday WHERE DATE(date) = DATE(p_date) AND branchId = p_branchId) THEN
        UPDATE tbl_Holiday SET narration = p_narration WHERE DATE(date) = DATE(p_date) AND branchId = p_branchId;
    ELSE
        INSERT INTO tbl_Holiday (date, narration, branchId) VALUES (DATE(p_date), p_narration, p_branchId);
    END IF;
END $$

DROP PROCEDURE IF EXISTS HolidayDelete $$
CREATE PROCEDURE HolidayDelete(IN p_holidayId VARCHAR(50))
BEGIN
    DELETE FROM tbl_Holiday WHERE holidayId = p_holidayId;
END $$

DROP PROCEDURE IF EXISTS HolidayViewAll $$
CREATE PROCEDURE HolidayViewAll(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_branchId VARCHAR(50))
BEGIN
    SELECT CAST(holidayId AS CHAR) AS holidayId, date, narration FROM tbl_Holiday
    WHERE branchId = p_branchId AND DATE(date) BETWEEN DATE(p_fromDate) AND DATE(p_toDate)
    ORDER BY date;
END $$

-- ---------------------------------------------------------------- budget (BudgetPeriodSP, BudgetAllocationSP)
DROP PROCEDURE IF EXISTS BudgetPeriodAdd $$
CREATE PROCEDURE BudgetPeriodAdd(IN p_budgetMasterId VARCHAR(50), IN p_fromDate DATETIME, IN p_toDate DATETIME,
    IN p_totalAmount DECIMAL(18,5), IN p_narration VARCHAR(500), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_BudgetPeriod (budgetMasterId, fromDate, toDate, totalAmount, narration, extra1, extra2)
    VALUES (IFNULL(p_budgetMasterId, ''), p_fromDate, p_toDate, IFNULL(p_totalAmount, 0), IFNULL(p_narration, ''),
            IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
    SELECT CAST(LAST_INSERT_ID() AS CHAR) AS periodId;
END $$

DROP PROCEDURE IF EXISTS BudgetPeriodEdit $$
CREATE PROCEDURE BudgetPeriodEdit(IN p_periodId VARCHAR(50), IN p_budgetMasterId VARCHAR(50), IN p_fromDate DATETIME,
    IN p_toDate DATETIME, IN p_totalAmount DECIMAL(18,5), IN p_narration VARCHAR(500), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_BudgetPeriod SET budgetMasterId = IFNULL(p_budgetMasterId, ''), fromDate = p_fromDate, toDate = p_toDate,
        totalAmount = IFNULL(p_totalAmount, 0), narration = IFNULL(p_narration, ''), extraDate = NOW(),
        extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE periodId = p_periodId;
END $$

-- "period" is the text frmBudgetAnalysis shows in its period list.
DROP PROCEDURE IF EXISTS BudgetPeriodViewAll $$
CREATE PROCEDURE BudgetPeriodViewAll()
BEGIN
    SELECT CAST(periodId AS CHAR) AS periodId, DATE_FORMAT(fromDate, '%d-%b-%Y') AS fromDate, DATE_FORMAT(toDate, '%d-%b-%Y') AS toDate,
        totalAmount, narration,
        CONCAT(DATE_FORMAT(fromDate, '%d-%b-%Y'), ' to ', DATE_FORMAT(toDate, '%d-%b-%Y')) AS period
    FROM tbl_BudgetPeriod ORDER BY tbl_BudgetPeriod.fromDate;
END $$

DROP PROCEDURE IF EXISTS BudgetPeriodView $$
CREATE PROCEDURE BudgetPeriodView(IN p_periodId VARCHAR(50))
BEGIN
    SELECT CAST(periodId AS CHAR), budgetMasterId, fromDate, toDate, totalAmount, narration, extraDate, extra1, extra2
    FROM tbl_BudgetPeriod WHERE periodId = p_periodId;
END $$

DROP PROCEDURE IF EXISTS BudgetPeriodDelete $$
CREATE PROCEDURE BudgetPeriodDelete(IN p_periodId VARCHAR(50))
BEGIN
    DELETE FROM tbl_BudgetPeriod WHERE periodId = p_periodId;
END $$

DROP PROCEDURE IF EXISTS BudgetPeriodMax $$
CREATE PROCEDURE BudgetPeriodMax()
BEGIN
    SELECT IFNULL(MAX(periodId), 0) FROM tbl_BudgetPeriod;
END $$

-- The id of another period of the same budget whose dates overlap the range, "" when none.
DROP PROCEDURE IF EXISTS BudgetPeriodCheckExistance $$
CREATE PROCEDURE BudgetPeriodCheckExistance(IN p_fromDate DATETIME, IN p_toDate DATETIME, IN p_budgetMasterId VARCHAR(50), IN p_periodId VARCHAR(50))
BEGIN
    SELECT IFNULL((SELECT CAST(periodId AS CHAR) FROM tbl_BudgetPeriod
        WHERE budgetMasterId = IFNULL(p_budgetMasterId, '') AND CAST(periodId AS CHAR) <> IFNULL(p_periodId, '')
          AND DATE(fromDate) <= DATE(p_toDate) AND DATE(toDate) >= DATE(p_fromDate) LIMIT 1), '');
END $$

DROP PROCEDURE IF EXISTS BudgetAllocationAdd $$
CREATE PROCEDURE BudgetAllocationAdd(IN p_periodId VARCHAR(50), IN p_groupOrLedgerId VARCHAR(50), IN p_amount DECIMAL(18,5),
    IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    INSERT INTO tbl_BudgetAllocation (periodId, groupOrLedgerId, amount, extra1, extra2)
    VALUES (p_periodId, p_groupOrLedgerId, IFNULL(p_amount, 0), IFNULL(p_extra1, ''), IFNULL(p_extra2, ''));
END $$

DROP PROCEDURE IF EXISTS BudgetAllocationEdit $$
CREATE PROCEDURE BudgetAllocationEdit(IN p_allocationId VARCHAR(50), IN p_periodId VARCHAR(50), IN p_groupOrLedgerId VARCHAR(50),
    IN p_amount DECIMAL(18,5), IN p_extra1 VARCHAR(200), IN p_extra2 VARCHAR(200))
BEGIN
    UPDATE tbl_BudgetAllocation SET periodId = p_periodId, groupOrLedgerId = p_groupOrLedgerId, amount = IFNULL(p_amount, 0),
        extraDate = NOW(), extra1 = IFNULL(p_extra1, ''), extra2 = IFNULL(p_extra2, '')
    WHERE allocationId = p_allocationId;
END $$

-- The allocations of a period with what the ledger's postings of the branch came to in it
-- (debit less credit) and the variance (budget less actual). groupOrLedgerId is the ledger's own
-- (integer) id: frmBudget sets it into a combo column bound to the ledgers' ids.
DROP PROCEDURE IF EXISTS BudgetAllocationViewAll $$
CREATE PROCEDURE BudgetAllocationViewAll(IN p_periodId VARCHAR(50), IN p_branchId VARCHAR(50))
BEGIN
    SELECT allocationId, groupOrLedgerId, ledgerName, amount, actual, amount - actual AS variance
    FROM (
        SELECT CAST(a.allocationId AS CHAR) AS allocationId, l.ledgerId AS groupOrLedgerId, l.ledgerName, a.amount,
            (SELECT IFNULL(SUM(lp.debit - lp.credit), 0) FROM tbl_LedgerPosting lp
             WHERE lp.ledgerId = a.groupOrLedgerId AND lp.branchId = IFNULL(p_branchId, lp.branchId)
               AND DATE(lp.date) BETWEEN DATE(p.fromDate) AND DATE(p.toDate)) AS actual
        FROM tbl_BudgetAllocation a
        JOIN tbl_BudgetPeriod p ON CAST(p.periodId AS CHAR) = a.periodId
        JOIN tbl_AccountLedger l ON CAST(l.ledgerId AS CHAR) = a.groupOrLedgerId
        WHERE a.periodId = p_periodId
    ) x
    ORDER BY CAST(allocationId AS UNSIGNED);
END $$

DROP PROCEDURE IF EXISTS BudgetAllocationView $$
CREATE PROCEDURE BudgetAllocationView(IN p_allocationId VARCHAR(50))
BEGIN
    SELECT CAST(allocationId AS CHAR), periodId, groupOrLedgerId, amount, extraDate, extra1, extra2
    FROM tbl_BudgetAllocation WHERE allocationId = p_allocationId;
END $$

-- BudgetAllocationSP.BudgetAllocationDelete: all allocations of a period.
DROP PROCEDURE IF EXISTS BudgetAllocationDelete $$
CREATE PROCEDURE BudgetAllocationDelete(IN p_PeriodId VARCHAR(50))
BEGIN
    DELETE FROM tbl_BudgetAllocation WHERE periodId = p_PeriodId;
END $$

DROP PROCEDURE IF EXISTS BudgetAllocationMax $$
CREATE PROCEDURE BudgetAllocationMax()
BEGIN
    SELECT IFNULL(MAX(allocationId), 0) FROM tbl_BudgetAllocation;
END $$

-- The salary voucher posts the gross salary to a ledger named "Salary" (indirect expenses).
-- tbl_AccountLedger is part 2's table: the row is added only where it stands.
DROP PROCEDURE IF EXISTS PayrollSeedSalaryLedger $$
CREATE PROCEDURE PayrollSeedSalaryLedger()
BEGIN
    IF EXISTS(SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = 'tbl_AccountLedger') THEN
        INSERT INTO tbl_AccountLedger (ledgerName, groupId, isDefault) SELECT 'Salary', 17, 1 FROM DUAL
            WHERE NOT EXISTS (SELECT 1 FROM tbl_AccountLedger WHERE ledgerName = 'Salary');
    END IF;
END $$
CALL PayrollSeedSalaryLedger() $$
DROP PROCEDURE IF EXISTS PayrollSeedSalaryLedger $$

DELIMITER ;
