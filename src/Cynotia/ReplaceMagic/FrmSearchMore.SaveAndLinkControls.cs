/*
 * Exposes the form's link-search, document-property and saved-string controls as virtual
 * properties over private backing fields. Setters for controls the form reacts to detach the
 * form's handler from the old control and attach it to the new one, so event wiring follows
 * whichever instance is assigned, including null. The other setters only replace the reference.
 * Each setter is marked Synchronized, so assignments on one form instance run one at a time. A
 * static constructor adjusts Telerik type resolution once for the type, and a close handler
 * records cancellation before closing the form.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace Cynotia.ReplaceMagic
{
	public partial class FrmSearchMore : RadForm
	{

		/// <summary>
		/// Plain getter and setter pair with no event wiring; assigning a new group box swaps only
		/// the reference, and nothing is subscribed or released.
		/// </summary>
		internal virtual RadGroupBox rgbLNK
		{
			get
			{
				return _rgbLNK;
			}

			// Synchronized on an instance setter takes a lock on the form object itself for the
			// whole assignment, so two threads cannot interleave the detach-assign-attach steps
			// used by the wired properties.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rgbLNK = value;
			}
		}

		internal virtual RadCheckBox chkDocumentProperties
		{
			get
			{
				return _chkDocumentProperties;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// The handler is kept in a local so the same delegate value is used for removal
				// and addition. Because delegates compare by target and method, removing it from
				// the old control succeeds even though it is a fresh delegate.
				StateChangedEventHandler handler = chkDocumentProperties_ToggleStateChanged;
				RadCheckBox temp = _chkDocumentProperties;
				// On the first assignment the old field is null, so there is nothing to detach.
				// Assigning the same control twice first removes and then re-adds the handler,
				// leaving exactly one subscription rather than two.
				if (temp != null)
					temp.ToggleStateChanged -= handler;
				_chkDocumentProperties = value;
				// Reads the field back rather than using value, so the handler is attached to
				// whatever the field now holds. Assigning null therefore leaves the form with no
				// subscription at all.
				temp = _chkDocumentProperties;
				if (temp != null)
					temp.ToggleStateChanged += handler;
			}
		}

		internal virtual RadCheckBox chkPDFDocumentProperties
		{
			get
			{
				return _chkPDFDocumentProperties;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Same detach-then-attach pattern as the Office document-properties checkbox, with
				// its own PDF-specific toggle handler.
				StateChangedEventHandler handler = chkPDFDocumentProperties_ToggleStateChanged;
				RadCheckBox temp = _chkPDFDocumentProperties;
				if (temp != null)
					temp.ToggleStateChanged -= handler;
				_chkPDFDocumentProperties = value;
				temp = _chkPDFDocumentProperties;
				if (temp != null)
					temp.ToggleStateChanged += handler;
			}
		}

		/// <summary>
		/// Unwired checkbox; its state is only read by code that queries the property.
		/// </summary>
		internal virtual RadCheckBox chkNotes
		{
			get
			{
				return _chkNotes;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkNotes = value;
			}
		}

		internal virtual RadCheckBox chkBookmark
		{
			get
			{
				return _chkBookmark;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkBookmark = value;
			}
		}

		internal virtual RadCheckBox chkBackupOnlyChangedDocs
		{
			get
			{
				return _chkBackupOnlyChangedDocs;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkBackupOnlyChangedDocs = value;
			}
		}

		internal virtual RadLabel lblShowPDFDocProps
		{
			get
			{
				return _lblShowPDFDocProps;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Click on a label is wired here, so the label acts as a clickable link and the
				// handler is moved along with any replacement label.
				System.EventHandler handler = lblShowPDFDocProps_Click;
				RadLabel temp = _lblShowPDFDocProps;
				if (temp != null)
					temp.Click -= handler;
				_lblShowPDFDocProps = value;
				temp = _lblShowPDFDocProps;
				if (temp != null)
					temp.Click += handler;
			}
		}

		internal virtual RadLabel lblShowDocProps
		{
			get
			{
				return _lblShowDocProps;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// The handler attached here is lblDocProps_Click, whose name does not match the
				// property name. Searching for the property name alone will not find its click
				// logic.
				System.EventHandler handler = lblDocProps_Click;
				RadLabel temp = _lblShowDocProps;
				if (temp != null)
					temp.Click -= handler;
				_lblShowDocProps = value;
				temp = _lblShowDocProps;
				if (temp != null)
					temp.Click += handler;
			}
		}

		internal virtual RadCheckBox chkLNKIconLocation
		{
			get
			{
				return _chkLNKIconLocation;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkLNKIconLocation = value;
			}
		}

		internal virtual RadButton btnRemoveStrings
		{
			get
			{
				return _btnRemoveStrings;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Wires the remove-strings button's Click so replacing the button keeps the
				// removal action attached to the current instance.
				System.EventHandler handler = btnRemoveStrings_Click;
				RadButton temp = _btnRemoveStrings;
				if (temp != null)
					temp.Click -= handler;
				_btnRemoveStrings = value;
				temp = _btnRemoveStrings;
				if (temp != null)
					temp.Click += handler;
			}
		}

		internal virtual RadCheckBox chkDocumentTemplate
		{
			get
			{
				return _chkDocumentTemplate;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkDocumentTemplate = value;
			}
		}

		internal virtual RadCheckBox chkPDFLaunchAction
		{
			get
			{
				return _chkPDFLaunchAction;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkPDFLaunchAction = value;
			}
		}

		/// <summary>
		/// The formulas checkbox reacts to toggling, so it carries the same handler wiring as the
		/// document-property checkboxes.
		/// </summary>
		internal virtual RadCheckBox chkOfficeFormulas
		{
			get
			{
				return _chkOfficeFormulas;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler handler = chkOfficeFormulas_ToggleStateChanged;
				RadCheckBox temp = _chkOfficeFormulas;
				if (temp != null)
					temp.ToggleStateChanged -= handler;
				_chkOfficeFormulas = value;
				temp = _chkOfficeFormulas;
				if (temp != null)
					temp.ToggleStateChanged += handler;
			}
		}

		internal virtual RadRadioButton rbOnlyHyperlinks
		{
			get
			{
				return _rbOnlyHyperlinks;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Each of the three link-scope radio buttons has its own ToggleStateChanged
				// handler. That handler fires on any change of that button's own toggle state, not
				// only when it becomes checked.
				StateChangedEventHandler handler = rbOnlyHyperlinks_ToggleStateChanged;
				RadRadioButton temp = _rbOnlyHyperlinks;
				if (temp != null)
					temp.ToggleStateChanged -= handler;
				_rbOnlyHyperlinks = value;
				temp = _rbOnlyHyperlinks;
				if (temp != null)
					temp.ToggleStateChanged += handler;
			}
		}

		internal virtual RadRadioButton rbOnlyFileLinks
		{
			get
			{
				return _rbOnlyFileLinks;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler handler = rbOnlyFileLinks_ToggleStateChanged;
				RadRadioButton temp = _rbOnlyFileLinks;
				if (temp != null)
					temp.ToggleStateChanged -= handler;
				_rbOnlyFileLinks = value;
				temp = _rbOnlyFileLinks;
				if (temp != null)
					temp.ToggleStateChanged += handler;
			}
		}

		/// <summary>
		/// Page view and its pages are layout containers with no wired events.
		/// </summary>
		internal virtual RadPageView rpvLinksTypes
		{
			get
			{
				return _rpvLinksTypes;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rpvLinksTypes = value;
			}
		}

		internal virtual RadPageViewPage RadPageViewPage1
		{
			get
			{
				return _RadPageViewPage1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPageViewPage1 = value;
			}
		}

		internal virtual RadRadioButton rbAllLinks
		{
			get
			{
				return _rbAllLinks;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler handler = rbAllLinks_ToggleStateChanged;
				RadRadioButton temp = _rbAllLinks;
				if (temp != null)
					temp.ToggleStateChanged -= handler;
				_rbAllLinks = value;
				temp = _rbAllLinks;
				if (temp != null)
					temp.ToggleStateChanged += handler;
			}
		}

		internal virtual RadButton btnAddStrings
		{
			get
			{
				return _btnAddStrings;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// The add-strings button is wired to RadButton1_Click, a handler whose name
				// differs from the property. Renaming either side must keep this assignment in
				// step.
				System.EventHandler handler = RadButton1_Click;
				RadButton temp = _btnAddStrings;
				if (temp != null)
					temp.Click -= handler;
				_btnAddStrings = value;
				temp = _btnAddStrings;
				if (temp != null)
					temp.Click += handler;
			}
		}

		internal virtual RadPageViewPage pgCustom
		{
			get
			{
				return _pgCustom;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_pgCustom = value;
			}
		}

		internal virtual RadGroupBox rgbCustom
		{
			get
			{
				return _rgbCustom;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rgbCustom = value;
			}
		}

		internal virtual RadCheckBox chkCustom
		{
			get
			{
				return _chkCustom;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkCustom = value;
			}
		}

		/// <summary>
		/// Unwired checkbox; whether search and replace strings are saved is read from its state
		/// elsewhere rather than reacted to here.
		/// </summary>
		internal virtual RadCheckBox chkSaveSearchReplaceStrings
		{
			get
			{
				return _chkSaveSearchReplaceStrings;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkSaveSearchReplaceStrings = value;
			}
		}

		internal virtual RadDropDownList ddSavedStrings
		{
			get
			{
				return _ddSavedStrings;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Uses Telerik's PositionChangedEventHandler, the delegate type that
				// RadDropDownList.SelectedIndexChanged expects, rather than the standard
				// EventHandler.
				Telerik.WinControls.UI.Data.PositionChangedEventHandler handler = ddSavedStrings_SelectedIndexChanged;
				RadDropDownList temp = _ddSavedStrings;
				if (temp != null)
					temp.SelectedIndexChanged -= handler;
				_ddSavedStrings = value;
				temp = _ddSavedStrings;
				if (temp != null)
					temp.SelectedIndexChanged += handler;
			}
		}

		internal virtual RadLabel RadLabel1
		{
			get
			{
				return _RadLabel1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel1 = value;
			}
		}

		internal virtual RadLabel RadLabel3
		{
			get
			{
				return _RadLabel3;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel3 = value;
			}
		}

		/// <summary>
		/// The save-name text box has no events; its text is read on demand.
		/// </summary>
		internal virtual RadTextBox txtSaveName
		{
			get
			{
				return _txtSaveName;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtSaveName = value;
			}
		}

		internal virtual RadButton btnSaveStrings
		{
			get
			{
				return _btnSaveStrings;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Wires the save button's Click so saving named strings follows the current button
				// instance.
				System.EventHandler handler = btnSaveStrings_Click;
				RadButton temp = _btnSaveStrings;
				if (temp != null)
					temp.Click -= handler;
				_btnSaveStrings = value;
				temp = _btnSaveStrings;
				if (temp != null)
					temp.Click += handler;
			}
		}

		internal virtual RadCheckBox chkSaveConfiguration
		{
			get
			{
				return _chkSaveConfiguration;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// The save-configuration checkbox reacts to each toggle, so its handler is moved
				// along with the control like the other wired checkboxes.
				StateChangedEventHandler handler = chkSaveConfiguration_ToggleStateChanged;
				RadCheckBox temp = _chkSaveConfiguration;
				if (temp != null)
					temp.ToggleStateChanged -= handler;
				_chkSaveConfiguration = value;
				temp = _chkSaveConfiguration;
				if (temp != null)
					temp.ToggleStateChanged += handler;
			}
		}

		/// <summary>
		/// A static constructor runs once, before the first instance is created or any static
		/// member is used. The resolver flag is therefore set before any of this form's controls
		/// are built.
		/// </summary>
		static FrmSearchMore()
		{
			Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
		}

		/// <summary>
		/// Sets m_canceled before calling Close, so any handler that runs while the form closes,
		/// and any caller that checks the flag afterwards, already sees the form as canceled.
		/// </summary>
		private void frmSearchMore_Close(object sender, EventArgs e)
		{
			m_canceled = true;
			Close();
		}
	}
}
