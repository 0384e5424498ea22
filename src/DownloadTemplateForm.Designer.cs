namespace WordSmart
{
    #region Imports

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Word = Microsoft.Office.Interop.Word;
    using QuasaRa.Addins.Common;

    #endregion

    #region Designer

    public partial class DownloadTemplateForm : System.Windows.Forms.Form
    {
        DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        DevExpress.XtraEditors.SimpleButton btnHelp;
        DevExpress.XtraEditors.SimpleButton btnHelp2;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;
        DevExpress.XtraEditors.SimpleButton btnNext1;
        DevExpress.XtraEditors.SimpleButton btnCancel1;
        DevExpress.XtraEditors.TextEdit textPassword;
        DevExpress.XtraEditors.TextEdit textEmailAddress;
        System.Windows.Forms.Label labelPassword;
        System.Windows.Forms.Label labelEmailAddress;
        System.Windows.Forms.PictureBox pictureBox1;
        DevExpress.XtraEditors.SimpleButton btnOpen;
        DevExpress.XtraEditors.SimpleButton btnCancel2;
        DevExpress.XtraEditors.ImageListBoxControl templateListBox;
        System.Windows.Forms.ImageList documentIconList;

        System.Windows.Forms.Label labelPrompt;
        DevExpress.XtraEditors.CheckEdit checkEditRemember;
        System.ComponentModel.IContainer components;

        public DownloadTemplateForm(object HostApplication)
        {
            this.components = new System.ComponentModel.Container();
            this.HostApplication = HostApplication;
            this.InitializeComponent();
            Config myConfig = new Config();
            if (myConfig.PersistOptions == 1)
            {
                textEmailAddress.Text = myConfig.EmailAddress;
                textPassword.Text = EncDec.Decrypt(myConfig.Password, "ENCRYPTION_KEY");
                this.checkEditRemember.Checked = true;
                GoToPage2();
            }
            else
            {
                this.textEmailAddress.Text = "";
                this.textPassword.Text = "";
                this.checkEditRemember.Checked = false;
                this.textEmailAddress.Focus();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DownloadTemplateForm));
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            checkEditRemember = new DevExpress.XtraEditors.CheckEdit();
            pictureBox1 = new PictureBox();
            btnNext1 = new DevExpress.XtraEditors.SimpleButton();
            btnCancel1 = new DevExpress.XtraEditors.SimpleButton();
            textPassword = new DevExpress.XtraEditors.TextEdit();
            textEmailAddress = new DevExpress.XtraEditors.TextEdit();
            labelPassword = new Label();
            labelEmailAddress = new Label();
            label2 = new Label();
            label1 = new Label();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            btnOpen = new DevExpress.XtraEditors.SimpleButton();
            btnCancel2 = new DevExpress.XtraEditors.SimpleButton();
            labelPrompt = new Label();
            templateListBox = new DevExpress.XtraEditors.ImageListBoxControl();
            documentIconList = new ImageList(components);
            this.btnHelp2 = new DevExpress.XtraEditors.SimpleButton();

			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRemember.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.templateListBox)).BeginInit();
			this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.xtraTabControl1.Location = new System.Drawing.Point(-1, -21);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.Size = new System.Drawing.Size(445, 320);
			this.xtraTabControl1.TabIndex = 99;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							 this.xtraTabPage1,
																							 this.xtraTabPage2});
			this.xtraTabControl1.TabStop = false;
			this.xtraTabControl1.Text = "xtraTabControl1";
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.btnHelp);
            this.xtraTabPage1.Controls.Add(this.checkEditRemember);
			this.xtraTabPage1.Controls.Add(pictureBox1);
			this.xtraTabPage1.Controls.Add(btnNext1);
			this.xtraTabPage1.Controls.Add(btnCancel1);
			this.xtraTabPage1.Controls.Add(textPassword);
			this.xtraTabPage1.Controls.Add(textEmailAddress);
			this.xtraTabPage1.Controls.Add(labelPassword);
			this.xtraTabPage1.Controls.Add(labelEmailAddress);
			this.xtraTabPage1.Controls.Add(label2);
			this.xtraTabPage1.Controls.Add(label1);
			xtraTabPage1.Name = "xtraTabPage1";
			xtraTabPage1.Size = new System.Drawing.Size(436, 290);
			this.xtraTabPage1.Text = "xtraTabPage1";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(144, 256);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 27;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// checkEditRemember
			// 
			this.checkEditRemember.Location = new System.Drawing.Point(160, 200);
			this.checkEditRemember.Name = "checkEditRemember";
			this.checkEditRemember.Properties.Caption = "Remember these settings";
			this.checkEditRemember.Size = new System.Drawing.Size(192, 19);
			this.checkEditRemember.TabIndex = 2;
			// 
			// pictureBox1
			// 
			pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(160, 48);
			pictureBox1.TabIndex = 26;
			pictureBox1.TabStop = false;
			// 
			// btnNext1
			// 
			this.btnNext1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext1.Enabled = false;
			this.btnNext1.Location = new System.Drawing.Point(336, 256);
			this.btnNext1.Name = "btnNext1";
			this.btnNext1.TabIndex = 3;
			this.btnNext1.Text = "Next";
			this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
			// 
			// btnCancel1
			// 
			this.btnCancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel1.Location = new System.Drawing.Point(240, 256);
			this.btnCancel1.Name = "btnCancel1";
			this.btnCancel1.TabIndex = 4;
			this.btnCancel1.Text = "Cancel";
			// 
			// textPassword
			// 
			this.textPassword.EditValue = "";
			this.textPassword.Location = new System.Drawing.Point(160, 168);
			this.textPassword.Name = "textPassword";
			this.textPassword.Properties.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(160, 20);
			this.textPassword.TabIndex = 1;
			this.textPassword.TextChanged += new System.EventHandler(this.textPassword_TextChanged);
			// 
			// textEmailAddress
			// 
			this.textEmailAddress.EditValue = "";
			this.textEmailAddress.Location = new System.Drawing.Point(160, 136);
			this.textEmailAddress.Name = "textEmailAddress";
			this.textEmailAddress.Size = new System.Drawing.Size(160, 20);
			this.textEmailAddress.TabIndex = 0;
			this.textEmailAddress.TextChanged += new System.EventHandler(this.textEmailAddress_TextChanged);
			// 
			// labelPassword
			// 
			labelPassword.BackColor = System.Drawing.Color.Transparent;
			this.labelPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPassword.Location = new System.Drawing.Point(72, 171);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(80, 16);
			this.labelPassword.TabIndex = 8;
			this.labelPassword.Text = "Password:";
			// 
			// labelEmailAddress
			// 
			this.labelEmailAddress.BackColor = System.Drawing.Color.Transparent;
			this.labelEmailAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelEmailAddress.Location = new System.Drawing.Point(72, 139);
			this.labelEmailAddress.Name = "labelEmailAddress";
			this.labelEmailAddress.Size = new System.Drawing.Size(80, 16);
			this.labelEmailAddress.TabIndex = 7;
			this.labelEmailAddress.Text = "Email Address:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(64, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(288, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "To continue, you must login to QuasaRa.";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(64, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 32);
			this.label1.TabIndex = 5;
			this.label1.Text = "This wizard helps you find and open a Mail Merge Template from your QuasaRa" +
				" Document Library.";
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(btnOpen);
			this.xtraTabPage2.Controls.Add(btnCancel2);
			this.xtraTabPage2.Controls.Add(labelPrompt);
			this.xtraTabPage2.Controls.Add(templateListBox);
			this.xtraTabPage2.Controls.Add(this.btnHelp2);
			xtraTabPage2.Name = "xtraTabPage2";
			xtraTabPage2.Size = new System.Drawing.Size(436, 290);
			this.xtraTabPage2.Text = "xtraTabPage2";
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOpen.Enabled = false;
			this.btnOpen.Location = new System.Drawing.Point(336, 256);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.TabIndex = 27;
			this.btnOpen.Text = "Open";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnCancel2
			// 
			this.btnCancel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel2.Location = new System.Drawing.Point(240, 256);
			this.btnCancel2.Name = "btnCancel2";
			this.btnCancel2.TabIndex = 26;
			this.btnCancel2.Text = "Cancel";
			// 
			// labelPrompt
			// 
			this.labelPrompt.Location = new System.Drawing.Point(24, 16);
			this.labelPrompt.Name = "labelPrompt";
			this.labelPrompt.Size = new System.Drawing.Size(376, 23);
			this.labelPrompt.TabIndex = 1;
			this.labelPrompt.Text = "Choose the template you want to use, then click Open.";
			// 
			// templateListBox
			// 
			this.templateListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.templateListBox.ImageList = this.documentIconList;
			this.templateListBox.ItemHeight = 18;
			this.templateListBox.Location = new System.Drawing.Point(24, 48);
			this.templateListBox.Name = "templateListBox";
			this.templateListBox.Size = new System.Drawing.Size(384, 192);
			this.templateListBox.TabIndex = 0;
			this.templateListBox.Click += new System.EventHandler(this.templateListBox_Click);
			this.templateListBox.DoubleClick += new System.EventHandler(this.btnOpen_Click);
			// 
			// documentIconList
			// 
			this.documentIconList.ImageSize = new System.Drawing.Size(16, 16);
			this.documentIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("documentIconList.ImageStream")));
			this.documentIconList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnHelp2
			// 
			this.btnHelp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp2.Location = new System.Drawing.Point(144, 256);
			this.btnHelp2.Name = "btnHelp2";
			this.btnHelp2.TabIndex = 100;
			this.btnHelp2.Text = "Help";
			this.btnHelp2.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// DownloadTemplateForm
			// 
			this.AcceptButton = this.btnNext1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel1;
			this.ClientSize = new System.Drawing.Size(440, 294);
			this.Controls.Add(this.xtraTabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DownloadTemplateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open Template from Document Library";
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditRemember.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.templateListBox)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion

    }

    #endregion
}
