/*
 * Keeps the program's SQLite work in one place: it rebuilds and fills the scan result tables, and
 * it reads and writes per-user settings, saved search and replace pairs, SharePoint logon history
 * and the scan entry. Most methods open a fresh connection from a connection string held on MMain,
 * run one or a few commands, and close it in a finally block, so no connection is shared between
 * calls. Inserts need their table to exist, so the matching DropAndCreate method has to run first;
 * FoundLinks rows carry a DocID naming a FoundDocuments row. Settings, search and replace, and
 * logon rows are keyed by Environment.UserName. SetDBPassword turns a plain database file into an
 * encrypted one.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Holds no connection between calls; the only instance state is DBRest, so one instance can
    /// serve any number of calls in sequence.
    /// </summary>
    public class cDBWork
    {
        /// <summary>
        /// A connection string fragment beginning with "Password=", appended to the MainSettings
        /// connection string in AddSearchReplaceString and to the SharePointLogon connection string
        /// in AddConnectionData and ReadConnectionHistory.
        /// </summary>
        private string DBRest;

        public cDBWork()
        {
            // Built once per instance from MMain.ProcessingStarter, so a value set on MMain after
            // construction does not reach this instance.
            DBRest = "Password=" + MMain.ProcessingStarter;
        }

        /// <summary>
        /// Rebuilds FoundDocuments empty, which throws away every document row from an earlier
        /// scan.
        /// </summary>
        public void DropAndCreateFoundDocuments()
        {
            // Dropping first lets the CREATE below run even when the table is already there; IF
            // EXISTS keeps the first run from failing.
            string strSQL = "DROP TABLE IF EXISTS FoundDocuments";
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
                // NewDocPath is left out by InsertDocument, so new rows hold NULL there until
                // something else fills it.
                strSQL = "CREATE TABLE [FoundDocuments] ([DocID] VARCHAR(500), [OriginalDocPath] varchar(1000), [NewDocPath] varchar(1000), [ScanTimestamp] TIMESTAMP);";
                sqlCommand.CommandText = strSQL;
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Rebuilds FoundLinks and its index; rows already in FoundDocuments are untouched.
        /// </summary>
        public void DropAndCreateFoundLinks()
        {
            string strSQL = "DROP TABLE IF EXISTS FoundLinks";
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
                // The command text holds two statements, the CREATE TABLE and the CREATE INDEX,
                // and both run in the single ExecuteNonQuery call below. LinkID is an
                // AUTOINCREMENT key, which is why InsertLink can pass NULL for it.
                strSQL = "CREATE TABLE [FoundLinks] ([LinkID] INTEGER PRIMARY KEY AUTOINCREMENT, [LinkType] VARCHAR(20), [DocID] VARCHAR(500) CONSTRAINT [DocID] REFERENCES [FoundDocuments]([DocID]), [LinkDocID] VARCHAR(500), [OriginalLink] varchar(1000), [NewDocLink] varchar(1000), [Status] boolean, [ScanTimestamp] date); CREATE INDEX [DocLinkIndex] ON [FoundLinks] ([DocID] ASC, [LinkID] ASC);";
                sqlCommand.CommandText = strSQL;
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }
        /// <summary>
        /// The four grid tables share one shape: FolderID, DocumentID and fourteen text columns
        /// Col0 to Col13, filled by the matching Insert method.
        /// </summary>
        public void DropAndCreateGridScanDocuments()
        {
            string strSQL = "DROP TABLE IF EXISTS gridScanDocuments";
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
                // Col0 to Col13 must stay in step with the fourteen @Col parameters that
                // AddGridParameters produces from the Insert methods.
                strSQL = "CREATE TABLE [gridScanDocuments] ([FolderID] INTEGER, [DocumentID] INTEGER, [Col0] VARCHAR(500), [Col1] VARCHAR(500), [Col2] VARCHAR(500), [Col3] VARCHAR(500), [Col4] VARCHAR(500), [Col5] VARCHAR(500), [Col6] VARCHAR(500), [Col7] VARCHAR(500), [Col8] VARCHAR(500), [Col9] VARCHAR(500), [Col10] VARCHAR(500), [Col11] VARCHAR(500), [Col12] VARCHAR(500), [Col13] VARCHAR(500));";
                sqlCommand.CommandText = strSQL;
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Runs any SQL text on the main database inside its own transaction. If ExecuteNonQuery
        /// throws, Commit is never reached and disposing the transaction rolls the work back.
        /// </summary>
        public void FireSQL(string strSQL)
        {

            using (SQLiteConnection cnn = new SQLiteConnection(MMain.sqlConnectionString))
            {
                cnn.Open();

                // The transaction makes a multi-statement text apply as a whole or not at all.
                using (var transaction = cnn.BeginTransaction())
                {
                    using (var cmd = cnn.CreateCommand())
                    {
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    // Commit has to come before the using block ends; a transaction disposed
                    // without it is rolled back.
                    transaction.Commit();
                }
            }

        }

        private static void AddGridParameters(SQLiteCommand sqlCommand, int FolderID, int DocumentID, string[] Cols)
        {
            sqlCommand.Parameters.AddWithValue("@FolderID", FolderID);
            sqlCommand.Parameters.AddWithValue("@DocumentID", DocumentID);
            for (int i = 0; i < Cols.Length; i++)
            {
                // With i = 3 the name is "@Col3" and it takes Cols[3], which lines up with the
                // Col3 placeholder in the INSERT text.
                sqlCommand.Parameters.AddWithValue("@Col" + i.ToString(), Cols[i] ?? "");
            }
        }


        /// <summary>
        /// Adds one row to gridScanDocuments; the table must have been made by
        /// DropAndCreateGridScanDocuments first.
        /// </summary>
        public void InsertGridScanDocuments(int FolderID, int DocumentID, string Col0, string Col1, string Col2, string Col3, string Col4, string Col5, string Col6, string Col7, string Col8, string Col9, string Col10, string Col11, string Col12, string Col13)
        {
            string strSQL = "INSERT INTO [gridScanDocuments] (FolderID, DocumentID, Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13) " +
                " VALUES (@FolderID, @DocumentID, @Col0, @Col1, @Col2, @Col3, @Col4, @Col5, @Col6, @Col7, @Col8, @Col9, @Col10, @Col11, @Col12, @Col13);";

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            // The array order is the column order: the first value after DocumentID lands in Col0,
            // the last in Col13.
            AddGridParameters(sqlCommand, FolderID, DocumentID, new string[] { Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13 });

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }


        /// <summary>
        /// Same fourteen-column shape as gridScanDocuments, held in a separate table.
        /// </summary>
        public void DropAndCreateGridHyperlinks()
        {
            string strSQL = "DROP TABLE IF EXISTS gridHyperlinks";
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
                strSQL = "CREATE TABLE [gridHyperlinks] ([FolderID] INTEGER, [DocumentID] INTEGER, [Col0] VARCHAR(500), [Col1] VARCHAR(500), [Col2] VARCHAR(500), [Col3] VARCHAR(500), [Col4] VARCHAR(500), [Col5] VARCHAR(500), [Col6] VARCHAR(500), [Col7] VARCHAR(500), [Col8] VARCHAR(500), [Col9] VARCHAR(500), [Col10] VARCHAR(500), [Col11] VARCHAR(500), [Col12] VARCHAR(500), [Col13] VARCHAR(500));";
                sqlCommand.CommandText = strSQL;
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }


        /// <summary>
        /// Adds one row to gridHyperlinks in the same way as InsertGridScanDocuments.
        /// </summary>
        public void InsertGridHyperlinks(int FolderID, int DocumentID, string Col0, string Col1, string Col2, string Col3, string Col4, string Col5, string Col6, string Col7, string Col8, string Col9, string Col10, string Col11, string Col12, string Col13)
        {
            string strSQL = "INSERT INTO [gridHyperlinks] (FolderID, DocumentID, Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13) " +
                " VALUES (@FolderID, @DocumentID, @Col0, @Col1, @Col2, @Col3, @Col4, @Col5, @Col6, @Col7, @Col8, @Col9, @Col10, @Col11, @Col12, @Col13);";

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            AddGridParameters(sqlCommand, FolderID, DocumentID, new string[] { Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13 });

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }


        /// <summary>
        /// Rebuilds gridOLE empty with the shared grid shape.
        /// </summary>
        public void DropAndCreateGridOLE()
        {
            string strSQL = "DROP TABLE IF EXISTS gridOLE";
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
                strSQL = "CREATE TABLE [gridOLE] ([FolderID] INTEGER, [DocumentID] INTEGER, [Col0] VARCHAR(500), [Col1] VARCHAR(500), [Col2] VARCHAR(500), [Col3] VARCHAR(500), [Col4] VARCHAR(500), [Col5] VARCHAR(500), [Col6] VARCHAR(500), [Col7] VARCHAR(500), [Col8] VARCHAR(500), [Col9] VARCHAR(500), [Col10] VARCHAR(500), [Col11] VARCHAR(500), [Col12] VARCHAR(500), [Col13] VARCHAR(500));";
                sqlCommand.CommandText = strSQL;
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }


        /// <summary>
        /// Adds one row to gridOLE; null columns are stored as empty strings by AddGridParameters.
        /// </summary>
        public void InsertGridOLE(int FolderID, int DocumentID, string Col0, string Col1, string Col2, string Col3, string Col4, string Col5, string Col6, string Col7, string Col8, string Col9, string Col10, string Col11, string Col12, string Col13)
        {
            string strSQL = "INSERT INTO [gridOLE] (FolderID, DocumentID, Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13) " +
                " VALUES (@FolderID, @DocumentID, @Col0, @Col1, @Col2, @Col3, @Col4, @Col5, @Col6, @Col7, @Col8, @Col9, @Col10, @Col11, @Col12, @Col13);";

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            AddGridParameters(sqlCommand, FolderID, DocumentID, new string[] { Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13 });

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Rebuilds gridLinkSources empty with the shared grid shape.
        /// </summary>
        public void DropAndCreateGridLinkSources()
        {
            string strSQL = "DROP TABLE IF EXISTS gridLinkSources";
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
                strSQL = "CREATE TABLE [gridLinkSources] ([FolderID] INTEGER, [DocumentID] INTEGER, [Col0] VARCHAR(500), [Col1] VARCHAR(500), [Col2] VARCHAR(500), [Col3] VARCHAR(500), [Col4] VARCHAR(500), [Col5] VARCHAR(500), [Col6] VARCHAR(500), [Col7] VARCHAR(500), [Col8] VARCHAR(500), [Col9] VARCHAR(500), [Col10] VARCHAR(500), [Col11] VARCHAR(500), [Col12] VARCHAR(500), [Col13] VARCHAR(500));";
                sqlCommand.CommandText = strSQL;
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }


        /// <summary>
        /// Adds one row to gridLinkSources, one connection per row, like the other grid inserts.
        /// </summary>
        public void InsertGridLinkSources(int FolderID, int DocumentID, string Col0, string Col1, string Col2, string Col3, string Col4, string Col5, string Col6, string Col7, string Col8, string Col9, string Col10, string Col11, string Col12, string Col13)
        {
            string strSQL = "INSERT INTO [gridLinkSources] (FolderID, DocumentID, Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13) " +
                " VALUES (@FolderID, @DocumentID, @Col0, @Col1, @Col2, @Col3, @Col4, @Col5, @Col6, @Col7, @Col8, @Col9, @Col10, @Col11, @Col12, @Col13);";

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            AddGridParameters(sqlCommand, FolderID, DocumentID, new string[] { Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13 });

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }


        /// <summary>
        /// Rebuilds gridPivot empty with the shared grid shape.
        /// </summary>
        public void DropAndCreateGridPivot()
        {
            string strSQL = "DROP TABLE IF EXISTS gridPivot";
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
                strSQL = "CREATE TABLE [gridPivot] ([FolderID] INTEGER, [DocumentID] INTEGER, [Col0] VARCHAR(500), [Col1] VARCHAR(500), [Col2] VARCHAR(500), [Col3] VARCHAR(500), [Col4] VARCHAR(500), [Col5] VARCHAR(500), [Col6] VARCHAR(500), [Col7] VARCHAR(500), [Col8] VARCHAR(500), [Col9] VARCHAR(500), [Col10] VARCHAR(500), [Col11] VARCHAR(500), [Col12] VARCHAR(500), [Col13] VARCHAR(500));";
                sqlCommand.CommandText = strSQL;
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }


        public void InsertGridPivot(int FolderID, int DocumentID, string Col0, string Col1, string Col2, string Col3, string Col4, string Col5, string Col6, string Col7, string Col8, string Col9, string Col10, string Col11, string Col12, string Col13)
        {
            string strSQL = "INSERT INTO [gridPivot] (FolderID, DocumentID, Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13) " +
                " VALUES (@FolderID, @DocumentID, @Col0, @Col1, @Col2, @Col3, @Col4, @Col5, @Col6, @Col7, @Col8, @Col9, @Col10, @Col11, @Col12, @Col13);";

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            AddGridParameters(sqlCommand, FolderID, DocumentID, new string[] { Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13 });

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// VACUUM rebuilds the database file, giving back the space left by dropped tables and
        /// deleted rows; it rewrites the whole file, so it costs more on a large database.
        /// </summary>
        public void VacuumDB()
        {
            string strSQL = "VACUUM";
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Removes every row but keeps the table and its columns, unlike the DropAndCreate methods.
        /// TableName is placed into the SQL text as given.
        /// </summary>
        public void EmptyTable(string TableName)
        {
            string strSQL = "DELETE FROM " + TableName;
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }

            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Records one found document; ScanTimestamp is set here, and NewDocPath stays NULL.
        /// </summary>
        public void InsertDocument(string DocID, string OriginalDocPath)
        {
            string strSQL = "";
            // The first assignment of strSQL is overwritten at once, so only this text is ever
            // run.
            strSQL = "INSERT INTO FoundDocuments (DocID, OriginalDocPath, ScanTimestamp) VALUES (@DocID, @OriginalDocPath, @ScanTimestamp)";

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            sqlCommand.Parameters.AddWithValue("@DocID", DocID ?? "");
            sqlCommand.Parameters.AddWithValue("@OriginalDocPath", OriginalDocPath ?? "");
            // The timestamp is bound as the text form of the current local time, not as a DateTime
            // value.
            sqlCommand.Parameters.AddWithValue("@ScanTimestamp", Conversions.ToString(Microsoft.VisualBasic.DateAndTime.Now));

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }

            finally
            {
                sqlConnection.Close();
            }
        }


        /// <summary>
        /// Records one found link for a document. LinkDocID and NewDocLink are not set here and
        /// stay NULL.
        /// </summary>
        public void InsertLink(string LinkType, string docID, string OriginalLink, bool Status)
        {
            string strSQL = "";
            // Passing NULL for LinkID makes SQLite pick the next AUTOINCREMENT value, so the
            // caller never chooses the key.
            strSQL = "INSERT INTO FoundLinks (LinkID, LinkType, DocID, OriginalLink, Status, ScanTimestamp) VALUES (NULL, @LinkType, @DocID, @OriginalLink, @Status, @ScanTimestamp)";

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            sqlCommand.Parameters.AddWithValue("@LinkType", LinkType ?? "");
            sqlCommand.Parameters.AddWithValue("@DocID", docID ?? "");
            sqlCommand.Parameters.AddWithValue("@OriginalLink", OriginalLink ?? "");
            // Status is stored as the text "True" or "False", not as 1 or 0.
            sqlCommand.Parameters.AddWithValue("@Status", Status.ToString());
            sqlCommand.Parameters.AddWithValue("@ScanTimestamp", Conversions.ToString(Microsoft.VisualBasic.DateAndTime.Now));

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
                // MMain.LinkID goes up only after the insert succeeds; if ExecuteNonQuery throws,
                // this line is skipped and the counter stays as it was.
                MMain.LinkID = MMain.LinkID + 1;
            }
            finally
            {
                sqlConnection.Close();
            }

        }
        public void UpdateLink()
        {
        }

        public void ReadDocuments()
        {
        }

        public void ReadLinks()
        {
        }

        public void AddScanEntry()
        {
        }

        public void UpdateScanEntry()
        {
        }

        public void ReadRMConfiguration()
        {
        }

        public void SaveRMConfiguration()
        {
        }

        public void AddRMLicense()
        {
        }

        public void UpdateRMLicense()
        {
        }

        /// <summary>
        /// Adds a new row to TableName with only FieldName set; every other column takes its
        /// default. TableName and FieldName go into the SQL text as given, and only the value is
        /// bound as a parameter.
        /// </summary>
        public void InsertFieldValue(string ConnectionName, string TableName, string FieldName, string FieldValue)
        {
            string strSQL = "INSERT INTO " + TableName + " (" + FieldName + ") VALUES (@FieldValue)";

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnectionString);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            sqlCommand.Parameters.AddWithValue("@FieldValue", FieldValue ?? "");

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Sets FieldName on the database chosen by ReturnConnectionString.
        /// </summary>
        public void UpdateFieldValue(string ConnectionName, string TableName, string FieldName, string FieldValue)
        {
            // With no WHERE clause, every row in TableName gets the new value; on an empty table
            // nothing changes.
            string strSQL = "UPDATE " + TableName + " SET " + FieldName + " = @FieldValue";

            SQLiteConnection sqlConnection = new SQLiteConnection(ReturnConnectionString(ConnectionName));
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            sqlCommand.Parameters.AddWithValue("@FieldValue", FieldValue ?? "");

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Writes the scan entry and subfolder flag into the ScanEntry table, which ReadScanEntry
        /// reads back.
        /// </summary>
        public void UpdateScanEntry(string ScanEntry, int Subfolder)
        {
            // Subfolder is an int, so its text is only digits and an optional minus sign;
            // ScanEntry is bound as a parameter. With no WHERE, every row is updated, and if the
            // table is empty nothing is written.
            string strSQL = "UPDATE ScanEntry SET ScanEntry = @ScanEntry, Subfolders = " + Subfolder.ToString();

            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnScanEntry);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;
            sqlCommand.Parameters.AddWithValue("@ScanEntry", ScanEntry ?? "");

            sqlConnection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Returns the ScanEntry table as "Subfolders|ScanEntry", for example "1|abc" for
        /// Subfolders 1 and ScanEntry "abc".
        /// </summary>
        public string ReadScanEntry()
        {
            string functionReturnValue = default(string);
            string strSQL = "SELECT * FROM ScanEntry";
            string Rennung = null;
            SQLiteConnection sqlConnection = new SQLiteConnection(MMain.sqlConnScanEntry);
            SQLiteCommand sqlCommand = new SQLiteCommand(strSQL);
            sqlCommand.Connection = sqlConnection;

            sqlConnection.Open();

            try
            {
                using (SQLiteDataReader sqlReader = sqlCommand.ExecuteReader())
                {
                    // Each row overwrites Rennung, so with several rows only the last one read is
                    // returned; with no rows Rennung stays null and null is returned.
                    while ((sqlReader.Read()))
                    {
                        Rennung = sqlReader["Subfolders"].ToString() + "|" + sqlReader["ScanEntry"].ToString();
                    }
                }
            }
            finally
            {
                sqlConnection.Close();
            }

            // Assigned after the finally block, so the connection is already closed when the value
            // leaves.
            functionReturnValue = Rennung;
            return functionReturnValue;
        }

        public void DeleteFieldValue(string ConnectionName, string TableName, string FieldName, string FieldValue)
        {
        }

        /// <summary>
        /// Maps a connection name to a connection string for UpdateFieldValue.
        /// </summary>
        private string ReturnConnectionString(string ConnectionName)
        {
            string sRetVal = null;

            // Both the named case and the default give MMain.sqlConnScanEntry, so every name,
            // known or not, resolves to the same database.
            switch (ConnectionName)
            {

                case "sqlConnScanEntry":
                    sRetVal = MMain.sqlConnScanEntry;
                    break;
                default:
                    sRetVal = MMain.sqlConnScanEntry;
                    break;
            }

            return sRetVal;
        }

        /// <summary>
        /// Reads one setting for the current Windows user from MainSettings. StringRes is appended
        /// to MMain.sqlConnMainSettings to form the connection string, so the caller supplies that
        /// part of it.
        /// </summary>
        public SettingsData ReadSettings(string SettingName, string StringRes)
        {
            SettingsData functionReturnValue = default(SettingsData);
            // A single SettingsData is reused for every row, so when several rows match, the
            // returned value holds the last row's text and tag.
            SettingsData SettingStringsTag = new SettingsData();
            string command = "";
            SQLiteConnection con = new SQLiteConnection(MMain.sqlConnMainSettings + StringRes);

            try
            {
                // Den Datenbankprovider laden  
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                }

                // Einen Befehl mit der Datenbankverbindung anlegen  
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    // Den neuen Befehl zu einer SQL-Anweisung machen  
                    command = "SELECT TextValue, TagValue FROM MainSettings WHERE RMUser = @RMUser AND Setting = @Setting";
                    cmd.CommandText = command;
                    // Rows are keyed by Environment.UserName together with the setting name, so
                    // each Windows user on the machine has separate settings.
                    cmd.Parameters.AddWithValue("@RMUser", Environment.UserName);
                    cmd.Parameters.AddWithValue("@Setting", SettingName ?? "");

                    // Die Datenbanktransaktion durchführen (Daten lesen)  
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    // When no row matches, the loop body never runs and the return value stays at
                    // the default of SettingsData.
                    while (reader.Read())
                    {
                        try
                        {
                            SettingStringsTag.SettingText = Conversions.ToString(reader["TextValue"]);
                            SettingStringsTag.SettingTag = Conversions.ToString(reader["TagValue"]);
                            functionReturnValue = SettingStringsTag;

                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            finally
            {
                con.Close();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Upsert for one setting of the current user: it counts matching rows, then chooses INSERT
        /// or UPDATE, and runs both on the same command object.
        /// </summary>
        public void InsertUpdateConfiguration(string SettingName, string TextValue, string TagValue, string StringRes)
        {
            string command = "";
            int iCount = 0;
            SQLiteConnection con = new SQLiteConnection(MMain.sqlConnMainSettings + StringRes);

            try
            {
                // Den Datenbankprovider laden  
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                }

                // Einen Befehl mit der Datenbankverbindung anlegen  
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    // The @RMUser and @Setting parameters added for this count stay on the command
                    // and are used again by the INSERT or UPDATE below.
                    command = "SELECT COUNT(*) FROM MainSettings WHERE RMUser = @RMUser AND Setting = @Setting";
                    cmd.CommandText = command;
                    cmd.Parameters.AddWithValue("@RMUser", Environment.UserName);
                    cmd.Parameters.AddWithValue("@Setting", SettingName ?? "");
                    try
                    {
                        iCount = Conversions.ToInteger(cmd.ExecuteScalar());
                    }
                    catch (Exception ex)
                    {
                    }
                    // Zero matches gives an INSERT; one or more gives an UPDATE, which rewrites
                    // every row for this user and setting.
                    if ((iCount == 0))
                    {
                        command = "INSERT INTO MainSettings (RMUser, Setting, TextValue, TagValue) VALUES (@RMUser, @Setting, @TextValue, @TagValue)";
                    }
                    else
                    {
                        command = "UPDATE MainSettings SET TextValue = @TextValue, TagValue = @TagValue WHERE RMUser = @RMUser AND Setting = @Setting";
                    }

                    cmd.CommandText = command;
                    // These two parameters are added only after the count has run; the count text
                    // does not use them.
                    cmd.Parameters.AddWithValue("@TextValue", TextValue ?? "");
                    cmd.Parameters.AddWithValue("@TagValue", TagValue ?? "");

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Saves one search and replace pair under SaveName for the current Windows user.
        /// RMUsername is not read; the user comes from Environment.UserName. Every call adds a row,
        /// even when the same SaveName already exists.
        /// </summary>
        public void AddSearchReplaceString(string RMUsername, string SaveName, string SearchString, string ReplaceString)
        {
            // The SQLite Command String
            string command = "";

            // Uses DBRest, built in the constructor, where the settings methods above take
            // StringRes from the caller.
            SQLiteConnection con = new SQLiteConnection(MMain.sqlConnMainSettings + DBRest);

            try
            {
                // Den Datenbankprovider laden  
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                }

                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    command = "INSERT INTO SearchAndReplace (RMUser, SaveName, SearchString, ReplaceString) VALUES (@RMUser, @SaveName, @SearchString, @ReplaceString)";

                    cmd.CommandText = command;
                    cmd.Parameters.AddWithValue("@RMUser", Environment.UserName);
                    cmd.Parameters.AddWithValue("@SaveName", SaveName ?? "");
                    cmd.Parameters.AddWithValue("@SearchString", SearchString ?? "");
                    cmd.Parameters.AddWithValue("@ReplaceString", ReplaceString ?? "");

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }
            finally
            {
                con.Close();
            }
        }


        /// <summary>
        /// Keeps the current user's SharePoint logon history. It trims old rows, checks for an
        /// identical entry, and inserts only when none is found, all on one open connection and one
        /// command object.
        /// </summary>
        public void AddConnectionData(string SPUrl, int SPAuthentication, string SPUsername, string SPPassword)
        {
            string command = "";
            int iCount = 0;
            int iSelect = 0;
            int iDiff = 0;


            SQLiteConnection con = new SQLiteConnection(MMain.sqlConnSharePointLogon + DBRest);

            try
            {
                // Den Datenbankprovider laden  
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                }

                // Einen Befehl mit der Datenbankverbindung anlegen  
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    // @RMUser is bound once here and stays on the command for the DELETE, the
                    // second count and the INSERT that follow.
                    command = "Select COUNT(*) FROM SharePointLogon WHERE RMUser = @RMUser";
                    cmd.CommandText = command;
                    cmd.Parameters.AddWithValue("@RMUser", Environment.UserName);

                    // Die Datenbanktransaktion durchführen (Daten lesen)  
                    try
                    {
                        iCount = Conversions.ToInteger(cmd.ExecuteScalar());
                    }
                    catch (Exception ex)
                    {
                    }

                    // The trim runs only once the user has ten or more rows.
                    if ((iCount >= 10))
                    {
                        iDiff = iCount - 10;
                        // Rows go in ascending id order, so the oldest are removed first; with 12
                        // rows iDiff is 2 and the two lowest ids are deleted.
                        command = "DELETE FROM SharePointLogon WHERE RMUser = @RMUser ORDER BY id LIMIT " + iDiff.ToString();
                        cmd.CommandText = command;

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    // Matches on every stored field, including the password, so the same URL with
                    // a different user name or password counts as new.
                    command = "SELECT COUNT(*) FROM SharePointLogon WHERE RMUser = @RMUser AND  SharePointURL = @SharePointURL AND AuthenticationType = @AuthenticationType AND Username = @Username AND Password = @Password";
                    cmd.CommandText = command;
                    cmd.Parameters.AddWithValue("@SharePointURL", SPUrl ?? "");
                    cmd.Parameters.AddWithValue("@AuthenticationType", SPAuthentication);
                    cmd.Parameters.AddWithValue("@Username", SPUsername ?? "");
                    cmd.Parameters.AddWithValue("@Password", SPPassword ?? "");


                    try
                    {
                        iSelect = Conversions.ToInteger(cmd.ExecuteScalar());
                    }
                    catch (Exception ex)
                    {
                    }

                    // Zero matches means this exact logon is not stored yet, so it is added; a
                    // repeat of an existing logon adds nothing.
                    if ((iSelect == 0))
                    {
                        command = "INSERT INTO SharePointLogon (RMUser, SharePointURL, AuthenticationType, Username, Password) VALUES (@RMUser, @SharePointURL, @AuthenticationType, @Username, @Password)";
                        cmd.CommandText = command;

                        // Die Datenbanktransaktion durchführen (Daten einfügen)  
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns an open reader over the current user's logon rows; the caller has to close it.
        /// </summary>
        public SQLiteDataReader ReadConnectionHistory()
        {
            string command = "SELECT * FROM SharePointLogon WHERE RMUser = @RMUser";
            SQLiteConnection con = new SQLiteConnection(MMain.sqlConnSharePointLogon + DBRest);
            con.Open();
            SQLiteCommand cmd = con.CreateCommand();
            cmd.CommandText = command;
            cmd.Parameters.AddWithValue("@RMUser", Environment.UserName);
            // CloseConnection ties the connection's life to the reader, so closing the reader also
            // closes the connection opened here.
            SQLiteDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            return reader;
        }

        /// <summary>
        /// Encrypts the plain database file DBName with myPass by exporting into a new keyed file
        /// and then swapping that file in for the original.
        /// </summary>
        public void SetDBPassword(string DBName, string myPass)
        {
            // The connection string has no password, so the source file is opened as an
            // unencrypted database.
            string fileName = "Data Source=" + DBName + ";version=3;";
            // cleartext
            SQLiteConnection connection = new SQLiteConnection(fileName);
            connection.Open();
            // The SQLCipher engine cannot rekey a plain file in place: the data goes into an
            // encrypted copy, which then takes the file's place.
            SQLiteCommand command = new SQLiteCommand("ATTACH DATABASE @File AS encrypted KEY @Key; SELECT sqlcipher_export('encrypted'); DETACH DATABASE encrypted;", connection);
            // The encrypted copy is written beside the original, under the same name with
            // ".encrypted" added.
            command.Parameters.AddWithValue("@File", DBName + ".encrypted");
            command.Parameters.AddWithValue("@Key", myPass);
            command.ExecuteNonQuery();
            connection.Close();
            // The connection is closed and disposed before the file operations, because an open
            // SQLite connection keeps a handle on the file and File.Delete would fail on Windows.
            connection.Dispose();
            // If the export above throws, the method stops before this line, so the original file
            // is still there and unchanged.
            System.IO.File.Delete(DBName);
            System.IO.File.Move(DBName + ".encrypted", DBName);
        }
    }
}
