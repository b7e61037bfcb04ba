-- dbPersonnel: personnel, their records, statements and times tables.
-- Conventions as in dbGeneralData.sql: procedure parameters carry the names the C# code passes
-- (without '@'); inside a procedure the columns are written with their table's alias, since a bare
-- name would mean the parameter. A table's COMMENT is its Persian name, which spDelete lists when a
-- row is still referenced. The lookup ids (cities, sexes, pay items, ...) point into dbGeneralData,
-- which is loaded first; the views join it for the texts the screens show under the id's name.
--
-- Numbers that the C# code sends as raw text (a text box or a combo value that may be empty) are
-- taken as NVARCHAR parameters and stored through NULLIF(x, ''): SQL Server reads '' as a number,
-- MariaDB refuses it. Calculation (a count of pay calculations that used the row, which dbPay's
-- calculation sets) locks a row on the screens when it is above 0.

-- ---------------------------------------------------------------------------------------------
-- Personnel
-- ---------------------------------------------------------------------------------------------

CREATE TABLE tblPersonnel (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PersonnelNumber BIGINT NOT NULL,
    Picture LONGBLOB NULL,
    Name NVARCHAR(50) NOT NULL,
    LastName NVARCHAR(50) NOT NULL,
    IdentificationNumber NVARCHAR(15) NULL,
    FatherName NVARCHAR(50) NULL,
    BirthDate DATETIME NULL,
    BirthPlace INT NULL,
    BirthDepartment NVARCHAR(50) NULL,
    IssuePlace INT NULL,
    IssueDate DATETIME NULL,
    NationalNumber NVARCHAR(10) NULL,
    Sex INT NULL,
    Religion INT NULL,
    Nationality INT NULL,
    Marriage INT NULL,
    MarriageDate DATETIME NULL,
    CONSTRAINT ukPersonnelNumber UNIQUE (PersonnelNumber)
) COMMENT = 'پرسنل';

CREATE TABLE tblPersonnelAddress (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PersonnelId BIGINT NOT NULL,
    Housing INT NULL,
    Address NVARCHAR(200) NULL,
    PostCode NVARCHAR(10) NULL,
    HomePhone NVARCHAR(20) NULL,
    WorkPhone NVARCHAR(20) NULL,
    Fax NVARCHAR(20) NULL,
    Mobile NVARCHAR(20) NULL,
    E_Mail NVARCHAR(50) NULL,
    WebPage NVARCHAR(50) NULL,
    CONSTRAINT fkPersonnelAddressPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'نشانی پرسنل';

-- Relatives; a relative is known by its relation, name and last name.
CREATE TABLE tblPersonnelRelation (
    PersonnelId BIGINT NOT NULL,
    Relation INT NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    LastName NVARCHAR(50) NOT NULL,
    FatherName NVARCHAR(50) NULL,
    IdentificationNumber NVARCHAR(15) NULL,
    NationalNumber NVARCHAR(10) NULL,
    BirthDate DATETIME NULL,
    BirthPlace INT NULL,
    IssuePlace INT NULL,
    Sex INT NULL,
    Marriage INT NULL,
    Military INT NULL,
    Certificate INT NULL,
    Course INT NULL,
    Job NVARCHAR(50) NULL,
    Sponsor BOOLEAN NOT NULL DEFAULT 0,
    Child BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (PersonnelId, Relation, Name, LastName),
    CONSTRAINT fkPersonnelRelationPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'بستگان پرسنل';

-- Earlier employers; a row is known by its company name and start date.
CREATE TABLE tblPersonnelJobHistory (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PersonnelId BIGINT NOT NULL,
    CompanyName NVARCHAR(100) NOT NULL,
    CompanyAddress NVARCHAR(200) NULL,
    CompanyPhone NVARCHAR(20) NULL,
    Position INT NULL,
    Employment INT NULL,
    StartDate DATETIME NULL,
    EndDate DATETIME NULL,
    DayOfHistory INT NULL,
    DayOfInsurance INT NULL,
    LeaveReason NVARCHAR(200) NULL,
    CONSTRAINT ukPersonnelJobHistory UNIQUE (PersonnelId, CompanyName, StartDate),
    CONSTRAINT fkPersonnelJobHistoryPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'سوابق کاری پرسنل';

-- Education; a row is known by its degree and field. Assessment marks the one degree that counts.
CREATE TABLE tblPersonnelEducation (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PersonnelId BIGINT NOT NULL,
    Institute INT NULL,
    InstituteName NVARCHAR(100) NULL,
    InstitutePlace INT NULL,
    InstituteAddress NVARCHAR(200) NULL,
    Certificate INT NULL,
    Course INT NULL,
    StartDate DATETIME NULL,
    EndDate DATETIME NULL,
    Average DECIMAL(5,2) NULL,
    Assessment BOOLEAN NOT NULL DEFAULT 0,
    CONSTRAINT ukPersonnelEducation UNIQUE (PersonnelId, Certificate, Course),
    CONSTRAINT fkPersonnelEducationPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'سوابق تحصیلی پرسنل';

-- Interviews; a row is known by the interviewer's name and last name and the date.
CREATE TABLE tblPersonnelInterview (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PersonnelId BIGINT NOT NULL,
    InterviewerName NVARCHAR(50) NOT NULL,
    InterviewerLastName NVARCHAR(50) NOT NULL,
    InterviewDate DATETIME NULL,
    Opinion NVARCHAR(1000) NULL,
    CONSTRAINT ukPersonnelInterview UNIQUE (PersonnelId, InterviewerName, InterviewerLastName, InterviewDate),
    CONSTRAINT fkPersonnelInterviewPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'مصاحبه پرسنل';

-- One row a person: looks, military service, veterans' standing, introducer, guarantor, ...
-- Weight is kept as the screen's box shows it, "ddd.dd" (its mask 000.00), since the screen reads
-- the table's text back into that box.
CREATE TABLE tblPersonnelAdditional (
    PersonnelId BIGINT NOT NULL PRIMARY KEY,
    HairColor INT NULL,
    EyeColor INT NULL,
    SkinColor INT NULL,
    Physical INT NULL,
    ShoeSize INT NULL,
    ClothingSize INT NULL,
    TrousersSize INT NULL,
    Bodily INT NULL,
    Military INT NULL,
    MilitaryPlace NVARCHAR(50) NULL,
    MilitaryDuration NVARCHAR(8) NULL,
    Prerogative INT NULL,
    PrerogativeDuration NVARCHAR(8) NULL,
    PrerogativePercent INT NULL,
    PrerogativeRelation INT NULL,
    IntroductionName NVARCHAR(50) NULL,
    IntroductionLastName NVARCHAR(50) NULL,
    GuaranteeName NVARCHAR(50) NULL,
    GuaranteeLastName NVARCHAR(50) NULL,
    GuaranteeIdentificationNumber NVARCHAR(15) NULL,
    GuaranteeBirthPlace INT NULL,
    GuaranteeIssuePlace INT NULL,
    GuaranteeJob NVARCHAR(50) NULL,
    GuaranteeAddress NVARCHAR(100) NULL,
    GuaranteePhone NVARCHAR(15) NULL,
    GuaranteeNumber NVARCHAR(15) NULL,
    GuaranteeDate DATETIME NULL,
    Guarantee INT NULL,
    GuaranteeValue DECIMAL(19,4) NULL,
    WorkCondition INT NULL,
    Machine INT NULL,
    Membership INT NULL,
    Weight NVARCHAR(6) NULL,
    Tall INT NULL,
    PassPortNumber NVARCHAR(15) NULL,
    DrivingCertificateNo NVARCHAR(15) NULL,
    Language INT NULL,
    CONSTRAINT fkPersonnelAdditionalPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'اطلاعات تکمیلی پرسنل';

-- A person's answers to the medical history questions of dbGeneralData.tblMedicalHistory.
CREATE TABLE tblPersonnelMedicalHistory (
    PersonnelId BIGINT NOT NULL,
    MedicalHistory INT NOT NULL,
    Comment NVARCHAR(200) NULL,
    PRIMARY KEY (PersonnelId, MedicalHistory),
    CONSTRAINT fkPersonnelMedicalHistoryPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'سوابق پزشکی پرسنل';

-- ---------------------------------------------------------------------------------------------
-- Statements (احکام): a person's statement row with its pay-item values. FilterId is the group
-- statement that wrote it (0 for one written for the person alone).
-- ---------------------------------------------------------------------------------------------

CREATE TABLE tblPersonnelStatement (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PersonnelId BIGINT NOT NULL,
    StatementNumber NVARCHAR(15) NULL,
    IssueDate DATETIME NULL,
    StatementDescription NVARCHAR(50) NULL,
    Statement INT NULL,
    Employment INT NULL,
    Contract INT NULL,
    EmploymentDate DATETIME NULL,
    ContractEndDate DATETIME NULL,
    Workshop INT NULL,
    Department INT NULL,
    Position INT NULL,
    JobCategory INT NULL,
    Job INT NULL,
    `Group` INT NULL,
    Base INT NULL,
    ServiceYears SMALLINT NULL,
    TaxExemption INT NULL,
    CostCenter INT NULL,
    Project INT NULL,
    PayPlace INT NULL,
    BankBranch INT NULL,
    BankAccount INT NULL,
    BankAccountNumber NVARCHAR(24) NULL,
    BankCardNumber NVARCHAR(16) NULL,
    PersonnelStatus INT NOT NULL DEFAULT 1,
    RunDate DATETIME NULL,
    AdjustDate DATETIME NULL,
    Sick BOOLEAN NOT NULL DEFAULT 0,
    LeavingWorkDate DATETIME NULL,
    FilterId BIGINT NOT NULL DEFAULT 0,
    Calculation INT NOT NULL DEFAULT 0,
    KEY ixPersonnelStatementRun (PersonnelId, RunDate),
    KEY ixPersonnelStatementFilter (FilterId),
    CONSTRAINT fkPersonnelStatementPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'احکام پرسنل';

CREATE TABLE tblPersonnelStatementValues (
    Id BIGINT NOT NULL,
    PayItem INT NOT NULL,
    Value DECIMAL(19,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (Id, PayItem),
    CONSTRAINT fkPersonnelStatementValuesStatement FOREIGN KEY (Id) REFERENCES tblPersonnelStatement (Id)
) COMMENT = 'مقادیر اقلام احکام پرسنل';

-- ---------------------------------------------------------------------------------------------
-- Insurance and loans
-- ---------------------------------------------------------------------------------------------

-- A person's insurance (Insurance: a dbGeneralData.tblOrganizations insurer) from RunDate on.
-- Number is the count of the insured's dependants; InsuranceStatus a dbGeneralData.tblStatus
-- (2: inactive). FilterId is the group insurance that wrote the row (0 for one alone).
CREATE TABLE tblPersonnelInsurance (
    PersonnelId BIGINT NOT NULL,
    Insurance INT NOT NULL,
    RunDate DATETIME NOT NULL,
    InsuranceNumber NVARCHAR(20) NULL,
    Number INT NULL,
    InsuranceStatus INT NULL,
    MainInsurance BOOLEAN NOT NULL DEFAULT 0,
    FilterId BIGINT NOT NULL DEFAULT 0,
    Calculation INT NOT NULL DEFAULT 0,
    PRIMARY KEY (PersonnelId, Insurance, RunDate),
    KEY ixPersonnelInsuranceFilter (FilterId),
    CONSTRAINT fkPersonnelInsurancePersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'بیمه پرسنل';

-- A loan (Loan: a dbGeneralData.tblPayItems item) received on ReceiptDate, and its instalments
-- from each RunDate on: PaymentValue a month, PaymentCount instalments, LoanRemainder still owed.
-- LoanStatus is a dbGeneralData.tblStatus (2: stopped), Guarantee a dbGeneralData.tblGuarantee.
CREATE TABLE tblPersonnelLoan (
    PersonnelId BIGINT NOT NULL,
    Loan INT NOT NULL,
    ReceiptDate DATETIME NOT NULL,
    LoanAmount DECIMAL(19,4) NOT NULL DEFAULT 0,
    LoanNumber NVARCHAR(20) NULL,
    PRIMARY KEY (PersonnelId, Loan, ReceiptDate),
    CONSTRAINT fkPersonnelLoanPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'وام پرسنل';

CREATE TABLE tblPersonnelLoanDetail (
    PersonnelId BIGINT NOT NULL,
    Loan INT NOT NULL,
    ReceiptDate DATETIME NOT NULL,
    RunDate DATETIME NOT NULL,
    LoanRemainder DECIMAL(19,4) NOT NULL DEFAULT 0,
    PaymentValue DECIMAL(19,4) NOT NULL DEFAULT 0,
    PaymentCount INT NOT NULL DEFAULT 0,
    LoanStatus INT NOT NULL DEFAULT 1,
    GuaranteeName NVARCHAR(100) NULL,
    Guarantee INT NULL,
    GuaranteeValue DECIMAL(19,4) NULL,
    Calculation INT NOT NULL DEFAULT 0,
    PRIMARY KEY (PersonnelId, Loan, ReceiptDate, RunDate),
    CONSTRAINT fkPersonnelLoanDetailLoan FOREIGN KEY (PersonnelId, Loan, ReceiptDate)
        REFERENCES tblPersonnelLoan (PersonnelId, Loan, ReceiptDate)
) COMMENT = 'اقساط وام پرسنل';

-- ---------------------------------------------------------------------------------------------
-- Times tables (کارکرد): the monthly work settings and the worked times of pay items
-- ---------------------------------------------------------------------------------------------

-- Monthly and daily work times are "hours:minutes" texts; FilterId as in the statements.
CREATE TABLE tblPersonnelTimeTableSetting (
    PersonnelId BIGINT NOT NULL,
    RunDate DATETIME NOT NULL,
    AdjustDate DATETIME NULL,
    MonthlyWorkTimes NVARCHAR(10) NULL,
    DailyWorkTimes NVARCHAR(10) NULL,
    YearlyWorkMonths SMALLINT NULL,
    YearlyWorkDays SMALLINT NULL,
    YearlyWorkTimes NVARCHAR(10) NULL,
    YearlyWorkDeficitTimes NVARCHAR(10) NULL,
    FilterId BIGINT NOT NULL DEFAULT 0,
    Calculation INT NOT NULL DEFAULT 0,
    PRIMARY KEY (PersonnelId, RunDate),
    KEY ixPersonnelTimeTableSettingFilter (FilterId),
    CONSTRAINT fkPersonnelTimeTableSettingPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'تنظیمات کارکرد پرسنل';

-- The times of one month (RunDate, its first day) by pay item (a times item of tblPayItems,
-- ItemType 3 or 4); AdjustDate is the day the entry is for. Time is "days:hours:minutes",
-- "DD:HHH:MM". FilterId is the import that wrote the row (0 for one entered on the screen).
CREATE TABLE tblPersonnelTimeTable (
    PersonnelId BIGINT NOT NULL,
    RunDate DATETIME NOT NULL,
    AdjustDate DATETIME NOT NULL,
    PayItem INT NOT NULL,
    Time NVARCHAR(9) NOT NULL,
    FilterId BIGINT NOT NULL DEFAULT 0,
    Calculation INT NOT NULL DEFAULT 0,
    PRIMARY KEY (PersonnelId, RunDate, AdjustDate, PayItem),
    KEY ixPersonnelTimeTableFilter (FilterId),
    CONSTRAINT fkPersonnelTimeTablePersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'کارکرد پرسنل';

-- The layout of an imported times file (Id: its group title): the file, its separators and month.
CREATE TABLE tblImportTimeTableTitle (
    Id BIGINT NOT NULL PRIMARY KEY,
    RunDate DATETIME NULL,
    ColumnSeparator NVARCHAR(5) NULL,
    LineSeparator NVARCHAR(5) NULL,
    FilePath NVARCHAR(260) NULL
) COMMENT = 'قالب ورود کارکرد';

-- One field of the layout: Start and Length in the line, Equal what it holds (10000: the personnel
-- number, else a times pay item), Format its digits (D day, H hour, M minute).
CREATE TABLE tblImportTimeTableDetail (
    Id BIGINT NOT NULL,
    SubId INT NOT NULL,
    Start INT NOT NULL DEFAULT 0,
    Length INT NOT NULL DEFAULT 0,
    Equal INT NOT NULL,
    Format NVARCHAR(20) NULL,
    PRIMARY KEY (Id, SubId),
    CONSTRAINT fkImportTimeTableDetailTitle FOREIGN KEY (Id) REFERENCES tblImportTimeTableTitle (Id)
) COMMENT = 'جزئیات قالب ورود کارکرد';

-- ---------------------------------------------------------------------------------------------
-- Group operations: the detail each group (a group title with its filter) writes for the people
-- its filter selects.
-- ---------------------------------------------------------------------------------------------

CREATE TABLE tblGroupStatementTitle (
    Id BIGINT NOT NULL PRIMARY KEY,
    Statement INT NULL,
    Employment INT NULL,
    Contract INT NULL,
    EmploymentDate DATETIME NULL,
    ContractEndDate DATETIME NULL,
    Workshop INT NULL,
    Department INT NULL,
    Position INT NULL,
    JobCategory INT NULL,
    Job INT NULL,
    `Group` INT NULL,
    Base INT NULL,
    ServiceYears SMALLINT NULL,
    TaxExemption INT NULL,
    CostCenter INT NULL,
    Project INT NULL,
    PayPlace INT NULL,
    BankBranch INT NULL,
    BankAccount INT NULL,
    PersonnelStatus INT NULL,
    RunDate DATETIME NULL,
    AdjustDate DATETIME NULL
) COMMENT = 'احکام گروهی';

-- A group statement's pay items: Value replaces a person's amount; when Value is 0 the person's
-- amount of the previous statement is raised by AdditionPercent and then by AdditionValue.
CREATE TABLE tblGroupStatementDetail (
    Id BIGINT NOT NULL,
    PayItem INT NOT NULL,
    Value DECIMAL(19,4) NOT NULL DEFAULT 0,
    AdditionPercent DECIMAL(7,4) NOT NULL DEFAULT 0,
    AdditionValue DECIMAL(19,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (Id, PayItem),
    CONSTRAINT fkGroupStatementDetailTitle FOREIGN KEY (Id) REFERENCES tblGroupStatementTitle (Id)
) COMMENT = 'اقلام احکام گروهی';

CREATE TABLE tblGroupInsuranceDetail (
    Id BIGINT NOT NULL PRIMARY KEY,
    RunDate DATETIME NOT NULL,
    Insurance INT NOT NULL,
    Number INT NULL,
    InsuranceStatus INT NULL,
    MainInsurance BOOLEAN NOT NULL DEFAULT 0
) COMMENT = 'بیمه گروهی';

CREATE TABLE tblGroupTimeTableSettingDetail (
    Id BIGINT NOT NULL PRIMARY KEY,
    RunDate DATETIME NOT NULL,
    AdjustDate DATETIME NULL,
    MonthlyWorkTimes NVARCHAR(10) NULL,
    DailyWorkTimes NVARCHAR(10) NULL
) COMMENT = 'تنظیمات کارکرد گروهی';

-- ---------------------------------------------------------------------------------------------
-- Training
-- ---------------------------------------------------------------------------------------------

-- A course held (TrainingCourse: a dbGeneralData.tblTrainingCourse) by an institute.
CREATE TABLE tblTraining (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TrainingCourse INT NOT NULL,
    Institute INT NULL,
    InstituteName NVARCHAR(100) NULL,
    InstituteAddress NVARCHAR(200) NULL,
    StartDate DATETIME NULL,
    EndDate DATETIME NULL,
    StartTime NVARCHAR(5) NULL,
    EndTime NVARCHAR(5) NULL,
    Teacher NVARCHAR(100) NULL,
    Diploma INT NULL,
    Tuition BIGINT NOT NULL DEFAULT 0,
    Contain NVARCHAR(1000) NULL,
    Comment NVARCHAR(1000) NULL
) COMMENT = 'دوره های برگزار شده';

-- The courses each position needs.
CREATE TABLE tblTrainingNeeds (
    Position INT NOT NULL,
    TrainingCourse INT NOT NULL,
    PRIMARY KEY (Position, TrainingCourse)
) COMMENT = 'نیازهای آموزشی';

-- A person's part in a held course.
CREATE TABLE tblPersonnelTraining (
    PersonnelId BIGINT NOT NULL,
    Training BIGINT NOT NULL,
    Evaluation NVARCHAR(200) NULL,
    Mark DECIMAL(5,2) NOT NULL DEFAULT 0,
    GraduationDate DATETIME NULL,
    Tuition BIGINT NOT NULL DEFAULT 0,
    MissionValue BIGINT NOT NULL DEFAULT 0,
    TransportValue BIGINT NOT NULL DEFAULT 0,
    Report BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (PersonnelId, Training),
    CONSTRAINT fkPersonnelTrainingPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id),
    CONSTRAINT fkPersonnelTrainingTraining FOREIGN KEY (Training) REFERENCES tblTraining (Id)
) COMMENT = 'دوره های آموزشی پرسنل';

-- A department's request of a course for some of its people (one row a person).
CREATE TABLE tblTrainingRequest (
    Department INT NOT NULL,
    RequestDate DATETIME NOT NULL,
    TrainingCourse INT NOT NULL,
    PersonnelId BIGINT NOT NULL,
    RequestNumber NVARCHAR(20) NULL,
    PRIMARY KEY (Department, RequestDate, TrainingCourse, PersonnelId),
    CONSTRAINT fkTrainingRequestPersonnel FOREIGN KEY (PersonnelId) REFERENCES tblPersonnel (Id)
) COMMENT = 'درخواست های آموزشی';

-- ---------------------------------------------------------------------------------------------
-- Views. A lookup column shows the lookup's text under the id's name (the screens set a combo's
-- Text from it and take the id back from the combo); the statement views keep the ids, which
-- CStatementTitle sends back on update.
-- ---------------------------------------------------------------------------------------------

-- Each person with the status of the latest statement (active when there is none).
CREATE VIEW vwPersonnelTitle AS
    SELECT p.Id, p.PersonnelNumber, p.Name, p.LastName, p.IdentificationNumber, p.NationalNumber,
           p.FatherName, p.BirthDate, bc.Description AS BirthPlace, m.Description AS Marriage,
           x.Description AS Sex, st.Description AS PersonnelStatus, st.FarsiDescription AS FarsiPersonnelStatus
      FROM tblPersonnel p
      LEFT JOIN dbGeneralData.tblCity bc ON bc.Id = p.BirthPlace
      LEFT JOIN dbGeneralData.tblMarriage m ON m.Id = p.Marriage
      LEFT JOIN dbGeneralData.tblSex x ON x.Id = p.Sex
      LEFT JOIN dbGeneralData.tblStatus st ON st.Id = COALESCE(
          (SELECT s.PersonnelStatus FROM tblPersonnelStatement s WHERE s.PersonnelId = p.Id
            ORDER BY s.RunDate DESC, s.Id DESC LIMIT 1), 1);

CREATE VIEW vwPersonnelAddress AS
    SELECT a.Id, a.PersonnelId, h.Description AS Housing, a.Housing AS HousingId, a.Address, a.PostCode,
           a.HomePhone, a.WorkPhone, a.Fax, a.Mobile, a.E_Mail, a.WebPage
      FROM tblPersonnelAddress a
      LEFT JOIN dbGeneralData.tblHousing h ON h.Id = a.Housing;

CREATE VIEW vwPersonnelRelation AS
    SELECT r.PersonnelId, rl.Description AS Relation, r.Relation AS RelationId, r.Name, r.LastName,
           r.FatherName, r.IdentificationNumber, r.NationalNumber, r.BirthDate,
           bc.Description AS BirthPlace, ic.Description AS IssuePlace, x.Description AS Sex,
           m.Description AS Marriage, ml.Description AS Military, ce.Description AS Certificate,
           co.Description AS Course, r.Job, r.Sponsor, r.Child
      FROM tblPersonnelRelation r
      LEFT JOIN dbGeneralData.tblRelationship rl ON rl.Id = r.Relation
      LEFT JOIN dbGeneralData.tblCity bc ON bc.Id = r.BirthPlace
      LEFT JOIN dbGeneralData.tblCity ic ON ic.Id = r.IssuePlace
      LEFT JOIN dbGeneralData.tblSex x ON x.Id = r.Sex
      LEFT JOIN dbGeneralData.tblMarriage m ON m.Id = r.Marriage
      LEFT JOIN dbGeneralData.tblMilitary ml ON ml.Id = r.Military
      LEFT JOIN dbGeneralData.tblCertificate ce ON ce.Id = r.Certificate
      LEFT JOIN dbGeneralData.tblCourse co ON co.Id = r.Course;

CREATE VIEW vwPersonnelJobHistory AS
    SELECT j.PersonnelId, j.CompanyName, j.CompanyAddress, j.CompanyPhone, po.Description AS Position,
           em.Description AS Employment, j.StartDate, j.EndDate, j.DayOfHistory, j.DayOfInsurance,
           j.LeaveReason
      FROM tblPersonnelJobHistory j
      LEFT JOIN dbGeneralData.tblPosition po ON po.Id = j.Position
      LEFT JOIN dbGeneralData.tblEmployment em ON em.Id = j.Employment;

-- Average as the screen's box shows it, "dd.dd" (its mask 00.00).
CREATE VIEW vwPersonnelEducation AS
    SELECT e.PersonnelId, ce.Description AS Certificate, co.Description AS Course, e.StartDate, e.EndDate,
           LPAD(e.Average, 5, '0') AS Average, e.Assessment, i.Description AS Institute, e.InstituteName,
           ip.Description AS InstitutePlace, e.InstituteAddress
      FROM tblPersonnelEducation e
      LEFT JOIN dbGeneralData.tblCertificate ce ON ce.Id = e.Certificate
      LEFT JOIN dbGeneralData.tblCourse co ON co.Id = e.Course
      LEFT JOIN dbGeneralData.tblInstitute i ON i.Id = e.Institute
      LEFT JOIN dbGeneralData.tblCity ip ON ip.Id = e.InstitutePlace;

-- A statement with its ids, and: Company (the employer of its workshop), Bank (of its branch), the
-- pay place and the status in English and Persian.
CREATE VIEW vwPersonnelStatementTitle AS
    SELECT s.Id, s.PersonnelId, s.StatementNumber, s.IssueDate, s.StatementDescription, s.Statement AS StatementId,
           s.Statement, s.Employment, s.Contract, s.EmploymentDate, s.ContractEndDate, w.EmployerName AS Company,
           s.Workshop, s.Department, s.Position, s.JobCategory, s.Job, s.`Group`, s.Base, s.ServiceYears,
           s.TaxExemption, s.CostCenter, s.Project, pp.Description AS PayPlace, pp.FarsiDescription AS FarsiPayPlace,
           bb.Bank, s.BankBranch, s.BankAccount, s.BankAccountNumber, s.BankCardNumber,
           st.Description AS PersonnelStatus, st.FarsiDescription AS FarsiPersonnelStatus, s.RunDate, s.AdjustDate,
           s.Sick, s.LeavingWorkDate, s.FilterId, s.Calculation
      FROM tblPersonnelStatement s
      LEFT JOIN dbGeneralData.tblWorkshop w ON w.Id = s.Workshop
      LEFT JOIN dbGeneralData.tblBankBranch bb ON bb.Id = s.BankBranch
      LEFT JOIN dbGeneralData.tblPayPlace pp ON pp.Id = s.PayPlace
      LEFT JOIN dbGeneralData.tblStatus st ON st.Id = s.PersonnelStatus;

CREATE VIEW vwGroupStatementTitle AS
    SELECT g.Id, g.Statement, g.Employment, g.Contract, g.EmploymentDate, g.ContractEndDate,
           w.EmployerName AS Company, g.Workshop, g.Department, g.Position, g.JobCategory, g.Job, g.`Group`,
           g.Base, g.ServiceYears, g.TaxExemption, g.CostCenter, g.Project, pp.Description AS PayPlace,
           pp.FarsiDescription AS FarsiPayPlace, bb.Bank, g.BankBranch, g.BankAccount,
           st.Description AS PersonnelStatus, st.FarsiDescription AS FarsiPersonnelStatus, g.RunDate, g.AdjustDate
      FROM tblGroupStatementTitle g
      LEFT JOIN dbGeneralData.tblWorkshop w ON w.Id = g.Workshop
      LEFT JOIN dbGeneralData.tblBankBranch bb ON bb.Id = g.BankBranch
      LEFT JOIN dbGeneralData.tblPayPlace pp ON pp.Id = g.PayPlace
      LEFT JOIN dbGeneralData.tblStatus st ON st.Id = g.PersonnelStatus;

-- One row for each insurer of a person (the parent rows of the insurance grid) ...
CREATE VIEW vwPersonnelInsuranceTitle AS
    SELECT DISTINCT i.PersonnelId, i.Insurance AS InsuranceId, o.Description AS Insurance
      FROM tblPersonnelInsurance i
      LEFT JOIN dbGeneralData.tblOrganizations o ON o.Id = i.Insurance;

-- ... and its rows by RunDate (Insurance is the insurer's id, the key of the parent row).
CREATE VIEW vwPersonnelInsuranceDetail AS
    SELECT i.PersonnelId, i.Insurance, i.RunDate, i.InsuranceNumber, i.Number, st.Description AS InsuranceStatus,
           st.FarsiDescription AS FarsiInsuranceStatus, i.InsuranceStatus AS InsuranceStatusId, i.MainInsurance,
           i.FilterId, i.Calculation
      FROM tblPersonnelInsurance i
      LEFT JOIN dbGeneralData.tblStatus st ON st.Id = i.InsuranceStatus;

CREATE VIEW vwGroupInsuranceDetail AS
    SELECT g.Id, g.RunDate, o.Description AS Insurance, g.Insurance AS InsuranceId, g.Number,
           st.Description AS InsuranceStatus, st.FarsiDescription AS FarsiInsuranceStatus, g.MainInsurance
      FROM tblGroupInsuranceDetail g
      LEFT JOIN dbGeneralData.tblOrganizations o ON o.Id = g.Insurance
      LEFT JOIN dbGeneralData.tblStatus st ON st.Id = g.InsuranceStatus;

-- A loan (LoanId, with the pay item's latest text as Loan) ...
CREATE VIEW vwPersonnelLoanTitle AS
    SELECT l.PersonnelId, l.Loan AS LoanId, pi.Description AS Loan, l.ReceiptDate, l.LoanAmount, l.LoanNumber
      FROM tblPersonnelLoan l
      LEFT JOIN dbGeneralData.tblPayItems pi ON pi.Id = l.Loan
       AND pi.RunDate = (SELECT MAX(p2.RunDate) FROM dbGeneralData.tblPayItems p2 WHERE p2.Id = l.Loan);

-- ... and its instalment rows by RunDate (Loan is the pay item's id, the key of the loan).
CREATE VIEW vwPersonnelLoanDetail AS
    SELECT d.PersonnelId, d.Loan, d.ReceiptDate, d.RunDate, l.LoanAmount, d.LoanRemainder, d.PaymentValue,
           d.PaymentCount, st.Description AS LoanStatus, st.FarsiDescription AS FarsiLoanStatus,
           d.LoanStatus AS LoanStatusId, l.LoanNumber, d.GuaranteeName, g.Description AS Guarantee,
           d.Guarantee AS GuaranteeId, d.GuaranteeValue, d.Calculation
      FROM tblPersonnelLoanDetail d
      JOIN tblPersonnelLoan l ON l.PersonnelId = d.PersonnelId AND l.Loan = d.Loan AND l.ReceiptDate = d.ReceiptDate
      LEFT JOIN dbGeneralData.tblStatus st ON st.Id = d.LoanStatus
      LEFT JOIN dbGeneralData.tblGuarantee g ON g.Id = d.Guarantee;

-- What a field of an imported times file can hold: the personnel number (10000) or a times item.
CREATE VIEW vwImportTimeTable AS
    SELECT 10000 AS Id, 'شماره پرسنلی' AS Description
    UNION ALL
    SELECT p.Id, p.Description
      FROM dbGeneralData.tblPayItems p
     WHERE p.ItemType IN (3, 4) AND p.Id < 10000
       AND p.RunDate = (SELECT MAX(p2.RunDate) FROM dbGeneralData.tblPayItems p2 WHERE p2.Id = p.Id);

CREATE VIEW vwImportTimeTableDetail AS
    SELECT d.Id, d.SubId, d.Start, d.Length, d.Equal AS EqualId, t.Description AS Equal, d.Format
      FROM tblImportTimeTableDetail d
      LEFT JOIN vwImportTimeTable t ON t.Id = d.Equal;

-- A held course: Description is the course's text, TrainingCourse its id.
CREATE VIEW vwTraining AS
    SELECT t.Id, t.TrainingCourse, tc.Description, i.Description AS Institute, t.InstituteName,
           t.InstituteAddress, t.StartDate, t.EndDate, t.StartTime, t.EndTime, t.Teacher,
           d.Description AS Diploma, t.Tuition, t.Contain, t.Comment
      FROM tblTraining t
      LEFT JOIN dbGeneralData.tblTrainingCourse tc ON tc.Id = t.TrainingCourse
      LEFT JOIN dbGeneralData.tblInstitute i ON i.Id = t.Institute
      LEFT JOIN dbGeneralData.tblDiploma d ON d.Id = t.Diploma;

CREATE VIEW vwTrainingNeeds AS
    SELECT po.Description AS Position, n.Position AS PositionId, tc.Description AS TrainingCourse,
           n.TrainingCourse AS TrainingCourseId
      FROM tblTrainingNeeds n
      LEFT JOIN dbGeneralData.tblPosition po ON po.Id = n.Position
      LEFT JOIN dbGeneralData.tblTrainingCourse tc ON tc.Id = n.TrainingCourse;

-- A person's courses: Training is the course's text, TrainingId the held course; Mark as the
-- screen's box shows it, "ddd.dd" (its mask 000.00).
CREATE VIEW vwPersonnelTraining AS
    SELECT pt.PersonnelId, pt.Training AS TrainingId, tc.Description AS Training, t.StartDate, pt.Evaluation,
           LPAD(pt.Mark, 6, '0') AS Mark, pt.GraduationDate, pt.Tuition, pt.MissionValue, pt.TransportValue,
           pt.Report
      FROM tblPersonnelTraining pt
      JOIN tblTraining t ON t.Id = pt.Training
      LEFT JOIN dbGeneralData.tblTrainingCourse tc ON tc.Id = t.TrainingCourse;

-- One row a request (department, date, course), with the workshop and employer of the latest
-- statement of the people it names.
CREATE VIEW vwTrainingRequest AS
    SELECT r.Department, r.RequestDate, r.TrainingCourse, MIN(r.RequestNumber) AS RequestNumber,
           COUNT(*) AS PersonnelCount, MIN(s.Workshop) AS Workshop, MIN(w.EmployerName) AS Company
      FROM tblTrainingRequest r
      LEFT JOIN tblPersonnelStatement s ON s.Id =
          (SELECT s2.Id FROM tblPersonnelStatement s2 WHERE s2.PersonnelId = r.PersonnelId
            ORDER BY s2.RunDate DESC, s2.Id DESC LIMIT 1)
      LEFT JOIN dbGeneralData.tblWorkshop w ON w.Id = s.Workshop
     GROUP BY r.Department, r.RequestDate, r.TrainingCourse;

-- ---------------------------------------------------------------------------------------------
-- Procedures
-- ---------------------------------------------------------------------------------------------

DELIMITER $$

-- Deletes the row of TableName (a table of this database) whose primary key (its first column,
-- so all rows of that value when the key has more) equals Criteria, unless rows of other tables
-- still reference it through a foreign key: then it deletes nothing and returns one row per such
-- table (TablePersianName: the table's COMMENT, or its name; TableEnglishName: its name), which
-- SqlClient.executeProcedure shows to the user; dbGeneralData.spDeleteIn does it for this
-- database's tables.
CREATE PROCEDURE spDelete(IN TableName VARCHAR(64), IN Criteria NVARCHAR(255))
BEGIN
    CALL dbGeneralData.spDeleteIn(DATABASE(), TableName, Criteria);
END$$

-- ---- Personnel -------------------------------------------------------------------------------

CREATE PROCEDURE spPersonnelInsert(IN Picture LONGBLOB, IN PersonnelNumber BIGINT, IN Name NVARCHAR(50),
    IN LastName NVARCHAR(50), IN IdentificationNumber NVARCHAR(15), IN FatherName NVARCHAR(50),
    IN BirthDate DATETIME, IN BirthPlace INT, IN BirthDepartment NVARCHAR(50), IN IssuePlace INT,
    IN IssueDate DATETIME, IN NationalNumber NVARCHAR(10), IN Sex INT, IN Religion INT, IN Nationality INT,
    IN Marriage INT, IN MarriageDate DATETIME)
BEGIN
    INSERT INTO tblPersonnel (Picture, PersonnelNumber, Name, LastName, IdentificationNumber, FatherName,
        BirthDate, BirthPlace, BirthDepartment, IssuePlace, IssueDate, NationalNumber, Sex, Religion,
        Nationality, Marriage, MarriageDate)
    VALUES (Picture, PersonnelNumber, Name, LastName, IdentificationNumber, FatherName, BirthDate, BirthPlace,
        BirthDepartment, IssuePlace, IssueDate, NationalNumber, Sex, Religion, Nationality, Marriage, MarriageDate);
END$$

CREATE PROCEDURE spPersonnelUpdate(IN Picture LONGBLOB, IN PersonnelNumber BIGINT, IN Name NVARCHAR(50),
    IN LastName NVARCHAR(50), IN IdentificationNumber NVARCHAR(15), IN FatherName NVARCHAR(50),
    IN BirthDate DATETIME, IN BirthPlace INT, IN BirthDepartment NVARCHAR(50), IN IssuePlace INT,
    IN IssueDate DATETIME, IN NationalNumber NVARCHAR(10), IN Sex INT, IN Religion INT, IN Nationality INT,
    IN Marriage INT, IN MarriageDate DATETIME, IN Criteria BIGINT)
BEGIN
    UPDATE tblPersonnel p
       SET p.Picture = Picture, p.PersonnelNumber = PersonnelNumber, p.Name = Name, p.LastName = LastName,
           p.IdentificationNumber = IdentificationNumber, p.FatherName = FatherName, p.BirthDate = BirthDate,
           p.BirthPlace = BirthPlace, p.BirthDepartment = BirthDepartment, p.IssuePlace = IssuePlace,
           p.IssueDate = IssueDate, p.NationalNumber = NationalNumber, p.Sex = Sex, p.Religion = Religion,
           p.Nationality = Nationality, p.Marriage = Marriage, p.MarriageDate = MarriageDate
     WHERE p.Id = Criteria;
END$$

CREATE PROCEDURE spPersonnelAddressInsert(IN PersonnelId BIGINT, IN Housing NVARCHAR(20), IN Address NVARCHAR(200),
    IN PostCode NVARCHAR(10), IN HomePhone NVARCHAR(20), IN WorkPhone NVARCHAR(20), IN Fax NVARCHAR(20),
    IN Mobile NVARCHAR(20), IN E_Mail NVARCHAR(50), IN WebPage NVARCHAR(50))
BEGIN
    INSERT INTO tblPersonnelAddress (PersonnelId, Housing, Address, PostCode, HomePhone, WorkPhone, Fax, Mobile,
        E_Mail, WebPage)
    VALUES (PersonnelId, NULLIF(Housing, ''), Address, PostCode, HomePhone, WorkPhone, Fax, Mobile, E_Mail, WebPage);
END$$

CREATE PROCEDURE spPersonnelAddressUpdate(IN Housing NVARCHAR(20), IN Address NVARCHAR(200), IN PostCode NVARCHAR(10),
    IN HomePhone NVARCHAR(20), IN WorkPhone NVARCHAR(20), IN Fax NVARCHAR(20), IN Mobile NVARCHAR(20),
    IN E_Mail NVARCHAR(50), IN WebPage NVARCHAR(50), IN Criteria BIGINT)
BEGIN
    UPDATE tblPersonnelAddress a
       SET a.Housing = NULLIF(Housing, ''), a.Address = Address, a.PostCode = PostCode, a.HomePhone = HomePhone,
           a.WorkPhone = WorkPhone, a.Fax = Fax, a.Mobile = Mobile, a.E_Mail = E_Mail, a.WebPage = WebPage
     WHERE a.Id = Criteria;
END$$

-- Education is the relative's degree (Certificate).
CREATE PROCEDURE spPersonnelRelationInsert(IN PersonnelId BIGINT, IN Relation INT, IN Name NVARCHAR(50),
    IN LastName NVARCHAR(50), IN FatherName NVARCHAR(50), IN IdentificationNumber NVARCHAR(15),
    IN NationalNumber NVARCHAR(10), IN BirthDate DATETIME, IN BirthPlace INT, IN IssuePlace INT, IN Sex INT,
    IN Marriage INT, IN Military INT, IN Education INT, IN Course INT, IN Job NVARCHAR(50), IN Sponsor BOOLEAN,
    IN Child BOOLEAN)
BEGIN
    INSERT INTO tblPersonnelRelation (PersonnelId, Relation, Name, LastName, FatherName, IdentificationNumber,
        NationalNumber, BirthDate, BirthPlace, IssuePlace, Sex, Marriage, Military, Certificate, Course, Job,
        Sponsor, Child)
    VALUES (PersonnelId, Relation, Name, LastName, FatherName, IdentificationNumber, NationalNumber, BirthDate,
        BirthPlace, IssuePlace, Sex, Marriage, Military, Education, Course, Job, Sponsor, Child);
END$$

-- Criteria1..3: the relation, name and last name the row had.
CREATE PROCEDURE spPersonnelRelationUpdate(IN PersonnelId BIGINT, IN Relation INT, IN Name NVARCHAR(50),
    IN LastName NVARCHAR(50), IN FatherName NVARCHAR(50), IN IdentificationNumber NVARCHAR(15),
    IN NationalNumber NVARCHAR(10), IN BirthDate DATETIME, IN BirthPlace INT, IN IssuePlace INT, IN Sex INT,
    IN Marriage INT, IN Military INT, IN Education INT, IN Course INT, IN Job NVARCHAR(50), IN Sponsor BOOLEAN,
    IN Child BOOLEAN, IN Criteria1 INT, IN Criteria2 NVARCHAR(50), IN Criteria3 NVARCHAR(50))
BEGIN
    UPDATE tblPersonnelRelation r
       SET r.Relation = Relation, r.Name = Name, r.LastName = LastName, r.FatherName = FatherName,
           r.IdentificationNumber = IdentificationNumber, r.NationalNumber = NationalNumber,
           r.BirthDate = BirthDate, r.BirthPlace = BirthPlace, r.IssuePlace = IssuePlace, r.Sex = Sex,
           r.Marriage = Marriage, r.Military = Military, r.Certificate = Education, r.Course = Course,
           r.Job = Job, r.Sponsor = Sponsor, r.Child = Child
     WHERE r.PersonnelId = PersonnelId AND r.Relation = Criteria1 AND r.Name = Criteria2 AND r.LastName = Criteria3;
END$$

CREATE PROCEDURE spPersonnelRelationDelete(IN PersonnelId BIGINT, IN Criteria1 INT, IN Criteria2 NVARCHAR(50),
    IN Criteria3 NVARCHAR(50))
BEGIN
    DELETE r FROM tblPersonnelRelation r
     WHERE r.PersonnelId = PersonnelId AND r.Relation = Criteria1 AND r.Name = Criteria2 AND r.LastName = Criteria3;
END$$

CREATE PROCEDURE spPersonnelJobHistoryInsert(IN PersonnelId BIGINT, IN CompanyName NVARCHAR(100),
    IN CompanyAddress NVARCHAR(200), IN CompanyPhone NVARCHAR(20), IN Position INT, IN Employment INT,
    IN StartDate DATETIME, IN EndDate DATETIME, IN DayOfHistory NVARCHAR(20), IN DayOfInsurance NVARCHAR(20),
    IN LeaveReason NVARCHAR(200))
BEGIN
    INSERT INTO tblPersonnelJobHistory (PersonnelId, CompanyName, CompanyAddress, CompanyPhone, Position,
        Employment, StartDate, EndDate, DayOfHistory, DayOfInsurance, LeaveReason)
    VALUES (PersonnelId, CompanyName, CompanyAddress, CompanyPhone, Position, Employment, StartDate, EndDate,
        NULLIF(DayOfHistory, ''), NULLIF(DayOfInsurance, ''), LeaveReason);
END$$

-- Criteria1, Criteria2: the company name and start date the row had (a start date left empty is
-- read back by the screens as the smallest date).
CREATE PROCEDURE spPersonnelJobHistoryUpdate(IN PersonnelId BIGINT, IN CompanyName NVARCHAR(100),
    IN CompanyAddress NVARCHAR(200), IN CompanyPhone NVARCHAR(20), IN Position INT, IN Employment INT,
    IN StartDate DATETIME, IN EndDate DATETIME, IN DayOfHistory NVARCHAR(20), IN DayOfInsurance NVARCHAR(20),
    IN LeaveReason NVARCHAR(200), IN Criteria1 NVARCHAR(100), IN Criteria2 DATETIME)
BEGIN
    UPDATE tblPersonnelJobHistory j
       SET j.CompanyName = CompanyName, j.CompanyAddress = CompanyAddress, j.CompanyPhone = CompanyPhone,
           j.Position = Position, j.Employment = Employment, j.StartDate = StartDate, j.EndDate = EndDate,
           j.DayOfHistory = NULLIF(DayOfHistory, ''), j.DayOfInsurance = NULLIF(DayOfInsurance, ''),
           j.LeaveReason = LeaveReason
     WHERE j.PersonnelId = PersonnelId AND j.CompanyName = Criteria1
       AND (j.StartDate = Criteria2 OR (j.StartDate IS NULL AND (Criteria2 IS NULL OR Criteria2 < '1000-01-01')));
END$$

CREATE PROCEDURE spPersonnelJobHistoryDelete(IN PersonnelId BIGINT, IN Criteria1 NVARCHAR(100), IN Criteria2 DATETIME)
BEGIN
    DELETE j FROM tblPersonnelJobHistory j
     WHERE j.PersonnelId = PersonnelId AND j.CompanyName = Criteria1
       AND (j.StartDate = Criteria2 OR (j.StartDate IS NULL AND (Criteria2 IS NULL OR Criteria2 < '1000-01-01')));
END$$

-- Count: the person's assessed degrees other than the row Certificate / Course names when
-- Operation is 1 (an update of that row); all of them when Operation is 0 (an insert).
CREATE PROCEDURE spPersonnelEducationAssessment(INOUT Count INT, IN PersonnelId BIGINT, IN Certificate NVARCHAR(20),
    IN Course NVARCHAR(20), IN Operation INT)
BEGIN
    SELECT COUNT(*) INTO Count
      FROM tblPersonnelEducation e
     WHERE e.PersonnelId = PersonnelId AND e.Assessment = 1
       AND (Operation = 0 OR NOT (e.Certificate <=> NULLIF(Certificate, '') AND e.Course <=> NULLIF(Course, '')));
END$$

CREATE PROCEDURE spPersonnelEducationInsert(IN PersonnelId BIGINT, IN Institute INT, IN InstituteName NVARCHAR(100),
    IN InstitutePlace INT, IN InstituteAddress NVARCHAR(200), IN Certificate INT, IN Course INT,
    IN StartDate DATETIME, IN EndDate DATETIME, IN Average NVARCHAR(20), IN Assessment BOOLEAN)
BEGIN
    INSERT INTO tblPersonnelEducation (PersonnelId, Institute, InstituteName, InstitutePlace, InstituteAddress,
        Certificate, Course, StartDate, EndDate, Average, Assessment)
    VALUES (PersonnelId, Institute, InstituteName, InstitutePlace, InstituteAddress, Certificate, Course,
        StartDate, EndDate, NULLIF(Average, ''), Assessment);
END$$

-- Criteria1, Criteria2: the degree and field the row had.
CREATE PROCEDURE spPersonnelEducationUpdate(IN PersonnelId BIGINT, IN Institute INT, IN InstituteName NVARCHAR(100),
    IN InstitutePlace INT, IN InstituteAddress NVARCHAR(200), IN Certificate INT, IN Course INT,
    IN StartDate DATETIME, IN EndDate DATETIME, IN Average NVARCHAR(20), IN Assessment BOOLEAN,
    IN Criteria1 NVARCHAR(20), IN Criteria2 NVARCHAR(20))
BEGIN
    UPDATE tblPersonnelEducation e
       SET e.Institute = Institute, e.InstituteName = InstituteName, e.InstitutePlace = InstitutePlace,
           e.InstituteAddress = InstituteAddress, e.Certificate = Certificate, e.Course = Course,
           e.StartDate = StartDate, e.EndDate = EndDate, e.Average = NULLIF(Average, ''), e.Assessment = Assessment
     WHERE e.PersonnelId = PersonnelId AND e.Certificate <=> NULLIF(Criteria1, '') AND e.Course <=> NULLIF(Criteria2, '');
END$$

CREATE PROCEDURE spPersonnelEducationDelete(IN PersonnelId BIGINT, IN Criteria1 NVARCHAR(20), IN Criteria2 NVARCHAR(20))
BEGIN
    DELETE e FROM tblPersonnelEducation e
     WHERE e.PersonnelId = PersonnelId AND e.Certificate <=> NULLIF(Criteria1, '') AND e.Course <=> NULLIF(Criteria2, '');
END$$

CREATE PROCEDURE spPersonnelInterviewInsert(IN PersonnelId BIGINT, IN InterviewerName NVARCHAR(50),
    IN InterviewerLastName NVARCHAR(50), IN InterviewDate DATETIME, IN Opinion NVARCHAR(1000))
BEGIN
    INSERT INTO tblPersonnelInterview (PersonnelId, InterviewerName, InterviewerLastName, InterviewDate, Opinion)
    VALUES (PersonnelId, InterviewerName, InterviewerLastName, InterviewDate, Opinion);
END$$

-- Criteria1..3: the interviewer's name and last name and the date the row had.
CREATE PROCEDURE spPersonnelInterviewUpdate(IN PersonnelId BIGINT, IN InterviewerName NVARCHAR(50),
    IN InterviewerLastName NVARCHAR(50), IN InterviewDate DATETIME, IN Opinion NVARCHAR(1000),
    IN Criteria1 NVARCHAR(50), IN Criteria2 NVARCHAR(50), IN Criteria3 DATETIME)
BEGIN
    UPDATE tblPersonnelInterview i
       SET i.InterviewerName = InterviewerName, i.InterviewerLastName = InterviewerLastName,
           i.InterviewDate = InterviewDate, i.Opinion = Opinion
     WHERE i.PersonnelId = PersonnelId AND i.InterviewerName = Criteria1 AND i.InterviewerLastName = Criteria2
       AND (i.InterviewDate = Criteria3 OR (i.InterviewDate IS NULL AND (Criteria3 IS NULL OR Criteria3 < '1000-01-01')));
END$$

CREATE PROCEDURE spPersonnelInterviewDelete(IN PersonnelId BIGINT, IN Criteria1 NVARCHAR(50), IN Criteria2 NVARCHAR(50),
    IN Criteria3 DATETIME)
BEGIN
    DELETE i FROM tblPersonnelInterview i
     WHERE i.PersonnelId = PersonnelId AND i.InterviewerName = Criteria1 AND i.InterviewerLastName = Criteria2
       AND (i.InterviewDate = Criteria3 OR (i.InterviewDate IS NULL AND (Criteria3 IS NULL OR Criteria3 < '1000-01-01')));
END$$

CREATE PROCEDURE spPersonnelAdditionalInsert(IN PersonnelId BIGINT, IN HairColor INT, IN EyeColor INT,
    IN SkinColor INT, IN Physical INT, IN ShoeSize INT, IN ClothingSize INT, IN TrousersSize INT, IN Bodily INT,
    IN Military INT, IN MilitaryPlace NVARCHAR(50), IN MilitaryDuration NVARCHAR(8), IN Prerogative INT,
    IN PrerogativeDuration NVARCHAR(8), IN PrerogativePercent INT, IN PrerogativeRelation INT,
    IN IntroductionName NVARCHAR(50), IN IntroductionLastName NVARCHAR(50), IN GuaranteeName NVARCHAR(50),
    IN GuaranteeLastName NVARCHAR(50), IN GuaranteeIdentificationNumber NVARCHAR(15), IN GuaranteeBirthPlace INT,
    IN GuaranteeIssuePlace INT, IN GuaranteeJob NVARCHAR(50), IN GuaranteeAddress NVARCHAR(100),
    IN GuaranteePhone NVARCHAR(15), IN GuaranteeNumber NVARCHAR(15), IN GuaranteeDate DATETIME, IN Guarantee INT,
    IN GuaranteeValue DECIMAL(19,4), IN WorkCondition INT, IN Machine INT, IN Membership INT, IN Weight DECIMAL(5,2),
    IN Tall INT, IN PassPortNumber NVARCHAR(15), IN DrivingCertificateNo NVARCHAR(15), IN Language INT)
BEGIN
    INSERT INTO tblPersonnelAdditional (PersonnelId, HairColor, EyeColor, SkinColor, Physical, ShoeSize,
        ClothingSize, TrousersSize, Bodily, Military, MilitaryPlace, MilitaryDuration, Prerogative,
        PrerogativeDuration, PrerogativePercent, PrerogativeRelation, IntroductionName, IntroductionLastName,
        GuaranteeName, GuaranteeLastName, GuaranteeIdentificationNumber, GuaranteeBirthPlace, GuaranteeIssuePlace,
        GuaranteeJob, GuaranteeAddress, GuaranteePhone, GuaranteeNumber, GuaranteeDate, Guarantee, GuaranteeValue,
        WorkCondition, Machine, Membership, Weight, Tall, PassPortNumber, DrivingCertificateNo, Language)
    VALUES (PersonnelId, HairColor, EyeColor, SkinColor, Physical, ShoeSize, ClothingSize, TrousersSize, Bodily,
        Military, MilitaryPlace, MilitaryDuration, Prerogative, PrerogativeDuration, PrerogativePercent,
        PrerogativeRelation, IntroductionName, IntroductionLastName, GuaranteeName, GuaranteeLastName,
        GuaranteeIdentificationNumber, GuaranteeBirthPlace, GuaranteeIssuePlace, GuaranteeJob, GuaranteeAddress,
        GuaranteePhone, GuaranteeNumber, GuaranteeDate, Guarantee, GuaranteeValue, WorkCondition, Machine,
        Membership, LPAD(Weight, 6, '0'), Tall, PassPortNumber, DrivingCertificateNo, Language);
END$$

CREATE PROCEDURE spPersonnelAdditionalUpdate(IN HairColor INT, IN EyeColor INT, IN SkinColor INT, IN Physical INT,
    IN ShoeSize INT, IN ClothingSize INT, IN TrousersSize INT, IN Bodily INT, IN Military INT,
    IN MilitaryPlace NVARCHAR(50), IN MilitaryDuration NVARCHAR(8), IN Prerogative INT,
    IN PrerogativeDuration NVARCHAR(8), IN PrerogativePercent INT, IN PrerogativeRelation INT,
    IN IntroductionName NVARCHAR(50), IN IntroductionLastName NVARCHAR(50), IN GuaranteeName NVARCHAR(50),
    IN GuaranteeLastName NVARCHAR(50), IN GuaranteeIdentificationNumber NVARCHAR(15), IN GuaranteeBirthPlace INT,
    IN GuaranteeIssuePlace INT, IN GuaranteeJob NVARCHAR(50), IN GuaranteeAddress NVARCHAR(100),
    IN GuaranteePhone NVARCHAR(15), IN GuaranteeNumber NVARCHAR(15), IN GuaranteeDate DATETIME, IN Guarantee INT,
    IN GuaranteeValue DECIMAL(19,4), IN WorkCondition INT, IN Machine INT, IN Membership INT, IN Weight DECIMAL(5,2),
    IN Tall INT, IN PassPortNumber NVARCHAR(15), IN DrivingCertificateNo NVARCHAR(15), IN Language INT,
    IN Criteria BIGINT)
BEGIN
    UPDATE tblPersonnelAdditional a
       SET a.HairColor = HairColor, a.EyeColor = EyeColor, a.SkinColor = SkinColor, a.Physical = Physical,
           a.ShoeSize = ShoeSize, a.ClothingSize = ClothingSize, a.TrousersSize = TrousersSize, a.Bodily = Bodily,
           a.Military = Military, a.MilitaryPlace = MilitaryPlace, a.MilitaryDuration = MilitaryDuration,
           a.Prerogative = Prerogative, a.PrerogativeDuration = PrerogativeDuration,
           a.PrerogativePercent = PrerogativePercent, a.PrerogativeRelation = PrerogativeRelation,
           a.IntroductionName = IntroductionName, a.IntroductionLastName = IntroductionLastName,
           a.GuaranteeName = GuaranteeName, a.GuaranteeLastName = GuaranteeLastName,
           a.GuaranteeIdentificationNumber = GuaranteeIdentificationNumber,
           a.GuaranteeBirthPlace = GuaranteeBirthPlace, a.GuaranteeIssuePlace = GuaranteeIssuePlace,
           a.GuaranteeJob = GuaranteeJob, a.GuaranteeAddress = GuaranteeAddress, a.GuaranteePhone = GuaranteePhone,
           a.GuaranteeNumber = GuaranteeNumber, a.GuaranteeDate = GuaranteeDate, a.Guarantee = Guarantee,
           a.GuaranteeValue = GuaranteeValue, a.WorkCondition = WorkCondition, a.Machine = Machine,
           a.Membership = Membership, a.Weight = LPAD(Weight, 6, '0'), a.Tall = Tall,
           a.PassPortNumber = PassPortNumber, a.DrivingCertificateNo = DrivingCertificateNo, a.Language = Language
     WHERE a.PersonnelId = Criteria;
END$$

CREATE PROCEDURE spPersonnelAdditionalDelete(IN Criteria BIGINT)
BEGIN
    DELETE a FROM tblPersonnelAdditional a WHERE a.PersonnelId = Criteria;
END$$

-- ---- Medical history -------------------------------------------------------------------------

CREATE PROCEDURE spPersonnelMedicalHistoryInsert(IN PersonnelId BIGINT, IN MedicalHistory INT, IN Comment NVARCHAR(200))
BEGIN
    INSERT INTO tblPersonnelMedicalHistory (PersonnelId, MedicalHistory, Comment)
    VALUES (PersonnelId, MedicalHistory, Comment);
END$$

-- Criteria: the person whose answers are all removed.
CREATE PROCEDURE spPersonnelMedicalHistoryDelete(IN Criteria BIGINT)
BEGIN
    DELETE m FROM tblPersonnelMedicalHistory m WHERE m.PersonnelId = Criteria;
END$$

DELIMITER ;

DELIMITER $$

-- ---- Statements ------------------------------------------------------------------------------

-- Id returns the new statement's key, which its values are written under.
CREATE PROCEDURE spPersonnelStatementInsert(INOUT Id BIGINT, IN PersonnelId BIGINT, IN StatementNumber NVARCHAR(15),
    IN IssueDate DATETIME, IN StatementDescription NVARCHAR(50), IN Statement NVARCHAR(20), IN Employment INT,
    IN Contract INT, IN EmploymentDate DATETIME, IN ContractEndDate DATETIME, IN Workshop INT, IN Department INT,
    IN Position INT, IN JobCategory INT, IN Job INT, IN `Group` NVARCHAR(20), IN Base NVARCHAR(20),
    IN ServiceYears NVARCHAR(20), IN TaxExemption INT, IN CostCenter INT, IN Project INT, IN PayPlace INT,
    IN BankBranch INT, IN BankAccount INT, IN BankAccountNumber NVARCHAR(24), IN BankCardNumber NVARCHAR(16),
    IN PersonnelStatus INT, IN RunDate DATETIME, IN AdjustDate DATETIME, IN Sick BOOLEAN, IN LeavingWorkDate DATETIME)
BEGIN
    INSERT INTO tblPersonnelStatement (PersonnelId, StatementNumber, IssueDate, StatementDescription, Statement,
        Employment, Contract, EmploymentDate, ContractEndDate, Workshop, Department, Position, JobCategory, Job,
        `Group`, Base, ServiceYears, TaxExemption, CostCenter, Project, PayPlace, BankBranch, BankAccount,
        BankAccountNumber, BankCardNumber, PersonnelStatus, RunDate, AdjustDate, Sick, LeavingWorkDate)
    VALUES (PersonnelId, StatementNumber, IssueDate, StatementDescription, NULLIF(Statement, ''), Employment,
        Contract, EmploymentDate, ContractEndDate, Workshop, Department, Position, JobCategory, Job,
        NULLIF(`Group`, ''), NULLIF(Base, ''), NULLIF(ServiceYears, ''), TaxExemption, CostCenter, Project,
        PayPlace, BankBranch, BankAccount, BankAccountNumber, BankCardNumber, IFNULL(PersonnelStatus, 1), RunDate,
        AdjustDate, IFNULL(Sick, 0), LeavingWorkDate);
    SET Id = LAST_INSERT_ID();
END$$

-- Criteria: the statement; FilterId: the group statement it now belongs to (0: none).
CREATE PROCEDURE spPersonnelStatementUpdate(IN PersonnelId BIGINT, IN StatementNumber NVARCHAR(15),
    IN IssueDate DATETIME, IN StatementDescription NVARCHAR(50), IN Statement NVARCHAR(20), IN Employment NVARCHAR(20),
    IN Contract NVARCHAR(20), IN EmploymentDate DATETIME, IN ContractEndDate DATETIME, IN Workshop INT,
    IN Department INT, IN Position INT, IN JobCategory INT, IN Job INT, IN `Group` NVARCHAR(20), IN Base NVARCHAR(20),
    IN ServiceYears NVARCHAR(20), IN TaxExemption INT, IN CostCenter INT, IN Project INT, IN PayPlace INT,
    IN BankBranch INT, IN BankAccount INT, IN BankAccountNumber NVARCHAR(24), IN BankCardNumber NVARCHAR(16),
    IN PersonnelStatus INT, IN RunDate DATETIME, IN AdjustDate DATETIME, IN Sick BOOLEAN, IN LeavingWorkDate DATETIME,
    IN FilterId BIGINT, IN Criteria BIGINT)
BEGIN
    UPDATE tblPersonnelStatement s
       SET s.PersonnelId = PersonnelId, s.StatementNumber = StatementNumber, s.IssueDate = IssueDate,
           s.StatementDescription = StatementDescription, s.Statement = NULLIF(Statement, ''),
           s.Employment = NULLIF(Employment, ''), s.Contract = NULLIF(Contract, ''), s.EmploymentDate = EmploymentDate,
           s.ContractEndDate = ContractEndDate, s.Workshop = Workshop, s.Department = Department,
           s.Position = Position, s.JobCategory = JobCategory, s.Job = Job, s.`Group` = NULLIF(`Group`, ''),
           s.Base = NULLIF(Base, ''), s.ServiceYears = NULLIF(ServiceYears, ''), s.TaxExemption = TaxExemption,
           s.CostCenter = CostCenter, s.Project = Project, s.PayPlace = PayPlace, s.BankBranch = BankBranch,
           s.BankAccount = BankAccount, s.BankAccountNumber = BankAccountNumber, s.BankCardNumber = BankCardNumber,
           s.PersonnelStatus = IFNULL(PersonnelStatus, 1), s.RunDate = RunDate, s.AdjustDate = AdjustDate,
           s.Sick = IFNULL(Sick, 0), s.LeavingWorkDate = LeavingWorkDate, s.FilterId = IFNULL(FilterId, 0)
     WHERE s.Id = Criteria;
END$$

CREATE PROCEDURE spPersonnelStatementValuesInsert(IN Id BIGINT, IN PayItem INT, IN Value NVARCHAR(30))
BEGIN
    INSERT INTO tblPersonnelStatementValues (Id, PayItem, Value) VALUES (Id, PayItem, IFNULL(NULLIF(Value, ''), 0));
END$$

CREATE PROCEDURE spPersonnelStatementValuesUpdate(IN Id BIGINT, IN PayItem INT, IN Value NVARCHAR(30))
BEGIN
    UPDATE tblPersonnelStatementValues v SET v.Value = IFNULL(NULLIF(Value, ''), 0)
     WHERE v.Id = Id AND v.PayItem = PayItem;
END$$

-- The "table function" udf_MaxPersonnelStatement(RequestDate): each person's latest statement
-- whose RunDate is on or before RequestDate (all statements when it is NULL), left in the
-- temporary table udf_MaxPersonnelStatement (the SQL client stand-in calls this procedure before
-- a query that reads FROM udf_MaxPersonnelStatement(...)).
CREATE PROCEDURE udf_MaxPersonnelStatement(IN RequestDate DATETIME)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS udf_MaxPersonnelStatement;
    CREATE TEMPORARY TABLE udf_MaxPersonnelStatement AS
        SELECT s.*
          FROM tblPersonnelStatement s
         WHERE s.Id = (SELECT s2.Id FROM tblPersonnelStatement s2
                        WHERE s2.PersonnelId = s.PersonnelId AND (RequestDate IS NULL OR s2.RunDate <= RequestDate)
                        ORDER BY s2.RunDate DESC, s2.Id DESC LIMIT 1);
END$$

-- ---- Insurance -------------------------------------------------------------------------------

-- Count: the person's other insurers whose latest row up to RunDate is a main insurance still
-- active (InsuranceStatus other than 2), so that a person has one main insurance at a time.
CREATE PROCEDURE spMainInsurance(INOUT Count INT, IN PersonnelId BIGINT, IN Insurance NVARCHAR(20), IN RunDate DATETIME)
BEGIN
    SELECT COUNT(*) INTO Count
      FROM tblPersonnelInsurance i
     WHERE i.PersonnelId = PersonnelId AND NOT (i.Insurance <=> NULLIF(Insurance, ''))
       AND i.MainInsurance = 1 AND IFNULL(i.InsuranceStatus, 1) <> 2
       AND i.RunDate = (SELECT MAX(i2.RunDate) FROM tblPersonnelInsurance i2
                         WHERE i2.PersonnelId = i.PersonnelId AND i2.Insurance = i.Insurance
                           AND (RunDate IS NULL OR i2.RunDate <= RunDate));
END$$

-- An insurance number belongs to one person at one insurer: when another person already has it,
-- nothing is written and their Name and LastName are returned (CPersonnelInsurance lists them).
CREATE PROCEDURE spPersonnelInsuranceInsert(IN PersonnelId BIGINT, IN RunDate DATETIME, IN Insurance NVARCHAR(20),
    IN InsuranceNumber NVARCHAR(20), IN Number NVARCHAR(20), IN InsuranceStatus NVARCHAR(20), IN MainInsurance BOOLEAN)
BEGIN
    IF NULLIF(TRIM(InsuranceNumber), '') IS NOT NULL AND EXISTS (
        SELECT 1 FROM tblPersonnelInsurance i
         WHERE i.Insurance = Insurance AND i.InsuranceNumber = TRIM(InsuranceNumber) AND i.PersonnelId <> PersonnelId) THEN
        SELECT DISTINCT p.Name, p.LastName
          FROM tblPersonnelInsurance i JOIN tblPersonnel p ON p.Id = i.PersonnelId
         WHERE i.Insurance = Insurance AND i.InsuranceNumber = TRIM(InsuranceNumber) AND i.PersonnelId <> PersonnelId;
    ELSE
        INSERT INTO tblPersonnelInsurance (PersonnelId, Insurance, RunDate, InsuranceNumber, Number, InsuranceStatus,
            MainInsurance)
        VALUES (PersonnelId, Insurance, RunDate, TRIM(InsuranceNumber), NULLIF(Number, ''), NULLIF(InsuranceStatus, ''),
            IFNULL(MainInsurance, 0));
    END IF;
END$$

-- Criteria1, Criteria2: the insurer and RunDate the row had. The number check is Insert's.
CREATE PROCEDURE spPersonnelInsuranceUpdate(IN PersonnelId BIGINT, IN Insurance NVARCHAR(20), IN RunDate DATETIME,
    IN InsuranceNumber NVARCHAR(20), IN Number NVARCHAR(20), IN InsuranceStatus NVARCHAR(20), IN MainInsurance BOOLEAN,
    IN Criteria1 NVARCHAR(20), IN Criteria2 DATETIME)
BEGIN
    IF NULLIF(TRIM(InsuranceNumber), '') IS NOT NULL AND EXISTS (
        SELECT 1 FROM tblPersonnelInsurance i
         WHERE i.Insurance = Insurance AND i.InsuranceNumber = TRIM(InsuranceNumber) AND i.PersonnelId <> PersonnelId) THEN
        SELECT DISTINCT p.Name, p.LastName
          FROM tblPersonnelInsurance i JOIN tblPersonnel p ON p.Id = i.PersonnelId
         WHERE i.Insurance = Insurance AND i.InsuranceNumber = TRIM(InsuranceNumber) AND i.PersonnelId <> PersonnelId;
    ELSE
        UPDATE tblPersonnelInsurance i
           SET i.Insurance = Insurance, i.RunDate = RunDate, i.InsuranceNumber = TRIM(InsuranceNumber),
               i.Number = NULLIF(Number, ''), i.InsuranceStatus = NULLIF(InsuranceStatus, ''),
               i.MainInsurance = IFNULL(MainInsurance, 0)
         WHERE i.PersonnelId = PersonnelId AND i.Insurance = Criteria1 AND i.RunDate = Criteria2;
    END IF;
END$$

CREATE PROCEDURE spPersonnelInsuranceDelete(IN PersonnelId BIGINT, IN Criteria1 NVARCHAR(20), IN Criteria2 DATETIME)
BEGIN
    DELETE i FROM tblPersonnelInsurance i
     WHERE i.PersonnelId = PersonnelId AND i.Insurance = Criteria1 AND i.RunDate = Criteria2;
END$$

-- ---- Loans -----------------------------------------------------------------------------------

-- Count: the person's loans of pay item Loan received on ReceiptDate that clash with this one.
-- Operation 0 (insert): such a loan with another amount (the same loan with the same amount takes
-- a new instalment row). Operation 1 (update): such a loan other than the edited one, whose loan
-- and receipt date are Criteria1 and Criteria2.
CREATE PROCEDURE spPersonnelLoanDuplicate(INOUT Count INT, IN PersonnelId BIGINT, IN Loan NVARCHAR(20),
    IN LoanAmount NVARCHAR(30), IN ReceiptDate DATETIME, IN Criteria1 NVARCHAR(20), IN Criteria2 DATETIME,
    IN Criteria3 DATETIME, IN Operation INT)
BEGIN
    IF Operation = 0 THEN
        SELECT COUNT(*) INTO Count FROM tblPersonnelLoan l
         WHERE l.PersonnelId = PersonnelId AND l.Loan = Loan AND l.ReceiptDate = ReceiptDate
           AND l.LoanAmount <> IFNULL(NULLIF(LoanAmount, ''), 0);
    ELSE
        SELECT COUNT(*) INTO Count FROM tblPersonnelLoan l
         WHERE l.PersonnelId = PersonnelId AND l.Loan = Loan AND l.ReceiptDate = ReceiptDate
           AND NOT (l.Loan <=> NULLIF(Criteria1, '') AND l.ReceiptDate <=> Criteria2);
    END IF;
END$$

-- A loan and its instalments from RunDate on (a loan already there, of the same amount, gets the
-- new instalment row only).
CREATE PROCEDURE spPersonnelLoanInsert(IN PersonnelId BIGINT, IN Loan INT, IN LoanAmount NVARCHAR(30),
    IN LoanRemainder NVARCHAR(30), IN PaymentValue NVARCHAR(30), IN PaymentCount NVARCHAR(20), IN LoanNumber NVARCHAR(20),
    IN ReceiptDate DATETIME, IN RunDate DATETIME, IN LoanStatus NVARCHAR(20), IN GuaranteeName NVARCHAR(100),
    IN Guarantee NVARCHAR(20), IN GuaranteeValue NVARCHAR(30))
BEGIN
    INSERT IGNORE INTO tblPersonnelLoan (PersonnelId, Loan, ReceiptDate, LoanAmount, LoanNumber)
    VALUES (PersonnelId, Loan, ReceiptDate, IFNULL(NULLIF(LoanAmount, ''), 0), LoanNumber);
    INSERT INTO tblPersonnelLoanDetail (PersonnelId, Loan, ReceiptDate, RunDate, LoanRemainder, PaymentValue,
        PaymentCount, LoanStatus, GuaranteeName, Guarantee, GuaranteeValue)
    VALUES (PersonnelId, Loan, ReceiptDate, RunDate,
        IFNULL(NULLIF(LoanRemainder, ''), IFNULL(NULLIF(LoanAmount, ''), 0)), IFNULL(NULLIF(PaymentValue, ''), 0),
        IFNULL(NULLIF(PaymentCount, ''), 0), IFNULL(NULLIF(NULLIF(LoanStatus, ''), '0'), 1), GuaranteeName,
        NULLIF(Guarantee, ''), NULLIF(GuaranteeValue, ''));
END$$

-- Criteria1..3: the loan, receipt date and RunDate of the edited instalment row; the loan itself
-- takes the new loan, receipt date, amount and number.
CREATE PROCEDURE spPersonnelLoanUpdate(IN PersonnelId BIGINT, IN Loan INT, IN LoanAmount NVARCHAR(30),
    IN LoanRemainder NVARCHAR(30), IN PaymentValue NVARCHAR(30), IN PaymentCount NVARCHAR(20), IN LoanNumber NVARCHAR(20),
    IN ReceiptDate DATETIME, IN RunDate DATETIME, IN LoanStatus NVARCHAR(20), IN GuaranteeName NVARCHAR(100),
    IN Guarantee NVARCHAR(20), IN GuaranteeValue NVARCHAR(30), IN Criteria1 NVARCHAR(20), IN Criteria2 DATETIME,
    IN Criteria3 DATETIME)
BEGIN
    UPDATE tblPersonnelLoan l
       SET l.Loan = Loan, l.ReceiptDate = ReceiptDate, l.LoanAmount = IFNULL(NULLIF(LoanAmount, ''), 0),
           l.LoanNumber = LoanNumber
     WHERE l.PersonnelId = PersonnelId AND l.Loan = Criteria1 AND l.ReceiptDate = Criteria2;
    UPDATE tblPersonnelLoanDetail d
       SET d.RunDate = RunDate, d.LoanRemainder = IFNULL(NULLIF(LoanRemainder, ''), 0),
           d.PaymentValue = IFNULL(NULLIF(PaymentValue, ''), 0), d.PaymentCount = IFNULL(NULLIF(PaymentCount, ''), 0),
           d.LoanStatus = IFNULL(NULLIF(NULLIF(LoanStatus, ''), '0'), 1), d.GuaranteeName = GuaranteeName,
           d.Guarantee = NULLIF(Guarantee, ''), d.GuaranteeValue = NULLIF(GuaranteeValue, '')
     WHERE d.PersonnelId = PersonnelId AND d.Loan = Loan AND d.ReceiptDate = ReceiptDate AND d.RunDate = Criteria3;
END$$

-- Removes the instalment row Criteria1..3, and the loan when it has no instalment row left.
CREATE PROCEDURE spPersonnelLoanDelete(IN PersonnelId BIGINT, IN Criteria1 NVARCHAR(20), IN Criteria2 DATETIME,
    IN Criteria3 DATETIME)
BEGIN
    DELETE d FROM tblPersonnelLoanDetail d
     WHERE d.PersonnelId = PersonnelId AND d.Loan = Criteria1 AND d.ReceiptDate = Criteria2 AND d.RunDate = Criteria3;
    DELETE l FROM tblPersonnelLoan l
     WHERE l.PersonnelId = PersonnelId AND l.Loan = Criteria1 AND l.ReceiptDate = Criteria2
       AND NOT EXISTS (SELECT 1 FROM tblPersonnelLoanDetail d2
                        WHERE d2.PersonnelId = l.PersonnelId AND d2.Loan = l.Loan AND d2.ReceiptDate = l.ReceiptDate);
END$$

-- ---- Times tables ----------------------------------------------------------------------------

CREATE PROCEDURE spPersonnelTimeTableSettingInsert(IN PersonnelId BIGINT, IN RunDate DATETIME, IN AdjustDate DATETIME,
    IN MonthlyWorkTimes NVARCHAR(10), IN DailyWorkTimes NVARCHAR(10), IN YearlyWorkMonths NVARCHAR(10),
    IN YearlyWorkDays NVARCHAR(10), IN YearlyWorkTimes NVARCHAR(10), IN YearlyWorkDeficitTimes NVARCHAR(10))
BEGIN
    INSERT INTO tblPersonnelTimeTableSetting (PersonnelId, RunDate, AdjustDate, MonthlyWorkTimes, DailyWorkTimes,
        YearlyWorkMonths, YearlyWorkDays, YearlyWorkTimes, YearlyWorkDeficitTimes)
    VALUES (PersonnelId, RunDate, AdjustDate, MonthlyWorkTimes, DailyWorkTimes, NULLIF(YearlyWorkMonths, ''),
        NULLIF(YearlyWorkDays, ''), YearlyWorkTimes, YearlyWorkDeficitTimes);
END$$

-- Criteria1, Criteria2: the person and RunDate of the row.
CREATE PROCEDURE spPersonnelTimeTableSettingUpdate(IN RunDate DATETIME, IN AdjustDate DATETIME,
    IN MonthlyWorkTimes NVARCHAR(10), IN DailyWorkTimes NVARCHAR(10), IN YearlyWorkMonths NVARCHAR(10),
    IN YearlyWorkDays NVARCHAR(10), IN YearlyWorkTimes NVARCHAR(10), IN YearlyWorkDeficitTimes NVARCHAR(10),
    IN Criteria1 BIGINT, IN Criteria2 DATETIME)
BEGIN
    UPDATE tblPersonnelTimeTableSetting t
       SET t.RunDate = RunDate, t.AdjustDate = AdjustDate, t.MonthlyWorkTimes = MonthlyWorkTimes,
           t.DailyWorkTimes = DailyWorkTimes, t.YearlyWorkMonths = NULLIF(YearlyWorkMonths, ''),
           t.YearlyWorkDays = NULLIF(YearlyWorkDays, ''), t.YearlyWorkTimes = YearlyWorkTimes,
           t.YearlyWorkDeficitTimes = YearlyWorkDeficitTimes
     WHERE t.PersonnelId = Criteria1 AND t.RunDate = Criteria2;
END$$

CREATE PROCEDURE spPersonnelTimeTableSettingDelete(IN Criteria1 BIGINT, IN Criteria2 DATETIME)
BEGIN
    DELETE t FROM tblPersonnelTimeTableSetting t WHERE t.PersonnelId = Criteria1 AND t.RunDate = Criteria2;
END$$

CREATE PROCEDURE spPersonnelTimeTableInsert(IN PersonnelId BIGINT, IN RunDate DATETIME, IN AdjustDate DATETIME,
    IN PayItem INT, IN Time NVARCHAR(9))
BEGIN
    INSERT INTO tblPersonnelTimeTable (PersonnelId, RunDate, AdjustDate, PayItem, Time)
    VALUES (PersonnelId, RunDate, IFNULL(AdjustDate, RunDate), PayItem, Time);
END$$

-- Criteria: the month (RunDate) of the person whose times are removed.
CREATE PROCEDURE spPersonnelTimeTableDelete(IN PersonnelId BIGINT, IN Criteria DATETIME)
BEGIN
    DELETE t FROM tblPersonnelTimeTable t WHERE t.PersonnelId = PersonnelId AND t.RunDate = Criteria;
END$$

-- ---- Imported times --------------------------------------------------------------------------

CREATE PROCEDURE spImportTimeTableTitleInsert(IN Id BIGINT, IN RunDate DATETIME, IN ColumnSeparator NVARCHAR(5),
    IN LineSeparator NVARCHAR(5), IN FilePath NVARCHAR(260))
BEGIN
    INSERT INTO tblImportTimeTableTitle (Id, RunDate, ColumnSeparator, LineSeparator, FilePath)
    VALUES (Id, RunDate, ColumnSeparator, LineSeparator, FilePath);
END$$

CREATE PROCEDURE spImportTimeTableTitleUpdate(IN RunDate DATETIME, IN ColumnSeparator NVARCHAR(5),
    IN LineSeparator NVARCHAR(5), IN FilePath NVARCHAR(260), IN Criteria BIGINT)
BEGIN
    UPDATE tblImportTimeTableTitle t
       SET t.RunDate = RunDate, t.ColumnSeparator = ColumnSeparator, t.LineSeparator = LineSeparator,
           t.FilePath = FilePath
     WHERE t.Id = Criteria;
END$$

CREATE PROCEDURE spImportTimeTableDetailInsert(IN Id BIGINT, IN SubId INT, IN Start NVARCHAR(10), IN Length NVARCHAR(10),
    IN Equal NVARCHAR(20), IN Format NVARCHAR(20))
BEGIN
    INSERT INTO tblImportTimeTableDetail (Id, SubId, Start, Length, Equal, Format)
    VALUES (Id, SubId, IFNULL(NULLIF(Start, ''), 0), IFNULL(NULLIF(Length, ''), 0), Equal, Format);
END$$

-- A line of an imported file: PersonnelId is the personnel number the file holds (a number that
-- names no one is skipped); the times go to that person's month as rows of import FilterId. A
-- person who already has that day's time of the item is refused as a duplicate (2627).
CREATE PROCEDURE spPersonnelImportTimeTableInsert(IN PersonnelId NVARCHAR(20), IN RunDate DATETIME,
    IN AdjustDate DATETIME, IN PayItem INT, IN Time NVARCHAR(9), IN FilterId BIGINT)
BEGIN
    INSERT INTO tblPersonnelTimeTable (PersonnelId, RunDate, AdjustDate, PayItem, Time, FilterId)
    SELECT p.Id, RunDate, IFNULL(AdjustDate, RunDate), PayItem, Time, FilterId
      FROM tblPersonnel p
     WHERE p.PersonnelNumber = TRIM(PersonnelId);
END$$

CREATE PROCEDURE spPersonnelImportTimeTableDelete(IN FilterId BIGINT)
BEGIN
    DELETE t FROM tblPersonnelTimeTable t WHERE t.FilterId = FilterId AND t.FilterId <> 0;
END$$

-- ---- Training --------------------------------------------------------------------------------

CREATE PROCEDURE spTrainingInsert(IN TrainingCourse NVARCHAR(20), IN Institute NVARCHAR(20),
    IN InstituteName NVARCHAR(100), IN InstituteAddress NVARCHAR(200), IN StartDate DATETIME, IN EndDate DATETIME,
    IN StartTime NVARCHAR(5), IN EndTime NVARCHAR(5), IN Teacher NVARCHAR(100), IN Diploma NVARCHAR(20),
    IN Tuition NVARCHAR(30), IN Contain NVARCHAR(1000), IN Comment NVARCHAR(1000))
BEGIN
    INSERT INTO tblTraining (TrainingCourse, Institute, InstituteName, InstituteAddress, StartDate, EndDate,
        StartTime, EndTime, Teacher, Diploma, Tuition, Contain, Comment)
    VALUES (TrainingCourse, NULLIF(Institute, ''), InstituteName, InstituteAddress, StartDate, EndDate, StartTime,
        EndTime, Teacher, NULLIF(Diploma, ''), IFNULL(NULLIF(Tuition, ''), 0), Contain, Comment);
END$$

CREATE PROCEDURE spTrainingUpdate(IN TrainingCourse NVARCHAR(20), IN Institute NVARCHAR(20),
    IN InstituteName NVARCHAR(100), IN InstituteAddress NVARCHAR(200), IN StartDate DATETIME, IN EndDate DATETIME,
    IN StartTime NVARCHAR(5), IN EndTime NVARCHAR(5), IN Teacher NVARCHAR(100), IN Diploma NVARCHAR(20),
    IN Tuition NVARCHAR(30), IN Contain NVARCHAR(1000), IN Comment NVARCHAR(1000), IN Criteria BIGINT)
BEGIN
    UPDATE tblTraining t
       SET t.TrainingCourse = TrainingCourse, t.Institute = NULLIF(Institute, ''), t.InstituteName = InstituteName,
           t.InstituteAddress = InstituteAddress, t.StartDate = StartDate, t.EndDate = EndDate,
           t.StartTime = StartTime, t.EndTime = EndTime, t.Teacher = Teacher, t.Diploma = NULLIF(Diploma, ''),
           t.Tuition = IFNULL(NULLIF(Tuition, ''), 0), t.Contain = Contain, t.Comment = Comment
     WHERE t.Id = Criteria;
END$$

CREATE PROCEDURE spTrainingNeedsInsert(IN Position INT, IN TrainingCourse INT)
BEGIN
    INSERT INTO tblTrainingNeeds (Position, TrainingCourse) VALUES (Position, TrainingCourse);
END$$

-- Criteria1, Criteria2: the position and course the row had.
CREATE PROCEDURE spTrainingNeedsUpdate(IN Position INT, IN TrainingCourse INT, IN Criteria1 INT, IN Criteria2 INT)
BEGIN
    UPDATE tblTrainingNeeds n SET n.Position = Position, n.TrainingCourse = TrainingCourse
     WHERE n.Position = Criteria1 AND n.TrainingCourse = Criteria2;
END$$

CREATE PROCEDURE spTrainingNeedsDelete(IN Criteria1 INT, IN Criteria2 INT)
BEGIN
    DELETE n FROM tblTrainingNeeds n WHERE n.Position = Criteria1 AND n.TrainingCourse = Criteria2;
END$$

CREATE PROCEDURE spPersonnelTrainingInsert(IN PersonnelId BIGINT, IN Training BIGINT, IN Evaluation NVARCHAR(200),
    IN Mark NVARCHAR(20), IN GraduationDate DATETIME, IN Tuition NVARCHAR(30), IN MissionValue NVARCHAR(30),
    IN TransportValue NVARCHAR(30), IN Report BOOLEAN)
BEGIN
    INSERT INTO tblPersonnelTraining (PersonnelId, Training, Evaluation, Mark, GraduationDate, Tuition, MissionValue,
        TransportValue, Report)
    VALUES (PersonnelId, Training, Evaluation, IFNULL(NULLIF(Mark, ''), 0), GraduationDate,
        IFNULL(NULLIF(Tuition, ''), 0), IFNULL(NULLIF(MissionValue, ''), 0), IFNULL(NULLIF(TransportValue, ''), 0),
        IFNULL(Report, 0));
END$$

-- Criteria1, Criteria2: the person and the held course of the row.
CREATE PROCEDURE spPersonnelTrainingUpdate(IN Training BIGINT, IN Evaluation NVARCHAR(200), IN Mark NVARCHAR(20),
    IN GraduationDate DATETIME, IN Tuition NVARCHAR(30), IN MissionValue NVARCHAR(30), IN TransportValue NVARCHAR(30),
    IN Report BOOLEAN, IN Criteria1 BIGINT, IN Criteria2 BIGINT)
BEGIN
    UPDATE tblPersonnelTraining pt
       SET pt.Training = Training, pt.Evaluation = Evaluation, pt.Mark = IFNULL(NULLIF(Mark, ''), 0),
           pt.GraduationDate = GraduationDate, pt.Tuition = IFNULL(NULLIF(Tuition, ''), 0),
           pt.MissionValue = IFNULL(NULLIF(MissionValue, ''), 0), pt.TransportValue = IFNULL(NULLIF(TransportValue, ''), 0),
           pt.Report = IFNULL(Report, 0)
     WHERE pt.PersonnelId = Criteria1 AND pt.Training = Criteria2;
END$$

CREATE PROCEDURE spPersonnelTrainingDelete(IN Criteria1 BIGINT, IN Criteria2 BIGINT)
BEGIN
    DELETE pt FROM tblPersonnelTraining pt WHERE pt.PersonnelId = Criteria1 AND pt.Training = Criteria2;
END$$

CREATE PROCEDURE spTrainingRequestInsert(IN Department NVARCHAR(20), IN PersonnelId BIGINT, IN TrainingCourse NVARCHAR(20),
    IN RequestDate DATETIME, IN RequestNumber NVARCHAR(20))
BEGIN
    INSERT INTO tblTrainingRequest (Department, RequestDate, TrainingCourse, PersonnelId, RequestNumber)
    VALUES (Department, DATE(RequestDate), TrainingCourse, PersonnelId, RequestNumber);
END$$

-- Criteria1..3: the department, date and course of the request whose rows are removed.
CREATE PROCEDURE spTrainingRequestDelete(IN Criteria1 NVARCHAR(20), IN Criteria2 DATETIME, IN Criteria3 NVARCHAR(20))
BEGIN
    DELETE r FROM tblTrainingRequest r
     WHERE r.Department = Criteria1 AND r.RequestDate = DATE(Criteria2) AND r.TrainingCourse = Criteria3;
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Group operations. A group is a title (tblGroupTitle) and its filter rows (tblGroupFilter, over
-- the fields of tblFilterFields), the objects of BaseInformationManagementBll.CGroup; each group
-- operation keys its own rows by the title's Id and writes one row per person its filter selects.
-- ---------------------------------------------------------------------------------------------

DELIMITER $$

-- The people (vwPersonnelTitle.Id) that the filter rows of group Id in FilterGroup select, left in
-- the temporary table tmpGroupFilterPersonnel (PersonnelId). The clause is the one BaseTools.Filter
-- .CreateWhere writes on the screens: each row's field, comparison and value between its
-- brackets, joined to the next row by its Operator (2: Or, otherwise And); Like and Not Like match
-- anywhere in the text, a date field (FieldType 3) compares as a date, a lookup (2, 8) as its id,
-- anything else as text. A row without a field, comparison or value is left out, and a group
-- without any row selects everyone.
CREATE PROCEDURE spGroupPersonnel(IN Id BIGINT, IN FilterGroup TINYINT UNSIGNED)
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
        'SELECT v.Id AS PersonnelId FROM vwPersonnelTitle v',
        IF(vWhere = '', '', CONCAT(' WHERE ', vWhere, REPEAT(')', vDepth))));
    PREPARE stmt FROM @spGroupPersonnelSql;
    EXECUTE stmt;
    DEALLOCATE PREPARE stmt;
END$$

-- ---- Group statements ------------------------------------------------------------------------

CREATE PROCEDURE spGroupStatementTitleInsert(IN Id BIGINT, IN Statement INT, IN Employment INT, IN Contract INT,
    IN EmploymentDate DATETIME, IN ContractEndDate DATETIME, IN Workshop INT, IN Department INT, IN Position INT,
    IN JobCategory INT, IN Job INT, IN `Group` NVARCHAR(20), IN Base NVARCHAR(20), IN ServiceYears NVARCHAR(20),
    IN TaxExemption INT, IN CostCenter INT, IN Project INT, IN PayPlace INT, IN BankBranch INT, IN BankAccount INT,
    IN PersonnelStatus INT, IN RunDate DATETIME, IN AdjustDate DATETIME)
BEGIN
    INSERT INTO tblGroupStatementTitle (Id, Statement, Employment, Contract, EmploymentDate, ContractEndDate, Workshop,
        Department, Position, JobCategory, Job, `Group`, Base, ServiceYears, TaxExemption, CostCenter, Project,
        PayPlace, BankBranch, BankAccount, PersonnelStatus, RunDate, AdjustDate)
    VALUES (Id, Statement, Employment, Contract, EmploymentDate, ContractEndDate, Workshop, Department, Position,
        JobCategory, Job, NULLIF(`Group`, ''), NULLIF(Base, ''), NULLIF(ServiceYears, ''), TaxExemption, CostCenter,
        Project, PayPlace, BankBranch, BankAccount, PersonnelStatus, RunDate, AdjustDate);
END$$

CREATE PROCEDURE spGroupStatementTitleUpdate(IN Statement INT, IN Employment INT, IN Contract INT,
    IN EmploymentDate DATETIME, IN ContractEndDate DATETIME, IN Workshop INT, IN Department INT, IN Position INT,
    IN JobCategory INT, IN Job INT, IN `Group` NVARCHAR(20), IN Base NVARCHAR(20), IN ServiceYears NVARCHAR(20),
    IN TaxExemption INT, IN CostCenter INT, IN Project INT, IN PayPlace INT, IN BankBranch INT, IN BankAccount INT,
    IN PersonnelStatus INT, IN RunDate DATETIME, IN AdjustDate DATETIME, IN Criteria BIGINT)
BEGIN
    UPDATE tblGroupStatementTitle g
       SET g.Statement = Statement, g.Employment = Employment, g.Contract = Contract, g.EmploymentDate = EmploymentDate,
           g.ContractEndDate = ContractEndDate, g.Workshop = Workshop, g.Department = Department, g.Position = Position,
           g.JobCategory = JobCategory, g.Job = Job, g.`Group` = NULLIF(`Group`, ''), g.Base = NULLIF(Base, ''),
           g.ServiceYears = NULLIF(ServiceYears, ''), g.TaxExemption = TaxExemption, g.CostCenter = CostCenter,
           g.Project = Project, g.PayPlace = PayPlace, g.BankBranch = BankBranch, g.BankAccount = BankAccount,
           g.PersonnelStatus = PersonnelStatus, g.RunDate = RunDate, g.AdjustDate = AdjustDate
     WHERE g.Id = Criteria;
END$$

-- Writes (again) the statements of group statement Id, one per person its filter selects: a field
-- the group leaves empty keeps the person's value of their latest earlier statement, and so do the
-- person's own fields (bank account and card, sickness, leaving date); the new statement starts
-- with that statement's pay-item values, which the group's items then change
-- (spGroupPersonnelStatementValuesInsert).
CREATE PROCEDURE spGroupPersonnelStatementInsert(IN FilterGroup TINYINT UNSIGNED, IN Id BIGINT,
    IN StatementNumber NVARCHAR(15), IN IssueDate DATETIME, IN StatementDescription NVARCHAR(50),
    IN Statement NVARCHAR(20), IN Employment INT, IN Contract INT, IN EmploymentDate DATETIME,
    IN ContractEndDate DATETIME, IN Workshop INT, IN Department INT, IN Position INT, IN JobCategory INT, IN Job INT,
    IN `Group` NVARCHAR(20), IN Base NVARCHAR(20), IN ServiceYears NVARCHAR(20), IN TaxExemption INT,
    IN CostCenter INT, IN Project INT, IN PayPlace INT, IN BankBranch INT, IN BankAccount INT, IN PersonnelStatus INT,
    IN RunDate DATETIME, IN AdjustDate DATETIME)
BEGIN
    DELETE v FROM tblPersonnelStatementValues v
      JOIN tblPersonnelStatement s ON s.Id = v.Id
     WHERE s.FilterId = Id AND Id <> 0;
    DELETE s FROM tblPersonnelStatement s WHERE s.FilterId = Id AND Id <> 0;

    CALL spGroupPersonnel(Id, FilterGroup);
    INSERT INTO tblPersonnelStatement (PersonnelId, StatementNumber, IssueDate, StatementDescription, Statement,
        Employment, Contract, EmploymentDate, ContractEndDate, Workshop, Department, Position, JobCategory, Job,
        `Group`, Base, ServiceYears, TaxExemption, CostCenter, Project, PayPlace, BankBranch, BankAccount,
        BankAccountNumber, BankCardNumber, PersonnelStatus, RunDate, AdjustDate, Sick, LeavingWorkDate, FilterId)
    SELECT g.PersonnelId, StatementNumber, IssueDate, StatementDescription,
           COALESCE(NULLIF(Statement, ''), p.Statement), COALESCE(Employment, p.Employment),
           COALESCE(Contract, p.Contract), COALESCE(EmploymentDate, p.EmploymentDate),
           COALESCE(ContractEndDate, p.ContractEndDate), COALESCE(Workshop, p.Workshop),
           COALESCE(Department, p.Department), COALESCE(Position, p.Position), COALESCE(JobCategory, p.JobCategory),
           COALESCE(Job, p.Job), COALESCE(NULLIF(`Group`, ''), p.`Group`), COALESCE(NULLIF(Base, ''), p.Base),
           COALESCE(NULLIF(ServiceYears, ''), p.ServiceYears), COALESCE(TaxExemption, p.TaxExemption),
           COALESCE(CostCenter, p.CostCenter), COALESCE(Project, p.Project), COALESCE(PayPlace, p.PayPlace),
           COALESCE(BankBranch, p.BankBranch), COALESCE(BankAccount, p.BankAccount), p.BankAccountNumber,
           p.BankCardNumber, COALESCE(PersonnelStatus, p.PersonnelStatus, 1), RunDate, AdjustDate, IFNULL(p.Sick, 0),
           p.LeavingWorkDate, Id
      FROM tmpGroupFilterPersonnel g
      LEFT JOIN tblPersonnelStatement p ON p.Id =
          (SELECT p2.Id FROM tblPersonnelStatement p2
            WHERE p2.PersonnelId = g.PersonnelId AND (RunDate IS NULL OR p2.RunDate <= RunDate)
            ORDER BY p2.RunDate DESC, p2.Id DESC LIMIT 1);
    DROP TEMPORARY TABLE tmpGroupFilterPersonnel;

    INSERT INTO tblPersonnelStatementValues (Id, PayItem, Value)
    SELECT s.Id, pv.PayItem, pv.Value
      FROM tblPersonnelStatement s
      JOIN tblPersonnelStatementValues pv ON pv.Id =
          (SELECT p2.Id FROM tblPersonnelStatement p2
            WHERE p2.PersonnelId = s.PersonnelId AND p2.FilterId <> s.FilterId
              AND (s.RunDate IS NULL OR p2.RunDate <= s.RunDate)
            ORDER BY p2.RunDate DESC, p2.Id DESC LIMIT 1)
     WHERE s.FilterId = Id AND Id <> 0;
END$$

CREATE PROCEDURE spGroupStatementDetailInsert(IN Id BIGINT, IN PayItem INT, IN Value NVARCHAR(30),
    IN AdditionPercent NVARCHAR(30), IN AdditionValue NVARCHAR(30))
BEGIN
    INSERT INTO tblGroupStatementDetail (Id, PayItem, Value, AdditionPercent, AdditionValue)
    VALUES (Id, PayItem, IFNULL(NULLIF(Value, ''), 0), IFNULL(NULLIF(AdditionPercent, ''), 0),
        IFNULL(NULLIF(AdditionValue, ''), 0));
END$$

-- Sets pay item PayItem on each statement of group statement Id: its amount (Value, or when Value
-- is 0 the amount the statement took over from the person's previous one) raised by
-- AdditionPercent percent, plus AdditionValue.
CREATE PROCEDURE spGroupPersonnelStatementValuesInsert(IN Id BIGINT, IN PayItem INT, IN Value NVARCHAR(30),
    IN AdditionPercent NVARCHAR(30), IN AdditionValue NVARCHAR(30))
BEGIN
    DECLARE vValue, vAddition DECIMAL(19,4);
    DECLARE vPercent DECIMAL(7,4);
    SET vValue = IFNULL(NULLIF(Value, ''), 0);
    SET vPercent = IFNULL(NULLIF(AdditionPercent, ''), 0);
    SET vAddition = IFNULL(NULLIF(AdditionValue, ''), 0);
    INSERT INTO tblPersonnelStatementValues (Id, PayItem, Value)
    SELECT s.Id, PayItem,
           ROUND(IF(vValue <> 0, vValue, IFNULL(o.Value, 0)) * (1 + vPercent / 100) + vAddition, 4)
      FROM tblPersonnelStatement s
      LEFT JOIN tblPersonnelStatementValues o ON o.Id = s.Id AND o.PayItem = PayItem
     WHERE s.FilterId = Id AND Id <> 0
    ON DUPLICATE KEY UPDATE Value = VALUES(Value);
END$$

-- Removes group statement Criteria: its people's statements and values, its items and title, and
-- the group with its filter rows.
CREATE PROCEDURE spGroupStatementDelete(IN Criteria BIGINT)
BEGIN
    DELETE v FROM tblPersonnelStatementValues v
      JOIN tblPersonnelStatement s ON s.Id = v.Id
     WHERE s.FilterId = Criteria AND Criteria <> 0;
    DELETE s FROM tblPersonnelStatement s WHERE s.FilterId = Criteria AND Criteria <> 0;
    DELETE d FROM tblGroupStatementDetail d WHERE d.Id = Criteria;
    DELETE g FROM tblGroupStatementTitle g WHERE g.Id = Criteria;
    DELETE f FROM tblGroupFilter f WHERE f.Id = Criteria;
    DELETE t FROM tblGroupTitle t WHERE t.Id = Criteria;
END$$

-- ---- Group insurance -------------------------------------------------------------------------

CREATE PROCEDURE spGroupInsuranceDetailInsert(IN Id BIGINT, IN RunDate DATETIME, IN Insurance NVARCHAR(20),
    IN Number NVARCHAR(20), IN InsuranceStatus NVARCHAR(20), IN MainInsurance BOOLEAN)
BEGIN
    INSERT INTO tblGroupInsuranceDetail (Id, RunDate, Insurance, Number, InsuranceStatus, MainInsurance)
    VALUES (Id, RunDate, Insurance, NULLIF(Number, ''), NULLIF(InsuranceStatus, ''), IFNULL(MainInsurance, 0));
END$$

CREATE PROCEDURE spGroupInsuranceDetailUpdate(IN RunDate DATETIME, IN Insurance NVARCHAR(20), IN Number NVARCHAR(20),
    IN InsuranceStatus NVARCHAR(20), IN Criteria BIGINT, IN MainInsurance BOOLEAN)
BEGIN
    UPDATE tblGroupInsuranceDetail g
       SET g.RunDate = RunDate, g.Insurance = Insurance, g.Number = NULLIF(Number, ''),
           g.InsuranceStatus = NULLIF(InsuranceStatus, ''), g.MainInsurance = IFNULL(MainInsurance, 0)
     WHERE g.Id = Criteria;
END$$

-- Gives each person the filter of group Id selects the insurance from RunDate on, under the
-- insurance number the person already has at that insurer; a person who already has a row of that
-- insurer and date is refused as a duplicate (2627).
CREATE PROCEDURE spGroupPersonnelInsuranceInsert(IN Id BIGINT, IN FilterGroup TINYINT UNSIGNED, IN RunDate DATETIME,
    IN Insurance NVARCHAR(20), IN Number NVARCHAR(20), IN InsuranceStatus NVARCHAR(20), IN MainInsurance BOOLEAN)
BEGIN
    CALL spGroupPersonnel(Id, FilterGroup);
    INSERT INTO tblPersonnelInsurance (PersonnelId, Insurance, RunDate, InsuranceNumber, Number, InsuranceStatus,
        MainInsurance, FilterId)
    SELECT g.PersonnelId, Insurance, RunDate,
           (SELECT i.InsuranceNumber FROM tblPersonnelInsurance i
             WHERE i.PersonnelId = g.PersonnelId AND i.Insurance = Insurance AND NULLIF(i.InsuranceNumber, '') IS NOT NULL
             ORDER BY i.RunDate DESC LIMIT 1),
           NULLIF(Number, ''), NULLIF(InsuranceStatus, ''), IFNULL(MainInsurance, 0), Id
      FROM tmpGroupFilterPersonnel g;
    DROP TEMPORARY TABLE tmpGroupFilterPersonnel;
END$$

CREATE PROCEDURE spGroupPersonnelInsuranceDelete(IN Criteria BIGINT)
BEGIN
    DELETE i FROM tblPersonnelInsurance i WHERE i.FilterId = Criteria AND Criteria <> 0;
END$$

-- Removes group insurance Criteria: its people's rows, its detail, and the group with its filter.
CREATE PROCEDURE spGroupInsuranceDelete(IN Criteria BIGINT)
BEGIN
    DELETE i FROM tblPersonnelInsurance i WHERE i.FilterId = Criteria AND Criteria <> 0;
    DELETE d FROM tblGroupInsuranceDetail d WHERE d.Id = Criteria;
    DELETE f FROM tblGroupFilter f WHERE f.Id = Criteria;
    DELETE t FROM tblGroupTitle t WHERE t.Id = Criteria;
END$$

-- ---- Group times-table settings ------------------------------------------------------------

CREATE PROCEDURE spGroupTimeTableSettingDetailInsert(IN Id BIGINT, IN RunDate DATETIME, IN AdjustDate DATETIME,
    IN MonthlyWorkTimes NVARCHAR(10), IN DailyWorkTimes NVARCHAR(10))
BEGIN
    INSERT INTO tblGroupTimeTableSettingDetail (Id, RunDate, AdjustDate, MonthlyWorkTimes, DailyWorkTimes)
    VALUES (Id, RunDate, AdjustDate, MonthlyWorkTimes, DailyWorkTimes);
END$$

CREATE PROCEDURE spGroupTimeTableSettingDetailUpdate(IN RunDate DATETIME, IN AdjustDate DATETIME,
    IN MonthlyWorkTimes NVARCHAR(10), IN DailyWorkTimes NVARCHAR(10), IN Criteria BIGINT)
BEGIN
    UPDATE tblGroupTimeTableSettingDetail g
       SET g.RunDate = RunDate, g.AdjustDate = AdjustDate, g.MonthlyWorkTimes = MonthlyWorkTimes,
           g.DailyWorkTimes = DailyWorkTimes
     WHERE g.Id = Criteria;
END$$

-- Writes (again) the settings of group FilterId for each person its filter selects; the yearly
-- figures are the person's latest earlier setting's. A person who already has a setting of that
-- month is refused as a duplicate (2627).
CREATE PROCEDURE spGroupPersonnelTimeTableSettingInsert(IN FilterId BIGINT, IN FilterGroup TINYINT UNSIGNED,
    IN RunDate DATETIME, IN AdjustDate DATETIME, IN MonthlyWorkTimes NVARCHAR(10), IN DailyWorkTimes NVARCHAR(10))
BEGIN
    DELETE t FROM tblPersonnelTimeTableSetting t WHERE t.FilterId = FilterId AND FilterId <> 0;
    CALL spGroupPersonnel(FilterId, FilterGroup);
    INSERT INTO tblPersonnelTimeTableSetting (PersonnelId, RunDate, AdjustDate, MonthlyWorkTimes, DailyWorkTimes,
        YearlyWorkMonths, YearlyWorkDays, YearlyWorkTimes, YearlyWorkDeficitTimes, FilterId)
    SELECT g.PersonnelId, RunDate, AdjustDate, MonthlyWorkTimes, DailyWorkTimes, p.YearlyWorkMonths, p.YearlyWorkDays,
           p.YearlyWorkTimes, p.YearlyWorkDeficitTimes, FilterId
      FROM tmpGroupFilterPersonnel g
      LEFT JOIN tblPersonnelTimeTableSetting p ON p.PersonnelId = g.PersonnelId
       AND p.RunDate = (SELECT MAX(p2.RunDate) FROM tblPersonnelTimeTableSetting p2
                         WHERE p2.PersonnelId = g.PersonnelId AND p2.RunDate < RunDate);
    DROP TEMPORARY TABLE tmpGroupFilterPersonnel;
END$$

-- Removes group setting Criteria: its people's settings, its detail, and the group with its filter.
CREATE PROCEDURE spGroupTimeTableSettingDelete(IN Criteria BIGINT)
BEGIN
    DELETE t FROM tblPersonnelTimeTableSetting t WHERE t.FilterId = Criteria AND Criteria <> 0;
    DELETE d FROM tblGroupTimeTableSettingDetail d WHERE d.Id = Criteria;
    DELETE f FROM tblGroupFilter f WHERE f.Id = Criteria;
    DELETE t FROM tblGroupTitle t WHERE t.Id = Criteria;
END$$

-- Removes import Criteria: the times it wrote, its layout, and its group title.
CREATE PROCEDURE spImportTimeTableDelete(IN Criteria BIGINT)
BEGIN
    DELETE t FROM tblPersonnelTimeTable t WHERE t.FilterId = Criteria AND Criteria <> 0;
    DELETE d FROM tblImportTimeTableDetail d WHERE d.Id = Criteria;
    DELETE i FROM tblImportTimeTableTitle i WHERE i.Id = Criteria;
    DELETE f FROM tblGroupFilter f WHERE f.Id = Criteria;
    DELETE t FROM tblGroupTitle t WHERE t.Id = Criteria;
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Groups (BaseInformationManagementBll.CGroup, CGroupTitle, CGroupFilter).
-- Also the report definitions of PersonnelManagement.frmReports (Reports.CReport).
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

-- The report settings of a report definition (BaseInformationManagementBll.Reports.CReport): a
-- group title (GroupType: the report's filter group) and its filter rows, and this row.
-- Orientation: 1 portrait, 2 landscape.
CREATE TABLE IF NOT EXISTS tblReportTitle (
    Id BIGINT NOT NULL PRIMARY KEY,
    ReportTitle NVARCHAR(100) NULL,
    Orientation TINYINT UNSIGNED NOT NULL DEFAULT 1,
    CONSTRAINT fkReportTitleGroupTitle FOREIGN KEY (Id) REFERENCES tblGroupTitle (Id) ON DELETE CASCADE
) COMMENT = 'عنوان گزارش‌ها';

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

CREATE OR REPLACE PROCEDURE spReportTitleInsert(IN Id BIGINT, IN ReportTitle NVARCHAR(100), IN Orientation TINYINT UNSIGNED)
BEGIN
    INSERT INTO tblReportTitle (Id, ReportTitle, Orientation) VALUES (Id, ReportTitle, IFNULL(Orientation, 1));
END$$

CREATE OR REPLACE PROCEDURE spReportTitleUpdate(IN ReportTitle NVARCHAR(100), IN Orientation TINYINT UNSIGNED, IN Criteria BIGINT)
BEGIN
    UPDATE tblReportTitle r SET r.ReportTitle = ReportTitle, r.Orientation = IFNULL(Orientation, 1) WHERE r.Id = Criteria;
END$$

-- Criteria: the report definition to remove; its report row and filter rows go with its title.
CREATE OR REPLACE PROCEDURE spReportDelete(IN Criteria BIGINT)
BEGIN
    DELETE t FROM tblGroupTitle t WHERE t.Id = Criteria;
END$$

DELIMITER ;


-- ---------------------------------------------------------------------------------------------
-- PersonnelManagement's reports (frmReports): each report of its tree reads one view (or table)
-- and offers the fields of its own filter group. BaseTools.Report selects the shown fields of the
-- view by their names (Field), under the conditions of the report's rows; a lookup field
-- (FieldType 2) holds an Id and is shown as the Description of its TableName. Each view carries
-- the person's number and name beside the rows of its area, with the lookups as their text.
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE VIEW vw_rptPersonnel AS
    SELECT p.Id, p.PersonnelNumber, p.Name, p.LastName, p.FatherName, p.IdentificationNumber, p.NationalNumber,
           p.BirthDate, bc.Description AS BirthPlace, p.BirthDepartment, ic.Description AS IssuePlace, p.IssueDate,
           x.Description AS Sex, r.Description AS Religion, n.Description AS Nationality, m.Description AS Marriage,
           p.MarriageDate, t.FarsiPersonnelStatus AS PersonnelStatus
      FROM tblPersonnel p
      JOIN vwPersonnelTitle t ON t.Id = p.Id
      LEFT JOIN dbGeneralData.tblCity bc ON bc.Id = p.BirthPlace
      LEFT JOIN dbGeneralData.tblCity ic ON ic.Id = p.IssuePlace
      LEFT JOIN dbGeneralData.tblSex x ON x.Id = p.Sex
      LEFT JOIN dbGeneralData.tblReligion r ON r.Id = p.Religion
      LEFT JOIN dbGeneralData.tblNationality n ON n.Id = p.Nationality
      LEFT JOIN dbGeneralData.tblMarriage m ON m.Id = p.Marriage;

CREATE OR REPLACE VIEW vw_rptPersonnelAdditional AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, hc.Description AS HairColor, ec.Description AS EyeColor,
           sc.Description AS SkinColor, ph.Description AS Physical, b.Description AS Bodily,
           CAST(a.Weight AS DECIMAL(5,2)) AS Weight, a.Tall,
           ml.Description AS Military, a.MilitaryPlace, a.MilitaryDuration, a.GuaranteeName, a.GuaranteeLastName,
           a.GuaranteeValue, a.PassPortNumber, a.DrivingCertificateNo, l.Description AS Language
      FROM tblPersonnelAdditional a
      JOIN tblPersonnel p ON p.Id = a.PersonnelId
      LEFT JOIN dbGeneralData.tblColor hc ON hc.Id = a.HairColor
      LEFT JOIN dbGeneralData.tblColor ec ON ec.Id = a.EyeColor
      LEFT JOIN dbGeneralData.tblColor sc ON sc.Id = a.SkinColor
      LEFT JOIN dbGeneralData.tblPhysical ph ON ph.Id = a.Physical
      LEFT JOIN dbGeneralData.tblBodily b ON b.Id = a.Bodily
      LEFT JOIN dbGeneralData.tblMilitary ml ON ml.Id = a.Military
      LEFT JOIN dbGeneralData.tblLanguage l ON l.Id = a.Language;

CREATE OR REPLACE VIEW vw_rptPersonnelAddress AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, h.Description AS Housing, a.Address, a.PostCode, a.HomePhone,
           a.WorkPhone, a.Fax, a.Mobile, a.E_Mail, a.WebPage
      FROM tblPersonnelAddress a
      JOIN tblPersonnel p ON p.Id = a.PersonnelId
      LEFT JOIN dbGeneralData.tblHousing h ON h.Id = a.Housing;

CREATE OR REPLACE VIEW vw_rptEducation AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, i.Description AS Institute, e.InstituteName,
           c.Description AS InstitutePlace, ce.Description AS Certificate, co.Description AS Course, e.StartDate,
           e.EndDate, e.Average, e.Assessment
      FROM tblPersonnelEducation e
      JOIN tblPersonnel p ON p.Id = e.PersonnelId
      LEFT JOIN dbGeneralData.tblInstitute i ON i.Id = e.Institute
      LEFT JOIN dbGeneralData.tblCity c ON c.Id = e.InstitutePlace
      LEFT JOIN dbGeneralData.tblCertificate ce ON ce.Id = e.Certificate
      LEFT JOIN dbGeneralData.tblCourse co ON co.Id = e.Course;

CREATE OR REPLACE VIEW vw_rptJobHistory AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, j.CompanyName, j.CompanyPhone, po.Description AS Position,
           em.Description AS Employment, j.StartDate, j.EndDate, j.DayOfHistory, j.DayOfInsurance, j.LeaveReason
      FROM tblPersonnelJobHistory j
      JOIN tblPersonnel p ON p.Id = j.PersonnelId
      LEFT JOIN dbGeneralData.tblPosition po ON po.Id = j.Position
      LEFT JOIN dbGeneralData.tblEmployment em ON em.Id = j.Employment;

CREATE OR REPLACE VIEW vw_rptRelation AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, rl.Description AS Relation, r.Name AS RelationName,
           r.LastName AS RelationLastName, r.NationalNumber AS RelationNationalNumber, r.BirthDate AS RelationBirthDate,
           x.Description AS RelationSex, r.Job AS RelationJob, r.Sponsor, r.Child
      FROM tblPersonnelRelation r
      JOIN tblPersonnel p ON p.Id = r.PersonnelId
      LEFT JOIN dbGeneralData.tblRelationship rl ON rl.Id = r.Relation
      LEFT JOIN dbGeneralData.tblSex x ON x.Id = r.Sex;

CREATE OR REPLACE VIEW vw_rptInterview AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, i.InterviewerName, i.InterviewerLastName, i.InterviewDate, i.Opinion
      FROM tblPersonnelInterview i
      JOIN tblPersonnel p ON p.Id = i.PersonnelId;

-- The employment statements (the template EmploymentStatement.mrt reads every column).
CREATE OR REPLACE VIEW vw_rptEmploymentStatement AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, p.FatherName, p.IdentificationNumber, p.NationalNumber,
           s.StatementNumber, s.IssueDate, s.StatementDescription, em.Description AS Employment, s.EmploymentDate,
           po.Description AS Position, jb.Description AS Job, s.RunDate, st.FarsiDescription AS PersonnelStatus
      FROM tblPersonnelStatement s
      JOIN tblPersonnel p ON p.Id = s.PersonnelId
      LEFT JOIN dbGeneralData.tblEmployment em ON em.Id = s.Employment
      LEFT JOIN dbGeneralData.tblPosition po ON po.Id = s.Position
      LEFT JOIN dbGeneralData.tblJob jb ON jb.Id = s.Job
      LEFT JOIN dbGeneralData.tblStatus st ON st.Id = s.PersonnelStatus;

CREATE OR REPLACE VIEW vw_rptInsurance AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, o.Description AS Insurance, i.RunDate, i.InsuranceNumber,
           i.Number, st.FarsiDescription AS InsuranceStatus, i.MainInsurance
      FROM tblPersonnelInsurance i
      JOIN tblPersonnel p ON p.Id = i.PersonnelId
      LEFT JOIN dbGeneralData.tblOrganizations o ON o.Id = i.Insurance
      LEFT JOIN dbGeneralData.tblStatus st ON st.Id = i.InsuranceStatus;

-- A loan with its pay item's latest text and the remainder after its latest payment.
CREATE OR REPLACE VIEW vw_rptLoan AS
    SELECT p.PersonnelNumber, p.Name, p.LastName,
           (SELECT pi.Description FROM dbGeneralData.tblPayItems pi WHERE pi.Id = l.Loan ORDER BY pi.RunDate DESC LIMIT 1) AS Loan,
           l.ReceiptDate, l.LoanAmount, l.LoanNumber,
           (SELECT d.LoanRemainder FROM tblPersonnelLoanDetail d WHERE d.PersonnelId = l.PersonnelId AND d.Loan = l.Loan
               AND d.ReceiptDate = l.ReceiptDate ORDER BY d.RunDate DESC LIMIT 1) AS LoanRemainder
      FROM tblPersonnelLoan l
      JOIN tblPersonnel p ON p.Id = l.PersonnelId;

-- The times of a month, with the daily work time of the person's latest setting up to that month
-- (the report of the times adds DailyWorkTimes to its fields).
CREATE OR REPLACE VIEW vw_rptTimeTable AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, t.RunDate, t.AdjustDate,
           (SELECT pi.Description FROM dbGeneralData.tblPayItems pi WHERE pi.Id = t.PayItem ORDER BY pi.RunDate DESC LIMIT 1) AS PayItem,
           t.Time,
           (SELECT s.DailyWorkTimes FROM tblPersonnelTimeTableSetting s WHERE s.PersonnelId = t.PersonnelId
               AND s.RunDate <= t.RunDate ORDER BY s.RunDate DESC LIMIT 1) AS DailyWorkTimes
      FROM tblPersonnelTimeTable t
      JOIN tblPersonnel p ON p.Id = t.PersonnelId;

CREATE OR REPLACE VIEW vw_rptTimeTableSetting AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, s.RunDate, s.AdjustDate, s.MonthlyWorkTimes, s.DailyWorkTimes,
           s.YearlyWorkMonths, s.YearlyWorkDays, s.YearlyWorkTimes, s.YearlyWorkDeficitTimes
      FROM tblPersonnelTimeTableSetting s
      JOIN tblPersonnel p ON p.Id = s.PersonnelId;

CREATE OR REPLACE VIEW vw_rptTraining AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, tc.Description AS TrainingCourse, t.InstituteName, t.StartDate,
           pt.Evaluation, pt.Mark, pt.GraduationDate, pt.Tuition, pt.MissionValue, pt.TransportValue
      FROM tblPersonnelTraining pt
      JOIN tblPersonnel p ON p.Id = pt.PersonnelId
      JOIN tblTraining t ON t.Id = pt.Training
      LEFT JOIN dbGeneralData.tblTrainingCourse tc ON tc.Id = t.TrainingCourse;

CREATE OR REPLACE VIEW vw_rptTrainingRequest AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, r.Department, r.RequestDate, r.RequestNumber,
           tc.Description AS TrainingCourse
      FROM tblTrainingRequest r
      JOIN tblPersonnel p ON p.Id = r.PersonnelId
      LEFT JOIN dbGeneralData.tblTrainingCourse tc ON tc.Id = r.TrainingCourse;

CREATE OR REPLACE VIEW vw_rptMedicalHistory AS
    SELECT p.PersonnelNumber, p.Name, p.LastName, mh.Description AS MedicalHistory, m.Comment
      FROM tblPersonnelMedicalHistory m
      JOIN tblPersonnel p ON p.Id = m.PersonnelId
      LEFT JOIN dbGeneralData.tblMedicalHistory mh ON mh.Id = m.MedicalHistory;

-- The fields of each report's filter group, columns of its view: 6 and 11 the personnel, 25 their
-- additional details, 24 addresses, 7 education, 8 job history, 9 relatives, 10 interviews, 27
-- employment statements, 12 insurance, 13 loans, 14 times, 15 time settings, 26 training needs
-- (tblTrainingNeeds), 18 training courses (tblTraining), 19 the people's training, 20 training
-- requests, 23 medical history. FieldType: 1 text, 3 date, 4 number, 2 lookup of TableName.
INSERT IGNORE INTO tblFilterFields (FilterGroup, Id, Field, Description, FarsiDescription, FieldType, TableName, HasFarsiField) VALUES
    (6, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (6, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (6, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (6, 4, 'FatherName', 'Father Name', 'نام پدر', 1, NULL, FALSE),
    (6, 5, 'IdentificationNumber', 'Identification Number', 'شماره شناسنامه', 1, NULL, FALSE),
    (6, 6, 'NationalNumber', 'National Number', 'کد ملی', 1, NULL, FALSE),
    (6, 7, 'BirthDate', 'Birth Date', 'تاریخ تولد', 3, NULL, FALSE),
    (6, 8, 'BirthPlace', 'Birth Place', 'محل تولد', 1, NULL, FALSE),
    (6, 9, 'IssuePlace', 'Issue Place', 'محل صدور', 1, NULL, FALSE),
    (6, 10, 'Sex', 'Sex', 'جنسیت', 1, NULL, FALSE),
    (6, 11, 'Religion', 'Religion', 'دین', 1, NULL, FALSE),
    (6, 12, 'Nationality', 'Nationality', 'ملیت', 1, NULL, FALSE),
    (6, 13, 'Marriage', 'Marriage', 'وضعیت تاهل', 1, NULL, FALSE),
    (6, 14, 'PersonnelStatus', 'Personnel Status', 'وضعیت پرسنل', 1, NULL, FALSE),
    (11, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (11, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (11, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (11, 4, 'NationalNumber', 'National Number', 'کد ملی', 1, NULL, FALSE),
    (11, 5, 'PersonnelStatus', 'Personnel Status', 'وضعیت پرسنل', 1, NULL, FALSE),
    (25, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (25, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (25, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (25, 4, 'HairColor', 'Hair Color', 'رنگ مو', 1, NULL, FALSE),
    (25, 5, 'EyeColor', 'Eye Color', 'رنگ چشم', 1, NULL, FALSE),
    (25, 6, 'Weight', 'Weight', 'وزن', 4, NULL, FALSE),
    (25, 7, 'Tall', 'Tall', 'قد', 4, NULL, FALSE),
    (25, 8, 'Military', 'Military', 'وضعیت نظام وظیفه', 1, NULL, FALSE),
    (25, 9, 'GuaranteeName', 'Guarantee Name', 'نام ضامن', 1, NULL, FALSE),
    (25, 10, 'GuaranteeValue', 'Guarantee Value', 'مبلغ ضمانت', 4, NULL, FALSE),
    (25, 11, 'PassPortNumber', 'PassPort Number', 'شماره گذرنامه', 1, NULL, FALSE),
    (25, 12, 'Language', 'Language', 'زبان', 1, NULL, FALSE),
    (24, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (24, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (24, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (24, 4, 'Housing', 'Housing', 'وضعیت مسکن', 1, NULL, FALSE),
    (24, 5, 'Address', 'Address', 'نشانی', 1, NULL, FALSE),
    (24, 6, 'PostCode', 'Post Code', 'کد پستی', 1, NULL, FALSE),
    (24, 7, 'HomePhone', 'Home Phone', 'تلفن منزل', 1, NULL, FALSE),
    (24, 8, 'Mobile', 'Mobile', 'تلفن همراه', 1, NULL, FALSE),
    (24, 9, 'E_Mail', 'E-Mail', 'پست الکترونیکی', 1, NULL, FALSE),
    (7, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (7, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (7, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (7, 4, 'Institute', 'Institute', 'موسسه', 1, NULL, FALSE),
    (7, 5, 'Certificate', 'Certificate', 'مدرک', 1, NULL, FALSE),
    (7, 6, 'Course', 'Course', 'رشته', 1, NULL, FALSE),
    (7, 7, 'EndDate', 'End Date', 'تاریخ پایان', 3, NULL, FALSE),
    (7, 8, 'Average', 'Average', 'معدل', 4, NULL, FALSE),
    (8, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (8, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (8, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (8, 4, 'CompanyName', 'Company Name', 'نام شرکت', 1, NULL, FALSE),
    (8, 5, 'Position', 'Position', 'سمت', 1, NULL, FALSE),
    (8, 6, 'Employment', 'Employment', 'نوع استخدام', 1, NULL, FALSE),
    (8, 7, 'StartDate', 'Start Date', 'تاریخ شروع', 3, NULL, FALSE),
    (8, 8, 'EndDate', 'End Date', 'تاریخ پایان', 3, NULL, FALSE),
    (8, 9, 'DayOfHistory', 'Day Of History', 'روز سابقه', 4, NULL, FALSE),
    (8, 10, 'DayOfInsurance', 'Day Of Insurance', 'روز بیمه', 4, NULL, FALSE),
    (9, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (9, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (9, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (9, 4, 'Relation', 'Relation', 'نسبت', 1, NULL, FALSE),
    (9, 5, 'RelationName', 'Relative''s Name', 'نام بستگان', 1, NULL, FALSE),
    (9, 6, 'RelationLastName', 'Relative''s Last Name', 'نام خانوادگی بستگان', 1, NULL, FALSE),
    (9, 7, 'RelationBirthDate', 'Relative''s Birth Date', 'تاریخ تولد بستگان', 3, NULL, FALSE),
    (9, 8, 'RelationJob', 'Relative''s Job', 'شغل بستگان', 1, NULL, FALSE),
    (10, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (10, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (10, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (10, 4, 'InterviewerName', 'Interviewer Name', 'نام مصاحبه‌گر', 1, NULL, FALSE),
    (10, 5, 'InterviewerLastName', 'Interviewer Last Name', 'نام خانوادگی مصاحبه‌گر', 1, NULL, FALSE),
    (10, 6, 'InterviewDate', 'Interview Date', 'تاریخ مصاحبه', 3, NULL, FALSE),
    (10, 7, 'Opinion', 'Opinion', 'نظر', 1, NULL, FALSE),
    (27, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (27, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (27, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (27, 4, 'StatementNumber', 'Statement Number', 'شماره حکم', 1, NULL, FALSE),
    (27, 5, 'RunDate', 'Run Date', 'تاریخ اجرا', 3, NULL, FALSE),
    (12, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (12, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (12, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (12, 4, 'Insurance', 'Insurance', 'بیمه', 1, NULL, FALSE),
    (12, 5, 'RunDate', 'Run Date', 'تاریخ اجرا', 3, NULL, FALSE),
    (12, 6, 'InsuranceNumber', 'Insurance Number', 'شماره بیمه', 1, NULL, FALSE),
    (12, 7, 'Number', 'Number', 'تعداد', 4, NULL, FALSE),
    (12, 8, 'InsuranceStatus', 'Insurance Status', 'وضعیت بیمه', 1, NULL, FALSE),
    (13, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (13, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (13, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (13, 4, 'Loan', 'Loan', 'وام', 1, NULL, FALSE),
    (13, 5, 'ReceiptDate', 'Receipt Date', 'تاریخ دریافت', 3, NULL, FALSE),
    (13, 6, 'LoanAmount', 'Loan Amount', 'مبلغ وام', 4, NULL, FALSE),
    (13, 7, 'LoanRemainder', 'Loan Remainder', 'مانده وام', 4, NULL, FALSE),
    (14, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (14, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (14, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (14, 4, 'RunDate', 'Run Date', 'تاریخ اجرا', 3, NULL, FALSE),
    (14, 5, 'PayItem', 'Time Item', 'عامل کارکرد', 1, NULL, FALSE),
    (14, 6, 'Time', 'Time', 'زمان', 1, NULL, FALSE),
    (15, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (15, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (15, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (15, 4, 'RunDate', 'Run Date', 'تاریخ اجرا', 3, NULL, FALSE),
    (15, 5, 'MonthlyWorkTimes', 'Monthly Work Times', 'ساعت کار ماهانه', 1, NULL, FALSE),
    (15, 6, 'DailyWorkTimes', 'Daily Work Times', 'ساعت کار روزانه', 1, NULL, FALSE),
    (26, 1, 'Position', 'Position', 'سمت', 2, 'dbGeneralData.dbo.tblPosition', FALSE),
    (26, 2, 'TrainingCourse', 'Training Course', 'دوره آموزشی', 2, 'dbGeneralData.dbo.tblTrainingCourse', FALSE),
    (18, 1, 'TrainingCourse', 'Training Course', 'دوره آموزشی', 2, 'dbGeneralData.dbo.tblTrainingCourse', FALSE),
    (18, 2, 'Institute', 'Institute', 'موسسه', 2, 'dbGeneralData.dbo.tblInstitute', FALSE),
    (18, 3, 'InstituteName', 'Institute Name', 'نام موسسه', 1, NULL, FALSE),
    (18, 4, 'StartDate', 'Start Date', 'تاریخ شروع', 3, NULL, FALSE),
    (18, 5, 'EndDate', 'End Date', 'تاریخ پایان', 3, NULL, FALSE),
    (18, 6, 'Teacher', 'Teacher', 'مدرس', 1, NULL, FALSE),
    (18, 7, 'Tuition', 'Tuition', 'شهریه', 4, NULL, FALSE),
    (19, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (19, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (19, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (19, 4, 'TrainingCourse', 'Training Course', 'دوره آموزشی', 1, NULL, FALSE),
    (19, 5, 'Evaluation', 'Evaluation', 'ارزیابی', 1, NULL, FALSE),
    (19, 6, 'Mark', 'Mark', 'نمره', 4, NULL, FALSE),
    (19, 7, 'Tuition', 'Tuition', 'شهریه', 4, NULL, FALSE),
    (20, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (20, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (20, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (20, 4, 'RequestDate', 'Request Date', 'تاریخ درخواست', 3, NULL, FALSE),
    (20, 5, 'TrainingCourse', 'Training Course', 'دوره آموزشی', 1, NULL, FALSE),
    (23, 1, 'PersonnelNumber', 'Personnel Number', 'شماره پرسنلی', 4, NULL, FALSE),
    (23, 2, 'Name', 'Name', 'نام', 1, NULL, FALSE),
    (23, 3, 'LastName', 'Last Name', 'نام خانوادگی', 1, NULL, FALSE),
    (23, 4, 'MedicalHistory', 'Medical History', 'سابقه پزشکی', 1, NULL, FALSE),
    (23, 5, 'Comment', 'Comment', 'توضیحات', 1, NULL, FALSE);
