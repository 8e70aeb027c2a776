using System.Drawing;
using System.Windows;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.UI;
using ContentAlignment = System.Drawing.ContentAlignment;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

namespace Telerik.WinControls.UI.Diagrams
{
	partial class RadDiagramItem
	{
		/// <summary> Gets a value indicating whether edited text is hosted in a texBox. </summary>
		private bool UseTextBoxEditor
		{
			// Always true, so editing always goes through editTextBox and the Content branches are
			// not taken.
			get { return true; }
		}

		/// <summary>
		/// Gets a string representation of the Content property.
		/// </summary>
		private string ContentString
		{
			get 
			{ 
				// Null content gives an empty string rather than null.
				if (this.Content != null)
				{
					return this.Content.ToString();
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the undo-redo service of the hosting diagram.
		/// </summary>
		private IUndoRedoService UndoRedoService
		{
			get
			{
				// Null until Initialize has supplied a service locator.
				if (this.ServiceLocator != null)
				{
					return this.ServiceLocator.UndoRedoService;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets the selection service of the hosting diagram.
		/// </summary>
		private ISelectionService<IDiagramItem> SelectionService
		{
			get
			{
				if (this.ServiceLocator != null)
				{
					return this.ServiceLocator.SelectionService;
				}

				return null;
			}
		}

		#region Edit Mode

		/// <summary>
		/// Gets the edited content.
		/// </summary>
		/// <returns></returns>
		private object GetEditedContent()
		{
			object resultContent;

			if (this.UseTextBoxEditor)
			{
				// Null outside edit mode, for example when coercing to false on an item that was
				// never edited.
				resultContent = this.editTextBox == null ? null : this.editTextBox.Text;
			}
			else
			{
				resultContent = this.Content;
			}

			return resultContent;
		}

		/// <summary> Puts the item in edit mode. </summary>
		private void GoToEditMode()
		{
			// Does nothing before the box exists, for example when the template is applied before
			// edit mode has created one.
			if (this.UseTextBoxEditor && this.editTextBox != null)
			{
				this.CustomizeTextBoxEditor();
			}
		}

		/// <summary>
		/// Customizes the text box editor.
		/// </summary>
		protected virtual void CustomizeTextBoxEditor()
		{
			this.editTextBox.Visibility = ElementVisibility.Visible;

			// The item is laid out again with the box visible before the box properties are
			// applied.
			this.InvalidateMeasure(true);
			this.UpdateLayout();

			// AutoSize stays off during setup and is turned back on as the last step.
			this.editTextBox.AutoSize = false;
			this.editTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.editTextBox.Alignment = ContentAlignment.TopLeft;

			// Assigning a space first means that the next assignment is always a real change, even
			// if the box already held this text.
			this.editTextBox.Text = " ";
			this.editTextBox.Text = this.Text;

			string fontfamily = this.Font.FontFamily.Name;
			float fontsize = this.Font.Size;
			// The font is scaled by the total X scale, and the inverse scale is applied below. At
			// scale 2, a 10 pt font becomes 20 pt and is then drawn at 0.5.
			this.editTextBox.Font = new System.Drawing.Font(fontfamily, fontsize * this.TotalTransform.ScaleX);
			this.editTextBox.AcceptsReturn = true;
			this.editTextBox.Multiline = true;

			// The box is counter-rotated by the item's total rotation. An item rotated 30 degrees
			// gets a box at -30 degrees.
			this.editTextBox.AngleTransform = -this.TotalTransform.Rotation;
			this.editTextBox.ScaleTransform = new SizeF((1.0f / this.TotalTransform.ScaleX), (1.0f / this.TotalTransform.ScaleY));

			this.editTextBox.DrawFill = true;

            if (!TelerikHelper.IsDarkTheme(ElementTree.ThemeName))
            {
                this.editTextBox.SetDefaultValueOverride(RadTextBoxElement.BackColorProperty, Color.White);
            }

			this.editTextBox.Opacity = 1.0;
			this.editTextBox.NumberOfColors = 1;
			this.editTextBox.Focus();
			this.editTextBox.SelectAll();
			// Places the editor above sibling children that have a lower ZIndex.
			this.editTextBox.ZIndex = 1000;
			this.editTextBox.AutoSize = true;
		}

		#endregion

		#region Properties

		public object DataBoundItem { get; set; }
		#endregion

		#region ISupportMouseOver Explicit Implementation

		bool ISupportMouseOver.IsMouseOver
		{
			get { return this.IsMouseOver; }
		}

		#endregion
	}
}
