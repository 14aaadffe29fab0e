-- Schema of the hotel database for MariaDB (run with lower_case_table_names=1), and a plain seed.
-- Each table is dropped and created again, so a single table's statements can be re-run alone.

-- == Tables of the 002 services (issue 3) ==

DROP TABLE IF EXISTS d_PhoneWarning;
CREATE TABLE d_PhoneWarning (
  id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IsStart int, Intervals int, Times int, JFPopup int, HWTPopup int, FJDegrade int, WarningType int,
  ReservedFile varchar(50)
);

DROP TABLE IF EXISTS d_PhoneWarningEmployee;
CREATE TABLE d_PhoneWarningEmployee (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EmployeeID int
);

DROP TABLE IF EXISTS d_PhoneWarningRecord;
CREATE TABLE d_PhoneWarningRecord (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  YJDate datetime, ExtensionNum varchar(50), YJCS varchar(100), WarningType int, ReservedFile varchar(50)
);

DROP TABLE IF EXISTS d_RecordCDR;
CREATE TABLE d_RecordCDR (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OutInID varchar(100), StartTime datetime, EndTime datetime, CallDirection varchar(20),
  ExtensionNum varchar(100), CallNumber varchar(100), CallDuration int, TrunkNumber varchar(200),
  RecordingPath text, ReservedFile text
);

DROP TABLE IF EXISTS d_recordlog;
CREATE TABLE d_recordlog (
  RecordLogID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CallRecordID int, SavePath varchar(300), FileName varchar(100), RecordText text,
  FileINName varchar(100), task_id_IN varchar(100), FileOUTName varchar(100), task_id_OUT varchar(100)
);

DROP TABLE IF EXISTS d_RemotelyStorage;
CREATE TABLE d_RemotelyStorage (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ConnectionType varchar(50), ServerAddress varchar(50), StoragePath varchar(50), Port int,
  UserName varchar(50), PassWord varchar(50), SynMode varchar(50), UploadCycle int, UploadTime datetime
);

DROP TABLE IF EXISTS SensitiveSet;
CREATE TABLE SensitiveSet (
  id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SensitiveName varchar(50)
);

DROP TABLE IF EXISTS SensitiveStatistics;
CREATE TABLE SensitiveStatistics (
  id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SensitiveName varchar(50), SensitiveDate datetime, SensitiveCount int
);

DROP TABLE IF EXISTS s_SensitiveWords;
CREATE TABLE s_SensitiveWords (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Words varchar(50)
);

-- == Tables of the managers that the forms call (issue 4) ==

DROP TABLE IF EXISTS d_Admin;
CREATE TABLE d_Admin (
  AdminID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName varchar(50) NOT NULL, PassWord varchar(50) NOT NULL, TrueName varchar(50),
  FunctionAuthority varchar(500)
);

DROP TABLE IF EXISTS d_AdminAuthority;
CREATE TABLE d_AdminAuthority (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AdminID int NOT NULL, ExtensionNum varchar(50)
);

DROP TABLE IF EXISTS AppConfig;
CREATE TABLE AppConfig (
  ItemKey varchar(100) NOT NULL PRIMARY KEY,
  ItemValue varchar(500) NOT NULL DEFAULT ''
);

DROP TABLE IF EXISTS d_CallRecord;
CREATE TABLE d_CallRecord (
  CallRecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ExtensionNum varchar(50), CallNumber varchar(50), CallDate datetime, CallDirection int,
  Charge decimal(10,2)
);

DROP TABLE IF EXISTS d_ContactsDirectory;
CREATE TABLE d_ContactsDirectory (
  ContactsDirectoryID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ContactsDirectoryName varchar(100), ParentContactsDirectoryID int NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS d_ContactsList;
CREATE TABLE d_ContactsList (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName varchar(50), ContactName varchar(50), CompanyName varchar(100), DepartmentName varchar(100),
  OfficesName varchar(100), JobTitle varchar(50), OfficePhone varchar(50), HomePhoneOne varchar(50),
  HomePhoneTwo varchar(50), MobilePhone varchar(50), MobilePhoneTwo varchar(50), MobilePhoneThree varchar(50),
  MobilePhoneFour varchar(50), PortraitureOne varchar(200), PortraitureTwo varchar(200), Mail varchar(100),
  MobileEmail varchar(100), WorkEmail varchar(100), Address varchar(200), Remarks varchar(500),
  ReservedFile varchar(100), ContactPinYin varchar(50), DepartmentPinYin varchar(50), JobTitlePinYin varchar(50),
  ContactsDirectoryID int
);

DROP TABLE IF EXISTS d_department;
CREATE TABLE d_department (
  DepartmentID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DepartmentName varchar(100), ParentDepartmentID int NOT NULL DEFAULT 0, LimitPercent int NOT NULL DEFAULT 1
);

DROP TABLE IF EXISTS d_Employee;
CREATE TABLE d_Employee (
  EmployeeID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ExtensionNum varchar(50), CallNumber varchar(50), EmployeeName varchar(100), PinYin varchar(100),
  DepartmentID int, ExtensionType varchar(50), RoomState varchar(50), ExtensionGrade varchar(50),
  TeamNumber varchar(50), LanguageType varchar(50), ReservedFile varchar(100), QueueWeight varchar(10),
  VoicemailPassWord varchar(50), ISDowngrade int NOT NULL DEFAULT 0, MonthPercentWarning int NOT NULL DEFAULT 0,
  MonthLimitWarning int NOT NULL DEFAULT 0, MonthChargeLimit decimal(10,2) NOT NULL DEFAULT 0,
  Charge decimal(10,2), CheckInDate datetime, WakeDate datetime, CheckOutDate datetime
);

DROP TABLE IF EXISTS d_Mobilarea;
CREATE TABLE d_Mobilarea (
  MobilareaID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MobileNumber varchar(7), Area varchar(10), AreaName varchar(50)
);

DROP TABLE IF EXISTS d_Telephonearea;
CREATE TABLE d_Telephonearea (
  TelephoneareaID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Area varchar(10), AreaName varchar(50)
);

DROP TABLE IF EXISTS OperatorCallRecord;
CREATE TABLE OperatorCallRecord (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CallID varchar(50), CallNumber varchar(50), ExtensionNum varchar(50), JobNum varchar(50), TrueName varchar(50),
  CallDate datetime, StartTime varchar(50), EndTime varchar(50), CallDuration varchar(50), CallType varchar(50),
  CallMethod varchar(50), Area varchar(50), AreaName varchar(50), Operating varchar(500)
);

DROP TABLE IF EXISTS OperatorTraffic;
CREATE TABLE OperatorTraffic (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  JobNum varchar(50), TrueName varchar(50), AnswerCount int, MissedCount int, CallInCout int,
  CallOutCount int, ConsultationCount int, BlindTransferCount int, ReservedFile varchar(100)
);

DROP TABLE IF EXISTS d_Outputintegration;
CREATE TABLE d_Outputintegration (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  State int NOT NULL DEFAULT 0, IsCheckInOut int NOT NULL DEFAULT 0, IsWare int NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS d_Trunk;
CREATE TABLE d_Trunk (
  TrunkID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TrunkPort varchar(50), CallOutNum varchar(50)
);

DROP TABLE IF EXISTS d_Usingpbx;
CREATE TABLE d_Usingpbx (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Brand varchar(50), Mode varchar(50)
);

DROP TABLE IF EXISTS d_WakeCacheRecord;
CREATE TABLE d_WakeCacheRecord (
  WakeCacheRecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ExtensionNum varchar(50), WakeNum int, WakeDate datetime, WakeState int, ReservedFile varchar(100)
);

DROP TABLE IF EXISTS d_WakeRecord;
CREATE TABLE d_WakeRecord (
  WakeRecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ExtensionNum varchar(50), EmployeeName varchar(100), WakeDate datetime, WakeResult varchar(100),
  ReservedFile varchar(100)
);


-- == Seed ==

-- The user admin / admin (FormLogin gives admin every console right).
INSERT INTO d_Admin (UserName, PassWord, TrueName, FunctionAuthority) VALUES ('admin', 'admin', '管理员', '高级话务员JG');

-- Settings the forms read (AuthorizationCode is left out on purpose: the consoles stay unlicensed).
INSERT INTO AppConfig (ItemKey, ItemValue) VALUES
  ('TFJPBXBrand', '迅时'), ('TFJPBXMode', 'MX'),
  ('RoomStateName_Wineshop', '空可卖;空脏房;空干净;住干净;住脏房;维修房'),
  ('RoomStateColor_Wineshop', '0,192,0;255,128,0;0,176,240;255,255,0;255,0,0;128,128,128'),
  ('ExtensionRegulate_CheckInOut', '1,2,3,4,5,6'),
  ('FJDZ_CheckIn_Wineshop', '国内长途'), ('FTDZ_CheckIn_Wineshop', '住干净'), ('DefaultDHXE_Wineshop', '100'),
  ('FJDZ_CheckOut_Wineshop', '内线'), ('FTDZ_CheckOut_Wineshop', '空脏房'),
  ('CFCS_Wineshop', '3'), ('JGSJ_Wineshop', '5'), ('SafeNetNumber', ''),
  ('IsNightTrial', 'false'), ('NightTrialTime', '02:00:00,03:00:00'), ('NightTrialStatus', '正常抛账'),
  ('NightTrialManually', 'false'),
  ('AttendantPrefix', ''), ('WakePBXConnection', ''), ('PBXConnection', ''),
  ('IsTransferPrompt', 'false'), ('TransferPromptTime', '5'), ('IsAntiHarass', 'false'),
  ('LocalAreaName', '北京'), ('ServiceNumber', '8001'), ('BusyNumber', '');

INSERT INTO d_department (DepartmentID, DepartmentName, ParentDepartmentID, LimitPercent) VALUES
  (1, '酒店', 0, 1), (2, '客房部', 1, 1), (3, '前台', 1, 1);

INSERT INTO d_Employee (ExtensionNum, CallNumber, EmployeeName, PinYin, DepartmentID, ExtensionType, RoomState,
  ExtensionGrade, LanguageType) VALUES
  ('8001', '8001', '总机', 'zj', 3, '话务台', '', '国际长途', '中文'),
  ('8101', '8101', '', '', 2, '客房', '空干净', '内线', '中文'),
  ('8102', '8102', '', '', 2, '客房', '空干净', '内线', '中文'),
  ('8103', '8103', '', '', 2, '客房', '空干净', '内线', '中文'),
  ('8201', '8201', '', '', 2, '客房', '空干净', '内线', '中文'),
  ('8202', '8202', '', '', 2, '客房', '空干净', '内线', '中文'),
  ('8203', '8203', '', '', 2, '客房', '空干净', '内线', '中文');

INSERT INTO d_Trunk (TrunkPort, CallOutNum) VALUES ('空', '9');
INSERT INTO d_Usingpbx (Brand, Mode) VALUES ('迅时', 'MX');
INSERT INTO d_Outputintegration (State, IsCheckInOut, IsWare) VALUES (1, 1, 1);
INSERT INTO d_ContactsDirectory (ContactsDirectoryName, ParentContactsDirectoryID) VALUES ('常用联系人', 0);
INSERT INTO d_Mobilarea (MobileNumber, Area, AreaName) VALUES ('1380010', '010', '北京'), ('1380755', '0755', '深圳');
INSERT INTO d_Telephonearea (Area, AreaName) VALUES ('010', '北京'), ('0755', '深圳');
