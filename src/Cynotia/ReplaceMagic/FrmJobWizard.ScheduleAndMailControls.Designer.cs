namespace Cynotia.ReplaceMagic
{
    public partial class FrmJobWizard : Telerik.WinControls.UI.RadForm
    {
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox7
        {
            get
            {
                return this._RadCheckBox7;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadCheckBox7 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox6
        {
            get
            {
                return this._RadCheckBox6;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadCheckBox6 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox5
        {
            get
            {
                return this._RadCheckBox5;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadCheckBox5 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox4
        {
            get
            {
                return this._RadCheckBox4;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadCheckBox4 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel9
        {
            get
            {
                return this._RadLabel9;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadLabel9 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox RadTextBox2
        {
            get
            {
                return this._RadTextBox2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadTextBox2 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel8
        {
            get
            {
                return this._RadLabel8;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadLabel8 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton7
        {
            get
            {
                return this._RadRadioButton7;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton7 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton6
        {
            get
            {
                return this._RadRadioButton6;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton6 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton5
        {
            get
            {
                return this._RadRadioButton5;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton5 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton4
        {
            get
            {
                return this._RadRadioButton4;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton4 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel11
        {
            get
            {
                return this._RadLabel11;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadLabel11 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox RadTextBox3
        {
            get
            {
                return this._RadTextBox3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadTextBox3 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton10
        {
            get
            {
                return this._RadRadioButton10;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton10 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton9
        {
            get
            {
                return this._RadRadioButton9;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton9 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadDateTimePicker RadDateTimePicker2
        {
            get
            {
                return this._RadDateTimePicker2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadDateTimePicker2 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton8
        {
            get
            {
                return this._RadRadioButton8;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton8 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadDateTimePicker RadDateTimePicker1
        {
            get
            {
                return this._RadDateTimePicker1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadDateTimePicker1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel10
        {
            get
            {
                return this._RadLabel10;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadLabel10 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadGridView gridMails
        {
            get
            {
                return this._gridMails;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._gridMails = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnDeleteMail
        {
            get
            {
                return this._btnDeleteMail;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._btnDeleteMail = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnAddMail
        {
            get
            {
                return this._btnAddMail;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._btnAddMail = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnMailTest
        {
            get
            {
                return this._btnMailTest;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._btnMailTest = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtPopPort
        {
            get
            {
                return this._txtPopPort;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._txtPopPort = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblMailPassword
        {
            get
            {
                return this._lblMailPassword;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._lblMailPassword = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblPopPort
        {
            get
            {
                return this._lblPopPort;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._lblPopPort = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtMailPassword
        {
            get
            {
                return this._txtMailPassword;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._txtMailPassword = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtMailAccount
        {
            get
            {
                return this._txtMailAccount;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._txtMailAccount = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblMailAccount
        {
            get
            {
                return this._lblMailAccount;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._lblMailAccount = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtSMTPPort
        {
            get
            {
                return this._txtSMTPPort;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._txtSMTPPort = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblSMTPPort
        {
            get
            {
                return this._lblSMTPPort;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._lblSMTPPort = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtMailServer
        {
            get
            {
                return this._txtMailServer;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._txtMailServer = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblMailServer
        {
            get
            {
                return this._lblMailServer;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._lblMailServer = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton12
        {
            get
            {
                return this._RadRadioButton12;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton12 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton11
        {
            get
            {
                return this._RadRadioButton11;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadRadioButton11 = value;
            }
        }
    }
}
