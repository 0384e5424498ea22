// Description: This class implements a Windows Form that allows the user to search all 
// QuasaRa items.

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WordSmart;
using System.Data;
using System.Web.Services;
using System.Data.SqlClient;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using QuasaRa.Addins.Common;

namespace WordSmart
{
	/// <summary>
	/// A modal dialog that searches one kind of item through QuasaRaManager.FindItems and hands
	/// back the chosen row's id and name. The constructor picks one of five grid views to match the
	/// item type. DoSearch runs from the Go button, from Enter in the search box and from each
	/// change of the two check boxes, passing the current filter flags and binding the first result
	/// table to the grid. Select or a double-click copies the selected row into SelectedItemId and
	/// SelectedItemName through SetReturnValues, and the caller reads them after the dialog closes
	/// with OK.
	/// </summary>
	public class SearchForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The same string goes unchanged to FindItems, into the captions, and into the choice of
		/// grid view, so all three must agree.
		/// </summary>
		private string itemType;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProjectOwner;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProjectName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOpportunityId;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOpportunities;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOpportunityName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOpportunityOwner;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOpportunityStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOpportunityReferenceNumber;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOrders;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOrderId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOrderName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOrderOwner;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOrderStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOrderReferenceNumber;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAccounts;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccountId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccountBillingCity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccountBillingState;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewContacts;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnContactId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnContactName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnContactJobTitle;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnContactAccountName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProjects;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProjectId;
        private DevExpress.XtraEditors.TextEdit textBoxSearch;
        private DevExpress.XtraEditors.SimpleButton btnGo;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.ImageList imageListItemType;
        private System.Windows.Forms.Label labelCount;
        private DevExpress.XtraEditors.CheckEdit checkEditActive;
        private DevExpress.XtraEditors.CheckEdit checkEditMine;
        /// <summary>
        /// Starts false to match checkEditMine, which the designer leaves unchecked; change both
        /// together.
        /// </summary>
        private bool showOnlyMine = false;
        /// <summary>
        /// Starts true to match checkEditActive.EditValue = true set in InitializeComponent.
        /// </summary>
        private bool showOnlyActive = true;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnHelp;

		public SearchForm(string itemType)
		{
            InitializeComponent();
			this.itemType = itemType;
			Text = "Choose " + itemType;
			labelPrompt.Text = "Search for " + itemType + ":";
			// Comparisons are exact and case-sensitive; any other string keeps the designer's
			// default view, gridViewOrders, while FindItems is still called with that string.
			if (itemType == "Account")
			{
				gridControl1.MainView = gridViewAccounts;
			}
			else if (itemType == "Contact")
			{
				gridControl1.MainView = gridViewContacts;
			}
			else if (itemType == "Project")
			{
				gridControl1.MainView = gridViewProjects;
			}
			else if (itemType == "Opportunity")
			{
				gridControl1.MainView = gridViewOpportunities;
			}
			else if (itemType == "Order")
			{
				gridControl1.MainView = gridViewOrders;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SearchForm));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnGo = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelPrompt = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.checkEditActive = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMine = new DevExpress.XtraEditors.CheckEdit();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnOrderId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOrderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOrderOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOrderStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOrderReferenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewAccounts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnAccountId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAccountBillingCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAccountBillingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewContacts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnContactId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnContactName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnContactJobTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnContactAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewProjects = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnProjectId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnProjectOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewOpportunities = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnOpportunityId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOpportunityName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOpportunityOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOpportunityStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOpportunityReferenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageListItemType = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOpportunities)).BeginInit();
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
            this.xtraTabControl1.Size = new System.Drawing.Size(540, 326);
            this.xtraTabControl1.TabIndex = 99;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            this.xtraTabControl1.TabStop = false;
            this.xtraTabControl1.Text = "xtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.btnHelp);
            this.xtraTabPage1.Controls.Add(this.textBoxSearch);
            this.xtraTabPage1.Controls.Add(this.btnGo);
            this.xtraTabPage1.Controls.Add(this.btnCancel);
            this.xtraTabPage1.Controls.Add(this.labelPrompt);
            this.xtraTabPage1.Controls.Add(this.labelCount);
            this.xtraTabPage1.Controls.Add(this.checkEditActive);
            this.xtraTabPage1.Controls.Add(this.checkEditMine);
            this.xtraTabPage1.Controls.Add(this.btnSelect);
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(531, 296);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(264, 268);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 17;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.EditValue = "";
            this.textBoxSearch.Location = new System.Drawing.Point(135, 16);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(144, 20);
            this.textBoxSearch.TabIndex = 0;
            this.textBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearch_KeyPress);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(287, 15);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(32, 22);
            this.btnGo.TabIndex = 1;
            this.btnGo.Text = "Go!";
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(348, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // labelPrompt
            // 
            this.labelPrompt.Location = new System.Drawing.Point(7, 19);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(128, 16);
            this.labelPrompt.TabIndex = 8;
            this.labelPrompt.Text = "Search for Opportunity:";
            // 
            // labelCount
            // 
            this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCount.Location = new System.Drawing.Point(7, 268);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(256, 16);
            this.labelCount.TabIndex = 16;
            this.labelCount.Text = "No items";
            // 
            // checkEditActive
            // 
            this.checkEditActive.EditValue = true;
            this.checkEditActive.Location = new System.Drawing.Point(375, 26);
            this.checkEditActive.Name = "checkEditActive";
            this.checkEditActive.Properties.Caption = "Show only active";
            this.checkEditActive.Size = new System.Drawing.Size(104, 19);
            this.checkEditActive.TabIndex = 3;
            this.checkEditActive.CheckedChanged += new System.EventHandler(this.checkEditActive_CheckedChanged);
            // 
            // checkEditMine
            // 
            this.checkEditMine.Location = new System.Drawing.Point(375, 6);
            this.checkEditMine.Name = "checkEditMine";
            this.checkEditMine.Properties.Caption = "Show only mine";
            this.checkEditMine.Size = new System.Drawing.Size(104, 19);
            this.checkEditMine.TabIndex = 2;
            this.checkEditMine.CheckedChanged += new System.EventHandler(this.checkEditMine_CheckedChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Enabled = false;
            this.btnSelect.Location = new System.Drawing.Point(436, 268);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Enabled = false;
            this.gridControl1.Location = new System.Drawing.Point(7, 48);
            this.gridControl1.MainView = this.gridViewOrders;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(517, 212);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOrders,
            this.gridViewAccounts,
            this.gridViewContacts,
            this.gridViewProjects,
            this.gridViewOpportunities});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // gridViewOrders
            // 
            this.gridViewOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnOrderId,
            this.gridColumnOrderName,
            this.gridColumnOrderOwner,
            this.gridColumnOrderStatus,
            this.gridColumnOrderReferenceNumber});
            this.gridViewOrders.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewOrders.GridControl = this.gridControl1;
            this.gridViewOrders.Name = "gridViewOrders";
            this.gridViewOrders.OptionsBehavior.Editable = false;
            this.gridViewOrders.OptionsCustomization.AllowFilter = false;
            this.gridViewOrders.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewOrders.OptionsView.ShowDetailButtons = false;
            this.gridViewOrders.OptionsView.ShowFilterPanel = false;
            this.gridViewOrders.OptionsView.ShowGroupPanel = false;
            this.gridViewOrders.OptionsView.ShowIndicator = false;
            // 
            // gridColumnOrderId
            // 
            this.gridColumnOrderId.Caption = "ID";
            this.gridColumnOrderId.FieldName = "ORDER_ID";
            this.gridColumnOrderId.Name = "gridColumnOrderId";
            // 
            // gridColumnOrderName
            // 
            this.gridColumnOrderName.Caption = "Name";
            this.gridColumnOrderName.FieldName = "NAME";
            this.gridColumnOrderName.Name = "gridColumnOrderName";
            this.gridColumnOrderName.Visible = true;
            this.gridColumnOrderName.VisibleIndex = 0;
            this.gridColumnOrderName.Width = 211;
            // 
            // gridColumnOrderOwner
            // 
            this.gridColumnOrderOwner.Caption = "Owner";
            this.gridColumnOrderOwner.FieldName = "OWNER";
            this.gridColumnOrderOwner.Name = "gridColumnOrderOwner";
            this.gridColumnOrderOwner.Visible = true;
            this.gridColumnOrderOwner.VisibleIndex = 1;
            this.gridColumnOrderOwner.Width = 120;
            // 
            // gridColumnOrderStatus
            // 
            this.gridColumnOrderStatus.Caption = "Status";
            this.gridColumnOrderStatus.FieldName = "STATUS";
            this.gridColumnOrderStatus.Name = "gridColumnOrderStatus";
            this.gridColumnOrderStatus.Visible = true;
            this.gridColumnOrderStatus.VisibleIndex = 2;
            this.gridColumnOrderStatus.Width = 116;
            // 
            // gridColumnOrderReferenceNumber
            // 
            this.gridColumnOrderReferenceNumber.Caption = "Ref. No.";
            this.gridColumnOrderReferenceNumber.FieldName = "REFEERENCE_NUMBER";
            this.gridColumnOrderReferenceNumber.Name = "gridColumnOrderReferenceNumber";
            this.gridColumnOrderReferenceNumber.Visible = true;
            this.gridColumnOrderReferenceNumber.VisibleIndex = 3;
            this.gridColumnOrderReferenceNumber.Width = 71;
            // 
            // gridViewAccounts
            // 
            this.gridViewAccounts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnAccountId,
            this.gridColumnAccountName,
            this.gridColumnAccountBillingCity,
            this.gridColumnAccountBillingState});
            this.gridViewAccounts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewAccounts.GridControl = this.gridControl1;
            this.gridViewAccounts.Name = "gridViewAccounts";
            this.gridViewAccounts.OptionsBehavior.Editable = false;
            this.gridViewAccounts.OptionsCustomization.AllowFilter = false;
            this.gridViewAccounts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAccounts.OptionsView.ShowDetailButtons = false;
            this.gridViewAccounts.OptionsView.ShowFilterPanel = false;
            this.gridViewAccounts.OptionsView.ShowGroupPanel = false;
            this.gridViewAccounts.OptionsView.ShowIndicator = false;
            // 
            // gridColumnAccountId
            // 
            this.gridColumnAccountId.Caption = "ID";
            this.gridColumnAccountId.FieldName = "ACCOUNT_ID";
            this.gridColumnAccountId.Name = "gridColumnAccountId";
            // 
            // gridColumnAccountName
            // 
            this.gridColumnAccountName.Caption = "Name";
            this.gridColumnAccountName.FieldName = "NAME";
            this.gridColumnAccountName.Name = "gridColumnAccountName";
            this.gridColumnAccountName.Visible = true;
            this.gridColumnAccountName.VisibleIndex = 0;
            this.gridColumnAccountName.Width = 233;
            // 
            // gridColumnAccountBillingCity
            // 
            this.gridColumnAccountBillingCity.Caption = "Billing City";
            this.gridColumnAccountBillingCity.FieldName = "BILLING_CITY";
            this.gridColumnAccountBillingCity.Name = "gridColumnAccountBillingCity";
            this.gridColumnAccountBillingCity.Visible = true;
            this.gridColumnAccountBillingCity.VisibleIndex = 1;
            this.gridColumnAccountBillingCity.Width = 140;
            // 
            // gridColumnAccountBillingState
            // 
            this.gridColumnAccountBillingState.Caption = "Billing State";
            this.gridColumnAccountBillingState.FieldName = "BILLING_STATE";
            this.gridColumnAccountBillingState.Name = "gridColumnAccountBillingState";
            this.gridColumnAccountBillingState.Visible = true;
            this.gridColumnAccountBillingState.VisibleIndex = 2;
            this.gridColumnAccountBillingState.Width = 145;
            // 
            // gridViewContacts
            // 
            this.gridViewContacts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnContactId,
            this.gridColumnContactName,
            this.gridColumnContactJobTitle,
            this.gridColumnContactAccountName});
            this.gridViewContacts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewContacts.GridControl = this.gridControl1;
            this.gridViewContacts.Name = "gridViewContacts";
            this.gridViewContacts.OptionsBehavior.Editable = false;
            this.gridViewContacts.OptionsCustomization.AllowFilter = false;
            this.gridViewContacts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewContacts.OptionsView.ShowDetailButtons = false;
            this.gridViewContacts.OptionsView.ShowFilterPanel = false;
            this.gridViewContacts.OptionsView.ShowGroupPanel = false;
            this.gridViewContacts.OptionsView.ShowIndicator = false;
            // 
            // gridColumnContactId
            // 
            this.gridColumnContactId.Caption = "ID";
            this.gridColumnContactId.FieldName = "CONTACT_ID";
            this.gridColumnContactId.Name = "gridColumnContactId";
            // 
            // gridColumnContactName
            // 
            this.gridColumnContactName.Caption = "Name";
            this.gridColumnContactName.FieldName = "NAME";
            this.gridColumnContactName.Name = "gridColumnContactName";
            this.gridColumnContactName.Visible = true;
            this.gridColumnContactName.VisibleIndex = 0;
            this.gridColumnContactName.Width = 148;
            // 
            // gridColumnContactJobTitle
            // 
            this.gridColumnContactJobTitle.Caption = "Job Title";
            this.gridColumnContactJobTitle.FieldName = "JOB_TITLE";
            this.gridColumnContactJobTitle.Name = "gridColumnContactJobTitle";
            this.gridColumnContactJobTitle.Visible = true;
            this.gridColumnContactJobTitle.VisibleIndex = 1;
            this.gridColumnContactJobTitle.Width = 163;
            // 
            // gridColumnContactAccountName
            // 
            this.gridColumnContactAccountName.Caption = "Account Name";
            this.gridColumnContactAccountName.FieldName = "ACCOUNT_NAME";
            this.gridColumnContactAccountName.Name = "gridColumnContactAccountName";
            this.gridColumnContactAccountName.Visible = true;
            this.gridColumnContactAccountName.VisibleIndex = 2;
            this.gridColumnContactAccountName.Width = 207;
            // 
            // gridViewProjects
            // 
            this.gridViewProjects.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnProjectId,
            this.gridColumnProjectName,
            this.gridColumnProjectOwner});
            this.gridViewProjects.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewProjects.GridControl = this.gridControl1;
            this.gridViewProjects.Name = "gridViewProjects";
            this.gridViewProjects.OptionsBehavior.Editable = false;
            this.gridViewProjects.OptionsCustomization.AllowFilter = false;
            this.gridViewProjects.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewProjects.OptionsView.ShowDetailButtons = false;
            this.gridViewProjects.OptionsView.ShowFilterPanel = false;
            this.gridViewProjects.OptionsView.ShowGroupPanel = false;
            this.gridViewProjects.OptionsView.ShowIndicator = false;
            // 
            // gridColumnProjectId
            // 
            this.gridColumnProjectId.Caption = "ID";
            this.gridColumnProjectId.FieldName = "PROJECT_ID";
            this.gridColumnProjectId.Name = "gridColumnProjectId";
            // 
            // gridColumnProjectName
            // 
            this.gridColumnProjectName.Caption = "Name";
            this.gridColumnProjectName.FieldName = "NAME";
            this.gridColumnProjectName.Name = "gridColumnProjectName";
            this.gridColumnProjectName.Visible = true;
            this.gridColumnProjectName.VisibleIndex = 0;
            this.gridColumnProjectName.Width = 233;
            // 
            // gridColumnProjectOwner
            // 
            this.gridColumnProjectOwner.Caption = "Owner";
            this.gridColumnProjectOwner.FieldName = "OWNER";
            this.gridColumnProjectOwner.Name = "gridColumnProjectOwner";
            this.gridColumnProjectOwner.Visible = true;
            this.gridColumnProjectOwner.VisibleIndex = 1;
            this.gridColumnProjectOwner.Width = 140;
            // 
            // gridViewOpportunities
            // 
            this.gridViewOpportunities.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnOpportunityId,
            this.gridColumnOpportunityName,
            this.gridColumnOpportunityOwner,
            this.gridColumnOpportunityStatus,
            this.gridColumnOpportunityReferenceNumber});
            this.gridViewOpportunities.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewOpportunities.GridControl = this.gridControl1;
            this.gridViewOpportunities.Name = "gridViewOpportunities";
            this.gridViewOpportunities.OptionsBehavior.Editable = false;
            this.gridViewOpportunities.OptionsCustomization.AllowFilter = false;
            this.gridViewOpportunities.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewOpportunities.OptionsView.ShowDetailButtons = false;
            this.gridViewOpportunities.OptionsView.ShowFilterPanel = false;
            this.gridViewOpportunities.OptionsView.ShowGroupPanel = false;
            this.gridViewOpportunities.OptionsView.ShowIndicator = false;
            // 
            // gridColumnOpportunityId
            // 
            this.gridColumnOpportunityId.Caption = "ID";
            this.gridColumnOpportunityId.FieldName = "OPPORTUNITY_ID";
            this.gridColumnOpportunityId.Name = "gridColumnOpportunityId";
            // 
            // gridColumnOpportunityName
            // 
            this.gridColumnOpportunityName.Caption = "Name";
            this.gridColumnOpportunityName.FieldName = "NAME";
            this.gridColumnOpportunityName.Name = "gridColumnOpportunityName";
            this.gridColumnOpportunityName.Visible = true;
            this.gridColumnOpportunityName.VisibleIndex = 0;
            this.gridColumnOpportunityName.Width = 211;
            // 
            // gridColumnOpportunityOwner
            // 
            this.gridColumnOpportunityOwner.Caption = "Owner";
            this.gridColumnOpportunityOwner.FieldName = "OWNER";
            this.gridColumnOpportunityOwner.Name = "gridColumnOpportunityOwner";
            this.gridColumnOpportunityOwner.Visible = true;
            this.gridColumnOpportunityOwner.VisibleIndex = 1;
            this.gridColumnOpportunityOwner.Width = 120;
            // 
            // gridColumnOpportunityStatus
            // 
            this.gridColumnOpportunityStatus.Caption = "Status";
            this.gridColumnOpportunityStatus.FieldName = "STATUS";
            this.gridColumnOpportunityStatus.Name = "gridColumnOpportunityStatus";
            this.gridColumnOpportunityStatus.Visible = true;
            this.gridColumnOpportunityStatus.VisibleIndex = 2;
            this.gridColumnOpportunityStatus.Width = 116;
            // 
            // gridColumnOpportunityReferenceNumber
            // 
            this.gridColumnOpportunityReferenceNumber.Caption = "Ref. No.";
            this.gridColumnOpportunityReferenceNumber.FieldName = "REFEERENCE_NUMBER";
            this.gridColumnOpportunityReferenceNumber.Name = "gridColumnOpportunityReferenceNumber";
            this.gridColumnOpportunityReferenceNumber.Visible = true;
            this.gridColumnOpportunityReferenceNumber.VisibleIndex = 3;
            this.gridColumnOpportunityReferenceNumber.Width = 71;
            // 
            // imageListItemType
            // 
            this.imageListItemType.ImageSize = new System.Drawing.Size(24, 24);
            this.imageListItemType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SearchForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(536, 302);
            this.Controls.Add(this.xtraTabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose Opportunity";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOpportunities)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		#region QuasaRa

		/// <summary>
		/// Runs one search and sets the grid, the Select button and the count label together. For
		/// example, 5 rows give "5 items", 1 row gives "1 item", and 0 rows give "No items" with
		/// the grid and Select disabled.
		/// </summary>
		private void DoSearch()
		{
			try
			{
				// The finally block puts the default cursor back on success and on each caught
				// exception.
				Cursor.Current = Cursors.WaitCursor;
				// An empty search term never calls the service; it only clears the grid, as an empty
				// result does.
				if (textBoxSearch.Text.Length > 0)
				{
					// Only the first table of the returned DataSet is read.
					DataSet results = QuasaRaManager.FindItems(itemType, textBoxSearch.Text, showOnlyMine, showOnlyActive);
					gridControl1.DataSource = results.Tables[0];
					int count = results.Tables[0].Rows.Count;
					if (count == 0)
					{
						// A disabled grid raises no double-click, so SetReturnValues cannot run
						// against an empty result.
						gridControl1.Enabled = false;
						btnSelect.Enabled = false;
						labelCount.Text = "No items";
					}
					else
					{
						gridControl1.Enabled = true;
						btnSelect.Enabled = true;
						if (count == 1)
						{
							labelCount.Text = "1 item";
						}
						else
						{
							labelCount.Text = Convert.ToString(count) + " items";
						}
					}
				}
				else
				{
					gridControl1.DataSource = null;
					gridControl1.Enabled = false;
					btnSelect.Enabled = false;
					labelCount.Text = "No items";
				}
			}
			catch (QuasaRaException ex)
			{
				// FindItems throws before DataSource is assigned, so a failed search leaves the
				// previous rows, count and button state on screen.
				MessageBox.Show(ex.Message, "QuasaRa Exception");
			}
			catch (SoapException ex)
			{
				MessageBox.Show(ex.Message, "SOAP Exception");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Application Exception");
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		#region Event Handlers

		private void btnGo_Click(object sender, System.EventArgs e)
		{
			DoSearch();
		}

		private void textBoxSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter arrives as a carriage return. Marking it handled stops the editor from
			// processing the key further once the search has run.
			if (e.KeyChar == '\r')
			{
				DoSearch();
				e.Handled = true;
			}
		}

		private string selectedItemName;
		/// <summary>
		/// Written only by SetReturnValues and stays null if no row was ever taken.
		/// </summary>
		public string SelectedItemName
		{
			get { return selectedItemName; }
			set { selectedItemName = value; }
		}

		private int selectedItemId;
		/// <summary>
		/// Stays 0 until a row is taken; the caller should read it only after an OK result.
		/// </summary>
		public int SelectedItemId
		{
			get { return selectedItemId; }
			set { selectedItemId = value; }
		}

		/// <summary>
		/// Branches on whichever view the constructor made the main view and reads the first
		/// selected row handle. The id column is turned into text and then parsed as Int32, so a
		/// non-numeric id throws FormatException here, and nothing in this method catches it.
		/// </summary>
		private void SetReturnValues()
		{
			DataRow dataRow = null;
			if (gridControl1.MainView == gridViewAccounts)
			{
				// When the view reports no selection, the method returns and keeps whatever id and
				// name were set before.
				if (gridViewAccounts.GetSelectedRows() == null)
				{
					return;
				}
				dataRow = gridViewAccounts.GetDataRow(gridViewAccounts.GetSelectedRows()[0]);
				SelectedItemId = Convert.ToInt32(dataRow["ACCOUNT_ID"].ToString());
				SelectedItemName = dataRow["NAME"].ToString();
			}
			else if (gridControl1.MainView == gridViewContacts)
			{
				if (gridViewContacts.GetSelectedRows() == null)
				{
					return;
				}
				dataRow = gridViewContacts.GetDataRow(gridViewContacts.GetSelectedRows()[0]);
				SelectedItemId = Convert.ToInt32(dataRow["CONTACT_ID"].ToString());
				SelectedItemName = dataRow["NAME"].ToString();
			}
			else if (gridControl1.MainView == gridViewProjects)
			{
				if (gridViewProjects.GetSelectedRows() == null)
				{
					return;
				}
				dataRow = gridViewProjects.GetDataRow(gridViewProjects.GetSelectedRows()[0]);
				SelectedItemId = Convert.ToInt32(dataRow["PROJECT_ID"].ToString());
				SelectedItemName = dataRow["NAME"].ToString();
			}
			else if (gridControl1.MainView == gridViewOpportunities)
			{
				if (gridViewOpportunities.GetSelectedRows() == null)
				{
					return;
				}
				dataRow = gridViewOpportunities.GetDataRow(gridViewOpportunities.GetSelectedRows()[0]);
				SelectedItemId = Convert.ToInt32(dataRow["OPPORTUNITY_ID"].ToString());
				SelectedItemName = dataRow["NAME"].ToString();
			}
			else if (gridControl1.MainView == gridViewOrders)
			{
				if (gridViewOrders.GetSelectedRows() == null)
				{
					return;
				}
				dataRow = gridViewOrders.GetDataRow(gridViewOrders.GetSelectedRows()[0]);
				SelectedItemId = Convert.ToInt32(dataRow["ORDER_ID"].ToString());
				SelectedItemName = dataRow["NAME"].ToString();
			}
		}


		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// btnSelect carries DialogResult.OK, so the form closes after this handler returns,
			// with the values already set.
			SetReturnValues();
		}

		private void gridControl1_DoubleClick(object sender, System.EventArgs e)
		{
			SetReturnValues();
			// The grid has no DialogResult of its own, so setting it here closes the modal form
			// after the values are copied.
			DialogResult = DialogResult.OK;
		}

		private void checkEditMine_CheckedChanged(object sender, System.EventArgs e)
		{
			// Searches again at once with the new flag. With an empty search box this only clears
			// the grid.
			showOnlyMine = checkEditMine.Checked;
			DoSearch();
		}

		private void checkEditActive_CheckedChanged(object sender, System.EventArgs e)
		{
			// With the box checked by default, unchecking it widens the next search.
			showOnlyActive = checkEditActive.Checked;
			DoSearch();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
            Utilities.OpenWebPage("http://www.vendor.example/Products/toolbarWordHelp.jsp#MergeWizard");
		}

		#endregion
	
	}
}
