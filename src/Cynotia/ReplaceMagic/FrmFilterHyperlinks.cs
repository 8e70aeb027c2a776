/*
 * Lets the user build a list of text strings and folder paths and choose whether they include or
 * exclude hyperlinks, then publishes that choice into shared state on MMain. Strings come from the
 * text box and folders from the directory list box, and both are appended as rows of the list
 * view; double-clicking removes the selected rows. The two radio buttons keep each other exclusive
 * and write MMain.bolExcludeHyperlinks as soon as either is turned on. OK copies every row into a
 * fresh MMain.SF collection and records the flag so a later Cancel can restore it. OK ends by
 * hiding the form, while Cancel closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Each control field below sits behind a property whose setter hooks the control's events, so
    /// the designer assignments in InitializeComponent are what connect the click and toggle
    /// handlers.
    /// </summary>
    [DesignerGenerated]
    public class FrmFilterHyperlinks : RadForm
    {
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("rdIncludeHyperlinks")]
        private RadRadioButton _rdIncludeHyperlinks;

        [AccessedThroughProperty("rdExcludeHyperlinks")]
        private RadRadioButton _rdExcludeHyperlinks;

        [AccessedThroughProperty("lblSelectFolder")]
        private RadLabel _lblSelectFolder;

        [AccessedThroughProperty("lblEnterString")]
        private RadLabel _lblEnterString;

        [AccessedThroughProperty("txtString")]
        private RadTextBox _txtString;

        [AccessedThroughProperty("btnAddString")]
        private RadButton _btnAddString;

        [AccessedThroughProperty("btnAddFolder")]
        private RadButton _btnAddFolder;

        [AccessedThroughProperty("btnEmptyList")]
        private RadButton _btnEmptyList;

        [AccessedThroughProperty("btnOK")]
        private RadButton _btnOK;

        [AccessedThroughProperty("btnCancel")]
        private RadButton _btnCancel;

        [AccessedThroughProperty("lstFilterHyperlink")]
        private ListView _lstFilterHyperlink;

        [AccessedThroughProperty("chHyperlinks")]
        private ColumnHeader _chHyperlinks;

        [AccessedThroughProperty("dirSelectFolder")]
        private DirListBox _dirSelectFolder;

        private ListViewItem li;
        private string m_fileFilter;
        private string m_fileFilterDescription;
        /// <summary>
        /// Holds the exclude flag as it stood at the last OK, and Cancel goes back to it; it starts
        /// false, matching Include being checked in the designer.
        /// </summary>
        private bool m_canceled;
        private Microsoft.VisualBasic.Collection m_collAvailable;
        private Microsoft.VisualBasic.Collection m_collSelected;
        private bool FirstLocalLoad;
        private bool m_savedExclude;

        /// <summary>
        /// Load is subscribed before InitializeComponent runs, so it is already attached when the
        /// form is first shown.
        /// </summary>
        public FrmFilterHyperlinks()
        {
            this.Load += new EventHandler(FrmFilterHyperlinks_Load);
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in the finally block so the form itself is released even if
            // disposing the component container throws.
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the layout: Include starts checked, Cancel is both the form's CancelButton and
        /// returns DialogResult.Cancel, and the list view shows one detail column with full-row
        /// selection. Assigning each control through its property, not its field, is what wires its
        /// event handler.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFilterHyperlinks));
            this.rdIncludeHyperlinks = new Telerik.WinControls.UI.RadRadioButton();
            this.rdExcludeHyperlinks = new Telerik.WinControls.UI.RadRadioButton();
            this.lblSelectFolder = new Telerik.WinControls.UI.RadLabel();
            this.lblEnterString = new Telerik.WinControls.UI.RadLabel();
            this.txtString = new Telerik.WinControls.UI.RadTextBox();
            this.btnAddString = new Telerik.WinControls.UI.RadButton();
            this.btnAddFolder = new Telerik.WinControls.UI.RadButton();
            this.btnEmptyList = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.lstFilterHyperlink = new System.Windows.Forms.ListView();
            this.chHyperlinks = new System.Windows.Forms.ColumnHeader();
            this.dirSelectFolder = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            ((System.ComponentModel.ISupportInitialize)(this.rdIncludeHyperlinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdExcludeHyperlinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEnterString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmptyList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rdIncludeHyperlinks
            // 
            this.rdIncludeHyperlinks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdIncludeHyperlinks.Font = new System.Drawing.Font("Verdana", 10F);
            this.rdIncludeHyperlinks.Location = new System.Drawing.Point(12, 12);
            this.rdIncludeHyperlinks.Name = "rdIncludeHyperlinks";
            this.rdIncludeHyperlinks.Size = new System.Drawing.Size(149, 20);
            this.rdIncludeHyperlinks.TabIndex = 0;
            this.rdIncludeHyperlinks.Text = "Include Hyperlinks";
            this.rdIncludeHyperlinks.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // rdExcludeHyperlinks
            // 
            this.rdExcludeHyperlinks.Font = new System.Drawing.Font("Verdana", 10F);
            this.rdExcludeHyperlinks.Location = new System.Drawing.Point(200, 12);
            this.rdExcludeHyperlinks.Name = "rdExcludeHyperlinks";
            this.rdExcludeHyperlinks.Size = new System.Drawing.Size(151, 20);
            this.rdExcludeHyperlinks.TabIndex = 0;
            this.rdExcludeHyperlinks.Text = "Exclude Hyperlinks";
            // 
            // lblSelectFolder
            // 
            this.lblSelectFolder.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSelectFolder.Location = new System.Drawing.Point(13, 211);
            this.lblSelectFolder.Name = "lblSelectFolder";
            this.lblSelectFolder.Size = new System.Drawing.Size(103, 20);
            this.lblSelectFolder.TabIndex = 2;
            this.lblSelectFolder.Text = "Select Folder:";
            // 
            // lblEnterString
            // 
            this.lblEnterString.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblEnterString.Location = new System.Drawing.Point(13, 334);
            this.lblEnterString.Name = "lblEnterString";
            this.lblEnterString.Size = new System.Drawing.Size(97, 20);
            this.lblEnterString.TabIndex = 4;
            this.lblEnterString.Text = "Enter String:";
            // 
            // txtString
            // 
            this.txtString.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtString.Location = new System.Drawing.Point(147, 334);
            this.txtString.Name = "txtString";
            this.txtString.Size = new System.Drawing.Size(533, 26);
            this.txtString.TabIndex = 5;
            this.txtString.TabStop = false;
            // 
            // btnAddString
            // 
            this.btnAddString.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnAddString.Location = new System.Drawing.Point(147, 361);
            this.btnAddString.Name = "btnAddString";
            this.btnAddString.Size = new System.Drawing.Size(109, 24);
            this.btnAddString.TabIndex = 6;
            this.btnAddString.Text = "Add String";
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnAddFolder.Location = new System.Drawing.Point(262, 361);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(109, 24);
            this.btnAddFolder.TabIndex = 7;
            this.btnAddFolder.Text = "Add Folder";
            // 
            // btnEmptyList
            // 
            this.btnEmptyList.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnEmptyList.Location = new System.Drawing.Point(377, 361);
            this.btnEmptyList.Name = "btnEmptyList";
            this.btnEmptyList.Size = new System.Drawing.Size(108, 24);
            this.btnEmptyList.TabIndex = 8;
            this.btnEmptyList.Text = "Empty List";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnOK.Location = new System.Drawing.Point(534, 361);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 24);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnCancel.Location = new System.Drawing.Point(610, 361);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // lstFilterHyperlink
            // 
            this.lstFilterHyperlink.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chHyperlinks });
            this.lstFilterHyperlink.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstFilterHyperlink.FullRowSelect = true;
            this.lstFilterHyperlink.GridLines = true;
            this.lstFilterHyperlink.Location = new System.Drawing.Point(13, 36);
            this.lstFilterHyperlink.Name = "lstFilterHyperlink";
            this.lstFilterHyperlink.Size = new System.Drawing.Size(667, 169);
            this.lstFilterHyperlink.TabIndex = 11;
            this.lstFilterHyperlink.UseCompatibleStateImageBehavior = false;
            this.lstFilterHyperlink.View = System.Windows.Forms.View.Details;
            // 
            // chHyperlinks
            // 
            this.chHyperlinks.Text = "Search for in Hyperlinks";
            this.chHyperlinks.Width = 516;
            // 
            // dirSelectFolder
            // 
            this.dirSelectFolder.Font = new System.Drawing.Font("Verdana", 10F);
            this.dirSelectFolder.FormattingEnabled = true;
            this.dirSelectFolder.IntegralHeight = false;
            this.dirSelectFolder.Location = new System.Drawing.Point(147, 212);
            this.dirSelectFolder.Name = "dirSelectFolder";
            this.dirSelectFolder.Size = new System.Drawing.Size(533, 116);
            this.dirSelectFolder.TabIndex = 12;
            // 
            // FrmFilterHyperlinks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(692, 394);
            this.Controls.Add(this.dirSelectFolder);
            this.Controls.Add(this.lstFilterHyperlink);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnEmptyList);
            this.Controls.Add(this.btnAddFolder);
            this.Controls.Add(this.btnAddString);
            this.Controls.Add(this.txtString);
            this.Controls.Add(this.lblEnterString);
            this.Controls.Add(this.lblSelectFolder);
            this.Controls.Add(this.rdExcludeHyperlinks);
            this.Controls.Add(this.rdIncludeHyperlinks);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 424);
            this.MinimumSize = new System.Drawing.Size(562, 424);
            this.Name = "FrmFilterHyperlinks";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(700, 424);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFilterHyperlinks";
            ((System.ComponentModel.ISupportInitialize)(this.rdIncludeHyperlinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdExcludeHyperlinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEnterString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmptyList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Setter pattern used by each event-bearing control here: the handler is detached from the
        /// old control and attached to the new one, so replacing a control never leaves it wired
        /// twice or to a stale instance.
        /// </summary>
        internal virtual RadRadioButton rdIncludeHyperlinks
        {
            get
            {
                return this._rdIncludeHyperlinks;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler stateChangedEventHandler = new StateChangedEventHandler(this.rdIncludeHyperlinks_ToggleStateChanged);
                if (this._rdIncludeHyperlinks != null)
                {
                    this._rdIncludeHyperlinks.ToggleStateChanged -= stateChangedEventHandler;
                }
                this._rdIncludeHyperlinks = value;
                if (this._rdIncludeHyperlinks != null)
                {
                    this._rdIncludeHyperlinks.ToggleStateChanged += stateChangedEventHandler;
                }
            }
        }

        internal virtual RadRadioButton rdExcludeHyperlinks
        {
            get
            {
                return this._rdExcludeHyperlinks;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler stateChangedEventHandler = new StateChangedEventHandler(this.rdExcludeHyperlinks_ToggleStateChanged);
                if (this._rdExcludeHyperlinks != null)
                {
                    this._rdExcludeHyperlinks.ToggleStateChanged -= stateChangedEventHandler;
                }
                this._rdExcludeHyperlinks = value;
                if (this._rdExcludeHyperlinks != null)
                {
                    this._rdExcludeHyperlinks.ToggleStateChanged += stateChangedEventHandler;
                }
            }
        }

        internal virtual RadLabel lblSelectFolder
        {
            get
            {
                return this._lblSelectFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblSelectFolder = value;
            }
        }

        internal virtual RadLabel lblEnterString
        {
            get
            {
                return this._lblEnterString;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblEnterString = value;
            }
        }

        internal virtual RadTextBox txtString
        {
            get
            {
                return this._txtString;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._txtString = value;
            }
        }

        internal virtual RadButton btnAddString
        {
            get
            {
                return this._btnAddString;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnAddString_Click);
                if (this._btnAddString != null)
                {
                    this._btnAddString.Click -= eventHandler;
                }
                this._btnAddString = value;
                if (this._btnAddString != null)
                {
                    this._btnAddString.Click += eventHandler;
                }
            }
        }

        internal virtual RadButton btnAddFolder
        {
            get
            {
                return this._btnAddFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnAddFolder_Click);
                if (this._btnAddFolder != null)
                {
                    this._btnAddFolder.Click -= eventHandler;
                }
                this._btnAddFolder = value;
                if (this._btnAddFolder != null)
                {
                    this._btnAddFolder.Click += eventHandler;
                }
            }
        }

        internal virtual RadButton btnEmptyList
        {
            get
            {
                return this._btnEmptyList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnEmptyList_Click);
                if (this._btnEmptyList != null)
                {
                    this._btnEmptyList.Click -= eventHandler;
                }
                this._btnEmptyList = value;
                if (this._btnEmptyList != null)
                {
                    this._btnEmptyList.Click += eventHandler;
                }
            }
        }

        internal virtual RadButton btnOK
        {
            get
            {
                return this._btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnOK_Click);
                if (this._btnOK != null)
                {
                    this._btnOK.Click -= eventHandler;
                }
                this._btnOK = value;
                if (this._btnOK != null)
                {
                    this._btnOK.Click += eventHandler;
                }
            }
        }

        internal virtual RadButton btnCancel
        {
            get
            {
                return this._btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnCancel_Click);
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click -= eventHandler;
                }
                this._btnCancel = value;
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click += eventHandler;
                }
            }
        }

        internal virtual ListView lstFilterHyperlink
        {
            get
            {
                return this._lstFilterHyperlink;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.lstFilterHyperlink_DoubleClick);
                if (this._lstFilterHyperlink != null)
                {
                    this._lstFilterHyperlink.DoubleClick -= eventHandler;
                }
                this._lstFilterHyperlink = value;
                if (this._lstFilterHyperlink != null)
                {
                    this._lstFilterHyperlink.DoubleClick += eventHandler;
                }
            }
        }

        internal virtual ColumnHeader chHyperlinks
        {
            get
            {
                return this._chHyperlinks;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._chHyperlinks = value;
            }
        }

        internal virtual DirListBox dirSelectFolder
        {
            get
            {
                return this._dirSelectFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._dirSelectFolder = value;
            }
        }

        /// <summary>
        /// Runs once before the type is first used, ahead of any instance and its
        /// InitializeComponent, so the Telerik type resolver setting is in place before controls
        /// are created.
        /// </summary>
        static FrmFilterHyperlinks()
        {
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        private void FrmFilterHyperlinks_Load(object sender, EventArgs e)
        {
            // The caption combines the shared product name with the assembly's ProductVersion.
            this.Text = "Filter Hyperlinks - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
            this.txtString.Text = "";
            this.txtString.Focus();
            // The folder picker starts at the application's startup folder, so Add Folder has a
            // usable path even if the user picks nothing.
            this.dirSelectFolder.Path = Application.StartupPath;
            // Load resets the shared flag to include, the same as the Include button's initial
            // checked state.
            MMain.bolExcludeHyperlinks = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button is also the form's CancelButton, so Esc takes the same path. The
            // shared collection is left as it was, and the flag and radio choice go back to the
            // last confirmed value.
            if (this.m_savedExclude)
            {
                this.rdExcludeHyperlinks.ToggleState = ToggleState.On;
            }
            else
            {
                this.rdIncludeHyperlinks.ToggleState = ToggleState.On;
            }
            MMain.bolExcludeHyperlinks = this.m_savedExclude;
            this.Close();
        }

        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            // A new item is made on every click, even when nothing gets added, so no ListViewItem
            // instance is ever placed in the list twice.
            this.li = new ListViewItem();
            // Only a non-empty path is added; there is no duplicate check, so the same folder can
            // be listed more than once.
            if (Operators.CompareString(this.dirSelectFolder.Path, "", false) != 0)
            {
                this.li.Text = this.dirSelectFolder.Path;
                this.lstFilterHyperlink.Items.Add(this.li);
                this.lstFilterHyperlink.Refresh();
            }
            this.txtString.Focus();
        }

        private void btnEmptyList_Click(object sender, EventArgs e)
        {
            // This clears only the on-screen list; MMain.SF keeps whatever the last OK wrote until
            // OK is pressed again.
            this.lstFilterHyperlink.Items.Clear();
            this.txtString.Text = "";
            this.txtString.Focus();
        }

        private void btnAddString_Click(object sender, EventArgs e)
        {
            this.li = new ListViewItem();
            // Blank text is ignored, but the box is still cleared and refocused below so the user
            // can type the next entry; repeated text is added again as a separate row.
            if (Operators.CompareString(this.txtString.Text, "", false) != 0)
            {
                this.li.Text = this.txtString.Text;
                this.lstFilterHyperlink.Items.Add(this.li);
                this.lstFilterHyperlink.Refresh();
            }
            this.txtString.Text = "";
            this.txtString.Focus();
        }

        private void lstFilterHyperlink_DoubleClick(object sender, EventArgs e)
        {
            // Every selected row is removed, so a multi-row selection is deleted in one
            // double-click.
            foreach (ListViewItem item in this.lstFilterHyperlink.SelectedItems)
            {
                this.lstFilterHyperlink.Items.Remove(item);
            }
            this.lstFilterHyperlink.Refresh();
            this.txtString.Focus();
        }

        private void rdIncludeHyperlinks_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The handler acts only when its own button turns on; switching the other button off
            // fires that button's handler with Off, which does nothing, so the two calls do not
            // loop.
            if (this.rdIncludeHyperlinks.ToggleState == ToggleState.On)
            {
                MMain.bolExcludeHyperlinks = false;
                this.rdExcludeHyperlinks.ToggleState = ToggleState.Off;
            }
        }

        private void rdExcludeHyperlinks_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.rdExcludeHyperlinks.ToggleState == ToggleState.On)
            {
                // Example: clicking Exclude sets the flag true and turns Include off, and
                // Include's handler then sees Off and returns.
                MMain.bolExcludeHyperlinks = true;
                this.rdIncludeHyperlinks.ToggleState = ToggleState.Off;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int oldCount;
            int iTem;
            // Captured before anything else so that a later Cancel restores this confirmed choice
            // rather than any change made since.
            this.m_savedExclude = MMain.bolExcludeHyperlinks;
            MMain.SF = new Microsoft.VisualBasic.Collection();
            oldCount = MMain.SF.Count;
            for (iTem = 1; iTem <= oldCount; iTem++)
            {
                MMain.SF.Remove(iTem);
            }
            if (this.lstFilterHyperlink.Items.Count > 0)
            {
                int lastIndex = checked(this.lstFilterHyperlink.Items.Count - 1);
                for (iTem = 0; iTem <= lastIndex; iTem++)
                {
                    // Each row's ListViewItem itself, not just its text, is stored, keyed by its
                    // zero-based index as a string; a list of "a" and "b" gives keys "0" and "1".
                    MMain.SF.Add(this.lstFilterHyperlink.Items[iTem], Conversions.ToString(iTem), null, null);
                }
                // The form is hidden, not closed, so the instance and its list remain for reuse.
                this.Hide();
            }
            else
            {
                // With an empty list, SF is replaced by a new empty collection, so no earlier
                // entries carry over.
                MMain.SF = new Microsoft.VisualBasic.Collection();
                this.Hide();
            }
        }
    }
}
