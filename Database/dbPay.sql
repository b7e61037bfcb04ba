-- dbPay: the pay settings, the monthly calculation and the output files.

-- ---------------------------------------------------------------------------------------------
-- Groups (BaseInformationManagementBll.CGroup, CGroupTitle, CGroupFilter).
-- (dbPay keeps no report definitions: its output files have their own title, tblOutputFiles.)
-- A group is a title row and its filter rows; the group operations key their own rows by the
-- title's Id. The same objects are in dbPersonnel and dbPay, each over its own field list.
-- ---------------------------------------------------------------------------------------------

-- The fields a filter row can name, by filter group (the screens' filters use group 1, the
-- personnel fields of dbPersonnel.vwPersonnelTitle; reports and output files use one group each).
-- Field is the column of the view the group selects from; FieldType decides the value editor and
-- how the value is written: 1, 4, 5 text, 2 a lookup (Id of TableName), 3 a date, 8 a lookup in a
-- multi-column list. HasFarsiField: TableName has a FarsiDescription column.
CREATE TABLE IF NOT EXISTS tblFilterFields (
    FilterGroup TINYINT UNSIGNED NOT NULL,
    Id INT NOT NULL,
    Field VARCHAR(64) NOT NULL,
    Description NVARCHAR(100) NOT NULL,
    FarsiDescription NVARCHAR(100) NOT NULL,
    FieldType TINYINT UNSIGNED NOT NULL,
    TableName NVARCHAR(200) NULL,
    HasFarsiField BOOLEAN NOT NULL DEFAULT FALSE,
    PRIMARY KEY (FilterGroup, Id)
) COMMENT = 'فیلدهای فیلتر';

-- GroupType says what the group is for (the screens pass their own number, a report or output
-- file its filter group). Calculation counts the pay calculations that have used the group's rows
-- (the screens shade such groups).
CREATE TABLE IF NOT EXISTS tblGroupTitle (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GroupType TINYINT UNSIGNED NOT NULL,
    Description NVARCHAR(50) NOT NULL,
    Number NVARCHAR(15) NULL,
    IssueDate DATETIME NULL,
    Calculation SMALLINT NOT NULL DEFAULT 0,
    KEY ixGroupTitleGroupType (GroupType)
) COMMENT = 'عنوان گروه‌ها';

-- One filter row of a group, numbered from 1 (SubId). Field is tblFilterFields.Id of FilterGroup;
-- Condition (dbGeneralData.tblCondition), Value, Start/End (brackets) and Operator
-- (dbGeneralData.tblOperator, joining the next row) make its condition; Column ... Prefix are the
-- report and output-file settings of the field (Format: dbGeneralData.tblDateType, Sort:
-- dbGeneralData.tblSort).
CREATE TABLE IF NOT EXISTS tblGroupFilter (
    Id BIGINT NOT NULL,
    SubId SMALLINT NOT NULL,
    FilterGroup TINYINT UNSIGNED NOT NULL,
    Start NVARCHAR(10) NULL,
    Field INT NOT NULL,
    `Condition` TINYINT UNSIGNED NULL,
    Value NVARCHAR(100) NULL,
    Format TINYINT UNSIGNED NULL,
    `End` NVARCHAR(10) NULL,
    Operator TINYINT UNSIGNED NULL,
    `Column` SMALLINT NULL,
    `Show` BOOLEAN NOT NULL DEFAULT FALSE,
    `Group` BOOLEAN NOT NULL DEFAULT FALSE,
    Sort TINYINT UNSIGNED NULL,
    Sum BOOLEAN NOT NULL DEFAULT FALSE,
    Size NVARCHAR(10) NULL,
    Font NVARCHAR(20) NULL,
    Prefix NVARCHAR(5) NULL,
    PRIMARY KEY (Id, SubId),
    CONSTRAINT fkGroupFilterGroupTitle FOREIGN KEY (Id) REFERENCES tblGroupTitle (Id) ON DELETE CASCADE,
    CONSTRAINT fkGroupFilterField FOREIGN KEY (FilterGroup, Field) REFERENCES tblFilterFields (FilterGroup, Id)
) COMMENT = 'فیلترهای گروه‌ها';

-- The personnel fields of the group filters (filter group 1), columns of dbPersonnel.vwPersonnelTitle.
INSERT IGNORE INTO tblFilterFields (FilterGroup, Id, Field, Description, FarsiDescription, FieldType, TableName, HasFarsiField) VALUES
    (1, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 1, NULL, FALSE),
    (1, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (1, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (1, 4, 'FatherName', 'Father Name', 'نام پدر', 1, NULL, FALSE),
    (1, 5, 'IdentificationNumber', 'Identification Number', 'شماره شناسنامه', 1, NULL, FALSE),
    (1, 6, 'NationalNumber', 'National Number', 'کد ملی', 1, NULL, FALSE),
    (1, 7, 'BirthDate', 'Birth Date', 'تاریخ تولد', 3, NULL, FALSE),
    (1, 8, 'BirthPlace', 'Birth Place', 'محل تولد', 1, NULL, FALSE);

DELIMITER $$

-- The title of a new group; Id returns its key, which the group's other rows are written under.
CREATE OR REPLACE PROCEDURE spGroupTitleInsert(OUT Id BIGINT, IN GroupType TINYINT UNSIGNED, IN Description NVARCHAR(50),
    IN Number NVARCHAR(15), IN IssueDate DATETIME)
BEGIN
    INSERT INTO tblGroupTitle (GroupType, Description, Number, IssueDate) VALUES (GroupType, Description, Number, IssueDate);
    SET Id = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE spGroupTitleUpdate(IN Description NVARCHAR(50), IN Number NVARCHAR(15), IN IssueDate DATETIME,
    IN Criteria BIGINT)
BEGIN
    UPDATE tblGroupTitle t SET t.Description = Description, t.Number = Number, t.IssueDate = IssueDate
     WHERE t.Id = Criteria;
END$$

CREATE OR REPLACE PROCEDURE spGroupFilterInsert(IN Id BIGINT, IN SubId SMALLINT, IN Start NVARCHAR(10), IN FilterGroup TINYINT UNSIGNED,
    IN Field INT, IN `Condition` TINYINT UNSIGNED, IN Value NVARCHAR(100), IN Format TINYINT UNSIGNED, IN `End` NVARCHAR(10),
    IN Operator TINYINT UNSIGNED, IN `Column` SMALLINT, IN `Show` BOOLEAN, IN `Group` BOOLEAN, IN Sort TINYINT UNSIGNED,
    IN Sum BOOLEAN, IN Size NVARCHAR(10), IN Font NVARCHAR(20), IN Prefix NVARCHAR(5))
BEGIN
    INSERT INTO tblGroupFilter (Id, SubId, FilterGroup, Start, Field, `Condition`, Value, Format, `End`, Operator,
                                `Column`, `Show`, `Group`, Sort, Sum, Size, Font, Prefix)
    VALUES (Id, SubId, FilterGroup, NULLIF(TRIM(Start), ''), Field, `Condition`, Value, Format, NULLIF(TRIM(`End`), ''), Operator,
            `Column`, IFNULL(`Show`, FALSE), IFNULL(`Group`, FALSE), Sort, IFNULL(Sum, FALSE), NULLIF(Size, ''), NULLIF(Font, ''),
            NULLIF(Prefix, ''));
END$$

-- Criteria: the group whose filter rows are removed (its update then writes them again).
CREATE OR REPLACE PROCEDURE spGroupFilterDelete(IN Criteria BIGINT)
BEGIN
    DELETE f FROM tblGroupFilter f WHERE f.Id = Criteria;
END$$

-- The filter rows of group Id in FilterGroup, in order, with their field (MainField: the column;
-- Field / FarsiField: its names), comparison, And/Or, sort and date format. FilterValueId is the
-- stored value; FilterValue is what the screens show: for a lookup field the Description (with
-- Farsi = 1 and a table that has one, the FarsiDescription) of the TableName row whose Id it is.
CREATE OR REPLACE PROCEDURE spGroupFilter(IN Id BIGINT, IN FilterGroup TINYINT UNSIGNED, IN Farsi TINYINT UNSIGNED)
BEGIN
    DECLARE done INT DEFAULT 0;
    DECLARE vSubId SMALLINT;
    DECLARE vTable NVARCHAR(200);
    DECLARE vColumn VARCHAR(20);
    DECLARE lookups CURSOR FOR
        SELECT r.SubId, r.selectString, IF(Farsi = 1 AND r.HasFarsiField, 'FarsiDescription', 'Description')
          FROM tmpGroupFilter r
         WHERE r.FieldType IN (2, 8) AND NULLIF(r.selectString, '') IS NOT NULL AND NULLIF(r.FilterValueId, '') IS NOT NULL;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;

    DROP TEMPORARY TABLE IF EXISTS tmpGroupFilter;
    CREATE TEMPORARY TABLE tmpGroupFilter AS
        SELECT f.Id, f.SubId, IFNULL(f.Start, '') AS Start, IFNULL(f.`End`, '') AS `End`,
               f.Field AS FieldId, ff.Description AS Field, ff.FarsiDescription AS FarsiField, ff.Field AS MainField,
               ff.FieldType, IFNULL(ff.TableName, '') AS selectString, ff.HasFarsiField,
               f.`Condition` AS ConditionId, IFNULL(c.Description, '') AS `Condition`,
               f.Value AS FilterValueId, CAST(f.Value AS CHAR(255) CHARACTER SET utf8mb4) AS FilterValue,
               f.Operator AS OperatorId, IFNULL(o.Description, '') AS Operator, IFNULL(o.FarsiDescription, '') AS FarsiOperator,
               f.Sort AS SortId, IFNULL(s.Description, '') AS Sort, IFNULL(s.FarsiDescription, '') AS FarsiSort,
               f.Format AS FormatId, IFNULL(d.Description, '') AS Format,
               IFNULL(f.`Column`, 0) AS `Column`, f.`Show`, f.`Group`, f.Sum,
               IFNULL(f.Size, '') AS Size, IFNULL(f.Font, '') AS Font, IFNULL(f.Prefix, '') AS Prefix
          FROM tblGroupFilter f
          JOIN tblFilterFields ff ON ff.FilterGroup = f.FilterGroup AND ff.Id = f.Field
          LEFT JOIN dbGeneralData.tblCondition c ON c.Id = f.`Condition`
          LEFT JOIN dbGeneralData.tblOperator o ON o.Id = f.Operator
          LEFT JOIN dbGeneralData.tblSort s ON s.Id = f.Sort
          LEFT JOIN dbGeneralData.tblDateType d ON d.Id = f.Format
         WHERE f.Id = Id AND f.FilterGroup = FilterGroup;

    OPEN lookups;
    scan: LOOP
        FETCH lookups INTO vSubId, vTable, vColumn;
        IF done THEN
            LEAVE scan;
        END IF;
        SET @spGroupFilterValue = (SELECT r.FilterValueId FROM tmpGroupFilter r WHERE r.SubId = vSubId);
        SET @spGroupFilterText = NULL;
        SET @spGroupFilterSql = CONCAT('SELECT ', vColumn, ' INTO @spGroupFilterText FROM ', vTable, ' WHERE Id = ? LIMIT 1');
        PREPARE stmt FROM @spGroupFilterSql;
        EXECUTE stmt USING @spGroupFilterValue;
        DEALLOCATE PREPARE stmt;
        UPDATE tmpGroupFilter r SET r.FilterValue = IFNULL(@spGroupFilterText, r.FilterValueId) WHERE r.SubId = vSubId;
    END LOOP;
    CLOSE lookups;

    SELECT r.* FROM tmpGroupFilter r ORDER BY r.SubId;
    DROP TEMPORARY TABLE tmpGroupFilter;
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- PayManagementBll. The system settings and date, the items kept outside the
-- statements (non-statement continuums, raises and deficits) for a person or a group, the output
-- files, the monthly pay calculation (CCalculation) and the views its outputs (COutput) and
-- warnings (CWarning) read. Conventions as in dbGeneralData.sql: procedure parameters carry the
-- names the C# code passes (without '@'); columns are qualified with their table's alias inside a
-- procedure; numbers that the C# code sends as text are taken as NVARCHAR and stored through
-- NULLIF(x, ''). The personnel data the calculation reads is in dbPersonnel, the pay items in
-- dbGeneralData.tblPayItems.
-- ---------------------------------------------------------------------------------------------

-- ---- System settings -------------------------------------------------------------------------

-- One row a pay year: SystemRunDate is the first month the row is for (the month the system started,
-- or the first month of a later year, which spSystemSettingNewYear adds); SystemDate is the current
-- pay month, the first day of a Persian month, the same on every row (CSystemSetting reads it from
-- the first row). Calculation counts the calculations of the row's year (spSystemSetting); a row
-- that has one keeps its settings. TaxCalculation: 0 monthly tax, 1 tax over the year to date.
-- The year's figures: TaxExemption (the monthly income free of tax; the brackets of tblTaxBracket
-- start above it), the insurance rates in percent of the insurable income (employee's share,
-- employer's share, unemployment insurance that the employer pays too) with InsuranceCeiling (the
-- most insurable income of a month, 0 for none), and RoundingUnit (net pay is paid in whole units
-- of it; the rest is carried to the next month).
CREATE TABLE IF NOT EXISTS tblSystemSetting (
    SystemRunDate DATETIME NOT NULL PRIMARY KEY,
    SystemDate DATETIME NOT NULL,
    Calculation INT NOT NULL DEFAULT 0,
    TaxCalculation SMALLINT NOT NULL DEFAULT 0,
    TaxExemption DECIMAL(19,4) NOT NULL DEFAULT 0,
    EmployeeInsuranceRate DECIMAL(5,2) NOT NULL DEFAULT 7,
    EmployerInsuranceRate DECIMAL(5,2) NOT NULL DEFAULT 20,
    UnemploymentInsuranceRate DECIMAL(5,2) NOT NULL DEFAULT 3,
    InsuranceCeiling DECIMAL(19,4) NOT NULL DEFAULT 0,
    RoundingUnit DECIMAL(19,4) NOT NULL DEFAULT 1
) COMMENT = 'تنظیمات سیستم';

-- The tax brackets of a settings row, in Step order: each taxes the monthly income above the
-- previous bracket's UpTo (the first: above TaxExemption) up to its own UpTo (NULL: no limit) at
-- Rate percent.
CREATE TABLE IF NOT EXISTS tblTaxBracket (
    SystemRunDate DATETIME NOT NULL,
    Step TINYINT UNSIGNED NOT NULL,
    UpTo DECIMAL(19,4) NULL,
    Rate DECIMAL(5,2) NOT NULL,
    PRIMARY KEY (SystemRunDate, Step),
    CONSTRAINT fkTaxBracketSystemSetting FOREIGN KEY (SystemRunDate) REFERENCES tblSystemSetting (SystemRunDate)
        ON UPDATE CASCADE ON DELETE CASCADE
) COMMENT = 'پله های مالیات';

-- The year 1403 (from 2024-03-20): monthly tax exemption of 120,000,000 rials, 10% up to
-- 165,000,000, 15% up to 270,000,000, 20% up to 400,000,000 and 30% above; insurance 7% employee,
-- 20% employer and 3% unemployment up to 501,632,880 (seven times the minimum wage); net pay in
-- units of 10,000 rials.
INSERT IGNORE INTO tblSystemSetting (SystemRunDate, SystemDate, TaxCalculation, TaxExemption, EmployeeInsuranceRate,
    EmployerInsuranceRate, UnemploymentInsuranceRate, InsuranceCeiling, RoundingUnit)
VALUES ('2024-03-20', '2024-03-20', 0, 120000000, 7, 20, 3, 501632880, 10000);
INSERT IGNORE INTO tblTaxBracket (SystemRunDate, Step, UpTo, Rate) VALUES
    ('2024-03-20', 1, 165000000, 10), ('2024-03-20', 2, 270000000, 15), ('2024-03-20', 3, 400000000, 20),
    ('2024-03-20', 4, NULL, 30);

-- How a times item (dbGeneralData.tblPayItems ItemType 3 or 4) is priced: Factor times its days and
-- hours at the statement pay's daily and hourly rate (an item without a row: 1).
CREATE TABLE IF NOT EXISTS tblTimeTableFactor (
    PayItem INT NOT NULL PRIMARY KEY,
    Factor DECIMAL(7,4) NOT NULL
) COMMENT = 'ضرایب کارکرد';

-- Overtime and holiday work 1.4, night work 0.35 and shift work 0.1 of the hourly rate; absence,
-- unpaid leave and lateness at the plain rate.
INSERT IGNORE INTO tblTimeTableFactor (PayItem, Factor) VALUES
    (21, 1.4), (22, 0.35), (23, 1.4), (24, 0.1), (31, 1), (32, 1), (33, 1);

-- The employer's tax details of a workshop (dbGeneralData.tblWorkshop), which the tax files read
-- through vwEmployerTaxInfo: tax file number, kind (dbGeneralData.tblCompanyCategory), employer,
-- economic code (TIN), tax office (CodeHozeh) and the two signatories of the lists.
CREATE TABLE IF NOT EXISTS tblEmployerTaxInfo (
    Workshop INT NOT NULL PRIMARY KEY,
    TFN NVARCHAR(20) NULL,
    CompanyCategory INT NULL,
    Name NVARCHAR(50) NULL,
    Family NVARCHAR(50) NULL,
    TIN NVARCHAR(20) NULL,
    PostCode NVARCHAR(10) NULL,
    Telephone NVARCHAR(20) NULL,
    Address NVARCHAR(200) NULL,
    CodeHozeh NVARCHAR(10) NULL,
    SignatoryNationalNumber1 NVARCHAR(10) NULL,
    SignatoryName1 NVARCHAR(50) NULL,
    SignatoryLastName1 NVARCHAR(50) NULL,
    SignatoryPosition1 NVARCHAR(50) NULL,
    SignatoryNationalNumber2 NVARCHAR(10) NULL,
    SignatoryName2 NVARCHAR(50) NULL,
    SignatoryLastName2 NVARCHAR(50) NULL,
    SignatoryPosition2 NVARCHAR(50) NULL
) COMMENT = 'اطلاعات مالیاتی کارفرما';

-- ---- Items outside the statements ------------------------------------------------------------

-- A person's item outside the statement (a dbGeneralData.tblPayItems item of ItemType 10, 11, 12 or
-- 20) from RunDate on: PayValue a month; SavingValue with SavingPlus 0 is the total to be paid (or
-- deducted), after which the item stops (0: no limit); with SavingPlus 1 it is the saving the
-- monthly amounts add to. FilterId is the group that wrote the row (0 for one entered alone).
CREATE TABLE IF NOT EXISTS tblPersonnelNonStatementContinuums (
    PersonnelId BIGINT NOT NULL,
    RunDate DATETIME NOT NULL,
    PayItem INT NOT NULL,
    SavingValue BIGINT NOT NULL DEFAULT 0,
    PayValue BIGINT NOT NULL DEFAULT 0,
    SavingPlus BOOLEAN NOT NULL DEFAULT 0,
    FilterId BIGINT NOT NULL DEFAULT 0,
    Calculation INT NOT NULL DEFAULT 0,
    PRIMARY KEY (PersonnelId, RunDate, PayItem),
    KEY ixPersonnelNonStatementContinuumsFilter (FilterId)
) COMMENT = 'اقلام خارج از حکم پرسنل';

-- The items of a group (a group title of GroupType 2 with its filter rows).
CREATE TABLE IF NOT EXISTS tblGroupNonStatementContinuumsDetail (
    Id BIGINT NOT NULL,
    RunDate DATETIME NOT NULL,
    PayItem INT NOT NULL,
    SavingValue BIGINT NOT NULL DEFAULT 0,
    PayValue BIGINT NOT NULL DEFAULT 0,
    SavingPlus BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (Id, PayItem),
    CONSTRAINT fkGroupNonStatementContinuumsDetailTitle FOREIGN KEY (Id) REFERENCES tblGroupTitle (Id) ON DELETE CASCADE
) COMMENT = 'اقلام خارج از حکم گروهی';

-- A raise (a positive Value) or deficit (a negative one) of a statement item (PayItem, ItemType 1)
-- paid in the month RunDate, for the month AdjustDate; Time ("DD:HHH:MM") adds days and hours of
-- the item at its daily and hourly rate. FilterId as above.
CREATE TABLE IF NOT EXISTS tblPersonnelRaiseDeficit (
    PersonnelId BIGINT NOT NULL,
    RunDate DATETIME NOT NULL,
    PayItem INT NOT NULL,
    AdjustDate DATETIME NULL,
    Value BIGINT NOT NULL DEFAULT 0,
    Time NVARCHAR(9) NULL,
    FilterId BIGINT NOT NULL DEFAULT 0,
    Calculation INT NOT NULL DEFAULT 0,
    PRIMARY KEY (PersonnelId, RunDate, PayItem),
    KEY ixPersonnelRaiseDeficitFilter (FilterId)
) COMMENT = 'اضافات و کسورات پرسنل';

-- The lines of a group raise/deficit (a group title of GroupType 1 with its filter rows).
CREATE TABLE IF NOT EXISTS tblGroupRaiseDeficitDetail (
    Id BIGINT NOT NULL,
    PayItem INT NOT NULL,
    RunDate DATETIME NOT NULL,
    AdjustDate DATETIME NULL,
    Value BIGINT NOT NULL DEFAULT 0,
    Time NVARCHAR(9) NULL,
    PRIMARY KEY (Id, PayItem),
    CONSTRAINT fkGroupRaiseDeficitDetailTitle FOREIGN KEY (Id) REFERENCES tblGroupTitle (Id) ON DELETE CASCADE
) COMMENT = 'اضافات و کسورات گروهی';

-- ---- Output files ----------------------------------------------------------------------------

-- The file settings of an output file definition (a group title, GroupType its filter group, and
-- its filter rows: the fields, conditions and formats of the file).
CREATE TABLE IF NOT EXISTS tblOutputFiles (
    Id BIGINT NOT NULL PRIMARY KEY,
    FilePath NVARCHAR(260) NULL,
    ColumnSeparator NVARCHAR(5) NULL,
    LineSeparator NVARCHAR(5) NULL,
    CONSTRAINT fkOutputFilesGroupTitle FOREIGN KEY (Id) REFERENCES tblGroupTitle (Id) ON DELETE CASCADE
) COMMENT = 'فایل های خروجی';

-- ---- The calculation -------------------------------------------------------------------------

-- One row a person and calculation (FilterId: the calculation's group title, GroupType 3) of the
-- month Date: the data the calculation copied (the statement in effect and its fields, the main
-- insurance and the times-table setting in effect, the month's work days of 30), and its results,
-- which the procedures fill step by step and the outputs read.
--   WorkDays: 30 less the days before the employment date and from the leaving date on;
--   InsuranceDays: WorkDays less the whole days of the deducting times items;
--   StatementPay: the month's statement items (ItemType 1) in full, Wage: its base pay items 1 and 2;
--   Continuum ... Yearly: the signed sums of the parts (see tblCalculation);
--   InsurableIncome, EmployeeInsurance, EmployerInsurance, UnemploymentInsurance;
--   Taxable*: the taxable parts, TaxableIncome their sum less the employee's insurance, Tax;
--   RoundingIn: last month's rest paid back, RoundingOut: this month's rest carried on;
--   Benefits, Deductions and NetPay (paid).
CREATE TABLE IF NOT EXISTS tblCalculationSummary (
    FilterId BIGINT NOT NULL,
    PersonnelId BIGINT NOT NULL,
    Date DATETIME NOT NULL,
    StatementId BIGINT NULL,
    Workshop INT NULL,
    Department INT NULL,
    Position INT NULL,
    Job INT NULL,
    Employment INT NULL,
    Contract INT NULL,
    EmploymentDate DATETIME NULL,
    ContractEndDate DATETIME NULL,
    LeavingWorkDate DATETIME NULL,
    PayPlace INT NULL,
    BankBranch INT NULL,
    BankAccountNumber NVARCHAR(24) NULL,
    BankCardNumber NVARCHAR(16) NULL,
    Insurer INT NULL,
    InsuranceRunDate DATETIME NULL,
    InsuranceNumber NVARCHAR(20) NULL,
    TimeTableSettingRunDate DATETIME NULL,
    MonthlyWorkHours DECIMAL(9,4) NOT NULL DEFAULT 192,
    YearlyWorkMonths SMALLINT NULL,
    WorkDays SMALLINT NOT NULL DEFAULT 30,
    InsuranceDays SMALLINT NOT NULL DEFAULT 30,
    StatementPay DECIMAL(19,4) NOT NULL DEFAULT 0,
    Wage DECIMAL(19,4) NOT NULL DEFAULT 0,
    Continuum DECIMAL(19,4) NOT NULL DEFAULT 0,
    TimesTables DECIMAL(19,4) NOT NULL DEFAULT 0,
    Loans DECIMAL(19,4) NOT NULL DEFAULT 0,
    NonStatement DECIMAL(19,4) NOT NULL DEFAULT 0,
    PayUp DECIMAL(19,4) NOT NULL DEFAULT 0,
    Yearly DECIMAL(19,4) NOT NULL DEFAULT 0,
    InsurableIncome DECIMAL(19,4) NOT NULL DEFAULT 0,
    EmployeeInsurance DECIMAL(19,4) NOT NULL DEFAULT 0,
    EmployerInsurance DECIMAL(19,4) NOT NULL DEFAULT 0,
    UnemploymentInsurance DECIMAL(19,4) NOT NULL DEFAULT 0,
    TaxableContinuum DECIMAL(19,4) NOT NULL DEFAULT 0,
    TaxableTimesTables DECIMAL(19,4) NOT NULL DEFAULT 0,
    TaxableNonContinuum DECIMAL(19,4) NOT NULL DEFAULT 0,
    TaxablePayUp DECIMAL(19,4) NOT NULL DEFAULT 0,
    TaxableIncome DECIMAL(19,4) NOT NULL DEFAULT 0,
    Tax DECIMAL(19,4) NOT NULL DEFAULT 0,
    RoundingIn DECIMAL(19,4) NOT NULL DEFAULT 0,
    RoundingOut DECIMAL(19,4) NOT NULL DEFAULT 0,
    Benefits DECIMAL(19,4) NOT NULL DEFAULT 0,
    Deductions DECIMAL(19,4) NOT NULL DEFAULT 0,
    NetPay DECIMAL(19,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (FilterId, PersonnelId),
    KEY ixCalculationSummaryPersonnel (PersonnelId, Date),
    KEY ixCalculationSummaryDate (Date)
) COMMENT = 'خلاصه محاسبات';

-- The payslip lines of a calculation: one row a person, part and pay item (a loan or an item of
-- its own source row may repeat). Effect 1 adds Value to the pay, -1 deducts it, 0 only shows it.
-- Part: 1 statement items of a full month (spContinuumCalculation), 2 of a part month
-- (spNonContinuumCalculation), 3 times table (spTimeTableCalculation; HourValue the part of Value
-- priced by the hour, Time the month's time), 4 loan instalments (spLoanCalculation; Remainder the
-- loan still owed, SourceDate and ReceiptDate the instalment row), 5 items outside the statement
-- (spNonStatementCalculation; Remainder what is left to pay, or the saving; SourceDate the row's
-- RunDate), 6 statement arrears (spPayUpCalculation), 7 times-setting arrears
-- (spTimeTableSettingPayUpCalculation), 8 raises and deficits (spPayItemPayUpCalculation;
-- SourceDate the row's RunDate), 9 New Year bonus (spYearlyWorkCalculation), 10 insurance
-- (spInsuranceCalculation), 11 tax (spTaxCalculation), 12 rounding (spRoundingCalculation), 13
-- the totals (spCalculationInsert).
CREATE TABLE IF NOT EXISTS tblCalculation (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FilterId BIGINT NOT NULL,
    PersonnelId BIGINT NOT NULL,
    Date DATETIME NOT NULL,
    Part TINYINT UNSIGNED NOT NULL,
    PayItem INT NOT NULL,
    Effect TINYINT NOT NULL,
    Value DECIMAL(19,4) NOT NULL DEFAULT 0,
    HourValue DECIMAL(19,4) NULL,
    Time NVARCHAR(12) NULL,
    Remainder DECIMAL(19,4) NULL,
    SourceDate DATETIME NULL,
    ReceiptDate DATETIME NULL,
    KEY ixCalculationFilter (FilterId, PersonnelId),
    KEY ixCalculationPersonnel (PersonnelId, Part, PayItem)
) COMMENT = 'محاسبات';

-- The people of a calculation that cannot be calculated (Error: Statement, no statement in effect;
-- TimeTable, no times-table setting in effect). A calculation with such rows is undone.
CREATE TABLE IF NOT EXISTS tblCalculationWarning (
    FilterId BIGINT NOT NULL,
    PersonnelId BIGINT NOT NULL,
    Error VARCHAR(20) NOT NULL,
    PRIMARY KEY (FilterId, PersonnelId, Error)
) COMMENT = 'هشدارهای محاسبات';

-- The rest of a net pay that rounding left unpaid (Value), paid back in the month Date.
CREATE TABLE IF NOT EXISTS tblRounding (
    FilterId BIGINT NOT NULL,
    PersonnelId BIGINT NOT NULL,
    Date DATETIME NOT NULL,
    Value DECIMAL(19,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (FilterId, PersonnelId),
    KEY ixRoundingPersonnel (PersonnelId, Date)
) COMMENT = 'مانده گرد کردن';

-- ---- Functions -------------------------------------------------------------------------------

DELIMITER $$

-- The current pay month.
CREATE OR REPLACE FUNCTION fnSystemDate() RETURNS DATETIME READS SQL DATA
BEGIN
    RETURN (SELECT MAX(y.SystemDate) FROM tblSystemSetting y);
END$$

-- The settings row of the month Month: the latest that starts on or before it (the first row
-- for an earlier month).
CREATE OR REPLACE FUNCTION fnSettingRunDate(Month DATETIME) RETURNS DATETIME READS SQL DATA
BEGIN
    RETURN IFNULL((SELECT MAX(y.SystemRunDate) FROM tblSystemSetting y WHERE y.SystemRunDate <= Month),
                  (SELECT MIN(y.SystemRunDate) FROM tblSystemSetting y));
END$$

-- A setting's work time "H:MM" in hours (NULL or '' gives NULL).
CREATE OR REPLACE FUNCTION fnHours(Value NVARCHAR(10)) RETURNS DECIMAL(12,4) DETERMINISTIC
BEGIN
    IF NULLIF(TRIM(Value), '') IS NULL THEN
        RETURN NULL;
    END IF;
    RETURN CAST(SUBSTRING_INDEX(TRIM(Value), ':', 1) AS DECIMAL(12,4))
         + IF(LOCATE(':', Value) > 0, CAST(SUBSTRING_INDEX(TRIM(Value), ':', -1) AS DECIMAL(12,4)) / 60, 0);
END$$

-- The days of a time "DD:HHH:MM".
CREATE OR REPLACE FUNCTION fnTimeDays(Value NVARCHAR(12)) RETURNS DECIMAL(12,4) DETERMINISTIC
BEGIN
    IF NULLIF(TRIM(Value), '') IS NULL THEN
        RETURN 0;
    END IF;
    RETURN CAST(SUBSTRING_INDEX(TRIM(Value), ':', 1) AS DECIMAL(12,4));
END$$

-- The hours and minutes of a time "DD:HHH:MM", in hours.
CREATE OR REPLACE FUNCTION fnTimeHours(Value NVARCHAR(12)) RETURNS DECIMAL(12,4) DETERMINISTIC
BEGIN
    IF NULLIF(TRIM(Value), '') IS NULL THEN
        RETURN 0;
    END IF;
    RETURN CAST(SUBSTRING_INDEX(SUBSTRING_INDEX(TRIM(Value), ':', 2), ':', -1) AS DECIMAL(12,4))
         + CAST(SUBSTRING_INDEX(TRIM(Value), ':', -1) AS DECIMAL(12,4)) / 60;
END$$

-- Days and hours written back as a time "DD:HHH:MM".
CREATE OR REPLACE FUNCTION fnTimeText(Days DECIMAL(12,4), Hours DECIMAL(12,4)) RETURNS NVARCHAR(12) DETERMINISTIC
BEGIN
    DECLARE vMinutes INT DEFAULT ROUND(Hours * 60, 0);
    RETURN CONCAT(LPAD(FLOOR(Days), 2, '0'), ':', LPAD(FLOOR(vMinutes / 60), 3, '0'), ':', LPAD(MOD(vMinutes, 60), 2, '0'));
END$$

DELIMITER ;

-- Each pay item's latest version (the screens' item lists).
CREATE OR REPLACE VIEW vwMaxPayItems AS
    SELECT p.Id, p.RunDate, p.Description, p.ItemType, p.Insurance, p.Tax
      FROM dbGeneralData.tblPayItems p
     WHERE p.RunDate = (SELECT MAX(p2.RunDate) FROM dbGeneralData.tblPayItems p2 WHERE p2.Id = p.Id);

DELIMITER $$

-- Deletes the row of TableName (a table of this database) whose primary key (its first column)
-- equals Criteria, unless rows of other tables still reference it through a foreign key: then it
-- deletes nothing and returns one row per such table (TablePersianName: its COMMENT, or its name;
-- TableEnglishName: its name); dbGeneralData.spDeleteIn does it for this database's tables.
CREATE OR REPLACE PROCEDURE spDelete(IN TableName VARCHAR(64), IN Criteria NVARCHAR(255))
BEGIN
    CALL dbGeneralData.spDeleteIn(DATABASE(), TableName, Criteria);
END$$

-- The people (dbPersonnel.vwPersonnelTitle.Id) that the filter rows of group Id in FilterGroup select,
-- left in the temporary table tmpGroupFilterPersonnel (PersonnelId): the WHERE clause that
-- BaseTools.Filter.CreateWhere writes (dbPersonnel.spGroupPersonnel, over this database's rows):
-- each row's field, comparison and value between its brackets, joined to the next row by its
-- Operator (2: Or, otherwise And); Like and Not Like match anywhere in the text, a date field
-- (FieldType 3) compares as a date, a lookup (2, 8) as its id. A group without rows selects everyone.
CREATE OR REPLACE PROCEDURE spGroupPersonnel(IN Id BIGINT, IN FilterGroup TINYINT UNSIGNED)
BEGIN
    DECLARE done INT DEFAULT 0;
    DECLARE vStart, vEnd NVARCHAR(10);
    DECLARE vField VARCHAR(64);
    DECLARE vCondition NVARCHAR(20);
    DECLARE vValue NVARCHAR(100);
    DECLARE vType, vOperator TINYINT UNSIGNED;
    DECLARE vLiteral, vWhere LONGTEXT DEFAULT '';
    DECLARE vJoiner VARCHAR(5) DEFAULT '';
    DECLARE vOpen, vClose, vDepth INT DEFAULT 0;
    DECLARE filterRows CURSOR FOR
        SELECT IFNULL(f.Start, ''), IFNULL(f.`End`, ''), TRIM(ff.Field), c.Description, TRIM(f.Value), ff.FieldType, f.Operator
          FROM tblGroupFilter f
          JOIN tblFilterFields ff ON ff.FilterGroup = f.FilterGroup AND ff.Id = f.Field
          LEFT JOIN dbGeneralData.tblCondition c ON c.Id = f.`Condition`
         WHERE f.Id = Id AND f.FilterGroup = FilterGroup
         ORDER BY f.SubId;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;

    OPEN filterRows;
    scan: LOOP
        FETCH filterRows INTO vStart, vEnd, vField, vCondition, vValue, vType, vOperator;
        IF done THEN
            LEAVE scan;
        END IF;
        SET vLiteral = NULL;
        IF IFNULL(vValue, '') = '' OR IFNULL(vField, '') = ''
           OR vCondition IS NULL OR vCondition NOT IN ('=', '<>', '>', '<', '>=', '<=', 'Like', 'Not Like') THEN
            SET vLiteral = NULL;
        ELSEIF vCondition IN ('Like', 'Not Like') THEN
            SET vLiteral = QUOTE(CONCAT('%', vValue, '%'));
        ELSEIF vType = 3 THEN
            SET vLiteral = QUOTE(DATE_FORMAT(CAST(REPLACE(vValue, '/', '-') AS DATE), '%Y-%m-%d'));
        ELSEIF vType IN (2, 8) AND vValue REGEXP '^-?[0-9]+$' THEN
            SET vLiteral = vValue;
        ELSE
            SET vLiteral = QUOTE(vValue);
        END IF;
        IF vLiteral IS NOT NULL THEN
            SET vOpen = CHAR_LENGTH(vStart) - CHAR_LENGTH(REPLACE(vStart, '(', ''));
            SET vClose = LEAST(CHAR_LENGTH(vEnd) - CHAR_LENGTH(REPLACE(vEnd, ')', '')), vDepth + vOpen);
            SET vDepth = vDepth + vOpen - vClose;
            SET vWhere = CONCAT(vWhere, vJoiner, REPEAT('(', vOpen), 'v.`', REPLACE(vField, '`', '``'), '` ',
                                vCondition, ' ', vLiteral, REPEAT(')', vClose));
            SET vJoiner = IF(vOperator = 2, ' Or ', ' And ');
        END IF;
    END LOOP;
    CLOSE filterRows;

    DROP TEMPORARY TABLE IF EXISTS tmpGroupFilterPersonnel;
    SET @spGroupPersonnelSql = CONCAT('CREATE TEMPORARY TABLE tmpGroupFilterPersonnel (PRIMARY KEY (PersonnelId)) ',
        'SELECT v.Id AS PersonnelId FROM dbPersonnel.vwPersonnelTitle v',
        IF(vWhere = '', '', CONCAT(' WHERE ', vWhere, REPEAT(')', vDepth))));
    PREPARE stmt FROM @spGroupPersonnelSql;
    EXECUTE stmt;
    DEALLOCATE PREPARE stmt;
END$$

-- The version of each pay item in effect in the month Date (its latest RunDate on or before it),
-- left in the temporary table tmpPayItem (Id, ItemType, Insurance, Tax).
CREATE OR REPLACE PROCEDURE spMonthPayItems(IN Date DATETIME)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS tmpPayItem;
    CREATE TEMPORARY TABLE tmpPayItem (PRIMARY KEY (Id))
        SELECT p.Id, p.ItemType, p.Insurance, p.Tax
          FROM dbGeneralData.tblPayItems p
         WHERE p.RunDate = (SELECT MAX(p2.RunDate) FROM dbGeneralData.tblPayItems p2
                             WHERE p2.Id = p.Id AND p2.RunDate <= Date);
END$$

-- ---- System settings and date ----------------------------------------------------------------

-- Changes the start month and the tax method of the settings row Criteria and moves the pay
-- month to that start month (the screen does the same with its date). A row whose year has a
-- calculation keeps its settings: error 50000, state 10.
CREATE OR REPLACE PROCEDURE spSystemSettingUpdate(IN SystemRunDate DATETIME, IN TaxCalculation SMALLINT, IN Criteria DATETIME)
BEGIN
    IF EXISTS (SELECT 1 FROM tblSystemSetting y WHERE y.SystemRunDate = Criteria AND y.Calculation > 0) THEN
        SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50010, MESSAGE_TEXT = 'The year of this setting has a calculation';
    END IF;
    UPDATE tblSystemSetting y SET y.SystemRunDate = SystemRunDate, y.TaxCalculation = IFNULL(TaxCalculation, 0)
     WHERE y.SystemRunDate = Criteria;
    UPDATE tblSystemSetting y SET y.SystemDate = SystemRunDate WHERE SystemRunDate IS NOT NULL;
END$$

-- Moves the pay month to Date. Act 'New' (the next month; CSystemSetting.NextMonth has checked that
-- nobody of the month is left uncalculated, vwNewMonthWarning) always moves: Status 0. Act
-- 'Previous' moves back only when the current month has no calculation (else Status 1: delete its
-- calculations first) and Date is not before the first settings row (else Status 2); Status 0 when
-- it moved.
CREATE OR REPLACE PROCEDURE spSystemDateUpdate(INOUT Status INT, IN Date DATETIME, IN Act NVARCHAR(10))
BEGIN
    DECLARE vCurrent DATETIME DEFAULT fnSystemDate();
    IF Act = 'Previous' AND EXISTS (SELECT 1 FROM tblCalculationSummary s WHERE s.Date = vCurrent) THEN
        SET Status = 1;
    ELSEIF Act = 'Previous' AND Date < (SELECT MIN(y.SystemRunDate) FROM tblSystemSetting y) THEN
        SET Status = 2;
    ELSE
        UPDATE tblSystemSetting y SET y.SystemDate = Date;
        SET Status = 0;
    END IF;
END$$

-- A new settings row for the year that starts on NewYear (the first day of the pay month's Persian
-- year) when the latest row is of an earlier year: a copy of the latest row (the same pay month,
-- no calculation) and its tax brackets.
CREATE OR REPLACE PROCEDURE spSystemSettingNewYear(IN NewYear DATETIME)
BEGIN
    DECLARE vLast DATETIME;
    SELECT MAX(y.SystemRunDate) INTO vLast FROM tblSystemSetting y;
    IF vLast < NewYear THEN
        INSERT INTO tblSystemSetting (SystemRunDate, SystemDate, Calculation, TaxCalculation, TaxExemption,
            EmployeeInsuranceRate, EmployerInsuranceRate, UnemploymentInsuranceRate, InsuranceCeiling, RoundingUnit)
        SELECT NewYear, y.SystemDate, 0, y.TaxCalculation, y.TaxExemption, y.EmployeeInsuranceRate,
               y.EmployerInsuranceRate, y.UnemploymentInsuranceRate, y.InsuranceCeiling, y.RoundingUnit
          FROM tblSystemSetting y WHERE y.SystemRunDate = vLast;
        INSERT INTO tblTaxBracket (SystemRunDate, Step, UpTo, Rate)
        SELECT NewYear, b.Step, b.UpTo, b.Rate FROM tblTaxBracket b WHERE b.SystemRunDate = vLast;
    END IF;
END$$

-- Counts the calculations of each settings row's year: the calculations whose month is on or after
-- the row's start and before the next row's.
CREATE OR REPLACE PROCEDURE spSystemSetting()
BEGIN
    UPDATE tblSystemSetting y
       SET y.Calculation = (SELECT COUNT(DISTINCT s.FilterId) FROM tblCalculationSummary s
                             WHERE s.Date >= y.SystemRunDate
                               AND s.Date < IFNULL((SELECT MIN(y2.SystemRunDate) FROM tblSystemSetting y2
                                                     WHERE y2.SystemRunDate > y.SystemRunDate), '9999-12-31'));
END$$

-- ---- Items outside the statements ------------------------------------------------------------

CREATE OR REPLACE PROCEDURE spPersonnelNonStatementContinuumsInsert(IN PersonnelId BIGINT, IN RunDate DATETIME,
    IN PayItem INT, IN SavingValue NVARCHAR(30), IN PayValue NVARCHAR(30), IN SavingPlus BOOLEAN)
BEGIN
    INSERT INTO tblPersonnelNonStatementContinuums (PersonnelId, RunDate, PayItem, SavingValue, PayValue, SavingPlus)
    VALUES (PersonnelId, RunDate, PayItem, IFNULL(NULLIF(SavingValue, ''), 0), IFNULL(NULLIF(PayValue, ''), 0),
        IFNULL(SavingPlus, 0));
END$$

-- Criteria1, Criteria2: the person and RunDate whose items are removed; items a calculation has
-- used stay (error 50000, state 10).
CREATE OR REPLACE PROCEDURE spPersonnelNonStatementContinuumsDelete(IN Criteria1 BIGINT, IN Criteria2 DATETIME)
BEGIN
    IF EXISTS (SELECT 1 FROM tblPersonnelNonStatementContinuums n
                WHERE n.PersonnelId = Criteria1 AND n.RunDate = Criteria2 AND n.Calculation > 0) THEN
        SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50010, MESSAGE_TEXT = 'A calculation has used these items';
    END IF;
    DELETE n FROM tblPersonnelNonStatementContinuums n WHERE n.PersonnelId = Criteria1 AND n.RunDate = Criteria2;
END$$

CREATE OR REPLACE PROCEDURE spGroupNonStatementContinuumsDetailInsert(IN Id BIGINT, IN RunDate DATETIME, IN PayItem INT,
    IN SavingValue NVARCHAR(30), IN PayValue NVARCHAR(30), IN SavingPlus BOOLEAN)
BEGIN
    INSERT INTO tblGroupNonStatementContinuumsDetail (Id, RunDate, PayItem, SavingValue, PayValue, SavingPlus)
    VALUES (Id, RunDate, PayItem, IFNULL(NULLIF(SavingValue, ''), 0), IFNULL(NULLIF(PayValue, ''), 0), IFNULL(SavingPlus, 0));
END$$

-- Gives each person the filter of group Id selects the item PayITem from RunDate on, as a row of
-- the group; a person who already has a row of that month and item is refused as a duplicate (2627).
CREATE OR REPLACE PROCEDURE spGroupNonStatementContinuumsInsert(IN Id BIGINT, IN RunDate DATETIME, IN PayITem INT,
    IN SavingValue NVARCHAR(30), IN PayValue NVARCHAR(30), IN SavingPlus BOOLEAN, IN FilterGroup TINYINT UNSIGNED)
BEGIN
    CALL spGroupPersonnel(Id, FilterGroup);
    INSERT INTO tblPersonnelNonStatementContinuums (PersonnelId, RunDate, PayItem, SavingValue, PayValue, SavingPlus, FilterId)
    SELECT g.PersonnelId, RunDate, PayITem, IFNULL(NULLIF(SavingValue, ''), 0), IFNULL(NULLIF(PayValue, ''), 0),
           IFNULL(SavingPlus, 0), Id
      FROM tmpGroupFilterPersonnel g;
    DROP TEMPORARY TABLE tmpGroupFilterPersonnel;
END$$

-- Clears group Criteria for writing it again: the rows it gave its people, its items and its
-- filter rows; when a calculation has used its rows nothing changes (error 50000, state 10).
CREATE OR REPLACE PROCEDURE spGroupPersonnelNonStatementContinuumsDelete(IN Criteria BIGINT)
BEGIN
    IF EXISTS (SELECT 1 FROM tblPersonnelNonStatementContinuums n WHERE n.FilterId = Criteria AND Criteria <> 0 AND n.Calculation > 0) THEN
        SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50010, MESSAGE_TEXT = 'A calculation has used the rows of this group';
    END IF;
    DELETE n FROM tblPersonnelNonStatementContinuums n WHERE n.FilterId = Criteria AND Criteria <> 0;
    DELETE d FROM tblGroupNonStatementContinuumsDetail d WHERE d.Id = Criteria;
    DELETE f FROM tblGroupFilter f WHERE f.Id = Criteria;
END$$

-- Removes group Criteria: what spGroupPersonnelNonStatementContinuumsDelete clears, and its title.
CREATE OR REPLACE PROCEDURE spGroupNonStatementContinuumsDelete(IN Criteria BIGINT)
BEGIN
    CALL spGroupPersonnelNonStatementContinuumsDelete(Criteria);
    DELETE t FROM tblGroupTitle t WHERE t.Id = Criteria;
END$$

-- ---- Raises and deficits ---------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE spPersonnelRaiseDeficitInsert(IN PersonnelId BIGINT, IN RunDate DATETIME, IN AdjustDate DATETIME,
    IN PayItem INT, IN Value NVARCHAR(30), IN Time NVARCHAR(9))
BEGIN
    INSERT INTO tblPersonnelRaiseDeficit (PersonnelId, RunDate, PayItem, AdjustDate, Value, Time)
    VALUES (PersonnelId, RunDate, PayItem, AdjustDate, IFNULL(NULLIF(Value, ''), 0), NULLIF(TRIM(Time), ''));
END$$

-- Criteria1: the RunDate of the person's lines that are removed; lines a calculation has used stay
-- (error 50000, state 10).
CREATE OR REPLACE PROCEDURE spPersonnelRaiseDeficitDelete(IN PersonnelId BIGINT, IN Criteria1 DATETIME)
BEGIN
    IF EXISTS (SELECT 1 FROM tblPersonnelRaiseDeficit r
                WHERE r.PersonnelId = PersonnelId AND r.RunDate = Criteria1 AND r.Calculation > 0) THEN
        SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50010, MESSAGE_TEXT = 'A calculation has used these lines';
    END IF;
    DELETE r FROM tblPersonnelRaiseDeficit r WHERE r.PersonnelId = PersonnelId AND r.RunDate = Criteria1;
END$$

CREATE OR REPLACE PROCEDURE spGroupRaiseDeficitDetailInsert(IN Id BIGINT, IN PayItem INT, IN RunDate DATETIME,
    IN AdjustDate DATETIME, IN Value NVARCHAR(30), IN Time NVARCHAR(9))
BEGIN
    INSERT INTO tblGroupRaiseDeficitDetail (Id, PayItem, RunDate, AdjustDate, Value, Time)
    VALUES (Id, PayItem, RunDate, AdjustDate, IFNULL(NULLIF(Value, ''), 0), NULLIF(TRIM(Time), ''));
END$$

-- Gives each person the filter of group Id selects the line PayItem of the month RunDate, as a row
-- of the group; a person who already has a line of that month and item is refused as a duplicate
-- (2627).
CREATE OR REPLACE PROCEDURE spGroupRaiseDeficitInsert(IN FilterGroup TINYINT UNSIGNED, IN Id BIGINT, IN PayItem INT,
    IN AdjustDate DATETIME, IN Value NVARCHAR(30), IN Time NVARCHAR(9), IN RunDate DATETIME)
BEGIN
    CALL spGroupPersonnel(Id, FilterGroup);
    INSERT INTO tblPersonnelRaiseDeficit (PersonnelId, RunDate, PayItem, AdjustDate, Value, Time, FilterId)
    SELECT g.PersonnelId, RunDate, PayItem, AdjustDate, IFNULL(NULLIF(Value, ''), 0), NULLIF(TRIM(Time), ''), Id
      FROM tmpGroupFilterPersonnel g;
    DROP TEMPORARY TABLE tmpGroupFilterPersonnel;
END$$

-- Clears group Criteria for writing it again: the lines it gave its people, its lines and its
-- filter rows; when a calculation has used its lines nothing changes (error 50000, state 10).
CREATE OR REPLACE PROCEDURE spGroupPersonnelRaiseDeficitDelete(IN Criteria BIGINT)
BEGIN
    IF EXISTS (SELECT 1 FROM tblPersonnelRaiseDeficit r WHERE r.FilterId = Criteria AND Criteria <> 0 AND r.Calculation > 0) THEN
        SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50010, MESSAGE_TEXT = 'A calculation has used the lines of this group';
    END IF;
    DELETE r FROM tblPersonnelRaiseDeficit r WHERE r.FilterId = Criteria AND Criteria <> 0;
    DELETE d FROM tblGroupRaiseDeficitDetail d WHERE d.Id = Criteria;
    DELETE f FROM tblGroupFilter f WHERE f.Id = Criteria;
END$$

-- Removes group Criteria: what spGroupPersonnelRaiseDeficitDelete clears, and its title.
CREATE OR REPLACE PROCEDURE spGroupRaiseDeficitDelete(IN Criteria BIGINT)
BEGIN
    CALL spGroupPersonnelRaiseDeficitDelete(Criteria);
    DELETE t FROM tblGroupTitle t WHERE t.Id = Criteria;
END$$

-- ---- Output files ----------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE spOutputFilesInsert(IN Id BIGINT, IN FilePath NVARCHAR(260), IN ColumnSeparator NVARCHAR(5),
    IN LineSeparator NVARCHAR(5))
BEGIN
    INSERT INTO tblOutputFiles (Id, FilePath, ColumnSeparator, LineSeparator) VALUES (Id, FilePath, ColumnSeparator, LineSeparator);
END$$

CREATE OR REPLACE PROCEDURE spOutputFilesUpdate(IN FilePath NVARCHAR(260), IN ColumnSeparator NVARCHAR(5),
    IN LineSeparator NVARCHAR(5), IN Criteria BIGINT)
BEGIN
    UPDATE tblOutputFiles o SET o.FilePath = FilePath, o.ColumnSeparator = ColumnSeparator, o.LineSeparator = LineSeparator
     WHERE o.Id = Criteria;
END$$

-- Removes output file Criteria: its title, with which its file settings and filter rows go.
CREATE OR REPLACE PROCEDURE spOutputFilesDelete(IN Criteria BIGINT)
BEGIN
    DELETE t FROM tblGroupTitle t WHERE t.Id = Criteria;
END$$

DELIMITER ;

-- ---- The calculation (CCalculation.Calculation runs these in this order) ----------------------
-- The month of a calculation is the pay month (tblSystemSetting.SystemDate), the first day of a
-- Persian month, and every dated row the calculation reads starts on the first day of a month: a
-- row is in effect in the month when it is the person's latest with RunDate on or before it. A
-- month counts 30 days: a day of a monthly amount is a thirtieth of it. Amounts are rounded to
-- whole rials.

DELIMITER $$

-- Id: in, the calculation (its group title, with its filter rows in FilterGroup); out, the number
-- of people it will calculate. The people the filter selects (spGroupPersonnel) are taken in with
-- their statement in effect in the pay month, each as a tblCalculationSummary row; a person without
-- one is a warning (tblCalculationWarning, Error 'Statement'). Left out without a warning: a person
-- whose statement in effect is inactive (PersonnelStatus 2) or left work before the month, and a
-- person another calculation of the month has already calculated.
CREATE OR REPLACE PROCEDURE spStatementWarning(INOUT Id BIGINT, IN FilterGroup TINYINT UNSIGNED)
BEGIN
    DECLARE vFilter BIGINT;
    DECLARE vMonth DATETIME DEFAULT fnSystemDate();
    SET vFilter = Id;
    DELETE w FROM tblCalculationWarning w WHERE w.FilterId = vFilter;
    DELETE s FROM tblCalculationSummary s WHERE s.FilterId = vFilter;

    CALL spGroupPersonnel(vFilter, FilterGroup);
    DROP TEMPORARY TABLE IF EXISTS tmpCalculationStatement;
    CREATE TEMPORARY TABLE tmpCalculationStatement
        SELECT g.PersonnelId,
               (SELECT st.Id FROM dbPersonnel.tblPersonnelStatement st
                 WHERE st.PersonnelId = g.PersonnelId AND st.RunDate <= vMonth
                 ORDER BY st.RunDate DESC, st.Id DESC LIMIT 1) AS StatementId
          FROM tmpGroupFilterPersonnel g
         WHERE NOT EXISTS (SELECT 1 FROM tblCalculationSummary o
                            WHERE o.PersonnelId = g.PersonnelId AND o.Date = vMonth AND o.FilterId <> vFilter);
    DROP TEMPORARY TABLE tmpGroupFilterPersonnel;

    INSERT INTO tblCalculationWarning (FilterId, PersonnelId, Error)
    SELECT vFilter, t.PersonnelId, 'Statement' FROM tmpCalculationStatement t WHERE t.StatementId IS NULL;
    INSERT INTO tblCalculationSummary (FilterId, PersonnelId, Date, StatementId)
    SELECT vFilter, t.PersonnelId, vMonth, t.StatementId
      FROM tmpCalculationStatement t
      JOIN dbPersonnel.tblPersonnelStatement st ON st.Id = t.StatementId
     WHERE IFNULL(st.PersonnelStatus, 1) <> 2 AND (st.LeavingWorkDate IS NULL OR st.LeavingWorkDate >= vMonth);
    DROP TEMPORARY TABLE tmpCalculationStatement;

    SELECT COUNT(*) INTO Id FROM tblCalculationSummary s WHERE s.FilterId = vFilter;
END$$

-- The warnings of calculation Id: to those of spStatementWarning it adds the people without a
-- times-table setting in effect in the month (Error 'TimeTable'; the setting's monthly work hours
-- price the times table), and returns them all: PersonnelNumber, Name, LastName,
-- IdentificationNumber, Error.
CREATE OR REPLACE PROCEDURE spTimeTablesWarning(IN Id BIGINT)
BEGIN
    INSERT IGNORE INTO tblCalculationWarning (FilterId, PersonnelId, Error)
    SELECT s.FilterId, s.PersonnelId, 'TimeTable'
      FROM tblCalculationSummary s
     WHERE s.FilterId = Id
       AND NOT EXISTS (SELECT 1 FROM dbPersonnel.tblPersonnelTimeTableSetting t
                        WHERE t.PersonnelId = s.PersonnelId AND t.RunDate <= s.Date);
    SELECT p.PersonnelNumber, p.Name, p.LastName, p.IdentificationNumber, w.Error
      FROM tblCalculationWarning w
      JOIN dbPersonnel.tblPersonnel p ON p.Id = w.PersonnelId
     WHERE w.FilterId = Id
     ORDER BY p.PersonnelNumber, w.Error;
END$$

-- In the first month of a year (CCalculation calls it then): each person of calculation filterId
-- whose times-table setting in effect is of an earlier month gets a copy of it from this month on,
-- with the year's deficit times (YearlyWorkDeficitTimes) started anew. The copies stay when the
-- calculation is deleted.
CREATE OR REPLACE PROCEDURE spTimeTableSettingNewYear(IN filterId BIGINT)
BEGIN
    INSERT IGNORE INTO dbPersonnel.tblPersonnelTimeTableSetting (PersonnelId, RunDate, AdjustDate, MonthlyWorkTimes,
        DailyWorkTimes, YearlyWorkMonths, YearlyWorkDays, YearlyWorkTimes, YearlyWorkDeficitTimes)
    SELECT t.PersonnelId, s.Date, NULL, t.MonthlyWorkTimes, t.DailyWorkTimes, t.YearlyWorkMonths, t.YearlyWorkDays,
           t.YearlyWorkTimes, NULL
      FROM tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnelTimeTableSetting t ON t.PersonnelId = s.PersonnelId
       AND t.RunDate = (SELECT MAX(t2.RunDate) FROM dbPersonnel.tblPersonnelTimeTableSetting t2
                         WHERE t2.PersonnelId = s.PersonnelId AND t2.RunDate <= s.Date)
     WHERE s.FilterId = filterId AND t.RunDate < s.Date;
END$$

-- Copies the month's data of each person of calculation filterId into the person's summary row:
-- the fields of the statement in effect; WorkDays, 30 less the days of the month before the
-- employment date and from the leaving date on; StatementPay, the statement's items (ItemType 1)
-- in full, and Wage, its base pay items 1 and 2; the main insurance in effect that is active
-- (MainInsurance 1, InsuranceStatus other than 2; without one the person is not insured); and the
-- times-table setting in effect (MonthlyWorkHours: its monthly work time, 192 hours when empty).
CREATE OR REPLACE PROCEDURE spCopyOfMonthlyData(IN filterId BIGINT)
BEGIN
    DECLARE vMonth DATETIME;
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    CALL spMonthPayItems(vMonth);

    UPDATE tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnelStatement st ON st.Id = s.StatementId
       SET s.Workshop = st.Workshop, s.Department = st.Department, s.Position = st.Position, s.Job = st.Job,
           s.Employment = st.Employment, s.Contract = st.Contract, s.EmploymentDate = st.EmploymentDate,
           s.ContractEndDate = st.ContractEndDate, s.LeavingWorkDate = st.LeavingWorkDate, s.PayPlace = st.PayPlace,
           s.BankBranch = st.BankBranch, s.BankAccountNumber = st.BankAccountNumber, s.BankCardNumber = st.BankCardNumber,
           s.WorkDays = GREATEST(0, 30
               - IF(st.EmploymentDate > s.Date, LEAST(30, DATEDIFF(st.EmploymentDate, s.Date)), 0)
               - IF(st.LeavingWorkDate IS NOT NULL AND st.LeavingWorkDate < s.Date + INTERVAL 30 DAY,
                    30 - DATEDIFF(st.LeavingWorkDate, s.Date), 0))
     WHERE s.FilterId = filterId;
    UPDATE tblCalculationSummary s SET s.InsuranceDays = s.WorkDays WHERE s.FilterId = filterId;

    UPDATE tblCalculationSummary s
       SET s.StatementPay = IFNULL((SELECT SUM(v.Value) FROM dbPersonnel.tblPersonnelStatementValues v
                                      JOIN tmpPayItem p ON p.Id = v.PayItem AND p.ItemType = 1
                                     WHERE v.Id = s.StatementId), 0),
           s.Wage = IFNULL((SELECT SUM(v.Value) FROM dbPersonnel.tblPersonnelStatementValues v
                             WHERE v.Id = s.StatementId AND v.PayItem IN (1, 2)), 0)
     WHERE s.FilterId = filterId;

    UPDATE tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnelInsurance i ON i.PersonnelId = s.PersonnelId
       AND i.RunDate = (SELECT MAX(i2.RunDate) FROM dbPersonnel.tblPersonnelInsurance i2
                         WHERE i2.PersonnelId = i.PersonnelId AND i2.Insurance = i.Insurance AND i2.RunDate <= s.Date)
       SET s.Insurer = i.Insurance, s.InsuranceRunDate = i.RunDate, s.InsuranceNumber = i.InsuranceNumber
     WHERE s.FilterId = filterId AND i.MainInsurance = 1 AND IFNULL(i.InsuranceStatus, 1) <> 2;

    UPDATE tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnelTimeTableSetting t ON t.PersonnelId = s.PersonnelId
       AND t.RunDate = (SELECT MAX(t2.RunDate) FROM dbPersonnel.tblPersonnelTimeTableSetting t2
                         WHERE t2.PersonnelId = s.PersonnelId AND t2.RunDate <= s.Date)
       SET s.TimeTableSettingRunDate = t.RunDate, s.MonthlyWorkHours = IFNULL(NULLIF(fnHours(t.MonthlyWorkTimes), 0), 192),
           s.YearlyWorkMonths = t.YearlyWorkMonths
     WHERE s.FilterId = filterId;
    DROP TEMPORARY TABLE tmpPayItem;
END$$

-- The New Year bonus (عیدی, pay item 54) in the last month of the year (NewYear, the month's number,
-- is 12): twice the month's Wage for a whole year, in proportion to the months of the year the
-- person is calculated in (those before this month since the year's settings row began, and this
-- one; at most 12).
CREATE OR REPLACE PROCEDURE spYearlyWorkCalculation(IN filterId BIGINT, IN NewYear INT)
BEGIN
    DECLARE vMonth, vYear DATETIME;
    IF NewYear = 12 THEN
        SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
        SET vYear = fnSettingRunDate(vMonth);
        INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value)
        SELECT x.FilterId, x.PersonnelId, x.Date, 9, 54, 1, x.Bonus
          FROM (SELECT s.FilterId, s.PersonnelId, s.Date,
                       ROUND(2 * s.Wage * LEAST(12, 1 + (SELECT COUNT(DISTINCT o.Date) FROM tblCalculationSummary o
                                                           WHERE o.PersonnelId = s.PersonnelId AND o.Date >= vYear
                                                             AND o.Date < s.Date)) / 12, 0) AS Bonus
                  FROM tblCalculationSummary s
                 WHERE s.FilterId = filterId) x
         WHERE x.Bonus > 0;
    END IF;
END$$

-- The statement items (ItemType 1) of the people who work the whole month (WorkDays 30), in full.
CREATE OR REPLACE PROCEDURE spContinuumCalculation(IN filterId BIGINT)
BEGIN
    DECLARE vMonth DATETIME;
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    CALL spMonthPayItems(vMonth);
    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value)
    SELECT s.FilterId, s.PersonnelId, s.Date, 1, v.PayItem, SIGN(v.Value), ABS(v.Value)
      FROM tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnelStatementValues v ON v.Id = s.StatementId
      JOIN tmpPayItem p ON p.Id = v.PayItem AND p.ItemType = 1
     WHERE s.FilterId = filterId AND s.WorkDays >= 30 AND v.Value <> 0;
    DROP TEMPORARY TABLE tmpPayItem;
END$$

-- The statement items (ItemType 1) of the people who work part of the month (WorkDays below 30,
-- employed or leaving within it): each item times WorkDays / 30.
CREATE OR REPLACE PROCEDURE spNonContinuumCalculation(IN filterId BIGINT)
BEGIN
    DECLARE vMonth DATETIME;
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    CALL spMonthPayItems(vMonth);
    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value)
    SELECT x.FilterId, x.PersonnelId, x.Date, 2, x.PayItem, SIGN(x.Amount), ABS(x.Amount)
      FROM (SELECT s.FilterId, s.PersonnelId, s.Date, v.PayItem, ROUND(v.Value * s.WorkDays / 30, 0) AS Amount
              FROM tblCalculationSummary s
              JOIN dbPersonnel.tblPersonnelStatementValues v ON v.Id = s.StatementId
              JOIN tmpPayItem p ON p.Id = v.PayItem AND p.ItemType = 1
             WHERE s.FilterId = filterId AND s.WorkDays < 30) x
     WHERE x.Amount <> 0;
    DROP TEMPORARY TABLE tmpPayItem;
END$$

-- The month's times table (its rows of RunDate the month) by pay item: an item that adds pay
-- (ItemType 3) is a benefit, one that deducts (ItemType 4) a deduction, of
--   (days x StatementPay / 30 + hours x StatementPay / MonthlyWorkHours) x the item's Factor
-- (tblTimeTableFactor, 1 without a row), the time being "DD:HHH:MM". InsuranceDays loses the whole
-- days of the deducting items.
CREATE OR REPLACE PROCEDURE spTimeTableCalculation(IN filterId BIGINT)
BEGIN
    DECLARE vMonth DATETIME;
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    CALL spMonthPayItems(vMonth);
    DROP TEMPORARY TABLE IF EXISTS tmpCalculationTimes;
    CREATE TEMPORARY TABLE tmpCalculationTimes
        SELECT s.FilterId, s.PersonnelId, s.Date, t.PayItem, IF(p.ItemType = 3, 1, -1) AS Effect,
               SUM(fnTimeDays(t.Time)) AS Days, SUM(fnTimeHours(t.Time)) AS Hours,
               SUM(fnTimeDays(t.Time)) * s.StatementPay / 30 * IFNULL(f.Factor, 1) AS DayValue,
               SUM(fnTimeHours(t.Time)) * s.StatementPay / s.MonthlyWorkHours * IFNULL(f.Factor, 1) AS HourValue
          FROM tblCalculationSummary s
          JOIN dbPersonnel.tblPersonnelTimeTable t ON t.PersonnelId = s.PersonnelId AND t.RunDate = s.Date
          JOIN tmpPayItem p ON p.Id = t.PayItem AND p.ItemType IN (3, 4)
          LEFT JOIN tblTimeTableFactor f ON f.PayItem = t.PayItem
         WHERE s.FilterId = filterId
         GROUP BY s.FilterId, s.PersonnelId, s.Date, t.PayItem, p.ItemType, f.Factor, s.StatementPay, s.MonthlyWorkHours;
    DROP TEMPORARY TABLE tmpPayItem;

    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value, HourValue, Time)
    SELECT c.FilterId, c.PersonnelId, c.Date, 3, c.PayItem, c.Effect, ROUND(c.DayValue + c.HourValue, 0), c.HourValue,
           fnTimeText(c.Days, c.Hours)
      FROM tmpCalculationTimes c
     WHERE ROUND(c.DayValue + c.HourValue, 0) <> 0;

    UPDATE tblCalculationSummary s
      JOIN (SELECT c.PersonnelId, SUM(FLOOR(c.Days)) AS Days FROM tmpCalculationTimes c WHERE c.Effect = -1
             GROUP BY c.PersonnelId) a ON a.PersonnelId = s.PersonnelId
       SET s.InsuranceDays = GREATEST(0, s.WorkDays - a.Days)
     WHERE s.FilterId = filterId;
    DROP TEMPORARY TABLE tmpCalculationTimes;
END$$

-- The loan instalments: of each loan, the instalment row in effect in the month, unless it is
-- stopped (LoanStatus 2), deducts PaymentValue, at most what is still owed: LoanRemainder less
-- what calculations of earlier months deducted under that row; nothing when nothing is owed or
-- PaymentCount instalments (when above 0) are deducted already. Remainder: still owed after it.
CREATE OR REPLACE PROCEDURE spLoanCalculation(IN filterId BIGINT)
BEGIN
    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value, Remainder, SourceDate, ReceiptDate)
    SELECT y.FilterId, y.PersonnelId, y.Date, 4, y.Loan, -1, LEAST(y.PaymentValue, y.Owed),
           y.Owed - LEAST(y.PaymentValue, y.Owed), y.RunDate, y.ReceiptDate
      FROM (SELECT s.FilterId, s.PersonnelId, s.Date, d.Loan, d.ReceiptDate, d.RunDate, d.PaymentValue, d.PaymentCount,
                   d.LoanRemainder - IFNULL((SELECT SUM(c.Value) FROM tblCalculation c
                                              WHERE c.PersonnelId = d.PersonnelId AND c.Part = 4 AND c.PayItem = d.Loan
                                                AND c.ReceiptDate = d.ReceiptDate AND c.SourceDate = d.RunDate
                                                AND c.Date < s.Date), 0) AS Owed,
                   (SELECT COUNT(*) FROM tblCalculation c
                     WHERE c.PersonnelId = d.PersonnelId AND c.Part = 4 AND c.PayItem = d.Loan
                       AND c.ReceiptDate = d.ReceiptDate AND c.SourceDate = d.RunDate AND c.Date < s.Date) AS Paid
              FROM tblCalculationSummary s
              JOIN dbPersonnel.tblPersonnelLoanDetail d ON d.PersonnelId = s.PersonnelId
               AND d.RunDate = (SELECT MAX(d2.RunDate) FROM dbPersonnel.tblPersonnelLoanDetail d2
                                 WHERE d2.PersonnelId = d.PersonnelId AND d2.Loan = d.Loan
                                   AND d2.ReceiptDate = d.ReceiptDate AND d2.RunDate <= s.Date)
             WHERE s.FilterId = filterId AND d.LoanStatus <> 2 AND d.PaymentValue > 0) y
     WHERE y.Owed > 0 AND (y.PaymentCount <= 0 OR y.Paid < y.PaymentCount);
END$$

-- The items outside the statement (tblPersonnelNonStatementContinuums), the row of each item in
-- effect in the month: continuous items (ItemType 10 a benefit, 12 a deduction) every month,
-- PayValue x WorkDays / 30; non-continuous ones (11 a benefit, 20 a deduction) only in the month
-- of their RunDate, PayValue. With SavingPlus 0 and a SavingValue, the amount is at most what is
-- left of SavingValue after the amounts of earlier months under the row (Remainder: what is left
-- after it); with SavingPlus 1, Remainder is the saving, SavingValue and all amounts under the row.
CREATE OR REPLACE PROCEDURE spNonStatementCalculation(IN filterId BIGINT)
BEGIN
    DECLARE vMonth DATETIME;
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    CALL spMonthPayItems(vMonth);
    DROP TEMPORARY TABLE IF EXISTS tmpCalculationNonStatement;
    CREATE TEMPORARY TABLE tmpCalculationNonStatement
        SELECT s.FilterId, s.PersonnelId, s.Date, n.PayItem, n.RunDate, n.SavingValue, n.SavingPlus,
               IF(p.ItemType IN (10, 11), 1, -1) AS Effect,
               ROUND(n.PayValue * IF(p.ItemType IN (10, 12), s.WorkDays / 30, 1), 0) AS Amount,
               IFNULL((SELECT SUM(c.Value) FROM tblCalculation c
                        WHERE c.PersonnelId = n.PersonnelId AND c.Part = 5 AND c.PayItem = n.PayItem
                          AND c.SourceDate = n.RunDate AND c.Date < s.Date), 0) AS Previous
          FROM tblCalculationSummary s
          JOIN tblPersonnelNonStatementContinuums n ON n.PersonnelId = s.PersonnelId
           AND n.RunDate = (SELECT MAX(n2.RunDate) FROM tblPersonnelNonStatementContinuums n2
                             WHERE n2.PersonnelId = n.PersonnelId AND n2.PayItem = n.PayItem AND n2.RunDate <= s.Date)
          JOIN tmpPayItem p ON p.Id = n.PayItem
         WHERE s.FilterId = filterId
           AND (p.ItemType IN (10, 12) OR (p.ItemType IN (11, 20) AND n.RunDate = s.Date));
    DROP TEMPORARY TABLE tmpPayItem;
    UPDATE tmpCalculationNonStatement n
       SET n.Amount = GREATEST(0, LEAST(n.Amount, n.SavingValue - n.Previous))
     WHERE n.SavingPlus = 0 AND n.SavingValue > 0;

    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value, Remainder, SourceDate)
    SELECT n.FilterId, n.PersonnelId, n.Date, 5, n.PayItem, n.Effect, n.Amount,
           CASE WHEN n.SavingPlus = 1 THEN n.SavingValue + n.Previous + n.Amount
                WHEN n.SavingValue > 0 THEN n.SavingValue - n.Previous - n.Amount END,
           n.RunDate
      FROM tmpCalculationNonStatement n
     WHERE n.Amount > 0;
    DROP TEMPORARY TABLE tmpCalculationNonStatement;
END$$

-- Statement arrears: when the statement in effect starts in this month (RunDate the month) and
-- takes effect earlier (AdjustDate before RunDate), each statement item's change against the
-- person's previous statement (an item it lacks counts 0) is paid (or, a decrease, deducted) for
-- the days from AdjustDate to RunDate: change x days / 30.
CREATE OR REPLACE PROCEDURE spPayUpCalculation(IN filterId BIGINT)
BEGIN
    DECLARE vMonth DATETIME;
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    DROP TEMPORARY TABLE IF EXISTS tmpCalculationPayUp;
    CREATE TEMPORARY TABLE tmpCalculationPayUp
        SELECT s.FilterId, s.PersonnelId, s.Date, st.Id AS StatementId, st.AdjustDate,
               DATEDIFF(st.RunDate, st.AdjustDate) AS Days,
               (SELECT ps.Id FROM dbPersonnel.tblPersonnelStatement ps
                 WHERE ps.PersonnelId = st.PersonnelId
                   AND (ps.RunDate < st.RunDate OR (ps.RunDate = st.RunDate AND ps.Id < st.Id))
                 ORDER BY ps.RunDate DESC, ps.Id DESC LIMIT 1) AS PreviousId
          FROM tblCalculationSummary s
          JOIN dbPersonnel.tblPersonnelStatement st ON st.Id = s.StatementId
         WHERE s.FilterId = filterId AND st.RunDate = s.Date AND st.AdjustDate < st.RunDate;

    CALL spMonthPayItems(vMonth);
    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value, SourceDate)
    SELECT x.FilterId, x.PersonnelId, x.Date, 6, x.PayItem, SIGN(x.Amount), ABS(x.Amount), x.AdjustDate
      FROM (SELECT u.FilterId, u.PersonnelId, u.Date, u.AdjustDate, v.PayItem,
                   ROUND(SUM(IF(v.Id = u.StatementId, v.Value, -v.Value)) * u.Days / 30, 0) AS Amount
              FROM tmpCalculationPayUp u
              JOIN dbPersonnel.tblPersonnelStatementValues v ON v.Id = u.StatementId OR v.Id = u.PreviousId
              JOIN tmpPayItem p ON p.Id = v.PayItem AND p.ItemType = 1
             GROUP BY u.FilterId, u.PersonnelId, u.Date, u.AdjustDate, u.Days, v.PayItem) x
     WHERE x.Amount <> 0;
    DROP TEMPORARY TABLE tmpPayItem;
    DROP TEMPORARY TABLE tmpCalculationPayUp;
END$$

-- Times-setting arrears: when the times-table setting in effect starts in this month and takes
-- effect earlier (AdjustDate before RunDate), the hourly part of the times tables of the months
-- calculated from AdjustDate on is priced again at the new monthly work hours: each item's
-- HourValue x (that month's MonthlyWorkHours / the new MonthlyWorkHours - 1) is paid (or deducted).
CREATE OR REPLACE PROCEDURE spTimeTableSettingPayUpCalculation(IN filterId BIGINT)
BEGIN
    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value, SourceDate)
    SELECT x.FilterId, x.PersonnelId, x.Date, 7, x.PayItem, x.Effect * SIGN(x.Amount), ABS(x.Amount), x.AdjustDate
      FROM (SELECT s.FilterId, s.PersonnelId, s.Date, t.AdjustDate, c.PayItem, c.Effect,
                   ROUND(SUM(c.HourValue * (o.MonthlyWorkHours / s.MonthlyWorkHours - 1)), 0) AS Amount
              FROM tblCalculationSummary s
              JOIN dbPersonnel.tblPersonnelTimeTableSetting t ON t.PersonnelId = s.PersonnelId
               AND t.RunDate = s.TimeTableSettingRunDate AND t.RunDate = s.Date AND t.AdjustDate < t.RunDate
              JOIN tblCalculationSummary o ON o.PersonnelId = s.PersonnelId AND o.Date >= t.AdjustDate AND o.Date < s.Date
              JOIN tblCalculation c ON c.FilterId = o.FilterId AND c.PersonnelId = o.PersonnelId AND c.Part = 3
               AND IFNULL(c.HourValue, 0) <> 0
             WHERE s.FilterId = filterId
             GROUP BY s.FilterId, s.PersonnelId, s.Date, t.AdjustDate, c.PayItem, c.Effect) x
     WHERE x.Amount <> 0;
END$$

-- Raises and deficits (tblPersonnelRaiseDeficit) of the month (RunDate the month): Value, plus the
-- days and hours of Time at the item's daily (its value / 30) and hourly (its value /
-- MonthlyWorkHours) rate, the item's value being the one on the person's statement in effect in
-- the month AdjustDate (the pay month when it has none); paid when positive, deducted when not.
CREATE OR REPLACE PROCEDURE spPayItemPayUpCalculation(IN filterId BIGINT)
BEGIN
    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value, Time, SourceDate)
    SELECT x.FilterId, x.PersonnelId, x.Date, 8, x.PayItem, SIGN(x.Amount), ABS(x.Amount), x.Time, x.RunDate
      FROM (SELECT s.FilterId, s.PersonnelId, s.Date, r.PayItem, r.Time, r.RunDate,
                   ROUND(r.Value + (fnTimeDays(r.Time) / 30 + fnTimeHours(r.Time) / s.MonthlyWorkHours)
                       * IFNULL((SELECT v.Value FROM dbPersonnel.tblPersonnelStatementValues v
                                  WHERE v.PayItem = r.PayItem
                                    AND v.Id = (SELECT st.Id FROM dbPersonnel.tblPersonnelStatement st
                                                 WHERE st.PersonnelId = r.PersonnelId
                                                   AND st.RunDate <= IFNULL(r.AdjustDate, s.Date)
                                                 ORDER BY st.RunDate DESC, st.Id DESC LIMIT 1)), 0), 0) AS Amount
              FROM tblCalculationSummary s
              JOIN tblPersonnelRaiseDeficit r ON r.PersonnelId = s.PersonnelId AND r.RunDate = s.Date
             WHERE s.FilterId = filterId) x
     WHERE x.Amount <> 0;
END$$

-- Insurance of the insured (a main insurance in effect, spCopyOfMonthlyData): the insurable income
-- is the sum of the month's lines (parts 1 to 9) whose pay item is insurable (Insurance 1), benefits
-- added and deductions taken off, at most the settings' InsuranceCeiling (when above 0); of it the
-- employee pays EmployeeInsuranceRate percent (pay item 10001, deducted), the employer
-- EmployerInsuranceRate (10002) and UnemploymentInsuranceRate (10003) percent (shown only).
CREATE OR REPLACE PROCEDURE spInsuranceCalculation(IN filterId BIGINT)
BEGIN
    DECLARE vMonth DATETIME;
    DECLARE vEmployee, vEmployer, vUnemployment DECIMAL(5,2);
    DECLARE vCeiling DECIMAL(19,4);
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    SELECT y.EmployeeInsuranceRate, y.EmployerInsuranceRate, y.UnemploymentInsuranceRate, y.InsuranceCeiling
      INTO vEmployee, vEmployer, vUnemployment, vCeiling
      FROM tblSystemSetting y WHERE y.SystemRunDate = fnSettingRunDate(vMonth);
    CALL spMonthPayItems(vMonth);

    UPDATE tblCalculationSummary s
       SET s.InsurableIncome = GREATEST(0, IFNULL((SELECT SUM(c.Effect * c.Value) FROM tblCalculation c
                                                     JOIN tmpPayItem p ON p.Id = c.PayItem AND p.Insurance = 1
                                                    WHERE c.FilterId = s.FilterId AND c.PersonnelId = s.PersonnelId
                                                      AND c.Part <= 9), 0))
     WHERE s.FilterId = filterId AND s.Insurer IS NOT NULL;
    DROP TEMPORARY TABLE tmpPayItem;
    UPDATE tblCalculationSummary s
       SET s.InsurableIncome = IF(vCeiling > 0, LEAST(s.InsurableIncome, vCeiling), s.InsurableIncome)
     WHERE s.FilterId = filterId;
    UPDATE tblCalculationSummary s
       SET s.EmployeeInsurance = ROUND(s.InsurableIncome * vEmployee / 100, 0),
           s.EmployerInsurance = ROUND(s.InsurableIncome * vEmployer / 100, 0),
           s.UnemploymentInsurance = ROUND(s.InsurableIncome * vUnemployment / 100, 0)
     WHERE s.FilterId = filterId;

    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value)
    SELECT x.FilterId, x.PersonnelId, x.Date, 10, x.PayItem, x.Effect, x.Value
      FROM (SELECT s.FilterId, s.PersonnelId, s.Date, 10001 AS PayItem, -1 AS Effect, s.EmployeeInsurance AS Value
              FROM tblCalculationSummary s WHERE s.FilterId = filterId
            UNION ALL
            SELECT s.FilterId, s.PersonnelId, s.Date, 10002, 0, s.EmployerInsurance
              FROM tblCalculationSummary s WHERE s.FilterId = filterId
            UNION ALL
            SELECT s.FilterId, s.PersonnelId, s.Date, 10003, 0, s.UnemploymentInsurance
              FROM tblCalculationSummary s WHERE s.FilterId = filterId) x
     WHERE x.Value > 0;
END$$

-- Income tax (pay item 10004, deducted). The taxable income is the sum of the month's lines (parts
-- 1 to 9) whose pay item is taxable (Tax 1), benefits added and deductions taken off, less the
-- employee's insurance, which is free of tax. The tax is that of the settings row's brackets
-- (tblTaxBracket): each bracket's Rate percent of the income between its lower bound (the previous
-- bracket's UpTo, the first one's TaxExemption) and its UpTo. With TaxCalculation 1 the tax is
-- taken over the year: n being the months of the year the person is calculated in (with this one),
-- the year's taxable income to date is taxed by the bounds times n, less the tax of the earlier
-- months; never below 0.
CREATE OR REPLACE PROCEDURE spTaxCalculation(IN filterId BIGINT)
BEGIN
    DECLARE vMonth, vSetting DATETIME;
    DECLARE vExemption DECIMAL(19,4);
    DECLARE vYearly SMALLINT;
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    SET vSetting = fnSettingRunDate(vMonth);
    SELECT y.TaxExemption, y.TaxCalculation INTO vExemption, vYearly FROM tblSystemSetting y WHERE y.SystemRunDate = vSetting;
    CALL spMonthPayItems(vMonth);

    UPDATE tblCalculationSummary s
      JOIN (SELECT c.PersonnelId,
                   SUM(IF(c.Part IN (1, 2), c.Effect * c.Value, 0)) AS Continuum,
                   SUM(IF(c.Part = 3, c.Effect * c.Value, 0)) AS TimesTables,
                   SUM(IF(c.Part IN (5, 9), c.Effect * c.Value, 0)) AS NonContinuum,
                   SUM(IF(c.Part IN (6, 7, 8), c.Effect * c.Value, 0)) AS PayUp
              FROM tblCalculation c
              JOIN tmpPayItem p ON p.Id = c.PayItem AND p.Tax = 1
             WHERE c.FilterId = filterId AND c.Part <= 9
             GROUP BY c.PersonnelId) x ON x.PersonnelId = s.PersonnelId
       SET s.TaxableContinuum = x.Continuum, s.TaxableTimesTables = x.TimesTables,
           s.TaxableNonContinuum = x.NonContinuum, s.TaxablePayUp = x.PayUp
     WHERE s.FilterId = filterId;
    DROP TEMPORARY TABLE tmpPayItem;
    UPDATE tblCalculationSummary s
       SET s.TaxableIncome = GREATEST(0, s.TaxableContinuum + s.TaxableTimesTables + s.TaxableNonContinuum
                                         + s.TaxablePayUp - s.EmployeeInsurance)
     WHERE s.FilterId = filterId;

    DROP TEMPORARY TABLE IF EXISTS tmpTaxBracket;
    CREATE TEMPORARY TABLE tmpTaxBracket
        SELECT IFNULL(LAG(b.UpTo) OVER (ORDER BY b.Step), vExemption) AS FromAmount, b.UpTo, b.Rate
          FROM tblTaxBracket b WHERE b.SystemRunDate = vSetting;
    DROP TEMPORARY TABLE IF EXISTS tmpTax;
    CREATE TEMPORARY TABLE tmpTax
        SELECT s.PersonnelId,
               IF(vYearly = 1, 1 + (SELECT COUNT(DISTINCT o.Date) FROM tblCalculationSummary o
                                     WHERE o.PersonnelId = s.PersonnelId AND o.Date >= vSetting AND o.Date < s.Date), 1) AS Months,
               s.TaxableIncome + IF(vYearly = 1, IFNULL((SELECT SUM(o.TaxableIncome) FROM tblCalculationSummary o
                                                          WHERE o.PersonnelId = s.PersonnelId AND o.Date >= vSetting
                                                            AND o.Date < s.Date), 0), 0) AS Income,
               IF(vYearly = 1, IFNULL((SELECT SUM(o.Tax) FROM tblCalculationSummary o
                                        WHERE o.PersonnelId = s.PersonnelId AND o.Date >= vSetting AND o.Date < s.Date), 0), 0) AS Paid
          FROM tblCalculationSummary s
         WHERE s.FilterId = filterId;
    UPDATE tblCalculationSummary s
      JOIN (SELECT t.PersonnelId,
                   GREATEST(0, ROUND(SUM(GREATEST(0, LEAST(t.Income, IFNULL(b.UpTo * t.Months, t.Income)) - b.FromAmount * t.Months)
                                         * b.Rate / 100), 0) - t.Paid) AS Tax
              FROM tmpTax t CROSS JOIN tmpTaxBracket b
             GROUP BY t.PersonnelId, t.Paid) x ON x.PersonnelId = s.PersonnelId
       SET s.Tax = x.Tax
     WHERE s.FilterId = filterId;
    DROP TEMPORARY TABLE tmpTax;
    DROP TEMPORARY TABLE tmpTaxBracket;

    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value)
    SELECT s.FilterId, s.PersonnelId, s.Date, 11, 10004, -1, s.Tax
      FROM tblCalculationSummary s WHERE s.FilterId = filterId AND s.Tax > 0;
END$$

-- Rounding (pay item 10008): first the rest that an earlier month's rounding carried to this month
-- is paid back (RoundingIn); then the net pay (all lines, benefits less deductions) is paid in whole
-- RoundingUnits of the settings: the rest (RoundingOut) is deducted now and carried to the month
-- Date (the first day of the next month, tblRounding).
CREATE OR REPLACE PROCEDURE spRoundingCalculation(IN filterId BIGINT, IN Date DATETIME)
BEGIN
    DECLARE vMonth DATETIME;
    DECLARE vUnit DECIMAL(19,4);
    SELECT MAX(s.Date) INTO vMonth FROM tblCalculationSummary s WHERE s.FilterId = filterId;
    SELECT IF(y.RoundingUnit > 0, y.RoundingUnit, 1) INTO vUnit FROM tblSystemSetting y WHERE y.SystemRunDate = fnSettingRunDate(vMonth);
    DELETE r FROM tblRounding r WHERE r.FilterId = filterId;

    UPDATE tblCalculationSummary s
       SET s.RoundingIn = IFNULL((SELECT SUM(r.Value) FROM tblRounding r
                                   WHERE r.PersonnelId = s.PersonnelId AND r.Date = s.Date), 0)
     WHERE s.FilterId = filterId;
    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value)
    SELECT s.FilterId, s.PersonnelId, s.Date, 12, 10008, 1, s.RoundingIn
      FROM tblCalculationSummary s WHERE s.FilterId = filterId AND s.RoundingIn > 0;

    UPDATE tblCalculationSummary s
       SET s.RoundingOut = GREATEST(0, IFNULL((SELECT SUM(c.Effect * c.Value) FROM tblCalculation c
                                                WHERE c.FilterId = s.FilterId AND c.PersonnelId = s.PersonnelId), 0)) MOD vUnit
     WHERE s.FilterId = filterId;
    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value)
    SELECT s.FilterId, s.PersonnelId, s.Date, 12, 10008, -1, s.RoundingOut
      FROM tblCalculationSummary s WHERE s.FilterId = filterId AND s.RoundingOut > 0;
    INSERT INTO tblRounding (FilterId, PersonnelId, Date, Value)
    SELECT s.FilterId, s.PersonnelId, Date, s.RoundingOut
      FROM tblCalculationSummary s WHERE s.FilterId = filterId AND s.RoundingOut > 0;
END$$

-- The totals of each person of calculation filterId: the signed sums of the parts into the summary
-- row, Benefits (all lines that add), Deductions (all that deduct) and NetPay (their difference),
-- also written as the lines 10005, 10006 and 10007 (shown only).
CREATE OR REPLACE PROCEDURE spCalculationInsert(IN filterId BIGINT)
BEGIN
    UPDATE tblCalculationSummary s
      JOIN (SELECT c.PersonnelId,
                   SUM(IF(c.Part IN (1, 2), c.Effect * c.Value, 0)) AS Continuum,
                   SUM(IF(c.Part = 3, c.Effect * c.Value, 0)) AS TimesTables,
                   SUM(IF(c.Part = 4, c.Value, 0)) AS Loans,
                   SUM(IF(c.Part = 5, c.Effect * c.Value, 0)) AS NonStatement,
                   SUM(IF(c.Part IN (6, 7, 8), c.Effect * c.Value, 0)) AS PayUp,
                   SUM(IF(c.Part = 9, c.Effect * c.Value, 0)) AS Yearly,
                   SUM(IF(c.Effect = 1, c.Value, 0)) AS Benefits,
                   SUM(IF(c.Effect = -1, c.Value, 0)) AS Deductions
              FROM tblCalculation c
             WHERE c.FilterId = filterId AND c.Part <= 12
             GROUP BY c.PersonnelId) x ON x.PersonnelId = s.PersonnelId
       SET s.Continuum = x.Continuum, s.TimesTables = x.TimesTables, s.Loans = x.Loans, s.NonStatement = x.NonStatement,
           s.PayUp = x.PayUp, s.Yearly = x.Yearly, s.Benefits = x.Benefits, s.Deductions = x.Deductions,
           s.NetPay = x.Benefits - x.Deductions
     WHERE s.FilterId = filterId;

    INSERT INTO tblCalculation (FilterId, PersonnelId, Date, Part, PayItem, Effect, Value)
    SELECT x.FilterId, x.PersonnelId, x.Date, 13, x.PayItem, 0, x.Value
      FROM (SELECT s.FilterId, s.PersonnelId, s.Date, 10005 AS PayItem, s.Benefits AS Value
              FROM tblCalculationSummary s WHERE s.FilterId = filterId
            UNION ALL
            SELECT s.FilterId, s.PersonnelId, s.Date, 10006, s.Deductions
              FROM tblCalculationSummary s WHERE s.FilterId = filterId
            UNION ALL
            SELECT s.FilterId, s.PersonnelId, s.Date, 10007, s.NetPay
              FROM tblCalculationSummary s WHERE s.FilterId = filterId) x;
END$$

-- Adds Step (1 when a calculation is saved, -1 when it is deleted) to the Calculation count of the
-- rows calculation filterId used: the statements, main insurances and times-table settings in
-- effect, the month's times tables, the loan instalment rows, the items outside the statement and
-- the raises and deficits it calculated, and the groups that wrote those last two.
CREATE OR REPLACE PROCEDURE spCalculationSources(IN filterId BIGINT, IN Step INT)
BEGIN
    UPDATE dbPersonnel.tblPersonnelStatement st
      JOIN tblCalculationSummary s ON s.StatementId = st.Id AND s.FilterId = filterId
       SET st.Calculation = GREATEST(0, st.Calculation + Step);
    UPDATE dbPersonnel.tblPersonnelInsurance i
      JOIN tblCalculationSummary s ON s.PersonnelId = i.PersonnelId AND s.Insurer = i.Insurance
       AND s.InsuranceRunDate = i.RunDate AND s.FilterId = filterId
       SET i.Calculation = GREATEST(0, i.Calculation + Step);
    UPDATE dbPersonnel.tblPersonnelTimeTableSetting t
      JOIN tblCalculationSummary s ON s.PersonnelId = t.PersonnelId AND s.TimeTableSettingRunDate = t.RunDate
       AND s.FilterId = filterId
       SET t.Calculation = GREATEST(0, t.Calculation + Step);
    UPDATE dbPersonnel.tblPersonnelTimeTable t
      JOIN tblCalculationSummary s ON s.PersonnelId = t.PersonnelId AND s.Date = t.RunDate AND s.FilterId = filterId
       SET t.Calculation = GREATEST(0, t.Calculation + Step);
    UPDATE dbPersonnel.tblPersonnelLoanDetail d
      JOIN tblCalculation c ON c.PersonnelId = d.PersonnelId AND c.PayItem = d.Loan AND c.ReceiptDate = d.ReceiptDate
       AND c.SourceDate = d.RunDate AND c.Part = 4 AND c.FilterId = filterId
       SET d.Calculation = GREATEST(0, d.Calculation + Step);
    UPDATE tblGroupTitle g
       SET g.Calculation = GREATEST(0, g.Calculation + Step)
     WHERE g.Id IN (SELECT n.FilterId FROM tblPersonnelNonStatementContinuums n
                      JOIN tblCalculation c ON c.PersonnelId = n.PersonnelId AND c.PayItem = n.PayItem
                       AND c.SourceDate = n.RunDate AND c.Part = 5 AND c.FilterId = filterId
                     WHERE n.FilterId <> 0
                    UNION
                    SELECT r.FilterId FROM tblPersonnelRaiseDeficit r
                      JOIN tblCalculation c ON c.PersonnelId = r.PersonnelId AND c.PayItem = r.PayItem
                       AND c.SourceDate = r.RunDate AND c.Part = 8 AND c.FilterId = filterId
                     WHERE r.FilterId <> 0);
    UPDATE tblPersonnelNonStatementContinuums n
      JOIN tblCalculation c ON c.PersonnelId = n.PersonnelId AND c.PayItem = n.PayItem AND c.SourceDate = n.RunDate
       AND c.Part = 5 AND c.FilterId = filterId
       SET n.Calculation = GREATEST(0, n.Calculation + Step);
    UPDATE tblPersonnelRaiseDeficit r
      JOIN tblCalculation c ON c.PersonnelId = r.PersonnelId AND c.PayItem = r.PayItem AND c.SourceDate = r.RunDate
       AND c.Part = 8 AND c.FilterId = filterId
       SET r.Calculation = GREATEST(0, r.Calculation + Step);
END$$

-- Marks the rows calculation filterId used as used (spCalculationSources).
CREATE OR REPLACE PROCEDURE spCalculationUpdate(IN filterId BIGINT)
BEGIN
    CALL spCalculationSources(filterId, 1);
END$$

-- Undoes calculation Criteria (none when Criteria is empty, as for a new calculation): the rows it
-- used count one calculation less, and its lines, summary rows, warnings, carried rounding rests,
-- filter rows and title (a group title of GroupType 3 only) are removed; the settings rows count
-- their calculations again.
CREATE OR REPLACE PROCEDURE spCalculationDelete(IN Criteria NVARCHAR(20))
BEGIN
    DECLARE vFilter BIGINT;
    SET vFilter = CAST(NULLIF(TRIM(Criteria), '') AS SIGNED);
    IF vFilter IS NOT NULL AND EXISTS (SELECT 1 FROM tblGroupTitle t WHERE t.Id = vFilter AND t.GroupType = 3) THEN
        CALL spCalculationSources(vFilter, -1);
        DELETE c FROM tblCalculation c WHERE c.FilterId = vFilter;
        DELETE r FROM tblRounding r WHERE r.FilterId = vFilter;
        DELETE w FROM tblCalculationWarning w WHERE w.FilterId = vFilter;
        DELETE s FROM tblCalculationSummary s WHERE s.FilterId = vFilter;
        DELETE f FROM tblGroupFilter f WHERE f.Id = vFilter;
        DELETE t FROM tblGroupTitle t WHERE t.Id = vFilter AND t.GroupType = 3;
        CALL spSystemSetting();
    END IF;
END$$

DELIMITER ;

-- ---- Views of the outputs and warnings -------------------------------------------------------

-- The people who keep the pay month from closing (CSystemSetting.NextMonth lists them): a statement
-- in effect in the pay month that is active and not left before it, and no calculation of the
-- month.
CREATE OR REPLACE VIEW vwNewMonthWarning AS
    SELECT p.Id AS PersonnelId, p.PersonnelNumber, p.Name, p.LastName, p.IdentificationNumber
      FROM dbPersonnel.tblPersonnel p
      JOIN dbPersonnel.tblPersonnelStatement st ON st.Id =
          (SELECT st2.Id FROM dbPersonnel.tblPersonnelStatement st2
            WHERE st2.PersonnelId = p.Id AND st2.RunDate <= fnSystemDate()
            ORDER BY st2.RunDate DESC, st2.Id DESC LIMIT 1)
     WHERE IFNULL(st.PersonnelStatus, 1) <> 2 AND (st.LeavingWorkDate IS NULL OR st.LeavingWorkDate >= fnSystemDate())
       AND NOT EXISTS (SELECT 1 FROM tblCalculationSummary s WHERE s.PersonnelId = p.Id AND s.Date = fnSystemDate());

-- The insurance list (DSKWOR / DSKKAR files of COutput): one row an insured person and calculated
-- month (Date). Work and Work_2: the insured days; DailyWage: Wage / 30; Continuum: the month's
-- wage, DailyWage x days; Raise: the rest of the insurable income (benefits); RaiseWage and Pay1:
-- the insurable income; Pay: all benefits; _Insurance, EmployerInsurance and Idle: the employee's,
-- the employer's and the unemployment insurance. JobCode is the code the insurer gives the job.
CREATE OR REPLACE VIEW vw_rptInsurance AS
    SELECT s.FilterId, s.PersonnelId, p.PersonnelNumber, s.Date, s.Workshop AS WorkshopId, w.WorkshopCode,
           w.Description AS Workshop, w.EmployerName AS WorkshopEmployerName, w.Address AS WorkshopAddress,
           s.Insurer AS InsuranceId, o.Description AS Insurance, s.InsuranceNumber, p.Name, p.LastName, p.FatherName,
           p.IdentificationNumber, ic.Description AS IssuePlace, p.BirthDate, x.Description AS Sex,
           n.Description AS Nationality, po.Description AS Position, oj.JobCode, p.NationalNumber, s.EmploymentDate,
           s.LeavingWorkDate AS cutDate, s.InsuranceDays AS `Work`, s.InsuranceDays AS Work_2,
           ROUND(s.Wage / 30, 0) AS DailyWage, ROUND(s.Wage / 30, 0) * s.InsuranceDays AS Continuum,
           GREATEST(0, s.InsurableIncome - ROUND(s.Wage / 30, 0) * s.InsuranceDays) AS Raise,
           s.InsurableIncome AS RaiseWage, s.Benefits AS Pay, s.InsurableIncome AS Pay1,
           s.EmployeeInsurance AS _Insurance, s.EmployerInsurance, s.UnemploymentInsurance AS Idle
      FROM tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnel p ON p.Id = s.PersonnelId
      LEFT JOIN dbGeneralData.tblWorkshop w ON w.Id = s.Workshop
      LEFT JOIN dbGeneralData.tblOrganizations o ON o.Id = s.Insurer
      LEFT JOIN dbGeneralData.tblCity ic ON ic.Id = p.IssuePlace
      LEFT JOIN dbGeneralData.tblSex x ON x.Id = p.Sex
      LEFT JOIN dbGeneralData.tblNationality n ON n.Id = p.Nationality
      LEFT JOIN dbGeneralData.tblPosition po ON po.Id = s.Position
      LEFT JOIN dbGeneralData.tblOrganizationsJobs oj ON oj.Organization = s.Insurer AND oj.Job = s.Job
     WHERE s.Insurer IS NOT NULL;

-- The employee lines of the monthly tax list (COutput.EmployeeTaxInfo): one row a calculated person
-- and month, with the taxable parts of the month and its tax in whole rials, as the tax office's
-- files take them. The tax files take one filter for this view, vwEmployeeInfo and (without its
-- Date) vwEmployerTaxInfo: WorkshopCode is in all three.
CREATE OR REPLACE VIEW vwEmployeeTaxInfo AS
    SELECT s.FilterId, s.PersonnelId, p.PersonnelNumber, p.Name, p.LastName, p.NationalNumber, s.Date, s.Workshop,
           w.WorkshopCode, s.YearlyWorkMonths, s.EmploymentDate, s.ContractEndDate, s.LeavingWorkDate,
           a.WorkCondition AS workCondition, CAST(s.TaxableContinuum AS DECIMAL(19,0)) AS TaxableContinuum,
           CAST(s.TaxablePayUp AS DECIMAL(19,0)) AS TaxablePayUp, CAST(s.TaxableTimesTables AS DECIMAL(19,0)) AS TaxableTimesTables,
           CAST(s.TaxableNonContinuum AS DECIMAL(19,0)) AS TaxableNonContinuum,
           CAST(s.TaxableIncome AS DECIMAL(19,0)) AS TaxableIncome, CAST(s.Tax AS DECIMAL(19,0)) AS Tax
      FROM tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnel p ON p.Id = s.PersonnelId
      LEFT JOIN dbPersonnel.tblPersonnelAdditional a ON a.PersonnelId = s.PersonnelId
      LEFT JOIN dbGeneralData.tblWorkshop w ON w.Id = s.Workshop;

-- The employer lines of the tax files (COutput.EmployerTaxInfo, TBKarfarma): one row a workshop
-- with its employer's tax details (tblEmployerTaxInfo). TBKarfarma's names: Noemoadi the kind of
-- taxpayer (the category's CompanyType), Mellicode the employer's national number (the first
-- signatory's), ShobeNo the workshop code, Economycode the economic code (TIN); Nationalcode, a
-- company's national id, is not kept.
CREATE OR REPLACE VIEW vwEmployerTaxInfo AS
    SELECT e.Workshop, w.WorkshopCode, w.Description AS WorkshopName, e.TFN, cc.CompanyType, cc.Description AS CompanyCategory,
           IFNULL(e.Name, w.EmployerName) AS Name, e.Family, e.TIN, e.PostCode, e.Telephone, IFNULL(e.Address, w.Address) AS Address,
           e.CodeHozeh, e.SignatoryNationalNumber1 AS signatoryNationalNumber1, e.SignatoryName1, e.SignatoryLastName1,
           e.SignatoryPosition1, e.SignatoryNationalNumber2 AS signatoryNationalNumber2, e.SignatoryName2,
           e.SignatoryLastName2, e.SignatoryPosition2, cc.CompanyType AS Noemoadi, CAST(NULL AS CHAR(11)) AS Nationalcode,
           e.SignatoryNationalNumber1 AS Mellicode, w.WorkshopCode AS ShobeNo, e.TIN AS Economycode
      FROM tblEmployerTaxInfo e
      JOIN dbGeneralData.tblWorkshop w ON w.Id = e.Workshop
      LEFT JOIN dbGeneralData.tblCompanyCategory cc ON cc.Id = e.CompanyCategory;

-- The employee details of the tax files (COutput.EmployeeInfo, TBListKarkonan): one row a calculated
-- person and month, with the person's address (the latest), assessed degree and insurance.
CREATE OR REPLACE VIEW vwEmployeeInfo AS
    SELECT s.FilterId, s.PersonnelId, p.PersonnelNumber, s.Date, p.Nationality AS NationalityId, 1 AS InformationType,
           p.NationalNumber, p.Name, p.LastName, p.FatherName, p.Nationality AS CountryId, n.Description AS Country,
           (SELECT e.Certificate FROM dbPersonnel.tblPersonnelEducation e
             WHERE e.PersonnelId = s.PersonnelId AND e.Assessment = 1 LIMIT 1) AS CertificateId,
           po.Description AS Position, s.Insurer AS InsuranceId, o.Description AS Insurance, s.InsuranceNumber,
           ad.PostCode, ad.Address, s.EmploymentDate, s.Employment AS EmploymentId, w.Description AS Workshop,
           w.WorkshopCode, a.WorkCondition AS workCondition, s.Contract, s.LeavingWorkDate, a.Bodily, ad.Mobile,
           ad.E_Mail AS E_mail
      FROM tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnel p ON p.Id = s.PersonnelId
      LEFT JOIN dbPersonnel.tblPersonnelAdditional a ON a.PersonnelId = s.PersonnelId
      LEFT JOIN dbPersonnel.tblPersonnelAddress ad ON ad.Id =
          (SELECT MAX(ad2.Id) FROM dbPersonnel.tblPersonnelAddress ad2 WHERE ad2.PersonnelId = s.PersonnelId)
      LEFT JOIN dbGeneralData.tblNationality n ON n.Id = p.Nationality
      LEFT JOIN dbGeneralData.tblPosition po ON po.Id = s.Position
      LEFT JOIN dbGeneralData.tblOrganizations o ON o.Id = s.Insurer
      LEFT JOIN dbGeneralData.tblWorkshop w ON w.Id = s.Workshop;

-- A person's month as the tax office's PTStbHogog table takes it (COutput.PTStbHogog): cash pay
-- (N...: the taxable statement pay, overtime and other payments, their total, the exemption of the
-- employee's insurance, the taxable income), no pay in kind (G...) or of earlier periods (P...),
-- and the tax.
CREATE OR REPLACE VIEW vwPTStbHogog AS
    SELECT s.FilterId, s.PersonnelId, p.PersonnelNumber, e.TFN, p.NationalNumber AS MelliCode, s.Date,
           s.TaxableContinuum AS NJariHogog, s.TaxableTimesTables AS JariEzafeKar,
           s.TaxableNonContinuum + s.TaxablePayUp AS NJariSayerPardakhtiha,
           s.TaxableContinuum + s.TaxableTimesTables + s.TaxableNonContinuum + s.TaxablePayUp AS NTotalDaramad,
           s.EmployeeInsurance AS NJariMoafiate91, s.TaxableIncome AS NDaramadeMashmol,
           0 AS GJariHogog, 0 AS MaskanStatus, 0 AS MaskanMablagh, 0 AS OtomobilStatus, 0 AS OtomobilMablagh,
           0 AS GTotalDaramad, 0 AS GDaramadeMashmol, 0 AS PJariHogog, 0 AS PDaramadeMashmol,
           s.TaxableIncome AS NGPTotalDaramadeMashmol, 0 AS SayereMoafiatha, s.TaxableIncome AS FinalDaramadeMashmol,
           s.Tax AS JariTax, s.Tax AS FinalTax
      FROM tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnel p ON p.Id = s.PersonnelId
      LEFT JOIN tblEmployerTaxInfo e ON e.Workshop = s.Workshop;

-- ---------------------------------------------------------------------------------------------
-- PayManagement's output screen (frmOutputFiles with the Output control). Each leaf of
-- its tree is a filter group over a view: 20 other banks, 21 Maskan bank and 27 Mellat bank over
-- vw_rptPayment; 22 the social-security list and 24 its summary over vw_rptInsurance; 23 other
-- lists and 25 (26) the tax files over vw_rptPay. A list's filter rows name the fields below:
-- its conditions make the WHERE of the file (the tax and insurance files put the month first, as
-- COutput reads the date from it), the rows shown are its columns. The tax files run the same
-- WHERE on vwEmployeeTaxInfo and vwEmployeeInfo, so their fields are columns of those views too.
-- ---------------------------------------------------------------------------------------------

INSERT IGNORE INTO tblFilterFields (FilterGroup, Id, Field, Description, FarsiDescription, FieldType, TableName, HasFarsiField) VALUES
    (20, 1, 'Date', 'Month', 'ماه', 3, NULL, FALSE),
    (20, 2, 'WorkshopId', 'Workshop', 'کارگاه', 8, 'dbGeneralData.dbo.tblWorkshop', FALSE),
    (20, 3, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 1, NULL, FALSE),
    (20, 4, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (20, 5, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (20, 6, 'NationalNumber', 'National Number', 'کد ملی', 1, NULL, FALSE),
    (20, 7, 'BankId', 'Bank', 'بانک', 2, 'dbGeneralData.dbo.tblBank', FALSE),
    (20, 8, 'BankBranchId', 'Bank Branch', 'شعبه بانک', 2, 'dbGeneralData.dbo.tblBankBranch', FALSE),
    (20, 9, 'BankAccountNumber', 'Account Number', 'شماره حساب', 1, NULL, FALSE),
    (20, 10, 'BankCardNumber', 'Card Number', 'شماره کارت', 1, NULL, FALSE),
    (20, 11, 'PayPlaceId', 'Pay Place', 'محل پرداخت', 2, 'dbGeneralData.dbo.tblPayPlace', TRUE),
    (20, 12, 'NetPay', 'Net Pay', 'خالص پرداختی', 4, NULL, FALSE),
    (20, 13, 'WorkshopCode', 'Workshop Code', 'کد کارگاه', 1, NULL, FALSE),
    (22, 1, 'Date', 'Month', 'ماه', 3, NULL, FALSE),
    (22, 2, 'WorkshopId', 'Workshop', 'کارگاه', 8, 'dbGeneralData.dbo.tblWorkshop', FALSE),
    (22, 3, 'WorkshopCode', 'Workshop Code', 'کد کارگاه', 1, NULL, FALSE),
    (22, 4, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 1, NULL, FALSE),
    (22, 5, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (22, 6, 'InsuranceNumber', 'Insurance Number', 'شماره بیمه', 1, NULL, FALSE),
    (22, 7, 'InsuranceId', 'Insurer', 'بیمه‌گر', 2, 'dbGeneralData.dbo.tblOrganizations', FALSE),
    (23, 1, 'Date', 'Month', 'ماه', 3, NULL, FALSE),
    (23, 2, 'WorkshopId', 'Workshop', 'کارگاه', 8, 'dbGeneralData.dbo.tblWorkshop', FALSE),
    (23, 3, 'WorkshopCode', 'Workshop Code', 'کد کارگاه', 1, NULL, FALSE),
    (23, 4, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 1, NULL, FALSE),
    (23, 5, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (23, 6, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (23, 7, 'NationalNumber', 'National Number', 'کد ملی', 1, NULL, FALSE),
    (23, 8, 'WorkDays', 'Work Days', 'روزهای کارکرد', 4, NULL, FALSE),
    (23, 9, 'StatementPay', 'Statement Pay', 'حقوق حکم', 4, NULL, FALSE),
    (23, 10, 'Benefits', 'Benefits', 'جمع مزایا', 4, NULL, FALSE),
    (23, 11, 'EmployeeInsurance', 'Insurance', 'حق بیمه', 4, NULL, FALSE),
    (23, 12, 'Tax', 'Tax', 'مالیات', 4, NULL, FALSE),
    (23, 13, 'Deductions', 'Deductions', 'جمع کسور', 4, NULL, FALSE),
    (23, 14, 'NetPay', 'Net Pay', 'خالص پرداختی', 4, NULL, FALSE),
    (25, 1, 'Date', 'Month', 'ماه', 3, NULL, FALSE),
    (25, 2, 'WorkshopCode', 'Workshop Code', 'کد کارگاه', 1, NULL, FALSE),
    (25, 3, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 1, NULL, FALSE),
    (25, 4, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (25, 5, 'NationalNumber', 'National Number', 'کد ملی', 1, NULL, FALSE);

-- The banks' lists and the insurance summary take the fields of their sister groups.
INSERT IGNORE INTO tblFilterFields (FilterGroup, Id, Field, Description, FarsiDescription, FieldType, TableName, HasFarsiField)
    SELECT g.FilterGroup, f.Id, f.Field, f.Description, f.FarsiDescription, f.FieldType, f.TableName, f.HasFarsiField
      FROM tblFilterFields f
      JOIN (SELECT 20 AS Source, 21 AS FilterGroup UNION ALL SELECT 20, 27 UNION ALL SELECT 22, 24 UNION ALL SELECT 25, 26) g
        ON g.Source = f.FilterGroup;

-- The pay lists (other lists, and the tax files' filter): one row a calculated person and month,
-- the amounts in whole rials as the files write them.
CREATE OR REPLACE VIEW vw_rptPay AS
    SELECT s.FilterId, s.PersonnelId, p.PersonnelNumber, p.Name, p.LastName, p.FatherName, p.NationalNumber, s.Date,
           s.Workshop AS WorkshopId, w.WorkshopCode, w.Description AS Workshop, s.WorkDays, s.InsuranceDays,
           CAST(s.StatementPay AS DECIMAL(19,0)) AS StatementPay, CAST(s.Wage AS DECIMAL(19,0)) AS Wage,
           CAST(s.Continuum AS DECIMAL(19,0)) AS Continuum, CAST(s.TimesTables AS DECIMAL(19,0)) AS TimesTables,
           CAST(s.Loans AS DECIMAL(19,0)) AS Loans, CAST(s.NonStatement AS DECIMAL(19,0)) AS NonStatement,
           CAST(s.PayUp AS DECIMAL(19,0)) AS PayUp, CAST(s.InsurableIncome AS DECIMAL(19,0)) AS InsurableIncome,
           CAST(s.EmployeeInsurance AS DECIMAL(19,0)) AS EmployeeInsurance,
           CAST(s.EmployerInsurance AS DECIMAL(19,0)) AS EmployerInsurance,
           CAST(s.TaxableIncome AS DECIMAL(19,0)) AS TaxableIncome, CAST(s.Tax AS DECIMAL(19,0)) AS Tax,
           CAST(s.Benefits AS DECIMAL(19,0)) AS Benefits, CAST(s.Deductions AS DECIMAL(19,0)) AS Deductions,
           CAST(s.NetPay AS DECIMAL(19,0)) AS NetPay
      FROM tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnel p ON p.Id = s.PersonnelId
      LEFT JOIN dbGeneralData.tblWorkshop w ON w.Id = s.Workshop;

-- The banks' payment lists: one row a calculated person and month with where and how the net pay
-- is paid (the statement's pay place, bank branch, account and card).
CREATE OR REPLACE VIEW vw_rptPayment AS
    SELECT s.FilterId, s.PersonnelId, p.PersonnelNumber, p.Name, p.LastName, p.NationalNumber, s.Date,
           s.Workshop AS WorkshopId, w.WorkshopCode, s.PayPlace AS PayPlaceId, pp.Description AS PayPlace,
           bb.Bank AS BankId, b.Description AS Bank, s.BankBranch AS BankBranchId, bb.Description AS BankBranch,
           s.BankAccountNumber, s.BankCardNumber, CAST(s.NetPay AS DECIMAL(19,0)) AS NetPay
      FROM tblCalculationSummary s
      JOIN dbPersonnel.tblPersonnel p ON p.Id = s.PersonnelId
      LEFT JOIN dbGeneralData.tblWorkshop w ON w.Id = s.Workshop
      LEFT JOIN dbGeneralData.tblPayPlace pp ON pp.Id = s.PayPlace
      LEFT JOIN dbGeneralData.tblBankBranch bb ON bb.Id = s.BankBranch
      LEFT JOIN dbGeneralData.tblBank b ON b.Id = bb.Bank;
