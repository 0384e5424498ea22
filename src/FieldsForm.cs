/*
 * Shows a dialog inside Word that puts delimited merge-field tags at the cursor of the active
 * document. The constructor builds the controls, then fills seven lists of FieldMap entries, one
 * per object type, and binds the first list to the image list box. Picking a type in the combo box
 * swaps the list box's data source. Double-clicking an entry or pressing Insert wraps that entry's
 * TagName value in « and » and hands it to InsertTextAtSelection, which types it through the Word
 * object model reached via the host object given to the constructor.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuasaRa.Addins.Common;
using Microsoft.Office.Interop.Word;

namespace WordSmart
{
  	/// <summary>
  	/// The picker dialog. Its only link to Word is the host object passed in, which each insert
  	/// casts to the Word Application interface, so the form does nothing useful unless that object
  	/// is a Word Application.
  	/// </summary>
  	public class FieldsForm : System.Windows.Forms.Form
  	{
        /// <summary>
        /// Container for components that are not controls, such as the icon image list. Dispose
        /// releases it, while the controls are owned by the form's Controls collection.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
		/// <summary>
		/// Opening delimiter put before the tag. Picking the account "Name" entry, whose tag is
		/// Account.Name, types «Account.Name» into the document.
		/// </summary>
		private const string leftDelim = "«";
		/// <summary>
		/// Closing delimiter, appended after the tag. It must pair with leftDelim, because both
		/// insert paths join left delimiter, tag and right delimiter in that order.
		/// </summary>
		private const string rightDelim = "»";

		/// <summary>
		/// Held as object and cast to the Word Application type each time it is used. If it is not
		/// a Word Application, the cast throws at insert time, not when the form is built.
		/// </summary>
		private object HostApplication = null;
		private System.Windows.Forms.ImageList imageListIcons;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
		private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControl1;
		/// <summary>
		/// One list per combo box entry, each filled by its own Initialize method. They stay null
		/// until InitializeFieldMappings runs, and the combo handler binds whichever one matches
		/// the chosen caption.
		/// </summary>
		private System.Collections.ArrayList accountList = null, contactList = null, projectList = null, opportunityList = null;
		/// <summary>
		/// The rest of the per-type lists. Each list is built once per form and reused on every
		/// switch, so the entries are never rebuilt while the form is open.
		/// </summary>
		private System.Collections.ArrayList orderList = null, organizationList = null, userList = null;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraEditors.SimpleButton btnInsert;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private DevExpress.XtraEditors.SimpleButton btnHelp;

		/// <summary>
		/// The order matters: InitializeComponent must create the list box and combo box before
		/// InitializeFieldMappings sets their selection and data source, or those calls would hit
		/// null fields.
		/// </summary>
		public FieldsForm(object HostApplication)
		{
			// Builds and lays out all controls and hooks the event handlers.
			InitializeComponent();
			// Stored before the field lists are set up, though it is only read later, when
			// something is inserted.
			this.HostApplication = HostApplication;
			// Fills the seven lists and binds the account list so the form opens showing account
			// fields.
			InitializeFieldMappings();
		}

		/// <summary>
		/// Standard form disposal. With disposing true it also releases the components container,
		/// and the image list goes with it. The base call then disposes the controls the form
		/// holds.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				// The container is created in InitializeComponent, so it can be null only if
				// construction failed before that point.
				if (components != null) 
				{
					components.Dispose();
				}
			}
		    // Must run in both cases so the base form releases its window handle and child
		    // controls.
		    base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the controls and sets their layout. The tab control sits at (-1, -21), so its
		/// top 21 pixels lie above the client area. The combo box offers seven captions, each with
		/// its value equal to its caption and an icon index from 2 to 8 in imageListIcons. The type
		/// handler compares against those same caption strings, so a renamed item must be renamed
		/// there too. Buttons and list are anchored to keep their place when the form is resized.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FieldsForm));
			this.label1 = new System.Windows.Forms.Label();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.btnInsert = new DevExpress.XtraEditors.SimpleButton();
			this.imageListBoxControl1 = new DevExpress.XtraEditors.ImageListBoxControl();
			this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 155);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "QuasaRa object type:";
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.xtraTabControl1.Location = new System.Drawing.Point(-1, -21);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.Size = new System.Drawing.Size(357, 455);
			this.xtraTabControl1.TabIndex = 0;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							 this.xtraTabPage1});
			this.xtraTabControl1.Text = "xtraTabControl1";
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.btnHelp);
			this.xtraTabPage1.Controls.Add(this.label5);
			this.xtraTabPage1.Controls.Add(this.label4);
			this.xtraTabPage1.Controls.Add(this.label3);
			this.xtraTabPage1.Controls.Add(this.label2);
			this.xtraTabPage1.Controls.Add(this.btnClose);
			this.xtraTabPage1.Controls.Add(this.btnInsert);
			this.xtraTabPage1.Controls.Add(this.imageListBoxControl1);
			this.xtraTabPage1.Controls.Add(this.imageComboBoxEdit1);
			this.xtraTabPage1.Controls.Add(this.pictureBox1);
			this.xtraTabPage1.Controls.Add(this.label1);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(348, 425);
			this.xtraTabPage1.Text = "xtraTabPage1";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(80, 393);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 32;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(24, 120);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(320, 16);
			this.label5.TabIndex = 31;
			this.label5.Text = "3. Double-click the desired field in the list";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(320, 16);
			this.label4.TabIndex = 30;
			this.label4.Text = "2. Choose the QuasaRa object type you want";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(320, 16);
			this.label3.TabIndex = 29;
			this.label3.Text = "1. Position the cursor at the desired location in your document";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(328, 24);
			this.label2.TabIndex = 28;
			this.label2.Text = "Use this picker to insert merge fields into the currently active Word document as" +
				" follows:";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(257, 393);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnInsert
			// 
			this.btnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInsert.Location = new System.Drawing.Point(169, 393);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.TabIndex = 2;
			this.btnInsert.Text = "Insert";
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// imageListBoxControl1
			// 
			this.imageListBoxControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.imageListBoxControl1.ImageList = this.imageListIcons;
			this.imageListBoxControl1.ItemHeight = 18;
			this.imageListBoxControl1.Location = new System.Drawing.Point(8, 176);
			this.imageListBoxControl1.Name = "imageListBoxControl1";
			this.imageListBoxControl1.Size = new System.Drawing.Size(327, 205);
			this.imageListBoxControl1.TabIndex = 1;
			this.imageListBoxControl1.DoubleClick += new System.EventHandler(this.imageListBoxControl1_DoubleClick);
			this.imageListBoxControl1.SelectedIndexChanged += new System.EventHandler(this.imageListBoxControl1_SelectedIndexChanged);
			// 
			// imageComboBoxEdit1
			// 
			this.imageComboBoxEdit1.EditValue = "Accounts";
			this.imageComboBoxEdit1.Location = new System.Drawing.Point(168, 152);
			this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
			this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.imageComboBoxEdit1.Properties.Items.AddRange(new object[] {
																			   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Accounts", "Accounts", 2),
																			   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contacts", "Contacts", 3),
																			   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Projects", "Projects", 4),
																			   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Opportunities", "Opportunities", 5),
																			   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Orders", "Orders", 6),
																			   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Organization", "Organization", 7),
																			   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("User", "User", 8)});
			this.imageComboBoxEdit1.Properties.SmallImages = this.imageListIcons;
			this.imageComboBoxEdit1.Size = new System.Drawing.Size(168, 20);
			this.imageComboBoxEdit1.TabIndex = 0;
			this.imageComboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit1_SelectedIndexChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(152, 40);
			this.pictureBox1.TabIndex = 27;
			this.pictureBox1.TabStop = false;
			// 
			// FieldsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 430);
			this.Controls.Add(this.xtraTabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FieldsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Insert QuasaRa Fields";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FieldsForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs once, from the constructor. It builds every list first and only then touches the
		/// combo box, because changing the combo selection can raise the type handler, which reads
		/// these lists.
		/// </summary>
		private void InitializeFieldMappings()
		{
			// Each call replaces its list with a new ArrayList, so the calling order among the
			// seven does not matter. All of them must finish before the selection is set below.
			InitializeAccountMappings();
			InitializeContactMappings();
			InitializeProjectMappings();
			InitializeOpportunityMappings();
			InitializeOrderMappings();
			InitializeOrganizationMappings();
			InitializeUserMappings();
			
			// Selects "Accounts", the first item, so the combo box agrees with the account list
			// bound on the next line.
			imageComboBoxEdit1.SelectedIndex = 0;                              
			// Binds the account list directly, so the list box shows account fields whether or not
			// the selection change above raised the handler.
			imageListBoxControl1.DataSource = accountList;
			// The list box reads these three FieldMap property names when it binds. The entry text
			// comes from DisplayName, SelectedValue returns TagName, and the icon comes from
			// ImageIndex.
			imageListBoxControl1.DisplayMember = "DisplayName"; // this is required; the ValueMember is the data value that is inserted into the merge field
			imageListBoxControl1.ValueMember = "TagName";
			imageListBoxControl1.ImageIndexMember = "ImageIndex";
		}

		private void SetImageListBoxControlItems(ArrayList items) 
		{
			imageListBoxControl1.Items.Clear();
			foreach(FieldMap fm in items) 
			{
				imageListBoxControl1.Items.Add(fm,0); 
			}
		} 

		/// <summary>
		/// Adds 51 account fields in display order. Each FieldMap pairs the text shown in the list
		/// with the tag that is inserted, and every tag here starts with "Account.".
		/// </summary>
		private void InitializeAccountMappings()
		{
			accountList = new ArrayList();
			accountList.Add(new FieldMap("Name", "Account.Name"));
			accountList.Add(new FieldMap("Short Name", "Account.ShortName"));
			accountList.Add(new FieldMap("Owner", "Account.Owner"));
			accountList.Add(new FieldMap("Parent Account", "Account.ParentAccount"));
			accountList.Add(new FieldMap("Type", "Account.Type"));
			accountList.Add(new FieldMap("Industry", "Account.Industry"));
			accountList.Add(new FieldMap("Rating", "Account.Rating"));
			accountList.Add(new FieldMap("Ownership", "Account.Ownership"));
			accountList.Add(new FieldMap("Number", "Account.Number"));
			accountList.Add(new FieldMap("Annual Revenue", "Account.AnnualRevenue"));
			accountList.Add(new FieldMap("Web Address", "Account.WebAddress"));
			accountList.Add(new FieldMap("Ticker", "Account.Ticker"));
			accountList.Add(new FieldMap("Number of Employees", "Account.NumEmployees"));
			accountList.Add(new FieldMap("SIC Code", "Account.SicCode"));
			accountList.Add(new FieldMap("Description", "Account.Description"));
			accountList.Add(new FieldMap("Active", "Account.Active"));
			accountList.Add(new FieldMap("Private", "Account.Private"));
			accountList.Add(new FieldMap("Entered By", "Account.EnteredBy"));
			accountList.Add(new FieldMap("Modified By", "Account.ModifiedBy"));
			accountList.Add(new FieldMap("Last Touched By", "Account.LastTouchedBy"));
			accountList.Add(new FieldMap("Entered Date", "Account.EnteredDate"));
			accountList.Add(new FieldMap("Modified Date", "Account.ModifiedDate"));
			accountList.Add(new FieldMap("Last Touched Date", "Account.LastTouchedDate"));
			accountList.Add(new FieldMap("Primary Address", "Account.PrimaryAddress"));
			accountList.Add(new FieldMap("Primary City", "Account.PrimaryCity"));
			accountList.Add(new FieldMap("Primary State", "Account.PrimaryState"));
			accountList.Add(new FieldMap("Primary Postal Code", "Account.PrimaryPostalCode"));
			accountList.Add(new FieldMap("Primary Country", "Account.PrimaryCountry"));
			accountList.Add(new FieldMap("Primary Phone", "Account.PrimaryPhone"));
			accountList.Add(new FieldMap("Primary Fax", "Account.PrimaryFax"));
			accountList.Add(new FieldMap("Billing Address", "Account.BillingAddress"));
			accountList.Add(new FieldMap("Billing City", "Account.BillingCity"));
			accountList.Add(new FieldMap("Billing State", "Account.BillingState"));
			accountList.Add(new FieldMap("Billing Postal Code", "Account.BillingPostalCode"));
			accountList.Add(new FieldMap("Billing Country", "Account.BillingCountry"));
			accountList.Add(new FieldMap("Billing Phone", "Account.BillingPhone"));
			accountList.Add(new FieldMap("Billing Fax", "Account.BillingFax"));
			accountList.Add(new FieldMap("Shipping Address", "Account.ShippingAddress"));
			accountList.Add(new FieldMap("Shipping City", "Account.ShippingCity"));
			accountList.Add(new FieldMap("Shipping State", "Account.ShippingState"));
			accountList.Add(new FieldMap("Shipping Postal Code", "Account.ShippingPostalCode"));
			accountList.Add(new FieldMap("Shipping Country", "Account.ShippingCountry"));
			accountList.Add(new FieldMap("Shipping Phone", "Account.ShippingPhone"));
			accountList.Add(new FieldMap("Shipping Fax", "Account.ShippingFax"));
			accountList.Add(new FieldMap("Other Address", "Account.OtherAddress"));
			accountList.Add(new FieldMap("Other City", "Account.OtherCity"));
			accountList.Add(new FieldMap("Other State", "Account.OtherState"));
			accountList.Add(new FieldMap("Other Postal Code", "Account.OtherPostalCode"));
			accountList.Add(new FieldMap("Other Country", "Account.OtherCountry"));
			accountList.Add(new FieldMap("Other Phone", "Account.OtherPhone"));
			accountList.Add(new FieldMap("Other Fax", "Account.OtherFax"));
		}

		/// <summary>
		/// Adds 54 contact fields, tagged with a "Contact." prefix. List order is display order, so
		/// new fields appear where they are added.
		/// </summary>
		private void InitializeContactMappings()
		{
			contactList = new ArrayList();
			contactList.Add(new FieldMap("Honorific", "Contact.Honorific"));
			contactList.Add(new FieldMap("First Name", "Contact.FirstName"));
			contactList.Add(new FieldMap("Middle Name", "Contact.MiddleName"));
			contactList.Add(new FieldMap("Last Name", "Contact.LastName"));
			contactList.Add(new FieldMap("Suffix", "Contact.Suffix"));
			contactList.Add(new FieldMap("Display Name", "Contact.DisplayName"));
			contactList.Add(new FieldMap("Full Display Name", "Contact.FullDisplayName"));
			contactList.Add(new FieldMap("Short Name", "Contact.ShortName"));
			contactList.Add(new FieldMap("Account Name", "Contact.AccountName"));
			contactList.Add(new FieldMap("Type", "Contact.Type"));
			contactList.Add(new FieldMap("Owner", "Contact.Owner"));
			contactList.Add(new FieldMap("Job Title", "Contact.JobTitle"));
			contactList.Add(new FieldMap("Department", "Contact.Department"));
			contactList.Add(new FieldMap("Primary Address", "Contact.PrimaryAddress"));
			contactList.Add(new FieldMap("Primary City", "Contact.PrimaryCity"));
			contactList.Add(new FieldMap("Primary State", "Contact.PrimaryState"));
			contactList.Add(new FieldMap("Primary Postal Code", "Contact.PrimaryPostalCode"));
			contactList.Add(new FieldMap("Primary Country", "Contact.PrimaryCountry"));
			contactList.Add(new FieldMap("Primary Phone", "Contact.PrimaryPhone"));
			contactList.Add(new FieldMap("Primary Fax", "Contact.PrimaryFax"));
			contactList.Add(new FieldMap("Work Email Address", "Contact.WorkEmail"));
			contactList.Add(new FieldMap("Home Address", "Contact.HomeAddress"));
			contactList.Add(new FieldMap("Home City", "Contact.HomeCity"));
			contactList.Add(new FieldMap("Home State", "Contact.HomeState"));
			contactList.Add(new FieldMap("Home Postal Code", "Contact.HomePostalCode"));
			contactList.Add(new FieldMap("Home Country", "Contact.HomeCountry"));
			contactList.Add(new FieldMap("Home Phone", "Contact.HomePhone"));
			contactList.Add(new FieldMap("Home Fax", "Contact.HomeFax"));
			contactList.Add(new FieldMap("Home Email Address", "Contact.HomeEmail"));
			contactList.Add(new FieldMap("Mobile Phone", "Contact.MobilePhone"));
			contactList.Add(new FieldMap("Other Phone", "Contact.OtherPhone"));
			contactList.Add(new FieldMap("IM Address", "Contact.ImAddress"));
			contactList.Add(new FieldMap("Assistant Name", "Contact.AssistantName"));
			contactList.Add(new FieldMap("Assistant Phone", "Contact.AssistantPhone"));
			contactList.Add(new FieldMap("Assistant Fax", "Contact.AssistantFax"));
			contactList.Add(new FieldMap("Assistant Email Address", "Contact.AssistantEmailAddress"));
			contactList.Add(new FieldMap("Assistant IM Address", "Contact.AssistantImAddress"));
			contactList.Add(new FieldMap("Spouse Name", "Contact.SpouseName"));
			contactList.Add(new FieldMap("Anniversary Date", "Contact.AnniversaryDate"));
			contactList.Add(new FieldMap("Birth Date", "Contact.BirthDate"));
			contactList.Add(new FieldMap("Influence", "Contact.Influence"));
			contactList.Add(new FieldMap("Perception", "Contact.Perception"));
			contactList.Add(new FieldMap("Lead Source", "Contact.LeadSource"));
			contactList.Add(new FieldMap("Key Contact", "Contact.KeyContact"));
			contactList.Add(new FieldMap("Email Opt-Out", "Contact.EmailOptOut"));
			contactList.Add(new FieldMap("Description", "Contact.Description"));
			contactList.Add(new FieldMap("Active", "Contact.Active"));
			contactList.Add(new FieldMap("Private", "Contact.Private"));
			contactList.Add(new FieldMap("Entered By", "Contact.EnteredBy"));
			contactList.Add(new FieldMap("Modified By", "Contact.ModifiedBy"));
			contactList.Add(new FieldMap("Last Touched By", "Contact.LastTouchedBy"));
			contactList.Add(new FieldMap("Entered Date", "Contact.EnteredDate"));
			contactList.Add(new FieldMap("Modified Date", "Contact.ModifiedDate"));
			contactList.Add(new FieldMap("Last Touched Date", "Contact.LastTouchedDate"));
		}

		/// <summary>
		/// Adds 14 project fields with a "Project." prefix, following the same two-argument
		/// FieldMap form as the other simple lists.
		/// </summary>
		private void InitializeProjectMappings()
		{
			projectList = new ArrayList();
			projectList.Add(new FieldMap("Name", "Project.Name"));
			projectList.Add(new FieldMap("Start Date", "Project.StartDate"));
			projectList.Add(new FieldMap("Type", "Project.Type"));
			projectList.Add(new FieldMap("Owner", "Project.Owner"));
			projectList.Add(new FieldMap("Active", "Project.Active"));
			projectList.Add(new FieldMap("Description", "Project.Description"));
			projectList.Add(new FieldMap("Account Name", "Project.AccountName"));
			projectList.Add(new FieldMap("Parent Project Name", "Project.ParentProjectName"));
			projectList.Add(new FieldMap("Entered By", "Project.EnteredBy"));
			projectList.Add(new FieldMap("Modified By", "Project.ModifiedBy"));
			projectList.Add(new FieldMap("Last Touched By", "Project.LastTouchedBy"));
			projectList.Add(new FieldMap("Entered Date", "Project.EnteredDate"));
			projectList.Add(new FieldMap("Modified Date", "Project.ModifiedDate"));
			projectList.Add(new FieldMap("Last Touched Date", "Project.LastTouchedDate"));
		}

		/// <summary>
		/// Adds 85 opportunity entries. The first 73 are single values tagged "Opportunity.". The
		/// last 12 are line-item fields tagged "OppLineItem.&lt;name&gt;.N" and built with a third
		/// FieldMap argument of 1, unlike every other entry in this list.
		/// </summary>
		private void InitializeOpportunityMappings()
		{
			opportunityList = new ArrayList();
			opportunityList.Add(new FieldMap("Name", "Opportunity.Name"));
			opportunityList.Add(new FieldMap("Owner", "Opportunity.Owner"));
			opportunityList.Add(new FieldMap("Project Name", "Opportunity.ProjectName"));
			opportunityList.Add(new FieldMap("Business Type", "Opportunity.BusinessTypeName"));
			opportunityList.Add(new FieldMap("Business Category", "Opportunity.BusinessCategoryName"));
			opportunityList.Add(new FieldMap("Status", "Opportunity.Status"));
			opportunityList.Add(new FieldMap("Lead Source", "Opportunity.LeadSource"));
			opportunityList.Add(new FieldMap("Open Date", "Opportunity.OpenedDate"));
			opportunityList.Add(new FieldMap("Forecast Close Date", "Opportunity.ForecastClosedDate"));
			opportunityList.Add(new FieldMap("Actual Close Date", "Opportunity.ActualClosedDate"));
			opportunityList.Add(new FieldMap("Reference Number", "Opportunity.ReferenceNumber"));
			opportunityList.Add(new FieldMap("External Reference Number", "Opportunity.ExternalReferenceNumber"));
			opportunityList.Add(new FieldMap("Description", "Opportunity.Description"));
			opportunityList.Add(new FieldMap("Total Sell Price", "Opportunity.TotalSellPrice"));
			opportunityList.Add(new FieldMap("Forecast Price", "Opportunity.ForecastPrice"));
			opportunityList.Add(new FieldMap("Probability", "Opportunity.ProbabilityPercent"));
			opportunityList.Add(new FieldMap("Next Steps", "Opportunity.NextStep"));
			opportunityList.Add(new FieldMap("Entered By", "Opportunity.EnteredBy"));
			opportunityList.Add(new FieldMap("Modified By", "Opportunity.ModifiedBy"));
			opportunityList.Add(new FieldMap("Last Touched By", "Opportunity.LastTouchedBy"));
			opportunityList.Add(new FieldMap("Entered Date", "Opportunity.EnteredDate"));
			opportunityList.Add(new FieldMap("Modified Date", "Opportunity.ModifiedDate"));
			opportunityList.Add(new FieldMap("Last Touched Date", "Opportunity.LastTouchedDate"));
			opportunityList.Add(new FieldMap("Company/Account Name", "Opportunity.CompanyName"));
			opportunityList.Add(new FieldMap("Company/Account Industry", "Opportunity.CompanyIndustry"));
			opportunityList.Add(new FieldMap("Company/Account Ownership", "Opportunity.CompanyOwnership"));
			opportunityList.Add(new FieldMap("Company/Account Annual Revenue", "Opportunity.CompanyAnnualRevenue"));
			opportunityList.Add(new FieldMap("Company/Account Web Address", "Opportunity.CompanyWebAddress"));
			opportunityList.Add(new FieldMap("Company/Account Ticker Symbol", "Opportunity.CompanyTicker"));
			opportunityList.Add(new FieldMap("Company/Account Number of Employees", "Opportunity.CompanyNumEmployees"));
			opportunityList.Add(new FieldMap("Company/Account SIC Code", "Opportunity.CompanySicCode"));
			opportunityList.Add(new FieldMap("Contact Honorific", "Opportunity.ContactHonorific"));
			opportunityList.Add(new FieldMap("Contact First Name", "Opportunity.ContactFirstName"));
			opportunityList.Add(new FieldMap("Contact Middle Name", "Opportunity.ContactMiddleName"));
			opportunityList.Add(new FieldMap("Contact Last Name", "Opportunity.ContactLastName"));
			opportunityList.Add(new FieldMap("Contact Suffix", "Opportunity.ContactSuffix"));
			opportunityList.Add(new FieldMap("Contact Display Name", "Opportunity.ContactDisplayName"));
			opportunityList.Add(new FieldMap("Contact Full Display Name", "Opportunity.ContactFullDisplayName"));
			opportunityList.Add(new FieldMap("Contact Job Title", "Opportunity.ContactJobTitle"));
			opportunityList.Add(new FieldMap("Contact Department", "Opportunity.ContactDepartment"));
			opportunityList.Add(new FieldMap("Contact Email Address", "Opportunity.ContactEmailAddress"));
			opportunityList.Add(new FieldMap("Contact Phone", "Opportunity.ContactPhoneNumber"));
			opportunityList.Add(new FieldMap("Contact Fax", "Opportunity.ContactFaxNumber"));
			opportunityList.Add(new FieldMap("Contact Mobile Phone", "Opportunity.ContactMobilePhone"));
			opportunityList.Add(new FieldMap("Contact Other Phone", "Opportunity.ContactOtherPhone"));
			opportunityList.Add(new FieldMap("Primary Address", "Opportunity.PrimaryAddress"));
			opportunityList.Add(new FieldMap("Primary City", "Opportunity.PrimaryCity"));
			opportunityList.Add(new FieldMap("Primary State/Province", "Opportunity.PrimaryState"));
			opportunityList.Add(new FieldMap("Primary Zip/Postal Code", "Opportunity.PrimaryPostalCode"));
			opportunityList.Add(new FieldMap("Primary Country", "Opportunity.PrimaryCountry"));
			opportunityList.Add(new FieldMap("Primary Phone", "Opportunity.PrimaryPhoneNumber"));
			opportunityList.Add(new FieldMap("Primary Fax", "Opportunity.PrimaryFaxNumber"));
			opportunityList.Add(new FieldMap("Billing Address", "Opportunity.BillingAddress"));
			opportunityList.Add(new FieldMap("Billing City", "Opportunity.BillingCity"));
			opportunityList.Add(new FieldMap("Billing State/Province", "Opportunity.BillingState"));
			opportunityList.Add(new FieldMap("Billing Zip/Postal Code", "Opportunity.BillingPostalCode"));
			opportunityList.Add(new FieldMap("Billing Country", "Opportunity.BillingCountry"));
			opportunityList.Add(new FieldMap("Billing Phone", "Opportunity.BillingPhoneNumber"));
			opportunityList.Add(new FieldMap("Billing Fax", "Opportunity.BillingFaxNumber"));
			opportunityList.Add(new FieldMap("Shipping Address", "Opportunity.ShippingAddress"));
			opportunityList.Add(new FieldMap("Shipping City", "Opportunity.ShippingCity"));
			opportunityList.Add(new FieldMap("Shipping State/Province", "Opportunity.ShippingState"));
			opportunityList.Add(new FieldMap("Shipping Zip/Postal Code", "Opportunity.ShippingPostalCode"));
			opportunityList.Add(new FieldMap("Shipping Country", "Opportunity.ShippingCountry"));
			opportunityList.Add(new FieldMap("Shipping Phone", "Opportunity.ShippingPhoneNumber"));
			opportunityList.Add(new FieldMap("Shipping Fax", "Opportunity.ShippingFaxNumber"));
			opportunityList.Add(new FieldMap("Other Address", "Opportunity.OtherAddress"));
			opportunityList.Add(new FieldMap("Other City", "Opportunity.OtherCity"));
			opportunityList.Add(new FieldMap("Other State/Province", "Opportunity.OtherState"));
			opportunityList.Add(new FieldMap("Other Zip/Postal Code", "Opportunity.OtherPostalCode"));
			opportunityList.Add(new FieldMap("Other Country", "Opportunity.OtherCountry"));
			opportunityList.Add(new FieldMap("Other Phone", "Opportunity.OtherPhoneNumber"));
			opportunityList.Add(new FieldMap("Other Fax", "Opportunity.OtherFaxNumber"));
			// From here to the end of the method, line-item entries use the "OppLineItem." prefix,
			// the ".N" suffix and the extra argument 1. New line-item fields should follow the
			// same pattern to match their neighbours.
			opportunityList.Add(new FieldMap("Line Item: Quantity", "OppLineItem.Quantity.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Unit of Measure", "OppLineItem.UnitOfMeasure.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Description", "OppLineItem.Description.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Model Number", "OppLineItem.ModelNumber.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Serial Number", "OppLineItem.SerialNumber.N", 1));
			opportunityList.Add(new FieldMap("Line Item: SKU", "OppLineItem.SKU.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Unit Cost", "OppLineItem.UnitCost.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Total Unit Cost", "OppLineItem.TotalUnitCost.N", 1));
			opportunityList.Add(new FieldMap("Line Item: List Price", "OppLineItem.ListPrice.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Total List Price", "OppLineItem.TotalListPrice.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Sell Price", "OppLineItem.SellPrice.N", 1));
			opportunityList.Add(new FieldMap("Line Item: Total Sell Price", "OppLineItem.TotalSellPrice.N", 1));
		}

		/// <summary>
		/// Adds 77 order entries. Its layout mirrors the opportunity list, with order-only fields
		/// for PO, invoice, profit, payment and commission. The closing 12 line items are tagged
		/// "OrdLineItem.&lt;name&gt;.N" with the extra argument 1.
		/// </summary>
		private void InitializeOrderMappings()
		{
			orderList = new ArrayList();
			orderList.Add(new FieldMap("Name", "Order.Name"));
			orderList.Add(new FieldMap("Owner", "Order.Owner"));
			orderList.Add(new FieldMap("Project Name", "Order.ProjectName"));
			orderList.Add(new FieldMap("Business Type", "Order.BusinessTypeName"));
			orderList.Add(new FieldMap("Business Category", "Order.BusinessCategoryName"));
			orderList.Add(new FieldMap("Status", "Order.Status"));
			orderList.Add(new FieldMap("Lead Source", "Order.LeadSource"));
			orderList.Add(new FieldMap("Open Date", "Order.OpenedDate"));
			orderList.Add(new FieldMap("Forecast Close Date", "Order.ForecastClosedDate"));
			orderList.Add(new FieldMap("Actual Close Date", "Order.ActualClosedDate"));
			orderList.Add(new FieldMap("Reference Number", "Order.ReferenceNumber"));
			orderList.Add(new FieldMap("External Reference Number", "Order.ExternalReferenceNumber"));
			orderList.Add(new FieldMap("Description", "Order.Description"));
			orderList.Add(new FieldMap("PO Number", "Order.PoNumber"));
			orderList.Add(new FieldMap("PO Date", "Order.PoDate"));
			orderList.Add(new FieldMap("PO Amount", "Order.PoAmount"));
			orderList.Add(new FieldMap("Invoice Number", "Order.InvoiceNumber"));
			orderList.Add(new FieldMap("Invoice Date", "Order.InvoiceDate"));
			orderList.Add(new FieldMap("Invoice Amount", "Order.InvoiceAmount"));
			orderList.Add(new FieldMap("Total List Price", "Order.TotalListPrice"));
			orderList.Add(new FieldMap("Total Sell Price", "Order.TotalSellPrice"));
			orderList.Add(new FieldMap("Total Cost of Goods Sold", "Order.TotalCost"));
			orderList.Add(new FieldMap("Gross Profit", "Order.GrossProfit"));
			orderList.Add(new FieldMap("Other Costs", "Order.OtherCosts"));
			orderList.Add(new FieldMap("Net Profit", "Order.NetProfit"));
			orderList.Add(new FieldMap("Amount Due", "Order.AmountDue"));
			orderList.Add(new FieldMap("Payments Received", "Order.TotalPayments"));
			orderList.Add(new FieldMap("Payment Due", "Order.PaymentBalance"));
			orderList.Add(new FieldMap("Commission Earned", "Order.CommissionEarned"));
			orderList.Add(new FieldMap("Commission Payout Percent", "Order.CommissionPayoutPercent"));
			orderList.Add(new FieldMap("Commission Payout Amount", "Order.CommissionPayoutAmount"));
			orderList.Add(new FieldMap("Entered By", "Order.EnteredBy"));
			orderList.Add(new FieldMap("Modified By", "Order.ModifiedBy"));
			orderList.Add(new FieldMap("Last Touched By", "Order.LastTouchedBy"));
			orderList.Add(new FieldMap("Entered Date", "Order.EnteredDate"));
			orderList.Add(new FieldMap("Modified Date", "Order.ModifiedDate"));
			orderList.Add(new FieldMap("Last Touched Date", "Order.LastTouchedDate"));
			orderList.Add(new FieldMap("Primary Address", "Order.PrimaryAddress"));
			orderList.Add(new FieldMap("Primary City", "Order.PrimaryCity"));
			orderList.Add(new FieldMap("Primary State/Province", "Order.PrimaryState"));
			orderList.Add(new FieldMap("Primary Zip/Postal Code", "Order.PrimaryPostalCode"));
			orderList.Add(new FieldMap("Primary Country", "Order.PrimaryCountry"));
			orderList.Add(new FieldMap("Primary Phone", "Order.PrimaryPhoneNumber"));
			orderList.Add(new FieldMap("Primary Fax", "Order.PrimaryFaxNumber"));
			orderList.Add(new FieldMap("Billing Address", "Order.BillingAddress"));
			orderList.Add(new FieldMap("Billing City", "Order.BillingCity"));
			orderList.Add(new FieldMap("Billing State/Province", "Order.BillingState"));
			orderList.Add(new FieldMap("Billing Zip/Postal Code", "Order.BillingPostalCode"));
			orderList.Add(new FieldMap("Billing Country", "Order.BillingCountry"));
			orderList.Add(new FieldMap("Billing Phone", "Order.BillingPhoneNumber"));
			orderList.Add(new FieldMap("Billing Fax", "Order.BillingFaxNumber"));
			orderList.Add(new FieldMap("Shipping Address", "Order.ShippingAddress"));
			orderList.Add(new FieldMap("Shipping City", "Order.ShippingCity"));
			orderList.Add(new FieldMap("Shipping State/Province", "Order.ShippingState"));
			orderList.Add(new FieldMap("Shipping Zip/Postal Code", "Order.ShippingPostalCode"));
			orderList.Add(new FieldMap("Shipping Country", "Order.ShippingCountry"));
			orderList.Add(new FieldMap("Shipping Phone", "Order.ShippingPhoneNumber"));
			orderList.Add(new FieldMap("Shipping Fax", "Order.ShippingFaxNumber"));
			orderList.Add(new FieldMap("Other Address", "Order.OtherAddress"));
			orderList.Add(new FieldMap("Other City", "Order.OtherCity"));
			orderList.Add(new FieldMap("Other State/Province", "Order.OtherState"));
			orderList.Add(new FieldMap("Other Zip/Postal Code", "Order.OtherPostalCode"));
			orderList.Add(new FieldMap("Other Country", "Order.OtherCountry"));
			orderList.Add(new FieldMap("Other Phone", "Order.OtherPhoneNumber"));
			orderList.Add(new FieldMap("Other Fax", "Order.OtherFaxNumber"));
			// Order line items use the "OrdLineItem." prefix rather than "OppLineItem.", so the
			// same display text ends up under a different tag than on the opportunity list.
			orderList.Add(new FieldMap("Line Item: Quantity", "OrdLineItem.Quantity.N", 1));
			orderList.Add(new FieldMap("Line Item: Unit of Measure", "OrdLineItem.UnitOfMeasure.N", 1));
			orderList.Add(new FieldMap("Line Item: Description", "OrdLineItem.Description.N", 1));
			orderList.Add(new FieldMap("Line Item: Model Number", "OrdLineItem.ModelNumber.N", 1));
			orderList.Add(new FieldMap("Line Item: Serial Number", "OrdLineItem.SerialNumber.N", 1));
			orderList.Add(new FieldMap("Line Item: SKU", "OrdLineItem.SKU.N", 1));
			orderList.Add(new FieldMap("Line Item: Unit Cost", "OrdLineItem.UnitCost.N", 1));
			orderList.Add(new FieldMap("Line Item: Total Unit Cost", "OrdLineItem.TotalUnitCost.N", 1));
			orderList.Add(new FieldMap("Line Item: List Price", "OrdLineItem.ListPrice.N", 1));
			orderList.Add(new FieldMap("Line Item: Total List Price", "OrdLineItem.TotalListPrice.N", 1));
			orderList.Add(new FieldMap("Line Item: Sell Price", "OrdLineItem.SellPrice.N", 1));
			orderList.Add(new FieldMap("Line Item: Total Sell Price", "OrdLineItem.TotalSellPrice.N", 1));
		}
		
		/// <summary>
		/// Adds 10 organization fields. Their tags use the short prefix "Org.", not the combo
		/// caption "Organization".
		/// </summary>
		private void InitializeOrganizationMappings()
		{
			organizationList = new ArrayList();
			organizationList.Add(new FieldMap("Name", "Org.Name"));
			organizationList.Add(new FieldMap("Address", "Org.Address"));
			organizationList.Add(new FieldMap("City", "Org.City"));
			organizationList.Add(new FieldMap("State", "Org.State"));
			organizationList.Add(new FieldMap("Postal Code", "Org.PostalCode"));
			organizationList.Add(new FieldMap("Country", "Org.Country"));
			organizationList.Add(new FieldMap("Phone", "Org.Phone"));
			organizationList.Add(new FieldMap("Fax", "Org.Fax"));
			organizationList.Add(new FieldMap("Email Address", "Org.EmailAddress"));
			organizationList.Add(new FieldMap("Web Address", "Org.WebAddress"));
		}

		/// <summary>
		/// Adds 11 user fields, all tagged with a "User." prefix.
		/// </summary>
		private void InitializeUserMappings()
		{
			userList = new ArrayList();
			userList.Add(new FieldMap("First Name", "User.FirstName"));
			userList.Add(new FieldMap("Last Name", "User.LastName"));
			userList.Add(new FieldMap("Display Name", "User.DisplayName"));
			userList.Add(new FieldMap("Full Display Name", "User.FullDisplayName"));
			userList.Add(new FieldMap("Short Name", "User.ShortName"));
			userList.Add(new FieldMap("Email Address", "User.EmailAddress"));
			userList.Add(new FieldMap("Job Title", "User.JobTitle"));
			userList.Add(new FieldMap("Phone Number", "User.PhoneNumber"));
			userList.Add(new FieldMap("Mobile Number", "User.MobileNumber"));
			userList.Add(new FieldMap("Other Number", "User.OtherNumber"));
			userList.Add(new FieldMap("Active", "User.Active"));
		}

		/// <summary>
		/// Types the text into the active Word selection. Only an insertion point or a normal text
		/// selection is handled; for any other selection type the method returns without inserting
		/// anything.
		/// </summary>
		public void InsertTextAtSelection(string text)
		{
			// Throws if the host object is not a Word Application. No document check is made here,
			// so callers that need one do it before calling.
			Microsoft.Office.Interop.Word.Application app = (Microsoft.Office.Interop.Word.Application)HostApplication;
			Microsoft.Office.Interop.Word.Selection sel = app.Selection;
			// Turns off overtype so the typed tag is inserted and does not overwrite the
			// characters after the cursor. This changes the user's Word setting and does not
			// restore it afterwards.
			app.Options.Overtype = false;

			// Plain cursor with nothing selected: the text goes in at that point.
			if (sel.Type == WdSelectionType.wdSelectionIP)
			{
				sel.TypeText(text);
			}
			else if (sel.Type == WdSelectionType.wdSelectionNormal)
			{
				// With "typing replaces selection" on, typing would delete the selected text.
				// Collapsing to the start first puts the tag in front of the selection and keeps
				// the selected text.
				if (app.Options.ReplaceSelection)
				{
					// The collapse call takes its direction by reference, so the enum value is
					// boxed into an object local first.
					object direction = WdCollapseDirection.wdCollapseStart;
					sel.Collapse(ref direction);
				}
				// Runs whether or not the selection was collapsed. When replace-selection is off,
				// Word's own typing rule keeps the selected text.
				sel.TypeText(text);
			}
		}

		/// <summary>
		/// Binds the list matching the combo caption. A caption that matches none of the seven
		/// strings leaves the current data source in place.
		/// </summary>
		private void imageComboBoxEdit1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Matches on the visible Text, not the index or item value, so these literals must
			// equal the captions set in InitializeComponent.
			if (imageComboBoxEdit1.Text == "Accounts") imageListBoxControl1.DataSource = accountList;
			else if (imageComboBoxEdit1.Text == "Contacts") imageListBoxControl1.DataSource = contactList;
			else if (imageComboBoxEdit1.Text == "Projects") imageListBoxControl1.DataSource = projectList;
			else if (imageComboBoxEdit1.Text == "Opportunities") imageListBoxControl1.DataSource = opportunityList;
			else if (imageComboBoxEdit1.Text == "Orders") imageListBoxControl1.DataSource = orderList;
			else if (imageComboBoxEdit1.Text == "Organization") imageListBoxControl1.DataSource = organizationList;
			else if (imageComboBoxEdit1.Text == "User") imageListBoxControl1.DataSource = userList;

			// Set again after each DataSource change, following the rule stated in the comment
			// beside the matching line in InitializeFieldMappings.
			imageListBoxControl1.DisplayMember = "DisplayName"; // this is required; the ValueMember is the data value that is inserted into the merge field
			imageListBoxControl1.ValueMember = "TagName";
			imageListBoxControl1.ImageIndexMember = "ImageIndex";
		}

		/// <summary>
		/// Inserts the double-clicked field after checking that Word has at least one open
		/// document. With none open it shows a prompt instead of inserting.
		/// </summary>
		private void imageListBoxControl1_DoubleClick(object sender, System.EventArgs e)
		{
			Microsoft.Office.Interop.Word.Application app = (Microsoft.Office.Interop.Word.Application)HostApplication;
			// Documents.Count is zero when Word has no document open, and then there is no
			// selection to type into.
			if (app.Documents.Count > 0)
			{
				// SelectedValue is the entry's TagName because of the ValueMember binding.
				// Convert.ToString turns that object into the string placed between the
				// delimiters.
				this.InsertTextAtSelection(leftDelim + Convert.ToString(imageListBoxControl1.SelectedValue) + rightDelim);
			} 
			else 
			{
				MessageBox.Show("Please open a document first.");
			}
		}

		/// <summary>
		/// Keeps the Insert button in step with the list. An index of -1 means nothing is selected,
		/// so the button is disabled.
		/// </summary>
		private void imageListBoxControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnInsert.Enabled = (imageListBoxControl1.SelectedIndex > -1);
		}

		/// <summary>
		/// Closing raises the Closing event, so FieldsForm_Closing runs on this path too.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Builds the same delimited tag as the double-click handler from the current
		/// SelectedValue, then types it at the Word selection.
		/// </summary>
		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			this.InsertTextAtSelection(leftDelim + Convert.ToString(imageListBoxControl1.SelectedValue) + rightDelim);
		}

		/// <summary>
		/// Opens a fixed help page through the shared Utilities helper. The link is hard-coded, so
		/// moving the page means editing this literal.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Utilities.OpenWebPage("http://www.crm-vendor.example/Products/toolbarWordHelp.jsp#InsertMergeFields");
		}

		/// <summary>
		/// Runs on every close, by button or window frame, and passes WindowManager the fixed key
		/// "Insert Merge Fields". That key is not taken from the form's title text, so changing the
		/// title leaves it as it is.
		/// </summary>
		private void FieldsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			WindowManager.Remove("Insert Merge Fields");
		}
	}
}
