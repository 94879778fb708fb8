-- Stand-in for the second pharmacy database (another program's: its prescriptions, patients and drugs),
-- read by the sale screen when Pos_OtherSetting.UseFillwareDB is 1. Only the columns the program reads,
-- with a few sample rows.
CREATE TABLE Patient (
    PatientID int primary key,
    FirstName varchar(50) null,
    LastName varchar(50) null
)
GO
CREATE TABLE DrugRoot (
    DIN varchar(20) primary key,
    BrandName varchar(100) null
)
GO
CREATE TABLE rx (
    RxNumber varchar(20) primary key,
    PatientID int null,
    DIN varchar(20) null,
    CustPrice decimal(18,2) null
)
GO
INSERT INTO Patient (PatientID, FirstName, LastName) VALUES (501, 'Mary', 'Jones'), (502, 'Peter', 'Brown')
GO
INSERT INTO DrugRoot (DIN, BrandName) VALUES ('00012345', 'Amoxil 500mg'), ('00067890', 'Lipitor 20mg')
GO
INSERT INTO rx (RxNumber, PatientID, DIN, CustPrice) VALUES ('0001001', 501, '00012345', 12.50), ('0001002', 502, '00067890', 30.00)
GO
