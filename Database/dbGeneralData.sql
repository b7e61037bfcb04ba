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
-- The organization base information of BaseInformationManagementBll.Organization (jobs,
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

-- Deletes the row of TableName (a table of the database SchemaName) whose primary key equals
-- Criteria, unless rows of other tables (of any database) still reference it through a foreign key:
-- then it deletes nothing and returns one row per such table (TablePersianName: the table's
-- COMMENT, or its name; TableEnglishName: its name), which SqlClient.executeProcedure shows to the
-- user. Each database's spDelete hands its own tables to it.
CREATE PROCEDURE spDeleteIn(IN SchemaName VARCHAR(64), IN TableName VARCHAR(64), IN Criteria NVARCHAR(255))
BEGIN
    DECLARE done INT DEFAULT 0;
    DECLARE vKey, vSchema, vTable, vColumn VARCHAR(64);
    DECLARE vComment VARCHAR(2048);
    DECLARE refs CURSOR FOR
        SELECT k.TABLE_SCHEMA, k.TABLE_NAME, k.COLUMN_NAME, t.TABLE_COMMENT
          FROM information_schema.KEY_COLUMN_USAGE k
          JOIN information_schema.TABLES t ON t.TABLE_SCHEMA = k.TABLE_SCHEMA AND t.TABLE_NAME = k.TABLE_NAME
         WHERE k.REFERENCED_TABLE_SCHEMA = SchemaName AND k.REFERENCED_TABLE_NAME = TableName
           AND k.REFERENCED_COLUMN_NAME = vKey;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;

    SELECT MIN(k.COLUMN_NAME) INTO vKey
      FROM information_schema.KEY_COLUMN_USAGE k
     WHERE k.TABLE_SCHEMA = SchemaName AND k.TABLE_NAME = TableName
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
        SET @spDeleteSql = CONCAT('DELETE FROM `', REPLACE(SchemaName, '`', '``'), '`.`', REPLACE(TableName, '`', '``'), '` WHERE `',
            REPLACE(vKey, '`', '``'), '` = ?');
        PREPARE stmt FROM @spDeleteSql;
        EXECUTE stmt USING @spDeleteCriteria;
        DEALLOCATE PREPARE stmt;
    END IF;
    DROP TEMPORARY TABLE tmpDeleteReferences;
END$$

CREATE PROCEDURE spDelete(IN TableName VARCHAR(64), IN Criteria NVARCHAR(255))
BEGIN
    CALL dbGeneralData.spDeleteIn(DATABASE(), TableName, Criteria);
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- The lookup tables that PersonnelManagementBll and the PersonnelManagement forms
-- read: combos and grid value lists fill from Id and Description (tblStatus also from
-- FarsiDescription), and the personnel views of dbPersonnel join them for the texts they show.
-- Written so that this section alone can be loaded again (IF NOT EXISTS, INSERT IGNORE).
-- ---------------------------------------------------------------------------------------------

-- The pay items of the payslip, each valid from its RunDate (the rows of one Id are its versions;
-- callers take the row with the latest RunDate). ItemType says where an item comes from:
--   1  statement item (حکمی), a monthly amount kept on a person's statement
--   3  times-table item that adds pay (overtime, night work, ...), 4 one that deducts (absence)
--   5  loan instalment (the Loan of a personnel loan)
--   10 continuous benefit outside the statement, 11 non-continuous benefit, 12 continuous
--      deduction, 20 other deduction (non-statement continuums of dbPay)
--   30 figures that the pay calculation writes itself (insurance shares, tax, totals, net pay);
--      their Ids are 10000 and above, which the screens leave out (Id < 10000).
-- Insurance and Tax say whether the item's amount is subject to social insurance and to income tax.
CREATE TABLE IF NOT EXISTS tblPayItems (
    Id INT NOT NULL,
    RunDate DATETIME NOT NULL,
    Description NVARCHAR(100) NOT NULL,
    ItemType TINYINT UNSIGNED NOT NULL,
    Insurance BOOLEAN NOT NULL DEFAULT 0,
    Tax BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (Id, RunDate)
) COMMENT = 'اقلام حقوقی';

INSERT IGNORE INTO tblPayItems (Id, RunDate, Description, ItemType, Insurance, Tax) VALUES
    (1, '2000-03-20', 'حقوق پایه', 1, 1, 1),
    (2, '2000-03-20', 'پایه سنوات', 1, 1, 1),
    (3, '2000-03-20', 'حق مسکن', 1, 1, 1),
    (4, '2000-03-20', 'بن خواربار', 1, 1, 1),
    (5, '2000-03-20', 'حق اولاد', 1, 0, 1),
    (6, '2000-03-20', 'حق تاهل', 1, 1, 1),
    (7, '2000-03-20', 'فوق العاده شغل', 1, 1, 1),
    (8, '2000-03-20', 'حق جذب', 1, 1, 1),
    (21, '2000-03-20', 'اضافه کار', 3, 1, 1),
    (22, '2000-03-20', 'شب کاری', 3, 1, 1),
    (23, '2000-03-20', 'تعطیل کاری', 3, 1, 1),
    (24, '2000-03-20', 'نوبت کاری', 3, 1, 1),
    (31, '2000-03-20', 'غیبت', 4, 1, 1),
    (32, '2000-03-20', 'مرخصی بدون حقوق', 4, 1, 1),
    (33, '2000-03-20', 'تاخیر و تعجیل', 4, 1, 1),
    (41, '2000-03-20', 'قسط وام', 5, 0, 0),
    (42, '2000-03-20', 'مساعده', 5, 0, 0),
    (51, '2000-03-20', 'حق ایاب و ذهاب', 10, 1, 1),
    (52, '2000-03-20', 'حق ماموریت', 11, 0, 1),
    (53, '2000-03-20', 'پاداش', 11, 0, 1),
    (54, '2000-03-20', 'عیدی', 11, 0, 1),
    (61, '2000-03-20', 'حق بیمه تکمیلی', 12, 0, 0),
    (62, '2000-03-20', 'حق عضویت تعاونی', 12, 0, 0),
    (71, '2000-03-20', 'کسورات متفرقه', 20, 0, 0),
    (10001, '2000-03-20', 'بیمه سهم کارگر', 30, 0, 0),
    (10002, '2000-03-20', 'بیمه سهم کارفرما', 30, 0, 0),
    (10003, '2000-03-20', 'بیمه بیکاری', 30, 0, 0),
    (10004, '2000-03-20', 'مالیات', 30, 0, 0),
    (10005, '2000-03-20', 'جمع مزایا', 30, 0, 0),
    (10006, '2000-03-20', 'جمع کسور', 30, 0, 0),
    (10007, '2000-03-20', 'خالص پرداختی', 30, 0, 0),
    (10008, '2000-03-20', 'گرد کردن', 30, 0, 0);

-- Organizations: OrganizationType 1 is an insurer (the insurance screens offer only those),
-- 2 the tax office. Their Ids are what tblOrganizationsJobs.Organization names.
CREATE TABLE IF NOT EXISTS tblOrganizations (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL,
    OrganizationType TINYINT UNSIGNED NOT NULL
) COMMENT = 'سازمان ها';

INSERT IGNORE INTO tblOrganizations (Id, Description, OrganizationType) VALUES
    (1, 'سازمان تامین اجتماعی', 1),
    (2, 'بیمه سلامت ایران', 1),
    (3, 'بیمه نیروهای مسلح', 1),
    (4, 'بیمه تکمیلی درمان', 1),
    (5, 'سازمان امور مالیاتی', 2);

-- A status as the personnel, insurance and loan rows keep it: Description in English,
-- FarsiDescription in Persian (right-to-left screens show the latter). 2 is inactive.
CREATE TABLE IF NOT EXISTS tblStatus (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL,
    FarsiDescription NVARCHAR(50) NOT NULL
) COMMENT = 'وضعیت';

INSERT IGNORE INTO tblStatus (Id, Description, FarsiDescription) VALUES
    (1, 'Active', 'فعال'),
    (2, 'Inactive', 'غیرفعال');

-- Where a person is paid (a statement's PayPlace), in English and Persian as tblStatus.
CREATE TABLE IF NOT EXISTS tblPayPlace (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL,
    FarsiDescription NVARCHAR(50) NOT NULL
) COMMENT = 'محل پرداخت';

INSERT IGNORE INTO tblPayPlace (Id, Description, FarsiDescription) VALUES
    (1, 'Bank account', 'حساب بانکی'),
    (2, 'Cash', 'نقدی'),
    (3, 'Cheque', 'چک');

CREATE TABLE IF NOT EXISTS tblBank (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'بانک ها';

INSERT IGNORE INTO tblBank (Id, Description) VALUES
    (1, 'بانک ملی ایران'), (2, 'بانک ملت'), (3, 'بانک صادرات ایران'), (4, 'بانک تجارت'),
    (5, 'بانک سپه'), (6, 'بانک کشاورزی'), (7, 'بانک مسکن'), (8, 'بانک رفاه کارگران');

-- A statement's BankBranch; its Bank is the bank the statement shows.
CREATE TABLE IF NOT EXISTS tblBankBranch (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL,
    Bank INT NOT NULL,
    CONSTRAINT fkBankBranchBank FOREIGN KEY (Bank) REFERENCES tblBank (Id)
) COMMENT = 'شعب بانک';

INSERT IGNORE INTO tblBankBranch (Id, Description, Bank) VALUES
    (1, 'شعبه مرکزی تهران', 1), (2, 'شعبه میدان انقلاب', 2), (3, 'شعبه خیابان ولیعصر', 3),
    (4, 'شعبه بازار', 4), (5, 'شعبه میدان ونک', 5), (6, 'شعبه مرکزی', 8);

CREATE TABLE IF NOT EXISTS tblCity (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'شهرها';

-- The centre of each of Iran's 31 provinces.
INSERT IGNORE INTO tblCity (Id, Description) VALUES
    (1, 'تهران'), (2, 'مشهد'), (3, 'اصفهان'), (4, 'تبریز'), (5, 'شیراز'), (6, 'اهواز'),
    (7, 'کرج'), (8, 'قم'), (9, 'کرمانشاه'), (10, 'ارومیه'), (11, 'رشت'), (12, 'زاهدان'),
    (13, 'کرمان'), (14, 'همدان'), (15, 'اراک'), (16, 'یزد'), (17, 'اردبیل'), (18, 'بندرعباس'),
    (19, 'قزوین'), (20, 'زنجان'), (21, 'سنندج'), (22, 'خرم آباد'), (23, 'گرگان'), (24, 'ساری'),
    (25, 'بیرجند'), (26, 'بجنورد'), (27, 'بوشهر'), (28, 'ایلام'), (29, 'سمنان'), (30, 'شهرکرد'),
    (31, 'یاسوج');

CREATE TABLE IF NOT EXISTS tblSex (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'جنسیت';

INSERT IGNORE INTO tblSex (Id, Description) VALUES (1, 'مرد'), (2, 'زن');

CREATE TABLE IF NOT EXISTS tblMarriage (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'وضعیت تاهل';

INSERT IGNORE INTO tblMarriage (Id, Description) VALUES
    (1, 'مجرد'), (2, 'متاهل'), (3, 'مطلقه'), (4, 'همسر فوت شده');

CREATE TABLE IF NOT EXISTS tblReligion (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'دین';

INSERT IGNORE INTO tblReligion (Id, Description) VALUES
    (1, 'اسلام - شیعه'), (2, 'اسلام - سنی'), (3, 'مسیحی'), (4, 'کلیمی'), (5, 'زرتشتی');

CREATE TABLE IF NOT EXISTS tblNationality (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'تابعیت';

INSERT IGNORE INTO tblNationality (Id, Description) VALUES
    (1, 'ایرانی'), (2, 'افغانستانی'), (3, 'عراقی'), (4, 'پاکستانی'), (5, 'ترکیه ای'), (6, 'سایر');

CREATE TABLE IF NOT EXISTS tblMilitary (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'وضعیت نظام وظیفه';

INSERT IGNORE INTO tblMilitary (Id, Description) VALUES
    (1, 'پایان خدمت'), (2, 'معافیت دائم'), (3, 'معافیت موقت'), (4, 'معافیت تحصیلی'),
    (5, 'در حال خدمت'), (6, 'مشمول');

CREATE TABLE IF NOT EXISTS tblRelationship (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'نسبت';

INSERT IGNORE INTO tblRelationship (Id, Description) VALUES
    (1, 'همسر'), (2, 'پسر'), (3, 'دختر'), (4, 'پدر'), (5, 'مادر'), (6, 'برادر'), (7, 'خواهر');

-- Degrees of education.
CREATE TABLE IF NOT EXISTS tblCertificate (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'مدارک تحصیلی';

INSERT IGNORE INTO tblCertificate (Id, Description) VALUES
    (1, 'زیر دیپلم'), (2, 'دیپلم'), (3, 'کاردانی'), (4, 'کارشناسی'), (5, 'کارشناسی ارشد'), (6, 'دکترا');

-- Fields of study.
CREATE TABLE IF NOT EXISTS tblCourse (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL
) COMMENT = 'رشته های تحصیلی';

INSERT IGNORE INTO tblCourse (Id, Description) VALUES
    (1, 'ریاضی فیزیک'), (2, 'علوم تجربی'), (3, 'علوم انسانی'), (4, 'حسابداری'), (5, 'مدیریت بازرگانی'),
    (6, 'مدیریت صنعتی'), (7, 'اقتصاد'), (8, 'حقوق'), (9, 'مهندسی کامپیوتر'), (10, 'مهندسی برق'),
    (11, 'مهندسی مکانیک'), (12, 'مهندسی عمران'), (13, 'مهندسی صنایع'), (14, 'زبان انگلیسی'), (15, 'روانشناسی');

CREATE TABLE IF NOT EXISTS tblInstitute (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL
) COMMENT = 'موسسات آموزشی';

INSERT IGNORE INTO tblInstitute (Id, Description) VALUES
    (1, 'دانشگاه تهران'), (2, 'دانشگاه صنعتی شریف'), (3, 'دانشگاه صنعتی امیرکبیر'),
    (4, 'دانشگاه شهید بهشتی'), (5, 'دانشگاه علامه طباطبایی'), (6, 'دانشگاه فردوسی مشهد'),
    (7, 'دانشگاه اصفهان'), (8, 'دانشگاه شیراز'), (9, 'دانشگاه تبریز'), (10, 'دانشگاه آزاد اسلامی'),
    (11, 'دانشگاه پیام نور'), (12, 'دانشگاه جامع علمی کاربردی'), (13, 'سازمان آموزش فنی و حرفه ای'),
    (14, 'مرکز آموزش مدیریت دولتی');

CREATE TABLE IF NOT EXISTS tblPosition (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL
) COMMENT = 'سمت ها';

INSERT IGNORE INTO tblPosition (Id, Description) VALUES
    (1, 'مدیر عامل'), (2, 'معاون'), (3, 'مدیر'), (4, 'سرپرست'), (5, 'کارشناس'), (6, 'کاردان'),
    (7, 'کارمند'), (8, 'کارگر'), (9, 'منشی'), (10, 'راننده'), (11, 'نگهبان');

-- Kinds of employment (job history, statements).
CREATE TABLE IF NOT EXISTS tblEmployment (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'نوع استخدام';

INSERT IGNORE INTO tblEmployment (Id, Description) VALUES
    (1, 'رسمی'), (2, 'پیمانی'), (3, 'قراردادی'), (4, 'ساعتی'), (5, 'پاره وقت'), (6, 'آزمایشی');

-- A person's home (an address's Housing).
CREATE TABLE IF NOT EXISTS tblHousing (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'نوع مسکن';

INSERT IGNORE INTO tblHousing (Id, Description) VALUES
    (1, 'ملکی'), (2, 'استیجاری'), (3, 'رهنی'), (4, 'سازمانی'), (5, 'منزل والدین');

CREATE TABLE IF NOT EXISTS tblTrainingCourse (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL
) COMMENT = 'دوره های آموزشی';

INSERT IGNORE INTO tblTrainingCourse (Id, Description) VALUES
    (1, 'ایمنی و بهداشت کار'), (2, 'کمک های اولیه'), (3, 'اطفای حریق'), (4, 'مهارت های هفتگانه ICDL'),
    (5, 'زبان انگلیسی'), (6, 'مدیریت پروژه'), (7, 'حسابداری مالی'), (8, 'قانون کار و تامین اجتماعی'),
    (9, 'مهارت های ارتباطی'), (10, 'مدیریت کیفیت ISO 9001');

-- What a training course gives its trainees.
CREATE TABLE IF NOT EXISTS tblDiploma (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'گواهی دوره';

INSERT IGNORE INTO tblDiploma (Id, Description) VALUES
    (1, 'گواهی پایان دوره'), (2, 'گواهی حضور'), (3, 'گواهینامه مهارت'), (4, 'بدون گواهی');

-- Colours of hair, eyes and skin.
CREATE TABLE IF NOT EXISTS tblColor (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'رنگ ها';

INSERT IGNORE INTO tblColor (Id, Description) VALUES
    (1, 'مشکی'), (2, 'قهوه ای'), (3, 'خرمایی'), (4, 'بور'), (5, 'جو گندمی'), (6, 'آبی'),
    (7, 'سبز'), (8, 'عسلی'), (9, 'طوسی'), (10, 'سفید'), (11, 'گندمی'), (12, 'سبزه');

-- Sizes of clothes, trousers and shoes.
CREATE TABLE IF NOT EXISTS tblClothingSize (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(20) NOT NULL
) COMMENT = 'سایز لباس';

INSERT IGNORE INTO tblClothingSize (Id, Description) VALUES
    (1, 'S'), (2, 'M'), (3, 'L'), (4, 'XL'), (5, 'XXL'), (6, 'XXXL'),
    (36, '36'), (37, '37'), (38, '38'), (39, '39'), (40, '40'), (41, '41'), (42, '42'),
    (43, '43'), (44, '44'), (45, '45'), (46, '46'), (48, '48'), (50, '50'), (52, '52'), (54, '54');

-- Build.
CREATE TABLE IF NOT EXISTS tblPhysical (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'وضعیت جسمانی';

INSERT IGNORE INTO tblPhysical (Id, Description) VALUES
    (1, 'لاغر'), (2, 'متوسط'), (3, 'درشت اندام');

-- State of health.
CREATE TABLE IF NOT EXISTS tblBodily (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'وضعیت سلامت';

INSERT IGNORE INTO tblBodily (Id, Description) VALUES
    (1, 'سالم'), (2, 'دارای معلولیت جسمی'), (3, 'دارای بیماری خاص');

-- Veterans' standing (ایثارگری).
CREATE TABLE IF NOT EXISTS tblPrerogative (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'ایثارگری';

INSERT IGNORE INTO tblPrerogative (Id, Description) VALUES
    (1, 'جانباز'), (2, 'آزاده'), (3, 'رزمنده'), (4, 'خانواده شهید'), (5, 'فرزند جانباز');

-- What a guarantor pledges.
CREATE TABLE IF NOT EXISTS tblGuarantee (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'نوع ضمانت';

INSERT IGNORE INTO tblGuarantee (Id, Description) VALUES
    (1, 'چک'), (2, 'سفته'), (3, 'سند ملکی'), (4, 'ضمانت نامه بانکی'), (5, 'کسر از حقوق ضامن');

CREATE TABLE IF NOT EXISTS tblWorkCondition (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'شرایط کار';

INSERT IGNORE INTO tblWorkCondition (Id, Description) VALUES
    (1, 'عادی'), (2, 'سخت و زیان آور'), (3, 'بدی آب و هوا'), (4, 'مناطق محروم');

-- A person's vehicle (the additional information's Machine).
CREATE TABLE IF NOT EXISTS tblTransport (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'وسیله نقلیه';

INSERT IGNORE INTO tblTransport (Id, Description) VALUES
    (1, 'ندارد'), (2, 'خودروی شخصی'), (3, 'موتورسیکلت'), (4, 'سرویس شرکت');

CREATE TABLE IF NOT EXISTS tblMembership (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL
) COMMENT = 'عضویت ها';

INSERT IGNORE INTO tblMembership (Id, Description) VALUES
    (1, 'شورای اسلامی کار'), (2, 'انجمن صنفی کارگران'), (3, 'تعاونی مصرف کارکنان'),
    (4, 'تعاونی مسکن کارکنان'), (5, 'سازمان نظام مهندسی');

CREATE TABLE IF NOT EXISTS tblLanguage (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(50) NOT NULL
) COMMENT = 'زبان ها';

INSERT IGNORE INTO tblLanguage (Id, Description) VALUES
    (1, 'انگلیسی'), (2, 'عربی'), (3, 'فرانسوی'), (4, 'آلمانی'), (5, 'ترکی'), (6, 'روسی');

-- The questions of the medical history form; a person's answers are in
-- dbPersonnel.tblPersonnelMedicalHistory.
CREATE TABLE IF NOT EXISTS tblMedicalHistory (
    Id INT NOT NULL PRIMARY KEY,
    Description NVARCHAR(100) NOT NULL
) COMMENT = 'سوابق پزشکی';

INSERT IGNORE INTO tblMedicalHistory (Id, Description) VALUES
    (1, 'بیماری قلبی و عروقی'), (2, 'فشار خون'), (3, 'دیابت'), (4, 'آسم و بیماری تنفسی'),
    (5, 'صرع'), (6, 'سابقه عمل جراحی'), (7, 'حساسیت دارویی'), (8, 'مصرف مداوم دارو'),
    (9, 'کاهش شنوایی'), (10, 'ضعف بینایی'), (11, 'سابقه حادثه ناشی از کار');

-- ---------------------------------------------------------------------------------------------
-- The lookups of the group and report filters (BaseTools.Filter, BaseTools.Report and
-- PayManagement.Output fill their combos from them) and the company that the reports name.
-- ---------------------------------------------------------------------------------------------

-- The comparison of a filter row. Description is the SQL operator itself (the filters write it
-- between the field and the value; Like and Not Like match anywhere in the text).
CREATE TABLE IF NOT EXISTS tblCondition (
    Id TINYINT UNSIGNED NOT NULL PRIMARY KEY,
    Description NVARCHAR(20) NOT NULL
) COMMENT = 'شرط‌های فیلتر';

-- How a filter row joins the next one: 1 And, 2 Or (a row without one joins with And).
CREATE TABLE IF NOT EXISTS tblOperator (
    Id TINYINT UNSIGNED NOT NULL PRIMARY KEY,
    Description NVARCHAR(20) NOT NULL,
    FarsiDescription NVARCHAR(20) NOT NULL
) COMMENT = 'عملگرهای فیلتر';

-- The order of a report column: 1 ascending, 2 descending.
CREATE TABLE IF NOT EXISTS tblSort (
    Id TINYINT UNSIGNED NOT NULL PRIMARY KEY,
    Description NVARCHAR(20) NOT NULL,
    FarsiDescription NVARCHAR(20) NOT NULL
) COMMENT = 'ترتیب‌ها';

-- The formats that BaseTools.Methods.createDate writes a date column of an output file in.
CREATE TABLE IF NOT EXISTS tblDateType (
    Id TINYINT UNSIGNED NOT NULL PRIMARY KEY,
    Description NVARCHAR(20) NOT NULL
) COMMENT = 'قالب‌های تاریخ';

-- The company named on the reports (CReport.companyInformation reads the first row); Logo holds
-- the image bytes, or NULL.
CREATE TABLE IF NOT EXISTS tblCompanyInformation (
    Id INT NOT NULL PRIMARY KEY,
    Name NVARCHAR(100) NOT NULL,
    Logo LONGBLOB NULL
) COMMENT = 'مشخصات شرکت';

INSERT IGNORE INTO tblCondition (Id, Description) VALUES
    (1, '='), (2, '<>'), (3, '>'), (4, '<'), (5, '>='), (6, '<='), (7, 'Like'), (8, 'Not Like');
INSERT IGNORE INTO tblOperator (Id, Description, FarsiDescription) VALUES (1, 'And', 'و'), (2, 'Or', 'یا');
INSERT IGNORE INTO tblSort (Id, Description, FarsiDescription) VALUES (1, 'Asc', 'صعودی'), (2, 'Desc', 'نزولی');
INSERT IGNORE INTO tblDateType (Id, Description) VALUES
    (1, 'YYYY/MM/DD'), (2, 'YY/MM/DD'), (3, 'YYYY/MM'), (4, 'YY/MM'),
    (5, 'YYYYMMDD'), (6, 'YYMMDD'), (7, 'YYYYMM'), (8, 'YYMM');

