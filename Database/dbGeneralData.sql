-- dbGeneralData: the lookup tables and base information that every part reads.
-- Procedure parameters carry the names the C# code passes (without '@'); inside a procedure the
-- columns are written with their table's alias, since a bare name would mean the parameter.

CREATE TABLE tblCompanyCategory (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL,
    CompanyType NVARCHAR(50) NULL
);

CREATE VIEW vwCompanyCategory AS
    SELECT c.Id, c.Description, c.CompanyType FROM tblCompanyCategory c;

DELIMITER $$

CREATE PROCEDURE spCompanyCategoryInsert(IN Id INT, IN Description NVARCHAR(50), IN CompanyType NVARCHAR(50))
BEGIN
    INSERT INTO tblCompanyCategory (Id, Description, CompanyType) VALUES (Id, Description, CompanyType);
END$$

CREATE PROCEDURE spCompanyCategoryUpdate(IN Id INT, IN Description NVARCHAR(50), IN CompanyType NVARCHAR(50), IN Criteria INT)
BEGIN
    UPDATE tblCompanyCategory c SET c.Id = Id, c.Description = Description, c.CompanyType = CompanyType
     WHERE c.Id = Criteria;
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Issue 3: the organization base information of BaseInformationManagementBll.Organization (jobs,
-- each organization's job codes, workshops) and the generic spDelete of this database. A table's
-- COMMENT is its Persian name, which spDelete lists when a row is still referenced.
-- ---------------------------------------------------------------------------------------------

CREATE TABLE tblJob (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL
) COMMENT = 'مشاغل';

-- The code that an organization (tblOrganizations.Id, e.g. an insurance organization) gives a job;
-- a job without a code has no row (CJobsCode.Fetch reads it as an empty code).
CREATE TABLE tblOrganizationsJobs (
    Organization INT NOT NULL,
    Job INT NOT NULL,
    JobCode NVARCHAR(50) NOT NULL,
    PRIMARY KEY (Organization, Job),
    CONSTRAINT fkOrganizationsJobsJob FOREIGN KEY (Job) REFERENCES tblJob (Id)
) COMMENT = 'کد مشاغل سازمان‌ها';

-- The workshops of the insurance lists: the pay views give WorkshopCode, Workshop (Description),
-- WorkshopEmployerName and WorkshopAddress from here.
CREATE TABLE tblWorkshop (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL,
    WorkshopCode NVARCHAR(10) NULL,
    EmployerName NVARCHAR(100) NULL,
    Address NVARCHAR(200) NULL
) COMMENT = 'کارگاه‌ها';

DELIMITER $$

CREATE PROCEDURE spOrganizationsJobsInsert(IN Organization INT, IN Job INT, IN JobCode NVARCHAR(50))
BEGIN
    IF NULLIF(TRIM(JobCode), '') IS NOT NULL THEN
        INSERT INTO tblOrganizationsJobs (Organization, Job, JobCode) VALUES (Organization, Job, TRIM(JobCode));
    END IF;
END$$

-- Criteria is the organization whose job codes are removed (COrganizationsJobs.Update then inserts
-- the new ones in the same transaction).
CREATE PROCEDURE spOrganizationsJobsDelete(IN Criteria INT)
BEGIN
    DELETE oj FROM tblOrganizationsJobs oj WHERE oj.Organization = Criteria;
END$$

-- Deletes the row of TableName (a table of this database) whose primary key equals Criteria,
-- unless rows of other tables (of any database) still reference it through a foreign key: then it
-- deletes nothing and returns one row per such table (TablePersianName: the table's COMMENT, or
-- its name; TableEnglishName: its name), which SqlClient.executeProcedure shows to the user.
CREATE PROCEDURE spDelete(IN TableName VARCHAR(64), IN Criteria NVARCHAR(255))
BEGIN
    DECLARE done INT DEFAULT 0;
    DECLARE vKey, vSchema, vTable, vColumn VARCHAR(64);
    DECLARE vComment VARCHAR(2048);
    DECLARE refs CURSOR FOR
        SELECT k.TABLE_SCHEMA, k.TABLE_NAME, k.COLUMN_NAME, t.TABLE_COMMENT
          FROM information_schema.KEY_COLUMN_USAGE k
          JOIN information_schema.TABLES t ON t.TABLE_SCHEMA = k.TABLE_SCHEMA AND t.TABLE_NAME = k.TABLE_NAME
         WHERE k.REFERENCED_TABLE_SCHEMA = DATABASE() AND k.REFERENCED_TABLE_NAME = TableName
           AND k.REFERENCED_COLUMN_NAME = vKey;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;

    SELECT MIN(k.COLUMN_NAME) INTO vKey
      FROM information_schema.KEY_COLUMN_USAGE k
     WHERE k.TABLE_SCHEMA = DATABASE() AND k.TABLE_NAME = TableName
       AND k.CONSTRAINT_NAME = 'PRIMARY' AND k.ORDINAL_POSITION = 1;
    SET vKey = IFNULL(vKey, 'Id');
    SET @spDeleteCriteria = Criteria;

    DROP TEMPORARY TABLE IF EXISTS tmpDeleteReferences;
    CREATE TEMPORARY TABLE tmpDeleteReferences (
        TablePersianName NVARCHAR(2048) NOT NULL,
        TableEnglishName VARCHAR(64) NOT NULL
    );
    OPEN refs;
    scan: LOOP
        FETCH refs INTO vSchema, vTable, vColumn, vComment;
        IF done THEN
            LEAVE scan;
        END IF;
        SET @spDeleteFound = 0;
        SET @spDeleteSql = CONCAT('SELECT EXISTS(SELECT 1 FROM `', REPLACE(vSchema, '`', '``'), '`.`',
            REPLACE(vTable, '`', '``'), '` WHERE `', REPLACE(vColumn, '`', '``'), '` = ?) INTO @spDeleteFound');
        PREPARE stmt FROM @spDeleteSql;
        EXECUTE stmt USING @spDeleteCriteria;
        DEALLOCATE PREPARE stmt;
        IF @spDeleteFound = 1 THEN
            INSERT INTO tmpDeleteReferences VALUES (COALESCE(NULLIF(vComment, ''), vTable), vTable);
        END IF;
    END LOOP;
    CLOSE refs;

    IF EXISTS (SELECT 1 FROM tmpDeleteReferences) THEN
        SELECT DISTINCT r.TablePersianName, r.TableEnglishName FROM tmpDeleteReferences r;
    ELSE
        SET @spDeleteSql = CONCAT('DELETE FROM `', REPLACE(TableName, '`', '``'), '` WHERE `',
            REPLACE(vKey, '`', '``'), '` = ?');
        PREPARE stmt FROM @spDeleteSql;
        EXECUTE stmt USING @spDeleteCriteria;
        DEALLOCATE PREPARE stmt;
    END IF;
    DROP TEMPORARY TABLE tmpDeleteReferences;
END$$

DELIMITER ;
