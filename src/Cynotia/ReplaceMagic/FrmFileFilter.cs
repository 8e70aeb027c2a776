/*
 * Runs a dialog for picking file extensions. It moves entries between two list boxes, one of
 * available filters and one of selected filters. Each list box has a parallel 1-based Visual Basic
 * Collection holding the bare extensions, such as ".doc". The Load handler fills the available
 * list and its collection only on the first load, and which entries it adds depends on
 * MMain.ApplicationID. Every move handler must keep list index i paired with collection position i
 * + 1, either by editing both sides in the same order or by rebuilding the collections from the
 * list texts. OK turns the chosen side into a comma-joined extension string and a "; "-joined
 * description, which the caller reads back through the getters.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated]
    public partial class FrmFileFilter : Telerik.WinControls.UI.RadForm
    {

        /// <summary>
        /// Assigned only in btnOK_Click, as comma-joined extensions such as ".doc,.docx". Until OK
        /// is pressed it holds the "" set in FrmFileFilter_Initialized.
        /// </summary>
        private string m_fileFilter;                // Merkfeld für FileFilter für OpenFileDialog
        /// <summary>
        /// Built from the list box texts joined with "; ", for example "Microsoft Word-Document
        /// (*.doc); Adobe PDF (*.pdf)".
        /// </summary>
        private string m_fileFilterDescription;     // Merkfeld für FileFilter-Beschreibung
        /// <summary>
        /// Set true only in btnClose_Click and false in btnOK_Click and FrmFileFilter_Initialized,
        /// so closing the window any other way keeps the last value.
        /// </summary>
        private bool m_canceled = false;            // Merkfeld für Canceled
        /// <summary>
        /// A 1-based Collection, so the extension for lstAvailableFilters index i sits at position
        /// i + 1. Every handler that changes the list must change this collection to match, or
        /// later lookups by I + 1 read the wrong extension.
        /// </summary>
        private Collection m_collAvailable;         // Collection für verfügbare Filter
        /// <summary>
        /// Pairs with lstSelectedFilters the same way, with list index i at position i + 1. It also
        /// holds custom extensions added from the text box, stored with a leading dot.
        /// </summary>
        private Collection m_collSelected;          // Collection für ausgewählte Filter
        /// <summary>
        /// Set true in FrmFileFilter_Initialized, and the Load handler fills the lists only while
        /// it is true. refreshControls skips its focus and selection changes while it is true. Each
        /// single-item move handler, each move-all handler and the selected-list double-click
        /// handler set it false.
        /// </summary>
        private bool FirstLocalLoad;                // FirstLocalLoad Merker um Focus etc. beim laden zu vermeiden

        /// <summary>
        /// Runs once for the type, before the first instance is created, so the Telerik resolver
        /// setting is already in place when InitializeComponent builds the Rad controls.
        /// </summary>
        static FrmFileFilter()
        {
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        /// <summary>
        /// Builds the controls through InitializeComponent, attaches the Initialized handler before
        /// that call and the Load handler after it, and leaves the data setup to those two
        /// handlers.
        /// </summary>
        public FrmFileFilter()
        {
            // FrmFileFilter_Initialized is the only place outside clearAvailable and clearSelected
            // that creates the two collections and sets FirstLocalLoad. Every move handler and the
            // Load handler depend on that state.
            Initialized += FrmFileFilter_Initialized;

            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Alle Initialisierungen kommen nach dem InitializeComponent()-Aufruf hinein
            Load += FrmFileFilter_Load;
        }

        /// <summary>
    /// FileFilter lesen
    /// </summary>
    /// <returns>Der verwendete Filefilter</returns>
        public string getFileFilter()
        {
            // Returns the comma-joined extensions saved by the last OK, or "" if OK has not been
            // pressed since initialization.
            return m_fileFilter;
        }

        /// <summary>
    /// FileFilter-Beschreibung lesen
    /// </summary>
    /// <returns>Die Beschreibung des verwendeten Filefilters</returns>
        public string getFileFilterDescription()
        {
            // Returns the "; "-joined list texts saved by the last OK, or "" before that.
            return m_fileFilterDescription;
        }

        /// <summary>
    /// Wurde beendet?
    /// </summary>
    /// <returns></returns>
        public bool Canceled()
        {
            // True only after the Cancel button's handler has run. The caller should check this
            // before using getFileFilter, because a cancelled dialog leaves the filter from
            // initialization or from an earlier OK.
            return m_canceled;
        }

        /// <summary>
    /// Filter-Auswahl: Rechts
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            // Moves the single item at SelectedIndex from the available list to the selected list.
            // Its body matches lstAvailableFilters_DoubleClick. Selected records whether that
            // item's extension is already in m_collSelected.
            bool Selected = false;
            FirstLocalLoad = false;
            // With several items highlighted in a MultiExtended list box, SelectedIndex gives only
            // one of them, so only that item is moved. A value of -1 means nothing is highlighted
            // and the handler does nothing.
            int I = lstAvailableFilters.SelectedIndex;
            if (I != -1)
            {
                foreach (object C in m_collSelected)
                {
                    {
                        // Converts the collection entry to a string and compares it with the
                        // extension at position I + 1 using a case-sensitive binary compare. For
                        // example, list index 0 pairs with m_collAvailable[1], such as ".doc".
                        if (Operators.ConditionalCompareObjectEqual(Conversions.ToString(C), m_collAvailable[I + 1], false))
                        {
                            Selected = true;
                        }
                    }
                }
                // An extension that is already selected is only removed from the available list
                // and its collection, and is not added a second time.
                if (!Selected)
                {
                    lstSelectedFilters.Items.Add(lstAvailableFilters.Items[I]);
                }

                // Removes the list entry by its object. The collection entry is read at I + 1
                // below before it is removed, because Remove shifts every later position down by
                // one.
                lstAvailableFilters.Items.Remove(lstAvailableFilters.SelectedItem);
                if (!Selected)
                {
                    // Reads the extension at I + 1 before the Remove call on the next statement
                    // changes the positions.
                    m_collSelected.Add(m_collAvailable[I + 1]);
                }

                m_collAvailable.Remove(I + 1);

                // Updates the enabled state of the move buttons and, because FirstLocalLoad is now
                // false, resets focus and selection.
                refreshControls();
            }
        }

        /// <summary>
    /// Filter-Auswahl: Rechts MultiSelect
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void btnMoveRightMultiSelect_Click(object sender, EventArgs e)
        {
            // Moves every highlighted available item to the selected list and then rebuilds both
            // collections from the list texts, so positions are not tracked item by item. MaxCount
            // of -1 means nothing is highlighted.
            int MaxCount = lstAvailableFilters.SelectedItems.Count - 1;
            if (MaxCount != -1)
            {
                // Copies the highlighted items first. Removing them from the available list during
                // this loop would change SelectedItems while it is being indexed.
                for (int I = 0, loopTo = MaxCount; I <= loopTo; I++)
                    lstSelectedFilters.Items.Add(lstAvailableFilters.SelectedItems[I]);
                // Tries to remove every text in the selected list, not just the new ones, from the
                // available list. ListBox.Items.Remove does nothing for a text that is not in the
                // list, so only matching entries disappear.
                MaxCount = lstSelectedFilters.Items.Count - 1;
                for (int I = 0, loopTo1 = MaxCount; I <= loopTo1; I++)
                    lstAvailableFilters.Items.Remove(lstSelectedFilters.Items[I]);

                // Wenn es schon aktiv ist ((Wenn Screen neu geladen wird))
                m_collSelected.Clear();
                // Rebuilds m_collSelected from the list texts in list order, which restores the
                // pairing of index i with position i + 1 whatever the order of the earlier adds
                // and removes.
                MaxCount = lstSelectedFilters.Items.Count - 1;
                string NewItem;
                for (int I = 0, loopTo2 = MaxCount; I <= loopTo2; I++)
                {
                    // Takes the text from the last "(" and drops both parentheses and the asterisk,
                    // so "Microsoft Word-Document (*.doc)" gives ".doc".
                    NewItem = lstSelectedFilters.Items[I].ToString().Substring(lstSelectedFilters.Items[I].ToString().LastIndexOf("(")).Replace("(", "").Replace(")", "").Replace("*", "");
                    // Every list text must contain "(": with no "(" LastIndexOf returns -1 and
                    // Substring throws. All texts added in this file contain one, including
                    // "Custom Extension (*.abc)", which gives ".abc".
                    m_collSelected.Add(NewItem);
                }

                // The available collection is rebuilt the same way, so both collections are
                // consistent again after the bulk move.
                m_collAvailable.Clear();
                MaxCount = lstAvailableFilters.Items.Count - 1;
                for (int I = 0, loopTo3 = MaxCount; I <= loopTo3; I++)
                {
                    NewItem = lstAvailableFilters.Items[I].ToString().Substring(lstAvailableFilters.Items[I].ToString().LastIndexOf("(")).Replace("(", "").Replace(")", "").Replace("*", "");
                    m_collAvailable.Add(NewItem);
                }

                // This handler does not set FirstLocalLoad to false. If it is the first action
                // after loading, refreshControls therefore does not move focus or selection.
                refreshControls();
            }
        }

        /// <summary>
    /// Filter-Auswahl: Rechts alle
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void btnMoveRightAll_Click(object sender, EventArgs e)
        {
            // Adds every available extension that is not already selected, then empties the
            // available side completely.
            bool Selected = false;
            FirstLocalLoad = false;
            // Takes the smaller of the list count and the collection count, so the loop below
            // never indexes past either of them. For example, 5 items and 4 collection entries
            // gives 4 passes.
            int MaxCount = lstAvailableFilters.Items.Count;
            if (m_collAvailable.Count < MaxCount)
            {
                MaxCount = m_collAvailable.Count;
            }

            // Collection positions run from 1 to MaxCount. For I = 1 the list entry is Items[0],
            // the same pairing as elsewhere.
            for (int I = 1, loopTo = MaxCount; I <= loopTo; I++)
            {
                Selected = false;
                foreach (object C in m_collSelected)
                {
                    // Compares the entries as objects with a case-sensitive compare. The break
                    // ends the search at the first match.
                    if (Operators.ConditionalCompareObjectEqual(C, m_collAvailable[I], false))
                    {
                        Selected = true;
                        break;
                    }
                }

                if (!Selected)
                {
                    // Adds the list text and its extension together, so the new entry's position
                    // in m_collSelected matches its new index in lstSelectedFilters.
                    lstSelectedFilters.Items.Add(lstAvailableFilters.Items[I - 1]);
                    m_collSelected.Add(m_collAvailable[I]);
                }
            }

            // Available items that were skipped as already selected are dropped here too.
            // clearAvailable replaces the collection with an empty one so both sides stay at zero
            // entries.
            lstAvailableFilters.Items.Clear();
            clearAvailable();
            refreshControls();
        }

        /// <summary>
    /// Filter-Auswahl: Links
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // Moves the single item at SelectedIndex back to the available list, unless it is a
            // custom extension.
            FirstLocalLoad = false;
            int I = lstSelectedFilters.SelectedIndex;
            if (I != -1)
            {
                // Custom extension entries are never returned to the available list. Their
                // extension is put back into the text box instead, so it can be edited and added
                // again.
                if (!lstSelectedFilters.Items[I].ToString().Contains("Custom Extension"))
                {
                    lstAvailableFilters.Items.Add(lstSelectedFilters.Items[I]);
                    m_collAvailable.Add(m_collSelected[I + 1]);
                }
                else
                {
                    // Strips the wrapper text, so "Custom Extension (*.abc)" becomes ".abc" in the
                    // text box.
                    txtAddUserExtension.Text = lstSelectedFilters.Items[I].ToString().Replace("Custom Extension (*", "").Replace(")", "");
                }

                lstSelectedFilters.Items.Remove(lstSelectedFilters.SelectedItem);
                {
                    // Collection position I + 1 pairs with list index I, and it is removed after the
                    // list entry is removed.
                    m_collSelected.Remove(I + 1);
                }

                // Refreshes button states and, with FirstLocalLoad false, moves focus and
                // selection to the first entries.
                refreshControls();
            }
        }

        /// <summary>
    /// Filter-Auswahl: Links MultiSelect
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void btnMoveLeftMultiSelect_Click(object sender, EventArgs e)
        {
            // Moves the highlighted selected items back to the available list, keeps custom
            // extension entries in the selected list, and then rebuilds both collections from the
            // list texts.
            int MaxCount = lstSelectedFilters.SelectedItems.Count - 1;
            if (MaxCount != -1)
            {
                // Custom extensions are skipped here. Because the removal loop below removes only
                // texts found in the available list, they also stay in the selected list.
                for (int I = 0, loopTo = MaxCount; I <= loopTo; I++)
                {
                    if (!lstSelectedFilters.SelectedItems[I].ToString().Contains("Custom Extension"))
                    {
                        lstAvailableFilters.Items.Add(lstSelectedFilters.SelectedItems[I]);
                    }
                }

                // Tries to remove every available text, old and new, from the selected list. Only
                // texts that are present are removed, because Items.Remove ignores a missing
                // object.
                MaxCount = lstAvailableFilters.Items.Count - 1;
                for (int I = 0, loopTo1 = MaxCount; I <= loopTo1; I++)
                    lstSelectedFilters.Items.Remove(lstAvailableFilters.Items[I]);

                // Wenn es schon aktiv ist ((Wenn Screen neu geladen wird))
                m_collAvailable.Clear();
                // The rebuild replaces the earlier position bookkeeping, so m_collAvailable ends
                // up in the same order as the list box.
                MaxCount = lstAvailableFilters.Items.Count - 1;
                string NewItem;
                for (int I = 0, loopTo2 = MaxCount; I <= loopTo2; I++)
                {
                    // Same extraction as in the right-move, so "Microsoft Excel-Document (*.xls)"
                    // gives ".xls".
                    NewItem = lstAvailableFilters.Items[I].ToString().Substring(lstAvailableFilters.Items[I].ToString().LastIndexOf("(")).Replace("(", "").Replace(")", "").Replace("*", "");
                    m_collAvailable.Add(NewItem);
                }

                // Rebuilds m_collSelected in list order, including any custom extensions that
                // stayed behind. Their ".abc" values come from the "(*.abc)" part of the text.
                m_collSelected.Clear();
                MaxCount = lstSelectedFilters.Items.Count - 1;
                for (int I = 0, loopTo3 = MaxCount; I <= loopTo3; I++)
                {
                    NewItem = lstSelectedFilters.Items[I].ToString().Substring(lstSelectedFilters.Items[I].ToString().LastIndexOf("(")).Replace("(", "").Replace(")", "").Replace("*", "");
                    m_collSelected.Add(NewItem);
                }

                // FirstLocalLoad is left unchanged here, as in the right-hand multi-select
                // handler.
                refreshControls();
            }
        }

        /// <summary>
    /// Filter-Auswahl: Links alle
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void btnMoveLeftAll_Click(object sender, EventArgs e)
        {
            // Returns every non-custom selected item to the available list, then empties the
            // selected side completely.
            FirstLocalLoad = false;
            // The count is taken before the loop, and the selected list is not changed until after
            // the loop, so indexing stays valid.
            long MaxCount = lstSelectedFilters.Items.Count;
            for (long I = 1L, loopTo = MaxCount; I <= loopTo; I++)
            {
                if (!lstSelectedFilters.Items[(int)(I - 1L)].ToString().Contains("Custom Extension"))
                {
                    lstAvailableFilters.Items.Add(lstSelectedFilters.Items[(int)(I - 1L)]);
                    // The long index is passed as an object to the Collection's Item(object)
                    // indexer, which accepts a numeric position.
                    m_collAvailable.Add(m_collSelected[(object)I]);
                }
            }

            // Custom extensions are skipped by the loop and then dropped here. Unlike the single
            // left move, this does not copy them back into the text box.
            lstSelectedFilters.Items.Clear();
            clearSelected();
            refreshControls();
        }

        /// <summary>
    /// Buttonstatus und Focus aktualisieren
    /// </summary>
        private void refreshControls()
        {
            // Status Filter verfügbare Filter
            if (lstAvailableFilters.Items.Count == 0)
            {
                // refreshControls disables the right-move buttons when the available list is empty
                // and enables them otherwise.
                btnMoveRight.Enabled = false;
                btnMoveRightAll.Enabled = false;
            }
            else
            {
                btnMoveRight.Enabled = true;
                btnMoveRightAll.Enabled = true;
                // While FirstLocalLoad is true, which lasts from the first load until a handler
                // clears it, the focus and selection changes are skipped. Setting SelectedIndex to
                // 0 is safe only because the list has at least one item in this branch.
                if (!FirstLocalLoad)
                {
                    lstAvailableFilters.Focus();
                    lstAvailableFilters.SelectedIndex = 0;
                }
            }

            // Status Filter gewählte Filter
            if (lstSelectedFilters.Items.Count == 0)
            {
                btnMoveLeft.Enabled = false;
                btnMoveLeftAll.Enabled = false;
            }
            else
            {
                btnMoveLeft.Enabled = true;
                btnMoveLeftAll.Enabled = true;
                // btnOK is set enabled only here and is never disabled in this file.
                btnOK.Enabled = true;
                if (!FirstLocalLoad)
                {
                    // This runs after the available list's focus call, so when both lists have
                    // items the selected list takes focus.
                    lstSelectedFilters.Focus();
                    lstSelectedFilters.SelectedIndex = 0;
                }
            }

            // Runs last, so an enabled custom-extension text box ends up with focus even after the
            // list focus calls above.
            if (txtAddUserExtension.Enabled)
            {
                txtAddUserExtension.Select();
            }
        }

        /// <summary>
    /// Collection verfügbare Filter leeren
    /// </summary>
        private void clearAvailable()
        {
            // Replaces the collection with a new empty one instead of clearing it, so any other
            // reference to the old collection keeps its contents.
            m_collAvailable = null;
            m_collAvailable = new Collection();
        }

        /// <summary>
    /// Collection gewählte Filter leeren
    /// </summary>
        private void clearSelected()
        {
            // Same as clearAvailable, for the selected collection.
            m_collSelected = null;
            m_collSelected = new Collection();
        }

        /// <summary>
    /// Listet den Inhalt der verfügbaren Filter in einem Sting auf
    /// </summary>
    /// <returns>Liste der verfügbaren Filter als String</returns>
        private string getAvailable()
        {
            // Joins the available extensions with commas in collection order. For example, ".doc",
            // ".dot" and ".docx" give ".doc,.dot,.docx". An empty collection gives "".
            string sTemp = "";
            long I = m_collAvailable.Count;
            if (I != 0L)
            {
                // Starts with position 1 so the loop from 2 can put a comma before each later
                // entry, avoiding a leading or trailing comma.
                sTemp = Conversions.ToString(m_collAvailable[1]);
                var loopTo = I;
                for (long Idx = 2L; Idx <= loopTo; Idx++)
                    sTemp = Conversions.ToString(Operators.ConcatenateObject(sTemp + ",", m_collAvailable[(object)Idx]));
            }

            return sTemp;
        }

        /// <summary>
    /// Listet den Inhalt der gewählten Filter in einem Sting auf
    /// </summary>
    /// <returns>Liste der gewählten Filter als String</returns>
        private string getSelected()
        {
            // Same join as getAvailable over m_collSelected. Custom extensions are included, such
            // as ".doc,.abc".
            string sTemp = "";
            long I = m_collSelected.Count;
            if (I != 0L)
            {
                sTemp = Conversions.ToString(m_collSelected[1]);
                var loopTo = I;
                for (long Idx = 2L; Idx <= loopTo; Idx++)
                    sTemp = Conversions.ToString(Operators.ConcatenateObject(sTemp + ",", m_collSelected[(object)Idx]));
            }

            return sTemp;
        }

        /// <summary>
    /// Listet den Inhalt der verfügbaren Filter als Description in einem Sting auf
    /// </summary>
    /// <returns>Liste der verfügbaren Filter als Sting in Beschreibungsformat</returns>
        private string getAvailableDescription()
        {
            // Joins the visible list texts rather than the extensions, using "; " between them, so
            // the result reads like "Microsoft Word-Document (*.doc); Microsoft Word-Document
            // (*.dot)".
            string sTemp = "";
            long I = lstAvailableFilters.Items.Count;
            if (I != 0L)
            {
                // Idx runs from 2 to the count and reads Items[Idx - 1], so with 3 items it reads
                // Items[1] and Items[2] after Items[0].
                sTemp = Conversions.ToString(lstAvailableFilters.Items[0]);
                var loopTo = I;
                for (long Idx = 2L; Idx <= loopTo; Idx++)
                    sTemp = Conversions.ToString(Operators.ConcatenateObject(sTemp + "; ", lstAvailableFilters.Items[(int)(Idx - 1L)]));
            }

            return sTemp;
        }

        /// <summary>
    /// Listet den Inhalt der gewählten Filter als Description in einem Sting auf
    /// </summary>
    /// <returns>Liste der gewählten Filter als Sting in Beschreibungsformat</returns>
        private string getSelectedDescription()
        {
            // Same description join over the selected list, including any "Custom Extension
            // (*.abc)" texts.
            string sTemp = "";
            long I = lstSelectedFilters.Items.Count;
            if (I != 0L)
            {
                sTemp = Conversions.ToString(lstSelectedFilters.Items[0]);
                var loopTo = I;
                for (long Idx = 2L; Idx <= loopTo; Idx++)
                    sTemp = Conversions.ToString(Operators.ConcatenateObject(sTemp + "; ", lstSelectedFilters.Items[(int)(Idx - 1L)]));
            }

            return sTemp;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The test uses the list count, but the filter string comes from the collection, so
            // the two must still be paired when OK is pressed.
            if (lstSelectedFilters.Items.Count > 0)
            {
                m_fileFilter = getSelected();
                m_fileFilterDescription = getSelectedDescription();
            }
            else
            {
                // When nothing is selected, every available extension becomes the filter. For
                // example, a list showing only the two Project entries gives ".mpp,.mpt".
                m_fileFilter = getAvailable();
                m_fileFilterDescription = getAvailableDescription();
            }

            m_canceled = false;
            // m_canceled is set false before closing, so a caller that checks Canceled after the
            // dialog sees the OK result.
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Besides the button click, this handler also runs when Escape triggers the form's
            // CancelButton, which the designer sets to btnCancel.
            m_canceled = true;
            Close();
        }

        private void FrmFileFilter_Initialized(object sender, EventArgs e)
        {
            // Resets the result fields and creates empty collections. The move handlers and the
            // Load handler assume both collections exist.
            m_fileFilter = "";
            m_fileFilterDescription = "";
            m_canceled = false;
            m_collAvailable = new Collection();
            m_collSelected = new Collection();
            // Lets the following Load fill the lists once and keeps refreshControls from moving
            // focus until the user acts.
            FirstLocalLoad = true;
        }

        private void FrmFileFilter_Load(object sender, EventArgs e)
        {
            // Sets the title from MMain.AppProductName and the form's ProductVersion on every
            // load, even when the lists are not refilled.
            this.Text = "File Filter - "
                + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
            // Nur Ausführen, wenn es beim Laden des Dialoges
            // vom Programm aufgerufen wurde, und nicht,
            // wenn es schon geöffnet war.
            if (FirstLocalLoad)
            {
                // Items in lstAvailableFilters einfügen
                var aEditor = lstAvailableFilters;
                // Each identifier appears in exactly one of these blocks, so at most one block
                // fills the list. The blocks below for m_collAvailable must add extensions in
                // exactly the same order as these texts, or list index i no longer pairs with
                // collection position i + 1.
                if (Operators.CompareString(MMain.ApplicationID, "300147372", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147375", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300180363", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Word-Document (*.doc)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dot)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docm)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xls)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlt)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlw)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xla)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsb)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppt)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pps)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pot)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsm)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpp)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpt)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssm)");
                    aEditor.Items.Add("Microsoft OneNote (*.one)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300147378", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147379", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Word-Document (*.doc)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dot)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docm)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotm)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300226091", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Word-Document (*.doc)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dot)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docm)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotm)");
                    aEditor.Items.Add("Adobe PDF (*.pdf)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300143689", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147369", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Excel-Document (*.xls)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlt)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlw)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xla)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsb)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltm)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300147370", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147371", false) == 0)
                {
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppt)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pps)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pot)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsm)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300147373", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147374", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Project-Document (*.mpp)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpt)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300147376", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147377", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssm)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300423980", false) == 0)
                {
                    aEditor.Items.Add("Windows Shortcuts (*.lnk)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300651719", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300651720", false) == 0)
                {
                    aEditor.Items.Add("Microsoft OneNote (*.one)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300651721", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300651722", false) == 0)
                {
                    aEditor.Items.Add("Adobe PDF (*.pdf)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300651715", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300651717", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Word-Document (*.doc)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dot)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docm)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xls)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlt)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlw)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xla)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsb)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppt)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pps)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pot)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsm)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpp)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpt)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssm)");
                    aEditor.Items.Add("Windows Shortcuts (*.lnk)");
                    aEditor.Items.Add("Microsoft OneNote (*.one)");
                    aEditor.Items.Add("Adobe PDF (*.pdf)");
                    aEditor.Items.Add("Text File (*.txt)");
                    aEditor.Items.Add("Text File (*.htm)");
                    aEditor.Items.Add("Text File (*.html)");
                    aEditor.Items.Add("Text File (*.csv)");
                    aEditor.Items.Add("Text File (*.bat)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300768431", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300768432", false) == 0)
                {
                    aEditor.Items.Add("Text File (*.txt)");
                    aEditor.Items.Add("Text File (*.htm)");
                    aEditor.Items.Add("Text File (*.html)");
                    aEditor.Items.Add("Text File (*.csv)");
                    aEditor.Items.Add("Text File (*.bat)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300696411", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300696412", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Word-Document (*.doc)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dot)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docm)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xls)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlt)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlw)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xla)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsb)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppt)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pps)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pot)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsm)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpp)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpt)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssm)");
                    aEditor.Items.Add("Microsoft OneNote (*.one)");
                    aEditor.Items.Add("Adobe PDF (*.pdf)");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300735516", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300735521", false) == 0)
                {
                    aEditor.Items.Add("Microsoft Word-Document (*.doc)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dot)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotx)");
                    aEditor.Items.Add("Microsoft Word-Document (*.docm)");
                    aEditor.Items.Add("Microsoft Word-Document (*.dotm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xls)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlt)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlw)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xla)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsm)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xlsb)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltx)");
                    aEditor.Items.Add("Microsoft Excel-Document (*.xltm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppt)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pps)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pot)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.pptm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.potm)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsx)");
                    aEditor.Items.Add("Microsoft PowerPoint-Presentation (*.ppsm)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpp)");
                    aEditor.Items.Add("Microsoft Project-Document (*.mpt)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstx)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vsdm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vstm)");
                    aEditor.Items.Add("Microsoft Visio Drawing (*.vssm)");
                    aEditor.Items.Add("Microsoft OneNote (*.one)");
                    aEditor.Items.Add("Windows Shortcuts (*.lnk)");
                }

                // Start Selection
                aEditor.SelectedIndex = 0;
                // Setting SelectedIndex to 0 above needs at least one item, so a
                // MMain.ApplicationID that matches none of the blocks leaves an empty list and
                // that setter throws.
                aEditor = null;

                // Versteckte Dateiendungen in Arrays schreiben
                var aCollection = m_collAvailable;
                // Repeats the identifier blocks above with bare extensions. For example, the first
                // block's list text "Microsoft Word-Document (*.doc)" pairs with ".doc" at
                // position 1.
                if (Operators.CompareString(MMain.ApplicationID, "300147372", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147375", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300180363", false) == 0)
                {
                    aCollection.Add(".doc");
                    aCollection.Add(".dot");
                    aCollection.Add(".docx");
                    aCollection.Add(".dotx");
                    aCollection.Add(".docm");
                    aCollection.Add(".dotm");
                    aCollection.Add(".xls");
                    aCollection.Add(".xlt");
                    aCollection.Add(".xlw");
                    aCollection.Add(".xla");
                    aCollection.Add(".xlsx");
                    aCollection.Add(".xlsm");
                    aCollection.Add(".xlsb");
                    aCollection.Add(".xltx");
                    aCollection.Add(".xltm");
                    aCollection.Add(".ppt");
                    aCollection.Add(".pps");
                    aCollection.Add(".pot");
                    aCollection.Add(".pptx");
                    aCollection.Add(".pptm");
                    aCollection.Add(".potx");
                    aCollection.Add(".potm");
                    aCollection.Add(".ppsx");
                    aCollection.Add(".ppsm");
                    aCollection.Add(".mpp");
                    aCollection.Add(".mpt");
                    aCollection.Add(".vdx");
                    aCollection.Add(".vsdx");
                    aCollection.Add(".vssx");
                    aCollection.Add(".vstx");
                    aCollection.Add(".vsdm");
                    aCollection.Add(".vstm");
                    aCollection.Add(".vssm");
                    aCollection.Add(".one");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300147378", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147379", false) == 0)
                {
                    aCollection.Add(".doc");
                    aCollection.Add(".dot");
                    aCollection.Add(".docx");
                    aCollection.Add(".dotx");
                    aCollection.Add(".docm");
                    aCollection.Add(".dotm");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300226091", false) == 0)
                {
                    aCollection.Add(".doc");
                    aCollection.Add(".dot");
                    aCollection.Add(".docx");
                    aCollection.Add(".dotx");
                    aCollection.Add(".docm");
                    aCollection.Add(".dotm");
                    aCollection.Add(".pdf");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300143689", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147369", false) == 0)
                {
                    aCollection.Add(".xls");
                    aCollection.Add(".xlt");
                    aCollection.Add(".xlw");
                    aCollection.Add(".xla");
                    aCollection.Add(".xlsx");
                    aCollection.Add(".xlsm");
                    aCollection.Add(".xlsb");
                    aCollection.Add(".xltx");
                    aCollection.Add(".xltm");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300147370", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147371", false) == 0)
                {
                    aCollection.Add(".ppt");
                    aCollection.Add(".pps");
                    aCollection.Add(".pot");
                    aCollection.Add(".pptx");
                    aCollection.Add(".pptm");
                    aCollection.Add(".potx");
                    aCollection.Add(".potm");
                    aCollection.Add(".ppsx");
                    aCollection.Add(".ppsm");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300147373", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147374", false) == 0)
                {
                    aCollection.Add(".mpp");
                    aCollection.Add(".mpt");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300147376", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300147377", false) == 0)
                {
                    aCollection.Add(".vdx");
                    aCollection.Add(".vsdx");
                    aCollection.Add(".vssx");
                    aCollection.Add(".vstx");
                    aCollection.Add(".vsdm");
                    aCollection.Add(".vstm");
                    aCollection.Add(".vssm");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300423980", false) == 0)
                {
                    aCollection.Add(".lnk");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300651719", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300651720", false) == 0)
                {
                    aCollection.Add(".one");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300651721", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300651722", false) == 0)
                {
                    aCollection.Add(".pdf");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300651715", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300651717", false) == 0)
                {
                    aCollection.Add(".doc");
                    aCollection.Add(".dot");
                    aCollection.Add(".docx");
                    aCollection.Add(".dotx");
                    aCollection.Add(".docm");
                    aCollection.Add(".dotm");
                    aCollection.Add(".xls");
                    aCollection.Add(".xlt");
                    aCollection.Add(".xlw");
                    aCollection.Add(".xla");
                    aCollection.Add(".xlsx");
                    aCollection.Add(".xlsm");
                    aCollection.Add(".xlsb");
                    aCollection.Add(".xltx");
                    aCollection.Add(".xltm");
                    aCollection.Add(".ppt");
                    aCollection.Add(".pps");
                    aCollection.Add(".pot");
                    aCollection.Add(".pptx");
                    aCollection.Add(".pptm");
                    aCollection.Add(".potx");
                    aCollection.Add(".potm");
                    aCollection.Add(".ppsx");
                    aCollection.Add(".ppsm");
                    aCollection.Add(".mpp");
                    aCollection.Add(".mpt");
                    aCollection.Add(".vdx");
                    aCollection.Add(".vsdx");
                    aCollection.Add(".vssx");
                    aCollection.Add(".vstx");
                    aCollection.Add(".vsdm");
                    aCollection.Add(".vstm");
                    aCollection.Add(".vssm");
                    aCollection.Add(".lnk");
                    aCollection.Add(".one");
                    aCollection.Add(".pdf");
                    aCollection.Add(".txt");
                    aCollection.Add(".htm");
                    aCollection.Add(".html");
                    aCollection.Add(".csv");
                    aCollection.Add(".bat");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300768431", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300768432", false) == 0)
                {
                    aCollection.Add(".txt");
                    aCollection.Add(".htm");
                    aCollection.Add(".html");
                    aCollection.Add(".csv");
                    aCollection.Add(".bat");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300696411", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300696412", false) == 0)
                {
                    aCollection.Add(".doc");
                    aCollection.Add(".dot");
                    aCollection.Add(".docx");
                    aCollection.Add(".dotx");
                    aCollection.Add(".docm");
                    aCollection.Add(".dotm");
                    aCollection.Add(".xls");
                    aCollection.Add(".xlt");
                    aCollection.Add(".xlw");
                    aCollection.Add(".xla");
                    aCollection.Add(".xlsx");
                    aCollection.Add(".xlsm");
                    aCollection.Add(".xlsb");
                    aCollection.Add(".xltx");
                    aCollection.Add(".xltm");
                    aCollection.Add(".ppt");
                    aCollection.Add(".pps");
                    aCollection.Add(".pot");
                    aCollection.Add(".pptx");
                    aCollection.Add(".pptm");
                    aCollection.Add(".potx");
                    aCollection.Add(".potm");
                    aCollection.Add(".ppsx");
                    aCollection.Add(".ppsm");
                    aCollection.Add(".mpp");
                    aCollection.Add(".mpt");
                    aCollection.Add(".vdx");
                    aCollection.Add(".vsdx");
                    aCollection.Add(".vssx");
                    aCollection.Add(".vstx");
                    aCollection.Add(".vsdm");
                    aCollection.Add(".vstm");
                    aCollection.Add(".vssm");
                    aCollection.Add(".one");
                    aCollection.Add(".pdf");
                }

                if (Operators.CompareString(MMain.ApplicationID, "300735516", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300735521", false) == 0)
                {
                    aCollection.Add(".doc");
                    aCollection.Add(".dot");
                    aCollection.Add(".docx");
                    aCollection.Add(".dotx");
                    aCollection.Add(".docm");
                    aCollection.Add(".dotm");
                    aCollection.Add(".xls");
                    aCollection.Add(".xlt");
                    aCollection.Add(".xlw");
                    aCollection.Add(".xla");
                    aCollection.Add(".xlsx");
                    aCollection.Add(".xlsm");
                    aCollection.Add(".xlsb");
                    aCollection.Add(".xltx");
                    aCollection.Add(".xltm");
                    aCollection.Add(".ppt");
                    aCollection.Add(".pps");
                    aCollection.Add(".pot");
                    aCollection.Add(".pptx");
                    aCollection.Add(".pptm");
                    aCollection.Add(".potx");
                    aCollection.Add(".potm");
                    aCollection.Add(".ppsx");
                    aCollection.Add(".ppsm");
                    aCollection.Add(".mpp");
                    aCollection.Add(".mpt");
                    aCollection.Add(".vdx");
                    aCollection.Add(".vsdx");
                    aCollection.Add(".vssx");
                    aCollection.Add(".vstx");
                    aCollection.Add(".vsdm");
                    aCollection.Add(".vstm");
                    aCollection.Add(".vssm");
                    aCollection.Add(".one");
                    aCollection.Add(".lnk");
                }

                // Ende Endungen in Dropdown-Array
                aCollection = null;
            }

            // Only these four identifiers can add custom extensions. refreshControls gives the
            // text box focus only when it is enabled here.
            if (Operators.CompareString(MMain.ApplicationID, "300651715", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300651717", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300768431", false) == 0 | Operators.CompareString(MMain.ApplicationID, "300768432", false) == 0)
            {
                btnAddUserExtension.Enabled = true;
                txtAddUserExtension.Enabled = true;
            }
            else
            {
                btnAddUserExtension.Enabled = false;
                txtAddUserExtension.Enabled = false;
            }

            // Sets button states. While FirstLocalLoad is still true, no focus or selection change
            // is made.
            refreshControls();
        }

        private void lstAvailableFilters_DoubleClick(object sender, EventArgs e)
        {
            bool Selected = false;
            FirstLocalLoad = false;
            // Die Suche nach dem Selectierten
            int I = lstAvailableFilters.SelectedIndex;
            if (I != -1)
            {
                foreach (object C in m_collSelected)
                {
                    {
                        // Compares the string form of each selected extension case-sensitively
                        // with the available extension at I + 1, so ".doc" and ".DOC" do not
                        // match.
                        if (Operators.ConditionalCompareObjectEqual(Conversions.ToString(C), m_collAvailable[I + 1], false))
                        {
                            Selected = true;
                        }
                    }
                }

                // Es wurde noch nicht in der Anderen Datei gefunden
                if (!Selected)
                {
                    lstSelectedFilters.Items.Add(lstAvailableFilters.Items[I]);
                }
                // Vom Anderen Datei müssen wir das auch entfernen wir verschieben nicht kopieren
                lstAvailableFilters.Items.Remove(lstAvailableFilters.SelectedItem);
                if (!Selected)
                {
                    // The extension is read before m_collAvailable.Remove(I + 1) runs on the next
                    // statement, which shifts later entries down.
                    m_collSelected.Add(m_collAvailable[I + 1]);
                }

                // Removes the same slot that the list lost, keeping the remaining pairs aligned.
                m_collAvailable.Remove(I + 1);

                refreshControls();
            }
        }

        private void lstSelectedFilters_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the flag here means the FirstLocalLoad check below is always passed on a
            // double-click with a selection.
            FirstLocalLoad = false;
            int I = lstSelectedFilters.SelectedIndex;
            if (I != -1)
            {
                if (!lstSelectedFilters.Items[I].ToString().Contains("Custom Extension"))
                {
                    lstAvailableFilters.Items.Add(lstSelectedFilters.Items[I]);
                    m_collAvailable.Add(m_collSelected[I + 1]);
                }
                else
                {
                    txtAddUserExtension.Text = lstSelectedFilters.Items[I].ToString().Replace("Custom Extension (*", "").Replace(")", "");
                }

                // The collection entry at I + 1 is removed before the list entry. Both refer to
                // the same position, so the order does not change which item is dropped.
                if (!FirstLocalLoad)
                {
                    m_collSelected.Remove(I + 1);
                }

                // Removes the item by object. After both removals, list index i pairs with
                // position i + 1 again.
                lstSelectedFilters.Items.Remove(lstSelectedFilters.SelectedItem);
                refreshControls();
            }
        }

        private void btnAddUserExtension_Click(object sender, EventArgs e)
        {
            // Adds the text box value as a custom extension to both selected sides, keeping them
            // paired.
            string Ext = txtAddUserExtension.Text;
            // Removes every dot, so "..tmp" becomes "tmp" and "my.ext" becomes "myext". Text made
            // only of dots becomes "" and adds nothing.
            Ext = Ext.Replace(".", "");
            if (Operators.CompareString(Ext, "", false) != 0) // Wenn der Wert der Textbox nicht leer ist...
            {
                // After the Replace above no dot remains, so this check always passes and exactly
                // one leading dot is added, turning "tmp" into ".tmp".
                if (!Ext.Contains("."))
                {
                    Ext = "." + Ext;
                }

                bool isFound = false;
                foreach (object item in m_collSelected)
                {
                    // The duplicate check looks only at m_collSelected and is case-sensitive, so
                    // ".TMP" is added even when ".tmp" is present.
                    if (Operators.CompareString(Conversions.ToString(item), Ext, false) == 0)
                    {
                        isFound = true;
                    }
                }

                if (!isFound)
                // Es wurde nicht in der Collektion gefunden
                {
                    // Adds the extension and its list text together at the end of both sides. The
                    // wrapper "Custom Extension (*" is what the left-move handlers look for and
                    // strip back off.
                    m_collSelected.Add(Ext);
                    lstSelectedFilters.Items.Add("Custom Extension (*" + Ext + ")");
                }
            }

            // Clears the box whether or not anything was added, including for a duplicate or empty
            // input.
            txtAddUserExtension.Text = "";
            txtAddUserExtension.Focus();
            refreshControls();
        }

        private void txtAddUserExtension_KeyPress(object sender, KeyPressEventArgs e)
        {
            string Ext;
            // Only the Enter key (character 13) triggers the add. Every other key leaves the text
            // box to handle input as usual.
            if (e.KeyChar == (char)13) // Return
            {
                // Strips dots and prefixes one, as in btnAddUserExtension_Click, so "tmp" or
                // ".tmp" both become ".tmp".
                Ext = txtAddUserExtension.Text;
                Ext = Ext.Replace(".", "");
                if (Operators.CompareString(Ext, "", false) != 0) // Wenn der Wert der Textbox nicht leer ist...
                {
                    if (!Ext.Contains("."))
                    {
                        Ext = "." + Ext;
                    }

                    bool isFound = false;
                    foreach (object item in m_collSelected)
                    {
                        if (Operators.CompareString(Conversions.ToString(item), Ext, false) == 0)
                        {
                            isFound = true;
                        }
                    }

                    if (!isFound)
                    // Es wurde nicht in der Collektion gefunden
                    {
                        m_collSelected.Add(Ext);
                        lstSelectedFilters.Items.Add("Custom Extension (*" + Ext + ")");
                    }
                }

                // Clears and refocuses the text box after Enter, even when nothing was added, so
                // the next extension can be typed right away.
                txtAddUserExtension.Text = "";
                txtAddUserExtension.Focus();
                refreshControls();
            }
        }
    }
}
