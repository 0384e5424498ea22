/*
 * Adds a Word toolbar with a popup of five commands, and fills document placeholders with values
 * from records the user picks. Each button handler opens a form: a reusable non-modal fields
 * window, a modal template picker whose chosen file is opened through WordManager, a modal merge
 * wizard, an options dialog and an about box. The wizard path scans the active document for
 * placeholder prefixes built from the shared ld and rd delimiters. It routes each picked record
 * through MergeItems to a per-type Merge method, which calls
 * WordManager.ReplaceAndRestoreSelection once per placeholder. The template and wizard commands
 * first pass ProductName and Version to QuasaRaManager.IsValidVersion, and log the command after
 * an OK result. Shutdown closes windows held by WindowManager and then forces a garbage
 * collection.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Drawing;
using AddinExpress.MSO;
using Word = Microsoft.Office.Interop.Word;
using QuasaRa.Addins.Common;
using QuasaRa.Addins.Common.SCWebService;

namespace WordSmart
{
	/// <summary>
	/// ProgId and Guid fix the COM identity under which AddinRegister records this class, so
	/// changing either leaves existing registrations pointing at an identity that no longer exists.
	/// RunInstaller(true) marks the type for installer tools such as installutil to run when the
	/// assembly is installed.
	/// </summary>
	[ProgId("WordSmart.AddinModule")]
	[Guid("6AC34E62-6382-46E2-98AF-41FD013D4684")]
	[RunInstaller(true)]
	public class AddinModule : ADXAddinModule
	{
		/// <summary>
		/// The toolbar and its popup are built in InitializeComponent. The popup holds the five
		/// buttons in order 1 to 5, and each button's Click is wired to the handler with the
		/// matching number. Buttons 4 and 5 start new groups.
		/// </summary>
		private AddinExpress.MSO.ADXCommandBar adxCommandBar1;
		private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup1;
		private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton2;
		private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton1;
		private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton3;
		private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton4;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton5;
		/// <summary>
		/// Owns every command bar control created in InitializeComponent, and is what GetContainer
		/// hands to the base class.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read once from WordManager.LeftDelim when the module is constructed. Every placeholder
        /// key and every prefix search starts with this text, so a later change to WordManager's
        /// delimiter is not seen by this instance.
        /// </summary>
        private string ld = QuasaRa.Addins.Common.WordManager.LeftDelim;
        /// <summary>
        /// Read once from WordManager.RightDelim at construction and appended after each key name.
        /// Prefix searches in the wizard handler use ld only, never rd.
        /// </summary>
        private string rd = QuasaRa.Addins.Common.WordManager.RightDelim;
        /// <summary>
        /// ProductName and Version are sent together to QuasaRaManager.IsValidVersion and
        /// LogToolbarCommand. They are not changed anywhere in this class.
        /// </summary>
        private string ProductName = "WORD_TOOLBAR";
        private string Version = "010400";

		/// <summary>
		/// InitializeComponent must run first, because it creates the command bar controls and
		/// wires each Click handler before the base class installs them. The event subscription
		/// only queues DoShutdown for later.
		/// </summary>
		public AddinModule()
		{
			// This call is required by the Win32 Forms Designer.
			InitializeComponent();
			// The anonymous delegate ignores the event arguments. No reference to it is kept, so
			// it cannot be unsubscribed, and it stays attached for the life of the module.
			AddinBeginShutdown += delegate { DoShutdown(); };
		}

        /// <summary>
        /// Typed view of HostApplication for Word interop. The as cast yields null instead of
        /// throwing when the host object is not a Word._Application. The handlers below pass the
        /// untyped HostApplication to forms and WordManager instead.
        /// </summary>
        public Word._Application WordApp
        {
            get { return HostApplication as Word._Application; }
        }

        /// <summary>
        /// Turns a numeric flag into the text merged into documents. Convert.ToBoolean maps zero to
        /// false and any other value to true, and Convert.ToString renders the bool as "True" or
        /// "False". So 0 gives "False", while 1 and -3 both give "True". The text is the same under
        /// every culture.
        /// </summary>
        private string IntToBoolStr(int theInt)
        {
            return Convert.ToString(Convert.ToBoolean(theInt));
        }

        /// <summary>
        /// Runs when the base class raises AddinBeginShutdown. It first asks WindowManager to close
        /// its windows, then forces a full collection and waits, so finalizers of objects the
        /// closed windows dropped run before unloading continues.
        /// </summary>
        public void DoShutdown()
        {
            // Order matters: collecting before the windows close would find their objects still
            // referenced, and those objects would not be finalized in this pass.
            WindowManager.CloseAllWindows();
            // GC.Collect only queues finalizable objects. WaitForPendingFinalizers then blocks
            // this thread until the finalizer queue drains, so a slow finalizer delays shutdown by
            // the same amount.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

		#region Add-in Express automatic code
		//Required by Add-in Express - do not modify
		//the methods within this region

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.adxCommandBar1 = new AddinExpress.MSO.ADXCommandBar(this.components);
			this.adxCommandBarPopup1 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
			this.adxCommandBarButton1 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
			this.adxCommandBarButton2 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
			this.adxCommandBarButton3 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
			this.adxCommandBarButton4 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton5 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
			// 
			// adxCommandBar1
			// 
			this.adxCommandBar1.CommandBarName = "QuasaRa WordSmart";
			this.adxCommandBar1.CommandBarTag = "a235fa58-8cc9-40f4-8762-1e00ed18b055";
			this.adxCommandBar1.Controls.Add(this.adxCommandBarPopup1);
			this.adxCommandBar1.Position = AddinExpress.MSO.ADXMsoBarPosition.msoBarTop;
			this.adxCommandBar1.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
			this.adxCommandBar1.UpdateCounter = 7;
			// 
			// adxCommandBarPopup1
			// 
			this.adxCommandBarPopup1.Caption = "QuasaRa";
			this.adxCommandBarPopup1.Controls.Add(this.adxCommandBarButton1);
			this.adxCommandBarPopup1.Controls.Add(this.adxCommandBarButton2);
			this.adxCommandBarPopup1.Controls.Add(this.adxCommandBarButton3);
			this.adxCommandBarPopup1.Controls.Add(this.adxCommandBarButton4);
            this.adxCommandBarPopup1.Controls.Add(this.adxCommandBarButton5);
			this.adxCommandBarPopup1.ControlTag = "a572e7b8-c5b9-40a4-aacb-9487da24e4f8";
			this.adxCommandBarPopup1.UpdateCounter = 2;
			// 
			// adxCommandBarButton1
			// 
			this.adxCommandBarButton1.Caption = "Insert Merge Fields...";
			this.adxCommandBarButton1.ControlTag = "f8cabaa8-1df0-4459-a0c3-7ab4c5ac04ec";
			this.adxCommandBarButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxCommandBarButton1.UpdateCounter = 2;
			this.adxCommandBarButton1.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton1_Click);
			// 
			// adxCommandBarButton2
			// 
			this.adxCommandBarButton2.Caption = "Open Template from Document Library...";
			this.adxCommandBarButton2.ControlTag = "19a6cb32-83e7-4ca0-9a53-42a3fe15cf82";
			this.adxCommandBarButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxCommandBarButton2.UpdateCounter = 3;
			this.adxCommandBarButton2.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton2_Click);
			// 
			// adxCommandBarButton3
			// 
			this.adxCommandBarButton3.Caption = "Run Merge Wizard...";
			this.adxCommandBarButton3.ControlTag = "692c999a-bef9-4b73-984b-3259bf7d59b9";
			this.adxCommandBarButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxCommandBarButton3.UpdateCounter = 2;
			this.adxCommandBarButton3.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton3_Click);
			// 
			// adxCommandBarButton4
			// 
			this.adxCommandBarButton4.BeginGroup = true;
			this.adxCommandBarButton4.Caption = "Options...";
			this.adxCommandBarButton4.ControlTag = "531dd567-49c2-4a48-befe-c7fc31130156";
			this.adxCommandBarButton4.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.adxCommandBarButton4.UpdateCounter = 3;
			this.adxCommandBarButton4.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton4_Click);
			// 
            // adxCommandBarButton5
            // 
            this.adxCommandBarButton5.BeginGroup = true;
            this.adxCommandBarButton5.Caption = "About...";
            this.adxCommandBarButton5.ControlTag = "75070238-8f9f-4677-88d6-21da0883073a";
            this.adxCommandBarButton5.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton5.UpdateCounter = 3;
            this.adxCommandBarButton5.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton5_Click);
			// 
			// AddinModule
			// 
			this.AddinName = "WordSmart";
			this.DisplayAlerts = true;
			this.ShimProgID = "WordSmartShim.Proxy";
			this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;

		}

		/// <summary>
		/// Returns the container that owns the command bar controls. It creates an empty one when
		/// the field is still null, so the base class never receives null from this call.
		/// </summary>
		public override System.ComponentModel.IContainer GetContainer()
		{
			if (components == null)
				components = new System.ComponentModel.Container();
			return components;
		}

		/// <summary>
		/// COM registration, for example regasm, calls this with this type. All registration work
		/// is handed to ADXRegister from the base class.
		/// </summary>
		[ComRegisterFunctionAttribute]
		public static void AddinRegister(Type t) 
		{
			ADXRegister(t);
		}

		/// <summary>
		/// Counterpart of AddinRegister, run when the assembly is unregistered from COM. It hands
		/// the type to ADXUnregister.
		/// </summary>
		[ComUnregisterFunctionAttribute]
		public static void AddinUnregister(Type t)
		{
			ADXUnregister(t);
		}

		/// <summary>
		/// Adds nothing to the base behaviour. Any extra removal logic added here should keep the
		/// base call, so the library's own control removal still runs.
		/// </summary>
		public override void UninstallControls()
		{
			base.UninstallControls();
		}
		#endregion

		#region Common Event Handlers

        /// <summary>
        /// Shows the fields window for button 1. A single FieldsForm is kept in
        /// WindowManager.WindowList under a fixed key, so repeated clicks bring the same window
        /// forward instead of opening new ones. No version check or logging happens on this path.
        /// </summary>
        private void adxCommandBarButton1_Click(object sender)
        {
            try
            {
                // The same string both looks up an existing window and registers a new one, so the
                // two uses must stay identical.
                string winKey = "Insert Merge Fields";
                // If an object of another type were stored under this key, the cast would throw
                // InvalidCastException, which the last catch reports.
                FieldsForm form = (FieldsForm)WindowManager.WindowList[winKey];

                // A null lookup is the only path that builds the form. Once registered, the same
                // instance is reused until something removes it from WindowList.
                if (form == null)
                {
                    // The form receives the untyped host object, the same one WordManager gets
                    // elsewhere in this class.
                    form = new FieldsForm(HostApplication);
                    WindowManager.WindowList.Add(winKey, form);
                }

                // Show is non-modal, so Word stays usable while the window is open. BringToFront
                // raises a window that is already open but sits behind others.
                form.Show();
                form.BringToFront();
            }
            catch (VersionMismatchException Ex)
            {
                // C# rejects a catch whose type an earlier catch already covers, so the specific
                // exception types must stay above the general Exception catch. Each branch differs
                // only in the dialog title; none rethrows.
                MessageBox.Show(Ex.Message, "QuasaRa Exception");
            }
            catch (QuasaRaException Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Exception");
            }
            catch (SoapException Ex)
            {
                MessageBox.Show(Ex.Message, "SOAP Exception");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Application Exception");
            }
        }

        /// <summary>
        /// Opens a template for button 2: version check, modal picker, then logging and opening the
        /// chosen file through WordManager.AddDoc. The picker form is disposed in finally on every
        /// path, including when the version check fails.
        /// </summary>
        private void adxCommandBarButton2_Click(object sender)
        {
            // Set before the try, so the wait cursor already shows during the version check and
            // while the picker is being built.
            Cursor.Current = Cursors.WaitCursor;
            // Declared outside the try so that finally can see it. It stays null if the version
            // check returns false or throws, and the null test in finally covers that case.
            DownloadTemplateForm form = null;

            try
            {
                // When IsValidVersion returns false, nothing is shown and the method ends with no
                // message from this code. Only an exception from the check reaches the catches.
                if (QuasaRaManager.IsValidVersion(ProductName, Version))
                {
                    form = new DownloadTemplateForm(HostApplication);

                    // ShowDialog blocks until the picker closes. Only an OK result leads to
                    // logging and opening a file; Cancel or any other result ends the method.
                    DialogResult result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // Logging comes before opening. If it throws, the catch shows the error
                        // and the template is not added.
                        QuasaRaManager.LogToolbarCommand(ProductName, Version,
                            "OpenTemplateFromDocLibrary", WordManager.GetVersion());

                        // DocFileName is read here, after the dialog has closed but before the
                        // finally block disposes the form, so this read must not move below the
                        // finally.
                        WordManager wordManager = new WordManager(HostApplication);
                        wordManager.AddDoc(form.DocFileName);
                    }
                }
            }
            catch (VersionMismatchException Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Exception");
            }
            catch (QuasaRaException Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Exception");
            }
            catch (SoapException Ex)
            {
                MessageBox.Show(Ex.Message, "SOAP Exception");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Application Exception");
            }
            finally
            {
                // Forms shown with ShowDialog are hidden, not disposed, when they close, so they
                // are disposed explicitly here.
                if (form != null) form.Dispose();
            }
        }

        #endregion

        #region Merge Methods

        /// <summary>
        /// Fills every Account placeholder in the current document from one WS_Account. Each key is
        /// ld + "Account.&lt;Field&gt;" + rd, for example ld + "Account.Name" + rd for NAME. These
        /// key texts must match what templates contain and the "Account." prefix the wizard handler
        /// searches for, so renaming one leaves templates with the old text unfilled.
        /// </summary>
        private void MergeAccount(object item)
        {
            WS_Account account = null;
            WordManager wordManager = null;

            try
            {
                // The cast throws InvalidCastException if a record of another type is routed here.
                // Like any failure below, it is caught and shown, and placeholders replaced before
                // the failure stay replaced.
                account = (WS_Account)item;
                // A new WordManager is made for each merge, bound to the host object rather than
                // to any document this class holds.
                wordManager = new WordManager(HostApplication);
                // Calls run one after another in the listed order. The first that throws stops all
                // later keys for this record.
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Name" + rd, account.NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ShortName" + rd, account.SHORT_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Owner" + rd, account.OWNER_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ParentAccount" + rd, account.PARENT_ACCOUNT_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Type" + rd, account.TYPE_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Industry" + rd, account.INDUSTRY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Rating" + rd, account.RATING_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Ownership" + rd, account.OWNERSHIP_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Number" + rd, account.ACCOUNT_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.AnnualRevenue" + rd, account.ANNUAL_REVENUE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.WebAddress" + rd, account.WEB_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Ticker" + rd, account.TICKER);
                // Convert.ToString writes the number with no group separators or fixed decimals,
                // unlike the "N" format used for prices in other merges.
                wordManager.ReplaceAndRestoreSelection(ld + "Account.NumEmployees" + rd, Convert.ToString(account.NUM_EMPLOYEES));
                wordManager.ReplaceAndRestoreSelection(ld + "Account.SicCode" + rd, account.SIC_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Description" + rd, account.DESCRIPTION);
                // Flags become "True" or "False". For example, IS_ACTIVE = 0 merges as "False".
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Active" + rd, IntToBoolStr(account.IS_ACTIVE));
                wordManager.ReplaceAndRestoreSelection(ld + "Account.Private" + rd, IntToBoolStr(account.IS_PRIVATE));
                wordManager.ReplaceAndRestoreSelection(ld + "Account.EnteredBy" + rd, account.ENTERED_BY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ModifiedBy" + rd, account.MODIFIED_BY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.LastTouchedBy" + rd, account.LAST_TOUCHED_BY_NAME);
                // Dates are passed on as the record supplies them; no date formatting is applied
                // here.
                wordManager.ReplaceAndRestoreSelection(ld + "Account.EnteredDate" + rd, account.ENTERED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ModifiedDate" + rd, account.MODIFIED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.LastTouchedDate" + rd, account.LAST_TOUCHED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.PrimaryAddress" + rd, account.PRIMARY_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.PrimaryCity" + rd, account.PRIMARY_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.PrimaryState" + rd, account.PRIMARY_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.PrimaryPostalCode" + rd, account.PRIMARY_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.PrimaryCountry" + rd, account.PRIMARY_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.PrimaryPhone" + rd, account.PRIMARY_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.PrimaryFax" + rd, account.PRIMARY_FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.BillingAddress" + rd, account.BILLING_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.BillingCity" + rd, account.BILLING_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.BillingState" + rd, account.BILLING_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.BillingPostalCode" + rd, account.BILLING_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.BillingCountry" + rd, account.BILLING_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.BillingPhone" + rd, account.BILLING_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.BillingFax" + rd, account.BILLING_FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ShippingAddress" + rd, account.SHIPPING_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ShippingCity" + rd, account.SHIPPING_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ShippingState" + rd, account.SHIPPING_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ShippingPostalCode" + rd, account.SHIPPING_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ShippingCountry" + rd, account.SHIPPING_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ShippingPhone" + rd, account.SHIPPING_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.ShippingFax" + rd, account.SHIPPING_FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.OtherAddress" + rd, account.OTHER_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.OtherCity" + rd, account.OTHER_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.OtherState" + rd, account.OTHER_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.OtherPostalCode" + rd, account.OTHER_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.OtherCountry" + rd, account.OTHER_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.OtherPhone" + rd, account.OTHER_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Account.OtherFax" + rd, account.OTHER_FAX_NUMBER);
            }
            catch (Exception Ex)
            {
                // Catching everything here means one failed record does not stop the wizard
                // handler's loop from merging the remaining selections.
                MessageBox.Show(Ex.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Fills Contact placeholders from one WS_Contact in the same way as MergeAccount. It also
        /// adds two composed names built here rather than read from the record.
        /// </summary>
        private void MergeContact(object item)
        {
            WS_Contact contact = null;
            WordManager wordManager = null;

            try
            {
                contact = (WS_Contact)item;
                wordManager = new WordManager(HostApplication);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Honorific" + rd, contact.HONORIFIC_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.FirstName" + rd, contact.FIRST_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.MiddleName" + rd, contact.MIDDLE_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.LastName" + rd, contact.LAST_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Suffix" + rd, contact.SUFFIX_NAME);
                // Joined with single spaces. C# string concatenation treats a null part as empty,
                // so a contact with FIRST_NAME "Ann" and no last name merges as "Ann " with a
                // trailing space.
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.DisplayName" + rd,
                     contact.FIRST_NAME + " " + contact.LAST_NAME);
                // The same rule applies to four parts. With no honorific and no suffix, "Ann" and
                // "Lee" give " Ann Lee " with a space at each end.
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.FullDisplayName" + rd,
                    contact.HONORIFIC_NAME + " " + contact.FIRST_NAME + " " +
                    contact.LAST_NAME + " " + contact.SUFFIX_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.ShortName" + rd, contact.SHORT_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.AccountName" + rd, contact.ACCOUNT_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Type" + rd, contact.TYPE_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Owner" + rd, contact.OWNER_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.JobTitle" + rd, contact.JOB_TITLE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Department" + rd, contact.DEPARTMENT);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.PrimaryAddress" + rd, contact.PRIMARY_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.PrimaryCity" + rd, contact.PRIMARY_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.PrimaryState" + rd, contact.PRIMARY_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.PrimaryPostalCode" + rd, contact.PRIMARY_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.PrimaryCountry" + rd, contact.PRIMARY_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.PrimaryPhone" + rd, contact.PRIMARY_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.PrimaryFax" + rd, contact.PRIMARY_FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.WorkEmail" + rd, contact.WORK_EMAIL);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.HomeAddress" + rd, contact.HOME_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.HomeCity" + rd, contact.HOME_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.HomeState" + rd, contact.HOME_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.HomePostalCode" + rd, contact.HOME_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.HomeCountry" + rd, contact.HOME_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.HomePhone" + rd, contact.HOME_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.HomeFax" + rd, contact.HOME_FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.HomeEmail" + rd, contact.HOME_EMAIL);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.MobilePhone" + rd, contact.MOBILE_PHONE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.OtherPhone" + rd, contact.OTHER_PHONE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.ImAddress" + rd, contact.IM_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.AssistantName" + rd, contact.ASSISTANT_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.AssistantPhone" + rd, contact.ASSISTANT_PHONE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.AssistantFax" + rd, contact.ASSISTANT_FAX);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.AssistantEmailAddress" + rd, contact.ASSISTANT_EMAIL_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.AssistantImAddress" + rd, contact.ASSISTANT_IM_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.SpouseName" + rd, contact.SPOUSE_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.AnniversaryDate" + rd, contact.ANNIVERSARY_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.BirthDate" + rd, contact.BIRTH_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Influence" + rd, contact.INFLUENCE_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Perception" + rd, contact.PERCEPTION_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.LeadSource" + rd, contact.LEAD_SOURCE_NAME);
                // Four flags go through IntToBoolStr, so a value of 1 for IS_KEY_CONTACT merges as
                // "True".
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.KeyContact" + rd, IntToBoolStr(contact.IS_KEY_CONTACT));
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.EmailOptOut" + rd, IntToBoolStr(contact.IS_EMAIL_OPT_OUT));
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Description" + rd, contact.DESCRIPTION);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Active" + rd, IntToBoolStr(contact.IS_ACTIVE));
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.Private" + rd, IntToBoolStr(contact.IS_PRIVATE));
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.EnteredBy" + rd, contact.ENTERED_BY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.ModifiedBy" + rd, contact.MODIFIED_BY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.LastTouchedBy" + rd, contact.LAST_TOUCHED_BY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.EnteredDate" + rd, contact.ENTERED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.ModifiedDate" + rd, contact.MODIFIED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Contact.LastTouchedDate" + rd, contact.LAST_TOUCHED_DATE);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Fills Project placeholders from one WS_Project. Only Project_Active is converted; every
        /// other value is passed on as the record holds it.
        /// </summary>
        private void MergeProject(object item)
        {
            WS_Project project = null;
            WordManager wordManager = null;

            try
            {
                project = (WS_Project)item;
                wordManager = new WordManager(HostApplication);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.Name" + rd, project.Project_Name);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.StartDate" + rd, project.Project_StartDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.Type" + rd, project.Project_Type);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.Owner" + rd, project.Project_Owner);
                // Project_Active is the one numeric flag in this record, shown as "True" or
                // "False".
                wordManager.ReplaceAndRestoreSelection(ld + "Project.Active" + rd, IntToBoolStr(project.Project_Active));
                wordManager.ReplaceAndRestoreSelection(ld + "Project.Description" + rd, project.Project_Description);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.AccountName" + rd, project.Project_AccountName);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.ParentProjectName" + rd, project.Project_ParentProjectName);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.EnteredBy" + rd, project.Project_EnteredBy);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.ModifiedBy" + rd, project.Project_ModifiedBy);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.LastTouchedBy" + rd, project.Project_LastTouchedBy);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.EnteredDate" + rd, project.Project_EnteredDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.ModifiedDate" + rd, project.Project_ModifiedDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Project.LastTouchedDate" + rd, project.Project_LastTouchedDate);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Fills Opportunity header placeholders, then fetches the opportunity's line items through
        /// QuasaRaManager and fills numbered line placeholders. All header replacements finish
        /// before the fetch, so a failing fetch leaves the header filled and only the line keys
        /// untouched.
        /// </summary>
        private void MergeOpportunity(object item)
        {
            WS_Opportunity opp = null;
            WordManager wordManager = null;

            try
            {
                opp = (WS_Opportunity)item;
                wordManager = new WordManager(HostApplication);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.Name" + rd, opp.Opportunity_Name);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.Owner" + rd, opp.Opportunity_Owner);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ProjectName" + rd, opp.Opportunity_ProjectName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BusinessTypeName" + rd, opp.Opportunity_BusinessTypeName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BusinessCategoryName" + rd, opp.Opportunity_BusinessCategoryName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.Status" + rd, opp.Opportunity_Status);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.LeadSource" + rd, opp.Opportunity_LeadSource);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.OpenedDate" + rd, opp.Opportunity_OpenedDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ForecastClosedDate" + rd, opp.Opportunity_ForecastClosedDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ActualClosedDate" + rd, opp.Opportunity_ActualClosedDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ReferenceNumber" + rd, opp.Opportunity_ReferenceNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ExternalReferenceNumber" + rd, opp.Opportunity_ExternalReferenceNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.Description" + rd, opp.Opportunity_Description);
                // The "N" format adds group separators and two decimals in the current culture, so
                // 1234.5 becomes "1,234.50" under an en-US culture.
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.TotalSellPrice" + rd, opp.Opportunity_TotalSellPrice.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ForecastPrice" + rd, opp.Opportunity_ForecastPrice.ToString("N"));
                // Convert.ToString keeps the plain number without grouping or fixed decimals, so
                // 12.5 stays "12.5", while the prices above get two decimals.
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ProbabilityPercent" + rd, Convert.ToString(opp.Opportunity_ProbabilityPercent));
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.NextStep" + rd, opp.Opportunity_NextStep);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.EnteredBy" + rd, opp.Opportunity_EnteredBy);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ModifiedBy" + rd, opp.Opportunity_ModifiedBy);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.LastTouchedBy" + rd, opp.Opportunity_LastTouchedBy);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.EnteredDate" + rd, opp.Opportunity_EnteredDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ModifiedDate" + rd, opp.Opportunity_ModifiedDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.LastTouchedDate" + rd, opp.Opportunity_LastTouchedDate);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.CompanyName" + rd, opp.Opportunity_CompanyName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.CompanyIndustry" + rd, opp.Opportunity_CompanyIndustry);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.CompanyOwnership" + rd, opp.Opportunity_CompanyOwnership);
                // Revenue is not formatted with "N" here, so 1500000 merges as "1500000" rather
                // than "1,500,000.00".
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.CompanyAnnualRevenue" + rd,
                    Convert.ToString(opp.Opportunity_CompanyAnnualRevenue));
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.CompanyWebAddress" + rd, opp.Opportunity_CompanyWebAddress);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.CompanyTicker" + rd, opp.Opportunity_CompanyTicker);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.CompanyNumEmployees" + rd,
                    Convert.ToString(opp.Opportunity_CompanyNumEmployees));
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.CompanySicCode" + rd, opp.Opportunity_CompanySicCode);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactHonorific" + rd, opp.Opportunity_ContactHonorific);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactFirstName" + rd, opp.Opportunity_ContactFirstName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactMiddleName" + rd, opp.Opportunity_ContactMiddleName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactLastName" + rd, opp.Opportunity_ContactLastName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactSuffix" + rd, opp.Opportunity_ContactSuffix);
                // Display names come ready-made from the record, unlike MergeContact, which builds
                // them from parts.
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactDisplayName" + rd, opp.Opportunity_ContactDisplayName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactFullDisplayName" + rd, opp.Opportunity_ContactFullDisplayName);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactJobTitle" + rd, opp.Opportunity_ContactJobTitle);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactDepartment" + rd, opp.Opportunity_ContactDepartment);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactEmailAddress" + rd, opp.Opportunity_ContactEmailAddress);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactMobilePhone" + rd, opp.Opportunity_ContactMobilePhone);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactOtherPhone" + rd, opp.Opportunity_ContactOtherPhone);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactFaxNumber" + rd, opp.Opportunity_ContactFaxNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ContactPhoneNumber" + rd, opp.Opportunity_ContactPhoneNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.PrimaryAddress" + rd, opp.Opportunity_PrimaryAddress);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.PrimaryCity" + rd, opp.Opportunity_PrimaryCity);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.PrimaryState" + rd, opp.Opportunity_PrimaryState);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.PrimaryPostalCode" + rd, opp.Opportunity_PrimaryPostalCode);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.PrimaryCountry" + rd, opp.Opportunity_PrimaryCountry);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.PrimaryPhoneNumber" + rd, opp.Opportunity_PrimaryPhoneNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.PrimaryFaxNumber" + rd, opp.Opportunity_PrimaryFaxNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BillingAddress" + rd, opp.Opportunity_BillingAddress);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BillingCity" + rd, opp.Opportunity_BillingCity);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BillingState" + rd, opp.Opportunity_BillingState);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BillingPostalCode" + rd, opp.Opportunity_BillingPostalCode);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BillingCountry" + rd, opp.Opportunity_BillingCountry);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BillingPhoneNumber" + rd, opp.Opportunity_BillingPhoneNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.BillingFaxNumber" + rd, opp.Opportunity_BillingFaxNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ShippingAddress" + rd, opp.Opportunity_ShippingAddress);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ShippingCity" + rd, opp.Opportunity_ShippingCity);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ShippingState" + rd, opp.Opportunity_ShippingState);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ShippingPostalCode" + rd, opp.Opportunity_ShippingPostalCode);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ShippingCountry" + rd, opp.Opportunity_ShippingCountry);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ShippingPhoneNumber" + rd, opp.Opportunity_ShippingPhoneNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.ShippingFaxNumber" + rd, opp.Opportunity_ShippingFaxNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.OtherAddress" + rd, opp.Opportunity_OtherAddress);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.OtherCity" + rd, opp.Opportunity_OtherCity);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.OtherState" + rd, opp.Opportunity_OtherState);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.OtherPostalCode" + rd,
                    opp.Opportunity_OtherPostalCode);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.OtherCountry" + rd, opp.Opportunity_OtherCountry);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.OtherPhoneNumber" + rd, opp.Opportunity_OtherPhoneNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "Opportunity.OtherFaxNumber" + rd, opp.Opportunity_OtherFaxNumber);

                // Line items are fetched once per opportunity. If this returns null, the foreach
                // throws NullReferenceException, which the catch turns into an alert after the
                // header keys are already replaced.
                WS_Opp_Line_Item[] items = QuasaRaManager.GetOpportunityLineItems(opp);
                // Numbering starts at 1 and follows array order. The first item fills keys ending
                // ".1", and the third fills ld + "OppLineItem.SKU.3" + rd. Numbered keys beyond
                // the item count are not touched by this loop.
                int i = 1;
                foreach (WS_Opp_Line_Item lineItem in items)
                {
                    // Built once per item, so all twelve keys for the item share the same number.
                    string itemCount = Convert.ToString(i);

                    // The quantity becomes an int before it becomes text, so any fraction is
                    // dropped. For double and decimal values, Convert.ToInt32 rounds halves to
                    // even, turning 2.5 into 2 and 3.5 into 4.
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.Quantity." + itemCount + rd,
                        Convert.ToString(Convert.ToInt32(lineItem.OppLineItem_Quantity)));
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.UnitOfMeasure." + itemCount + rd,
                        lineItem.OppLineItem_UnitOfMeasure);
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.Description." + itemCount + rd,
                        lineItem.OppLineItem_Description);
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.ModelNumber." + itemCount + rd,
                        lineItem.OppLineItem_ModelNumber);
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.SerialNumber." + itemCount + rd,
                        lineItem.OppLineItem_SerialNumber);
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.SKU." + itemCount + rd,
                        lineItem.OppLineItem_Sku);
                    // Money fields use "N", like the header prices. For example, 19.9 becomes
                    // "19.90" under en-US.
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.UnitCost." + itemCount + rd,
                        lineItem.OppLineItem_UnitCost.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.TotalUnitCost." + itemCount + rd,
                        lineItem.OppLineItem_TotalUnitCost.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.ListPrice." + itemCount + rd,
                        lineItem.OppLineItem_ListPrice.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.TotalListPrice." + itemCount + rd,
                        lineItem.OppLineItem_TotalListPrice.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.SellPrice." + itemCount + rd,
                        lineItem.OppLineItem_SellPrice.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OppLineItem.TotalSellPrice." + itemCount + rd,
                        lineItem.OppLineItem_TotalSellPrice.ToString("N"));

                    // Incremented last, so a throw mid-item leaves the number unchanged, and the
                    // catch ends the loop anyway.
                    i++;
                }
            }
            catch (Exception Ex)
            {
                // Placeholders filled before the failure, header or earlier lines, stay filled.
                // The message comes from whichever call failed.
                MessageBox.Show(Ex.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Works like MergeOpportunity, but for orders. It fills header keys with the "Order."
        /// prefix, then line items from QuasaRaManager.GetOrderLineItems under "OrdLineItem." keys
        /// numbered from 1.
        /// </summary>
        private void MergeOrder(object item)
        {
            WS_Order order = null;
            WordManager wordManager = null;

            try
            {
                order = (WS_Order)item;
                wordManager = new WordManager(HostApplication);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.Name" + rd, order.NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.Owner" + rd, order.OWNER_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ProjectName" + rd, order.PROJECT_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BusinessTypeName" + rd, order.BUSINESS_TYPE_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BusinessCategoryName" + rd, order.BUSINESS_CATEGORY_NAME);
                // The key name and the field name need not match: Status reads ORDER_STATUS_NAME,
                // so the key texts, not the record's fields, define the template contract.
                wordManager.ReplaceAndRestoreSelection(ld + "Order.Status" + rd, order.ORDER_STATUS_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.LeadSource" + rd, order.LEAD_SOURCE_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OpenedDate" + rd, order.OPENED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ForecastClosedDate" + rd, order.FORECAST_CLOSED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ActualClosedDate" + rd, order.ACTUAL_CLOSED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ReferenceNumber" + rd, order.REFERENCE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ExternalReferenceNumber" + rd, order.EXTERNAL_REFERENCE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.Description" + rd, order.DESCRIPTION);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PoNumber" + rd, order.PO_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PoDate" + rd, order.PO_DATE);
                // PO and invoice amounts go through Convert.ToString, so 1234.5 merges as
                // "1234.5". The totals below use "N" and give "1,234.50" under en-US.
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PoAmount" + rd, Convert.ToString(order.PO_AMOUNT));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.InvoiceNumber" + rd, order.INVOICE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.InvoiceDate" + rd, order.INVOICE_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.InvoiceAmount" + rd, Convert.ToString(order.INVOICE_AMOUNT));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.TotalListPrice" + rd, order.TOTAL_LIST_PRICE.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.TotalSellPrice" + rd, order.TOTAL_SELL_PRICE.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.TotalCost" + rd, order.TOTAL_COST.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.GrossProfit" + rd, order.GROSS_PROFIT.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OtherCosts" + rd, order.OTHER_COSTS.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.NetProfit" + rd, order.NET_PROFIT.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.AmountDue" + rd, order.AMOUNT_DUE.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.TotalPayments" + rd, order.TOTAL_PAYMENTS.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PaymentBalance" + rd, order.PAYMENT_BALANCE.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.CommissionEarned" + rd, order.COMMISSION_EARNED.ToString("N"));
                // The percent also uses "N", so 15 merges as "15.00" with no percent sign.
                wordManager.ReplaceAndRestoreSelection(ld + "Order.CommissionPayoutPercent" + rd, order.COMMISSION_PAYOUT_PERCENT.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.CommissionPayoutAmount" + rd, order.COMMISSION_PAYOUT_AMOUNT.ToString("N"));
                wordManager.ReplaceAndRestoreSelection(ld + "Order.EnteredBy" + rd, order.ENTERED_BY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ModifiedBy" + rd, order.MODIFIED_BY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.LastTouchedBy" + rd, order.LAST_TOUCHED_BY_NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.EnteredDate" + rd, order.ENTERED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ModifiedDate" + rd, order.MODIFIED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.LastTouchedDate" + rd, order.LAST_TOUCHED_DATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PrimaryAddress" + rd, order.PRIMARY_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PrimaryCity" + rd, order.PRIMARY_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PrimaryState" + rd, order.PRIMARY_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PrimaryPostalCode" + rd, order.PRIMARY_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PrimaryCountry" + rd, order.PRIMARY_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PrimaryPhoneNumber" + rd, order.PRIMARY_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.PrimaryFaxNumber" + rd, order.PRIMARY_FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BillingAddress" + rd, order.BILLING_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BillingCity" + rd, order.BILLING_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BillingState" + rd, order.BILLING_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BillingPostalCode" + rd, order.BILLING_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BillingCountry" + rd, order.BILLING_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BillingPhoneNumber" + rd, order.BILLING_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.BillingFaxNumber" + rd, order.BILLING_FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ShippingAddress" + rd, order.SHIPPING_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ShippingCity" + rd, order.SHIPPING_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ShippingState" + rd, order.SHIPPING_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ShippingPostalCode" + rd, order.SHIPPING_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ShippingCountry" + rd, order.SHIPPING_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ShippingPhoneNumber" + rd, order.SHIPPING_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.ShippingFaxNumber" + rd, order.SHIPPING_FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OtherAddress" + rd, order.OTHER_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OtherCity" + rd, order.OTHER_CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OtherState" + rd, order.OTHER_STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OtherPostalCode" + rd, order.OTHER_POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OtherCountry" + rd, order.OTHER_COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OtherPhoneNumber" + rd, order.OTHER_PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Order.OtherFaxNumber" + rd, order.OTHER_FAX_NUMBER);

                // Fetched only after all header keys are replaced. A null result or a failed call
                // ends the merge in the catch, with the header already filled.
                WS_Order_Line_Item[] items = QuasaRaManager.GetOrderLineItems(order);
                // Same numbering as the opportunity lines: the second order line fills ld +
                // "OrdLineItem.Quantity.2" + rd.
                int i = 1;
                foreach (WS_Order_Line_Item lineItem in items)
                {
                    string itemCount = Convert.ToString(i);

                    // The fraction is dropped as for opportunity lines; a quantity of 4.0 merges
                    // as "4".
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.Quantity." + itemCount + rd,
                        Convert.ToString(Convert.ToInt32(lineItem.OrderLineItem_Quantity)));
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.UnitOfMeasure." + itemCount + rd,
                        lineItem.OrderLineItem_UnitOfMeasure);
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.Description." + itemCount + rd,
                        lineItem.OrderLineItem_Description);
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.ModelNumber." + itemCount + rd,
                        lineItem.OrderLineItem_ModelNumber);
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.SerialNumber." + itemCount + rd,
                        lineItem.OrderLineItem_SerialNumber);
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.SKU." + itemCount + rd,
                        lineItem.OrderLineItem_Sku);
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.UnitCost." + itemCount + rd,
                        lineItem.OrderLineItem_UnitCost.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.TotalUnitCost." + itemCount + rd,
                        lineItem.OrderLineItem_TotalUnitCost.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.ListPrice." + itemCount + rd,
                        lineItem.OrderLineItem_ListPrice.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.TotalListPrice." + itemCount + rd,
                        lineItem.OrderLineItem_TotalListPrice.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.SellPrice." + itemCount + rd,
                        lineItem.OrderLineItem_SellPrice.ToString("N"));
                    wordManager.ReplaceAndRestoreSelection(ld + "OrdLineItem.TotalSellPrice." + itemCount + rd,
                        lineItem.OrderLineItem_TotalSellPrice.ToString("N"));

                    // Advanced after all keys for this item, so numbers match positions in the
                    // returned array.
                    i++;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Fills "Org." placeholders from one WS_Organization. Every value is passed on unchanged.
        /// </summary>
        private void MergeOrganization(object item)
        {
            WS_Organization organization = null;
            WordManager wordManager = null;

            try
            {
                organization = (WS_Organization)item;
                wordManager = new WordManager(HostApplication);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.Name" + rd, organization.NAME);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.Address" + rd, organization.ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.City" + rd, organization.CITY);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.State" + rd, organization.STATE);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.PostalCode" + rd, organization.POSTAL_CODE);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.Country" + rd, organization.COUNTRY);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.Phone" + rd, organization.PHONE_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.Fax" + rd, organization.FAX_NUMBER);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.EmailAddress" + rd, organization.EMAIL_ADDRESS);
                wordManager.ReplaceAndRestoreSelection(ld + "Org.WebAddress" + rd, organization.WEB_ADDRESS);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Fills "User." placeholders from one WS_User_Merge. Only User_Active goes through
        /// IntToBoolStr.
        /// </summary>
        private void MergeUser(object item)
        {
            WS_User_Merge user = null;
            WordManager wordManager = null;

            try
            {
                user = (WS_User_Merge)item;
                wordManager = new WordManager(HostApplication);

                wordManager.ReplaceAndRestoreSelection(ld + "User.FirstName" + rd, user.User_FirstName);
                wordManager.ReplaceAndRestoreSelection(ld + "User.LastName" + rd, user.User_LastName);
                wordManager.ReplaceAndRestoreSelection(ld + "User.DisplayName" + rd, user.User_DisplayName);
                wordManager.ReplaceAndRestoreSelection(ld + "User.FullDisplayName" + rd, user.User_FullDisplayName);
                wordManager.ReplaceAndRestoreSelection(ld + "User.ShortName" + rd, user.User_ShortName);
                wordManager.ReplaceAndRestoreSelection(ld + "User.EmailAddress" + rd, user.User_EmailAddress);
                wordManager.ReplaceAndRestoreSelection(ld + "User.JobTitle" + rd, user.User_JobTitle);
                wordManager.ReplaceAndRestoreSelection(ld + "User.PhoneNumber" + rd, user.User_PhoneNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "User.MobileNumber" + rd, user.User_MobileNumber);
                wordManager.ReplaceAndRestoreSelection(ld + "User.OtherNumber" + rd, user.User_OtherNumber);
                // A User_Active of 0 merges as "False"; any other value merges as "True".
                wordManager.ReplaceAndRestoreSelection(ld + "User.Active" + rd, IntToBoolStr(user.User_Active));
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Runs the merge for button 3. It checks the version, finds which record types the active
        /// document refers to, asks the user to pick records in MergeWizardForm, then merges each
        /// pick. The detected types go to the wizard as an ArrayList of names in a fixed order:
        /// Account, Contact, Project, Opportunity, Order, User, Org.
        /// </summary>
        private void adxCommandBarButton3_Click(object sender)
        {
            MergeWizardForm form = null;

            try
            {
                // Set inside the try, so it shows during the version check and the document scans,
                // which come before any dialog.
                Cursor.Current = Cursors.WaitCursor;

                if (QuasaRaManager.IsValidVersion(ProductName, Version))
                {
                    ArrayList types = new ArrayList();
                    // A single WordManager serves every prefix search below.
                    WordManager wordManager = new WordManager(HostApplication);

                    // Only ld and the prefix are searched, so any field name after the dot counts.
                    // A document containing only ld + "Contact.FirstName" + rd gives the list
                    // ["Contact"].
                    if (wordManager.FindInActiveDocument(ld + "Account."))
                    {
                        types.Add("Account");
                    }
                    if (wordManager.FindInActiveDocument(ld + "Contact."))
                    {
                        types.Add("Contact");
                    }
                    if (wordManager.FindInActiveDocument(ld + "Project."))
                    {
                        types.Add("Project");
                    }
                    // Line-item keys also select the parent type, because MergeOpportunity fetches
                    // the lines through the opportunity. A template with only ld +
                    // "OppLineItem.SKU.1" + rd still yields "Opportunity". The || skips the second
                    // search when the first one succeeds.
                    if (wordManager.FindInActiveDocument(ld + "Opportunity.") ||
                        wordManager.FindInActiveDocument(ld + "OppLineItem."))
                    {
                        types.Add("Opportunity");
                    }
                    // Same rule for orders: "OrdLineItem." keys alone are enough to add "Order".
                    if (wordManager.FindInActiveDocument(ld + "Order.") ||
                        wordManager.FindInActiveDocument(ld + "OrdLineItem."))
                    {
                        types.Add("Order");
                    }
                    if (wordManager.FindInActiveDocument(ld + "User."))
                    {
                        types.Add("User");
                    }
                    if (wordManager.FindInActiveDocument(ld + "Org."))
                    {
                        types.Add("Org");
                    }

                    // An empty list means no known prefix was found, so the wizard is not opened
                    // and a message is shown instead.
                    if (types.Count > 0)
                    {
                        form = new MergeWizardForm(HostApplication, types);

                        // The wizard is modal. Any result other than OK merges nothing and logs
                        // nothing.
                        DialogResult result = form.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // Logged before any merge, so if logging throws, no placeholder is
                            // replaced.
                            QuasaRaManager.LogToolbarCommand(ProductName, Version,
                                "RunMergeWizard", WordManager.GetVersion());

                            // ItemTable maps a type name to the record picked for it, so each type
                            // is merged at most once per run. A null or empty table merges nothing
                            // and shows no message.
                            Hashtable itemHash = form.ItemTable;
                            if (itemHash != null && itemHash.Count > 0)
                            {
                                // Hashtable enumeration order is not defined, so the picked types
                                // are merged in no fixed order.
                                IDictionaryEnumerator Enumerator = itemHash.GetEnumerator();
                                while (Enumerator.MoveNext())
                                {
                                    // Each Merge method catches its own errors, so one failing
                                    // record does not stop the rest of this loop.
                                    MergeItems(Enumerator.Key, Enumerator.Value);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached only when every prefix search above returned false.
                        MessageBox.Show("The current Word document has no fields to merge.",
                            "QuasaRa Alert");
                    }
                }
            }
            catch (VersionMismatchException Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Exception");
            }
            catch (QuasaRaException Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Exception");
            }
            catch (SoapException Ex)
            {
                MessageBox.Show(Ex.Message, "SOAP Exception");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Application Exception");
            }
            finally
            {
                // Disposes the wizard on every path; form stays null when the version check fails
                // or no types were found.
                if (form != null) form.Dispose();
            }
        }

        /// <summary>
        /// Routes one wizard selection to its Merge method by the key's string form. For example,
        /// key "Order" with a WS_Order calls MergeOrder. A key matching none of the listed names is
        /// ignored with no message. The value is not checked here, so a mismatched record fails
        /// inside the target method's cast and is reported there.
        /// </summary>
        private void MergeItems(object itemType, object item)
        {
            // Keys come from a Hashtable in the caller, and Hashtable keys cannot be null, so this
            // ToString always has an object to call.
            string type = itemType.ToString();
            if (type == "Account") MergeAccount(item);
            else if (type == "Contact") MergeContact(item);
            else if (type == "Project") MergeProject(item);
            else if (type == "Opportunity") MergeOpportunity(item);
            else if (type == "Order") MergeOrder(item);
            else if (type == "Organization") MergeOrganization(item);
            else if (type == "User") MergeUser(item);
        }

        #endregion

        /// <summary>
        /// Opens the options dialog modally. The dialog result is not examined here. The form is
        /// disposed in finally, because closing a modal form does not dispose it.
        /// </summary>
        private void adxCommandBarButton4_Click(object sender)
        {
            OptionsForm form = null;

            try
            {
                // Built inside the try, so a failure in the form's constructor is reported by the
                // catches below and form stays null for finally.
                form = new OptionsForm();
                form.ShowDialog();
            }
            catch (VersionMismatchException Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Exception");
            }
            catch (QuasaRaException Ex)
            {
                MessageBox.Show(Ex.Message, "QuasaRa Exception");
            }
            catch (SoapException Ex)
            {
                MessageBox.Show(Ex.Message, "SOAP Exception");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Application Exception");
            }
            finally
            {
                if (form != null) form.Dispose();
            }
        }

        /// <summary>
        /// Shows the about box modally, then disposes it once the dialog returns, since a closed
        /// modal form is not disposed automatically.
        /// </summary>
        private void adxCommandBarButton5_Click(object sender)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
            form.Dispose();
        }
	}
}
