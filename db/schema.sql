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
    IsAcceptsAssignment bit NULL,
    IsSurescript bit NULL,
    StoreNumber nvarchar(20) NULL,
    SpecialityID nvarchar(50) NULL,
    SS_ActiveStartTime datetime NULL,
    SS_ActiveEndTime datetime NULL,
    SS_ServiceLevel nvarchar(50) NULL,
    Last_Price_Update datetime NULL,
    IsLockAdvrx bit NULL DEFAULT 0,
    LicenceKey nvarchar(200) NULL,
    licencecreateddate datetime NULL,
    licenceexpirydate datetime NULL,
    LicenseRequired bit NULL,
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
    PatRemarkRx bit NULL DEFAULT 0,
    PatRemarkPOS bit NULL DEFAULT 0,
    EmailFrom nvarchar(200) NULL,
    EmailPassword nvarchar(200) NULL,
    SMTPServer nvarchar(200) NULL,
    SMTPPort nvarchar(10) NULL,
    EnableSSL bit NULL DEFAULT 0,
    BCCTO nvarchar(500) NULL,
    CCTO nvarchar(500) NULL,
    IsSigPadDisplay bit NULL DEFAULT 0,
    IsCCSigPadDisplay bit NULL DEFAULT 0,
    IsDebitSigPadDisplay bit NULL DEFAULT 0,
    Apply_Verification_Queue bit NULL DEFAULT 0,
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
    UseFillwareDB bit NULL DEFAULT 0,
    DifferentPatient bit NULL DEFAULT 0,
    IsPatChargeAccAmtOnBill bit NULL DEFAULT 0,
    DiscountAllowed nvarchar(20) NULL,
    IsConsiderDisc bit NULL DEFAULT 0,
    IsOtcPriceUpdate bit NULL DEFAULT 0,
    IsManageInv bit NULL DEFAULT 0,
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
    FullAccess bit NULL DEFAULT 0,
    ReadOnly bit NULL DEFAULT 0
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
    IsDailyBatchClosed bit NULL DEFAULT 0,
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
INSERT INTO RX_PhrmRxProsessing (DisplayPollMessage, LineDisplayPort, ScanRxPath, BarCodeRxPath, DrugImagePath, DataBaseBackupPath, Theme, Status)
VALUES ('', '', '', '', '', '', 1, 1)
GO
INSERT INTO RX_Miscellaneous (PatRemarkRx, PatRemarkPOS, EmailFrom, EmailPassword, SMTPServer, SMTPPort, EnableSSL, IsSigPadDisplay, IsCCSigPadDisplay, IsDebitSigPadDisplay, Status)
VALUES (0, 0, 'pos@localhost', '', '127.0.0.1', '25', 0, 0, 0, 0, 1)
GO
-- Pass is DrateFen.Utils.Encrypt.encryptPassword of the upper-cased password (the Login screen upper-cases what is typed):
-- ADMIN/admin123, cashier/cashier123. AdminPass is kept as typed, as ChangePassword stores it.
INSERT INTO rx_user (UserID, UserName, Pass, FirstName, LastName, Rph_Initials, UserType, AccessCode, Status, CreatedDate) VALUES
('ADMIN', 'ADMIN', '5b40171489659251097e7790fc2f1892e2183a72546fe1df283d07865db9149c', 'Admin', 'User', 'ADM', 0, '1001', 1, getdate()),
('cashier', 'cashier', 'c77a9c42bdb08cee8d8513d928f56254894a2169e293544dbd6967b478b4e3b3', 'Cashier', 'One', 'CSH', 1, '2002', 1, getdate())
GO
UPDATE rx_user SET AdminPass = 'admin123' WHERE UserID = 'ADMIN'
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
