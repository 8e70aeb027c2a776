-- The last scan location (MMain.sqlConnScanEntry): one row, which cDBWork.UpdateScanEntry overwrites.
CREATE TABLE IF NOT EXISTS ScanEntry (ScanEntry VARCHAR(1000), Subfolders INTEGER);
INSERT INTO ScanEntry (ScanEntry, Subfolders) SELECT '', 0 WHERE NOT EXISTS (SELECT 1 FROM ScanEntry);
