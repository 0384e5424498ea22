/*
 * Exercises each menu command of the Word add-in end to end, starting it as a user would: a click
 * on its command bar button, then answers to whatever form opens. Tests that open modeless forms
 * run their body directly on the UI thread through Run. Tests that face modal forms use Drive,
 * whose callback looks at the topmost form and returns the next step, or null to wait. Several
 * tests call WordWithAddin.Forget first so no saved sign-in exists, which makes a wizard open on
 * page 0, its sign-in page. The static helpers at the end are shared with RuleTests through a
 * using static import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using QuasaRa.Addins.Common;
using Xunit;
using static WordSmart.Tests.UI;

namespace WordSmart.Tests
{
	/// <summary>
	/// One test per feature of the add-in, each started as a user starts it: from the add-in's
	/// button in Word.
	/// </summary>
	public class FeatureTests
	{
		[Fact]
		public void Word_loads_the_registered_add_in_with_its_menu_and_lets_it_shut_down()
		{
			Run(() =>
			{
				// Registration comes first because LoadAll loads only registered add-ins; the last
				// assertion runs the same load after AddinUnregister and expects no module.
				AddinModule.AddinRegister(typeof(AddinModule));
				Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.Application();
				List<ADXAddinModule> modules = WordHost.AddinLoader.LoadAll(app);
				AddinModule module = modules.OfType<AddinModule>().Single();
				Assert.Same(app, module.HostApplication);
				// Single throws if the bar holds more than one popup or more than one command bar,
				// so any extra control fails the test here.
				ADXCommandBarPopup popup = module.GetContainer().Components.OfType<ADXCommandBar>().Single()
					.Controls.Cast<ADXCommandBarPopup>().Single();
				Assert.Equal("QuasaRa", popup.Caption);
				ADXCommandBarButton[] buttons = popup.Controls.Cast<ADXCommandBarButton>().ToArray();
				Assert.Equal(new[] { "Insert Merge Fields...", "Open Template from Document Library...",
					"Run Merge Wizard...", "Options...", "About..." }, buttons.Select(b => b.Caption));
				// BeginGroup is set only on Options and About, which splits the menu into three
				// groups: the two wizards and field insertion, Options, and About.
				Assert.Equal(new[] { false, false, false, true, true }, buttons.Select(b => b.BeginGroup));

				// The fields form is modeless, so Execute returns while it stays open, and the
				// form can then be looked up in WindowManager by its title.
				buttons[0].Execute();
				FieldsForm form = (FieldsForm)WindowManager.WindowList["Insert Merge Fields"];
				Assert.True(form.Visible);

				// Shutting the modules down must dispose every open form and remove it from the
				// window list, which the next two assertions check.
				WordHost.AddinLoader.ShutdownAll(modules);
				Assert.True(form.IsDisposed);
				Assert.Null(WindowManager.WindowList["Insert Merge Fields"]);

				AddinModule.AddinUnregister(typeof(AddinModule));
				Assert.Empty(WordHost.AddinLoader.LoadAll(app).OfType<AddinModule>());
			});
		}

		[Fact]
		public void Insert_merge_fields_types_the_chosen_tag_before_the_selected_text()
		{
			Run(() =>
			{
				WordWithAddin word = new WordWithAddin("Dear Sir");
				// Positions are zero-based and the end is exclusive, so 5..8 selects "Sir" in
				// "Dear Sir"; the expected text shows the tag typed in front of it, not over it.
				word.App.Selection.SetRange(5, 8);
				word.Click("Insert Merge Fields...");
				FieldsForm form = (FieldsForm)WindowManager.WindowList["Insert Merge Fields"];
				Find<ImageComboBoxEdit>(form, "imageComboBoxEdit1").SelectedIndex = 1;
				ImageListBoxControl list = Find<ImageListBoxControl>(form, "imageListBoxControl1");
				list.SelectedIndex = 1;
				Assert.Equal("First Name", list.Text);
				Find<SimpleButton>(form, "btnInsert").PerformClick();
				Assert.Equal("Dear «Contact.FirstName»Sir", word.Text);

				// A second click while the form is open reuses the registered instance, as the
				// Same assertion shows; Close then removes it from the window list.
				word.Click("Insert Merge Fields...");
				Assert.Same(form, WindowManager.WindowList["Insert Merge Fields"]);
				Find<SimpleButton>(form, "btnClose").PerformClick();
				Assert.Null(WindowManager.WindowList["Insert Merge Fields"]);
			});
		}

		[Fact]
		public void Open_template_signs_in_lists_the_library_and_opens_a_new_document_from_the_chosen_file()
		{
			WordWithAddin.Forget();
			WordWithAddin word = null;
			int[] icons = null;
			// Drive asks the callback on every timer tick until the click returns, so each branch
			// below decides what to do with the form currently shown.
			List<string> messages = Drive(() =>
			{
				word = new WordWithAddin("");
				word.Click("Open Template from Document Library...");
			}, f =>
			{
				DownloadTemplateForm form = f as DownloadTemplateForm;
				// Once icons has been captured the template is already being opened, and returning
				// null stops the callback from acting on the form again.
				if (form == null || icons != null)
					return null;
				if (Page(form) == 0)
					return () => SignIn(form, WordWithAddin.Email, WordWithAddin.Password, false);
				return () =>
				{
					// Records the icon index of each listed template; the expected {0, 0, 1, 2}
					// means four entries, with the first two sharing an icon.
					icons = ((ListBox)Find<ImageListBoxControl>(form, "templateListBox")).Items.Cast<ImageListBoxItem>()
						.Select(i => i.ImageIndex).ToArray();
					OpenFirstTemplate(form);
				};
			});
			Assert.Empty(messages);
			Assert.Equal(new[] { 0, 0, 1, 2 }, icons);
			Run(() =>
			{
				// Two documents: the blank one the test started with, plus the one created from
				// the template, whose text begins with two placeholders separated by a paragraph
				// mark.
				Assert.Equal(2, word.App.Documents.Count);
				Assert.StartsWith("«Org.Name»\r«Org.Address»", word.Text);
			});
			// The service log must hold a line naming this command, so a successful open is
			// reported to the service.
			Assert.Contains(ServiceOutput, line => line != null && line.Contains("command=OpenTemplateFromDocLibrary"));
		}

		[Fact]
		public void Merge_wizard_fills_the_placeholders_of_the_chosen_records_and_numbers_the_line_items()
		{
			WordWithAddin.Forget();
			// Maps each entity type to the text searched for it; the keys also decide which button
			// captions count as entity buttons in the offered list.
			Dictionary<string, string> searches = new Dictionary<string, string> {
				{ "Account", "Manufacturing" }, { "Contact", "Jane" }, { "Project", "Plant" },
				{ "Opportunity", "Conveyor" }, { "Order", "Conveyor" } };
			WordWithAddin word = null;
			List<string> offered = null;
			List<string> messages = Drive(() =>
			{
				// Line-item placeholders end in an index (.1 to .4), and the expected result below
				// shows which of them are filled.
				word = new WordWithAddin("«Account.Name»|«Account.ShippingCountry»|«Contact.FirstName»|" +
					"«Project.Name»|«Opportunity.Name»|«Opportunity.ContactFaxNumber»|«OppLineItem.Description.1»;" +
					"«OppLineItem.Quantity.2»;«OppLineItem.TotalSellPrice.3»;«OppLineItem.SKU.4»|«Order.Name»|" +
					"«OrdLineItem.SKU.2»|«User.FullDisplayName»|«Org.Name»");
				word.Click("Run Merge Wizard...");
			}, f =>
			{
				SearchForm search = f as SearchForm;
				// Each search form keeps its entity type in the non-public field itemType, which
				// is read by reflection to choose the search text.
				if (search != null)
					return () => SearchAndSelect(search, searches[(string)Field(search, "itemType")]);
				MergeWizardForm wizard = f as MergeWizardForm;
				if (wizard == null)
					return null;
				if (Page(wizard) == 0)
					return () => SignIn(wizard, WordWithAddin.Email, WordWithAddin.Password, false);
				Control page = Find<XtraTabPage>(wizard, "xtraTabPage2");
				offered = page.Controls.OfType<SimpleButton>().Where(b => b.Name.StartsWith("btn") && searches.ContainsKey(b.Text))
					.Select(b => b.Text).ToList();
				// The matching button's name swaps the label's three-letter prefix for "btn", so
				// lblAccount leads to btnAccount.
				Label open = page.Controls.OfType<Label>().FirstOrDefault(l => l.Text == "<none selected>");
				if (open != null)
					return () => Find<SimpleButton>(wizard, "btn" + open.Name.Substring(3)).PerformClick();
				return () => Find<SimpleButton>(wizard, "btnMerge").PerformClick();
			});
			Assert.Empty(messages);
			Assert.Equal(new[] { "Account", "Contact", "Project", "Opportunity", "Order" }, offered);
			// «OppLineItem.SKU.4» stays exactly as typed in the expected text, while every other
			// placeholder is replaced.
			Run(() => Assert.Equal("Acme Manufacturing|United States|Jane|Acme Plant Expansion|Acme Conveyor Line|" +
				"+1 312 555 0199|Belt conveyor module 3 m;5;19,000.00;«OppLineItem.SKU.4»|Acme Conveyor Order|SB-300|" +
				"Ms. Alice Martin|Bluebird Consulting Ltd", word.Text));
			Assert.Contains(ServiceOutput, line => line != null && line.Contains("command=RunMergeWizard"));
		}

		[Fact]
		public void Options_shows_and_saves_the_sign_in_that_the_wizards_use()
		{
			// Forgetting first means Options must show an empty email; the step then saves the
			// sign-in with Remember checked.
			WordWithAddin.Forget();
			string shown = null;
			Drive(() => new WordWithAddin("").Click("Options..."), f =>
			{
				OptionsForm form = f as OptionsForm;
				if (form == null)
					return null;
				return () =>
				{
					shown = Find<TextEdit>(form, "textEmailAddress").Text;
					Find<TextEdit>(form, "textEmailAddress").Text = WordWithAddin.Email;
					Find<TextEdit>(form, "textPassword").Text = WordWithAddin.Password;
					Find<CheckEdit>(form, "checkEditRemember").Checked = true;
					Find<SimpleButton>(form, "btnOK").PerformClick();
				};
			});
			Assert.Equal("", shown);

			int page = -1;
			string password = null;
			// Reopening Options reads back the password saved above; Cancel closes the form
			// without saving anything.
			List<string> messages = Drive(() => new WordWithAddin("").Click("Options..."), f =>
			{
				OptionsForm options = f as OptionsForm;
				if (options != null)
					return () =>
					{
						password = Find<TextEdit>(options, "textPassword").Text;
						Find<SimpleButton>(options, "btnCancel").PerformClick();
					};
				return null;
			});
			// With the sign-in remembered, the template form should open straight at page 1,
			// skipping sign-in.
			messages.AddRange(Drive(() => new WordWithAddin("").Click("Open Template from Document Library..."), f =>
			{
				DownloadTemplateForm form = f as DownloadTemplateForm;
				if (form == null)
					return null;
				return () =>
				{
					page = Page(form);
					form.Close();
				};
			}));
			// Clears the remembered sign-in so the later tests that expect page 0 are not
			// affected.
			WordWithAddin.Forget();
			Assert.Empty(messages);
			Assert.Equal(WordWithAddin.Password, password);
			Assert.Equal(1, page);
		}

		[Fact]
		public void About_shows_the_add_in_name_and_version()
		{
			string text = null;
			Drive(() => new WordWithAddin("").Click("About..."), f =>
			{
				AboutForm form = f as AboutForm;
				if (form == null)
					return null;
				return () =>
				{
					text = Find<Label>(form, "labelName").Text + " " + Find<Label>(form, "labelVersion").Text;
					Find<SimpleButton>(form, "btnOK").PerformClick();
				};
			});
			Assert.Equal("QuasaRa WordSmart Version 1.4.0.0", text);
		}

		[Fact]
		public void Help_opens_the_help_page_in_the_browser()
		{
			// The Help button opens a browser through xdg-open. A script of that name placed first
			// on PATH captures the URL passed to it.
			string folder = Path.Combine(Path.GetTempPath(), "wordsmart-browser");
			string opened = Path.Combine(folder, "opened.txt");
			Directory.CreateDirectory(folder);
			File.Delete(opened);
			// The script writes to a .tmp file and then renames it, so the polling loop below
			// never reads a half-written file.
			File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + ".tmp && mv " + opened + ".tmp " + opened + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
			// ":" is the PATH separator on Unix-like systems, which is where this script and chmod
			// run.
			Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
			Run(() =>
			{
				new WordWithAddin("").Click("Insert Merge Fields...");
				FieldsForm form = (FieldsForm)WindowManager.WindowList["Insert Merge Fields"];
				Find<SimpleButton>(form, "btnHelp").PerformClick();
				form.Close();
			});
			// The opener runs as a separate process, so the test polls up to 50 × 100 ms, which is
			// 5 seconds, for the file to appear.
			for (int i = 0; i < 50 && !File.Exists(opened); i++)
				Thread.Sleep(100);
			Assert.Equal("http://www.crm-vendor.example/Products/toolbarWordHelp.jsp#InsertMergeFields", File.ReadAllText(opened).Trim());
		}

		/// <summary>
		/// The page a wizard shows: 0 for sign-in.
		/// </summary>
		internal static int Page(Form form)
		{
			// Any other index is a later page; 1 is the page after sign-in.
			return Find<XtraTabControl>(form, "xtraTabControl1").SelectedTabPageIndex;
		}

		/// <summary>
		/// Picks the first template in the library list and presses Open.
		/// </summary>
		internal static void OpenFirstTemplate(Form form)
		{
			ImageListBoxControl list = Find<ImageListBoxControl>(form, "templateListBox");
			list.SelectedIndex = 0;
			// Setting SelectedIndex alone does not run the list's click handlers, so OnClick is
			// raised as a user's click would raise it.
			Raise(list, "OnClick");
			Find<SimpleButton>(form, "btnOpen").PerformClick();
		}

		/// <summary>
		/// Searches for text and presses Select.
		/// </summary>
		internal static void SearchAndSelect(SearchForm form, string text)
		{
			Find<TextEdit>(form, "textBoxSearch").Text = text;
			// Go and Select are pressed in the same step, so Select acts on whatever row the
			// search left current.
			Find<SimpleButton>(form, "btnGo").PerformClick();
			Find<SimpleButton>(form, "btnSelect").PerformClick();
		}

		/// <summary>
		/// Fills a wizard's sign-in page and presses Next.
		/// </summary>
		internal static void SignIn(Form form, string email, string password, bool remember)
		{
			Find<TextEdit>(form, "textEmailAddress").Text = email;
			Find<TextEdit>(form, "textPassword").Text = password;
			// Checking Remember saves the sign-in for later wizards; RuleTests relies on this to
			// skip the other wizard's sign-in page.
			Find<CheckEdit>(form, "checkEditRemember").Checked = remember;
			Find<SimpleButton>(form, "btnNext1").PerformClick();
		}
	}
}
