/*
 * A two-page login-then-select wizard that gathers the items a merge needs into itemTable, keyed
 * by entity type name. Page one takes an email and password; a successful login can save them and
 * builds one button and label per entity type on page two. Each button opens SearchForm, and the
 * chosen item is fetched and stored under its type name. Merge is enabled once there is one entry
 * per button, and DoMerge then adds User and Organization entries. The caller reads ItemTable
 * after an OK result.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WordSmart
{
	public class MergeWizardForm : System.Windows.Forms.Form
	{
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.SimpleButton btnNext1;
		private DevExpress.XtraEditors.SimpleButton btnCancel1;
		private DevExpress.XtraEditors.TextEdit textPassword;
		private DevExpress.XtraEditors.TextEdit textEmailAddress;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelEmailAddress;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.SimpleButton btnCancel2;
		private System.Windows.Forms.ImageList documentIconList;
		private DevExpress.XtraEditors.SimpleButton btnMerge;
		private System.Windows.Forms.Label label4;
	    private DevExpress.XtraEditors.CheckEdit checkEditRemember;

		private object HostApplication = null;
		/// <summary>
		/// Entity type names, read as strings by GoToPage2, that decide which buttons page two
		/// gets.
		/// </summary>
		private ArrayList entityList = null;
		private Hashtable itemTable = null;
		/// <summary>
		/// Number of buttons GoToPage2 built, and so how many picked items Merge waits for.
		/// </summary>
		private int itemsNeeded = 0;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnHelp2;
        private IContainer components;
        
		/// <summary>
		/// When the saved settings have PersistOptions of 1, the saved login is filled in and used
		/// at once. Any exception in that block, including from GoToPage2 outside its own handlers,
		/// ends in the one configuration alert.
		/// </summary>
		public MergeWizardForm(object HostApplication, ArrayList entityList)
		{
			InitializeComponent();
			
			this.HostApplication = HostApplication;
			this.entityList = entityList;
			this.itemTable = new Hashtable();

			try
			{
				QuasaRa.Addins.Common.Config config = new QuasaRa.Addins.Common.Config();
				if ( config.PersistOptions == 1 )
				{
					this.textEmailAddress.Text = config.EmailAddress;
					this.textPassword.Text = QuasaRa.Addins.Common.EncDec.Decrypt( config.Password, "ENCRYPTION_KEY" );
					this.checkEditRemember.Checked = true;
					// With a remembered login this signs in and builds page 2 before the form is
					// shown. With an empty entity list it signs in and goes straight to DoMerge.
					GoToPage2();
				}
				else
				{
					this.textEmailAddress.Text = "";
					this.textPassword.Text = "";
					this.checkEditRemember.Checked = false;
				}
			}
			catch
			{
				MessageBox.Show( "Unable to read configuration file.", "QuasaRa Alert" );
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MergeWizardForm));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditRemember = new DevExpress.XtraEditors.CheckEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNext1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel1 = new DevExpress.XtraEditors.SimpleButton();
            this.textPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEmailAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelEmailAddress = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.btnMerge = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel2 = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnHelp2 = new DevExpress.XtraEditors.SimpleButton();
            this.documentIconList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRemember.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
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
            this.xtraTabPage1.Controls.Add(this.pictureBox1);
            this.xtraTabPage1.Controls.Add(this.btnNext1);
            this.xtraTabPage1.Controls.Add(this.btnCancel1);
            this.xtraTabPage1.Controls.Add(this.textPassword);
            this.xtraTabPage1.Controls.Add(this.textEmailAddress);
            this.xtraTabPage1.Controls.Add(this.labelPassword);
            this.xtraTabPage1.Controls.Add(this.labelEmailAddress);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(436, 290);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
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
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(152, 40);
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            // 
            // btnNext1
            // 
            this.btnNext1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext1.Enabled = false;
            this.btnNext1.Location = new System.Drawing.Point(336, 256);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.TabIndex = 3;
            this.btnNext1.Text = "Next";
            this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
            // 
            // btnCancel1
            // 
            this.btnCancel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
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
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(72, 171);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(80, 16);
            this.labelPassword.TabIndex = 8;
            this.labelPassword.Text = "Password:";
            // 
            // labelEmailAddress
            // 
            this.labelEmailAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelEmailAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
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
            this.label1.Text = "This wizard merges the QuasaRa data you select into the current Microsoft Wo" +
                "rd document.";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.label4);
            this.xtraTabPage2.Controls.Add(this.btnMerge);
            this.xtraTabPage2.Controls.Add(this.btnCancel2);
            this.xtraTabPage2.Controls.Add(this.label3);
            this.xtraTabPage2.Controls.Add(this.btnHelp2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(436, 290);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(376, 32);
            this.label4.TabIndex = 28;
            this.label4.Text = "Click each button to select an item of that type, then click Merge.";
            // 
            // btnMerge
            // 
            this.btnMerge.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnMerge.Location = new System.Drawing.Point(336, 256);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.TabIndex = 27;
            this.btnMerge.Text = "Merge";
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnCancel2
            // 
            this.btnCancel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel2.Location = new System.Drawing.Point(240, 256);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.TabIndex = 26;
            this.btnCancel2.Text = "Cancel";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(376, 32);
            this.label3.TabIndex = 1;
            this.label3.Text = "Your merge document requires one of each of the data elements shown on the button" +
                "s below.";
            // 
            // btnHelp2
            // 
            this.btnHelp2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnHelp2.Location = new System.Drawing.Point(144, 256);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.TabIndex = 100;
            this.btnHelp2.Text = "Help";
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // documentIconList
            // 
            this.documentIconList.ImageSize = new System.Drawing.Size(16, 16);
            this.documentIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MergeWizardForm
            // 
            this.AcceptButton = this.btnNext1;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel1;
            this.ClientSize = new System.Drawing.Size(440, 294);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MergeWizardForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuasaRa Merge Wizard";
            this.Load += new System.EventHandler(this.MergeWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRemember.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		private void UpdateGui()
		{
			// Only the controls of the visible page are updated, so this must run after the page
			// changes.
			if ( xtraTabControl1.SelectedTabPageIndex == 0 )
			{
				// The password must have at least six characters. For example, "abcde" (length 5)
				// keeps Next disabled even with an email entered.
				this.btnNext1.Enabled = ( this.textEmailAddress.Text.Length > 0 && this.textPassword.Text.Length > 5 );
				this.checkEditRemember.Enabled = this.btnNext1.Enabled;
			}
			if ( xtraTabControl1.SelectedTabPageIndex == 1 )
			{
				// With three buttons, picking two items gives a count of 2, which differs from 3,
				// so Merge stays disabled until the third is picked.
				this.btnMerge.Enabled = ( itemTable.Count == itemsNeeded );
			}
		}

		private void textEmailAddress_TextChanged(object sender, System.EventArgs e)
		{
			UpdateGui();
		}

		private void textPassword_TextChanged(object sender, System.EventArgs e)
		{
			UpdateGui();
		}

		/// <summary>
		/// Runs only after a successful login, so only credentials that signed in are saved. An
		/// unchecked box overwrites the saved values with empty ones and PersistOptions 0.
		/// </summary>
		private void UpdateConfig()
		{
			try
			{
				QuasaRa.Addins.Common.Config config = new QuasaRa.Addins.Common.Config();
				if ( checkEditRemember.Checked )
				{
					config.SetConfig( textEmailAddress.Text, QuasaRa.Addins.Common.EncDec.Encrypt( textPassword.Text, "ENCRYPTION_KEY" ), 1 );
				}
				else
					config.SetConfig( "", "", 0 );
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.Message, "QuasaRa Alert" );
			}
		}

		private void btnNext1_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				GoToPage2();
				Cursor.Current = Cursors.Default;
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.Message, "QuasaRa Alert" );
			}
		}

		private void GoToPage2()
		{
			// With entity types the page-two buttons are built. Without them the form signs in and
			// merges straight away.
			if ( entityList.Count > 0 )
			{
				try
				{
					if ( QuasaRa.Addins.Common.QuasaRaManager.Login( this.textEmailAddress.Text, this.textPassword.Text ) )
					{
						UpdateConfig();

						int offset = 0;
						SimpleButton btn = null;
						Label lbl = null;
						
						foreach ( string entity in entityList )
						{
							// "Org" and "User" entries get no button.
							if ( entity != "Org" && entity != "User" )
							{
								btn = new SimpleButton();
								this.xtraTabPage2.Controls.Add( btn );
								// Rows are 24 pixels apart, starting at y 88. Offset 2 puts the
								// button at y 136 and its label at y 141, five pixels lower so the
								// text lines up.
								btn.Location = new System.Drawing.Point(40, 88 + ( offset * 24 ));
								btn.Name = "btn" + entity;
								btn.TabIndex = offset;
								btn.Text = entity;
								btn.Visible = true;
								btn.Click += new System.EventHandler(this.btn_Click);
								
								lbl = new Label();
								this.xtraTabPage2.Controls.Add( lbl );
								lbl.Location = new System.Drawing.Point(120, 93 + ( offset * 24 ));
								// btn_Click finds this label by building "lbl" plus the button
								// text, so the two names must stay in step.
								lbl.Name = "lbl" + entity;
								lbl.Size = new System.Drawing.Size(296, 14);
								lbl.TabIndex = offset + 99;
								lbl.Text = "<none selected>";
								lbl.Visible = true;

								offset += 1;
							}
						}

						// If every entry was Org or User this is 0, and Merge is enabled at once
						// because itemTable is empty.
						this.itemsNeeded = offset;

						xtraTabControl1.SelectedTabPage = xtraTabPage2;
						this.AcceptButton = this.btnMerge;
						this.CancelButton = this.btnCancel2;
						// Clicking Merge closes the dialog with OK unless DoMerge resets
						// DialogResult to None.
						this.btnMerge.DialogResult = DialogResult.OK;
						this.btnCancel2.DialogResult = DialogResult.Cancel;
						// Called after switching pages so UpdateGui takes its page-two branch.
						UpdateGui();
					}
				}
				catch ( QuasaRa.Addins.Common.QuasaRaException ex )
				{
					MessageBox.Show( ex.Message, "QuasaRa Exception" );
				}
				catch ( System.Web.Services.Protocols.SoapException ex )
				{
					MessageBox.Show( ex.Message, "SOAP Exception" );
				}
				catch ( Exception ex )
				{
					MessageBox.Show( ex.Message, "Application Exception" );
				}
			}
			else if ( QuasaRa.Addins.Common.QuasaRaManager.Login( this.textEmailAddress.Text, this.textPassword.Text ) )
			{
				// With no entity types there is nothing to pick, so after the sign-in the user and
				// organisation data are gathered and the dialog closes with OK, unless DoMerge fails.
				UpdateConfig();
				this.DialogResult = DialogResult.OK;
				DoMerge();
			}
		}

		private void MergeWizardForm_Load(object sender, System.EventArgs e)
		{
			// ShowDialog clears the OK that a merge in the constructor set, so it is set again here.
			if ( entityList.Count == 0 && itemTable.Count == 2 )
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The clicked button's text is the entity type. It names the search, the label to update
		/// and the itemTable key. If the second login returns false, the label shows the chosen
		/// name but no item is stored, so Merge stays disabled.
		/// </summary>
		private void btn_Click(object sender, System.EventArgs e)
		{
			SearchForm sf = null;
			try
			{
				SimpleButton btn = (SimpleButton)sender;
				sf = new SearchForm( btn.Text );
				
				if ( sf.ShowDialog() == DialogResult.OK )
				{
					foreach ( Control ctrl in this.xtraTabPage2.Controls )
					{
						if ( ctrl.Name == "lbl" + btn.Text )
						{
							ctrl.Text = sf.SelectedItemName;
						}
					}

					if ( QuasaRa.Addins.Common.QuasaRaManager.Login( textEmailAddress.Text, textPassword.Text ) )
					{
						Object item = QuasaRa.Addins.Common.QuasaRaManager.GetItemForMerge( btn.Text, sf.SelectedItemId );
						// Removing first lets a type be picked again without Add throwing on a
						// duplicate key, so the count stays at one per type.
						if ( this.itemTable.ContainsKey( btn.Text ) )
						{
							this.itemTable.Remove( btn.Text );
						}
						this.itemTable.Add( btn.Text, item );
					}
					
					UpdateGui();
				}
			}
			catch ( QuasaRa.Addins.Common.QuasaRaException ex )
			{
				MessageBox.Show( ex.Message, "QuasaRa Exception" );
			}
			catch ( System.Web.Services.Protocols.SoapException ex )
			{
				MessageBox.Show( ex.Message, "SOAP Exception" );
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.Message, "Application Exception" );
			}
			finally
			{
				// Runs on success, cancel and failure alike, so the search form is always
				// released.
				if ( sf != null )
					sf.Dispose();
			}
		}

		private void DoMerge()
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// A second call replaces the entries, so Merge can be tried again after a failure.
				this.itemTable[ "User" ] = QuasaRa.Addins.Common.QuasaRaManager.GetItemForMerge( "User", 0 );
				this.itemTable[ "Organization" ] = QuasaRa.Addins.Common.QuasaRaManager.GetItemForMerge( "Organization", 0 );
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.Message, "QuasaRa Alert" );
				// The dialog does not close with OK over an incomplete item table.
				this.DialogResult = DialogResult.None;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void btnMerge_Click(object sender, System.EventArgs e)
		{
			DoMerge();
		}

        private void btnHelp_Click(object sender, EventArgs e)
        {
            QuasaRa.Addins.Common.Utilities.OpenWebPage("http://www.vendor.example/Products/toolbarWordHelp.jsp#MergeWizard");
        }

        /// <summary>
        /// After an OK result this holds the item picked for each button plus the User and
        /// Organization entries.
        /// </summary>
        public Hashtable ItemTable
        {
            get { return itemTable; }
            set { itemTable = value; }
        }
	}
}
