-- The settings database UM_3_0.db: the tables that the program reads, with their default rows.
-- MDI makes the database from this script where it is missing.

CREATE TABLE Application_Config (Configid INTEGER PRIMARY KEY AUTOINCREMENT, ParameterCode TEXT NOT NULL, ParameterValue TEXT);
INSERT INTO Application_Config (ParameterCode, ParameterValue) VALUES ('SC', '0'), ('USRA', '5'), ('GRPA', '5'), ('WKEY', '0');

CREATE TABLE User_Setting (UserSettingId INTEGER PRIMARY KEY AUTOINCREMENT, ParameterCode TEXT NOT NULL, ParameterValue TEXT);
INSERT INTO User_Setting (ParameterCode, ParameterValue) VALUES ('CPNL', '1'), ('CP', '1'), ('PNE', '1');

CREATE TABLE UserAuditTrail (UserAuditTrailId INTEGER PRIMARY KEY AUTOINCREMENT, LogDateTime TEXT, LoginName TEXT, FormName TEXT, RecordName TEXT, Parameter TEXT, OldValue TEXT, NewValue TEXT, UserComments TEXT);

CREATE TABLE Source_Config (SourceId INTEGER PRIMARY KEY, SourceServer TEXT, SourcePort INTEGER, SourceAuthentication TEXT, SourceDataBase TEXT, SourceUserName TEXT, SourcePassword TEXT);
INSERT INTO Source_Config VALUES (1, 'localhost', 1433, 'W', '', '', '');

CREATE TABLE Activation (ProductKey TEXT, ActivationKey TEXT);
INSERT INTO Activation VALUES ('UMA3', '');

CREATE TABLE Report_Config (ReportConfigId INTEGER PRIMARY KEY, CompanyName TEXT, CompanyNameFont TEXT, HeaderNote TEXT, HeaderFont TEXT, ReportName TEXT, ReportNameFont TEXT, HeaderCellFont TEXT, ContentCellFont TEXT, FooterNote TEXT, FooterFont TEXT, DateFormat TEXT, ApprovedBy TEXT, VerifiedBy TEXT);
INSERT INTO Report_Config VALUES (1, 'COMPANY NAME', 'Arial,16pt,Bold', 'HEADER NOTE', 'Arial,10pt', 'USER MANAGEMENT AUDIT REPORT', 'Arial,14pt,Bold', 'Arial,10pt,Bold', 'Arial,9pt', 'FOOTER NOTE', 'Arial,8pt', 'dd/MM/yyyy HH:mm:ss', '1', '1');
