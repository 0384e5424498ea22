/*
 * Fills a small dialog with the stored e-mail address, password and remember flag, and decrypts
 * the password with a fixed key on the way in. On OK, if the box is ticked, the settings are
 * written back through Config.SetConfig with the password encrypted again. If the box is unticked,
 * OK writes an empty address, an empty password and a flag of 0. Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using QuasaRa.Addins.Common;

namespace WordSmart
{
	/// <summary>
	/// Shows and changes the stored sign-in settings, saved as the wizards' UpdateConfig saves them.
	/// </summary>
	public class OptionsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelEmailAddress;
		private System.Windows.Forms.Label labelPassword;
		private DevExpress.XtraEditors.TextEdit textEmailAddress;
		private DevExpress.XtraEditors.TextEdit textPassword;
		private DevExpress.XtraEditors.CheckEdit checkEditRemember;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		public OptionsForm()
		{
			InitializeComponent();
			Config config = new Config();
			this.textEmailAddress.Text = config.EmailAddress;
			// An empty stored password skips decryption and leaves the box empty; any
			// PersistOptions other than 1 leaves the remember box unticked.
			this.textPassword.Text = config.Password.Length > 0 ? EncDec.Decrypt(config.Password, "ENCRYPTION_KEY") : "";
			this.checkEditRemember.Checked = (config.PersistOptions == 1);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelEmailAddress = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textEmailAddress = new DevExpress.XtraEditors.TextEdit();
			this.textPassword = new DevExpress.XtraEditors.TextEdit();
			this.checkEditRemember = new DevExpress.XtraEditors.CheckEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRemember.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelEmailAddress
			// 
			this.labelEmailAddress.Location = new System.Drawing.Point(16, 19);
			this.labelEmailAddress.Name = "labelEmailAddress";
			this.labelEmailAddress.Size = new System.Drawing.Size(88, 16);
			this.labelEmailAddress.Text = "Email Address:";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(16, 51);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(88, 16);
			this.labelPassword.Text = "Password:";
			// 
			// textEmailAddress
			// 
			this.textEmailAddress.Location = new System.Drawing.Point(112, 16);
			this.textEmailAddress.Name = "textEmailAddress";
			this.textEmailAddress.Size = new System.Drawing.Size(192, 20);
			this.textEmailAddress.TabIndex = 0;
			// 
			// textPassword
			// 
			this.textPassword.Location = new System.Drawing.Point(112, 48);
			this.textPassword.Name = "textPassword";
			this.textPassword.Properties.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(192, 20);
			this.textPassword.TabIndex = 1;
			// 
			// checkEditRemember
			// 
			this.checkEditRemember.Location = new System.Drawing.Point(112, 80);
			this.checkEditRemember.Name = "checkEditRemember";
			this.checkEditRemember.Properties.Caption = "Remember these settings";
			this.checkEditRemember.Size = new System.Drawing.Size(192, 19);
			this.checkEditRemember.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(144, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(229, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 160);
			this.Controls.Add(this.labelEmailAddress);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textEmailAddress);
			this.Controls.Add(this.textPassword);
			this.Controls.Add(this.checkEditRemember);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "QuasaRa Options";
			((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRemember.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Config config = new Config();
			// This runs before the OK button's DialogResult closes the dialog, so the settings are
			// saved by the time ShowDialog returns OK.
			if (this.checkEditRemember.Checked)
				config.SetConfig(this.textEmailAddress.Text, EncDec.Encrypt(this.textPassword.Text, "ENCRYPTION_KEY"), 1);
			else
				config.SetConfig("", "", 0);
		}
	}
}
