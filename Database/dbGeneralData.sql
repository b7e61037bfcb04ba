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
