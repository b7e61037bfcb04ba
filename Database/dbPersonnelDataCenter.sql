-- dbPersonnelDataCenter: the data center's copy of the personnel (PersonnelManagementBll's
-- PersonnelDataCenter writes it through PersonnelManagementDatabase.ConnectionStringForDataCenter
-- when the program's config names one): each person under the Id of the local dbPersonnel row.

CREATE TABLE tblPersonnel (
    PersonnelId BIGINT NOT NULL PRIMARY KEY,
    PersonnelNumber BIGINT NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    LastName NVARCHAR(50) NOT NULL,
    IdentificationNumber NVARCHAR(15) NULL,
    FatherName NVARCHAR(50) NULL
) COMMENT = 'پرسنل';

DELIMITER $$

-- Writes the person again when the copy already has that Id.
CREATE PROCEDURE pr_InsertPersonnel(IN PersonnelId BIGINT, IN PersonnelNumber BIGINT, IN Name NVARCHAR(50),
    IN LastName NVARCHAR(50), IN IdentificationNumber NVARCHAR(15), IN FatherName NVARCHAR(50))
BEGIN
    REPLACE INTO tblPersonnel (PersonnelId, PersonnelNumber, Name, LastName, IdentificationNumber, FatherName)
    VALUES (PersonnelId, PersonnelNumber, Name, LastName, IdentificationNumber, FatherName);
END$$

CREATE PROCEDURE pr_UpdatePersonnel(IN PersonnelNumber BIGINT, IN Name NVARCHAR(50), IN LastName NVARCHAR(50),
    IN IdentificationNumber NVARCHAR(15), IN FatherName NVARCHAR(50), IN PersonnelId BIGINT)
BEGIN
    UPDATE tblPersonnel p
       SET p.PersonnelNumber = PersonnelNumber, p.Name = Name, p.LastName = LastName,
           p.IdentificationNumber = IdentificationNumber, p.FatherName = FatherName
     WHERE p.PersonnelId = PersonnelId;
END$$

CREATE PROCEDURE pr_DeletePersonnel(IN PersonnelId BIGINT)
BEGIN
    DELETE p FROM tblPersonnel p WHERE p.PersonnelId = PersonnelId;
END$$

DELIMITER ;
