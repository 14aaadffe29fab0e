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

-- == Seed ==
