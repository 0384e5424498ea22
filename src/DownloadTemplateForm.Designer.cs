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
			((Control)(this.xtraTabControl1)).SuspendLayout();
			((Control)(this.xtraTabPage1)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRemember.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).BeginInit();
			((Control)(this.xtraTabPage2)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.templateListBox)).BeginInit();
			this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            ((Control)(this.xtraTabControl1)).Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			((Control)(this.xtraTabControl1)).Location = new System.Drawing.Point(-1, -21);
			((Control)(this.xtraTabControl1)).Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			((Control)(this.xtraTabControl1)).Size = new System.Drawing.Size(445, 320);
			((Control)(this.xtraTabControl1)).TabIndex = 99;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							 this.xtraTabPage1,
																							 this.xtraTabPage2});
			((Control)(this.xtraTabControl1)).TabStop = false;
			((Control)(this.xtraTabControl1)).Text = "xtraTabControl1";
			// 
			// xtraTabPage1
			// 
			((Control)(this.xtraTabPage1)).Controls.Add(this.btnHelp);
            ((Control)(this.xtraTabPage1)).Controls.Add(this.checkEditRemember);
			((Control)(this.xtraTabPage1)).Controls.Add(pictureBox1);
			((Control)(this.xtraTabPage1)).Controls.Add(btnNext1);
			((Control)(this.xtraTabPage1)).Controls.Add(btnCancel1);
			((Control)(this.xtraTabPage1)).Controls.Add(textPassword);
			((Control)(this.xtraTabPage1)).Controls.Add(textEmailAddress);
			((Control)(this.xtraTabPage1)).Controls.Add(labelPassword);
			((Control)(this.xtraTabPage1)).Controls.Add(labelEmailAddress);
			((Control)(this.xtraTabPage1)).Controls.Add(label2);
			((Control)(this.xtraTabPage1)).Controls.Add(label1);
			xtraTabPage1.Name = "xtraTabPage1";
			xtraTabPage1.Size = new System.Drawing.Size(436, 290);
			((Control)(this.xtraTabPage1)).Text = "xtraTabPage1";
			// 
			// btnHelp
			// 
			((Control)(this.btnHelp)).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			((Control)(this.btnHelp)).Location = new System.Drawing.Point(144, 256);
			((Control)(this.btnHelp)).Name = "btnHelp";
			((Control)(this.btnHelp)).TabIndex = 27;
			((Control)(this.btnHelp)).Text = "Help";
			((Control)(this.btnHelp)).Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// checkEditRemember
			// 
			((Control)(this.checkEditRemember)).Location = new System.Drawing.Point(160, 200);
			((Control)(this.checkEditRemember)).Name = "checkEditRemember";
			this.checkEditRemember.Properties.Caption = "Remember these settings";
			((Control)(this.checkEditRemember)).Size = new System.Drawing.Size(192, 19);
			((Control)(this.checkEditRemember)).TabIndex = 2;
			// 
			// pictureBox1
			// 
			pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			((Control)(this.pictureBox1)).Location = new System.Drawing.Point(8, 8);
			pictureBox1.Name = "pictureBox1";
			((Control)(this.pictureBox1)).Size = new System.Drawing.Size(160, 48);
			pictureBox1.TabIndex = 26;
			pictureBox1.TabStop = false;
			// 
			// btnNext1
			// 
			((Control)(this.btnNext1)).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			((Control)(this.btnNext1)).Enabled = false;
			((Control)(this.btnNext1)).Location = new System.Drawing.Point(336, 256);
			((Control)(this.btnNext1)).Name = "btnNext1";
			((Control)(this.btnNext1)).TabIndex = 3;
			((Control)(this.btnNext1)).Text = "Next";
			((Control)(this.btnNext1)).Click += new System.EventHandler(this.btnNext1_Click);
			// 
			// btnCancel1
			// 
			((Control)(this.btnCancel1)).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			((Control)(this.btnCancel1)).Location = new System.Drawing.Point(240, 256);
			((Control)(this.btnCancel1)).Name = "btnCancel1";
			((Control)(this.btnCancel1)).TabIndex = 4;
			((Control)(this.btnCancel1)).Text = "Cancel";
			// 
			// textPassword
			// 
			this.textPassword.EditValue = "";
			((Control)(this.textPassword)).Location = new System.Drawing.Point(160, 168);
			((Control)(this.textPassword)).Name = "textPassword";
			this.textPassword.Properties.PasswordChar = '*';
			((Control)(this.textPassword)).Size = new System.Drawing.Size(160, 20);
			((Control)(this.textPassword)).TabIndex = 1;
			((Control)(this.textPassword)).TextChanged += new System.EventHandler(this.textPassword_TextChanged);
			// 
			// textEmailAddress
			// 
			this.textEmailAddress.EditValue = "";
			((Control)(this.textEmailAddress)).Location = new System.Drawing.Point(160, 136);
			((Control)(this.textEmailAddress)).Name = "textEmailAddress";
			((Control)(this.textEmailAddress)).Size = new System.Drawing.Size(160, 20);
			((Control)(this.textEmailAddress)).TabIndex = 0;
			((Control)(this.textEmailAddress)).TextChanged += new System.EventHandler(this.textEmailAddress_TextChanged);
			// 
			// labelPassword
			// 
			labelPassword.BackColor = System.Drawing.Color.Transparent;
			((Control)(this.labelPassword)).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			((Control)(this.labelPassword)).Location = new System.Drawing.Point(72, 171);
			((Control)(this.labelPassword)).Name = "labelPassword";
			((Control)(this.labelPassword)).Size = new System.Drawing.Size(80, 16);
			((Control)(this.labelPassword)).TabIndex = 8;
			((Control)(this.labelPassword)).Text = "Password:";
			// 
			// labelEmailAddress
			// 
			this.labelEmailAddress.BackColor = System.Drawing.Color.Transparent;
			((Control)(this.labelEmailAddress)).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			((Control)(this.labelEmailAddress)).Location = new System.Drawing.Point(72, 139);
			((Control)(this.labelEmailAddress)).Name = "labelEmailAddress";
			((Control)(this.labelEmailAddress)).Size = new System.Drawing.Size(80, 16);
			((Control)(this.labelEmailAddress)).TabIndex = 7;
			((Control)(this.labelEmailAddress)).Text = "Email Address:";
			// 
			// label2
			// 
			((Control)(this.label2)).Location = new System.Drawing.Point(64, 104);
			((Control)(this.label2)).Name = "label2";
			((Control)(this.label2)).Size = new System.Drawing.Size(288, 16);
			((Control)(this.label2)).TabIndex = 6;
			((Control)(this.label2)).Text = "To continue, you must login to QuasaRa.";
			// 
			// label1
			// 
			((Control)(this.label1)).Location = new System.Drawing.Point(64, 64);
			((Control)(this.label1)).Name = "label1";
			((Control)(this.label1)).Size = new System.Drawing.Size(288, 32);
			((Control)(this.label1)).TabIndex = 5;
			((Control)(this.label1)).Text = "This wizard helps you find and open a Mail Merge Template from your QuasaRa" +
				" Document Library.";
			// 
			// xtraTabPage2
			// 
			((Control)(this.xtraTabPage2)).Controls.Add(btnOpen);
			((Control)(this.xtraTabPage2)).Controls.Add(btnCancel2);
			((Control)(this.xtraTabPage2)).Controls.Add(labelPrompt);
			((Control)(this.xtraTabPage2)).Controls.Add(templateListBox);
			((Control)(this.xtraTabPage2)).Controls.Add(this.btnHelp2);
			xtraTabPage2.Name = "xtraTabPage2";
			xtraTabPage2.Size = new System.Drawing.Size(436, 290);
			((Control)(this.xtraTabPage2)).Text = "xtraTabPage2";
			// 
			// btnOpen
			// 
			((Control)(this.btnOpen)).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
			((Control)(this.btnOpen)).Enabled = false;
			((Control)(this.btnOpen)).Location = new System.Drawing.Point(336, 256);
			((Control)(this.btnOpen)).Name = "btnOpen";
			((Control)(this.btnOpen)).TabIndex = 27;
			((Control)(this.btnOpen)).Text = "Open";
			((Control)(this.btnOpen)).Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnCancel2
			// 
			((Control)(this.btnCancel2)).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			((Control)(this.btnCancel2)).Location = new System.Drawing.Point(240, 256);
			((Control)(this.btnCancel2)).Name = "btnCancel2";
			((Control)(this.btnCancel2)).TabIndex = 26;
			((Control)(this.btnCancel2)).Text = "Cancel";
			// 
			// labelPrompt
			// 
			((Control)(this.labelPrompt)).Location = new System.Drawing.Point(24, 16);
			((Control)(this.labelPrompt)).Name = "labelPrompt";
			((Control)(this.labelPrompt)).Size = new System.Drawing.Size(376, 23);
			((Control)(this.labelPrompt)).TabIndex = 1;
			((Control)(this.labelPrompt)).Text = "Choose the template you want to use, then click Open.";
			// 
			// templateListBox
			// 
			((Control)(this.templateListBox)).Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			((DevExpress.XtraEditors.BaseImageListBoxControl)(this.templateListBox)).ImageList = this.documentIconList;
			((DevExpress.XtraEditors.BaseListBoxControl)(this.templateListBox)).ItemHeight = 18;
			((Control)(this.templateListBox)).Location = new System.Drawing.Point(24, 48);
			((Control)(this.templateListBox)).Name = "templateListBox";
			((Control)(this.templateListBox)).Size = new System.Drawing.Size(384, 192);
			((Control)(this.templateListBox)).TabIndex = 0;
			((Control)(this.templateListBox)).Click += new System.EventHandler(this.templateListBox_Click);
			((Control)(this.templateListBox)).DoubleClick += new System.EventHandler(this.btnOpen_Click);
			// 
			// documentIconList
			// 
			this.documentIconList.ImageSize = new System.Drawing.Size(16, 16);
			this.documentIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("documentIconList.ImageStream")));
			this.documentIconList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnHelp2
			// 
			((Control)(this.btnHelp2)).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			((Control)(this.btnHelp2)).Location = new System.Drawing.Point(144, 256);
			((Control)(this.btnHelp2)).Name = "btnHelp2";
			((Control)(this.btnHelp2)).TabIndex = 100;
			((Control)(this.btnHelp2)).Text = "Help";
			((Control)(this.btnHelp2)).Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// DownloadTemplateForm
			// 
			this.AcceptButton = this.btnNext1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel1;
			((Control)(this)).ClientSize = new System.Drawing.Size(440, 294);
			((Control)(this)).Controls.Add(this.xtraTabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			((System.Windows.Forms.Form)(this)).MaximizeBox = false;
			((System.Windows.Forms.Form)(this)).MinimizeBox = false;
			((Control)(this)).Name = "DownloadTemplateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((Control)(this)).Text = "Open Template from Document Library";
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			((Control)(this.xtraTabControl1)).ResumeLayout(false);
			((Control)(this.xtraTabPage1)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditRemember.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).EndInit();
			((Control)(this.xtraTabPage2)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.templateListBox)).EndInit();
			((Control)(this)).ResumeLayout(false);

        }
        #endregion

    }

    #endregion
}
