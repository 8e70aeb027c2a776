using Telerik.WinControls.UI;
using System;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Paint;
using Telerik.WinControls;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public class FrmDocProperties : RadForm
    {
        private IContainer components;
        private RadButton _btnOK;
        private RadButton _btnCancel;
        private RadToggleSwitch _tglAll;

        public FrmDocProperties()
        {
            {
                this.Load += this.FrmDocProperties_Load;
            }
            this.InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDocProperties));
            this.chkAuthor = new RadCheckBox();
            this.chkComments = new RadCheckBox();
            this.chkTitle = new RadCheckBox();
            this.chkCompany = new RadCheckBox();
            this.chkSubject = new RadCheckBox();
            this.chkManager = new RadCheckBox();
            this.chkKeywords = new RadCheckBox();
            this.chkLastSavedBy = new RadCheckBox();
            this.chkDesc = new RadCheckBox();
            this.chkCategory = new RadCheckBox();
            this.chkLastAuthor = new RadCheckBox();
            this.chkCreator = new RadCheckBox();
            this.btnOK = new RadButton();
            this.btnCancel = new RadButton();
            this.RadLabel1 = new RadLabel();
            this.chkCustomDocumentProperties = new RadCheckBox();
            this.chkTemplate = new RadCheckBox();
            this.tglAll = new RadToggleSwitch();
            ((ISupportInitialize)this.chkAuthor).BeginInit();
            ((ISupportInitialize)this.chkComments).BeginInit();
            ((ISupportInitialize)this.chkTitle).BeginInit();
            ((ISupportInitialize)this.chkCompany).BeginInit();
            ((ISupportInitialize)this.chkSubject).BeginInit();
            ((ISupportInitialize)this.chkManager).BeginInit();
            ((ISupportInitialize)this.chkKeywords).BeginInit();
            ((ISupportInitialize)this.chkLastSavedBy).BeginInit();
            ((ISupportInitialize)this.chkDesc).BeginInit();
            ((ISupportInitialize)this.chkCategory).BeginInit();
            ((ISupportInitialize)this.chkLastAuthor).BeginInit();
            ((ISupportInitialize)this.chkCreator).BeginInit();
            ((ISupportInitialize)this.btnOK).BeginInit();
            ((ISupportInitialize)this.btnCancel).BeginInit();
            ((ISupportInitialize)this.RadLabel1).BeginInit();
            ((ISupportInitialize)this.chkCustomDocumentProperties).BeginInit();
            ((ISupportInitialize)this.chkTemplate).BeginInit();
            ((ISupportInitialize)this.tglAll).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // chkAuthor
            // 
            this.chkAuthor.Font = new Font("Verdana", 10f);
            this.chkAuthor.Location = new Point(10, 37);
            this.chkAuthor.Margin = new Padding(2);
            this.chkAuthor.Name = "chkAuthor";
            this.chkAuthor.Size = new Size(67, 20);
            this.chkAuthor.TabIndex = 0;
            this.chkAuthor.Text = "Author";
            // 
            // chkComments
            // 
            this.chkComments.Font = new Font("Verdana", 10f);
            this.chkComments.Location = new Point(9, 79);
            this.chkComments.Margin = new Padding(2);
            this.chkComments.Name = "chkComments";
            this.chkComments.Size = new Size(95, 20);
            this.chkComments.TabIndex = 1;
            this.chkComments.Text = "Comments";
            // 
            // chkTitle
            // 
            this.chkTitle.Font = new Font("Verdana", 10f);
            this.chkTitle.Location = new Point(322, 142);
            this.chkTitle.Margin = new Padding(2);
            this.chkTitle.Name = "chkTitle";
            this.chkTitle.Size = new Size(51, 20);
            this.chkTitle.TabIndex = 1;
            this.chkTitle.Text = "Title";
            // 
            // chkCompany
            // 
            this.chkCompany.Font = new Font("Verdana", 10f);
            this.chkCompany.Location = new Point(10, 100);
            this.chkCompany.Margin = new Padding(2);
            this.chkCompany.Name = "chkCompany";
            this.chkCompany.Size = new Size(86, 20);
            this.chkCompany.TabIndex = 2;
            this.chkCompany.Text = "Company";
            // 
            // chkSubject
            // 
            this.chkSubject.Font = new Font("Verdana", 10f);
            this.chkSubject.Location = new Point(322, 121);
            this.chkSubject.Margin = new Padding(2);
            this.chkSubject.Name = "chkSubject";
            this.chkSubject.Size = new Size(73, 20);
            this.chkSubject.TabIndex = 3;
            this.chkSubject.Text = "Subject";
            // 
            // chkManager
            // 
            this.chkManager.Font = new Font("Verdana", 10f);
            this.chkManager.Location = new Point(322, 100);
            this.chkManager.Margin = new Padding(2);
            this.chkManager.Name = "chkManager";
            this.chkManager.Size = new Size(80, 20);
            this.chkManager.TabIndex = 4;
            this.chkManager.Text = "Manager";
            // 
            // chkKeywords
            // 
            this.chkKeywords.Font = new Font("Verdana", 10f);
            this.chkKeywords.Location = new Point(322, 37);
            this.chkKeywords.Margin = new Padding(2);
            this.chkKeywords.Name = "chkKeywords";
            this.chkKeywords.Size = new Size(88, 20);
            this.chkKeywords.TabIndex = 5;
            this.chkKeywords.Text = "Keywords";
            // 
            // chkLastSavedBy
            // 
            this.chkLastSavedBy.Font = new Font("Verdana", 10f);
            this.chkLastSavedBy.Location = new Point(322, 79);
            this.chkLastSavedBy.Margin = new Padding(2);
            this.chkLastSavedBy.Name = "chkLastSavedBy";
            this.chkLastSavedBy.Size = new Size(119, 20);
            this.chkLastSavedBy.TabIndex = 6;
            this.chkLastSavedBy.Text = "Last Saved By";
            // 
            // chkDesc
            // 
            this.chkDesc.Font = new Font("Verdana", 10f);
            this.chkDesc.Location = new Point(10, 142);
            this.chkDesc.Margin = new Padding(2);
            this.chkDesc.Name = "chkDesc";
            this.chkDesc.Size = new Size(98, 20);
            this.chkDesc.TabIndex = 7;
            this.chkDesc.Text = "Description";
            // 
            // chkCategory
            // 
            this.chkCategory.Font = new Font("Verdana", 10f);
            this.chkCategory.Location = new Point(10, 58);
            this.chkCategory.Margin = new Padding(2);
            this.chkCategory.Name = "chkCategory";
            this.chkCategory.Size = new Size(83, 20);
            this.chkCategory.TabIndex = 8;
            this.chkCategory.Text = "Category";
            // 
            // chkLastAuthor
            // 
            this.chkLastAuthor.Font = new Font("Verdana", 10f);
            this.chkLastAuthor.Location = new Point(322, 58);
            this.chkLastAuthor.Margin = new Padding(2);
            this.chkLastAuthor.Name = "chkLastAuthor";
            this.chkLastAuthor.Size = new Size(101, 20);
            this.chkLastAuthor.TabIndex = 9;
            this.chkLastAuthor.Text = "Last Author";
            // 
            // chkCreator
            // 
            this.chkCreator.Font = new Font("Verdana", 10f);
            this.chkCreator.Location = new Point(10, 121);
            this.chkCreator.Margin = new Padding(2);
            this.chkCreator.Name = "chkCreator";
            this.chkCreator.Size = new Size(72, 20);
            this.chkCreator.TabIndex = 10;
            this.chkCreator.Text = "Creator";
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("Verdana", 10f);
            this.btnOK.Location = new Point(160, 204);
            this.btnOK.Margin = new Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(103, 24);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Verdana", 10f);
            this.btnCancel.Location = new Point(268, 204);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(103, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            // 
            // RadLabel1
            // 
            this.RadLabel1.Font = new Font("Verdana", 10f);
            this.RadLabel1.Location = new Point(10, 4);
            this.RadLabel1.Margin = new Padding(2);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new Size(302, 20);
            this.RadLabel1.TabIndex = 13;
            this.RadLabel1.Text = "Select Document Properties to be changed";
            // 
            // chkCustomDocumentProperties
            // 
            this.chkCustomDocumentProperties.Font = new Font("Verdana", 10f);
            this.chkCustomDocumentProperties.Location = new Point(10, 163);
            this.chkCustomDocumentProperties.Margin = new Padding(2);
            this.chkCustomDocumentProperties.Name = "chkCustomDocumentProperties";
            this.chkCustomDocumentProperties.Size = new Size(223, 20);
            this.chkCustomDocumentProperties.TabIndex = 14;
            this.chkCustomDocumentProperties.Text = "Custom Document Properties";
            // 
            // chkTemplate
            // 
            this.chkTemplate.Font = new Font("Verdana", 10f);
            this.chkTemplate.Location = new Point(322, 163);
            this.chkTemplate.Margin = new Padding(2);
            this.chkTemplate.Name = "chkTemplate";
            this.chkTemplate.Size = new Size(179, 20);
            this.chkTemplate.TabIndex = 2;
            this.chkTemplate.Text = "Template (Powerpoint)";
            // 
            // tglAll
            // 
            this.tglAll.Font = new Font("Verdana", 8f);
            this.tglAll.Location = new Point(450, 4);
            this.tglAll.Name = "tglAll";
            this.tglAll.OffText = "DESELECT ALL";
            this.tglAll.OnText = "SELECT ALL";
            this.tglAll.Size = new Size(124, 25);
            this.tglAll.TabIndex = 15;
            this.tglAll.Value = false;
            // 
            // frmDocProperties
            // 
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(576, 239);
            this.Controls.Add(this.tglAll);
            this.Controls.Add(this.chkTemplate);
            this.Controls.Add(this.chkTitle);
            this.Controls.Add(this.chkCustomDocumentProperties);
            this.Controls.Add(this.RadLabel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkCreator);
            this.Controls.Add(this.chkLastAuthor);
            this.Controls.Add(this.chkCategory);
            this.Controls.Add(this.chkDesc);
            this.Controls.Add(this.chkLastSavedBy);
            this.Controls.Add(this.chkKeywords);
            this.Controls.Add(this.chkManager);
            this.Controls.Add(this.chkSubject);
            this.Controls.Add(this.chkCompany);
            this.Controls.Add(this.chkComments);
            this.Controls.Add(this.chkAuthor);
            this.Font = new Font("Verdana", 10f);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmDocProperties";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmDocProperties";
            ((ISupportInitialize)this.chkAuthor).EndInit();
            ((ISupportInitialize)this.chkComments).EndInit();
            ((ISupportInitialize)this.chkTitle).EndInit();
            ((ISupportInitialize)this.chkCompany).EndInit();
            ((ISupportInitialize)this.chkSubject).EndInit();
            ((ISupportInitialize)this.chkManager).EndInit();
            ((ISupportInitialize)this.chkKeywords).EndInit();
            ((ISupportInitialize)this.chkLastSavedBy).EndInit();
            ((ISupportInitialize)this.chkDesc).EndInit();
            ((ISupportInitialize)this.chkCategory).EndInit();
            ((ISupportInitialize)this.chkLastAuthor).EndInit();
            ((ISupportInitialize)this.chkCreator).EndInit();
            ((ISupportInitialize)this.btnOK).EndInit();
            ((ISupportInitialize)this.btnCancel).EndInit();
            ((ISupportInitialize)this.RadLabel1).EndInit();
            ((ISupportInitialize)this.chkCustomDocumentProperties).EndInit();
            ((ISupportInitialize)this.chkTemplate).EndInit();
            ((ISupportInitialize)this.tglAll).EndInit();
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual RadCheckBox chkAuthor { get; set; }

        internal virtual RadCheckBox chkComments { get; set; }

        internal virtual RadCheckBox chkTitle { get; set; }

        internal virtual RadCheckBox chkCompany { get; set; }

        internal virtual RadCheckBox chkSubject { get; set; }

        internal virtual RadCheckBox chkManager { get; set; }

        internal virtual RadCheckBox chkKeywords { get; set; }

        internal virtual RadCheckBox chkLastSavedBy { get; set; }

        internal virtual RadCheckBox chkDesc { get; set; }

        internal virtual RadCheckBox chkCategory { get; set; }

        internal virtual RadCheckBox chkLastAuthor { get; set; }

        internal virtual RadCheckBox chkCreator { get; set; }

        internal virtual RadButton btnOK
        {
            get
            {
                return _btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = this.btnOK_Click;
                if (_btnOK is object)
                {
                    _btnOK.Click -= handler;
                }

                _btnOK = value;
                if (_btnOK is object)
                {
                    _btnOK.Click += handler;
                }
            }
        }

        internal virtual RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = this.btnCancel_Click;
                if (_btnCancel is object)
                {
                    _btnCancel.Click -= handler;
                }

                _btnCancel = value;
                if (_btnCancel is object)
                {
                    _btnCancel.Click += handler;
                }
            }
        }

        internal virtual RadLabel RadLabel1 { get; set; }

        internal virtual RadCheckBox chkCustomDocumentProperties { get; set; }

        internal virtual RadCheckBox chkTemplate { get; set; }

        public virtual RadToggleSwitch tglAll
        {
            get
            {
                return _tglAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = this.tglAll_ValueChanged;
                if (_tglAll is object)
                {
                    _tglAll.ValueChanged -= handler;
                }

                _tglAll = value;
                if (_tglAll is object)
                {
                    _tglAll.ValueChanged += handler;
                }
            }
        }

        private void FrmDocProperties_Load(object sender, EventArgs e)
        {
            Text = "Document Properties - " + MMain.AppProductName + " (Version " + ProductVersion + ")";
            if (MMain.inAuthor)
                chkAuthor.ToggleState = ToggleState.On;
            if (MMain.inSubject)
                chkSubject.ToggleState = ToggleState.On;
            if (MMain.inTitle)
                chkTitle.ToggleState = ToggleState.On;
            if (MMain.inTemplate)
                chkTemplate.ToggleState = ToggleState.On;
            if (MMain.inKeywords)
                chkKeywords.ToggleState = ToggleState.On;
            if (MMain.inDesc)
                chkDesc.ToggleState = ToggleState.On;
            if (MMain.inLastAuthor)
                chkLastAuthor.ToggleState = ToggleState.On;
            if (MMain.inComments)
                chkComments.ToggleState = ToggleState.On;
            if (MMain.inCompany)
                chkCompany.ToggleState = ToggleState.On;
            if (MMain.inManager)
                chkManager.ToggleState = ToggleState.On;
            if (MMain.inLastSavedBy)
                chkLastSavedBy.ToggleState = ToggleState.On;
            if (MMain.inCategory)
                chkCategory.ToggleState = ToggleState.On;
            if (MMain.inCreator)
                chkCreator.ToggleState = ToggleState.On;
            if (MMain.inCustomDocumentProperties)
                chkCustomDocumentProperties.ToggleState = ToggleState.On;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (chkAuthor.ToggleState == ToggleState.On)
                MMain.inAuthor = true;
            else
                MMain.inAuthor = false;
            if (chkTitle.ToggleState == ToggleState.On)
                MMain.inTitle = true;
            else
                MMain.inTitle = false;
            if (chkTemplate.ToggleState == ToggleState.On)
                MMain.inTemplate = true;
            else
                MMain.inTemplate = false;
            if (chkSubject.ToggleState == ToggleState.On)
                MMain.inSubject = true;
            else
                MMain.inSubject = false;
            if (chkKeywords.ToggleState == ToggleState.On)
                MMain.inKeywords = true;
            else
                MMain.inKeywords = false;
            if (chkDesc.ToggleState == ToggleState.On)
                MMain.inDesc = true;
            else
                MMain.inDesc = false;
            if (chkLastAuthor.ToggleState == ToggleState.On)
                MMain.inLastAuthor = true;
            else
                MMain.inLastAuthor = false;
            if (chkComments.ToggleState == ToggleState.On)
                MMain.inComments = true;
            else
                MMain.inComments = false;
            if (chkCompany.ToggleState == ToggleState.On)
                MMain.inCompany = true;
            else
                MMain.inCompany = false;
            if (chkManager.ToggleState == ToggleState.On)
                MMain.inManager = true;
            else
                MMain.inManager = false;
            if (chkLastSavedBy.ToggleState == ToggleState.On)
                MMain.inLastSavedBy = true;
            else
                MMain.inLastSavedBy = false;
            if (chkCategory.ToggleState == ToggleState.On)
                MMain.inCategory = true;
            else
                MMain.inCategory = false;
            if (chkCreator.ToggleState == ToggleState.On)
                MMain.inCreator = true;
            else
                MMain.inCreator = false;
            if (chkCustomDocumentProperties.ToggleState == ToggleState.On)
                MMain.inCustomDocumentProperties = true;
            else
                MMain.inCustomDocumentProperties = false;
            Hide();
        }

        private void tglAll_ValueChanged(object sender, EventArgs e)
        {
            if (tglAll.Value == true)
            {
                chkAuthor.ToggleState = ToggleState.On;
                chkTitle.ToggleState = ToggleState.On;
                chkTemplate.ToggleState = ToggleState.On;
                chkSubject.ToggleState = ToggleState.On;
                chkKeywords.ToggleState = ToggleState.On;
                chkDesc.ToggleState = ToggleState.On;
                chkLastAuthor.ToggleState = ToggleState.On;
                chkComments.ToggleState = ToggleState.On;
                chkCompany.ToggleState = ToggleState.On;
                chkManager.ToggleState = ToggleState.On;
                chkLastSavedBy.ToggleState = ToggleState.On;
                chkCategory.ToggleState = ToggleState.On;
                chkCreator.ToggleState = ToggleState.On;
                chkCustomDocumentProperties.ToggleState = ToggleState.On;
            }
            else
            {
                chkAuthor.ToggleState = ToggleState.Off;
                chkTitle.ToggleState = ToggleState.Off;
                chkTemplate.ToggleState = ToggleState.Off;
                chkSubject.ToggleState = ToggleState.Off;
                chkKeywords.ToggleState = ToggleState.Off;
                chkDesc.ToggleState = ToggleState.Off;
                chkLastAuthor.ToggleState = ToggleState.Off;
                chkComments.ToggleState = ToggleState.Off;
                chkCompany.ToggleState = ToggleState.Off;
                chkManager.ToggleState = ToggleState.Off;
                chkLastSavedBy.ToggleState = ToggleState.Off;
                chkCategory.ToggleState = ToggleState.Off;
                chkCreator.ToggleState = ToggleState.Off;
                chkCustomDocumentProperties.ToggleState = ToggleState.Off;
            }
        }
    }
}
