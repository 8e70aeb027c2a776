/*
 * Scans and edits Windows shortcut (.lnk) files through the Windows Script Host object model,
 * feeding rows into shared queues and counters on MMain. OpenDocumentScan counts a shortcut, can
 * pass it to getDocumentProperties to list its text fields as hyperlink rows, and queues one
 * file-summary row. OpenDocumentReplacement opens the shortcut and runs the chosen update methods.
 * Each update method applies the search/replace pairs in MMain.C to one field and sets
 * IsDocumentDirty on a change. The shortcut is saved only when that flag is set and the run is not
 * a preview. Both entry points register the file as active first, call MMain.ClearThread on
 * success and on failure, and report failing files through MMain.BadFilesAdding.
 */
using System;
using System.IO;
using System.Management;
using System.Windows;
using IWshRuntimeLibrary;
using Microsoft.VisualBasic.Compatibility.VB6;
using Ookii.Dialogs;
using Cynotia.ReplaceMagic;

namespace Cynotia.ReplaceMagic
{
	/// <summary>
	/// Per-file working state lives in instance fields, so the update methods and
	/// OpenDocumentReplacement communicate through IsDocumentDirty rather than through return
	/// values.
	/// </summary>
	public class cLNKTotal
	{
		private string shortCutPath;
		private string exePath;
		/// <summary>
		/// Used only by XXX; both entry points create their own WshShell for each file instead.
		/// </summary>
		private WshShell shell = new WshShell();

		private IWshShortcut link;

		/// <summary>
		/// Supplies the RemoteReadOnly and SetReadOnly calls that bracket work on read-only files;
		/// OpenDocumentReplacement sets this field to null once a file has been handled.
		/// </summary>
		private cFileWork fileChange = new cFileWork();

		/// <summary>
		/// Set to true by any update method that writes a changed field; OpenDocumentReplacement
		/// reads it after all update methods have run to decide whether to call Save.
		/// </summary>
		private bool IsDocumentDirty = false;
		/// <summary>
		/// Scratch row for getDocumentProperties, rebuilt for each non-empty shortcut field and set
		/// to null once it has been queued.
		/// </summary>
		private GridArrays.ArrayHyperlinks gHyperlink;
		/// <summary>
		/// Provides ReplaceString, which each update method calls once per search/replace pair.
		/// </summary>
		private DocuHelpers.ReplacementFactory dh = new DocuHelpers.ReplacementFactory();
		/// <summary>
		/// Receives InsertLink calls from getDocumentProperties, but only while
		/// MMain.PrepareForMigration is on.
		/// </summary>
		private cDBWork DBWork = new cDBWork();

		/// <summary>
		/// Joins directory and file name into the full path that getDocumentProperties passes to
		/// MMain.sha_1 to build the database key.
		/// </summary>
		private string slash = "\\";

		private CFileAttributes m_DocAttributes;
		private FileAttributes attributes;
		private bool m_ReadOnly = false;
		private bool m_Hidden = false;
		private DateTime m_Created;
		private DateTime m_Modified;
		private DateTime m_Accessed;
		private long m_FileSize;

		/// <summary>
		/// Filled with one summary row per scanned shortcut and queued to MMain.myTSCFindDocuments.
		/// </summary>
		private GridArrays.ArrayFindDocuments gArrayFindDocuments = new GridArrays.ArrayFindDocuments();

		/// <summary>
		/// Rebuilt for every field change in the update methods and queued to
		/// MMain.myTSCSearchReplace.
		/// </summary>
		private GridArrays.ArraySearchReplace gArraySearchReplace = new GridArrays.ArraySearchReplace();

		private GridArrays.ArrayAdditionalInfo gAdditionalInfo = new GridArrays.ArrayAdditionalInfo();

		/// <summary>
		/// Entry for the file being processed, added to MMain.myTSCActiveDocuments at the start of
		/// each entry point and passed to MMain.ClearThread when the file is done.
		/// </summary>
		private GridArrays.ArrayActiveDocuments gActiveDocument = new GridArrays.ArrayActiveDocuments();

		public cLNKTotal()
		{
		}

		/// <summary>
		/// Builds a WSH shortcut object for a fixed desktop path and keeps it in link;
		/// CreateShortcut only prepares the object, and nothing is written to disk because Save is
		/// not called here.
		/// </summary>
		public void XXX()
		{
			shortCutPath = "C:\\Documents and Settings\\All Users\\Desktop\\MyShortcut.lnk";
			this.link = (IWshShortcut)this.shell.CreateShortcut(shortCutPath);
		}

		/// <summary>
		/// Records one shortcut in scan mode without changing it. The caller supplies size, dates,
		/// owner and extension, and the method turns them into a summary row whose link counters
		/// are all zero and whose template and SharePoint fields are n.a.
		/// </summary>
		public void OpenDocumentScan(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension)
		{
			int checkSearch = 0;
			gAdditionalInfo = new GridArrays.ArrayAdditionalInfo();

			// A failure to register the file as active is swallowed so the scan still runs.
			try
			{
				gActiveDocument = new GridArrays.ArrayActiveDocuments();
				gActiveDocument.Filename = path;
				gActiveDocument.InsertTimestamp = Microsoft.VisualBasic.DateAndTime.Now.ToString();
				MMain.myTSCActiveDocuments.Add(gActiveDocument);
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}

			// Read-only handling is paired with SetReadOnly after the row is queued, both only
			// when MMain.ChangeReadOnlyDocuments is set and the file was read-only.
			if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
			{
				fileChange.RemoteReadOnly(path);
			}

			try
			{
				// Inside checked, an overflow of the shared counters throws and lands in the catch
				// below, so the file is reported as bad instead of the total wrapping.
				checked
				{
					checkSearch += 1;

					// Shared totals over all shortcuts: one per file, plus the byte size exactly
					// as the caller passed it.
					MMain.LNKCounter += 1L;
					MMain.LNKSizeCounter += lngFileSize;

					// The .lnk contents are read only when shortcuts are to appear in the
					// hyperlinks tab; otherwise the scan uses the caller's metadata alone.
					if (MMain.ShowWindowsShortcutsInHyperlinksTab)
					{
						IWshShortcut shortcut = (IWshShortcut)(new WshShell()).CreateShortcut(path);
						getDocumentProperties((WshShortcut)shortcut, strFileName, strDirectoryName, strLastModificationDate, strLastAccessedDate, strOwner, strExtension, path);
					}

					// MMain.FileSize picks the unit, dividing by 1024 per step and rounding to two
					// places: 1 bytes, 2 kilobytes, 3 megabytes, 4 gigabytes. For example
					// 1,572,864 bytes with setting 3 gives 1,572,864 / 1024 / 1024 = 1.5.
					string newSize = "";

					switch (MMain.FileSize)
					{
						case 1:
							newSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(lngFileSize);
							break;
						case 2:
							newSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Math.Round(lngFileSize / 1024.0d, 2));
							break;
						case 3:
							newSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Math.Round(lngFileSize / 1024.0d / 1024.0d, 2));
							break;
						case 4:
							newSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Math.Round(lngFileSize / 1024.0d / 1024.0d / 1024.0d, 2));
							break;
					}

					gArrayFindDocuments.Filename = strFileName;
					gArrayFindDocuments.NumberOfHyperlinks = 0;
					gArrayFindDocuments.NumberOfOLELinks = 0;
					gArrayFindDocuments.NumberOfLinkSources = 0;
					gArrayFindDocuments.NumberOfPivotTables = 0;
					gArrayFindDocuments.BrokenLinksCounter = 0;
					gArrayFindDocuments.Folder = strDirectoryName;
					// The unit-converted string is parsed back to a double, so FileSize holds the
					// value in the chosen unit, not in bytes.
					gArrayFindDocuments.FileSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(newSize);
					gArrayFindDocuments.IsReadOnly = bolIsReadOnly.ToString();

					// A date string that IsDate rejects falls back to the current time, so both
					// date fields are set on every row.
					if (Microsoft.VisualBasic.Information.IsDate(strLastModificationDate))
					{
						gArrayFindDocuments.LastModificationDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(strLastModificationDate);
					}
					else
					{
						gArrayFindDocuments.LastModificationDate = Microsoft.VisualBasic.DateAndTime.Now;
					}

					if (Microsoft.VisualBasic.Information.IsDate(strLastAccessedDate))
					{
						gArrayFindDocuments.LastAccessDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(strLastAccessedDate);
					}
					else
					{
						gArrayFindDocuments.LastAccessDate = Microsoft.VisualBasic.DateAndTime.Now;
					}

					gArrayFindDocuments.Owner = strOwner;
					gArrayFindDocuments.Extension = strExtension;
					gArrayFindDocuments.TemplatePath = "n.a";
					gArrayFindDocuments.TemplateName = "n.a";
					gArrayFindDocuments.SharePointURL = "n.a";

					MMain.myTSCFindDocuments.Enqueue(gArrayFindDocuments);

					if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
					{
						fileChange.SetReadOnly(path);
					}
					// ClearThread is called here and again in the catch, so the active entry added
					// at the start is passed to it whichever way the scan ends.
					MMain.ClearThread(gActiveDocument, path);
				}
			}
			catch (Exception ex)
			{
				// Any failure in the checked block reports the file through BadFilesAdding with
				// the exception message, with spaces in the path turned into Chr(160), the
				// non-breaking space.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				MMain.ClearThread(gActiveDocument, path);

				// If reporting itself throws, the same call is repeated with the second
				// exception's message.
				try
				{
					MMain.BadFilesAdding(path.Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))), ex.Message, strOwner, "n.a");

				}
				catch (Exception ex2)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex2);
					MMain.BadFilesAdding(path.Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))), ex2.Message, strOwner, "n.a");
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Applies the global search/replace pairs to the shortcut fields selected by the In*
		/// flags, always in the order hot key, description, arguments, target path, working
		/// directory, icon location. Match options pass through unchanged to each update method,
		/// and backup and read-only handling wrap the edit.
		/// </summary>
		public void OpenDocumentReplacement(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InHotKey, bool InDescription, bool InArguments, bool InTargetPath, bool InWorkingDirectory, bool InIconLocation, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner)
		{
			try
			{
				gActiveDocument = new GridArrays.ArrayActiveDocuments();
				gActiveDocument.Filename = path;
				gActiveDocument.InsertTimestamp = Microsoft.VisualBasic.DateAndTime.Now.ToString();
				MMain.myTSCActiveDocuments.Add(gActiveDocument);
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}

			// With CreateBackup and not BackupOnlyChangedDocs, every processed shortcut is backed
			// up before any change; the changed-only case is handled just before Save instead.
			if (CreateBackup && !BackupOnlyChangedDocs)
			{
				MMain.BackupDocument(BackupExtension, path);
			}

			if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
			{
				fileChange.RemoteReadOnly(path);
			}

			// The counter increments below sit inside checked but outside the inner try, so an
			// overflow there propagates to the caller rather than being reported through
			// BadFilesAdding.
			checked
			{
				int checkSearch = 0;

				ResultCollections.cResultCollections myResults = new ResultCollections.cResultCollections();
				gAdditionalInfo = new GridArrays.ArrayAdditionalInfo();

				checkSearch += 1;
				MMain.LNKCounter += 1L;
				MMain.LNKSizeCounter += lngFileSize;

				try
				{
					// A fresh WshShell loads the existing .lnk at path; the update methods edit
					// this in-memory object, and the file on disk changes only when Save runs.
					WshShortcut  shortcut = (WshShortcut)(new WshShell()).CreateShortcut(path);

					// Each enabled field runs the full list of pairs on its own text, so a change
					// in one field never feeds into another field's replacement.
					if (InHotKey)
					{
						updateHotKey(shortcut, strFileName, strDirectoryName, wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
					}

					if (InDescription)
					{
						updateDescription(shortcut, strFileName, strDirectoryName, wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
					}

					if (InArguments)
					{
						updateArguments(shortcut, strFileName, strDirectoryName, wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
					}

					if (InTargetPath)
					{
						updateTargetPath(shortcut, strFileName, strDirectoryName, wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
					}

					if (InWorkingDirectory)
					{
						updateWorkingDirectory(shortcut, strFileName, strDirectoryName, wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
					}

					if (InIconLocation)
					{
						updateIconLocation(shortcut, strFileName, strDirectoryName, wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);
					}

					// Saving only when a field changed leaves untouched shortcuts as they are on
					// disk, and a preview run saves nothing.
					if (!MMain.ReplacePreview && IsDocumentDirty)
					{
						// In changed-only mode the backup is taken here, after at least one field
						// changed and before Save writes the file, and never during a preview run.
						if (CreateBackup && BackupOnlyChangedDocs)
						{
							MMain.BackupDocument(BackupExtension, path);
						}

						shortcut.Save();
					}

					// Restores the read-only state cleared earlier; this step is reached only when
					// nothing above threw.
					if (MMain.ChangeReadOnlyDocuments && bolIsReadOnly)
					{
						fileChange.SetReadOnly(path);
					}

					fileChange = null;

					MMain.ClearThread(gActiveDocument, path);
				}
				catch (Exception ex)
				{
					// Failures loading, editing or saving the shortcut report the file through
					// BadFilesAdding after ClearThread, and a failure while reporting is reported
					// again with its own message.
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					MMain.ClearThread(gActiveDocument, path);

					try
					{
						MMain.BadFilesAdding(path.Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))), ex.Message, strOwner, "n.a");
					}
					catch (Exception ex2)
					{
						Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex2);
						MMain.BadFilesAdding(path.Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))), ex2.Message, strOwner, "n.a");
						Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
					}

					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}
			}
		}

		/// <summary>
		/// Turns each non-empty text field of the shortcut into one row on MMain.myTSCHyperlinks,
		/// in the order arguments, description, hotkey, icon location, target path, working
		/// directory, so a shortcut with all six empty adds nothing. Every row is marked as not
		/// checked, with Position and SharePointURL set to n.a and the caller's file metadata
		/// copied in.
		/// </summary>
		public void getDocumentProperties(WshShortcut shortcut, string strFileName, string strDirectoryName, string strLastModificationDate, string strLastAccessedDate, string strOwner, string strExtension, string path = "n.a")
		{
			// These property reads are outside any try, so an exception here propagates to
			// OpenDocumentScan, which reports the file as bad.
			string linkArguments = shortcut.Arguments;
			string linkDescription = shortcut.Description;
			string linkHotkey = shortcut.Hotkey;
			string linkIconLocation = shortcut.IconLocation;
			string linkTargetPath = shortcut.TargetPath;
			string linkWorkingDirectory = shortcut.WorkingDirectory;

			if (linkArguments.Length > 0)
			{
				gHyperlink = new GridArrays.ArrayHyperlinks();
				gHyperlink.LinkTitle = "Shortcut Argument";
				gHyperlink.Hyperlink = linkArguments;
				gHyperlink.HyperlinkExists = "Shortcut Argument - no check";
				gHyperlink.Position = "n.a";
				gHyperlink.Filename = strFileName;
				gHyperlink.Folder = strDirectoryName;
				gHyperlink.Extension = strExtension;
				gHyperlink.LastModificationDate = strLastModificationDate;
				gHyperlink.LastAccessDate = strLastAccessedDate;
				gHyperlink.Owner = strOwner;
				gHyperlink.SharePointURL = "n.a";

				// Queue and database errors are swallowed, so one failed field never stops the
				// remaining fields from being listed.
				try
				{
					MMain.myTSCHyperlinks.Enqueue(gHyperlink);

					// With PrepareForMigration the value is also stored with type HPL under the
					// string form of MMain.sha_1 of directory plus backslash plus file name; a
					// database error leaves the already-queued row in place.
					if (MMain.PrepareForMigration)
					{
						try
						{
							DBWork.InsertLink("HPL", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), shortcut.Arguments, true);
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}
					}

				}
				catch (Exception ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}


				// Cleared after each field so the next non-empty field builds a new row instead of
				// reusing this one.
				gHyperlink = null;
			}

			// Same row layout as the arguments block, labelled Shortcut Description.
			if (linkDescription.Length > 0)
			{
				gHyperlink = new GridArrays.ArrayHyperlinks();
				gHyperlink.LinkTitle = "Shortcut Description";
				gHyperlink.Hyperlink = linkDescription;
				gHyperlink.HyperlinkExists = "Shortcut Description - no check";
				gHyperlink.Position = "n.a";
				gHyperlink.Filename = strFileName;
				gHyperlink.Folder = strDirectoryName;
				gHyperlink.Extension = strExtension;
				gHyperlink.LastModificationDate = strLastModificationDate;
				gHyperlink.LastAccessDate = strLastAccessedDate;
				gHyperlink.Owner = strOwner;
				gHyperlink.SharePointURL = "n.a";

				try
				{
					MMain.myTSCHyperlinks.Enqueue(gHyperlink);

					if (MMain.PrepareForMigration)
					{
						try
						{
							DBWork.InsertLink("HPL", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), linkDescription, true);
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}
					}

				}
				catch (Exception ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}


				gHyperlink = null;
			}

			// The hotkey string is listed verbatim as the shortcut reports it.
			if (linkHotkey.Length > 0)
			{
				gHyperlink = new GridArrays.ArrayHyperlinks();
				gHyperlink.LinkTitle = "Shortcut Hotkey";
				gHyperlink.Hyperlink = linkHotkey;
				gHyperlink.HyperlinkExists = "Shortcut Hotkey - no check";
				gHyperlink.Position = "n.a";
				gHyperlink.Filename = strFileName;
				gHyperlink.Folder = strDirectoryName;
				gHyperlink.Extension = strExtension;
				gHyperlink.LastModificationDate = strLastModificationDate;
				gHyperlink.LastAccessDate = strLastAccessedDate;
				gHyperlink.Owner = strOwner;
				gHyperlink.SharePointURL = "n.a";

				try
				{
					MMain.myTSCHyperlinks.Enqueue(gHyperlink);

					if (MMain.PrepareForMigration)
					{
						try
						{
							DBWork.InsertLink("HPL", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), linkHotkey, true);
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}
					}

				}
				catch (Exception ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}


				gHyperlink = null;
			}

			// The icon location is listed exactly as read from the shortcut.
			if (linkIconLocation.Length > 0)
			{
				gHyperlink = new GridArrays.ArrayHyperlinks();
				gHyperlink.LinkTitle = "Shortcut Icon Location";
				gHyperlink.Hyperlink = linkIconLocation;
				gHyperlink.HyperlinkExists = "Shortcut Icon Location - no check";
				gHyperlink.Position = "n.a";
				gHyperlink.Filename = strFileName;
				gHyperlink.Folder = strDirectoryName;
				gHyperlink.Extension = strExtension;
				gHyperlink.LastModificationDate = strLastModificationDate;
				gHyperlink.LastAccessDate = strLastAccessedDate;
				gHyperlink.Owner = strOwner;
				gHyperlink.SharePointURL = "n.a";

				try
				{
					MMain.myTSCHyperlinks.Enqueue(gHyperlink);

					if (MMain.PrepareForMigration)
					{
						try
						{
							DBWork.InsertLink("HPL", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), linkIconLocation, true);
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}
					}

				}
				catch (Exception ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}


				gHyperlink = null;
			}

			// Target path row; like every row here, its existence is not checked.
			if (linkTargetPath.Length > 0)
			{
				gHyperlink = new GridArrays.ArrayHyperlinks();
				gHyperlink.LinkTitle = "Shortcut Target Path";
				gHyperlink.Hyperlink = linkTargetPath;
				gHyperlink.HyperlinkExists = "Shortcut Target Path - no check";
				gHyperlink.Position = "n.a";
				gHyperlink.Filename = strFileName;
				gHyperlink.Folder = strDirectoryName;
				gHyperlink.Extension = strExtension;
				gHyperlink.LastModificationDate = strLastModificationDate;
				gHyperlink.LastAccessDate = strLastAccessedDate;
				gHyperlink.Owner = strOwner;
				gHyperlink.SharePointURL = "n.a";

				try
				{
					MMain.myTSCHyperlinks.Enqueue(gHyperlink);

					if (MMain.PrepareForMigration)
					{
						try
						{
							DBWork.InsertLink("HPL", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), linkTargetPath, true);
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}
					}

				}
				catch (Exception ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}


				gHyperlink = null;
			}

			// Working directory is the last of the six fields examined.
			if (linkWorkingDirectory.Length > 0)
			{
				gHyperlink = new GridArrays.ArrayHyperlinks();
				gHyperlink.LinkTitle = "Shortcut Working Directory";
				gHyperlink.Hyperlink = linkWorkingDirectory;
				gHyperlink.HyperlinkExists = "Shortcut Working Directory - no check";
				gHyperlink.Position = "n.a";
				gHyperlink.Filename = strFileName;
				gHyperlink.Folder = strDirectoryName;
				gHyperlink.Extension = strExtension;
				gHyperlink.LastModificationDate = strLastModificationDate;
				gHyperlink.LastAccessDate = strLastAccessedDate;
				gHyperlink.Owner = strOwner;
				gHyperlink.SharePointURL = "n.a";

				try
				{
					MMain.myTSCHyperlinks.Enqueue(gHyperlink);

					if (MMain.PrepareForMigration)
					{
						try
						{
							DBWork.InsertLink("HPL", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.sha_1(strDirectoryName + slash + strFileName)), linkWorkingDirectory, true);
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}
					}

				}
				catch (Exception ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}


				gHyperlink = null;
			}
		}

		/// <summary>
		/// Runs every search/replace pair from MMain.C over the icon location, writing each changed
		/// result back to the shortcut and logging it as LNK Icon Location.
		/// </summary>
		public void updateIconLocation(WshShortcut shortcut, string strFileName, string strDirectoryName, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern = "")
		{
			string Text = shortcut.IconLocation;
			checked
			{
				// MMain.C is indexed from 1 with search and replacement terms in alternating
				// slots, so m visits 1, 3, 5 and pairs C[m] with C[m+1]. With Count 4 the loop
				// runs for m = 1 and m = 3; with Count 0 or 1 it does not run at all.
				int w = MMain.C.Count - 1;
				for (int m = 1; m <= w; m += 2)
				{
					string NewText = dh.ReplaceString(Text, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m]), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m + 1]), wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);

					// CompareString with false is a binary comparison, so a change of letter case
					// alone counts as a change and is written back.
					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Text, NewText, false) != 0)
					{
						try
						{
							shortcut.IconLocation = NewText;
							IsDocumentDirty = true;

							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = Text;
							gArraySearchReplace.NewValue = NewText;
							gArraySearchReplace.AdditionalInfo = "";
							gArraySearchReplace.Path = strDirectoryName + "\\" + strFileName;
							gArraySearchReplace.Type = "LNK Icon Location";

							MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

							gArraySearchReplace = null;

							// Counts one change per pair that altered the text, so a field changed
							// by three pairs adds three.
							MMain.LNKOtherChanges = MMain.LNKOtherChanges + 1;
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);

							// Unless TryCatchInfo is set, the failure is appended to
							// SearchReplaceProblem as a line numbered by
							// SearchReplaceProblemCounter, with spaces in the path turned into
							// non-breaking spaces.
							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter += 1;
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.SearchReplaceProblemCounter) + ". " + (strDirectoryName + "\\" + strFileName).Trim().Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))) + " - Error (Visio: updateText):" + ex.Message + "\r\n";
							}

							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}

						// With ContinueReplacements off, the loop stops after the first pair that
						// changed the text; otherwise Text advances to NewText so later pairs work
						// on the replaced value. Example: pairs a to b, then b to c, turn a into c
						// only when continuing.
						if (!MMain.ContinueReplacements)
						{
							break;
						}

						Text = NewText;
					}
				}
			}
		}

		/// <summary>
		/// Same pair loop as updateIconLocation, applied to Arguments and logged as LNK Arguments.
		/// </summary>
		public void updateArguments(WshShortcut shortcut, string strFileName, string strDirectoryName, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern = "")
		{
			string Text = shortcut.Arguments;
			checked
			{
				int w = MMain.C.Count - 1;
				for (int m = 1; m <= w; m += 2)
				{
					// Every pair is run with the same match options, so whole-word, case, wildcard
					// and regex settings cannot differ from one pair to the next.
					string NewText = dh.ReplaceString(Text, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m]), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m + 1]), wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);

					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Text, NewText, false) != 0)
					{
						try
						{
							shortcut.Arguments = NewText;
							// Setting the flag is what later makes OpenDocumentReplacement save;
							// the property assignment alone only changes the in-memory shortcut.
							IsDocumentDirty = true;

							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = Text;
							gArraySearchReplace.NewValue = NewText;
							gArraySearchReplace.AdditionalInfo = "";
							gArraySearchReplace.Path = strDirectoryName + "\\" + strFileName;
							gArraySearchReplace.Type = "LNK Arguments";

							MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

							gArraySearchReplace = null;

							MMain.LNKOtherChanges = MMain.LNKOtherChanges + 1;
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);

							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter += 1;
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.SearchReplaceProblemCounter) + ". " + (strDirectoryName + "\\" + strFileName).Trim().Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))) + " - Error (Visio: updateText):" + ex.Message + "\r\n";
							}

							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						Text = NewText;
					}
				}
			}
		}

		/// <summary>
		/// Pair loop over the Description property; its changes are logged with the type LNK
		/// Comment.
		/// </summary>
		public void updateDescription(WshShortcut shortcut, string strFileName, string strDirectoryName, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern = "")
		{
			string Text = shortcut.Description;
			checked
			{
				int w = MMain.C.Count - 1;
				for (int m = 1; m <= w; m += 2)
				{
					string NewText = dh.ReplaceString(Text, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m]), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m + 1]), wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);

					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Text, NewText, false) != 0)
					{
						try
						{
							shortcut.Description = NewText;
							IsDocumentDirty = true;

							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							// OldValue is the text before this pair, not the original field, so
							// chained pairs produce one log row per step.
							gArraySearchReplace.OldValue = Text;
							gArraySearchReplace.NewValue = NewText;
							gArraySearchReplace.AdditionalInfo = "";
							gArraySearchReplace.Path = strDirectoryName + "\\" + strFileName;
							gArraySearchReplace.Type = "LNK Comment";

							MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

							gArraySearchReplace = null;

							MMain.LNKOtherChanges = MMain.LNKOtherChanges + 1;
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);

							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter += 1;
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.SearchReplaceProblemCounter) + ". " + (strDirectoryName + "\\" + strFileName).Trim().Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))) + " - Error (Visio: updateText):" + ex.Message + "\r\n";
							}

							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						Text = NewText;
					}
				}
			}
		}

		/// <summary>
		/// Pair loop over the Hotkey string, logged as LNK HotKey; the replacement text is assigned
		/// as is, and if the assignment throws, the catch records the problem and the loop goes on.
		/// </summary>
		public void updateHotKey(WshShortcut shortcut, string strFileName, string strDirectoryName, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern = "")
		{
			string Text = shortcut.Hotkey;
			checked
			{
				int w = MMain.C.Count - 1;
				for (int m = 1; m <= w; m += 2)
				{
					string NewText = dh.ReplaceString(Text, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m]), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m + 1]), wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);

					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Text, NewText, false) != 0)
					{
						try
						{
							shortcut.Hotkey = NewText;
							IsDocumentDirty = true;

							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = Text;
							gArraySearchReplace.NewValue = NewText;
							gArraySearchReplace.AdditionalInfo = "";
							gArraySearchReplace.Path = strDirectoryName + "\\" + strFileName;
							gArraySearchReplace.Type = "LNK HotKey";

							MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

							gArraySearchReplace = null;

							MMain.LNKOtherChanges = MMain.LNKOtherChanges + 1;
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);

							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter += 1;
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.SearchReplaceProblemCounter) + ". " + (strDirectoryName + "\\" + strFileName).Trim().Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))) + " - Error (Visio: updateText):" + ex.Message + "\r\n";
							}

							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						Text = NewText;
					}
				}
			}
		}

		/// <summary>
		/// Pair loop over TargetPath, logged as LNK Target Path.
		/// </summary>
		public void updateTargetPath(WshShortcut shortcut, string strFileName, string strDirectoryName, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern = "")
		{
			string Text = shortcut.TargetPath;
			checked
			{
				int w = MMain.C.Count - 1;
				for (int m = 1; m <= w; m += 2)
				{
					string NewText = dh.ReplaceString(Text, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m]), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m + 1]), wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);

					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Text, NewText, false) != 0)
					{
						try
						{
							shortcut.TargetPath = NewText;
							IsDocumentDirty = true;

							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = Text;
							gArraySearchReplace.NewValue = NewText;
							gArraySearchReplace.AdditionalInfo = "";
							// The logged Path is the shortcut file itself, built from the
							// directory and name passed in, not the target being changed.
							gArraySearchReplace.Path = strDirectoryName + "\\" + strFileName;
							gArraySearchReplace.Type = "LNK Target Path";

							MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

							gArraySearchReplace = null;

							MMain.LNKOtherChanges = MMain.LNKOtherChanges + 1;
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);

							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter += 1;
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.SearchReplaceProblemCounter) + ". " + (strDirectoryName + "\\" + strFileName).Trim().Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))) + " - Error (Visio: updateText):" + ex.Message + "\r\n";
							}

							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}

						if (!MMain.ContinueReplacements)
						{
							break;
						}

						Text = NewText;
					}
				}
			}
		}

		/// <summary>
		/// Pair loop over WorkingDirectory, logged as LNK Working Directory; like the other update
		/// methods it edits only the in-memory shortcut and leaves saving to
		/// OpenDocumentReplacement.
		/// </summary>
		public void updateWorkingDirectory(WshShortcut shortcut, string strFileName, string strDirectoryName, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern = "")
		{
			string Text = shortcut.WorkingDirectory;
			checked
			{
				int w = MMain.C.Count - 1;
				for (int m = 1; m <= w; m += 2)
				{
					string NewText = dh.ReplaceString(Text, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m]), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.C[m + 1]), wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern);

					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Text, NewText, false) != 0)
					{
						try
						{
							shortcut.WorkingDirectory = NewText;
							IsDocumentDirty = true;

							gArraySearchReplace = new GridArrays.ArraySearchReplace();
							gArraySearchReplace.OldValue = Text;
							gArraySearchReplace.NewValue = NewText;
							gArraySearchReplace.AdditionalInfo = "";
							gArraySearchReplace.Path = strDirectoryName + "\\" + strFileName;
							gArraySearchReplace.Type = "LNK Working Directory";

							MMain.myTSCSearchReplace.Enqueue(gArraySearchReplace);

							gArraySearchReplace = null;

							MMain.LNKOtherChanges = MMain.LNKOtherChanges + 1;
						}
						catch (Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);

							if (!MMain.TryCatchInfo)
							{
								MMain.SearchReplaceProblemCounter += 1;
								MMain.SearchReplaceProblem = MMain.SearchReplaceProblem + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MMain.SearchReplaceProblemCounter) + ". " + (strDirectoryName + "\\" + strFileName).Trim().Replace(" ", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(160))) + " - Error (Visio: updateText):" + ex.Message + "\r\n";
							}

							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}

						// Stopping here leaves WorkingDirectory holding the result of the first
						// changing pair only.
						if (!MMain.ContinueReplacements)
						{
							break;
						}

						Text = NewText;
					}
				}
			}
		}
	}
}
