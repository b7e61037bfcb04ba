-- dbPay: the pay settings, the monthly calculation and the output files.

-- ---------------------------------------------------------------------------------------------
-- Issue 3: groups (BaseInformationManagementBll.CGroup, CGroupTitle, CGroupFilter).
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
