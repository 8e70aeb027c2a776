/*
 * Turns clicks on PDF form widgets in a RadPdfViewerElement into edits. ProcessAnnotation routes
 * each click by widget and field type: radio buttons and check boxes change state at once, while
 * text, list and combo fields get a Telerik editor element placed over the widget's rectangle. The
 * open editor, widget, page and starting value are kept in fields until FinishEditingWidget runs.
 * That method compares the editor's final text with the starting value, writes any change back to
 * the form field, marks it modified, recalculates its appearances and removes the editor.
 * FixedPageElementProvider creates virtualized page elements through the viewer and sizes them by
 * its scale factor and orientation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.Windows.Documents.Fixed.Model.Internal.Annotations;
using SysColor = System.Drawing.Color;
using Rect = System.Windows.Rect;
using FontWeight = System.Windows.FontWeight;
using FontStyle = System.Windows.FontStyle;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Holds at most one open edit at a time; the fields below describe that edit and are cleared
    /// by FinishEditingWidget.
    /// </summary>
    public class EditingFields
    {
        /// <summary>
        /// Editor element shown over the widget, or null when none is open; the radio and check box
        /// handlers set it to null because they apply their change immediately.
        /// </summary>
        private RadItem currentEditor;
        private RadFixedPage page;
        private Widget annotation;
        private RadPdfViewerElement pdfViewer;
        /// <summary>
        /// Value shown when the editor opened; TryApplyWidgetUIControlChanges writes to the field
        /// only when the editor's final text differs from it.
        /// </summary>
        private string initialValue = string.Empty;

        public EditingFields(RadPdfViewerElement pdfViewer)
        {
            this.pdfViewer = pdfViewer;
        }

        /// <summary>
        /// Checks run in order: a click on empty page area ends editing, a click on any other kind
        /// of element is ignored, and a click on a widget while an editor is open only ends that
        /// edit, so a second click is needed to open the new widget.
        /// </summary>
        public void ProcessAnnotation(Annotation annot, RadFixedPage page, RadElement elementAtPoint)
        {
            // A null annotation with the page element under the pointer means the click missed
            // every widget.
            if (annot == null && elementAtPoint is RadFixedPageElement)
            {
                // Finish editing if user clicks on empty area
                this.FinishEditingWidget();
                return;
            }

            if (!(elementAtPoint is RadFixedPageElement))
            {
                // Other fixed page elements such as RadPageNumberElement 
                return;
            }

            if (annot != null && this.currentEditor != null)
            {
                // Finish current editing when user clicks on another control
                this.FinishEditingWidget();
                return;
            }

            RadioButtonWidget radioButtonWidget = annot as RadioButtonWidget;

            if (radioButtonWidget != null)
            {
                if (radioButtonWidget.Field == null)
                {
                    return;
                }

                radioButtonWidget.AppearanceOld.GetMouseDownAppearance();

                // Only a radio widget whose field is a radio button field is toggled; other field
                // types reaching here are left unchanged.
                if (radioButtonWidget.Field.FieldType == FormFieldType.RadioButton)
                {
                    this.HandleRadioButtonClick(radioButtonWidget, page);
                }

                return;
            }

            TwoStatesButtonWidget checkBoxWidget = annot as TwoStatesButtonWidget;
            if (checkBoxWidget != null)
            {
                if (checkBoxWidget.Field == null)
                {
                    return;
                }

                this.HandleCheckBoxClick(checkBoxWidget, page);
                return;
            }

            VariableContentWidget variableContentWidget = annot as VariableContentWidget;

            if (variableContentWidget != null)
            {
                if (variableContentWidget.Field == null)
                {
                    return;
                }

                // Text and comb text fields share the text box editor; variable content fields of
                // any other type fall through to the check box test below.
                if (variableContentWidget.Field.FieldType == FormFieldType.TextBox ||
                    variableContentWidget.Field.FieldType == FormFieldType.CombTextBox)
                {
                    this.TextBoxClick(variableContentWidget, page);
                    return;
                }

                if (variableContentWidget.Field.FieldType == FormFieldType.ListBox)
                {
                    this.ListBoxClick(variableContentWidget, page);
                    return;
                }

                if (variableContentWidget.Field.FieldType == FormFieldType.ComboBox)
                {
                    this.ComboBoxClick(variableContentWidget, page);
                    return;
                }
            }

            // Reached when the click did not match a handled widget; it flips the check state of
            // the element under the pointer if that element is a RadCheckBoxElement.
            RadCheckBoxElement radCheckBoxElement = elementAtPoint as RadCheckBoxElement;

            if (radCheckBoxElement != null)
            {
                radCheckBoxElement.Checked = !radCheckBoxElement.Checked;
            }
        }

        /// <summary>
        /// Opens a text editor filled with the field's value; Multiline and AcceptsReturn follow
        /// the field's multiline flag only when the field is a TextBoxField, otherwise they keep
        /// the editor's defaults.
        /// </summary>
        private void TextBoxClick(VariableContentWidget contentWidget, RadFixedPage page)
        {
            RadTextBoxControlElement control = new RadTextBoxControlElement();

            string value = string.Empty;
            if (((TextField)contentWidget.Field).Value != null)
            {
                value = ((TextField)contentWidget.Field).Value.ToString();
            }

            if (((TextField)contentWidget.Field) is TextBoxField)
            {
                control.Multiline = control.AcceptsReturn =  ((TextBoxField)((TextField)contentWidget.Field)).IsMultiline;
            }

            if (value != null)
            {
                // Carriage returns become line feeds so the editor breaks lines. "a\r\nb" becomes
                // "a\nb", with one break.
                value = value.Replace("\r\n", "\n").Replace('\r', '\n');
            }

            control.Text = value;

            // The widget rectangle in page coordinates is stored in Tag; SetControlTextProperties
            // reads its height to derive a default font size.
            control.Tag = new Rect((float)contentWidget.Rect.X, (float)contentWidget.Rect.Y, (float)contentWidget.Rect.Width, (float)contentWidget.Rect.Height);

            // The state fields must be set before SetControlTextProperties runs, since it reads
            // this.annotation.TextProperties.
            this.initialValue = value;
            this.currentEditor = control;
            this.annotation = contentWidget;
            this.page = page;
            this.AddEditorToPdfViewer(page, this.pdfViewer, control);
            this.SetControlTextProperties(control, this.pdfViewer);
        }

        /// <summary>
        /// Binds the field's options to a list editor and shows each ChoiceOption through its Value
        /// property. In multi-select mode each option in the field's value is matched to a list
        /// item by reference, because DataBoundItem is typed as object, so only the same option
        /// instances become selected.
        /// </summary>
        private void ListBoxClick(VariableContentWidget contentWidget, RadFixedPage page)
        {
            RadListElement listBoxUI = new RadListElement();
            ListBoxField listBoxField = (ListBoxField)contentWidget.Field;

            listBoxUI.BindingContext = this.pdfViewer.BindingContext;
            listBoxUI.DisplayMember = "Value";
            listBoxUI.DataSource = listBoxField.Options;
            if (listBoxField.AllowMultiSelection)
            {
                listBoxUI.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
                if (listBoxField.Value != null)
                {
                    foreach (ChoiceOption choiceOption in listBoxField.Value)
                    {
                        foreach (RadListDataItem item in listBoxUI.Items)
                        {
                            if (item.DataBoundItem == choiceOption)
                            {
                                item.Selected = true;
                            }
                        }
                    }
                }
            }
            else
            {
                listBoxUI.SelectionMode = System.Windows.Forms.SelectionMode.One;
                if ((listBoxField.Value != null) &&
                    (listBoxField.Value.Length > 0))
                {
                    // In single-select mode only the first entry of the field's value is applied.
                    listBoxUI.SelectedValue = listBoxField.Value[0];
                }
            }

            // The starting value is the selected item's text, the same text
            // TryApplyWidgetUIControlChanges reads back, so an unchanged selection writes nothing.
            string value = listBoxUI.SelectedItem != null ? listBoxUI.SelectedItem.Text : string.Empty;

            Size size = new Size((int)contentWidget.Rect.Width, (int)contentWidget.Rect.Height);
            listBoxUI.Text = string.Empty;
            listBoxUI.Tag = new Rect((float)contentWidget.Rect.X, (float)contentWidget.Rect.Y, (float)contentWidget.Rect.Width, (float)contentWidget.Rect.Height);

            listBoxUI.AutoSizeItems = true;
            // Every visual item takes the editor's font, so items follow the size that
            // SetControlTextProperties sets later, and selected items get a highlight colour.
            listBoxUI.VisualItemFormatting += (object sender, VisualItemFormattingEventArgs args) =>
            {
                args.VisualItem.Font = listBoxUI.Font;
                FormatBackColor(args);
            };

            this.initialValue = value;
            this.currentEditor = listBoxUI;
            this.annotation = contentWidget;
            this.page = page;
            this.AddEditorToPdfViewer(page, this.pdfViewer, listBoxUI);
            this.SetControlTextProperties(listBoxUI, this.pdfViewer);
        }

        /// <summary>
        /// Selected items get one solid back colour; setting NumberOfColors to 1 keeps the colour
        /// from being blended with others. Unselected items reset both values, so an item that was
        /// highlighted before returns to its theme look.
        /// </summary>
        private static void FormatBackColor(VisualItemFormattingEventArgs args)
        {
            if (args.VisualItem.Selected)
            {
                args.VisualItem.SetValue(LightVisualElement.NumberOfColorsProperty, 1);
                args.VisualItem.SetValue(VisualElement.BackColorProperty, SysColor.FromArgb(255, 153, 192, 217));
            }
            else
            {
                args.VisualItem.ResetValue(LightVisualElement.NumberOfColorsProperty);
                args.VisualItem.ResetValue(VisualElement.BackColorProperty);
            }
        }

        /// <summary>
        /// Opens a drop-down editor over the field's options; DropDown style lets the user type a
        /// value that is not among the options when the field has an editable text box, and
        /// DropDownList restricts input to the options.
        /// </summary>
        private void ComboBoxClick(VariableContentWidget contentWidget, RadFixedPage page)
        {
            RadDropDownListElement comboBoxUI = new RadDropDownListElement();
            ComboBoxField comboBoxField = (ComboBoxField)contentWidget.Field;

            comboBoxUI.BindingContext = this.pdfViewer.BindingContext;
            comboBoxUI.DisplayMember = "Value";
            comboBoxUI.DataSource = comboBoxField.Options;
            comboBoxUI.AutoSizeItems = true;
            comboBoxUI.DropDownStyle = comboBoxField.HasEditableTextBox ? RadDropDownStyle.DropDown : RadDropDownStyle.DropDownList;
            comboBoxUI.VisualItemFormatting += (object sender, VisualItemFormattingEventArgs args) =>
            {
                args.VisualItem.Font = comboBoxUI.Font;
                FormatBackColor(args);
            };

            if (comboBoxField.Value != null)
            {
                comboBoxUI.SelectedValue = comboBoxField.Value;
            }

            string value = string.Empty;

            // The starting value is the text of the field's current option's Value, or an empty
            // string when the field or the option value is null.
            if (((ComboBoxField)contentWidget.Field).Value != null && ((ComboBoxField)contentWidget.Field).Value.Value != null)
            {
                value = ((ComboBoxField)contentWidget.Field).Value.Value.ToString();
            }

            Size size = new Size((int)contentWidget.Rect.Width, (int)contentWidget.Rect.Height);
            // Text is set after SelectedValue so the editor shows the field's own value text.
            comboBoxUI.Text = value;
            comboBoxUI.Tag = new Rect((float)contentWidget.Rect.X, (float)contentWidget.Rect.Y, (float)contentWidget.Rect.Width, (float)contentWidget.Rect.Height);

            this.initialValue = value;
            this.currentEditor = comboBoxUI;
            this.annotation = contentWidget;
            this.page = page;
            this.AddEditorToPdfViewer(page, this.pdfViewer, comboBoxUI);
            this.SetControlTextProperties(comboBoxUI, this.pdfViewer);
        }

        /// <summary>
        /// Removes any editor registered for the page, redraws the pages and clears ViewElement's
        /// children before adding the new editor; the radio and check box handlers pass null to
        /// only clear and redraw.
        /// </summary>
        private void AddEditorToPdfViewer(RadFixedPage page, RadPdfViewerElement pdfViewer, RadElement editor)
        {
            pdfViewer.Annotations.Remove(page);
            pdfViewer.InvalidatePages();
            pdfViewer.ViewElement.Children.Clear();

            if (editor != null)
            {
                pdfViewer.Annotations.Add(page, editor);
            }
        }

        /// <summary>
        /// Toggles one widget of a radio group. Its on state is its first appearance state other
        /// than "Off". With AllowToggleOff, a widget that is on switches to "Off"; otherwise the
        /// click switches it on. Example: states {"Off","Choice2"} with current "Choice2":
        /// AllowToggleOff true gives "Off" and a null field value, while false gives "Choice2",
        /// which equals the current state, so nothing changes.
        /// </summary>
        private void HandleRadioButtonClick(Widget annotation, RadFixedPage page)
        {
            RadioButtonField radioButtonField = (RadioButtonField)annotation.Field;

            Size size = new Size((int)annotation.Rect.Width, (int)annotation.Rect.Height);

            this.currentEditor = null;
            this.annotation = annotation;
            this.page = page;
            this.AddEditorToPdfViewer(page, this.pdfViewer, null);

            MultiStateAppearancesOld appearances = annotation.AppearanceOld as MultiStateAppearancesOld;
            // Widgets without multi-state appearances, or with no state other than "Off", are left
            // untouched.
            string selectedState = appearances != null ? appearances.States.FirstOrDefault(state => state != "Off") : null;
            if (appearances != null && selectedState != null)
            {
                this.initialValue = appearances.CurrentState;
                string stateToSwitch = radioButtonField.AllowToggleOff 
                    ? appearances.CurrentState == "Off" 
                        ? selectedState 
                        : "Off" 
                    : selectedState;
                if (appearances.CurrentState != stateToSwitch)
                {
                    RadioButtonWidget radioButtonWidget = (RadioButtonWidget)annotation;
                    // The field's value becomes this widget's option, or null when the group is
                    // switched off.
                    radioButtonField.Value = stateToSwitch == "Off" ? null : radioButtonWidget.Option;

                    // Each widget in the group is on only if its own on-state name equals
                    // stateToSwitch; widgets sharing that name turn on together and all others go
                    // to "Off".
                    foreach (RadioButtonWidget radioButtonAnnotation in radioButtonField.Widgets)
                    {
                        MultiStateAppearancesOld widgetAppearances = radioButtonAnnotation.AppearanceOld as MultiStateAppearancesOld;
                        if (widgetAppearances != null)
                        {
                            string widgetState = widgetAppearances.States.FirstOrDefault(state => state != "Off");
                            widgetAppearances.CurrentState = widgetState == stateToSwitch ? stateToSwitch : "Off";
                        }
                    }

                    this.MarkFieldAsChanged(annotation, page);
                }
            }
        }

        /// <summary>
        /// Flips the field's IsChecked first, then gives each widget of the field the first
        /// appearance state that agrees with it: the first non-"Off" state when checked, "Off" when
        /// unchecked. A widget with no matching state keeps its current state.
        /// </summary>
        private void HandleCheckBoxClick(Widget annotation, RadFixedPage page)
        {
            CheckBoxField checkBoxField = (CheckBoxField)annotation.Field;
            checkBoxField.IsChecked = !checkBoxField.IsChecked;

            Size size = new Size((int)annotation.Rect.Width, (int)annotation.Rect.Height);
            this.currentEditor = null;
            this.annotation = annotation;
            this.page = page;
            this.AddEditorToPdfViewer(page, this.pdfViewer, null);

            foreach (TwoStatesButtonWidget switchingAnnotation in checkBoxField.Widgets)
            {
                MultiStateAppearancesOld switchingAnnotationAppearance = switchingAnnotation.AppearanceOld as MultiStateAppearancesOld;
                if (switchingAnnotationAppearance != null)
                {
                    foreach (string state in switchingAnnotationAppearance.States)
                    {
                        bool switchOff = state.Equals("Off");
                        if ((checkBoxField.IsChecked && !switchOff) ||
                            (!checkBoxField.IsChecked && switchOff))
                        {
                            switchingAnnotationAppearance.CurrentState = state;
                            break;
                        }
                    }
                }
            }

            // Every check box click counts as a modification, since the value always flips.
            this.MarkFieldAsChanged(annotation, page);
        }

        /// <summary>
        /// Records the field name with the document's format provider change manager, which tracks
        /// modified fields.
        /// </summary>
        protected void MarkFieldAsChanged(Widget annotation, RadFixedPage page)
        {
            page.InternalRadFixedPage.Document.FormatProvider.ChangesManager.MarkFieldAsModified(
                            annotation.Field.Name);
        }

        /// <summary>
        /// Can be called with no editor open: TryApplyWidgetUIControlChanges then returns false and
        /// nothing is written. The cleanup runs whenever a page is set, which also clears the state
        /// left by the radio and check box handlers. initialValue is not reset here; each click
        /// handler sets it again.
        /// </summary>
        public void FinishEditingWidget()
        {
            if (this.TryApplyWidgetUIControlChanges())
            {
                this.MarkFieldAsChanged(this.annotation, this.page);

                // Appearances are recalculated by field name, so every widget of the field is
                // redrawn with the new value.
                this.page.InternalRadFixedPage.Document.FormatProvider.
                    RecalculateWidgetAppearancesOld(this.annotation.Field.Name);
            }

            if (this.page != null)
            {
                this.pdfViewer.InvalidatePages();
                this.pdfViewer.Annotations.Remove(this.page);
                this.currentEditor = null;
                this.annotation = null;
                this.page = null;
            }
        }

        /// <summary>
        /// Reads the editor's final value as text and compares it with initialValue; on a
        /// difference it converts that text, or the editor's selection, to the field's value type
        /// and returns true.
        /// </summary>
        private bool TryApplyWidgetUIControlChanges()
        {
            if (this.currentEditor == null)
            {
                return false;
            }

            // For text and combo editors, Text is the typed or displayed text; list editors are
            // read through their selected item instead.
            string newValue = this.currentEditor.Text;

            RadListElement radListElement = this.currentEditor as RadListElement;
            if (radListElement != null)
            {
                RadListDataItem item = radListElement.SelectedItem;
                newValue = item != null ? item.Text : string.Empty;
            }
            else if (this.currentEditor is RadRadioButtonElement)
            {
                newValue = ((RadRadioButtonElement)this.currentEditor).IsChecked.ToString();
            }
            else if (this.currentEditor is RadCheckBoxElement)
            {
                newValue = ((RadCheckBoxElement)this.currentEditor).IsChecked.ToString();
            }

            bool valueChanged = initialValue != newValue;
            if (valueChanged)
            {
                if (this.annotation.Field.FieldType == FormFieldType.CombTextBox)
                {
                    ((CombTextBoxField)this.annotation.Field).Value = newValue;
                }
                else if (this.annotation.Field.FieldType == FormFieldType.TextBox)
                {
                    ((TextField)this.annotation.Field).Value = newValue;
                }
                else if (this.annotation.Field.FieldType == FormFieldType.ListBox)
                {
                    RadListElement listBoxUI = (RadListElement)this.currentEditor;
                    RadListDataItem item = listBoxUI.SelectedItem;
                    newValue = item != null ? item.Text : string.Empty;

                    // Collects the bound ChoiceOption of every selected item, in SelectedItems
                    // order, into an array; an empty selection stores an empty array.
                    List<ChoiceOption> values = new List<ChoiceOption>();
                    int count = listBoxUI.SelectedItems.Count;
                    for (int i = 0; i < count; i++)
                    {
                        values.Add((ChoiceOption)listBoxUI.SelectedItems[i].DataBoundItem);
                    }

                    ChoiceOption[] choices = new ChoiceOption[count];
                    values.CopyTo(choices);

                    ((ListBoxField)this.annotation.Field).Value = choices;
                }
                else if (this.annotation.Field.FieldType == FormFieldType.ComboBox)
                {
                    RadDropDownListElement comboBoxUI = (RadDropDownListElement)this.currentEditor;
                    newValue = null;
                    if (comboBoxUI.SelectedItem != null)
                    {
                        newValue = ((RadDropDownListElement)this.currentEditor).SelectedItem.Text;
                    }

                    ChoiceOption option = (ChoiceOption)((RadDropDownListElement)this.currentEditor).SelectedValue;
                    // In the editable style, text that does not match the selected option's Value
                    // becomes a new option. Example: options "Red" and "Blue", user types "Green":
                    // SelectedValue is null, so new ChoiceOption("Green") is stored. In
                    // DropDownList style the selected option, possibly null, is stored.
                    if (comboBoxUI.DropDownStyle == RadDropDownStyle.DropDown && (option == null || option.Value != comboBoxUI.Text))
                    {
                        option = new ChoiceOption(comboBoxUI.Text);
                    }

                    ((ComboBoxField)this.annotation.Field).Value = option;
                }

                return true;
            }

            return valueChanged;
        }

        /// <summary>
        /// FontsHelper maps the PDF font name to a family name; only that family and a size are
        /// applied to the editor.
        /// </summary>
        private void SetControlTextProperties(RadItem control, RadPdfViewerElement pdfViewer)
        {
            VariableTextProperties textProperties = this.annotation.TextProperties;

            string fontName = string.Empty;
            FontWeight fontWeight;
            FontStyle fontStyle;
            FontsHelper.GetFontFamily(textProperties.Font.FontName, out fontName, out fontWeight, out fontStyle);
            double heitgh = ((Rect)control.Tag).Height;

            // A font size that is not positive falls back to half the widget height. Example:
            // height 20 gives 10, and a ScaleFactor of 1.5 gives a 15-point font.
            float sizaMultiplier = (float)heitgh / 2;

            if (textProperties.FontSize > 0)
            {
                sizaMultiplier = (float)textProperties.FontSize;
            }

            control.Font = new Font(fontName, sizaMultiplier * pdfViewer.ScaleFactor);

            // Only RGB fill colours become the fore colour; any other colour space leaves the
            // editor's default.
            RgbColor color = textProperties.Fill as RgbColor;
            if (color != null)
            {
                control.ForeColor = SysColor.FromArgb(255, (int)color.R, (int)color.G, (int)color.B);
            }
        }
    }

    /// <summary>
    /// Supplies page elements to the virtualized view, creating them through the viewer and
    /// reporting each page's scaled size.
    /// </summary>
    public class FixedPageElementProvider : BaseVirtualizedElementProvider<RadFixedPage>
    {
        private RadPdfViewerElement pdfViewer;

        public FixedPageElementProvider(RadPdfViewerElement pdfViewer)
        {
            this.pdfViewer = pdfViewer;
        }

        public override IVirtualizedElement<RadFixedPage> CreateElement(RadFixedPage data, object context)
        {
            return this.pdfViewer.CreatePageElement(data, context);
        }

        /// <summary>
        /// Example: a 612 by 792 page at ScaleFactor 0.5 gives 306 by 396 when IsVertivcal is true,
        /// and the swapped 396 by 306 otherwise.
        /// </summary>
        public override System.Drawing.SizeF GetElementSize(RadFixedPage item)
        {
            float width = (float)item.ActualWidth * this.pdfViewer.ScaleFactor;
            float height = (float)item.ActualHeight * this.pdfViewer.ScaleFactor;
            if (this.pdfViewer.IsVertivcal)
            {
                return new System.Drawing.SizeF(width, height);
            }
            else
            {
                return new System.Drawing.SizeF(height, width);
            }
        }
    }
}
