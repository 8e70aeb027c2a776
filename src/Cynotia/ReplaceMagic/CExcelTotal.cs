/*
 * Searches and replaces inside an Excel workbook held in a SharePoint document library, then
 * writes it back while trying to keep the item's check-out, moderation, publishing and
 * last-modified state. The method downloads the file through the shared MMain.mainCtx context and
 * loads it with Aspose.Cells, retrying with configured passwords. It then builds a second client
 * context for the item's own site, which it uses to adjust moderation status and check the file
 * out. The selected update passes run over the workbook, and a dirty, non-preview result is saved
 * in a format chosen by extension and checked in according to the library's versioning and
 * moderation flags. State is shared through instance fields such as IsDocumentDirty, DocProtected
 * and usedPassOpen and through static settings on MMain, and each return after registration calls
 * MMain.ClearThread.
 */
using System;
using System.Management;
using System.Windows.Forms;
using Aspose.Cells;
using Microsoft.SharePoint.Client;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeDevPnP.Core;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// ExcelTotal class
    /// - Replacement and searching functions for Excel files
    /// </summary>
    public partial class CExcelTotal
    {

        #region SharePoint functionalities

        /// <summary>
        /// Returns IsDocumentDirty as it stands at the end of a normal run, so true means the
        /// workbook was changed (and saved unless MMain.ReplacePreview is set); it returns false on
        /// early exits for unsupported format or a file checked out by someone else, and on any
        /// exception caught by the outer handler. The file argument is read only by late binding,
        /// so it must expose the named properties (EnableVersioning, SiteURL, fileref,
        /// CheckedOutUserID and the others) or the call fails.
        /// </summary>
        public bool OpenDocumentReplacementSharePoint(string path, string strFileName, string strDirectoryName, long lngFileSize, bool bolIsReadOnly, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPatern, bool InHyperlinks, bool InLinkSources, bool InTables, bool InOLEObjects, bool InText, bool inHeader, bool inFooter, bool inComment, bool inFieldCodes, bool inFootnote, bool inBookmark, bool inNote, bool inVBA, bool inDocumentProperties, bool inFormulas, bool CreateBackup, string BackupExtension, string extensions, bool BackupOnlyChangedDocs, string strOwner, string FileRef, object file)
        {

            bool funcResult = default;
            int i = 0;
            var strResultItemList = new Cynotia.ReplaceMagic.ResultCollections.cResultCollections();
            // Holds the downloaded bytes; it is rewound before every load attempt so password
            // retries can re-read the same content.
            System.IO.MemoryStream memstr = new System.IO.MemoryStream();
            slash = "/";


            // get File attributes
	        var isVersioningEnabled = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableVersioning", new object[] { }, null, null, null));
	        // These four library flags, starting with the one above, are read late-bound before
	        // the try blocks, so a missing property throws straight out of the method before the
	        // document is registered as active.
	        var isModerationEnabled = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableModeration", new object[] { }, null, null, null));
	        var isMinorVersionEnabled = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableMinorVersions", new object[] { }, null, null, null));
	        var isAttachmentEnabled = Conversions.ToBoolean(NewLateBinding.LateGet(file, null, "EnableAttachments", new object[] { }, null, null, null));
	        DateTime fileCreated;
	        DateTime fileModified;
	        DateTime fileLastModified = default;
	        DateTime fileSMLastModified;
	        int fileLevel;
	        FieldUserValue fileAuthor;
	        FieldUserValue fileEditor = default;
	        
	        
	        // Only fileEditor and fileLastModified are read later, and always under this same
	        // flag; their default initializers above satisfy definite assignment when the flag is
	        // off.
	        if (MMain.SPLastModifiedDate)
	        {
		        fileCreated = Conversions.ToDate(NewLateBinding.LateGet(file, null, "created", new object[] { }, null, null, null));
		        fileModified = Conversions.ToDate(NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[] { }, null, null, null));
		        fileLastModified = Conversions.ToDate(NewLateBinding.LateGet(file, null, "Last_X0020_Modified", new object[] { }, null, null, null));
		        fileAuthor = (FieldUserValue)NewLateBinding.LateGet(file, null, "Author", new object[] { }, null, null, null);
		        fileEditor = (FieldUserValue)NewLateBinding.LateGet(file, null, "Editor", new object[] { }, null, null, null);
		        fileSMLastModified = Conversions.ToDate(NewLateBinding.LateGet(file, null, "SMLastModifiedDate", new object[] { }, null, null, null));
		        fileLevel = Conversions.ToInteger(NewLateBinding.LateGet(file, null, "Level", new object[] { }, null, null, null));
	        }
	        
	        


            // SharePoint/Document steering of Replacement
            try
            {
                // Registers the document in MMain.myTSCActiveDocuments; the same gActiveDocument
                // and path are passed to MMain.ClearThread on each later exit, and a failure here
                // is ignored.
                gActiveDocument = new Cynotia.ReplaceMagic.GridArrays.ArrayActiveDocuments();
                gActiveDocument.Filename = path;
                gActiveDocument.InsertTimestamp = System.DateTime.Now.ToString();
                MMain.myTSCActiveDocuments.Add(gActiveDocument);
            }
            catch (Exception ex)
            {
            }

            // Initialize here, to prevent errors when changes are made to properties somewhere other than in the main routine (e.g., frmMain.cs)
            NrHyperlinks = 0;
            NrOLE = 0;
            NrLinkSources = 0;
            NrPivotTables = 0;
            locHyperlinksCounter = 0;

            try
            {


		        // Work on document.
	            if (MMain.mainCtx.HasPendingRequest)
	            {
		            // Sends any requests still queued on the shared context, so nothing is left
		            // outstanding when the binary download below goes directly to the server.
		            MMain.mainCtx.ExecuteQuery();
	            }
	
				// A literal "#" in a URL starts a fragment, so it is escaped as %23 to keep the
				// full file path in the request; the later fileRef read from the item is used as a
				// decoded path and is not escaped.
				FileRef = FileRef.Replace("#", "%23");



		            // Open the document
		            var sourceFile = Microsoft.SharePoint.Client.File.OpenBinaryDirect(MMain.mainCtx, FileRef);

		            // Copies the download byte by byte into memstr, giving Aspose.Cells a seekable
		            // stream that can be rewound for each password attempt.
		            int b = sourceFile.Stream.ReadByte();

		            while (b != -1)
		            {
			            memstr.WriteByte((byte)b);
			            b = sourceFile.Stream.ReadByte();
		            }

		            memstr.Position = 0;

		            Workbook monitorIndiceMAJ = default;
		            

		            try
		            {
			            // On success the SharePoint download stream is no longer needed and is
			            // released at once.
			            monitorIndiceMAJ = new Workbook(memstr);
			            sourceFile.Dispose();
			            sourceFile = null;
		            }
		            catch (CellsException X)
		            {
			            // Only the unsupported-format message ends processing here, with the file
			            // reported and the method returning false; any other load error is taken
			            // as a password-protected workbook and leaves DocProtected set for the
			            // retry below.
			            if (X.Message.Contains("This file's format is not supported"))
			            {
				            // Spaces in the path are replaced by the non-breaking space Chr(160)
				            // before reporting, the same as in every BadFilesAdding call in this
				            // method.
				            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "This file's format is not supported (probably Excel version before Excel 2000)", strOwner, "n.a");
				            sourceFile.Dispose();
				            sourceFile = null;
				            memstr.Dispose();
				            memstr = null;
							MMain.ClearThread(gActiveDocument, path);
				            return funcResult;
			            }
			            else
			            {
				            DocProtected = true;
			            }
		            }

		            // Retries only when the first load failed as protected and either a single
		            // open password is configured or a password list is in use.
		            if (DocProtected == true & (MMain.PasswordOpen.Length > 0 | MMain.MultiplePasswords == true))
		            {
			            monitorIndiceMAJ = null;

			            try
			            {
				            if (MMain.MultiplePasswords == true)
				            {
					            int intDocImportListLength;
					            intDocImportListLength = MMain.CPasswordsImportList.Count;

					            // Tries every second entry of CPasswordsImportList starting at
					            // index 1 (1, 3, 5 ...); for a list of 6 entries that is indexes
					            // 1, 3 and 5, and the loop stops at the first password that opens
					            // the workbook.
					            for (i = 1; i <= intDocImportListLength; i += 2)
					            {
						            try
						            {
							            Aspose.Cells.LoadOptions objLoadOptions = new Aspose.Cells.LoadOptions();

							            objLoadOptions.Password = Conversions.ToString(MMain.CPasswordsImportList[i]);

							            try
							            {
								            memstr.Position = 0;
								            // Each attempt rewinds memstr first because a failed
								            // load may have advanced its position.
								            monitorIndiceMAJ = new Workbook(memstr, objLoadOptions);
								            DocProtected = false;
								            // The password that worked is kept so the save step
								            // can put the same Password-to-Open back on the
								            // workbook.
								            usedPassOpen = Conversions.ToString(MMain.CPasswordsImportList[i]);

								            break;
							            }
							            catch (Exception X)
							            {
								            monitorIndiceMAJ = null;
							            }
						            }
						            catch (CellsException X)
						            {
							            DocProtected = true;
						            }
					            }
				            }

				            else
				            {
					            try
					            {
						            Aspose.Cells.LoadOptions objLoadOptions = new Aspose.Cells.LoadOptions();

						            objLoadOptions.Password = MMain.PasswordOpen;
						            memstr.Position = 0;
						            monitorIndiceMAJ = new Workbook(memstr, objLoadOptions);
						            DocProtected = false;
						            usedPassOpen = MMain.PasswordOpen;
					            }
					            catch (CellsException X)
					            {
						            DocProtected = true;
					            }
				            }
			            }
			            catch (Exception e)
			            {
			            }
		            }





		            // A second client context is built for the item's own site, copying
		            // credentials, authentication mode and forms login from the shared context; it
		            // handles metadata, check-out and check-in, while the bytes still travel
		            // through MMain.mainCtx.
		            var siteURL = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "SiteURL", new object[] { }, null, null, null).ToString();
		            var context = new Microsoft.SharePoint.Client.ClientContext(siteURL);
		            context.Credentials = MMain.mainCtx.Credentials;
		            context.AuthenticationMode = MMain.mainCtx.AuthenticationMode;
		            context.FormsAuthenticationLoginInfo = MMain.mainCtx.FormsAuthenticationLoginInfo;



		            string fileRef = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null,
			            "fileref", new object[] { }, null, null, null));

		            bool alreadyCheckedOut = false;

				   var filePath = Microsoft.SharePoint.Client.ResourcePath.FromDecodedUrl(fileRef);
		            // Two round trips: the first loads the file (for CheckOutType), the second its
		            // list item fields.
		            var fx = context.Web.GetFileByServerRelativePath(filePath);
		            context.Load(fx);
		            context.ExecuteQuery();

		            var itemFile = fx.ListItemAllFields;
		            context.Load(itemFile);
		            context.ExecuteQuery();
		            
		            
		            // The original moderation status is saved here; later steps compare with it
		            // and write it back.
		            intModerationStatus = Conversions.ToInteger(itemFile["_ModerationStatus"]);






		            try
		            {

			            // Since & binds tighter than |, this reads as moderation enabled, or
			            // versioning with minor versions enabled; for example moderation off,
			            // versioning on, minor on, status 1 sets status 2 before editing.
			            if ((isModerationEnabled | isVersioningEnabled & isMinorVersionEnabled) & (intModerationStatus == 0 | intModerationStatus == 1))
			            {
				            itemFile["_ModerationStatus"] = 2; // draft - NOK - Approved - OK
				            itemFile.Update();
				            context.ExecuteQuery();
			            }
		            }
		            catch (Exception e)
		            {
		            }






		            // With forced check-out on, a file nobody holds is checked out by this run; a
		            // file already checked out is either taken over (force check-in then
		            // check-out) or reported and skipped.
		            if (MMain.SPReplaceMagicCheckOut)
		            {
			            if (fx.CheckOutType == CheckOutType.None)
			            {
				            // user forces check-out by ReplaceMagic
				            try
				            {
					            // The unpublish is only queued here; it is sent together with the
					            // check-out by the ExecuteQuery after CheckOut.
					            if (isVersioningEnabled & isMinorVersionEnabled & !isModerationEnabled & intModerationStatus == 0)
					            {
						            fx.UnPublish("ReplaceMagic unpublish major version");
					            }
				            }
				            catch (Exception e)
				            {
				            }

				            fx.CheckOut();
				            // alreadyCheckedOut selects the check-in branch after saving instead
				            // of the plain metadata-reset branch.
				            alreadyCheckedOut = true;
				            context.ExecuteQuery();
			            }
			            else
			            {
				            try
				            {
					            if (MMain.SPEnforceCheckIn) // that means check in the document that was checked-out
					            {
						            if (fx.CheckOutType != CheckOutType.None)
						            {

							            // An overwrite check-in releases the existing check-out so
							            // this run's own check-out below can succeed.
							            fx.CheckIn("ReplaceMagic forced check-in", CheckinType.OverwriteCheckIn);
							            context.ExecuteQuery();

							            try
							            {
								            if (isVersioningEnabled & isMinorVersionEnabled & !isModerationEnabled & intModerationStatus == 0)
								            {
									            fx.UnPublish("ReplaceMagic unpublish major version");
								            }
							            }
							            catch (Exception e)
							            {
							            }

							            fx.CheckOut();
							            alreadyCheckedOut = true;
							            context.ExecuteQuery();
						            }
					            }
					            else if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null), "", false))
					            {
						            string strComment;
						            strComment = "Document checked-out by " + Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null)) + " and cannot be changed!";
						            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), strComment, strOwner, "n.a");
						            // Before leaving, the moderation status is put back if the
						            // earlier step changed it; failures here are ignored.
						            try { if (Conversions.ToInteger(itemFile["_ModerationStatus"]) != intModerationStatus) { itemFile["_ModerationStatus"] = intModerationStatus.ToString(); itemFile.Update(); context.ExecuteQuery(); } } catch (Exception) { }
						            funcResult = false;
						            IsDocumentDirty = false;
						            
						            MMain.ClearThread(gActiveDocument, path);
						            return funcResult;
					            }
				            }
				            catch (Exception e)
				            {
				            }
			            }

		            }
		            else
		            {
			            // Without forced check-out the file is never checked out by this run; an
			            // existing check-out is either released by forced check-in or makes the
			            // method report the file and stop.
			            if (MMain.SPEnforceCheckIn) // that means check in the document that was checked-out
			            {
				            try
				            {
					            if (fx.CheckOutType != CheckOutType.None)
					            {

						            fx.CheckIn("ReplaceMagic forced check-in", CheckinType.OverwriteCheckIn);
						            context.ExecuteQuery();
					            }
				            }
				            catch (Exception e)
				            {
				            }
			            }
			            else
			            {
				            if (fx.CheckOutType != CheckOutType.None)
				            {
					            var strComment = "Document checked-out by " + Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(file, null, "CheckedOutUserID", new object[] { }, null, null, null)) + " and cannot be changed!";
					            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), strComment, strOwner, "n.a");
					            try { if (Conversions.ToInteger(itemFile["_ModerationStatus"]) != intModerationStatus) { itemFile["_ModerationStatus"] = intModerationStatus.ToString(); itemFile.Update(); context.ExecuteQuery(); } } catch (Exception) { }
					            funcResult = false;
					            IsDocumentDirty = false;
					            
					            MMain.ClearThread(gActiveDocument, path);
					            return funcResult;
				            }

			            }

		            }



		            // Counters are bumped only for workbooks that actually opened.
		            if (DocProtected == false)
		            {
			            i += 1;
			            MMain.ExcelCounter += 1L;
			            MMain.ExcelSizeCounter += lngFileSize;


			            // Global replace starts here...
			            if (InHyperlinks == true)
			            {
				            // The save below is driven by IsDocumentDirty as it stands after these
				            // passes; the two empty strings are passed unchanged to every pass.
				            updateHyperlinks(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }

			            if (InOLEObjects == true)
			            {
				            updateOLELinks(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }

			            if (InLinkSources == true)
			            {
				            updateLinkSources(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }
			            if (InTables == true)
			            {
				            updatePivotTables(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }
			            if (InText == true)
			            {
				            updateText(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }
			            if (inFormulas == true)
			            {
				            updateFormulas(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }

			            if (inHeader == true)
			            {
				            updateHeader(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }

			            if (inFooter == true)
			            {
				            updateFooter(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }

			            if (inComment == true)
			            {
				            updateComment(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }

			            if (inDocumentProperties == true)
			            {
				            updateDocumentProperties(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }

			            if (inVBA == true)
			            {
				            updateVBA(monitorIndiceMAJ, strFileName, strDirectoryName, "", "", wholeWordOnly, matchCase, matchWildCards, useRegex, regexPatern, path);
			            }
		            }
		            else
		            {
			            // document is password-protected, can't be opened by ReplaceMagic
			            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document password protected", strOwner, "n.a");
		            }


		            // save now?
		            if (MMain.ReplacePreview == false & IsDocumentDirty == true)
		            {
			            // Unlisted extensions keep the Excel97To2003 default; for example ".XLSX"
			            // lowercases to ".xlsx" and saves as Xlsx, while ".csv" would be written
			            // as Excel97To2003.
			            string fileExtension = System.IO.Path.GetExtension(path);
			            Aspose.Cells.SaveFormat mSaveFormat = SaveFormat.Excel97To2003;
			            switch (Strings.LCase(fileExtension) ?? "")
			            {
				            case ".xls":
				            {
					            mSaveFormat = SaveFormat.Excel97To2003;
					            break;
				            }
				            case ".xlsb":
				            {
					            mSaveFormat = SaveFormat.Xlsb;
					            break;
				            }
				            case ".xlsm":
				            {
					            mSaveFormat = SaveFormat.Xlsm;
					            break;
				            }
				            case ".xlsx":
				            {
					            mSaveFormat = SaveFormat.Xlsx;
					            break;
				            }
				            case ".xltm":
				            {
					            mSaveFormat = SaveFormat.Xltm;
					            break;
				            }
				            case ".xltx":
				            {
					            mSaveFormat = SaveFormat.Xltx;
					            break;
				            }
				            case ".xlam":
				            {
					            mSaveFormat = SaveFormat.Xlam;
					            break;
				            }
			            }

			            if (Operators.CompareString(usedPassOpen, "", false) != 0)
			            {
				            // Setting Settings.Password makes the saved file require the same open
				            // password it was loaded with.
				            monitorIndiceMAJ.Settings.Password = usedPassOpen; // restore Password-to-Open
			            }

			            memstr = new System.IO.MemoryStream();
			            // The modified workbook goes into a fresh stream, rewound so
			            // SaveBinaryDirect uploads from its start, overwriting the server copy.
			            monitorIndiceMAJ.Save(memstr, mSaveFormat);
			            memstr.Position = 0;

			            // write back to SharePoint
			            Microsoft.SharePoint.Client.File.SaveBinaryDirect(MMain.mainCtx, FileRef, memstr, true);
			            MMain.LoopCounter += 1;

			            monitorIndiceMAJ = null;
			            memstr.Dispose();
			            memstr = null;
		            }

		            // At most one of the four blocks below matches a given combination of library
		            // flags: none enabled, versioning only, versioning with minor versions, or
		            // moderation.
		            if (alreadyCheckedOut)
		            {
			            try
			            {
				            // only if versioning is disabled...
				            if (!isModerationEnabled & !isVersioningEnabled & !isMinorVersionEnabled)

				            {
					            if (MMain.ReplacePreview == false & IsDocumentDirty == true)
					            {
						            // isVersioningEnabled is false inside this block, so this test
						            // never holds here and the overwrite check-in in the else
						            // branch is the one used.
						            if (MMain.SPRequireVersioning & isVersioningEnabled)
						            {
							            // the library has versioning turned on
							            switch (MMain.SPVersioningType)
							            {
								            case 0: // Major check-in
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
									            break;
								            }
								            case 1: // Minor check-in
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
									            break;
								            }
								            // Request for Approval, only available when Moderation is also enabled, which is not the case here
								            case 2: // Major and Minor queue for approval
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
									            break;
								            }
								            default:
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
									            break;
								            }
							            }
						            }
						            else
						            {
							            // commit to SharePoint!
							            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
						            }

						            // try to reset document properties - best case attempt only
						            // since the document has to be checked-out/in, this produces a new Modified record in SharePoint
						            // run this BEFORE the final check-in otherwise I can't set the values back properly since they are read-only attributes in this case
						            context.Load(itemFile);
						            // This round trip sends the queued check-in together with the
						            // reload of the item, so the Editor and Modified values below
						            // are written after check-in.
						            context.ExecuteQuery();
						            
							    if (MMain.SPLastModifiedDate)
		            {
						            itemFile["Editor"] = fileEditor;
						            itemFile["Modified"] = fileLastModified;
						            itemFile["_ModerationComments"] =
							            "ReplaceMagic replacement process - document properties kept";
						            itemFile.Update();
						            context.ExecuteQuery();
						            }
					            }
					            else
					            {
						            // Nothing was saved (preview or unchanged), so the check-out
						            // is undone and no new version is created.
						            fx.UndoCheckOut();
						            context.ExecuteQuery();
					            }


				            }
			            }
			            catch (Exception ex)
			            {
				            // Any failure while checking in falls back to undoing the check-out
				            // and reports the exception message for the file.
				            fx.UndoCheckOut();
				            context.ExecuteQuery();
				            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message,
					            strOwner, "n.a");
			            }

			            try
			            {
				            // only if versioning enabled, but not minor versions or moderation
				            if (isVersioningEnabled & !isMinorVersionEnabled & !isModerationEnabled)

				            {
					            if (MMain.ReplacePreview == false & IsDocumentDirty == true)
					            {
						            // SPVersioningType picks the check-in kind: 0 major, 1 minor,
						            // anything else an overwrite check-in.
						            if (MMain.SPRequireVersioning & isVersioningEnabled)
						            {
							            // the library has versioning turned on
							            switch (MMain.SPVersioningType)
							            {
								            case 0: // Major check-in
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
									            break;
								            }
								            case 1: // Minor check-in
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
									            break;
								            }
								            // Request for Approval, only available when Moderation is also enabled, which is not the case here
								            case 2: // Major and Minor queue for approval
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
									            break;
								            }
								            default:
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);

									            break;
								            }
							            }
						            }
						            else
						            {
							            // commit to SharePoint!
							            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
						            }


						            // Sends the check-in and reloads the item before restoring the
						            // original Editor and Modified values.
						            context.Load(itemFile);
						            context.ExecuteQuery();

						            // - best case - this does not always succeed...???
						            if (MMain.SPLastModifiedDate)
						            {
							            itemFile["Editor"] = fileEditor;
							            itemFile["Modified"] = fileLastModified;
							            itemFile.Update();
							            context.ExecuteQuery();
						            }
					            }
					            else
					            {
						            fx.UndoCheckOut();
						            context.ExecuteQuery();
					            }


				            }
			            }
			            catch (Exception ex)
			            {
				            fx.UndoCheckOut();
				            context.ExecuteQuery();
				            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message,
					            strOwner, "n.a");
			            }


			            try
			            {
				            // only if versioning & minor versions enabled, but not moderation
				            if (isVersioningEnabled & isMinorVersionEnabled & !isModerationEnabled)

				            {
					            if (MMain.ReplacePreview == false & IsDocumentDirty == true)
					            {
						            // Same check-in choice as the other blocks, here for libraries
						            // with major and minor versions but no moderation.
						            if (MMain.SPRequireVersioning & isVersioningEnabled)
						            {
							            // the library has versioning turned on
							            switch (MMain.SPVersioningType)
							            {
								            case 0: // Major check-in
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
									            break;
								            }
								            case 1: // Minor check-in
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
									            break;
								            }
								            // Request for Approval, only available when Moderation is also enabled, which is not the case here
								            case 2: // Major and Minor queue for approval
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
									            break;
								            }
								            default:
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
									            break;
								            }
							            }
						            }
						            else
						            {
							            // commit to SharePoint!
							            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
						            }



						            // The check-in above is still queued; this reload sends it
						            // before the metadata reset.
						            context.Load(itemFile);
						            context.ExecuteQuery();

						            // #1 - this does not always succeed...
						            if (MMain.SPLastModifiedDate)
						            {
						            itemFile["Editor"] = fileEditor;
						            itemFile["Modified"] = fileLastModified;
						            itemFile.Update();
						            context.ExecuteQuery();
						            }
						            


						            // publish to consolidate!
						            // if document was published before, then publish it again
						            if (intModerationStatus == 0 & MMain.SPKeepPublishStatus)
						            {
							            // Republishes only when the item started with status 0 and
							            // the keep-publish setting is on; the queued Publish is
							            // sent with the reload of the item.
							            fx.Publish("ReplaceMagic published");
							            context.Load(itemFile);
							            context.ExecuteQuery();
						            }
					            }
					            else
					            {
						            fx.UndoCheckOut();
						            context.ExecuteQuery();
					            }


				            }
			            }
			            catch (Exception ex)
			            {
				            fx.UndoCheckOut();
				            context.ExecuteQuery();
				            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message,
					            strOwner, "n.a");
			            }



			            try
			            {
				            // moderation enabled

				            if (isModerationEnabled)

				            {
					            if (MMain.ReplacePreview == false & IsDocumentDirty == true)
					            {
						            // Same check-in choice as above; with moderation on, case 2 is
						            // also an overwrite check-in.
						            if (MMain.SPRequireVersioning & isVersioningEnabled)
						            {
							            // the library has versioning turned on
							            switch (MMain.SPVersioningType)
							            {
								            case 0: // Major check-in
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.MajorCheckIn);
									            break;
								            }
								            case 1: // Minor check-in
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.MinorCheckIn);
									            break;
								            }
								            case 2: // Major and Minor queue for approval
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
									            break;
								            }
								            default:
								            {
									            // commit to SharePoint!
									            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
									            break;
								            }
							            }
						            }
						            else
						            {
							            // commit to SharePoint!
							            fx.CheckIn("ReplaceMagic check-in", CheckinType.OverwriteCheckIn);
						            }


						            // Sends the queued check-in and reloads the item before any
						            // fields are written back.
						            context.Load(itemFile);
						            context.ExecuteQuery();

						            // #1 - this does not always succeed...
						            if (MMain.SPLastModifiedDate)
						            {
						            itemFile["Editor"] = fileEditor;
						            itemFile["Modified"] = fileLastModified;
						            itemFile.Update();
						            context.ExecuteQuery();
						            }


						            // Content approval = approved/published
						            // =2 is "approved", which results in "published" - = 0
						            if (!(intModerationStatus == 2) & MMain.SPKeepContentApproval)
						            {
							            // Writes the saved status back unless it was 2, so with
							            // SPKeepContentApproval on, an item that started at 0 or 1
							            // returns to that value after check-in.
							            itemFile["_ModerationStatus"] = intModerationStatus.ToString();
							            itemFile["_ModerationComments"] = "ReplaceMagic replacement process - ContentApproval set";
							            itemFile.Update();
							            context.ExecuteQuery();
						            }
					            }
					            else
					            {
						            fx.UndoCheckOut();
						            context.ExecuteQuery();
					            }
				            }
			            }
			            catch (Exception ex)
			            {
				            fx.UndoCheckOut();
				            context.ExecuteQuery();
				            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), ex.Message,
					            strOwner, "n.a");
			            }


		            }
		            else
		            {
			            try
			            {
				            // Path for files this run did not check out: after a real save, only
				            // Editor, Modified and the comment are reset, with no check-in.
				            if (MMain.ReplacePreview == false & IsDocumentDirty == true)
				            {
					            // reset document properties - best case attempt only
					            // since the document has to be checked-out/in, this produces a new Modified record in SharePoint
					            // run this BEFORE the final check-in otherwise I can't set the values back properly since they are read-only attributes in this case
					            context.Load(itemFile);
					            context.ExecuteQuery();

					            if (MMain.SPLastModifiedDate)
		            {
					            itemFile["Editor"] = fileEditor;
					            itemFile["Modified"] = fileLastModified;
					            itemFile["_ModerationComments"] = "ReplaceMagic replacement process - document properties kept";
					            itemFile.Update();
					            context.ExecuteQuery();
					            }
				            }

			            }
			            catch (Exception ex)
			            {
				            // Any failure here is reported with a fixed message about SharePoint
				            // roles rather than the exception text.
				            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Problem to change last modification date, check SharePoint roles!", strOwner, "n.a");
			            }



		            }

		            // With & binding tighter than |, the last group reads as preview, or not
		            // dirty, or (not checked out by this run and content approval kept).
		            try
		            {
			            // Puts back the status changed before editing when nothing was committed,
			            // or, when content approval is kept, when this run did not check the file out.
			            if ((isModerationEnabled | isVersioningEnabled & isMinorVersionEnabled) & (intModerationStatus == 0 | intModerationStatus == 1) & (MMain.ReplacePreview | !IsDocumentDirty | !alreadyCheckedOut & MMain.SPKeepContentApproval))
			            {
				            itemFile["_ModerationStatus"] = intModerationStatus.ToString();
				            itemFile.Update();
				            context.ExecuteQuery();
			            }
		            }
		            catch (Exception e)
		            {
		            }

		            // The per-site context is released once all metadata work is done.
		            context.Dispose();
		            context = null;

		            // In preview mode a dirty workbook still returns true even though nothing was
		            // uploaded.
		            funcResult = IsDocumentDirty;

		            
		            MMain.ClearThread(gActiveDocument, path);
	            }
	            catch (Exception e)
	            {
		            // The active-document entry is cleared and the download stream released before
		            // the error is translated and reported.
		            MMain.ClearThread(gActiveDocument, path);
		            if (memstr != null)
		            {
			            memstr.Dispose();
		            }
		            memstr = null;

		            string strTmp = e.Message;

		            // An exact match on the 409 Conflict message is replaced by a note that the
		            // document was checked out and not processed.
		            if (Operators.CompareString(strTmp, "The remote server returned an error: (409) Conflict.", false) == 0)

		            {
			            strTmp = "Document checked-out and cannot be processed. ReplaceMagic might report that changes are done but in AdditionalInfo tab you'll see that document was not processed!";
		            }

		            // Any message containing "500" anywhere, for example a 500 server error, is
		            // replaced by a hint about the library requiring check-out.
		            if (strTmp.Contains("500"))
		            {
			            strTmp = "Most likely Document Library requires check-out to allow editing of documents. Please check SharePoint settings and adjust ReplaceMagic configuration if needed (Should ReplaceMagic check-out/check-in documents?)!";
		            }

		            MMain.BadFilesAdding(path.Replace(" ", Conversions.ToString(Strings.Chr(160))), strTmp, strOwner, "n.a");
		            funcResult = false;
	            }

            // Reached after both the normal path and the outer catch; early returns for
            // unsupported format or foreign check-outs leave earlier with false.
            return funcResult;

        }

        #endregion



    }
    // ExcelTotal
}
