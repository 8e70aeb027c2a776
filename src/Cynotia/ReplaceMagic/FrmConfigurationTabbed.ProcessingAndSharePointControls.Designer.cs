using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmConfigurationTabbed : global::Telerik.WinControls.UI.RadForm
    {
        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSkipOfflineDocuments
        {
            get
            {
                return _chkSkipOfflineDocuments;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSkipOfflineDocuments_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSkipOfflineDocuments = _chkSkipOfflineDocuments;
                if (withEventsField__chkSkipOfflineDocuments != null)
                {
                    withEventsField__chkSkipOfflineDocuments.ToggleStateChanged -= obj;
                }
                _chkSkipOfflineDocuments = value;
                withEventsField__chkSkipOfflineDocuments = _chkSkipOfflineDocuments;
                if (withEventsField__chkSkipOfflineDocuments != null)
                {
                    withEventsField__chkSkipOfflineDocuments.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkContinueReplacements
        {
            get
            {
                return _chkContinueReplacements;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkContinueReplacements_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkContinueReplacements = _chkContinueReplacements;
                if (withEventsField__chkContinueReplacements != null)
                {
                    withEventsField__chkContinueReplacements.ToggleStateChanged -= obj;
                }
                _chkContinueReplacements = value;
                withEventsField__chkContinueReplacements = _chkContinueReplacements;
                if (withEventsField__chkContinueReplacements != null)
                {
                    withEventsField__chkContinueReplacements.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkUltraFastScan
        {
            get
            {
                return _chkUltraFastScan;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkUltraFastScan_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkUltraFastScan = _chkUltraFastScan;
                if (withEventsField__chkUltraFastScan != null)
                {
                    withEventsField__chkUltraFastScan.ToggleStateChanged -= obj;
                }
                _chkUltraFastScan = value;
                withEventsField__chkUltraFastScan = _chkUltraFastScan;
                if (withEventsField__chkUltraFastScan != null)
                {
                    withEventsField__chkUltraFastScan.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblFileSizeToSkip1
        {
            get
            {
                return _lblFileSizeToSkip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFileSizeToSkip1 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadTextBox txtFileSizeToSkip
        {
            get
            {
                return _txtFileSizeToSkip;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtFileSizeToSkip = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblFileSizeToSkip2
        {
            get
            {
                return _lblFileSizeToSkip2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFileSizeToSkip2 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadPageViewPage rpvpDatabaseConfiguration
        {
            get
            {
                return _rpvpDatabaseConfiguration;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rpvpDatabaseConfiguration = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadButton btnDBWizard
        {
            get
            {
                return _btnDBWizard;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = btnDBWizard_Click;
                global::Telerik.WinControls.UI.RadButton withEventsField__btnDBWizard = _btnDBWizard;
                if (withEventsField__btnDBWizard != null)
                {
                    withEventsField__btnDBWizard.Click -= obj;
                }
                _btnDBWizard = value;
                withEventsField__btnDBWizard = _btnDBWizard;
                if (withEventsField__btnDBWizard != null)
                {
                    withEventsField__btnDBWizard.Click += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblDatabaseStatus
        {
            get
            {
                return _lblDatabaseStatus;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDatabaseStatus = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadPageViewPage rpvpSharePointConfiguration
        {
            get
            {
                return _rpvpSharePointConfiguration;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rpvpSharePointConfiguration = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadTextBox txtLongRunningProcessingTimeout
        {
            get
            {
                return _txtLongRunningProcessingTimeout;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtLongRunningProcessingTimeout = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkStopLongRunningProcessing
        {
            get
            {
                return _chkStopLongRunningProcessing;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkStopLongRunningProcessing = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblProcessingTimeout
        {
            get
            {
                return _lblProcessingTimeout;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblProcessingTimeout = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSkipFilelinkChangeLonger255
        {
            get
            {
                return _chkSkipFilelinkChangeLonger255;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSkipFilelinkChangeLonger255_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSkipFilelinkChangeLonger255 = _chkSkipFilelinkChangeLonger255;
                if (withEventsField__chkSkipFilelinkChangeLonger255 != null)
                {
                    withEventsField__chkSkipFilelinkChangeLonger255.ToggleStateChanged -= obj;
                }
                _chkSkipFilelinkChangeLonger255 = value;
                withEventsField__chkSkipFilelinkChangeLonger255 = _chkSkipFilelinkChangeLonger255;
                if (withEventsField__chkSkipFilelinkChangeLonger255 != null)
                {
                    withEventsField__chkSkipFilelinkChangeLonger255.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPKeepContentApproval
        {
            get
            {
                return _chkSPKeepContentApproval;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPKeepContentApproval_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSPKeepContentApproval = _chkSPKeepContentApproval;
                if (withEventsField__chkSPKeepContentApproval != null)
                {
                    withEventsField__chkSPKeepContentApproval.ToggleStateChanged -= obj;
                }
                _chkSPKeepContentApproval = value;
                withEventsField__chkSPKeepContentApproval = _chkSPKeepContentApproval;
                if (withEventsField__chkSPKeepContentApproval != null)
                {
                    withEventsField__chkSPKeepContentApproval.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPDisableForceCheckOut
        {
            get
            {
                return _chkSPDisableForceCheckOut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPDisableForceCheckOut_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSPDisableForceCheckOut = _chkSPDisableForceCheckOut;
                if (withEventsField__chkSPDisableForceCheckOut != null)
                {
                    withEventsField__chkSPDisableForceCheckOut.ToggleStateChanged -= obj;
                }
                _chkSPDisableForceCheckOut = value;
                withEventsField__chkSPDisableForceCheckOut = _chkSPDisableForceCheckOut;
                if (withEventsField__chkSPDisableForceCheckOut != null)
                {
                    withEventsField__chkSPDisableForceCheckOut.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPDisableMinorVersions
        {
            get
            {
                return _chkSPDisableMinorVersions;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkSPDisableMinorVersions = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPRequireVersioning
        {
            get
            {
                return _chkSPRequireVersioning;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPRequireVersioning_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSPRequireVersioning = _chkSPRequireVersioning;
                if (withEventsField__chkSPRequireVersioning != null)
                {
                    withEventsField__chkSPRequireVersioning.ToggleStateChanged -= obj;
                }
                _chkSPRequireVersioning = value;
                withEventsField__chkSPRequireVersioning = _chkSPRequireVersioning;
                if (withEventsField__chkSPRequireVersioning != null)
                {
                    withEventsField__chkSPRequireVersioning.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadRadioButton rbPOST
        {
            get
            {
                return _rbPOST;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbPOST = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadRadioButton rbGET
        {
            get
            {
                return _rbGET;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbGET = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadRadioButton rbHEAD
        {
            get
            {
                return _rbHEAD;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbHEAD = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadGroupBox RadGroupBox6
        {
            get
            {
                return _RadGroupBox6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadGroupBox6 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPLastAccessedDate
        {
            get
            {
                return _chkSPLastAccessedDate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkSPLastAccessedDate = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPLastModifiedDate
        {
            get
            {
                return _chkSPLastModifiedDate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPLastModifiedDate_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSPLastModifiedDate = _chkSPLastModifiedDate;
                if (withEventsField__chkSPLastModifiedDate != null)
                {
                    withEventsField__chkSPLastModifiedDate.ToggleStateChanged -= obj;
                }
                _chkSPLastModifiedDate = value;
                withEventsField__chkSPLastModifiedDate = _chkSPLastModifiedDate;
                if (withEventsField__chkSPLastModifiedDate != null)
                {
                    withEventsField__chkSPLastModifiedDate.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkDocsAgeStats
        {
            get
            {
                return _chkDocsAgeStats;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkDocsAgeStats = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPThrottlingOff
        {
            get
            {
                return _chkSPThrottlingOff;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPThrottlingOff_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSPThrottlingOff = _chkSPThrottlingOff;
                if (withEventsField__chkSPThrottlingOff != null)
                {
                    withEventsField__chkSPThrottlingOff.ToggleStateChanged -= obj;
                }
                _chkSPThrottlingOff = value;
                withEventsField__chkSPThrottlingOff = _chkSPThrottlingOff;
                if (withEventsField__chkSPThrottlingOff != null)
                {
                    withEventsField__chkSPThrottlingOff.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadTextBox txtSPThrottlingSleepTIme
        {
            get
            {
                return _txtSPThrottlingSleepTIme;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSPThrottlingSleepTIme = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblThrottle2
        {
            get
            {
                return _lblThrottle2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblThrottle2 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblThrottle1
        {
            get
            {
                return _lblThrottle1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblThrottle1 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPAddRMFields
        {
            get
            {
                return _chkSPAddRMFields;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPAddRMFields_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSPAddRMFields = _chkSPAddRMFields;
                if (withEventsField__chkSPAddRMFields != null)
                {
                    withEventsField__chkSPAddRMFields.ToggleStateChanged -= obj;
                }
                _chkSPAddRMFields = value;
                withEventsField__chkSPAddRMFields = _chkSPAddRMFields;
                if (withEventsField__chkSPAddRMFields != null)
                {
                    withEventsField__chkSPAddRMFields.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblSharePointNotification2
        {
            get
            {
                return _lblSharePointNotification2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSharePointNotification2 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblSharePointNotification1
        {
            get
            {
                return _lblSharePointNotification1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSharePointNotification1 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel23
        {
            get
            {
                return _RadLabel23;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel23 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel25
        {
            get
            {
                return _RadLabel25;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel25 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel24
        {
            get
            {
                return _RadLabel24;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel24 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPReplaceMagicCheckOut
        {
            get
            {
                return _chkSPReplaceMagicCheckOut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPReplaceMagicCheckOut_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSPReplaceMagicCheckOut = _chkSPReplaceMagicCheckOut;
                if (withEventsField__chkSPReplaceMagicCheckOut != null)
                {
                    withEventsField__chkSPReplaceMagicCheckOut.ToggleStateChanged -= obj;
                }
                _chkSPReplaceMagicCheckOut = value;
                withEventsField__chkSPReplaceMagicCheckOut = _chkSPReplaceMagicCheckOut;
                if (withEventsField__chkSPReplaceMagicCheckOut != null)
                {
                    withEventsField__chkSPReplaceMagicCheckOut.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkSPEnforceCheckIn
        {
            get
            {
                return _chkSPEnforceCheckIn;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPEnforceCheckIn_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkSPEnforceCheckIn = _chkSPEnforceCheckIn;
                if (withEventsField__chkSPEnforceCheckIn != null)
                {
                    withEventsField__chkSPEnforceCheckIn.ToggleStateChanged -= obj;
                }
                _chkSPEnforceCheckIn = value;
                withEventsField__chkSPEnforceCheckIn = _chkSPEnforceCheckIn;
                if (withEventsField__chkSPEnforceCheckIn != null)
                {
                    withEventsField__chkSPEnforceCheckIn.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblSPQueryRowCountDescription
        {
            get
            {
                return _lblSPQueryRowCountDescription;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSPQueryRowCountDescription = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadTextBox txtSPQueryRowCount
        {
            get
            {
                return _txtSPQueryRowCount;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSPQueryRowCount = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblQueryRowCount
        {
            get
            {
                return _lblQueryRowCount;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblQueryRowCount = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel27
        {
            get
            {
                return _RadLabel27;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel27 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel26
        {
            get
            {
                return _RadLabel26;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel26 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel29
        {
            get
            {
                return _RadLabel29;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel29 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel28
        {
            get
            {
                return _RadLabel28;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel28 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel lblRereadConfiguration
        {
            get
            {
                return _lblRereadConfiguration;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblRereadConfiguration = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadTextBox txtRereadConfigurationDocuments
        {
            get
            {
                return _txtRereadConfigurationDocuments;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtRereadConfigurationDocuments = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkRereadConfiguration
        {
            get
            {
                return _chkRereadConfiguration;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = chkRereadConfiguration_ToggleStateChanged;
                global::Telerik.WinControls.UI.RadCheckBox withEventsField__chkRereadConfiguration = _chkRereadConfiguration;
                if (withEventsField__chkRereadConfiguration != null)
                {
                    withEventsField__chkRereadConfiguration.ToggleStateChanged -= obj;
                }
                _chkRereadConfiguration = value;
                withEventsField__chkRereadConfiguration = _chkRereadConfiguration;
                if (withEventsField__chkRereadConfiguration != null)
                {
                    withEventsField__chkRereadConfiguration.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkShowWindowsShortcutsInHyperlinksTab
        {
            get
            {
                return _chkShowWindowsShortcutsInHyperlinksTab;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkShowWindowsShortcutsInHyperlinksTab = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadGroupBox groupVersioning
        {
            get
            {
                return _groupVersioning;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _groupVersioning = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadRadioButton rbMajorVersion
        {
            get
            {
                return _rbMajorVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = new global::Telerik.WinControls.UI.StateChangedEventHandler(rbMajorVersion_ToggleStateChanged);
                global::Telerik.WinControls.UI.RadRadioButton withEventsField__rbMajorVersion = _rbMajorVersion;
                if (withEventsField__rbMajorVersion != null)
                {
                    withEventsField__rbMajorVersion.ToggleStateChanged -= obj;
                }
                _rbMajorVersion = value;
                withEventsField__rbMajorVersion = _rbMajorVersion;
                if (withEventsField__rbMajorVersion != null)
                {
                    withEventsField__rbMajorVersion.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadRadioButton rbMinorVersion
        {
            get
            {
                return _rbMinorVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = new global::Telerik.WinControls.UI.StateChangedEventHandler(rbMinorVersion_ToggleStateChanged);
                global::Telerik.WinControls.UI.RadRadioButton withEventsField__rbMinorVersion = _rbMinorVersion;
                if (withEventsField__rbMinorVersion != null)
                {
                    withEventsField__rbMinorVersion.ToggleStateChanged -= obj;
                }
                _rbMinorVersion = value;
                withEventsField__rbMinorVersion = _rbMinorVersion;
                if (withEventsField__rbMinorVersion != null)
                {
                    withEventsField__rbMinorVersion.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadRadioButton rbKeepVersion
        {
            get
            {
                return _rbKeepVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::Telerik.WinControls.UI.StateChangedEventHandler obj = new global::Telerik.WinControls.UI.StateChangedEventHandler(rbKeepVersion_ToggleStateChanged);
                global::Telerik.WinControls.UI.RadRadioButton withEventsField__rbKeepVersion = _rbKeepVersion;
                if (withEventsField__rbKeepVersion != null)
                {
                    withEventsField__rbKeepVersion.ToggleStateChanged -= obj;
                }
                _rbKeepVersion = value;
                withEventsField__rbKeepVersion = _rbKeepVersion;
                if (withEventsField__rbKeepVersion != null)
                {
                    withEventsField__rbKeepVersion.ToggleStateChanged += obj;
                }
            }
        }
    }
}
