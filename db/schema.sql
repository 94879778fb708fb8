-- SQL Server schema and first-start seed rows of the DrateFen main database (T-SQL; batches end with GO).
CREATE TABLE rx_user (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    UserID nvarchar(50) NULL,
    UserName nvarchar(50) NULL,
    Pass nvarchar(128) NULL,
    AdminPass nvarchar(128) NULL,
    FirstName nvarchar(50) NULL,
    LastName nvarchar(50) NULL,
    Rph_Initials nvarchar(20) NULL,
    UserType int NULL,
    AccessCode nvarchar(20) NULL,
    Address nvarchar(250) NULL,
    City nvarchar(50) NULL,
    State int NULL,
    Zip nvarchar(20) NULL,
    Phone nvarchar(20) NULL,
    Fax nvarchar(20) NULL,
    EmailID nvarchar(100) NULL,
    State_license nvarchar(50) NULL,
    Social_Security nvarchar(20) NULL,
    PCChargeUserID int NULL,
    Status int NULL DEFAULT 1,
    CreatedBy int NULL,
    CreatedDate datetime NULL DEFAULT getdate(),
    ModifiedDate datetime NULL
)
GO
CREATE TABLE rx_pharmacy (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    EzMarFacilityID nvarchar(50) NULL,
    Name nvarchar(100) NULL,
    NickName nvarchar(50) NULL,
    Address nvarchar(250) NULL,
    City nvarchar(50) NULL,
    State int NULL,
    Zip nvarchar(20) NULL,
    Phone nvarchar(20) NULL,
    Fax nvarchar(20) NULL,
    EmailId nvarchar(100) NULL,
    DEA nvarchar(20) NULL,
    NCPDP nvarchar(20) NULL,
    NPI nvarchar(20) NULL,
    State_License_DPS nvarchar(50) NULL,
    Medicaid_Pin nvarchar(50) NULL,
    Medicaid_Provider nvarchar(50) NULL,
    Next_Ny_Medicaid_Invoice nvarchar(50) NULL,
    Ny_Magnetic_Serial nvarchar(50) NULL,
    Ny_Magnetic_Supplier nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    ServiceType int NULL,
    SoftwareVendorID nvarchar(50) NULL,
    IsAcceptsAssignment int NULL,
    IsSurescript int NULL,
    StoreNumber nvarchar(20) NULL,
    SpecialityID nvarchar(50) NULL,
    SS_ActiveStartTime datetime NULL,
    SS_ActiveEndTime datetime NULL,
    SS_ServiceLevel nvarchar(50) NULL,
    Last_Price_Update datetime NULL,
    IsLockAdvrx int NULL DEFAULT 0,
    LicenceKey nvarchar(200) NULL,
    licencecreateddate datetime NULL,
    licenceexpirydate datetime NULL,
    LicenseRequired int NULL,
    Status int NULL DEFAULT 1,
    CreatedDate datetime NULL DEFAULT getdate(),
    ModifiedDate datetime NULL
)
GO
CREATE TABLE Rx_Master (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    Code nvarchar(50) NULL,
    Description nvarchar(200) NULL,
    Type nvarchar(50) NULL,
    SortColumn1 int NULL,
    Status int NULL DEFAULT 1
)
GO
CREATE TABLE SS_master (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    Code nvarchar(50) NULL,
    Description nvarchar(200) NULL,
    Type nvarchar(50) NULL,
    Status int NULL DEFAULT 1
)
GO
CREATE TABLE RX_Printing (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    PrintingID int NULL,
    DefaultPrinter nvarchar(200) NULL,
    RxLabelPrinter nvarchar(200) NULL,
    POSPrinter nvarchar(200) NULL,
    RxMARPrinter nvarchar(200) NULL,
    FaxMachine nvarchar(200) NULL,
    IsMsgPrint bit NULL,
    DefaultPrinterTray nvarchar(100) NULL,
    LabelPrinterTray nvarchar(100) NULL,
    MarPrinterTray nvarchar(100) NULL,
    RegRecPrintNo nvarchar(10) NULL,
    CCRecPrintNo nvarchar(10) NULL,
    ChgRecPrintNo nvarchar(10) NULL,
    ChargeAccCCRecprint nvarchar(10) NULL,
    ChargeAccPayRecPrint nvarchar(10) NULL,
    Status int NULL DEFAULT 1,
    CreatedDate datetime NULL DEFAULT getdate(),
    ModifiedDate datetime NULL
)
GO
CREATE TABLE RX_PhrmRxProsessing (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    DisplayPollMessage nvarchar(200) NULL,
    LineDisplayPort nvarchar(20) NULL,
    ScanRxPath nvarchar(500) NULL,
    BarCodeRxPath nvarchar(500) NULL,
    DrugImagePath nvarchar(500) NULL,
    DataBaseBackupPath nvarchar(500) NULL,
    Theme int NULL,
    Status int NULL DEFAULT 1
)
GO
CREATE TABLE RX_Miscellaneous (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    PatRemarkRx int NULL DEFAULT 0,
    PatRemarkPOS int NULL DEFAULT 0,
    EmailFrom nvarchar(200) NULL,
    EmailPassword nvarchar(200) NULL,
    SMTPServer nvarchar(200) NULL,
    SMTPPort nvarchar(10) NULL,
    EnableSSL bit NULL DEFAULT 0,
    BCCTO nvarchar(500) NULL,
    CCTO nvarchar(500) NULL,
    IsSigPadDisplay int NULL DEFAULT 0,
    IsCCSigPadDisplay int NULL DEFAULT 0,
    IsDebitSigPadDisplay int NULL DEFAULT 0,
    Apply_Verification_Queue int NULL DEFAULT 0,
    IsSmsFacility bit NULL DEFAULT 0,
    SMSUserID nvarchar(100) NULL,
    Password nvarchar(100) NULL,
    MsgType nvarchar(50) NULL,
    SMSURL nvarchar(500) NULL,
    StampToSend nvarchar(50) NULL,
    CompuntDrugModCodeURL nvarchar(500) NULL,
    Status int NULL DEFAULT 1
)
GO
CREATE TABLE Pos_OtherSetting (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    UseFillwareDB int NULL DEFAULT 0,
    DifferentPatient int NULL DEFAULT 0,
    IsPatChargeAccAmtOnBill int NULL DEFAULT 0,
    DiscountAllowed nvarchar(20) NULL,
    IsConsiderDisc int NULL DEFAULT 0,
    IsOtcPriceUpdate int NULL DEFAULT 0,
    IsManageInv int NULL DEFAULT 0,
    EODMessageNo nvarchar(200) NULL,
    LockAfterMin nvarchar(10) NULL
)
GO
CREATE TABLE Theme (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Theme nvarchar(50) NULL,
    Backgroundcolor nvarchar(50) NULL,
    HeaderColor nvarchar(50) NULL,
    MainMenuForeColor nvarchar(50) NULL,
    ButtonBgImageLayout int NULL,
    ButtonFontSize nvarchar(10) NULL,
    ButtonFont nvarchar(50) NULL,
    ButtonForeColor nvarchar(50) NULL,
    ButtonHeight nvarchar(10) NULL,
    ButtonWidth nvarchar(10) NULL,
    MDIBackColor nvarchar(50) NULL,
    DisabledButtonFont nvarchar(50) NULL,
    DisabledButtonForeColor nvarchar(50) NULL,
    DisabledFontsize nvarchar(10) NULL,
    SelectedButtonFont nvarchar(50) NULL,
    SelectedButtonForeColor nvarchar(50) NULL,
    SelectedButtonFontsize nvarchar(10) NULL,
    GridRowColor nvarchar(50) NULL,
    GridAlternateRowColor nvarchar(50) NULL,
    GridSelectedRowColor nvarchar(50) NULL
)
GO
CREATE TABLE RX_ApplicationModule (
    RecordId int IDENTITY(1,1) PRIMARY KEY,
    GroupModule nvarchar(100) NULL,
    ModuleName nvarchar(50) NULL,
    ApplicationId nvarchar(50) NULL,
    IsActive bit NULL DEFAULT 1
)
GO
CREATE TABLE UserRights (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    UserId int NULL,
    AppId int NULL,
    FullAccess int NULL DEFAULT 0,
    ReadOnly int NULL DEFAULT 0
)
GO
CREATE TABLE POS_CashLedger (
    RecordID bigint IDENTITY(1,1) PRIMARY KEY,
    Description int NULL,
    BillNo bigint NULL,
    RefID bigint NULL,
    ItemNo nvarchar(500) NULL,
    BatchDesc nvarchar(100) NULL,
    Debit money NULL,
    Credit money NULL,
    Discount money NULL,
    PaymentModeDesc nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    RphID bigint NULL,
    DailyBatchOpenDate datetime NULL,
    DailyBatchClosedDate datetime NULL,
    IsDailyBatchClosed int NULL DEFAULT 0,
    CreatedBy bigint NULL,
    CreatedDate datetime NULL DEFAULT getdate(),
    ModifiedDate datetime NULL
)
GO
CREATE TABLE PCChargeUser (
    PCID int IDENTITY(1,1) PRIMARY KEY,
    UserName nvarchar(50) NULL,
    CashierName nvarchar(50) NULL,
    CashierPassword nvarchar(200) NULL,
    CreditCardProcessorID nvarchar(50) NULL,
    CCMerchantAccountNo nvarchar(50) NULL,
    DebitCardProcessorID nvarchar(50) NULL,
    DCMerchantAccountNo nvarchar(50) NULL,
    IP bit NULL DEFAULT 1,
    IPAddress nvarchar(50) NULL,
    Port nvarchar(10) NULL,
    EnableSSL bit NULL DEFAULT 0,
    SSLPort nvarchar(10) NULL,
    Certificate nvarchar(200) NULL,
    Location nvarchar(200) NULL,
    Issuer nvarchar(200) NULL,
    SerialNumber nvarchar(100) NULL,
    IsFileTransfer bit NULL DEFAULT 0,
    PathToPCcharge nvarchar(500) NULL,
    TimeOutAuth nvarchar(10) NULL,
    TimeOutSettlement nvarchar(10) NULL,
    LastValidDate nvarchar(20) NULL,
    PcChargeVersion nvarchar(20) NULL,
    Status int NULL DEFAULT 1,
    CreatedDate datetime NULL DEFAULT getdate()
)
GO
SET IDENTITY_INSERT RX_ApplicationModule ON
GO
INSERT INTO RX_ApplicationModule (RecordId, GroupModule, ModuleName, ApplicationId, IsActive) VALUES
(12, 'Drug', 'POS1', 'POS', 1),
(14, 'Pharmacy Settings', 'POS1', 'POS', 1),
(26, 'Vendor Master', 'POS1', 'POS', 1),
(35, 'User Settings', 'POS1', 'POS', 1),
(36, 'User Rights', 'POS1', 'POS', 1),
(45, 'Department Settings', 'POS1', 'POS', 1),
(170, 'Regular Inventory Management', 'POS1', 'POS', 1),
(171, 'Inventory Update', 'POS1', 'POS', 1),
(172, 'Return Inventory', 'POS1', 'POS', 1),
(174, 'Charge Account Group Payment', 'POS1', 'POS', 1),
(192, 'One Click Item', 'POS1', 'POS', 1),
(248, 'Misc and Printer Settings', 'POS1', 'POS', 1),
(267, 'Change Password', 'POS1', 'POS', 1),
(268, 'Audit', 'POS1', 'POS', 1),
(29, 'Reorder Inventory Report', 'POS2', 'POS', 1),
(50, 'Picked Up Report', 'POS2', 'POS', 1),
(51, 'Non-Picked Up Report', 'POS2', 'POS', 1),
(239, 'Returned Rx and Nursing Home Reports', 'POS2', 'POS', 1),
(271, 'Sale Tax Report', 'POS2', 'POS', 1),
(272, 'End of Day', 'POS2', 'POS', 1),
(274, 'Daily Batch Report', 'POS2', 'POS', 1),
(200, 'PC Charge Settings', 'PCCharge', 'POS', 1),
(202, 'PC Charge Transaction Inquiry', 'PCCharge', 'POS', 1)
GO
SET IDENTITY_INSERT RX_ApplicationModule OFF
GO
INSERT INTO Rx_Master (Code, Description, Type, SortColumn1, Status) VALUES
('AL', 'Alabama', 'USState', 1, 1),
('AK', 'Alaska', 'USState', 2, 1),
('AZ', 'Arizona', 'USState', 3, 1),
('AR', 'Arkansas', 'USState', 4, 1),
('CA', 'California', 'USState', 5, 1),
('CO', 'Colorado', 'USState', 6, 1),
('CT', 'Connecticut', 'USState', 7, 1),
('DE', 'Delaware', 'USState', 8, 1),
('DC', 'District of Columbia', 'USState', 9, 1),
('FL', 'Florida', 'USState', 10, 1),
('GA', 'Georgia', 'USState', 11, 1),
('HI', 'Hawaii', 'USState', 12, 1),
('ID', 'Idaho', 'USState', 13, 1),
('IL', 'Illinois', 'USState', 14, 1),
('IN', 'Indiana', 'USState', 15, 1),
('IA', 'Iowa', 'USState', 16, 1),
('KS', 'Kansas', 'USState', 17, 1),
('KY', 'Kentucky', 'USState', 18, 1),
('LA', 'Louisiana', 'USState', 19, 1),
('ME', 'Maine', 'USState', 20, 1),
('MD', 'Maryland', 'USState', 21, 1),
('MA', 'Massachusetts', 'USState', 22, 1),
('MI', 'Michigan', 'USState', 23, 1),
('MN', 'Minnesota', 'USState', 24, 1),
('MS', 'Mississippi', 'USState', 25, 1),
('MO', 'Missouri', 'USState', 26, 1),
('MT', 'Montana', 'USState', 27, 1),
('NE', 'Nebraska', 'USState', 28, 1),
('NV', 'Nevada', 'USState', 29, 1),
('NH', 'New Hampshire', 'USState', 30, 1),
('NJ', 'New Jersey', 'USState', 31, 1),
('NM', 'New Mexico', 'USState', 32, 1),
('NY', 'New York', 'USState', 33, 1),
('NC', 'North Carolina', 'USState', 34, 1),
('ND', 'North Dakota', 'USState', 35, 1),
('OH', 'Ohio', 'USState', 36, 1),
('OK', 'Oklahoma', 'USState', 37, 1),
('OR', 'Oregon', 'USState', 38, 1),
('PA', 'Pennsylvania', 'USState', 39, 1),
('RI', 'Rhode Island', 'USState', 40, 1),
('SC', 'South Carolina', 'USState', 41, 1),
('SD', 'South Dakota', 'USState', 42, 1),
('TN', 'Tennessee', 'USState', 43, 1),
('TX', 'Texas', 'USState', 44, 1),
('UT', 'Utah', 'USState', 45, 1),
('VT', 'Vermont', 'USState', 46, 1),
('VA', 'Virginia', 'USState', 47, 1),
('WA', 'Washington', 'USState', 48, 1),
('WV', 'West Virginia', 'USState', 49, 1),
('WI', 'Wisconsin', 'USState', 50, 1),
('WY', 'Wyoming', 'USState', 51, 1)
GO
INSERT INTO Rx_Master (Code, Description, Type, SortColumn1, Status)
SELECT Code, Description, 'State', SortColumn1, Status FROM Rx_Master WHERE Type = 'USState' ORDER BY SortColumn1
GO
INSERT INTO Rx_Master (Code, Description, Type, SortColumn1, Status) VALUES
('Retail', 'Retail Pharmacy', 'StoreType', 1, 1),
('LTC', 'Long Term Care Pharmacy', 'StoreType', 2, 1),
('Mail Order', 'Mail Order Pharmacy', 'StoreType', 3, 1),
('Specialty', 'Specialty Pharmacy', 'StoreType', 4, 1),
('Clinic', 'Clinic Pharmacy', 'StoreType', 5, 1)
GO
INSERT INTO SS_master (Code, Description, Type, Status) VALUES
('Retail', 'Retail', 'SpecialtyID', 1),
('MailOrder', 'Mail Order', 'SpecialtyID', 1),
('Specialty', 'Specialty', 'SpecialtyID', 1),
('LongTermCare', 'Long Term Care', 'SpecialtyID', 1),
('24Hour', '24 Hour', 'SpecialtyID', 1),
('Compounding', 'Compounding', 'SpecialtyID', 1)
GO
INSERT INTO Theme (Theme, Backgroundcolor, HeaderColor, MainMenuForeColor, ButtonBgImageLayout, ButtonFontSize, ButtonFont, ButtonForeColor, ButtonHeight, ButtonWidth,
    MDIBackColor, DisabledButtonFont, DisabledButtonForeColor, DisabledFontsize, SelectedButtonFont, SelectedButtonForeColor, SelectedButtonFontsize,
    GridRowColor, GridAlternateRowColor, GridSelectedRowColor)
VALUES ('Silver', '236, 236, 236', '192, 192, 192', 'Black', 3, '9', 'Microsoft Sans Serif', '0, 0, 0', '30', '100',
    '221, 234, 248', 'Microsoft Sans Serif', '128, 128, 128', '9', 'Microsoft Sans Serif', '255, 255, 255', '9',
    '255, 255, 255', '240, 240, 240', '176, 196, 222')
GO
-- DataBaseBackupPath: the folder End of Day copies its backup into (no screen sets it).
INSERT INTO RX_PhrmRxProsessing (DisplayPollMessage, LineDisplayPort, ScanRxPath, BarCodeRxPath, DrugImagePath, DataBaseBackupPath, Theme, Status)
VALUES ('', '', '', '', '', '/var/tmp/dratefen-backup/EOD', 1, 1)
GO
-- End of Day's text (no screen sets these): IsSmsFacility on, the gateway's login, type and sender; the number
-- it goes to is Pos_OtherSetting.EODMessageNo (Misc Settings).
INSERT INTO RX_Miscellaneous (PatRemarkRx, PatRemarkPOS, EmailFrom, EmailPassword, SMTPServer, SMTPPort, EnableSSL, IsSigPadDisplay, IsCCSigPadDisplay, IsDebitSigPadDisplay,
    IsSmsFacility, SMSUserID, Password, MsgType, SMSURL, StampToSend, Status)
VALUES (0, 0, 'pos@localhost', '', '127.0.0.1', '2525', 0, 0, 0, 0, 1, 'pharmacy', 'sms', 'text', 'http://127.0.0.1:31480/sms', 'RXPOS', 1)
GO
-- The till's settings row (Misc Settings), as a fresh install starts: no second database, no discount, no auto-lock.
INSERT INTO Pos_OtherSetting (UseFillwareDB, DifferentPatient, IsPatChargeAccAmtOnBill, DiscountAllowed, IsConsiderDisc, IsOtcPriceUpdate, IsManageInv, EODMessageNo, LockAfterMin)
VALUES (0, 0, 0, '0', 0, 0, 0, '', '0')
GO
-- The payment server's connection (PC Charge Settings): the stand-in on this machine, with merchant numbers so card tenders reach it; the seeded users use it.
INSERT INTO PCChargeUser (UserName, CashierName, CashierPassword, CreditCardProcessorID, CCMerchantAccountNo, DebitCardProcessorID, DCMerchantAccountNo, IP, IPAddress, Port, EnableSSL, IsFileTransfer, TimeOutAuth, TimeOutSettlement, Status)
VALUES ('PCCHARGE', 'CASHIER', '', 'VISA', '4455667788', 'VISA', '4455667799', 1, '127.0.0.1', '31419', 0, 0, '30', '60', 1)
GO
-- Pass is DrateFen.Utils.Encrypt.encryptPassword of the upper-cased password (the Login screen upper-cases what is typed):
-- ADMIN/admin123, cashier/cashier123. AdminPass is kept as typed, as ChangePassword stores it.
INSERT INTO rx_user (UserID, UserName, Pass, FirstName, LastName, Rph_Initials, UserType, AccessCode, Status, CreatedDate) VALUES
('ADMIN', 'ADMIN', '5b40171489659251097e7790fc2f1892e2183a72546fe1df283d07865db9149c', 'Admin', 'User', 'ADM', 0, '1001', 1, getdate()),
('cashier', 'cashier', 'c77a9c42bdb08cee8d8513d928f56254894a2169e293544dbd6967b478b4e3b3', 'Cashier', 'One', 'CSH', 1, '2002', 1, getdate())
GO
UPDATE rx_user SET AdminPass = 'admin123' WHERE UserID = 'ADMIN'
GO
UPDATE rx_user SET PCChargeUserID = (SELECT PCID FROM PCChargeUser WHERE UserName = 'PCCHARGE')
GO

-- Card devices of the till, one row per [Type]: 'Esign' (signature pad), 'CardSwipe', 'PinPad'.
-- DeviceID: 100 Topaz signature pad, 101 keyboard card reader, 4/5/6/8/13/15 Verifone-style pad
-- (SIM.Charge device types), 0/1/2 OCX PIN pad. IPSSL is 1 or 0 (compared with "1").
create table pos_devicesetting (
    RecordID int identity(1,1) primary key,
    [Type] varchar(20) not null,
    DeviceID int not null default 0,
    CommType varchar(10) not null default 'COM',
    ComPort varchar(20) not null default '',
    Baud varchar(10) not null default '',
    Parity varchar(10) not null default '',
    Databits varchar(10) not null default '',
    IPAddress varchar(50) not null default '',
    IPPort varchar(10) not null default '',
    IPSSL int not null default 0,
    SSLCertificate varchar(200) not null default '',
    SwipeTimeout int not null default 60,
    LoggingLevel int not null default 0,
    ModifiedBy int null,
    ModifiedDate datetime null
)
GO

-- Drug master. Flags and combo indexes are int; prices and quantities decimal; codes and text varchar.
CREATE TABLE rx_drug (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    Drug_Name varchar(200) NULL,
    NDC_ProductID varchar(50) NULL,
    ExternalDrug varchar(50) NULL,
    Barcode varchar(50) NULL,
    UPC varchar(50) NULL,
    DrugImage varchar(200) NULL,
    Lexi_Drug_ID varchar(50) NULL,
    Lexi_Genproduct_ID int NULL,
    DrugColour varchar(50) NULL,
    DrugBColor varchar(50) NULL,
    DrugShape varchar(50) NULL,
    DrugImprint varchar(100) NULL,
    BackID varchar(100) NULL,
    DrugStrength varchar(100) NULL,
    DrugDosageForm varchar(100) NULL,
    DrugRoute varchar(100) NULL,
    Coating varchar(100) NULL,
    Schedule varchar(50) NULL,
    QuickSearchDrug varchar(100) NULL,
    PotUnitCode varchar(50) NULL,
    MonoGraphImage varchar(200) NULL,
    MonographSpanish varchar(200) NULL,
    TherapeuticClass varchar(200) NULL,
    Intervention_Exception_Code varchar(20) NULL,
    CompoundTime decimal(18,2) NULL,
    PerMinCharge decimal(18,2) NULL,
    CompoundSubTotal decimal(18,2) NULL,
    CompoundMarkUp decimal(18,2) NULL,
    CompoundTotalMin decimal(18,2) NULL,
    TotalMixCost decimal(18,2) NULL,
    DrugUpdate int NULL,
    PriceUpdate int NULL,
    zeromarkup int NULL DEFAULT 0,
    IsFormulary int NULL DEFAULT 0,
    PriceForCash int NULL,
    PriceForCash1 int NULL,
    PriceForCash2 varchar(50) NULL,
    PriceForODB int NULL,
    PriceForODB1 int NULL,
    PriceForODB2 varchar(50) NULL,
    PriceForOther int NULL,
    PriceForOther1 int NULL,
    PriceForOther2 varchar(50) NULL,
    Inteven varchar(50) NULL,
    Inteven1 varchar(50) NULL,
    Pkg_Size decimal(18,2) NULL,
    MedicareNo varchar(50) NULL,
    MedicaidNo varchar(50) NULL,
    mckessonitemno varchar(50) NULL,
    cardinalitemno varchar(50) NULL,
    smithdrugitemno varchar(50) NULL,
    SigInfo varchar(500) NULL,
    Unit_Of_Measure varchar(20) NULL,
    Acquisition_Cost decimal(18,2) NULL,
    ODBCost decimal(18,2) NULL,
    Fed_Mec_Price decimal(18,2) NULL,
    UnitCost decimal(18,2) NULL,
    RetailCashPrice decimal(18,2) NULL,
    Qty_In_Hand decimal(18,2) NULL DEFAULT 0,
    Min_Qty_On_Hand decimal(18,2) NULL DEFAULT 0,
    MaxQtyOnHand decimal(18,2) NULL,
    awpupdateddate datetime NULL,
    AcqCostUpdatedDate datetime NULL,
    Drug_Type int NULL,
    SupplyItem int NULL,
    Control_Class int NULL,
    Manufacturer varchar(200) NULL,
    Refills_Expire_In varchar(20) NULL,
    Lot_Exp_Date datetime NULL,
    Lot varchar(50) NULL,
    Generic_Drug int NULL,
    Compound_Drug int NULL,
    Active_Drug int NULL,
    PrintEduMsg int NULL,
    Remark varchar(500) NULL,
    SideEffect varchar(500) NULL,
    FSAType int NULL,
    IsFormula int NULL DEFAULT 0,
    ParentDrugID int NULL,
    FormulaName varchar(200) NULL,
    Status int NULL DEFAULT 1,
    CreatedBy int NULL,
    Created_Date datetime NULL DEFAULT getdate(),
    ModifiedDate datetime NULL
)
GO

-- Patients (read by the patient search, the reports and the sale screen).
CREATE TABLE rx_patient (
    RecordID int identity(1,1) primary key,
    PName varchar(120) null,
    FName varchar(50) null,
    LName varchar(50) null,
    DOB datetime null,
    Phone varchar(20) null,
    Address varchar(200) null,
    City varchar(50) null,
    State int null,
    Zip varchar(10) null,
    ChargeAccount int not null default 0,
    Status int not null default 1
)
GO

CREATE TABLE RX_NursingHome (
    RecordID int identity(1,1) primary key,
    Nursing_HomeName varchar(100) not null,
    Phone varchar(20) null,
    HighCopayTrackLimit varchar(20) null,
    Status int not null default 1
)
GO

-- Filled prescriptions. RxStatus/Dispense_Status are the pharmacy program's codes; Dispense_Status 2,4,5,9 await pickup.
CREATE TABLE rx_process (
    RecordID int identity(1,1) primary key,
    RxPrintID varchar(20) not null,
    PatientID int null,
    NursingID int null,
    InsurancePlanID int null,
    PlanId int null,
    Drug_Name varchar(200) null,
    Qty decimal(18,2) null,
    Fill_Date datetime null,
    Total decimal(18,2) null,
    Copay decimal(18,2) null,
    ApprovedByIns decimal(18,2) null,
    RxTotal decimal(18,2) null,
    RxStatus int null,
    Dispense_Status int null,
    EsignImage varchar(200) null,
    IsEsigned int null,
    PickupDate datetime null,
    FillwareRxID decimal(18,0) null,
    PaymentDesc varchar(200) null,
    Status int not null default 1
)
GO

CREATE VIEW rxv_Process AS
SELECT p.RecordID, p.RxPrintID, p.PatientID, pt.PName AS PatientName, p.NursingID, p.InsurancePlanID, p.PlanId, convert(varchar(50), '') AS [Plan],
       p.Drug_Name, p.Qty, p.Fill_Date, p.Total, p.Copay, p.ApprovedByIns, p.RxTotal, p.RxStatus, p.Dispense_Status, p.Status
FROM rx_process p LEFT JOIN rx_patient pt ON pt.RecordID = p.PatientID
GO

-- Nursing homes that track high copays (a limit above zero).
CREATE PROCEDURE getNursingHomeByPrice AS
SELECT RecordID AS recordID, Nursing_HomeName FROM RX_NursingHome
WHERE Status = 1 AND convert(money, isnull(HighCopayTrackLimit, '0')) > 0 ORDER BY Nursing_HomeName
GO

-- (212) 555-0100 for ten digits; any other text as it is.
CREATE FUNCTION dbo.FormatPhoneNumber (@Phone varchar(20))
RETURNS varchar(25)
AS
BEGIN
    RETURN CASE WHEN len(@Phone) = 10 THEN '(' + substring(@Phone, 1, 3) + ') ' + substring(@Phone, 4, 3) + '-' + substring(@Phone, 7, 4) ELSE @Phone END
END
GO

-- Manual backup at end of day: writes a full backup into the server's backup folder and returns that
-- folder, the file's name and Iscopy = 1 (the program copies it into the pharmacy's backup path).
CREATE PROCEDURE RXP_BackupDatabase_Mannual AS
BACKUP DATABASE dratefen TO DISK = '/var/tmp/dratefen-backup/' + db_name() + '_' + convert(varchar(8), getdate(), 112) + '.bak'
SELECT '/var/tmp/dratefen-backup' AS LastBackupPath, db_name() + '_' + convert(varchar(8), getdate(), 112) + '.bak' AS FileName, '1' AS Iscopy
GO

-- POS departments and their categories (Department Settings). Is_Active and Active are 1 or 0.
CREATE TABLE POS_Department (
    Department_ID int IDENTITY(1,1) PRIMARY KEY,
    Dept_Name varchar(50) NULL,
    Description varchar(200) NULL,
    Tax decimal(18,2) NULL DEFAULT 0,
    Is_Active int NULL DEFAULT 1,
    CreatedBy varchar(20) NULL,
    CreatedDate datetime NULL,
    ModifiedBy varchar(20) NULL,
    ModifiedDate datetime NULL
)
GO
CREATE TABLE POS_Category (
    Category_ID int IDENTITY(1,1) PRIMARY KEY,
    Department_ID int NULL,
    CategoryName varchar(50) NULL,
    CategoryDescription varchar(200) NULL,
    Active int NULL DEFAULT 1,
    CreatedBy varchar(20) NULL,
    CreatedDate datetime NULL
)
GO

-- Drug master details: warning labels, brand/generic links, compound rows, price history, documents.
CREATE TABLE rx_drugwarninglabel (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    Drugid int NULL,
    CW1 varchar(200) NULL, CW2 varchar(200) NULL, CW3 varchar(200) NULL, CW4 varchar(200) NULL, CW5 varchar(200) NULL,
    FW1 varchar(200) NULL, FW2 varchar(200) NULL, FW3 varchar(200) NULL, FW4 varchar(200) NULL, FW5 varchar(200) NULL,
    Createddate datetime NULL
)
GO
CREATE TABLE RX_GenDrugBrand (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    refrecordid int NULL,
    Drugid int NULL,
    IsManual int NULL DEFAULT 0
)
GO
-- Inserted positionally: (BrandDrugID, GenericDrugRecordId).
CREATE TABLE RX_BrandGenericDiscard (
    BrandDrugID int NULL,
    GenericDrugRecordId int NULL
)
GO
CREATE TABLE rx_drugcompdetail (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    DrugID int NULL,
    CompDrugID int NULL,
    UnitCost decimal(18,2) NULL,
    SubTotal decimal(18,2) NULL,
    Unit varchar(20) NULL,
    Qty decimal(18,2) NULL,
    CompoundType varchar(20) NULL
)
GO
CREATE TABLE rx_drugpricehistory (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    DrugID int NULL,
    NDC varchar(50) NULL,
    AcqCost decimal(18,2) NULL,
    AWP decimal(18,2) NULL,
    CreatedBy int NULL,
    Source varchar(100) NULL,
    CreatedDate datetime NULL
)
GO
CREATE TABLE Rx_PatientDocument (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    DrugID int NULL,
    FileName varchar(2000) NULL,
    FileDesc varchar(200) NULL,
    active int NULL DEFAULT 1
)
GO
CREATE TABLE Rx_RxNetPricingList (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    DrugNDC varchar(50) NULL,
    PricePerUnit decimal(18,4) NULL,
    Active int NULL DEFAULT 1,
    IsUseInRx int NULL DEFAULT 0
)
GO
-- Wholesaler accounts whose item numbers the drug screen shows (McKesson, Cardinal, Smith Drug).
CREATE TABLE sup_setting (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    VendorName varchar(100) NULL,
    VendorAccountNumber varchar(50) NULL,
    IsActive int NULL DEFAULT 1
)
GO
-- Drugs staged for import into rx_drug (the rx_drug columns, with Schedule_Code for Schedule).
CREATE TABLE Temp_RX_Drug (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    Drug_Name varchar(200) NULL, NDC_ProductID varchar(50) NULL, ExternalDrug varchar(50) NULL, Lexi_Drug_ID varchar(50) NULL, Lexi_Genproduct_ID int NULL,
    DrugImage varchar(200) NULL, MonoGraphImage varchar(200) NULL, DrugColour varchar(50) NULL, DrugBColor varchar(50) NULL, DrugShape varchar(50) NULL,
    DrugImprint varchar(100) NULL, BackID varchar(100) NULL, DrugDosageForm varchar(100) NULL, DrugStrength varchar(100) NULL, DrugRoute varchar(100) NULL,
    Coating varchar(100) NULL, Schedule_Code varchar(50) NULL, PotUnitCode varchar(50) NULL, TherapeuticClass varchar(200) NULL, Intervention_Exception_Code varchar(20) NULL,
    Pkg_Size decimal(18,2) NULL, Unit_Of_Measure varchar(20) NULL, Fed_Mec_Price decimal(18,2) NULL, Acquisition_Cost decimal(18,2) NULL, Qty_In_Hand decimal(18,2) NULL,
    Min_Qty_On_Hand decimal(18,2) NULL, MaxQtyOnHand decimal(18,2) NULL, Drug_Type int NULL, SupplyItem int NULL, Control_Class int NULL, Manufacturer varchar(200) NULL,
    Lot_Exp_Date datetime NULL, Lot varchar(50) NULL, Generic_Drug int NULL, Compound_Drug int NULL, Active_Drug int NULL, Remark varchar(500) NULL, SideEffect varchar(500) NULL
)
GO
-- Drug packages; the boxes are written as quoted text, so amounts are kept as text.
CREATE TABLE Rx_DrugPackage (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    DrugID int NULL,
    Package varchar(50) NULL, UnitCost varchar(20) NULL, ODBCost varchar(20) NULL, AcqCost varchar(20) NULL, OtyOnHand varchar(20) NULL,
    MinQty varchar(20) NULL, MaxQty varchar(20) NULL, Lot varchar(50) NULL, UPC varchar(50) NULL, SKU varchar(50) NULL, Expiry datetime NULL,
    Mckesson varchar(50) NULL, ABBC varchar(50) NULL, KandF varchar(50) NULL, RepPh varchar(50) NULL, trent varchar(50) NULL, Status int NULL DEFAULT 0,
    LastOnlineDate datetime NULL, LastModifiedDate datetime NULL, sellingUnitPrice varchar(20) NULL, sellingAcqPrice varchar(20) NULL, volume varchar(20) NULL,
    odbpack varchar(20) NULL, defaultdays varchar(20) NULL, defaultqty varchar(20) NULL, splitlabel int NULL, splitlabel1 varchar(50) NULL, shrink int NULL,
    maintainbypharma int NULL, odbmonitored int NULL
)
GO
CREATE TABLE RX_Insurance (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    PlanName varchar(100) NULL,
    Status int NULL DEFAULT 1
)
GO
-- Sample rows of the pharmacy system's data (no screen of this program writes insurance plans): two active plans.
INSERT INTO RX_Insurance (PlanName, Status) VALUES ('BLUE CROSS RX', 1), ('MEDICARE PART D', 1)
GO
CREATE TABLE Rx_DrugPlanRef (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    DrugPackRefID int NULL,
    PlanID int NULL,
    PseudoDin varchar(50) NULL,
    PackSize varchar(20) NULL,
    Cost varchar(20) NULL,
    RxPrice varchar(20) NULL
)
GO
-- One-click (OTC) items of the till. Flags are 1/0; combos store their index.
CREATE TABLE POS_OneClickItem (
    Recordid int IDENTITY(1,1) PRIMARY KEY,
    ItemName varchar(200) NULL,
    ShortItemName varchar(100) NULL,
    Price decimal(18,2) NULL,
    Tax decimal(18,2) NULL,
    Is_Active int NULL DEFAULT 1,
    BarCode varchar(50) NULL,
    IsDispalyOnPOS int NULL DEFAULT 0,
    Qty_In_Hand decimal(18,2) NULL DEFAULT 0,
    Pkg_Size varchar(20) NULL,
    UPC varchar(50) NULL,
    McKessoitemno varchar(50) NULL,
    Min_Qty_On_Hand decimal(18,2) NULL,
    MaxQtyOnHand decimal(18,2) NULL,
    Manufacturer varchar(200) NULL,
    Control_Class varchar(20) NULL,
    UnitAcqCost decimal(18,2) NULL,
    Discount decimal(18,2) NULL,
    DiscountableItem int NULL DEFAULT 0,
    FoodStamp int NULL DEFAULT 0,
    Coupons int NULL DEFAULT 0,
    FSAType int NULL DEFAULT 0,
    CreatedBy int NULL,
    CreatedDate datetime NULL,
    ModifiedBy int NULL,
    ModifiedDate datetime NULL
)
GO
-- SIGIS-eligible OTC items, imported from fixed-width text files laid out by POS_OTCItemImportFormat.
CREATE TABLE POS_SigisOtcItemDetail (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    UPC varchar(20) NULL,
    ItemDescription varchar(100) NULL,
    Category varchar(20) NULL,
    CreatedDate datetime NULL
)
GO
CREATE TABLE POS_OTCItemImportFormat (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    Field varchar(50) NULL,
    Start int NULL,
    Width int NULL
)
GO
INSERT INTO POS_OTCItemImportFormat (Field, Start, Width) VALUES ('UPC', 1, 12), ('ItemDescription', 13, 60), ('Category', 73, 4)
GO
-- Vendors (Vendor Master). Status 1 active, 2 deleted; State is an Rx_Master RecordID. RegularInvMgmt reads
-- "select *" by position: column 0 RecordID, column 2 VendorName.
CREATE TABLE rx_vendor (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    Status int NULL DEFAULT 1,
    VendorName varchar(100) NULL,
    VendorAccNo varchar(50) NULL,
    CustomerAccNo varchar(50) NULL,
    ContactName varchar(100) NULL,
    Address varchar(200) NULL,
    City varchar(50) NULL,
    State int NULL,
    Phone varchar(20) NULL,
    Zip varchar(20) NULL,
    Fax varchar(20) NULL,
    RepresentativeName varchar(100) NULL,
    RepresentativePhone varchar(20) NULL,
    RepresentativeFax varchar(20) NULL,
    RepresentativeEmail varchar(100) NULL,
    CreatedDate datetime NULL,
    ModifiedDate datetime NULL
)
GO
-- Kinds of stock a purchase or return line is of (Return Inventory, Inventory Update).
CREATE TABLE rx_inventorytype (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    InvType varchar(50) NULL,
    Status int NULL DEFAULT 1
)
GO
INSERT INTO rx_inventorytype (InvType, Status) VALUES ('Regular', 1), ('Damaged', 1), ('Expired', 1)
GO
-- Stock movements of the OTC items: Type 'Purchased' (Inventory Update; ReturnedQty = quantity returned from it since),
-- 'Returned' (Return Inventory; RefRecordID = the purchase line) and 'Audited' (Audit; AuditQty = the count).
CREATE TABLE pos_inventoryupdate (
    RecordID int IDENTITY(1,1) PRIMARY KEY,
    ItemID int NULL,
    VendorID int NULL,
    InvoiceNo varchar(50) NULL,
    Particular varchar(200) NULL,
    InventoryType int NULL,
    Type varchar(20) NULL,
    QtyCredited decimal(18,2) NULL DEFAULT 0,
    QtyDebited decimal(18,2) NULL DEFAULT 0,
    ReturnedQty decimal(18,2) NULL DEFAULT 0,
    AuditQty decimal(18,2) NULL,
    AcqCost decimal(18,2) NULL,
    RefRecordID int NULL,
    CreatedBy int NULL,
    CreatedDate datetime NULL
)
GO

-- Payment dialog (POS_Payment) and charge accounts.
-- A sale: pos_pos is the bill (RecordID = bill number), pos_posdetail its lines. RxID is the rx_process
-- RecordID of an Rx line (0 for an OTC item); RxUniqueID is the line's own id as the sale screen gave it
-- (the Rx id, or the OTC item's text id), and is what the cash ledger's ItemNo names on a return.
-- OnDelivery: 0 paid at the till, 1 on-delivery sale not yet paid, 2 on-delivery paid.
CREATE TABLE pos_pos (
    RecordID int identity(1,1) primary key,
    SubTotal decimal(18,2) null,
    Discount decimal(18,2) null,
    SalesTax decimal(18,2) null,
    Country_StateTax decimal(18,2) null,
    AmountToCollect decimal(18,2) null,
    PaymentMode varchar(200) null,
    OnDelivery int not null default 0,
    OnDeliveryPayment decimal(18,2) null,
    OnDeliveryPaymentDate datetime null,
    OnDeliveryRemark varchar(500) null,
    CreatedBy int null,
    CreatedDate datetime null default getdate(),
    ModifiedBy int null,
    ModifiedDate datetime null
)
GO
CREATE TABLE pos_posdetail (
    RecordID int identity(1,1) primary key,
    PosID int not null,
    RxID int null default 0,
    RxUniqueID varchar(100) null,
    OTCRecordID varchar(50) null,
    Description varchar(500) null,
    Qty int null,
    UnitPrice decimal(18,2) null,
    Discount decimal(18,2) null,
    Tax decimal(18,2) null,
    TotalAmount decimal(18,2) null,
    ReturnStatus int not null default 0,
    ReturnAmount decimal(18,2) null,
    IsChargeAcc int null,
    BatchDesc varchar(100) null,
    CreatedBy int null,
    CreatedDate datetime null default getdate(),
    ModifiedBy int null,
    ModifiedDate datetime null
)
GO
-- One row a tender. PaymentType: CASH, CHANGE (negative), CHEQUE, CC, DebitCard, FSA/HRA, ChargeAcc, Coupon,
-- FoodStamp, CC-Master/CC-Maestro/CC-Visa/CC-AmericanExpress/CC-Other (Terminal2), CCReturned, DebitCardReturned.
-- Card, RequestXML and ResponseXML are stored encoded (ClsGeneral.EncodePassword).
CREATE TABLE pos_payment (
    RecordID int identity(1,1) primary key,
    POSID int null,
    PaymentType varchar(50) null,
    Amount decimal(18,2) null,
    CreatedBy int null,
    CreatedDate datetime null default getdate(),
    CCEsignImage varchar(max) null,
    TicketNumber varchar(50) null,
    PCUser varchar(50) null,
    Card varchar(500) null,
    RequestXML varchar(max) null,
    ResponseXML varchar(max) null,
    TroutD varchar(50) null,
    RefNumber varchar(50) null,
    CardHolderName varchar(100) null,
    CardType varchar(50) null,
    CheckNo varchar(50) null,
    Bank varchar(100) null,
    BatchDesc varchar(100) null,
    IsReturned int null default 0,
    IsVoid int null default 0
)
GO
-- The tenders of the payment dialog, with the function key that picks each one.
CREATE TABLE POS_PaymentType (
    RecordID int identity(1,1) primary key,
    [Key] varchar(10) null,
    [Type] varchar(50) not null,
    Active bit not null default 1
)
GO
INSERT INTO POS_PaymentType ([Key], [Type], Active) VALUES
('F2', 'Cash', 1), ('F3', 'Cheque', 1), ('F4', 'Credit Card', 1), ('F5', 'Debit Card', 1), ('F6', 'Food Stamp', 1),
('F7', 'Coupon', 1), ('F8', 'ChargeAccount', 1), ('F9', 'Terminal2', 1), ('F11', 'FSA/HRA', 1),
('', 'T2 Credit Card', 0), ('', 'T2 Debit Card', 0), ('', 'EBT Card', 0)
GO
-- Charge-account (house account) billing: one rx_billing row a charge-account holder (PatientID the patient
-- it is for; GroupID its RX_ChargeAccountGroup, 0 none). CreditCard and CvvNo are kept encoded or plain.
CREATE TABLE rx_billing (
    RecordID int identity(1,1) primary key,
    PatientID int null,
    PName varchar(120) null,
    Name varchar(120) null,
    Address varchar(200) null,
    City varchar(50) null,
    State int null,
    Zip varchar(10) null,
    Phone varchar(20) null,
    CreditCard varchar(200) null,
    CvvNo varchar(100) null,
    Exp_Date datetime null,
    BillingType varchar(50) null,
    GroupID int null default 0,
    Remark varchar(500) null,
    Status int not null default 1
)
GO
ALTER TABLE rx_patient ADD EmailID varchar(100) NULL, SendBillingInfoAsMail bit NULL
GO
-- Sample rows of the pharmacy system's data (no screen of this program writes patients or their accounts): one
-- patient with a charge account and its active billing row, one without a charge account.
INSERT INTO rx_patient (PName, FName, LName, DOB, Phone, Address, City, State, Zip, ChargeAccount, Status) VALUES
('DOE, JANE', 'JANE', 'DOE', '1970-04-12', '555-0101', '12 ELM ST', 'SPRINGFIELD', (SELECT RecordID FROM Rx_Master WHERE Type = 'USState' AND Code = 'IL'), '62701', 1, 1),
('ROE, RICHARD', 'RICHARD', 'ROE', '1985-09-30', '555-0102', '34 OAK AVE', 'SPRINGFIELD', (SELECT RecordID FROM Rx_Master WHERE Type = 'USState' AND Code = 'IL'), '62702', 0, 1)
GO
INSERT INTO rx_billing (PatientID, PName, Name, Address, City, State, Zip, Phone, GroupID, Status)
SELECT RecordID, PName, PName, Address, City, State, Zip, Phone, 0, 1 FROM rx_patient WHERE PName = 'DOE, JANE'
GO
-- A charge account's statement lines: transtype 1 a sale put on account (AmtDebited), 2 a card refund,
-- 3 a payment received (AmtCredited). Rx lines carry RxID, OTC items OCTID (their text id).
CREATE TABLE RX_ChargeAccTransaction (
    RecordID int identity(1,1) primary key,
    IsReturned int null default 0,
    TransType int null default 0,
    BillNo varchar(50) null,
    RxID int null,
    OCTID varchar(100) null,
    BillingID int null,
    PatientID int null,
    Perticular varchar(500) null,
    TransactionDate datetime null,
    AmtDebited decimal(18,2) null default 0,
    AmtCredited decimal(18,2) null default 0,
    Remark varchar(500) null,
    RoutID varchar(200) null,
    Status int null default 1,
    CreatedBy int null,
    CreatedDate datetime null default getdate()
)
GO
CREATE TABLE RX_ChargeAccountGroup (
    RecordID int identity(1,1) primary key,
    GroupName varchar(100) not null,
    Status int not null default 1
)
GO
-- Payments received for a whole group (BillingID is the group's RecordID).
CREATE TABLE rx_chargeaccgrouptransaction (
    RecordID int identity(1,1) primary key,
    RxID int null,
    BillingID int null,
    PatientID int null,
    Perticular varchar(500) null,
    TransactionDate datetime null,
    AmtDebited decimal(18,2) null default 0,
    AmtCredited decimal(18,2) null default 0,
    Remark varchar(500) null,
    RoutID varchar(200) null,
    Status int null default 1,
    IsReturned int null default 0,
    TransType int null default 3,
    CreatedBy int null,
    CreatedDate datetime null default getdate()
)
GO
CREATE TABLE Rx_ChargeAccPaymentHistory (
    HistoryID int identity(1,1) primary key,
    ChargeAccEditType varchar(50) null,
    RecordID int null,
    RxID int null,
    BillingID int null,
    PatientID int null,
    Perticular varchar(500) null,
    TransactionDate datetime null,
    AmtDebited decimal(18,2) null,
    AmtCredited decimal(18,2) null,
    Remark varchar(500) null,
    Status int null,
    CreatedDate datetime null,
    IsReturned int null,
    TransType int null,
    CreatedBy int null
)
GO
-- Audit trail of till actions (TransationId 14 charge-account payment received, 15 group payment deleted).
CREATE TABLE POS_tTransation (
    RecordID int identity(1,1) primary key,
    TransationId int null,
    RefID int null,
    Description varchar(500) null,
    CreateDate datetime null default getdate(),
    CreateBy int null,
    RphID int null
)
GO
-- The charge-account balance of a patient (debits less credits of its active statement lines).
CREATE PROCEDURE Rxp_GetPatientoverdueBalance @PatientID int AS
SELECT convert(decimal(18,2), isnull(sum(isnull(AmtDebited, 0) - isnull(AmtCredited, 0)), 0)) AS Due
FROM RX_ChargeAccTransaction WHERE PatientID = @PatientID AND Status = 1
GO
-- The payments received for a charge-account group, newest first.
CREATE PROCEDURE RXP_GetGroupPayments @BillingID int AS
SELECT row_number() over(order by t.RecordID desc) AS SNo, convert(varchar(10), t.TransactionDate, 101) AS Dated,
       isnull(t.RoutID, '') AS RoutID, t.Perticular AS Particular, g.GroupName, isnull(t.Remark, '') AS Remark,
       convert(decimal(18,2), t.AmtCredited) AS [Amount Paid], t.PatientID, isnull(t.TransType, 0) AS transtype,
       t.RecordID, t.BillingID AS GroupId
FROM rx_chargeaccgrouptransaction t LEFT JOIN RX_ChargeAccountGroup g ON g.RecordID = t.BillingID
WHERE t.BillingID = @BillingID AND t.Status = 1 ORDER BY t.RecordID desc
GO
-- The users' rights (UserRights, read by ClsGeneral.GetUserRights and shown by User Rights, which ticks its lists by
-- position: one row per module for each user, in module order). ADMIN has every module. The cashier has the till's POS1
-- screens, pharmacy settings included for the first-run setup, but not User Settings (35) or User Rights (36), which
-- stay with ADMIN; and the day's Daily Batch (274) and End of Day (272).
INSERT INTO UserRights (UserId, AppId, FullAccess, ReadOnly)
SELECT u.RecordID, m.RecordId,
    CASE WHEN u.UserID = 'ADMIN' OR m.RecordId IN (12, 14, 26, 45, 170, 171, 172, 174, 192, 248, 267, 268, 272, 274) THEN 1 ELSE 0 END, 0
FROM rx_user u CROSS JOIN RX_ApplicationModule m
ORDER BY u.RecordID, m.RecordId
GO
