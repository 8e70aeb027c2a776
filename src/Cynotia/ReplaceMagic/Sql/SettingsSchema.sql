-- Tables of the password-protected settings database (MMain.sqlConnMainSettings, MMain.sqlConnSharePointLogon).
CREATE TABLE IF NOT EXISTS MainSettings (RMUser VARCHAR(255), Setting VARCHAR(255), TextValue TEXT, TagValue TEXT);
CREATE TABLE IF NOT EXISTS SearchAndReplace (RMUser VARCHAR(255), SaveName VARCHAR(255), SearchString TEXT, ReplaceString TEXT);
CREATE TABLE IF NOT EXISTS SharePointLogon (id INTEGER PRIMARY KEY AUTOINCREMENT, RMUser VARCHAR(255), SharePointURL VARCHAR(1000), AuthenticationType INTEGER, Username VARCHAR(255), Password VARCHAR(255));
