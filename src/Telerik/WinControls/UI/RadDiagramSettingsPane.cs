/*
 * Implements a floating, non-activating settings window for a diagram element, with tabs for
 * clipboard and z-order actions, alignment, size and position, border and fill style, opacity and
 * text formatting. ShowPopup stores the diagram element, places the window next to the given point
 * and calls SetupControls, which reads the first selected shape or connection into the editors
 * while their change handlers are detached. After that, each editor handler writes its value to
 * every selected item on the diagram. The internalChange flag is shared by the size editors and
 * the two Home toggles to tell programmatic updates from user input. Dragging is passed to Windows
 * through a caption-click message, because the title bar is not allowed to manage the form itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Properties;
using ColorDialog = System.Windows.Forms.ColorDialog;
using Cursors = System.Windows.Forms.Cursors;
using FontStyle = System.Drawing.FontStyle;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

using Telerik.Windows.Diagrams.Core;
using PositionChangedEventArgs = Telerik.WinControls.UI.Data.PositionChangedEventArgs;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Borderless shaped form that edits the current diagram selection; it must be shown through
    /// Show or ShowPopup so that diagramElement is set before any editor handler can reach the
    /// diagram.
    /// </summary>
    public class RadDiagramSettingsPane : ShapedForm
    {
        /// <summary>
        /// Win32 message for a left button press in the non-client area; sending it makes Windows
        /// start its own window-move loop.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Win32 message sent when an inactive window is clicked; WndProc answers it so the pane
        /// never takes focus from its owner.
        /// </summary>
        const int WM_MOUSEACTIVATE = 0x21;
        /// <summary>
        /// Reply to WM_MOUSEACTIVATE meaning "do not activate the window and do not discard the
        /// mouse message".
        /// </summary>
        const int MA_NOACTIVATE = 3;
        /// <summary>
        /// Diagram whose selection the pane reads and edits; it is null until ShowPopup runs, and
        /// every handler that writes to the selection checks for null first.
        /// </summary>
        protected RadDiagramElement diagramElement;
        /// <summary>
        /// Point where the left button went down on the title bar; HandleMouseMove compares it with
        /// the current position and starts a drag only after the mouse has actually moved.
        /// </summary>
        private Point downPoint = Point.Empty;
        /// <summary>
        /// Cache of preview fonts for the font family drop-down, keyed by family name, so each
        /// family's Font is built once and not on every item repaint.
        /// </summary>
        private Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        /// <summary>
        /// Set to true while code changes controls itself: SetupControls sets it around the size
        /// editor updates, and the two Home toggles set it while switching each other off, so that
        /// their handlers ignore those changes.
        /// </summary>
        bool internalChange = false;

        /// <summary>
        /// Win32 SendMessage, used only to post the caption-click message that hands window
        /// dragging over to the system.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Builds the designer controls, sets editor ranges, hooks the title bar events and
        /// subscribes to localization changes; the pane stays hidden until Show or ShowPopup is
        /// called.
        /// </summary>
        public RadDiagramSettingsPane()
        {
            this.InitializeComponent();

            // Rotation is limited to 0 to 360 degrees, while X, Y, width and height are given the
            // full decimal range so that any coordinate a diagram item can hold can be shown
            // without clipping.
            this.radSpinEditorRotationAngle.Minimum = 0;
            // Minimum values are set before maximums for each group, so no editor ever has a
            // minimum above its maximum while the limits are being changed.
            this.radSpinEditorX.Minimum = this.radSpinEditorY.Minimum = this.radSpinEditorWidth.Minimum = this.radSpinEditorHeight.Minimum = decimal.MinValue;
            this.radSpinEditorRotationAngle.Maximum = 360;
            this.radSpinEditorX.Maximum = this.radSpinEditorY.Maximum = this.radSpinEditorWidth.Maximum = this.radSpinEditorHeight.Maximum = decimal.MaxValue;

            // The Home tab is forced as the first page each time a pane is created, whatever the
            // designer selected last.
            this.radPageView.SelectedPage = this.radPageViewPageHome;
            this.closeButton.Visible = false;
            this.closeButton.Font = new Font("Segoe UI Symbol", 11);
            this.closeButton.Text = "✖";
            // When the ribbon localization provider changes at run time, the pane relabels itself
            // through SetLocalizedStrings.
            LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProviderChanged += DiagramRibbonBarLocalizationProvider_CurrentProviderChanged;
            // The title bar is not allowed to move, close or resize the form itself; dragging goes
            // through HandleMouseDown and HandleMouseMove instead.
            this.radTitleBar1.CanManageOwnerForm = false;
            this.radTitleBar1.AllowResize = false;
            // The title bar close button only hides the pane, so the same instance can be shown
            // again later.
            this.radTitleBar1.TitleBarElement.CloseButton.Click += this.CloseButton_Click;
            // Mouse events from the title bar are routed into the virtual drag handlers, which
            // lets a derived pane change how dragging works.
            this.radTitleBar1.MouseMove += radTitleBar1_MouseMove;
            this.radTitleBar1.MouseDown += radTitleBar1_MouseDown;
            this.radTitleBar1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }
        /// <summary>
        /// Passes the title bar press to the overridable HandleMouseDown.
        /// </summary>
        private void radTitleBar1_MouseDown(object sender, MouseEventArgs e)
        {
            this.HandleMouseDown(e);
        }
        /// <summary>
        /// Passes title bar moves to HandleMouseMove, with this form as the window to drag.
        /// </summary>
        private void radTitleBar1_MouseMove(object sender, MouseEventArgs e)
        {
            this.HandleMouseMove(e, this);
        }
        /// <summary>
        /// Reset window drag state
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        public virtual void HandleMouseDown(MouseEventArgs e)
        {
            // Only the press position is stored; the drag starts in HandleMouseMove when the
            // pointer leaves this point with the left button held.
            this.downPoint = e.Location;
        }

        /// <summary>
        /// Puts the cursor back to the default arrow when a button is released over the form
        /// itself.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cursor.Current affects only the current cursor and is not stored on any control.
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Window drag
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        /// <param name="form">Window form</param>
        public virtual void HandleMouseMove(MouseEventArgs e, Form form)
        {
            // A drag starts only when the window is in its normal state, the left button is held
            // and the pointer has moved from downPoint; a press without movement does not start a
            // system move loop.
            if (form.WindowState == FormWindowState.Normal && e.Button == MouseButtons.Left && this.downPoint != e.Location)
            {
                // Mouse capture is released first, so that the non-client message below is handled
                // by Windows rather than going back to this form's capture.
                this.Capture = false;

                // Presses over the system button strip at the right end of the title bar do not
                // start a drag, so those buttons still get their clicks; for example, with a form
                // 280 wide and a 40-wide strip, only X below 240 drags.
                if(e.X < this.Size.Width - this.radTitleBar1.TitleBarElement.SystemButtons.Size.Width)
                {
                    // Sends a non-client left-button-down with hit-test value 2, the caption code,
                    // so Windows moves the window as if its real caption had been dragged.
                    SendMessage(new HandleRef(this, form.Handle), WM_NCLBUTTONDOWN, 0x2, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Title bar close handler; it hides the pane and does not dispose it.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.HidePopup();
        }

        /// <summary>
        /// Finishes layout that needs real control sizes. Form.Shown is raised only the first time
        /// a form is displayed, so the theme offsets below are applied only once for each pane
        /// instance.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The outer panel takes the page view's background so the gap around the tabs matches
            // it.
            this.radPanel1.BackColor = this.radPageView.ViewElement.BackColor;
            // Keeps the bold and italic buttons as tall as the font size drop-down whenever the
            // drop-down's height changes, for example after a theme or font change.
            this.radDropDownListFontSize.SizeChanged += this.radPanel1_SizeChanged;
            // A zero height means the drop-down has not been measured yet; copying it would
            // collapse the toggle buttons.
            if (this.radDropDownListFontSize.Height > 0)
            {
                this.radButtonBold.Height = this.radButtonItalic.Height = this.radDropDownListFontSize.Height;
            }
            // Lets the user type a family name and have the list suggest and complete matching
            // families.
            this.radDropDownListFontFamily.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Labels are localized here as well as on provider change, so the first display uses
            // the current provider.
            this.SetLocalizedStrings();

            // The Material themes use taller editors, so each control below is shifted down by a
            // fixed offset, and the page view, panel and form are grown so nothing is clipped;
            // these offsets only apply when the theme name is a Material one.
            if(TelerikHelper.IsMaterialTheme(ThemeName)) {
                this.radButtonBold.ButtonElement.Padding = this.radButtonItalic.ButtonElement.Padding = Padding.Empty;
                
                this.RadDropDownListFontFamily.Location = new Point(this.RadDropDownListFontFamily.Location.X, this.RadDropDownListFontFamily.Location.Y + 10);
                this.radDropDownListFontSize.Location = new Point(this.radDropDownListFontSize.Location.X, this.radDropDownListFontSize.Location.Y + 25);
                this.radButtonBold.Location = new Point(this.radButtonBold.Location.X, this.radButtonBold.Location.Y + 25);
                this.radButtonItalic.Location = new Point(this.radButtonItalic.Location.X, this.radButtonItalic.Location.Y + 25);
                
                this.radColorBoxForeColor.Location = new Point(this.radColorBoxForeColor.Location.X, this.radColorBoxForeColor.Location.Y + 40);

                this.RadLabelBorderColor.Location = new Point(this.RadLabelBorderColor.Location.X - 2, this.RadLabelBorderColor.Location.Y + 8);
                this.RadColorBoxBorderColor.Location = new Point(this.RadColorBoxBorderColor.Location.X + 2, this.RadColorBoxBorderColor.Location.Y);
                this.RadColorBoxFill.Location = new Point(this.RadColorBoxFill.Location.X + 2, this.RadColorBoxFill.Location.Y + 10);
                this.RadLabelFillColor.Location = new Point(this.RadLabelFillColor.Location.X, this.RadLabelFillColor.Location.Y + 18);

                this.RadLabelBorderWidth.Location = new Point(this.RadLabelBorderWidth.Location.X, this.RadLabelBorderWidth.Location.Y + 28);
                this.RadSpinEditorBorderWidth.Location = new Point(this.RadSpinEditorBorderWidth.Location.X + 2, this.RadSpinEditorBorderWidth.Location.Y + 20);

                this.RadLabelBorderStyle.Location = new Point(this.RadLabelBorderStyle.Location.X -4, this.RadLabelBorderStyle.Location.Y + 38);
                this.RadDropDownListBorderStyle.Location = new Point(this.RadDropDownListBorderStyle.Location.X  + 2, this.RadDropDownListBorderStyle.Location.Y + 30);
               
                this.RadLabelOpacity.Location = new Point(this.RadLabelOpacity.Location.X, this.RadLabelOpacity.Location.Y + 50);
                this.RadTrackBar1.Location = new Point(this.RadTrackBar1.Location.X, this.radButtonItalic.Location.Y + 100);

                this.RadLabelWidth.Top = this.RadLabelWidth.Top + 4;

                this.RadSpinEditorHeight.Location = new Point(this.RadSpinEditorHeight.Location.X, this.RadSpinEditorHeight.Location.Y + 12);
                this.RadSpinEditorX.Location = new Point(this.RadSpinEditorX.Location.X, this.RadSpinEditorX.Location.Y + 22);
                this.RadSpinEditorY.Location = new Point(this.RadSpinEditorY.Location.X, this.RadSpinEditorY.Location.Y + 32);
                this.RadSpinEditorRotationAngle.Location = new Point(this.RadSpinEditorRotationAngle.Location.X, this.RadSpinEditorRotationAngle.Location.Y + 38);
                
                this.radPanelDelimiter2.Location = new Point(this.radPanelDelimiter2.Location.X, this.radPanelDelimiter2.Location.Y + 43);
                this.RadPanelDelimiter2.PanelElement.PanelBorder.ForeColor = Color.White;
                this.radPanelDelimiter3.Location = new Point(this.radPanelDelimiter3.Location.X, this.radPanelDelimiter3.Location.Y + 25);
                this.radPanelDelimiter3.PanelElement.PanelBorder.ForeColor = Color.White;
                this.RadLabelX.Location = new Point(this.RadLabelX.Location.X, this.RadLabelX.Location.Y + 30);
                this.RadLabelY.Location = new Point(this.radLabelY.Location.X, this.RadLabelY.Location.Y + 37);
                this.RadLabelRotationAngle.Location = new Point(this.RadLabelRotationAngle.Location.X - 5, this.RadLabelRotationAngle.Location.Y + 45);
                this.RadLabelHeight.Location = new Point(this.RadLabelHeight.Location.X, this.RadLabelHeight.Location.Y + 15);

                // The page view gains 42 pixels of height and the form gains 50, which leaves room
                // for the larger Material editors and the title bar shift made below.
                this.radPageView.Size = new Size(this.radPageView.Width, this.radPageView.Height + 42);
                this.radPageView.Top = this.radPageView.Top + 8;
                this.Size = new Size((int)this.Width, ( int)this.Height +50);

                this.PanelArrange.Top = this.PanelArrange.Top + 10;
                this.PanelCopyCutPaste.Top = this.PanelCopyCutPaste.Top + 10;

                this.PanelCopyCutPaste.Height = this.PanelCopyCutPaste.Height + 50;

                this.radTitleBar1.Top = this.radTitleBar1.Top - 25;

                // The background panel is resized to the new form size so it still covers the
                // whole client area.
                this.radPanel1.Size = this.Size;
            }
        }

        /// <summary>
        /// Handler for the font size drop-down's SizeChanged event, attached in OnShown; it keeps
        /// the two style toggles the same height as the drop-down.
        /// </summary>
        void radPanel1_SizeChanged(object sender, EventArgs e)
        {
            this.radButtonBold.Height = this.radButtonItalic.Height = this.radDropDownListFontSize.Height;
        }

        /// <summary>
        /// Runs when the ribbon localization provider is replaced, so all labels switch language
        /// without the pane being recreated.
        /// </summary>
        void DiagramRibbonBarLocalizationProvider_CurrentProviderChanged(object sender, EventArgs e)
        {
            this.SetLocalizedStrings();
        }

        /// <summary>
        /// Fills every tab, label and toggle caption from the localization providers; the alignment
        /// buttons are left out because their Text is parsed as an Alignment value in
        /// radButtonAlignCenter_Click.
        /// </summary>
        private void SetLocalizedStrings()
        {
            // The window title comes from the ribbon bar provider, while every other caption comes
            // from the settings pane provider.
            this.radTitleBar1.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("SettingsPane");
            this.radPageViewPageHome.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("RadPageViewPageHome");
            this.buttonArrange.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("buttonArrange");
            this.buttonGeneral.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("ButtonGeneral");
            this.radButtonDelete.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("ButtonDelete");
            this.radLabelDelete.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelDelete");
            this.radLabelCut.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelCut");
            this.radLabelPaste.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelPaste");
            this.radLabelCopy.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelCopy");
            this.radLabelTop.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelTop");
            this.radLabelForward.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelForward");
            this.radLabelRight.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelRight");
            this.radLabelBottom.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelBottom");
            this.radLabelLeft.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelLeft");
            this.radLabelMiddle.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelMiddle");
            this.radLabelBackward.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelBackward");
            this.radLabelCenter.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelCenter");
            this.radLabelBack.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelBack");
            this.radLabelFront.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelFront");
            this.radPageViewPageSize.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("RadPageViewPageSize");
            this.radLabelRotationAngle.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelRotationAngle");
            this.radLabelX.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelX");
            this.radLabelY.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelY");
            this.radLabelWidth.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelWidth");
            this.radLabelHeight.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelHeight");
            this.radLabelRotationAngle.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelRotationAngle");
            this.radPageViewPageStyle.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("RadPageViewPageStyle");
            this.radLabelOpacity.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("LabelOpacity");
            this.radLabelBorderStyle.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("BorderStyle");
            this.radLabelBorderWidth.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("BorderWidth");
            this.radLabelFillColor.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("FillColor");
            this.radLabelBorderColor.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("BorderColor");
            this.radPageViewPageText.Text = LocalizationProvider<DiagramSettingsPaneLocalizationProvider>.CurrentProvider.GetLocalizedString("RadPageViewPageText");
        }

        #region Members
        /// <summary>
        /// True while the form is visible; Show and HidePopup use it to decide whether a hide is
        /// needed.
        /// </summary>
        public bool IsPopupOpen
        {
            get
            {
                return this.Visible;
            }
        }

        /// <summary>
        /// Public entry point: if the pane is already visible it is hidden first, so showing it
        /// again moves it to the new location and reloads the current selection.
        /// </summary>
        public void Show(Point location, RadDiagramElement owner)
        {
            // Without this hide, ShowPopup would call Show on a window that is already visible.
            if (this.IsPopupOpen)
            {
                this.Hide();
            }

            this.ShowPopup(location, owner);
        }

        /// <summary>
        /// Returns the form width as a double; this member hides the inherited integer Width, so
        /// code in this class that reads this.Width gets this value.
        /// </summary>
        public double Width
        {
            get
            {
                return this.Size.Width;
            }
        }

        /// <summary>
        /// Returns the form height as a double; ShowPopup uses it to center the pane vertically on
        /// the requested point.
        /// </summary>
        public double Height
        {
            get
            {
                return this.Size.Height;
            }
        }

        #endregion

        /// <summary>
        /// Binds the pane to a diagram, places it next to a point given in the diagram element's
        /// coordinates, shows it and loads the current selection into the editors.
        /// </summary>
        protected void ShowPopup(Point location, RadDiagramElement diagramElement)
        {
            // The owner form is taken from the diagram's host control only when the element is in
            // an element tree; otherwise the pane is shown without an owner.
            if (diagramElement.ElementTree != null)
            {
                this.Owner = diagramElement.ElementTree.Control.FindForm();
            }

            // The diagram must be stored before SetupControls runs, because that method returns
            // early when diagramElement is null.
            this.diagramElement = diagramElement;

            // The point is moved up by half the pane's height and 5 pixels left; for example, with
            // a height of 319 and Y = 200, Y becomes 200 - 159 = 41, since the integer division
            // gives 159.
            location.Y = location.Y - (int)this.Height / 2;
            location.X = location.X - 5;
            // A first, still element-relative location is set before Show, so the window has some
            // position when its handle is created.
            this.Location = location;
            // Icons are chosen before the form becomes visible, so the first paint already uses
            // the theme-matching cut image.
            this.SetIcons();
            this.Show();
            // After showing, the adjusted point is converted from diagram element coordinates to
            // screen coordinates, which is what Form.Location expects.
            this.Location = this.diagramElement.PointToScreen(location);
            // Overwrites the localized title with a fixed English text; SetLocalizedStrings sets
            // it again only when the provider changes.
            this.radTitleBar1.Text = "Settings Pane";
            // Editors are filled last, after the pane is visible and diagramElement is set.
            this.SetupControls();
        }

        /// <summary>
        /// Chooses the icon set by theme: dark themes get the dark images and all other themes get
        /// the standard ones; both virtual methods can be overridden.
        /// </summary>
        public virtual void SetIcons()
        {
            if (TelerikHelper.IsDarkTheme(this.ThemeName))
            {
                SetDarkIcons();
            }
            else
            {
                SetStandardIcons();
            }
        }

        /// <summary>
        /// Standard icon set; only the cut button's image differs between the two sets.
        /// </summary>
        public virtual void SetStandardIcons()
        {
            this.radButtonCut.Image = Properties.Resources.cut1;
        }

        /// <summary>
        /// Dark-theme icon set; only the cut button's image is swapped.
        /// </summary>
        public virtual void SetDarkIcons()
        {
            this.radButtonCut.Image = Properties.Resources.cutDark16;
        }

        internal void SelectedItemChanged(RadDiagramItem selectedItem)
        {

        }

        /// <summary>
        /// Reads the selection into the editors. Change handlers are detached first and attached
        /// again at the end, so filling the editors does not write values back to every selected
        /// item.
        /// </summary>
        private void SetupControls()
        {
            if (this.diagramElement == null)
            {
                return;
            }

            // The ten handlers removed here are exactly the ones added back at the end; the size
            // spin editors are not detached and are guarded by internalChange instead.
            this.radDropDownListFontFamily.SelectedIndexChanged -= this.radDropDownListFontFamily_SelectedIndexChanged;
            this.radDropDownListFontSize.SelectedIndexChanged -= this.radDropDownListFontSize_SelectedIndexChanged;
            this.radDropDownListBorderStyle.SelectedIndexChanged -= this.radDropDownListBorderStyle_SelectedIndexChanged;
            this.radTextBoxItemText.TextChanged -= this.radTextBoxItemText_TextChanged;
            this.radColorBoxForeColor.ValueChanged -= this.radColorBox1_ValueChanged;
            this.radTrackBar1.ValueChanged -= this.radTrackBar1_ValueChanged;
            this.radColorBoxFill.ValueChanged -= this.radColorBoxFill_ValueChanged;
            this.radColorBoxBorderColor.ValueChanged -= this.radColorBoxBorderColor_ValueChanged;
            this.radButtonBold.ToggleStateChanged -= this.radButtonBold_ToggleStateChanged;
            this.radButtonItalic.ToggleStateChanged -= this.radButtonItalic_ToggleStateChanged;
            // The opacity value from before loading is kept, so that the label can be updated at
            // the end only if loading changed the track bar while its handler was detached.
            float shownOpacity = this.radTrackBar1.Value;

            // The font family list is rebuilt from the installed families on every show.
            List<string> families = new List<string>();
            // If enumerating the installed families throws, the exception is dropped and the
            // drop-down keeps whatever data source it had before.
            try
            {
                foreach (FontFamily font in FontFamily.Families)
                {
                    families.Add(font.Name);
                }

                this.radDropDownListFontFamily.DataSource = families;
            }
            catch
            {
            }

            // Lets each family in the list be drawn in its own typeface; see
            // radDropDownListFontFamily_VisualListItemFormatting.
            this.radDropDownListFontFamily.VisualListItemFormatting += this.radDropDownListFontFamily_VisualListItemFormatting;
            // The family defaults to the system default font and is replaced below when a shape or
            // connection is selected.
            this.radDropDownListFontFamily.SelectedValue = Control.DefaultFont.FontFamily.Name;
            // Fixed size choices; a selected item's size is matched against these by truncating it
            // to an integer.
            this.radDropDownListFontSize.DataSource = new Int32[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };


            RadDiagramShapeBase itemToChange = null;
            // Only selected shapes are counted here; connections are read separately further down.
            int selectedItemsCount = this.diagramElement.ServiceLocator.SelectionService.SelectedShapes.Count();
            // The Arrange panel needs at least one selected shape.
            this.panelArrange.Enabled = selectedItemsCount > 0;

            // The alignment buttons need at least two shapes, since aligning a single shape has
            // nothing to align it to.
            this.radButtonAlignBottom.Enabled = this.radButtonAlignCenter.Enabled = this.radButtonAlignMiddle.Enabled = this.radButtonAlignRight.Enabled = this.radButtonAlignTop.Enabled = this.radButtonLeft.Enabled = selectedItemsCount > 1;

            if (selectedItemsCount > 0)
            {
                // Only the first selected shape fills the editors; with several shapes selected,
                // the editors show that shape's values, and any later edit is applied to all of
                // them.
                itemToChange = (RadDiagramShapeBase)this.diagramElement.ServiceLocator.SelectionService.SelectedShapes.FirstOrDefault();
            }

            if (itemToChange != null)
            {
                this.radTextBoxItemText.Text = itemToChange.Text;
                // The size is truncated to an integer so it can match an entry in the size list;
                // for example, 8.25 becomes 8. A size with no matching entry, such as 13, selects
                // nothing.
                this.radDropDownListFontSize.SelectedValue = (int)itemToChange.Font.Size;
                this.radColorBoxForeColor.Value = itemToChange.ForeColor;
                // Item opacity in the range 0 to 1 is scaled to the track bar's 0 to 100 range;
                // for example, 0.5 becomes 50.
                this.radTrackBar1.Value = (float)(itemToChange.Opacity * 100);

                // Fill and border colors are loaded only when exactly one shape is selected, so a
                // multiple selection does not show one shape's colors as if they applied to all.
                if (selectedItemsCount == 1)
                {
                    this.radColorBoxFill.Value = itemToChange.BackColor;
                    // Only a solid border brush has a single color that the color box can show;
                    // other brush types leave the editor unchanged.
                    if (itemToChange.BorderBrush is SolidBrush)
                    {
                        this.radColorBoxBorderColor.Value = ((SolidBrush)itemToChange.BorderBrush).Color;
                    }
                }

                // The size editors stay attached, so internalChange is raised while they are
                // filled to keep radSpinEditorSizeChanged from writing these values back to the
                // selection.
                this.internalChange = true;
                this.radSpinEditorRotationAngle.Value = (decimal)itemToChange.RotationAngle;
                this.radSpinEditorX.Value = (decimal)itemToChange.X;
                this.radSpinEditorY.Value = (decimal)itemToChange.Y;
                this.radSpinEditorWidth.Value = (decimal)itemToChange.Width;
                this.radSpinEditorHeight.Value = (decimal)itemToChange.Height;
                // The flag must be lowered again, or later user edits in the size editors would be
                // ignored.
                this.internalChange = false;

                // Bold is read as a bit flag from the font style; for example, Bold|Italic is 3,
                // and 3 & 1 == 1, so the Bold button is checked.
                this.radButtonBold.IsChecked = ((int)itemToChange.Font.Style & (int)FontStyle.Bold) == (int)FontStyle.Bold;
                this.radButtonItalic.IsChecked = ((int)itemToChange.Font.Style & (int)FontStyle.Italic) == (int)FontStyle.Italic;
                this.radDropDownListFontFamily.SelectedValue = itemToChange.Font.FontFamily.Name;
            }

            // When a connection is selected, it is read after the shape and its values overwrite
            // the shared text editors.
            RadDiagramConnection connectionToChange = null;
            if (diagramElement.ServiceLocator.SelectionService.SelectedConnections.Any())
            {
                connectionToChange = (RadDiagramConnection)this.diagramElement.ServiceLocator.SelectionService.SelectedConnections.FirstOrDefault();
            }

            // Connections also fill the fill and border color editors whatever the selection
            // count, unlike shapes.
            if (connectionToChange != null)
            {
                this.radTextBoxItemText.Text = connectionToChange.Text;
                this.radDropDownListFontSize.SelectedValue = (int)connectionToChange.Font.Size;
                this.radColorBoxForeColor.Value = connectionToChange.ForeColor;
                this.radTrackBar1.Value = (float)(connectionToChange.Opacity * 100);
                this.radColorBoxFill.Value = connectionToChange.BackColor;

                if (connectionToChange.BorderBrush is SolidBrush)
                {
                    this.radColorBoxBorderColor.Value = ((SolidBrush)connectionToChange.BorderBrush).Color;
                }

                this.radButtonBold.IsChecked = ((int)connectionToChange.Font.Style & (int)FontStyle.Bold) == (int)FontStyle.Bold;
                this.radButtonItalic.IsChecked = ((int)connectionToChange.Font.Style & (int)FontStyle.Italic) == (int)FontStyle.Italic;
                this.radDropDownListFontFamily.SelectedValue = connectionToChange.Font.FontFamily.Name;
            }

            // Handlers are attached again only after every value is in place, so later changes
            // come from the user.
            this.radDropDownListFontFamily.SelectedIndexChanged += this.radDropDownListFontFamily_SelectedIndexChanged;
            this.radDropDownListBorderStyle.SelectedIndexChanged += this.radDropDownListBorderStyle_SelectedIndexChanged;
            this.radDropDownListFontSize.SelectedIndexChanged += this.radDropDownListFontSize_SelectedIndexChanged;
            this.radTextBoxItemText.TextChanged += this.radTextBoxItemText_TextChanged;
            this.radColorBoxForeColor.ValueChanged += this.radColorBox1_ValueChanged;
            this.radTrackBar1.ValueChanged += this.radTrackBar1_ValueChanged;
            this.radColorBoxFill.ValueChanged += this.radColorBoxFill_ValueChanged;
            this.radColorBoxBorderColor.ValueChanged += this.radColorBoxBorderColor_ValueChanged;
            this.radButtonBold.ToggleStateChanged += this.radButtonBold_ToggleStateChanged;
            this.radButtonItalic.ToggleStateChanged += this.radButtonItalic_ToggleStateChanged;
            // Because the track bar handler that updates the opacity label was detached, the label
            // is set here by hand when the loaded opacity differs from the one shown before.
            if (this.radTrackBar1.Value != shownOpacity)
            {
                this.radLabelOpacity.Text = string.Format("Opacity {0}%", this.radTrackBar1.Value);
            }

            // The Size page is enabled based on whether connections are selected.
            this.SetupSizeEditors();
            // Copy, cut, paste and delete are enabled from the diagram's SelectedItem; if nothing
            // is selected, the buttons keep their previous state.
            this.SetupCRUDButtons(this.diagramElement.SelectedItem as RadDiagramItem);
        }

        /// <summary>
        /// Copies the text box into the Text of every selected item that is a UIElement; other
        /// items are skipped.
        /// </summary>
        private void radTextBoxItemText_TextChanged(object sender, EventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            // The loop runs over the diagram's SelectedItems, which covers both shapes and
            // connections.
            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is UIElement)
                {
                    (item as UIElement).Text = this.radTextBoxItemText.Text;
                }
            }
        }

        /// <summary>
        /// Sets a solid border brush in the chosen color on every selected FrameworkElement.
        /// </summary>
        private void radColorBoxBorderColor_ValueChanged(object sender, EventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                // Items that are not FrameworkElements have no BorderBrush here and are left
                // unchanged.
                if (item is FrameworkElement)
                {
                    // Container shapes have border drawing switched on first, so a newly chosen
                    // border color becomes visible.
                    if(item is RadDiagramContainerShape)
                    {
                        ((RadDiagramContainerShape) item).DrawBorder = true;
                    }
                    (item as FrameworkElement).BorderBrush = new SolidBrush(this.radColorBoxBorderColor.Value);
                }
            }
        }

        /// <summary>
        /// Applies the chosen fill color as BackColor to every selected VisualElement.
        /// </summary>
        private void radColorBoxFill_ValueChanged(object sender, EventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is VisualElement)
                {
                    (item as VisualElement).BackColor = this.radColorBoxFill.Value;
                }
            }
        }

        /// <summary>
        /// Applies the border width as stroke thickness to every selected RadDiagramItem,
        /// converting the spin editor's decimal value to double.
        /// </summary>
        private void radSpinEditorBorderWidth_ValueChanged(object sender, EventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is RadDiagramItem)
                {
                    // Shapes and container shapes have border drawing turned on so that a new
                    // width is visible; both checks run, so an item that matches both gets it set
                    // twice.
                    if(item is RadDiagramShape)
                    {
                        ((RadDiagramShape) item).DrawBorder = true;
                    }
                    if (item is RadDiagramContainerShape)
                    {
                        ((RadDiagramContainerShape) item).DrawBorder = true;
                    }
                    (item as RadDiagramItem).StrokeThickness = (double)this.radSpinEditorBorderWidth.Value;
                }
            }
        }

        /// <summary>
        /// Turns the chosen border style index into a dash pattern and assigns it to every selected
        /// RadDiagramItem.
        /// </summary>
        private void radDropDownListBorderStyle_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            // Nothing is selected while the list is being cleared or rebound, so the change is
            // ignored.
            if (this.radDropDownListBorderStyle.SelectedItem == null)
            {
                return;
            }

            // The same pattern is built for each item, so no items share one DoubleCollection
            // instance.
            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is RadDiagramItem)
                {
                    // Starts as an empty collection, which is what an item gets if the index
                    // matches none of the cases below.
                    var newDash = new DoubleCollection();
                    // Index 0 to 7 matches the eight list items added in InitializeComponent, in
                    // order; each pair is a dash length followed by a gap length.
                    switch (this.radDropDownListBorderStyle.SelectedIndex)
                    {
                        case 0:
                            newDash = new DoubleCollection(new List<float> { 1f, 1f });
                            break;
                        case 1:
                            newDash = new DoubleCollection(new List<float> { 2f, 1f });
                            break;
                        case 2:
                            newDash = new DoubleCollection(new List<float> { 4f, 3f });
                            break;
                        case 3:
                            newDash = new DoubleCollection(new List<float> { 5f, 4f });
                            break;
                        case 4:
                            newDash = new DoubleCollection(new List<float> { 1f, 3f });
                            break;
                        case 5:
                            newDash = new DoubleCollection(new List<float> { 3f, 1f });
                            break;
                        case 6:
                            newDash = new DoubleCollection(new List<float> { 6f, 2f });
                            break;
                        case 7:
                            // A 100-unit dash with a 0.001 gap draws as an unbroken line.
                            newDash = new DoubleCollection(new List<float> { 100f, 0.001f });
                            break;
                    }

                    (item as RadDiagramItem).StrokeDashArray = newDash;
                }
            }
        }

        /// <summary>
        /// Rebuilds the font of every selected item from the chosen family, the chosen size and the
        /// bold and italic toggles.
        /// </summary>
        private void radDropDownListFontSize_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            // Ignores the change while no size is selected, for example while the data source is
            // being replaced.
            if (this.radDropDownListFontSize.SelectedItem == null)
            {
                return;
            }

            // The family and style are worked out again for each item, but they depend only on the
            // editors, so every item ends up with the same font.
            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                // A new FontFamily is created from the family drop-down's selected text.
                var ff = new FontFamily(this.radDropDownListFontFamily.SelectedItem.Text);
                // Combines the two toggles into a FontStyle; for example, both checked gives
                // Bold|Italic, both unchecked gives Regular.
                var fs = (this.radButtonBold.IsChecked ? FontStyle.Bold : FontStyle.Regular) | (this.radButtonItalic.IsChecked ? FontStyle.Italic : FontStyle.Regular);
                // Some families cannot draw the requested style, so the code falls back to a style
                // the family supports.
                if (!ff.IsStyleAvailable(fs))
                {
                    // Enum.GetValues returns Regular, Bold, Italic, Underline, Strikeout in
                    // ascending value order, so the first supported style in that order is used.
                    foreach (FontStyle fontStyle in Enum.GetValues(typeof(FontStyle)))
                    {
                        if (ff.IsStyleAvailable(fontStyle))
                        {
                            fs = fontStyle;
                            break;
                        }
                    }
                }

                (item as VisualElement).Font = new Font(ff, int.Parse(this.radDropDownListFontSize.SelectedItem.Text), fs);
            }
        }

        /// <summary>
        /// Same font rebuild as the size handler, run when the family changes; unlike that handler,
        /// it skips items that are not VisualElements.
        /// </summary>
        private void radDropDownListFontFamily_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            if (this.radDropDownListFontFamily.SelectedItem == null)
            {
                return;
            }

            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is VisualElement)
                {
                    // The size is parsed from the size item's text, for example "12"; the value is
                    // a whole number because the list holds only integers.
                    var ff = new FontFamily(this.radDropDownListFontFamily.SelectedItem.Text);
                    var fs = (this.radButtonBold.IsChecked ? FontStyle.Bold : FontStyle.Regular) | (this.radButtonItalic.IsChecked ? FontStyle.Italic : FontStyle.Regular);
                    if (!ff.IsStyleAvailable(fs))
                    {
                        foreach (FontStyle fontStyle in Enum.GetValues(typeof(FontStyle)))
                        {
                            if (ff.IsStyleAvailable(fontStyle))
                            {
                                fs = fontStyle;
                                break;
                            }
                        }
                    }

                    (item as VisualElement).Font = new Font(ff, int.Parse(this.radDropDownListFontSize.SelectedItem.Text), fs);
                }
            }

        }

        /// <summary>
        /// Loads a bitmap resource named "Line" plus the number; for example, 3 gives "Line3".
        /// ResourceManager.GetObject returns null when no such resource exists.
        /// </summary>
        private Bitmap GetLineNumber(int number)
        {
            // Looked up by name at run time, so the resource names must follow the "Line" plus
            // number pattern.
            var rm = Properties.Resources.ResourceManager;
            // Properties.Resources.Culture chooses which localized resource set is searched.
            var result = rm.GetObject(string.Format("Line{0}", number), Properties.Resources.Culture);
            return (Bitmap)result;
        }
        /// <summary>
        /// Draws border style items as images without text, taking the image from the "Line"
        /// resource that matches the item's position.
        /// </summary>
        private void radDropDownListBorderStyle_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            // The handler detaches itself while it changes the item, since setting Image can start
            // another formatting pass that would call it again.
            this.radDropDownListBorderStyle.VisualListItemFormatting -= this.radDropDownListBorderStyle_VisualListItemFormatting;
            args.VisualItem.DrawText = false;
            var dataItem = args.VisualItem.Data;
            // Indices start at zero but the resource names start at one; for example, index 0
            // loads "Line1". The image is stored on both the visual item and its data item.
            args.VisualItem.Image = dataItem.Image = this.GetLineNumber(args.VisualItem.Data.Index + 1);
            // The handler is attached again so later repaints are still formatted.
            this.radDropDownListBorderStyle.VisualListItemFormatting += this.radDropDownListBorderStyle_VisualListItemFormatting;
        }

        /// <summary>
        /// Shows each font family in its own typeface, so the user can preview a family before
        /// picking it.
        /// </summary>
        private void radDropDownListFontFamily_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            if (string.IsNullOrEmpty(args.VisualItem.Text))
            {
                return;
            }

            // A Font is built only the first time a family is formatted; later repaints reuse the
            // cached one.
            if (!this.fonts.ContainsKey(args.VisualItem.Text))
            {
                var ff = new FontFamily(args.VisualItem.Text);
                var fs = FontStyle.Regular;
                // Regular is tried first; families without it, such as some symbol fonts, fall
                // back to the first style they do support.
                foreach (FontStyle fontStyle in Enum.GetValues(typeof(FontStyle)))
                {
                    if (ff.IsStyleAvailable(fontStyle))
                    {
                        fs = fontStyle;
                        break;
                    }
                }

                // The preview keeps the list item's current point size, so only the typeface
                // changes.
                this.fonts.Add(args.VisualItem.Text, new Font(ff, args.VisualItem.Font.Size, fs));
            }

            // The cached Font object is shared by every visual item that shows this family.
            args.VisualItem.Font = this.fonts[args.VisualItem.Text];
            args.VisualItem.TextAlignment = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Hides the pane only if it is visible, so calling it more than once is harmless.
        /// </summary>
        protected void HidePopup()
        {
            if (this.IsPopupOpen)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Sets the whole window's opacity, where 1 is fully opaque and 0 is invisible; this is
        /// separate from the opacity of diagram items.
        /// </summary>
        public void SetOpacity(double opacity)
        {
            this.Opacity = opacity;
        }

        /// <summary>
        /// Clicks on the pane would normally activate it and move focus away from the diagram;
        /// answering WM_MOUSEACTIVATE with MA_NOACTIVATE prevents that.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // The reply is set and base processing is skipped, so activation does not happen,
                // but the click itself is still delivered.
                m.Result = (IntPtr)MA_NOACTIVATE;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Handler for the hidden close button; it hides the pane the same way as the title bar
        /// close button.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.HidePopup();
        }

        /// <summary>
        /// Adds or removes only the Bold bit on each selected item's own font, so its family, size
        /// and other style bits are kept.
        /// </summary>
        private void radButtonBold_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is VisualElement)
                {
                    // new Font(Font, FontStyle) copies family and size from the current font; for
                    // example, Bold|Italic with Bold cleared becomes Italic.
                    var currentFont = (item as VisualElement).Font;
                    (item as VisualElement).Font = new Font(currentFont, this.radButtonBold.IsChecked ? currentFont.Style | FontStyle.Bold : currentFont.Style & ~FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Same as the bold handler, for the Italic bit.
        /// </summary>
        private void radButtonItalic_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is VisualElement)
                {
                    var currentFont = (item as VisualElement).Font;
                    (item as VisualElement).Font = new Font(currentFont, this.radButtonItalic.IsChecked ? currentFont.Style | FontStyle.Italic : currentFont.Style & ~FontStyle.Italic);
                }
            }
        }

        /// <summary>
        /// Updates the opacity label and sets the opacity of every selected VisualElement to the
        /// track bar value divided by 100.
        /// </summary>
        private void radTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            // The label shows the raw track bar value; for example, 75 is shown as "Opacity 75%"
            // and gives an item opacity of 0.75.
            this.radLabelOpacity.Text = string.Format("Opacity {0}%", this.radTrackBar1.Value);

            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is VisualElement)
                {
                    (item as VisualElement).Opacity = this.radTrackBar1.Value / 100;
                }
            }
        }

        /// <summary>
        /// Works with buttonArrange as a pair where exactly one is on: a user can't switch this
        /// toggle off directly, and switching it on turns Arrange off and shows the clipboard
        /// panel.
        /// </summary>
        private void buttonGeneral_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            // Turning Off is allowed only when internalChange is set, which happens only while the
            // other toggle's handler is switching this one off.
            if (args.NewValue == Enumerations.ToggleState.Off && !this.internalChange)
            {
                args.Cancel = true;
                return;
            }

            // Raised so the Off change made on the other toggle gets past that toggle's own cancel
            // check.
            this.internalChange = true;

            // Switching Arrange off raises its ToggleStateChanging, which passes its check because
            // internalChange is true.
            this.buttonArrange.ToggleState = Enumerations.ToggleState.Off;
            this.panelCopyCutPaste.Visible = true;
            this.panelArrange.Visible = false;
            this.internalChange = false;

            // Repaints the form and its children so the swapped panels and toggle states show at
            // once.
            this.Invalidate(true);
        }

        /// <summary>
        /// Mirror of the General toggle handler: it shows the Arrange panel, hides the clipboard
        /// panel and switches General off.
        /// </summary>
        private void buttonArrange_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            if (args.NewValue == Enumerations.ToggleState.Off && !this.internalChange)
            {
                args.Cancel = true;
                return;
            }

            this.internalChange = true;

            this.buttonGeneral.ToggleState = Enumerations.ToggleState.Off;
            this.panelCopyCutPaste.Visible = false;
            this.panelArrange.Visible = true;

            this.internalChange = false;

            this.Invalidate(true);
        }

        /// <summary>
        /// Position, size and rotation apply to shapes only, so the Size page is disabled whenever
        /// any connection is selected.
        /// </summary>
        private void SetupSizeEditors()
        {
            this.radPageViewPageSize.Enabled = !this.diagramElement.ServiceLocator.SelectionService.SelectedConnections.Any();
        }

        /// <summary>
        /// Enables each clipboard button and its label from the matching Allow flag on the given
        /// item.
        /// </summary>
        private void SetupCRUDButtons(RadDiagramItem item)
        {
            // With a null item the buttons keep whatever state they had before.
            if (item != null)
            {
                this.radLabelCopy.Enabled = this.radButtonCopy.Enabled = item.AllowCopy;
                this.radLabelPaste.Enabled = this.radButtonPaste.Enabled = item.AllowPaste;
                this.radLabelDelete.Enabled = this.radButtonDelete.Enabled = item.AllowDelete;
                this.radLabelCut.Enabled = this.radButtonCut.Enabled = item.AllowCut;
            }
        }

        /// <summary>
        /// Shared handler for all five size editors: each change writes all five editor values to
        /// every selected shape, not just the value that changed.
        /// </summary>
        private void radSpinEditorSizeChanged(object sender, EventArgs e)
        {
            // Returns while SetupControls is loading values, so loading one editor does not push
            // the other editors' half-loaded values onto the shapes.
            if (this.diagramElement == null || this.internalChange)
            {
                return;
            }

            // Only items that are IShape are changed; connections and other items are skipped.
            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is IShape)
                {
                    var shape = (IShape)item;
                    // Rotation is set through IShape, and position and size through
                    // RadDiagramItem.
                    shape.RotationAngle = (double)this.radSpinEditorRotationAngle.Value;
                    (shape as RadDiagramItem).X = (double)this.radSpinEditorX.Value;
                    (shape as RadDiagramItem).Y = (double)this.radSpinEditorY.Value;
                    (shape as RadDiagramItem).Width = (double)this.radSpinEditorWidth.Value;
                    (shape as RadDiagramItem).Height = (double)this.radSpinEditorHeight.Value;
                }
            }
        }

        /// <summary>
        /// Shared click handler for all six alignment buttons. The Alignment value is parsed from
        /// the clicked button's Text, so those texts ("Top", "Bottom", "Right", "Middle", "Left",
        /// "Center") must stay equal to the enum member names.
        /// </summary>
        private void radButtonAlignCenter_Click(object sender, EventArgs e)
        {
            var button = (RadButton)sender;
            Alignment alignment = Alignment.Top;

            // Enum.TryParse sets the out value to the enum default when the text does not parse.
            Enum.TryParse<Alignment>(button.Text, out alignment);

            // Aligns the selected shapes; connections are not passed in.
            this.diagramElement.Align(alignment, this.diagramElement.ServiceLocator.SelectionService.SelectedShapes);
        }

        /// <summary>
        /// Applies the chosen text color as ForeColor to every selected VisualElement.
        /// </summary>
        private void radColorBox1_ValueChanged(object sender, EventArgs e)
        {
            if (this.diagramElement == null)
            {
                return;
            }

            foreach (IDiagramItem item in this.diagramElement.SelectedItems)
            {
                if (item is VisualElement)
                {
                    (item as VisualElement).ForeColor = this.radColorBoxForeColor.Value;
                }
            }
        }

        /// <summary>
        /// Click handler for the Back button: sends all selected items to the back of the z-order.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            this.diagramElement.Controller.SendToBack(this.diagramElement.ServiceLocator.SelectionService.SelectedItems, true);
        }

        /// <summary>
        /// Moves the selected items one step back in the z-order.
        /// </summary>
        private void radButtonBackward_Click(object sender, EventArgs e)
        {
            this.diagramElement.Controller.SendBackward(this.diagramElement.ServiceLocator.SelectionService.SelectedItems, true);
        }

        /// <summary>
        /// Moves the selected items one step forward in the z-order.
        /// </summary>
        private void radButtonForward_Click(object sender, EventArgs e)
        {
            this.diagramElement.Controller.BringForward(this.diagramElement.ServiceLocator.SelectionService.SelectedItems, true);
        }

        /// <summary>
        /// Brings the selected items to the front of the z-order.
        /// </summary>
        private void radButtonFront_Click(object sender, EventArgs e)
        {
            this.diagramElement.Controller.BringToFront(this.diagramElement.ServiceLocator.SelectionService.SelectedItems, true);
        }
        /// <summary>
        /// Copies the diagram's current selection.
        /// </summary>
        private void radButtonCopy_Click(object sender, EventArgs e)
        {
            this.diagramElement.Copy();
        }

        /// <summary>
        /// Pastes into the diagram; the pane stays open.
        /// </summary>
        private void radButtonPaste_Click(object sender, EventArgs e)
        {
            this.diagramElement.Paste();
        }

        /// <summary>
        /// Cuts the diagram's current selection.
        /// </summary>
        private void radButtonCut_Click(object sender, EventArgs e)
        {
            this.diagramElement.Cut();
        }

        /// <summary>
        /// Deletes the selection and then hides the pane, since the items the editors were showing
        /// no longer exist.
        /// </summary>
        private void radButtonDelete_Click(object sender, EventArgs e)
        {
            this.diagramElement.Delete();
            this.HidePopup();
        }

        /// <summary>
        /// Returns the pane's title bar.
        /// </summary>
        public RadTitleBar TileBar
        {
            get
            {
                return this.radTitleBar1;
            }
        }
        public RadButton RadButtonAlignMiddle
        {
            get
            {
                return this.radButtonAlignMiddle;
            }
        }
        public RadButton RadButtonAlignBottom
        {
            get
            {
                return this.radButtonAlignBottom;
            }
        }
        public RadButton RadButtonAlignTop
        {
            get
            {
                return this.radButtonAlignTop;
            }
        }

        public RadButton RadButtonLeft
        {
            get
            {
                return this.radButtonLeft;
            }
        }

        public RadButton RadButtonAlignRight
        {
            get
            {
                return this.radButtonAlignRight;
            }
        }

        public RadButton RadButtonAlignCenter
        {
            get
            {
                return this.radButtonAlignCenter;
            }
        }

        public RadButton RadButtonBackward
        {
            get
            {
                return this.radButtonBackward;
            }
        }

        public RadButton RadButtonForward
        {
            get
            {
                return this.radButtonForward;
            }
        }

        public RadButton RadButtonBack
        {
            get
            {
                return this.radButtonBack;
            }
        }

        public RadButton RadButtonFront
        {
            get
            {
                return this.radButtonFront;
            }
        }

        /// <summary>
        /// Exposes the Arrange panel, which the Material layout in OnShown also moves.
        /// </summary>
        public RadPanel PanelArrange
        {
            get
            {
                return panelArrange;
            }
        }
        
        public RadToggleButton ButtonGeneral
        {
            get
            {
                return this.buttonGeneral;
            }
        }
        
        public RadToggleButton ButtonArrange
        {
            get
            {
                return this.buttonArrange;
            }
        } 

        /// <summary>
        /// Exposes the clipboard panel, which the Material layout in OnShown moves and makes
        /// taller.
        /// </summary>
        public RadPanel PanelCopyCutPaste
        {
            get
            {
                return this.panelCopyCutPaste;
            }
        }

        /// <summary>
        /// Exposes the opacity track bar, whose range is 0 to 100.
        /// </summary>
        public RadTrackBar RadTrackBar1
        {
            get
            {
                return this.radTrackBar1;
            }
        }

        public RadButton RadButtonDelete
        {
            get
            {
                return this.radButtonDelete;
            }
        } 
        
        public RadButton RadButtonCopy
        {
            get
            {
                return this.radButtonCopy;
            }
        }
        
        public RadButton RadButtonCut
        {
            get
            {
                return this.radButtonCut;
            }
        } 
        
        public RadButton RadButtonPaste
        {
            get
            {
                return this.radButtonPaste;
            }
        }
        
        /// <summary>
        /// Exposes the rotation editor, whose range is set to 0 to 360 in the constructor.
        /// </summary>
        public RadSpinEditor RadSpinEditorRotationAngle
        {
            get
            {
                return this.radSpinEditorRotationAngle;
            }
        }

        public RadSpinEditor RadSpinEditorY
        {
            get
            {
                return this.radSpinEditorY;
            }
        } 
        
        public RadSpinEditor RadSpinEditorX
        {
            get
            {
                return this.radSpinEditorX;
            }
        } 
        
        public RadSpinEditor RadSpinEditorHeight
        {
            get
            {
                return this.radSpinEditorHeight;
            }
        } 
        
        public RadSpinEditor RadSpinEditorWidth
        {
            get
            {
                return this.radSpinEditorWidth;
            }
        }
        
        public RadColorBox RadColorBoxForeColor
        {
            get
            {
                return this.radColorBoxForeColor;
            }
        } 
        
        public RadColorBox RadColorBoxBorderColor
        {
            get
            {
                return this.radColorBoxBorderColor;
            }
        }
        
        public RadColorBox RadColorBoxFill
        {
            get
            {
                return this.radColorBoxFill;
            }
        } 

        public RadSpinEditor RadSpinEditorBorderWidth
        {
            get { return this.radSpinEditorBorderWidth; }
        }

        public RadDropDownList RadDropDownListBorderStyle
        {
            get
            {
                return this.radDropDownListBorderStyle;
            }
        }

        public RadDropDownList RadDropDownListFontSize
        {
            get { return this.radDropDownListFontSize; }
        }

        public RadToggleButton RadButtonBold
        {
            get { return this.radButtonBold; }
        }

        public RadToggleButton RadButtonItalic
        {
            get { return this.radButtonItalic; }
        }
        public RadDropDownList RadDropDownListFontFamily
        {
            get { return this.radDropDownListFontFamily; }
        }

        public RadTextBox RadTextBoxItemText
        {
            get { return this.radTextBoxItemText; }
        }

        public RadButton CloseButton
        {
            get
            {
                return this.closeButton;
            }
        }

        public RadPageViewPage RadPageViewPageText
        {
            get
            {
                return this.radPageViewPageText;
            }
        }

        public RadPageViewPage RadPageViewPageStyle
        {
            get
            {
                return this.radPageViewPageStyle;
            }
        }

        public RadPageViewPage RadPageViewPageSize
        {
            get
            {
                return this.radPageViewPageSize;
            }
        }

        public RadPageViewPage RadPageViewPageHome
        {
            get
            {
                return this.radPageViewPageHome;
            }
        }

        public RadPageView RadPageView
        {
            get
            {
                return this.radPageView;
            }
        }
        public RadPanel RadPanelDelimiter3
        {
            get
            {
                return this.radPanelDelimiter3;
            }
        } 
        public RadPanel RadPanelDelimiter2
        {
            get
            {
                return this.radPanelDelimiter2;
            }
        } 
        /// <summary>
        /// Returns the same label as RadLabelBottom.
        /// </summary>
        public RadLabel RadLabelBottom1
        {
            get
            {
                return this.radLabelBottom;
            }
        }
        public RadLabel RadLabelBottom
        {
            get
            {
                return this.radLabelBottom;
            }
        } 
        public RadLabel RadLabelTop
        {
            get
            {
                return this.radLabelTop;
            }
        }
        
        public RadLabel RadLabelLeft
        {
            get
            {
                return this.radLabelLeft;
            }
        } 
        
        public RadLabel RadLabelRight
        {
            get
            {
                return this.radLabelRight;
            }
        }
        public RadPanel RadPanelDelimiter
        {
            get
            {
                return this.radPanelDelimiter;
            }
        }

        public RadLabel RadLabelBack
        {
            get
            {
                return this.radLabelBack;
            }
        } 
        
        public RadLabel RadLabelFront
        {
            get
            {
                return this.radLabelFront;
            }
        }

        public RadLabel RadLabelCut
        {
            get
            {
                return this.radLabelCut;
            }
        } 
        
        public RadLabel RadLabelDelete
        {
            get
            {
                return this.radLabelDelete;
            }
        } 
        
        public RadLabel RadLabelFillColor
        {
            get
            {
                return this.radLabelFillColor;
            }
        }
        
        public RadLabel RadLabelBorderColor
        {
            get
            {
                return this.radLabelBorderColor;
            }
        } 
        
        public RadLabel RadLabelBorderStyle
        {
            get
            {
                return this.radLabelBorderStyle;
            }
        }
        
        public RadLabel RadLabelBorderWidth
        {
            get
            {
                return this.radLabelBorderWidth;
            }
        }
        
        public RadLabel RadLabelOpacity
        {
            get
            {
                return this.radLabelOpacity;
            }
        }

        public RadLabel RadLabelWidth
        {
            get
            {
                return this.radLabelWidth;
            }
        } 
        
        public RadLabel RadLabelHeight
        {
            get
            {
                return this.radLabelHeight;
            }
        } 
        
        public RadLabel RadLabelX
        {
            get
            {
                return this.radLabelX;
            }
        } 
        
        public RadLabel RadLabelY
        {
            get
            {
                return this.radLabelY;
            }
        }
        
        public RadLabel RadLabelRotationAngle
        {
            get
            {
                return this.radLabelRotationAngle;
            }
        }

        public RadLabel RadLabelCenter
        {
            get
            {
                return this.radLabelCenter;
            }
        }
        
        public RadLabel RadLabelBackward
        {
            get
            {
                return this.radLabelBackward;
            }
        }
        
        public RadLabel RadLabelMiddle
        {
            get
            {
                return this.radLabelMiddle;
            }
        }
        
        public RadLabel RadLabelForward
        {
            get
            {
                return this.radLabelForward;
            }
        }
        
        public RadLabel RadLabelCopy
        {
            get
            {
                return this.radLabelCopy;
            }
        } 

        #region Designer

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: four tabs (Home with two panels switched by the General and
        /// Arrange toggles, Size, Style and Text), the title bar and the hidden close button. Each
        /// control's BeginInit or SuspendLayout is matched by EndInit or ResumeLayout at the end,
        /// so layout is done once. General starts on and the Arrange panel starts hidden, the
        /// border style list gets eight items whose order matches the dash pattern switch, and the
        /// opacity track bar runs from 0 to 100 starting at 100.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadDiagramSettingsPane));
            this.radPageView = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPageHome = new Telerik.WinControls.UI.RadPageViewPage();
            this.buttonArrange = new Telerik.WinControls.UI.RadToggleButton();
            this.buttonGeneral = new Telerik.WinControls.UI.RadToggleButton();
            this.panelCopyCutPaste = new Telerik.WinControls.UI.RadPanel();
            this.radButtonDelete = new Telerik.WinControls.UI.RadButton();
            this.radLabelDelete = new Telerik.WinControls.UI.RadLabel();
            this.radButtonCopy = new Telerik.WinControls.UI.RadButton();
            this.radLabelCut = new Telerik.WinControls.UI.RadLabel();
            this.radButtonCut = new Telerik.WinControls.UI.RadButton();
            this.radLabelPaste = new Telerik.WinControls.UI.RadLabel();
            this.radButtonPaste = new Telerik.WinControls.UI.RadButton();
            this.radLabelCopy = new Telerik.WinControls.UI.RadLabel();
            this.panelArrange = new Telerik.WinControls.UI.RadPanel();
            this.radPanelDelimiter = new Telerik.WinControls.UI.RadPanel();
            this.radButtonFront = new Telerik.WinControls.UI.RadButton();
            this.radLabelFront = new Telerik.WinControls.UI.RadLabel();
            this.radButtonAlignTop = new Telerik.WinControls.UI.RadButton();
            this.radButtonAlignBottom = new Telerik.WinControls.UI.RadButton();
            this.radButtonAlignRight = new Telerik.WinControls.UI.RadButton();
            this.radButtonAlignMiddle = new Telerik.WinControls.UI.RadButton();
            this.radButtonLeft = new Telerik.WinControls.UI.RadButton();
            this.radButtonAlignCenter = new Telerik.WinControls.UI.RadButton();
            this.radButtonBack = new Telerik.WinControls.UI.RadButton();
            this.radLabelTop = new Telerik.WinControls.UI.RadLabel();
            this.radLabelForward = new Telerik.WinControls.UI.RadLabel();
            this.radLabelRight = new Telerik.WinControls.UI.RadLabel();
            this.radLabelBottom = new Telerik.WinControls.UI.RadLabel();
            this.radButtonForward = new Telerik.WinControls.UI.RadButton();
            this.radLabelLeft = new Telerik.WinControls.UI.RadLabel();
            this.radLabelMiddle = new Telerik.WinControls.UI.RadLabel();
            this.radLabelBackward = new Telerik.WinControls.UI.RadLabel();
            this.radLabelCenter = new Telerik.WinControls.UI.RadLabel();
            this.radButtonBackward = new Telerik.WinControls.UI.RadButton();
            this.radLabelBack = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewPageSize = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanelDelimiter2 = new Telerik.WinControls.UI.RadPanel();
            this.radPanelDelimiter3 = new Telerik.WinControls.UI.RadPanel();
            this.radLabelRotationAngle = new Telerik.WinControls.UI.RadLabel();
            this.radLabelY = new Telerik.WinControls.UI.RadLabel();
            this.radLabelX = new Telerik.WinControls.UI.RadLabel();
            this.radLabelHeight = new Telerik.WinControls.UI.RadLabel();
            this.radLabelWidth = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditorWidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEditorHeight = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEditorX = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEditorY = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEditorRotationAngle = new Telerik.WinControls.UI.RadSpinEditor();
            this.radPageViewPageStyle = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabelOpacity = new Telerik.WinControls.UI.RadLabel();
            this.radTrackBar1 = new Telerik.WinControls.UI.RadTrackBar();
            this.radLabelBorderStyle = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListBorderStyle = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelBorderWidth = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditorBorderWidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelFillColor = new Telerik.WinControls.UI.RadLabel();
            this.radLabelBorderColor = new Telerik.WinControls.UI.RadLabel();
            this.radColorBoxFill = new Telerik.WinControls.UI.RadColorBox();
            this.radColorBoxBorderColor = new Telerik.WinControls.UI.RadColorBox();
            this.radPageViewPageText = new Telerik.WinControls.UI.RadPageViewPage();
            this.radButtonItalic = new Telerik.WinControls.UI.RadToggleButton();
            this.radButtonBold = new Telerik.WinControls.UI.RadToggleButton();
            this.radColorBoxForeColor = new Telerik.WinControls.UI.RadColorBox();
            this.radDropDownListFontSize = new Telerik.WinControls.UI.RadDropDownList();
            this.radTextBoxItemText = new Telerik.WinControls.UI.RadTextBox();
            this.radDropDownListFontFamily = new Telerik.WinControls.UI.RadDropDownList();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radTitleBar1 = new Telerik.WinControls.UI.RadTitleBar();
            this.closeButton = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView)).BeginInit();
            this.radPageView.SuspendLayout();
            this.radPageViewPageHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonArrange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCopyCutPaste)).BeginInit();
            this.panelCopyCutPaste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelArrange)).BeginInit();
            this.panelArrange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBackward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBackward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBack)).BeginInit();
            this.radPageViewPageSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelDelimiter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelDelimiter3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRotationAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorRotationAngle)).BeginInit();
            this.radPageViewPageStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBorderStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListBorderStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFillColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBorderColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radColorBoxFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radColorBoxBorderColor)).BeginInit();
            this.radPageViewPageText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radColorBoxForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxItemText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontFamily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTitleBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.SuspendLayout();
            // 
            // radPageView
            // 
            this.radPageView.Controls.Add(this.radPageViewPageHome);
            this.radPageView.Controls.Add(this.radPageViewPageSize);
            this.radPageView.Controls.Add(this.radPageViewPageStyle);
            this.radPageView.Controls.Add(this.radPageViewPageText);
            this.radPageView.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            this.radPageView.Location = new System.Drawing.Point(3, 28);
            this.radPageView.Name = "radPageView";
            this.radPageView.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radPageView.SelectedPage = this.radPageViewPageHome;
            this.radPageView.Size = new System.Drawing.Size(273, 287);
            this.radPageView.TabIndex = 0;
            this.radPageView.Text = "radPageView";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).ItemAlignment = Telerik.WinControls.UI.StripViewItemAlignment.Near;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Top;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).ShowItemCloseButton = false;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).ItemSpacing = 0;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            // 
            // radPageViewPageHome
            // 
            this.radPageViewPageHome.Controls.Add(this.buttonArrange);
            this.radPageViewPageHome.Controls.Add(this.buttonGeneral);
            this.radPageViewPageHome.Controls.Add(this.panelCopyCutPaste);
            this.radPageViewPageHome.Controls.Add(this.panelArrange);
            this.radPageViewPageHome.ItemSize = new System.Drawing.SizeF(47F, 28F);
            this.radPageViewPageHome.Location = new System.Drawing.Point(5, 34);
            this.radPageViewPageHome.Name = "radPageViewPageHome";
            this.radPageViewPageHome.Size = new System.Drawing.Size(263, 248);
            this.radPageViewPageHome.Text = "Home";
            // 
            // buttonArrange
            // 
            this.buttonArrange.Location = new System.Drawing.Point(133, 2);
            this.buttonArrange.Name = "buttonArrange";
            this.buttonArrange.Size = new System.Drawing.Size(126, 24);
            this.buttonArrange.TabIndex = 5;
            this.buttonArrange.Text = "Arrange";
            this.buttonArrange.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.buttonArrange_ToggleStateChanging);
            // 
            // buttonGeneral
            // 
            this.buttonGeneral.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonGeneral.Location = new System.Drawing.Point(3, 2);
            this.buttonGeneral.Name = "buttonGeneral";
            this.buttonGeneral.Size = new System.Drawing.Size(125, 24);
            this.buttonGeneral.TabIndex = 5;
            this.buttonGeneral.Text = "General";
            this.buttonGeneral.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.buttonGeneral.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.buttonGeneral_ToggleStateChanging);
            // 
            // panelCopyCutPaste
            // 
            this.panelCopyCutPaste.Controls.Add(this.radButtonDelete);
            this.panelCopyCutPaste.Controls.Add(this.radLabelDelete);
            this.panelCopyCutPaste.Controls.Add(this.radButtonCopy);
            this.panelCopyCutPaste.Controls.Add(this.radLabelCut);
            this.panelCopyCutPaste.Controls.Add(this.radButtonCut);
            this.panelCopyCutPaste.Controls.Add(this.radLabelPaste);
            this.panelCopyCutPaste.Controls.Add(this.radButtonPaste);
            this.panelCopyCutPaste.Controls.Add(this.radLabelCopy);
            this.panelCopyCutPaste.Location = new System.Drawing.Point(3, 31);
            this.panelCopyCutPaste.Name = "panelCopyCutPaste";
            this.panelCopyCutPaste.Size = new System.Drawing.Size(257, 84);
            this.panelCopyCutPaste.TabIndex = 4;
            // 
            // radButtonDelete
            // 
            this.radButtonDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonDelete.Image = global::Telerik.WinControls.UI.Properties.Resources.delete;
            this.radButtonDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonDelete.Location = new System.Drawing.Point(199, 12);
            this.radButtonDelete.MaximumSize = new System.Drawing.Size(48, 41);
            this.radButtonDelete.Name = "radButtonDelete";
            // 
            // 
            // 
            this.radButtonDelete.RootElement.MaxSize = new System.Drawing.Size(48, 41);
            this.radButtonDelete.Size = new System.Drawing.Size(48, 41);
            this.radButtonDelete.TabIndex = 2;
            this.radButtonDelete.Text = "Delete";
            this.radButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonDelete.Click += new System.EventHandler(this.radButtonDelete_Click);
            // 
            // radLabelDelete
            // 
            this.radLabelDelete.Location = new System.Drawing.Point(198, 60);
            this.radLabelDelete.Name = "radLabelDelete";
            this.radLabelDelete.Size = new System.Drawing.Size(38, 18);
            this.radLabelDelete.TabIndex = 3;
            this.radLabelDelete.Text = "Delete";
            // 
            // radButtonCopy
            // 
            this.radButtonCopy.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonCopy.Image = global::Telerik.WinControls.UI.Properties.Resources.copy;
            this.radButtonCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonCopy.Location = new System.Drawing.Point(10, 12);
            this.radButtonCopy.MaximumSize = new System.Drawing.Size(48, 41);
            this.radButtonCopy.Name = "radButtonCopy";
            // 
            // 
            // 
            this.radButtonCopy.RootElement.MaxSize = new System.Drawing.Size(48, 41);
            this.radButtonCopy.Size = new System.Drawing.Size(48, 41);
            this.radButtonCopy.TabIndex = 0;
            this.radButtonCopy.Text = "Copy";
            this.radButtonCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonCopy.Click += new System.EventHandler(this.radButtonCopy_Click);
            // 
            // radLabelCut
            // 
            this.radLabelCut.Location = new System.Drawing.Point(142, 60);
            this.radLabelCut.Name = "radLabelCut";
            this.radLabelCut.Size = new System.Drawing.Size(23, 18);
            this.radLabelCut.TabIndex = 3;
            this.radLabelCut.Text = "Cut";
            // 
            // radButtonCut
            // 
            this.radButtonCut.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonCut.Image = global::Telerik.WinControls.UI.Properties.Resources.cut1;
            this.radButtonCut.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonCut.Location = new System.Drawing.Point(136, 12);
            this.radButtonCut.MaximumSize = new System.Drawing.Size(48, 41);
            this.radButtonCut.Name = "radButtonCut";
            // 
            // 
            // 
            this.radButtonCut.RootElement.MaxSize = new System.Drawing.Size(48, 41);
            this.radButtonCut.Size = new System.Drawing.Size(48, 41);
            this.radButtonCut.TabIndex = 1;
            this.radButtonCut.Text = "Cut";
            this.radButtonCut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonCut.Click += new System.EventHandler(this.radButtonCut_Click);
            // 
            // radLabelPaste
            // 
            this.radLabelPaste.Location = new System.Drawing.Point(76, 60);
            this.radLabelPaste.Name = "radLabelPaste";
            this.radLabelPaste.Size = new System.Drawing.Size(33, 18);
            this.radLabelPaste.TabIndex = 3;
            this.radLabelPaste.Text = "Paste";
            // 
            // radButtonPaste
            // 
            this.radButtonPaste.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonPaste.Image = global::Telerik.WinControls.UI.Properties.Resources.paste;
            this.radButtonPaste.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonPaste.Location = new System.Drawing.Point(73, 12);
            this.radButtonPaste.MaximumSize = new System.Drawing.Size(48, 41);
            this.radButtonPaste.Name = "radButtonPaste";
            // 
            // 
            // 
            this.radButtonPaste.RootElement.MaxSize = new System.Drawing.Size(48, 41);
            this.radButtonPaste.Size = new System.Drawing.Size(48, 41);
            this.radButtonPaste.TabIndex = 1;
            this.radButtonPaste.Text = "Paste";
            this.radButtonPaste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonPaste.Click += new System.EventHandler(this.radButtonPaste_Click);
            // 
            // radLabelCopy
            // 
            this.radLabelCopy.Location = new System.Drawing.Point(11, 60);
            this.radLabelCopy.Name = "radLabelCopy";
            this.radLabelCopy.Size = new System.Drawing.Size(32, 18);
            this.radLabelCopy.TabIndex = 3;
            this.radLabelCopy.Text = "Copy";
            // 
            // panelArrange
            // 
            this.panelArrange.Controls.Add(this.radPanelDelimiter);
            this.panelArrange.Controls.Add(this.radButtonFront);
            this.panelArrange.Controls.Add(this.radLabelFront);
            this.panelArrange.Controls.Add(this.radButtonAlignTop);
            this.panelArrange.Controls.Add(this.radButtonAlignBottom);
            this.panelArrange.Controls.Add(this.radButtonAlignRight);
            this.panelArrange.Controls.Add(this.radButtonAlignMiddle);
            this.panelArrange.Controls.Add(this.radButtonLeft);
            this.panelArrange.Controls.Add(this.radButtonAlignCenter);
            this.panelArrange.Controls.Add(this.radButtonBack);
            this.panelArrange.Controls.Add(this.radLabelTop);
            this.panelArrange.Controls.Add(this.radLabelForward);
            this.panelArrange.Controls.Add(this.radLabelRight);
            this.panelArrange.Controls.Add(this.radLabelBottom);
            this.panelArrange.Controls.Add(this.radButtonForward);
            this.panelArrange.Controls.Add(this.radLabelLeft);
            this.panelArrange.Controls.Add(this.radLabelMiddle);
            this.panelArrange.Controls.Add(this.radLabelBackward);
            this.panelArrange.Controls.Add(this.radLabelCenter);
            this.panelArrange.Controls.Add(this.radButtonBackward);
            this.panelArrange.Controls.Add(this.radLabelBack);
            this.panelArrange.Location = new System.Drawing.Point(3, 32);
            this.panelArrange.Name = "panelArrange";
            this.panelArrange.Size = new System.Drawing.Size(257, 216);
            this.panelArrange.TabIndex = 4;
            this.panelArrange.Visible = false;
            // 
            // radPanelDelimiter
            // 
            this.radPanelDelimiter.Location = new System.Drawing.Point(10, 80);
            this.radPanelDelimiter.Name = "radPanelDelimiter";
            this.radPanelDelimiter.Size = new System.Drawing.Size(232, 1);
            this.radPanelDelimiter.TabIndex = 3;
            // 
            // radButtonFront
            // 
            this.radButtonFront.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonFront.Image = global::Telerik.WinControls.UI.Properties.Resources.front;
            this.radButtonFront.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonFront.Location = new System.Drawing.Point(196, 15);
            this.radButtonFront.MaximumSize = new System.Drawing.Size(48, 41);
            this.radButtonFront.Name = "radButtonFront";
            // 
            // 
            // 
            this.radButtonFront.RootElement.MaxSize = new System.Drawing.Size(48, 41);
            this.radButtonFront.Size = new System.Drawing.Size(48, 41);
            this.radButtonFront.TabIndex = 2;
            this.radButtonFront.Text = "Delete";
            this.radButtonFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonFront.Click += new System.EventHandler(this.radButtonFront_Click);
            // 
            // radLabelFront
            // 
            this.radLabelFront.Location = new System.Drawing.Point(201, 60);
            this.radLabelFront.Name = "radLabelFront";
            this.radLabelFront.Size = new System.Drawing.Size(33, 18);
            this.radLabelFront.TabIndex = 3;
            this.radLabelFront.Text = "Front";
            // 
            // radButtonAlignTop
            // 
            this.radButtonAlignTop.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonAlignTop.Image = global::Telerik.WinControls.UI.Properties.Resources.top;
            this.radButtonAlignTop.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonAlignTop.Location = new System.Drawing.Point(11, 154);
            this.radButtonAlignTop.MaximumSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignTop.Name = "radButtonAlignTop";
            // 
            // 
            // 
            this.radButtonAlignTop.RootElement.MaxSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignTop.Size = new System.Drawing.Size(74, 41);
            this.radButtonAlignTop.TabIndex = 0;
            this.radButtonAlignTop.Text = "Top";
            this.radButtonAlignTop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonAlignTop.Click += new System.EventHandler(this.radButtonAlignCenter_Click);
            // 
            // radButtonAlignBottom
            // 
            this.radButtonAlignBottom.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonAlignBottom.Image = global::Telerik.WinControls.UI.Properties.Resources.bottom;
            this.radButtonAlignBottom.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonAlignBottom.Location = new System.Drawing.Point(171, 154);
            this.radButtonAlignBottom.MaximumSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignBottom.Name = "radButtonAlignBottom";
            // 
            // 
            // 
            this.radButtonAlignBottom.RootElement.MaxSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignBottom.Size = new System.Drawing.Size(74, 41);
            this.radButtonAlignBottom.TabIndex = 0;
            this.radButtonAlignBottom.Text = "Bottom";
            this.radButtonAlignBottom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonAlignBottom.Click += new System.EventHandler(this.radButtonAlignCenter_Click);
            // 
            // radButtonAlignRight
            // 
            this.radButtonAlignRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonAlignRight.Image = global::Telerik.WinControls.UI.Properties.Resources.right;
            this.radButtonAlignRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonAlignRight.Location = new System.Drawing.Point(11, 89);
            this.radButtonAlignRight.MaximumSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignRight.Name = "radButtonAlignRight";
            // 
            // 
            // 
            this.radButtonAlignRight.RootElement.MaxSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignRight.Size = new System.Drawing.Size(74, 41);
            this.radButtonAlignRight.TabIndex = 0;
            this.radButtonAlignRight.Text = "Right";
            this.radButtonAlignRight.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonAlignRight.Click += new System.EventHandler(this.radButtonAlignCenter_Click);
            // 
            // radButtonAlignMiddle
            // 
            this.radButtonAlignMiddle.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonAlignMiddle.Image = global::Telerik.WinControls.UI.Properties.Resources.middle;
            this.radButtonAlignMiddle.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonAlignMiddle.Location = new System.Drawing.Point(91, 154);
            this.radButtonAlignMiddle.MaximumSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignMiddle.Name = "radButtonAlignMiddle";
            // 
            // 
            // 
            this.radButtonAlignMiddle.RootElement.MaxSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignMiddle.Size = new System.Drawing.Size(74, 41);
            this.radButtonAlignMiddle.TabIndex = 0;
            this.radButtonAlignMiddle.Text = "Middle";
            this.radButtonAlignMiddle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonAlignMiddle.Click += new System.EventHandler(this.radButtonAlignCenter_Click);
            // 
            // radButtonLeft
            // 
            this.radButtonLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonLeft.Image = global::Telerik.WinControls.UI.Properties.Resources.left;
            this.radButtonLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonLeft.Location = new System.Drawing.Point(171, 89);
            this.radButtonLeft.MaximumSize = new System.Drawing.Size(74, 41);
            this.radButtonLeft.Name = "radButtonLeft";
            // 
            // 
            // 
            this.radButtonLeft.RootElement.MaxSize = new System.Drawing.Size(74, 41);
            this.radButtonLeft.Size = new System.Drawing.Size(74, 41);
            this.radButtonLeft.TabIndex = 0;
            this.radButtonLeft.Text = "Left";
            this.radButtonLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonLeft.Click += new System.EventHandler(this.radButtonAlignCenter_Click);
            // 
            // radButtonAlignCenter
            // 
            this.radButtonAlignCenter.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonAlignCenter.Image = global::Telerik.WinControls.UI.Properties.Resources.center;
            this.radButtonAlignCenter.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonAlignCenter.Location = new System.Drawing.Point(91, 89);
            this.radButtonAlignCenter.MaximumSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignCenter.Name = "radButtonAlignCenter";
            // 
            // 
            // 
            this.radButtonAlignCenter.RootElement.MaxSize = new System.Drawing.Size(74, 41);
            this.radButtonAlignCenter.Size = new System.Drawing.Size(74, 41);
            this.radButtonAlignCenter.TabIndex = 0;
            this.radButtonAlignCenter.Text = "Center";
            this.radButtonAlignCenter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonAlignCenter.Click += new System.EventHandler(this.radButtonAlignCenter_Click);
            // 
            // radButtonBack
            // 
            this.radButtonBack.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonBack.Image = global::Telerik.WinControls.UI.Properties.Resources.back;
            this.radButtonBack.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonBack.Location = new System.Drawing.Point(13, 15);
            this.radButtonBack.MaximumSize = new System.Drawing.Size(48, 41);
            this.radButtonBack.Name = "radButtonBack";
            // 
            // 
            // 
            this.radButtonBack.RootElement.MaxSize = new System.Drawing.Size(48, 41);
            this.radButtonBack.Size = new System.Drawing.Size(48, 41);
            this.radButtonBack.TabIndex = 0;
            this.radButtonBack.Text = "Copy";
            this.radButtonBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonBack.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radLabelTop
            // 
            this.radLabelTop.Location = new System.Drawing.Point(29, 195);
            this.radLabelTop.Name = "radLabelTop";
            this.radLabelTop.Size = new System.Drawing.Size(25, 18);
            this.radLabelTop.TabIndex = 3;
            this.radLabelTop.Text = "Top";
            // 
            // radLabelForward
            // 
            this.radLabelForward.Location = new System.Drawing.Point(132, 60);
            this.radLabelForward.Name = "radLabelForward";
            this.radLabelForward.Size = new System.Drawing.Size(47, 18);
            this.radLabelForward.TabIndex = 3;
            this.radLabelForward.Text = "Forward";
            // 
            // radLabelRight
            // 
            this.radLabelRight.Location = new System.Drawing.Point(29, 130);
            this.radLabelRight.Name = "radLabelRight";
            this.radLabelRight.Size = new System.Drawing.Size(33, 18);
            this.radLabelRight.TabIndex = 3;
            this.radLabelRight.Text = "Right";
            // 
            // radLabelBottom
            // 
            this.radLabelBottom.Location = new System.Drawing.Point(190, 195);
            this.radLabelBottom.Name = "radLabelBottom";
            this.radLabelBottom.Size = new System.Drawing.Size(43, 18);
            this.radLabelBottom.TabIndex = 3;
            this.radLabelBottom.Text = "Bottom";
            // 
            // radButtonForward
            // 
            this.radButtonForward.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonForward.Image = global::Telerik.WinControls.UI.Properties.Resources.forward;
            this.radButtonForward.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonForward.Location = new System.Drawing.Point(135, 15);
            this.radButtonForward.MaximumSize = new System.Drawing.Size(48, 41);
            this.radButtonForward.Name = "radButtonForward";
            // 
            // 
            // 
            this.radButtonForward.RootElement.MaxSize = new System.Drawing.Size(48, 41);
            this.radButtonForward.Size = new System.Drawing.Size(48, 41);
            this.radButtonForward.TabIndex = 1;
            this.radButtonForward.Text = "Forward";
            this.radButtonForward.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonForward.Click += new System.EventHandler(this.radButtonForward_Click);
            // 
            // radLabelLeft
            // 
            this.radLabelLeft.Location = new System.Drawing.Point(190, 130);
            this.radLabelLeft.Name = "radLabelLeft";
            this.radLabelLeft.Size = new System.Drawing.Size(25, 18);
            this.radLabelLeft.TabIndex = 3;
            this.radLabelLeft.Text = "Left";
            // 
            // radLabelMiddle
            // 
            this.radLabelMiddle.Location = new System.Drawing.Point(103, 195);
            this.radLabelMiddle.Name = "radLabelMiddle";
            this.radLabelMiddle.Size = new System.Drawing.Size(41, 18);
            this.radLabelMiddle.TabIndex = 3;
            this.radLabelMiddle.Text = "Middle";
            // 
            // radLabelBackward
            // 
            this.radLabelBackward.Location = new System.Drawing.Point(67, 60);
            this.radLabelBackward.Name = "radLabelBackward";
            this.radLabelBackward.Size = new System.Drawing.Size(54, 18);
            this.radLabelBackward.TabIndex = 3;
            this.radLabelBackward.Text = "Backward";
            // 
            // radLabelCenter
            // 
            this.radLabelCenter.Location = new System.Drawing.Point(108, 130);
            this.radLabelCenter.Name = "radLabelCenter";
            this.radLabelCenter.Size = new System.Drawing.Size(39, 18);
            this.radLabelCenter.TabIndex = 3;
            this.radLabelCenter.Text = "Center";
            // 
            // radButtonBackward
            // 
            this.radButtonBackward.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonBackward.Image = global::Telerik.WinControls.UI.Properties.Resources.backward;
            this.radButtonBackward.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonBackward.Location = new System.Drawing.Point(74, 15);
            this.radButtonBackward.MaximumSize = new System.Drawing.Size(48, 41);
            this.radButtonBackward.Name = "radButtonBackward";
            // 
            // 
            // 
            this.radButtonBackward.RootElement.MaxSize = new System.Drawing.Size(48, 41);
            this.radButtonBackward.Size = new System.Drawing.Size(48, 41);
            this.radButtonBackward.TabIndex = 1;
            this.radButtonBackward.Text = "Backward";
            this.radButtonBackward.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonBackward.Click += new System.EventHandler(this.radButtonBackward_Click);
            // 
            // radLabelBack
            // 
            this.radLabelBack.Location = new System.Drawing.Point(22, 60);
            this.radLabelBack.Name = "radLabelBack";
            this.radLabelBack.Size = new System.Drawing.Size(29, 18);
            this.radLabelBack.TabIndex = 3;
            this.radLabelBack.Text = "Back";
            // 
            // radPageViewPageSize
            // 
            this.radPageViewPageSize.Controls.Add(this.radPanelDelimiter2);
            this.radPageViewPageSize.Controls.Add(this.radPanelDelimiter3);
            this.radPageViewPageSize.Controls.Add(this.radLabelRotationAngle);
            this.radPageViewPageSize.Controls.Add(this.radLabelY);
            this.radPageViewPageSize.Controls.Add(this.radLabelX);
            this.radPageViewPageSize.Controls.Add(this.radLabelHeight);
            this.radPageViewPageSize.Controls.Add(this.radLabelWidth);
            this.radPageViewPageSize.Controls.Add(this.radSpinEditorWidth);
            this.radPageViewPageSize.Controls.Add(this.radSpinEditorHeight);
            this.radPageViewPageSize.Controls.Add(this.radSpinEditorX);
            this.radPageViewPageSize.Controls.Add(this.radSpinEditorY);
            this.radPageViewPageSize.Controls.Add(this.radSpinEditorRotationAngle);
            this.radPageViewPageSize.ItemSize = new System.Drawing.SizeF(47F, 28F);
            this.radPageViewPageSize.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPageSize.Name = "radPageViewPageSize";
            this.radPageViewPageSize.Size = new System.Drawing.Size(259, 252);
            this.radPageViewPageSize.Text = "  Size";
            // 
            // radPanelDelimiter2
            // 
            this.radPanelDelimiter2.Location = new System.Drawing.Point(3, 144);
            this.radPanelDelimiter2.Name = "radPanelDelimiter2";
            this.radPanelDelimiter2.Size = new System.Drawing.Size(256, 1);
            this.radPanelDelimiter2.TabIndex = 4;
            // 
            // radPanelDelimiter3
            // 
            this.radPanelDelimiter3.Location = new System.Drawing.Point(3, 68);
            this.radPanelDelimiter3.Name = "radPanelDelimiter3";
            this.radPanelDelimiter3.Size = new System.Drawing.Size(256, 1);
            this.radPanelDelimiter3.TabIndex = 4;
            // 
            // radLabelRotationAngle
            // 
            this.radLabelRotationAngle.Location = new System.Drawing.Point(1, 156);
            this.radLabelRotationAngle.Name = "radLabelRotationAngle";
            this.radLabelRotationAngle.Size = new System.Drawing.Size(83, 18);
            this.radLabelRotationAngle.TabIndex = 1;
            this.radLabelRotationAngle.Text = "Rotation Angle:";
            // 
            // radLabelY
            // 
            this.radLabelY.Location = new System.Drawing.Point(71, 115);
            this.radLabelY.Name = "radLabelY";
            this.radLabelY.Size = new System.Drawing.Size(15, 18);
            this.radLabelY.TabIndex = 1;
            this.radLabelY.Text = "Y:";
            // 
            // radLabelX
            // 
            this.radLabelX.Location = new System.Drawing.Point(71, 83);
            this.radLabelX.Name = "radLabelX";
            this.radLabelX.Size = new System.Drawing.Size(15, 18);
            this.radLabelX.TabIndex = 1;
            this.radLabelX.Text = "X:";
            // 
            // radLabelHeight
            // 
            this.radLabelHeight.Location = new System.Drawing.Point(44, 43);
            this.radLabelHeight.Name = "radLabelHeight";
            this.radLabelHeight.Size = new System.Drawing.Size(42, 18);
            this.radLabelHeight.TabIndex = 1;
            this.radLabelHeight.Text = "Height:";
            // 
            // radLabelWidth
            // 
            this.radLabelWidth.Location = new System.Drawing.Point(47, 11);
            this.radLabelWidth.Name = "radLabelWidth";
            this.radLabelWidth.Size = new System.Drawing.Size(39, 18);
            this.radLabelWidth.TabIndex = 1;
            this.radLabelWidth.Text = "Width:";
            // 
            // radSpinEditorWidth
            // 
            this.radSpinEditorWidth.Location = new System.Drawing.Point(103, 6);
            this.radSpinEditorWidth.Name = "radSpinEditorWidth";
            this.radSpinEditorWidth.Size = new System.Drawing.Size(152, 0);
            this.radSpinEditorWidth.TabIndex = 0;
            this.radSpinEditorWidth.TabStop = false;
            this.radSpinEditorWidth.ValueChanged += new System.EventHandler(this.radSpinEditorSizeChanged);
            // 
            // radSpinEditorHeight
            // 
            this.radSpinEditorHeight.Location = new System.Drawing.Point(103, 39);
            this.radSpinEditorHeight.Name = "radSpinEditorHeight";
            this.radSpinEditorHeight.Size = new System.Drawing.Size(152, 0);
            this.radSpinEditorHeight.TabIndex = 0;
            this.radSpinEditorHeight.TabStop = false;
            this.radSpinEditorHeight.ValueChanged += new System.EventHandler(this.radSpinEditorSizeChanged);
            // 
            // radSpinEditorX
            // 
            this.radSpinEditorX.Location = new System.Drawing.Point(103, 80);
            this.radSpinEditorX.Name = "radSpinEditorX";
            this.radSpinEditorX.Size = new System.Drawing.Size(152, 0);
            this.radSpinEditorX.TabIndex = 0;
            this.radSpinEditorX.TabStop = false;
            this.radSpinEditorX.ValueChanged += new System.EventHandler(this.radSpinEditorSizeChanged);
            // 
            // radSpinEditorY
            // 
            this.radSpinEditorY.Location = new System.Drawing.Point(103, 113);
            this.radSpinEditorY.Name = "radSpinEditorY";
            this.radSpinEditorY.Size = new System.Drawing.Size(152, 0);
            this.radSpinEditorY.TabIndex = 0;
            this.radSpinEditorY.TabStop = false;
            this.radSpinEditorY.ValueChanged += new System.EventHandler(this.radSpinEditorSizeChanged);
            // 
            // radSpinEditorRotationAngle
            // 
            this.radSpinEditorRotationAngle.Location = new System.Drawing.Point(103, 155);
            this.radSpinEditorRotationAngle.Name = "radSpinEditorRotationAngle";
            this.radSpinEditorRotationAngle.Size = new System.Drawing.Size(152, 0);
            this.radSpinEditorRotationAngle.TabIndex = 0;
            this.radSpinEditorRotationAngle.TabStop = false;
            this.radSpinEditorRotationAngle.ValueChanged += new System.EventHandler(this.radSpinEditorSizeChanged);
            // 
            // radPageViewPageStyle
            // 
            this.radPageViewPageStyle.Controls.Add(this.radLabelOpacity);
            this.radPageViewPageStyle.Controls.Add(this.radTrackBar1);
            this.radPageViewPageStyle.Controls.Add(this.radLabelBorderStyle);
            this.radPageViewPageStyle.Controls.Add(this.radDropDownListBorderStyle);
            this.radPageViewPageStyle.Controls.Add(this.radLabelBorderWidth);
            this.radPageViewPageStyle.Controls.Add(this.radSpinEditorBorderWidth);
            this.radPageViewPageStyle.Controls.Add(this.radLabelFillColor);
            this.radPageViewPageStyle.Controls.Add(this.radLabelBorderColor);
            this.radPageViewPageStyle.Controls.Add(this.radColorBoxFill);
            this.radPageViewPageStyle.Controls.Add(this.radColorBoxBorderColor);
            this.radPageViewPageStyle.ItemSize = new System.Drawing.SizeF(47F, 28F);
            this.radPageViewPageStyle.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPageStyle.Name = "radPageViewPageStyle";
            this.radPageViewPageStyle.Size = new System.Drawing.Size(259, 252);
            this.radPageViewPageStyle.Text = " Style";
            // 
            // radLabelOpacity
            // 
            this.radLabelOpacity.Location = new System.Drawing.Point(-2, 151);
            this.radLabelOpacity.Name = "radLabelOpacity";
            this.radLabelOpacity.Size = new System.Drawing.Size(75, 18);
            this.radLabelOpacity.TabIndex = 7;
            this.radLabelOpacity.Text = "Opacity 100%";
            // 
            // radTrackBar1
            // 
            this.radTrackBar1.Location = new System.Drawing.Point(89, 150);
            this.radTrackBar1.Maximum = 100F;
            this.radTrackBar1.Name = "radTrackBar1";
            this.radTrackBar1.Size = new System.Drawing.Size(166, 0);
            this.radTrackBar1.TabIndex = 6;
            this.radTrackBar1.Text = "radTrackBar1";
            this.radTrackBar1.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.radTrackBar1.Value = 100F;
            this.radTrackBar1.ValueChanged += new System.EventHandler(this.radTrackBar1_ValueChanged);
            ((Telerik.WinControls.UI.RadTrackBarElement)(this.radTrackBar1.GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
            ((Telerik.WinControls.UI.RadTrackBarElement)(this.radTrackBar1.GetChildAt(0))).MinSize = new System.Drawing.Size(100, 0);
            ((Telerik.WinControls.UI.TrackBarBodyElement)(this.radTrackBar1.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            // 
            // radLabelBorderStyle
            // 
            this.radLabelBorderStyle.Location = new System.Drawing.Point(3, 115);
            this.radLabelBorderStyle.Name = "radLabelBorderStyle";
            this.radLabelBorderStyle.Size = new System.Drawing.Size(69, 18);
            this.radLabelBorderStyle.TabIndex = 4;
            this.radLabelBorderStyle.Text = "Border Style:";
            // 
            // radDropDownListBorderStyle
            // 
            this.radDropDownListBorderStyle.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Image = global::Telerik.WinControls.UI.Properties.Resources.border_style_1;
            radListDataItem2.Image = global::Telerik.WinControls.UI.Properties.Resources.border_style_2;
            radListDataItem3.Image = global::Telerik.WinControls.UI.Properties.Resources.border_style_3;
            radListDataItem4.Image = global::Telerik.WinControls.UI.Properties.Resources.border_style_4;
            radListDataItem5.Image = global::Telerik.WinControls.UI.Properties.Resources.border_style_5;
            radListDataItem6.Image = global::Telerik.WinControls.UI.Properties.Resources.border_style_6;
            radListDataItem7.Image = global::Telerik.WinControls.UI.Properties.Resources.border_style_7;
            radListDataItem8.Image = global::Telerik.WinControls.UI.Properties.Resources.border_style_8;
            this.radDropDownListBorderStyle.Items.Add(radListDataItem1);
            this.radDropDownListBorderStyle.Items.Add(radListDataItem2);
            this.radDropDownListBorderStyle.Items.Add(radListDataItem3);
            this.radDropDownListBorderStyle.Items.Add(radListDataItem4);
            this.radDropDownListBorderStyle.Items.Add(radListDataItem5);
            this.radDropDownListBorderStyle.Items.Add(radListDataItem6);
            this.radDropDownListBorderStyle.Items.Add(radListDataItem7);
            this.radDropDownListBorderStyle.Items.Add(radListDataItem8);
            this.radDropDownListBorderStyle.Location = new System.Drawing.Point(89, 114);
            this.radDropDownListBorderStyle.Name = "radDropDownListBorderStyle";
            this.radDropDownListBorderStyle.Size = new System.Drawing.Size(166, 0);
            this.radDropDownListBorderStyle.TabIndex = 5;
            // 
            // radLabelBorderWidth
            // 
            this.radLabelBorderWidth.Location = new System.Drawing.Point(-4, 79);
            this.radLabelBorderWidth.Name = "radLabelBorderWidth";
            this.radLabelBorderWidth.Size = new System.Drawing.Size(76, 18);
            this.radLabelBorderWidth.TabIndex = 3;
            this.radLabelBorderWidth.Text = "Border Width:";
            // 
            // radSpinEditorBorderWidth
            // 
            this.radSpinEditorBorderWidth.Location = new System.Drawing.Point(89, 78);
            this.radSpinEditorBorderWidth.Name = "radSpinEditorBorderWidth";
            this.radSpinEditorBorderWidth.Size = new System.Drawing.Size(166, 0);
            this.radSpinEditorBorderWidth.TabIndex = 4;
            this.radSpinEditorBorderWidth.TabStop = false;
            this.radSpinEditorBorderWidth.ValueChanged += new System.EventHandler(this.radSpinEditorBorderWidth_ValueChanged);
            // 
            // radLabelFillColor
            // 
            this.radLabelFillColor.Location = new System.Drawing.Point(20, 43);
            this.radLabelFillColor.Name = "radLabelFillColor";
            this.radLabelFillColor.Size = new System.Drawing.Size(52, 18);
            this.radLabelFillColor.TabIndex = 3;
            this.radLabelFillColor.Text = "Fill Color:";
            // 
            // radLabelBorderColor
            // 
            this.radLabelBorderColor.Location = new System.Drawing.Point(-1, 7);
            this.radLabelBorderColor.Name = "radLabelBorderColor";
            this.radLabelBorderColor.Size = new System.Drawing.Size(72, 18);
            this.radLabelBorderColor.TabIndex = 2;
            this.radLabelBorderColor.Text = "Border Color:";
            // 
            // radColorBoxFill
            // 
            this.radColorBoxFill.Location = new System.Drawing.Point(89, 42);
            this.radColorBoxFill.Name = "radColorBoxFill";
            this.radColorBoxFill.Size = new System.Drawing.Size(166, 0);
            this.radColorBoxFill.TabIndex = 1;
            this.radColorBoxFill.Text = "radColorBox3";
            this.radColorBoxFill.ValueChanged += new System.EventHandler(this.radColorBoxFill_ValueChanged);
            // 
            // radColorBoxBorderColor
            // 
            this.radColorBoxBorderColor.Location = new System.Drawing.Point(89, 6);
            this.radColorBoxBorderColor.Name = "radColorBoxBorderColor";
            this.radColorBoxBorderColor.Size = new System.Drawing.Size(166, 0);
            this.radColorBoxBorderColor.TabIndex = 0;
            this.radColorBoxBorderColor.Text = "radColorBox2";
            this.radColorBoxBorderColor.ValueChanged += new System.EventHandler(this.radColorBoxBorderColor_ValueChanged);
            // 
            // radPageViewPageText
            // 
            this.radPageViewPageText.Controls.Add(this.radButtonItalic);
            this.radPageViewPageText.Controls.Add(this.radButtonBold);
            this.radPageViewPageText.Controls.Add(this.radColorBoxForeColor);
            this.radPageViewPageText.Controls.Add(this.radDropDownListFontSize);
            this.radPageViewPageText.Controls.Add(this.radTextBoxItemText);
            this.radPageViewPageText.Controls.Add(this.radDropDownListFontFamily);
            this.radPageViewPageText.ItemSize = new System.Drawing.SizeF(47F, 28F);
            this.radPageViewPageText.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPageText.Name = "radPageViewPageText";
            this.radPageViewPageText.Size = new System.Drawing.Size(262, 229);
            this.radPageViewPageText.Text = " Text";
            // 
            // radButtonItalic
            // 
            this.radButtonItalic.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic);
            this.radButtonItalic.Location = new System.Drawing.Point(231, 72);
            this.radButtonItalic.Name = "radButtonItalic";
            this.radButtonItalic.Size = new System.Drawing.Size(25, 20);
            this.radButtonItalic.TabIndex = 4;
            this.radButtonItalic.Text = "I";
            this.radButtonItalic.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radButtonItalic_ToggleStateChanged);
            // 
            // radButtonBold
            // 
            this.radButtonBold.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radButtonBold.Location = new System.Drawing.Point(197, 72);
            this.radButtonBold.Name = "radButtonBold";
            this.radButtonBold.Size = new System.Drawing.Size(25, 20);
            this.radButtonBold.TabIndex = 3;
            this.radButtonBold.Text = "B";
            this.radButtonBold.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radButtonBold_ToggleStateChanged);
            // 
            // radColorBoxForeColor
            // 
            this.radColorBoxForeColor.Location = new System.Drawing.Point(6, 105);
            this.radColorBoxForeColor.Name = "radColorBoxForeColor";
            this.radColorBoxForeColor.Size = new System.Drawing.Size(251, 0);
            this.radColorBoxForeColor.TabIndex = 5;
            this.radColorBoxForeColor.Text = "radColorBox1";
            this.radColorBoxForeColor.ValueChanged += new System.EventHandler(this.radColorBox1_ValueChanged);
            // 
            // radDropDownListFontSize
            // 
            this.radDropDownListFontSize.Location = new System.Drawing.Point(6, 72);
            this.radDropDownListFontSize.Name = "radDropDownListFontSize";
            this.radDropDownListFontSize.Size = new System.Drawing.Size(172, 0);
            this.radDropDownListFontSize.TabIndex = 2;
            this.radDropDownListFontSize.Text = "radDropDownList1";
            // 
            // radTextBoxItemText
            // 
            this.radTextBoxItemText.Location = new System.Drawing.Point(5, 6);
            this.radTextBoxItemText.Name = "radTextBoxItemText";
            this.radTextBoxItemText.Size = new System.Drawing.Size(252, 0);
            this.radTextBoxItemText.TabIndex = 1;
            this.radTextBoxItemText.TextChanged += new System.EventHandler(this.radTextBoxItemText_TextChanged);
            // 
            // radDropDownListFontFamily
            // 
            this.radDropDownListFontFamily.Location = new System.Drawing.Point(5, 39);
            this.radDropDownListFontFamily.Name = "radDropDownListFontFamily";
            this.radDropDownListFontFamily.Size = new System.Drawing.Size(252, 0);
            this.radDropDownListFontFamily.TabIndex = 0;
            this.radDropDownListFontFamily.Text = "radDropDownList1";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radTitleBar1);
            this.radPanel1.Controls.Add(this.radPageView);
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(280, 319);
            this.radPanel1.TabIndex = 2;
            // 
            // radTitleBar1
            // 
            this.radTitleBar1.AllowResize = false;
            this.radTitleBar1.ImageIcon = ((System.Drawing.Icon)(resources.GetObject("radTitleBar1.ImageIcon")));
            this.radTitleBar1.Location = new System.Drawing.Point(1, 1);
            this.radTitleBar1.Name = "radTitleBar1";
            this.radTitleBar1.Size = new System.Drawing.Size(278, 28);
            this.radTitleBar1.TabIndex = 1;
            this.radTitleBar1.TabStop = false;
            ((Telerik.WinControls.UI.RadTitleBarElement)(this.radTitleBar1.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.Primitives.ImagePrimitive)(this.radTitleBar1.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Image = global::Telerik.WinControls.UI.Properties.Resources.settings;
            ((Telerik.WinControls.UI.RadImageButtonElement)(this.radTitleBar1.GetChildAt(0).GetChildAt(2).GetChildAt(1).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            ((Telerik.WinControls.UI.RadImageButtonElement)(this.radTitleBar1.GetChildAt(0).GetChildAt(2).GetChildAt(1).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            ((Telerik.WinControls.UI.RadImageButtonElement)(this.radTitleBar1.GetChildAt(0).GetChildAt(2).GetChildAt(1).GetChildAt(3))).ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.UI.RadImageButtonElement)(this.radTitleBar1.GetChildAt(0).GetChildAt(2).GetChildAt(1).GetChildAt(3))).Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            ((Telerik.WinControls.UI.RadImageButtonElement)(this.radTitleBar1.GetChildAt(0).GetChildAt(2).GetChildAt(1).GetChildAt(3))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radTitleBar1.GetChildAt(0).GetChildAt(2).GetChildAt(2))).TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // closeButton
            // 
            this.closeButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.closeButton.Image = global::Telerik.WinControls.UI.Properties.Resources.close;
            this.closeButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.closeButton.Location = new System.Drawing.Point(258, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(18, 18);
            this.closeButton.TabIndex = 1;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // RadDiagramSettingsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.White;
            this.BorderWidth = 0;
            this.ClientSize = new System.Drawing.Size(280, 319);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.radPanel1);
            this.Name = "RadDiagramSettingsPane";
            this.Text = "RadDiagramSettingsPanel";
            ((System.ComponentModel.ISupportInitialize)(this.radPageView)).EndInit();
            this.radPageView.ResumeLayout(false);
            this.radPageViewPageHome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonArrange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCopyCutPaste)).EndInit();
            this.panelCopyCutPaste.ResumeLayout(false);
            this.panelCopyCutPaste.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelArrange)).EndInit();
            this.panelArrange.ResumeLayout(false);
            this.panelArrange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAlignCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBackward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBackward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBack)).EndInit();
            this.radPageViewPageSize.ResumeLayout(false);
            this.radPageViewPageSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelDelimiter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelDelimiter3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRotationAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorRotationAngle)).EndInit();
            this.radPageViewPageStyle.ResumeLayout(false);
            this.radPageViewPageStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBorderStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListBorderStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFillColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBorderColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radColorBoxFill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radColorBoxBorderColor)).EndInit();
            this.radPageViewPageText.ResumeLayout(false);
            this.radPageViewPageText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radColorBoxForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxItemText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontFamily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTitleBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer container that Dispose releases; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Page view holding the four tabs; OnShown grows it under Material themes.
        /// </summary>
        private RadPageView radPageView;
        private RadPageViewPage radPageViewPageHome;
        private RadPageViewPage radPageViewPageSize;
        private RadPageViewPage radPageViewPageStyle;
        private RadPageViewPage radPageViewPageText;
        private RadButton closeButton;
        private RadPanel radPanel1;
        private RadTextBox radTextBoxItemText;
        private RadDropDownList radDropDownListFontFamily;
        private RadToggleButton radButtonItalic;
        private RadToggleButton radButtonBold;
        private RadDropDownList radDropDownListFontSize;
        private RadLabel radLabelBorderStyle;
        /// <summary>
        /// Border style list; the position of the selected item chooses the dash pattern in its
        /// SelectedIndexChanged handler.
        /// </summary>
        private RadDropDownList radDropDownListBorderStyle;
        private RadLabel radLabelBorderWidth;
        private RadSpinEditor radSpinEditorBorderWidth;
        private RadLabel radLabelFillColor;
        private RadLabel radLabelBorderColor;
        private RadColorBox radColorBoxFill;
        private RadColorBox radColorBoxBorderColor;
        private RadColorBox radColorBoxForeColor;
        private RadLabel radLabelRotationAngle;
        private RadLabel radLabelY;
        private RadLabel radLabelX;
        private RadLabel radLabelHeight;
        private RadLabel radLabelWidth;
        /// <summary>
        /// The four geometry editors and the rotation editor below all share
        /// radSpinEditorSizeChanged.
        /// </summary>
        private RadSpinEditor radSpinEditorWidth;
        private RadSpinEditor radSpinEditorHeight;
        private RadSpinEditor radSpinEditorX;
        private RadSpinEditor radSpinEditorY;
        private RadSpinEditor radSpinEditorRotationAngle;
        private RadButton radButtonPaste;
        private RadButton radButtonCut;
        private RadButton radButtonCopy;
        private RadButton radButtonDelete;
        private RadLabel radLabelDelete;
        private RadLabel radLabelCut;
        private RadLabel radLabelPaste;
        private RadLabel radLabelCopy;
        private RadLabel radLabelOpacity;
        /// <summary>
        /// Opacity track bar, range 0 to 100; its value divided by 100 becomes item opacity.
        /// </summary>
        private RadTrackBar radTrackBar1;
        private RadPanel panelCopyCutPaste;
        /// <summary>
        /// Toggle pair with buttonGeneral below; their ToggleStateChanging handlers keep exactly
        /// one of the two switched on.
        /// </summary>
        private RadToggleButton buttonArrange;
        private RadToggleButton buttonGeneral;
        private RadPanel panelArrange;
        private RadButton radButtonFront;
        private RadLabel radLabelFront;
        private RadButton radButtonBack;
        private RadLabel radLabelForward;
        private RadButton radButtonForward;
        private RadLabel radLabelBackward;
        private RadButton radButtonBackward;
        private RadLabel radLabelBack;
        private RadButton radButtonAlignCenter;
        private RadLabel radLabelCenter;
        private RadPanel radPanelDelimiter;
        private RadButton radButtonAlignRight;
        private RadButton radButtonLeft;
        private RadLabel radLabelRight;
        private RadLabel radLabelLeft;
        private RadButton radButtonAlignTop;
        private RadButton radButtonAlignBottom;
        private RadButton radButtonAlignMiddle;
        private RadLabel radLabelTop;
        private RadLabel radLabelBottom;
        private RadLabel radLabelMiddle;
        private RadPanel radPanelDelimiter2;
        private RadPanel radPanelDelimiter3;
        /// <summary>
        /// Custom title bar; the constructor routes its mouse events and close button to this
        /// form's own handlers.
        /// </summary>
        private RadTitleBar radTitleBar1;

        #endregion
    }
}
