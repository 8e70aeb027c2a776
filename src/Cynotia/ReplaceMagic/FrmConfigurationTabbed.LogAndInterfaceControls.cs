/*
 * Keeps the options form's log, threading, HTTP, memory, language and display controls behind
 * internal virtual properties, each backed by a private field. Plain properties only store and
 * return the control. The others also move an event subscription whenever a new control is
 * assigned: the handler is removed from the control being replaced and then added to the incoming
 * one, so events always come from the instance the property currently holds. Every setter is
 * marked Synchronized, so assignments on one form instance run one at a time, while getters read
 * their field without taking that lock.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{
	public partial class FrmConfigurationTabbed : Telerik.WinControls.UI.RadForm
	{
		/// <summary>
		/// Plain wrapper around the file dialog: no dialog event is subscribed, so this property
		/// adds no behaviour beyond storing the instance.
		/// </summary>
		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1
		{
			get
			{
				return _OpenFileDialog1;
			}

			// On an instance member, MethodImplOptions.Synchronized locks on the form object
			// itself for the whole setter, so two threads assigning controls on the same form run
			// one after the other; the getter above takes no lock and can run alongside a write.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_OpenFileDialog1 = value;
			}
		}

		/// <summary>
		/// Backing store for OpenFileDialog1; since its property wires no events, writing here
		/// directly has the same effect as going through the setter.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
		/// <summary>
		/// Wraps the checkbox whose ToggleStateChanged calls
		/// chkCreateNewLogFile_ToggleStateChanged; the setter keeps that single subscription
		/// attached to whichever checkbox is currently stored.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkCreateNewLogFile
		{
			get
			{
				return _chkCreateNewLogFile;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// A fresh delegate is built from the method group on every call, yet the -= below
				// still removes the earlier subscription because delegates compare equal by target
				// and method, not by reference.
				Telerik.WinControls.UI.StateChangedEventHandler ChkCreateNewLogFile_ToggleStateChanged = chkCreateNewLogFile_ToggleStateChanged;
				// On the first assignment the field is still null, so only the subscription step
				// below runs; on later assignments the outgoing checkbox must lose the handler, or
				// its toggles would keep calling into this form.
				if (_chkCreateNewLogFile != null)
				{
					_chkCreateNewLogFile.ToggleStateChanged -= ChkCreateNewLogFile_ToggleStateChanged;
				}

				// The field is updated before the new subscription is added. Assigning null
				// therefore leaves no control stored and no subscription anywhere.
				_chkCreateNewLogFile = value;
				// Worked case: assigning checkbox A and then A again removes the handler and adds
				// it back, leaving one subscription; without the earlier -= there would be two,
				// and each toggle would run the handler twice.
				if (_chkCreateNewLogFile != null)
				{
					_chkCreateNewLogFile.ToggleStateChanged += ChkCreateNewLogFile_ToggleStateChanged;
				}
			}
		}

		/// <summary>
		/// Always assign through chkCreateNewLogFile: writing this field directly skips the handler
		/// swap, so a new checkbox would raise nothing into the form and the old one would still be
		/// subscribed.
		/// </summary>
		private Telerik.WinControls.UI.RadCheckBox _chkCreateNewLogFile;
		/// <summary>
		/// Same swap pattern as chkCreateNewLogFile, here for
		/// chkFrequentRefresh_ToggleStateChanged.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkFrequentRefresh
		{
			get
			{
				return _chkFrequentRefresh;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Local delegate used for both the -= and the +=, so removal and addition refer to
				// the same target and method.
				Telerik.WinControls.UI.StateChangedEventHandler ChkFrequentRefresh_ToggleStateChanged = chkFrequentRefresh_ToggleStateChanged;
				if (_chkFrequentRefresh != null)
				{
					_chkFrequentRefresh.ToggleStateChanged -= ChkFrequentRefresh_ToggleStateChanged;
				}

				_chkFrequentRefresh = value;
				if (_chkFrequentRefresh != null)
				{
					_chkFrequentRefresh.ToggleStateChanged += ChkFrequentRefresh_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkFrequentRefresh;
		/// <summary>
		/// Label only: no events are wired.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadLabel lblNumberOfThreads2
		{
			get
			{
				return _lblNumberOfThreads2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblNumberOfThreads2 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblNumberOfThreads2;
		/// <summary>
		/// Spin editor for the thread count. No ValueChanged handler is attached, so edits in this
		/// control cause no callback through this property; its value has to be read when it is
		/// needed.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadSpinEditor txtNumberOfThreads
		{
			get
			{
				return _txtNumberOfThreads;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtNumberOfThreads = value;
			}
		}

		private Telerik.WinControls.UI.RadSpinEditor _txtNumberOfThreads;
		/// <summary>
		/// Stores the checkbox without wiring any event, unlike chkListFoldersConsole below, which
		/// has a toggle handler.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkListDocumentsConsole
		{
			get
			{
				return _chkListDocumentsConsole;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkListDocumentsConsole = value;
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkListDocumentsConsole;
		/// <summary>
		/// Keeps chkListFoldersConsole_ToggleStateChanged attached to the current checkbox, using
		/// the same remove-then-add order as the other toggle properties.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkListFoldersConsole
		{
			get
			{
				return _chkListFoldersConsole;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler ChkListFoldersConsole_ToggleStateChanged = chkListFoldersConsole_ToggleStateChanged;
				if (_chkListFoldersConsole != null)
				{
					_chkListFoldersConsole.ToggleStateChanged -= ChkListFoldersConsole_ToggleStateChanged;
				}

				_chkListFoldersConsole = value;
				if (_chkListFoldersConsole != null)
				{
					_chkListFoldersConsole.ToggleStateChanged += ChkListFoldersConsole_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkListFoldersConsole;
		/// <summary>
		/// The setter attaches txtHTTPConnections_Leave to the Leave event of the label assigned
		/// here, using the same detach-from-old, attach-to-new order.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadLabel lblHTTPConnections2
		{
			get
			{
				return _lblHTTPConnections2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Leave is a plain EventHandler event, so this local uses EventHandler instead of
				// the Telerik state-changed delegate used by the checkboxes.
				EventHandler TxtHTTPConnections_Leave = txtHTTPConnections_Leave;
				if (_lblHTTPConnections2 != null)
				{
					_lblHTTPConnections2.Leave -= TxtHTTPConnections_Leave;
				}

				_lblHTTPConnections2 = value;
				if (_lblHTTPConnections2 != null)
				{
					_lblHTTPConnections2.Leave += TxtHTTPConnections_Leave;
				}
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblHTTPConnections2;
		/// <summary>
		/// Holds the HTTP connection setting as free text; this setter subscribes nothing, so no
		/// parsing or range check happens here.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadTextBox txtHTTPConnections
		{
			get
			{
				return _txtHTTPConnections;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtHTTPConnections = value;
			}
		}

		private Telerik.WinControls.UI.RadTextBox _txtHTTPConnections;
		internal virtual Telerik.WinControls.UI.RadLabel lblHTTPConnections1
		{
			get
			{
				return _lblHTTPConnections1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblHTTPConnections1 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblHTTPConnections1;
		/// <summary>
		/// Label only.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadLabel lblHTTPRequestTimeout2
		{
			get
			{
				return _lblHTTPRequestTimeout2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblHTTPRequestTimeout2 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblHTTPRequestTimeout2;
		/// <summary>
		/// Timeout entered as text in a RadTextBox; nothing in this property converts it to a
		/// number or rejects non-numeric input.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadTextBox txtHTTPRequestTimeout
		{
			get
			{
				return _txtHTTPRequestTimeout;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtHTTPRequestTimeout = value;
			}
		}

		private Telerik.WinControls.UI.RadTextBox _txtHTTPRequestTimeout;
		internal virtual Telerik.WinControls.UI.RadLabel lblHTTPRequestTimeout1
		{
			get
			{
				return _lblHTTPRequestTimeout1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblHTTPRequestTimeout1 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblHTTPRequestTimeout1;
		internal virtual Telerik.WinControls.UI.RadLabel lblNumberOfThreads1
		{
			get
			{
				return _lblNumberOfThreads1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblNumberOfThreads1 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblNumberOfThreads1;
		/// <summary>
		/// Toggle handler chkSaveVisioInNewFormat_ToggleStateChanged follows whichever checkbox is
		/// assigned here.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkSaveVisioInNewFormat
		{
			get
			{
				return _chkSaveVisioInNewFormat;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Delegate captured once so that the unsubscribe and subscribe below refer to the
				// same handler.
				Telerik.WinControls.UI.StateChangedEventHandler ChkSaveVisioInNewFormat_ToggleStateChanged = chkSaveVisioInNewFormat_ToggleStateChanged;
				if (_chkSaveVisioInNewFormat != null)
				{
					_chkSaveVisioInNewFormat.ToggleStateChanged -= ChkSaveVisioInNewFormat_ToggleStateChanged;
				}

				_chkSaveVisioInNewFormat = value;
				if (_chkSaveVisioInNewFormat != null)
				{
					_chkSaveVisioInNewFormat.ToggleStateChanged += ChkSaveVisioInNewFormat_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkSaveVisioInNewFormat;
		/// <summary>
		/// Stored only: toggling this checkbox raises no handler through this property.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkLongPathOpen
		{
			get
			{
				return _chkLongPathOpen;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkLongPathOpen = value;
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkLongPathOpen;
		/// <summary>
		/// Leave fires when focus moves off the control, so txtFDImportSeparator_Leave runs once
		/// per focus exit, not once per keystroke typed into the separator.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadTextBox txtFDImportSeparator
		{
			get
			{
				return _txtFDImportSeparator;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler TxtFDImportSeparator_Leave = txtFDImportSeparator_Leave;
				if (_txtFDImportSeparator != null)
				{
					_txtFDImportSeparator.Leave -= TxtFDImportSeparator_Leave;
				}

				// Null is accepted: the old box is unhooked and no new subscription is made.
				_txtFDImportSeparator = value;
				if (_txtFDImportSeparator != null)
				{
					_txtFDImportSeparator.Leave += TxtFDImportSeparator_Leave;
				}
			}
		}

		private Telerik.WinControls.UI.RadTextBox _txtFDImportSeparator;
		internal virtual Telerik.WinControls.UI.RadLabel lblFDImportSeparator
		{
			get
			{
				return _lblFDImportSeparator;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblFDImportSeparator = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblFDImportSeparator;
		/// <summary>
		/// The button's Click event is routed to btnOpenLogsLocation_Click; a replacement button
		/// takes over the subscription and the old one stops triggering it.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadButton btnOpenLogsLocation
		{
			get
			{
				return _btnOpenLogsLocation;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler BtnOpenLogsLocation_Click = btnOpenLogsLocation_Click;
				if (_btnOpenLogsLocation != null)
				{
					_btnOpenLogsLocation.Click -= BtnOpenLogsLocation_Click;
				}

				_btnOpenLogsLocation = value;
				if (_btnOpenLogsLocation != null)
				{
					_btnOpenLogsLocation.Click += BtnOpenLogsLocation_Click;
				}
			}
		}

		private Telerik.WinControls.UI.RadButton _btnOpenLogsLocation;
		/// <summary>
		/// Label only.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadLabel lblLogLocation
		{
			get
			{
				return _lblLogLocation;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblLogLocation = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblLogLocation;
		/// <summary>
		/// The four file-size radio buttons (MB, GB, KB, Bytes) are stored without handlers, so
		/// changing the selection reports nothing through these properties; the checked state must
		/// be read directly.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadRadioButton rbFileSizeMB
		{
			get
			{
				return _rbFileSizeMB;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rbFileSizeMB = value;
			}
		}

		private Telerik.WinControls.UI.RadRadioButton _rbFileSizeMB;
		internal virtual Telerik.WinControls.UI.RadRadioButton rbFileSizeGB
		{
			get
			{
				return _rbFileSizeGB;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rbFileSizeGB = value;
			}
		}

		private Telerik.WinControls.UI.RadRadioButton _rbFileSizeGB;
		internal virtual Telerik.WinControls.UI.RadRadioButton rbFileSizeKB
		{
			get
			{
				return _rbFileSizeKB;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rbFileSizeKB = value;
			}
		}

		private Telerik.WinControls.UI.RadRadioButton _rbFileSizeKB;
		/// <summary>
		/// Last of the four unit radio buttons; like the others, it has no event wiring.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadRadioButton rbFileSizeBytes
		{
			get
			{
				return _rbFileSizeBytes;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rbFileSizeBytes = value;
			}
		}

		private Telerik.WinControls.UI.RadRadioButton _rbFileSizeBytes;
		/// <summary>
		/// A page of the Telerik page view, stored without any events.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadPageViewPage rpvpDocumentProperties
		{
			get
			{
				return _rpvpDocumentProperties;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rpvpDocumentProperties = value;
			}
		}

		private Telerik.WinControls.UI.RadPageViewPage _rpvpDocumentProperties;
		/// <summary>
		/// Plain checkbox; the template path, template name and owner checkboxes that follow wire
		/// no events.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkIncludeTemplatePath
		{
			get
			{
				return _chkIncludeTemplatePath;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkIncludeTemplatePath = value;
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkIncludeTemplatePath;
		internal virtual Telerik.WinControls.UI.RadCheckBox chkIncludeTemplateName
		{
			get
			{
				return _chkIncludeTemplateName;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkIncludeTemplateName = value;
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkIncludeTemplateName;
		/// <summary>
		/// Plain checkbox with no handler.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkOwner
		{
			get
			{
				return _chkOwner;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkOwner = value;
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkOwner;
		/// <summary>
		/// Toggle handler chkEnforceMemoryCleanup_ToggleStateChanged moves with the checkbox, using
		/// the usual detach-then-attach order.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkEnforceMemoryCleanup
		{
			get
			{
				return _chkEnforceMemoryCleanup;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler ChkEnforceMemoryCleanup_ToggleStateChanged = chkEnforceMemoryCleanup_ToggleStateChanged;
				if (_chkEnforceMemoryCleanup != null)
				{
					_chkEnforceMemoryCleanup.ToggleStateChanged -= ChkEnforceMemoryCleanup_ToggleStateChanged;
				}

				_chkEnforceMemoryCleanup = value;
				if (_chkEnforceMemoryCleanup != null)
				{
					_chkEnforceMemoryCleanup.ToggleStateChanged += ChkEnforceMemoryCleanup_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkEnforceMemoryCleanup;
		/// <summary>
		/// Toggle handler chkEnableFiltering_ToggleStateChanged moves with the checkbox stored
		/// here.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkEnableFiltering
		{
			get
			{
				return _chkEnableFiltering;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler ChkEnableFiltering_ToggleStateChanged = chkEnableFiltering_ToggleStateChanged;
				if (_chkEnableFiltering != null)
				{
					_chkEnableFiltering.ToggleStateChanged -= ChkEnableFiltering_ToggleStateChanged;
				}

				_chkEnableFiltering = value;
				if (_chkEnableFiltering != null)
				{
					_chkEnableFiltering.ToggleStateChanged += ChkEnableFiltering_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkEnableFiltering;
		internal virtual Telerik.WinControls.UI.RadLabel lblMaxWaitTimeSeconds
		{
			get
			{
				return _lblMaxWaitTimeSeconds;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblMaxWaitTimeSeconds = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblMaxWaitTimeSeconds;
		/// <summary>
		/// Wait time kept as text; no event is wired, so its content is only seen when code reads
		/// the control.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadTextBox txtWaitToFinish
		{
			get
			{
				return _txtWaitToFinish;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtWaitToFinish = value;
			}
		}

		private Telerik.WinControls.UI.RadTextBox _txtWaitToFinish;
		internal virtual Telerik.WinControls.UI.RadLabel lblMaxWaitTime
		{
			get
			{
				return _lblMaxWaitTime;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblMaxWaitTime = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblMaxWaitTime;
		internal virtual Telerik.WinControls.UI.RadLabel lblImportSeparator2
		{
			get
			{
				return _lblImportSeparator2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblImportSeparator2 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblImportSeparator2;
		/// <summary>
		/// Stored without any handler.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkInvalidXMLCharacters
		{
			get
			{
				return _chkInvalidXMLCharacters;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkInvalidXMLCharacters = value;
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkInvalidXMLCharacters;
		/// <summary>
		/// Each of the three alignment radio buttons gets its own handler. ToggleStateChanged is
		/// raised on any state change, including being switched off, so each handler can run when
		/// its button is cleared as well as when it is selected.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadRadioButton rbPBAlignRight
		{
			get
			{
				return _rbPBAlignRight;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler RbPBAlignRight_ToggleStateChanged = rbPBAlignRight_ToggleStateChanged;
				if (_rbPBAlignRight != null)
				{
					_rbPBAlignRight.ToggleStateChanged -= RbPBAlignRight_ToggleStateChanged;
				}

				_rbPBAlignRight = value;
				if (_rbPBAlignRight != null)
				{
					_rbPBAlignRight.ToggleStateChanged += RbPBAlignRight_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadRadioButton _rbPBAlignRight;
		/// <summary>
		/// Same wiring as rbPBAlignRight, with rbPBAlignCenter_ToggleStateChanged.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadRadioButton rbPBAlignCenter
		{
			get
			{
				return _rbPBAlignCenter;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler RbPBAlignCenter_ToggleStateChanged = rbPBAlignCenter_ToggleStateChanged;
				if (_rbPBAlignCenter != null)
				{
					_rbPBAlignCenter.ToggleStateChanged -= RbPBAlignCenter_ToggleStateChanged;
				}

				_rbPBAlignCenter = value;
				if (_rbPBAlignCenter != null)
				{
					_rbPBAlignCenter.ToggleStateChanged += RbPBAlignCenter_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadRadioButton _rbPBAlignCenter;
		/// <summary>
		/// Same wiring, with rbPBAlignLeft_ToggleStateChanged.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadRadioButton rbPBAlignLeft
		{
			get
			{
				return _rbPBAlignLeft;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler RbPBAlignLeft_ToggleStateChanged = rbPBAlignLeft_ToggleStateChanged;
				if (_rbPBAlignLeft != null)
				{
					_rbPBAlignLeft.ToggleStateChanged -= RbPBAlignLeft_ToggleStateChanged;
				}

				_rbPBAlignLeft = value;
				if (_rbPBAlignLeft != null)
				{
					_rbPBAlignLeft.ToggleStateChanged += RbPBAlignLeft_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadRadioButton _rbPBAlignLeft;
		/// <summary>
		/// Despite its prefix this property holds a RadGroupBox, not a radio button; no events are
		/// wired.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadGroupBox rbFileSize
		{
			get
			{
				return _rbFileSize;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rbFileSize = value;
			}
		}

		private Telerik.WinControls.UI.RadGroupBox _rbFileSize;
		/// <summary>
		/// Also a RadGroupBox, stored plainly.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadGroupBox rbPBAlign
		{
			get
			{
				return _rbPBAlign;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_rbPBAlign = value;
			}
		}

		private Telerik.WinControls.UI.RadGroupBox _rbPBAlign;
		internal virtual Telerik.WinControls.UI.RadLabel lblLanguage
		{
			get
			{
				return _lblLanguage;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblLanguage = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblLanguage;
		/// <summary>
		/// Language drop-down with no selection-changed subscription here, so choosing an entry
		/// triggers nothing through this property.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadDropDownList ddlLanguage
		{
			get
			{
				return _ddlLanguage;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ddlLanguage = value;
			}
		}

		private Telerik.WinControls.UI.RadDropDownList _ddlLanguage;
		/// <summary>
		/// Keeps chkShowScanningSummary_ToggleStateChanged on the current checkbox; the
		/// replacement-summary checkbox below has no handler.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkShowScanningSummary
		{
			get
			{
				return _chkShowScanningSummary;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler ChkShowScanningSummary_ToggleStateChanged = chkShowScanningSummary_ToggleStateChanged;
				if (_chkShowScanningSummary != null)
				{
					_chkShowScanningSummary.ToggleStateChanged -= ChkShowScanningSummary_ToggleStateChanged;
				}

				_chkShowScanningSummary = value;
				if (_chkShowScanningSummary != null)
				{
					_chkShowScanningSummary.ToggleStateChanged += ChkShowScanningSummary_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkShowScanningSummary;
		internal virtual Telerik.WinControls.UI.RadCheckBox chkShowReplacementSummary
		{
			get
			{
				return _chkShowReplacementSummary;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkShowReplacementSummary = value;
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkShowReplacementSummary;
		/// <summary>
		/// Toggle handler chkSkipEmptyHyperlinks_ToggleStateChanged follows the stored checkbox.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkSkipEmptyHyperlinks
		{
			get
			{
				return _chkSkipEmptyHyperlinks;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler ChkSkipEmptyHyperlinks_ToggleStateChanged = chkSkipEmptyHyperlinks_ToggleStateChanged;
				if (_chkSkipEmptyHyperlinks != null)
				{
					_chkSkipEmptyHyperlinks.ToggleStateChanged -= ChkSkipEmptyHyperlinks_ToggleStateChanged;
				}

				_chkSkipEmptyHyperlinks = value;
				if (_chkSkipEmptyHyperlinks != null)
				{
					_chkSkipEmptyHyperlinks.ToggleStateChanged += ChkSkipEmptyHyperlinks_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkSkipEmptyHyperlinks;
		/// <summary>
		/// Toggle handler chkSkipPDFTextToDisplay_ToggleStateChanged follows the stored checkbox.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkSkipPDFTextToDisplay
		{
			get
			{
				return _chkSkipPDFTextToDisplay;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler ChkSkipPDFTextToDisplay_ToggleStateChanged = chkSkipPDFTextToDisplay_ToggleStateChanged;
				if (_chkSkipPDFTextToDisplay != null)
				{
					_chkSkipPDFTextToDisplay.ToggleStateChanged -= ChkSkipPDFTextToDisplay_ToggleStateChanged;
				}

				_chkSkipPDFTextToDisplay = value;
				if (_chkSkipPDFTextToDisplay != null)
				{
					_chkSkipPDFTextToDisplay.ToggleStateChanged += ChkSkipPDFTextToDisplay_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkSkipPDFTextToDisplay;
		/// <summary>
		/// Label only.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadLabel lblMaxMemory
		{
			get
			{
				return _lblMaxMemory;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblMaxMemory = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblMaxMemory;
		/// <summary>
		/// Unlike txtNumberOfThreads, this spin editor is wired to ValueChanged, which is raised
		/// for each change of value. For example, five single-step arrow clicks call
		/// txtMaxMemory_ValueChanged five times, not once when editing ends.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadSpinEditor txtMaxMemory
		{
			get
			{
				return _txtMaxMemory;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// ValueChanged uses the plain EventHandler signature, hence this local type.
				EventHandler TxtMaxMemory_ValueChanged = txtMaxMemory_ValueChanged;
				if (_txtMaxMemory != null)
				{
					_txtMaxMemory.ValueChanged -= TxtMaxMemory_ValueChanged;
				}

				_txtMaxMemory = value;
				if (_txtMaxMemory != null)
				{
					_txtMaxMemory.ValueChanged += TxtMaxMemory_ValueChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadSpinEditor _txtMaxMemory;
		/// <summary>
		/// Toggle handler chkUpdateReadFoldersStatus_ToggleStateChanged is moved to each newly
		/// assigned checkbox.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox chkUpdateReadFoldersStatus
		{
			get
			{
				return _chkUpdateReadFoldersStatus;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler ChkUpdateReadFoldersStatus_ToggleStateChanged = chkUpdateReadFoldersStatus_ToggleStateChanged;
				if (_chkUpdateReadFoldersStatus != null)
				{
					_chkUpdateReadFoldersStatus.ToggleStateChanged -= ChkUpdateReadFoldersStatus_ToggleStateChanged;
				}

				_chkUpdateReadFoldersStatus = value;
				if (_chkUpdateReadFoldersStatus != null)
				{
					_chkUpdateReadFoldersStatus.ToggleStateChanged += ChkUpdateReadFoldersStatus_ToggleStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkUpdateReadFoldersStatus;
		/// <summary>
		/// The ToggleStateChanged event of RadCheckBox1 is wired to
		/// chkHyperlinkExists_CheckStateChanged, with the same swap order on reassignment.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox1
		{
			get
			{
				return _RadCheckBox1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// The local delegate is what makes the later -= match the handler that the earlier
				// += added.
				Telerik.WinControls.UI.StateChangedEventHandler ChkHyperlinkExists_CheckStateChanged = chkHyperlinkExists_CheckStateChanged;
				if (_RadCheckBox1 != null)
				{
					_RadCheckBox1.ToggleStateChanged -= ChkHyperlinkExists_CheckStateChanged;
				}

				_RadCheckBox1 = value;
				if (_RadCheckBox1 != null)
				{
					_RadCheckBox1.ToggleStateChanged += ChkHyperlinkExists_CheckStateChanged;
				}
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _RadCheckBox1;
		/// <summary>
		/// Label stored without events.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel6
		{
			get
			{
				return _RadLabel6;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel6 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _RadLabel6;
		/// <summary>
		/// Unlike RadCheckBox1, this checkbox is stored without any event subscription.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox2
		{
			get
			{
				return _RadCheckBox2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadCheckBox2 = value;
			}
		}

		/// <summary>
		/// Backing field for RadCheckBox2; because its property wires nothing, direct writes here
		/// behave the same as using the setter, apart from the lock.
		/// </summary>
		private Telerik.WinControls.UI.RadCheckBox _RadCheckBox2;
	}
}
