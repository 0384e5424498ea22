/*
 * Checks the rules and error paths behind the add-in's features: refused or outdated sign-ins, a
 * remembered sign-in carried between the two wizards, which entity types the merge wizard offers,
 * service failures during merge and download, search filtering, field insertion, placeholder
 * replacement and password encryption. Most tests drive forms through Drive, whose callback
 * returns a step or null to wait, and they assert on the message boxes Drive records as "caption:
 * text". Signing in with different test accounts leads the service to answer differently, for
 * example with an organisation it cannot fetch or an empty document library.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using QuasaRa.Addins.Common;
using Xunit;
using static WordSmart.Tests.UI;
using static WordSmart.Tests.FeatureTests;

namespace WordSmart.Tests
{
	/// <summary>
	/// The rules, branches and error paths the features rest on.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void A_refused_sign_in_shows_the_service_reason_and_stays_on_the_sign_in_page()
		{
			WordWithAddin.Forget();
			// Counts the callback's visits to the sign-in page: the first signs in with a wrong
			// password, and the second, after the message box is closed, finds the form still on
			// page 0 and closes it.
			int tries = 0;
			List<string> messages = Drive(() => new WordWithAddin("").Click("Open Template from Document Library..."), f =>
			{
				DownloadTemplateForm form = f as DownloadTemplateForm;
				if (form == null || Page(form) != 0)
					return null;
				if (tries++ == 0)
					return () => SignIn(form, WordWithAddin.Email, "wrong-password", false);
				// The method group form.Close is itself the Action, so the close runs as the next
				// step.
				return form.Close;
			});
			Assert.Equal(new[] { "QuasaRa Exception: Invalid email address or password." }, messages);
			Assert.Equal(2, tries);
		}

		[Fact]
		public void A_version_no_longer_supported_shows_the_service_message_and_opens_nothing()
		{
			Form opened = null;
			List<string> messages = Drive(() =>
			{
				WordWithAddin word = new WordWithAddin("«Account.Name»");
				// Writes a value the service refuses into the module's non-public Version field,
				// by reflection, before the click.
				word.Module.GetType().GetField("Version", System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.NonPublic).SetValue(word.Module, "010200");
				word.Click("Run Merge Wizard...");
			}, f => { opened = f; return f.Close; });
			Assert.Null(opened);
			Assert.Equal(new[] { "QuasaRa Exception: This version of the QuasaRa Word toolbar is no longer supported. " +
				"Please install the latest version." }, messages);
		}

		[Fact]
		public void A_sign_in_remembered_in_one_wizard_lets_the_other_skip_its_sign_in_page()
		{
			WordWithAddin.Forget();
			// Signs in with Remember checked in the template form, and checks that the merge
			// wizard then opens at page 1.
			List<string> messages = Drive(() => new WordWithAddin("").Click("Open Template from Document Library..."), f =>
			{
				DownloadTemplateForm form = f as DownloadTemplateForm;
				if (form == null)
					return null;
				if (Page(form) == 0)
					return () => SignIn(form, WordWithAddin.Email, WordWithAddin.Password, true);
				return form.Close;
			});
			int wizardPage = -1;
			messages.AddRange(Drive(() => new WordWithAddin("«Account.Name»").Click("Run Merge Wizard..."), f =>
			{
				if (!(f is MergeWizardForm))
					return null;
				wizardPage = Page(f);
				return f.Close;
			}));

			// Runs the same check in reverse: remember the sign-in in the merge wizard, and the
			// template form should skip its sign-in.
			WordWithAddin.Forget();
			messages.AddRange(Drive(() => new WordWithAddin("«Account.Name»").Click("Run Merge Wizard..."), f =>
			{
				if (!(f is MergeWizardForm))
					return null;
				if (Page(f) == 0)
					return () => SignIn(f, WordWithAddin.Email, WordWithAddin.Password, true);
				return f.Close;
			}));
			int templatePage = -1;
			messages.AddRange(Drive(() => new WordWithAddin("").Click("Open Template from Document Library..."), f =>
			{
				if (!(f is DownloadTemplateForm))
					return null;
				templatePage = Page(f);
				return f.Close;
			}));
			WordWithAddin.Forget();
			Assert.Empty(messages);
			Assert.Equal(1, wizardPage);
			Assert.Equal(1, templatePage);
		}

		[Fact]
		public void The_merge_wizard_offers_only_the_entity_types_whose_placeholders_the_document_holds()
		{
			// A document with no placeholders gets an alert and no wizard; the callback closes any
			// form in case one opens.
			List<string> messages = Drive(() => new WordWithAddin("Dear customer").Click("Run Merge Wizard..."), f => f.Close);
			Assert.Equal(new[] { "QuasaRa Alert: The current Word document has no fields to merge." }, messages);

			WordWithAddin.Forget();
			string[] offered = null;
			// Only line-item and user placeholders appear: the line item alone brings in Order,
			// and the User placeholder adds no button.
			messages = Drive(() => new WordWithAddin("«OrdLineItem.SKU.1» «User.FirstName»").Click("Run Merge Wizard..."), f =>
			{
				if (!(f is MergeWizardForm))
					return null;
				if (Page(f) == 0)
					return () => SignIn(f, WordWithAddin.Email, WordWithAddin.Password, false);
				// Drops the Merge, Cancel and Help buttons, so only entity buttons remain in the
				// offered list.
				offered = Find<XtraTabPage>(f, "xtraTabPage2").Controls.OfType<SimpleButton>()
					.Where(b => b.Name.StartsWith("btn") && b.Name != "btnMerge" && b.Name != "btnCancel2" && b.Name != "btnHelp2")
					.Select(b => b.Text).ToArray();
				return f.Close;
			});
			Assert.Empty(messages);
			Assert.Equal(new[] { "Order" }, offered);
		}

		[Fact]
		public void A_merge_whose_organisation_cannot_be_fetched_shows_why_and_changes_nothing()
		{
			WordWithAddin.Forget();
			WordWithAddin word = null;
			bool merged = false;
			List<string> messages = Drive(() =>
			{
				// The Org placeholder makes the merge fetch the organisation, which fails for the
				// account signed in below.
				word = new WordWithAddin("«Account.Name»|«Org.Name»");
				word.Click("Run Merge Wizard...");
			}, f =>
			{
				SearchForm search = f as SearchForm;
				if (search != null)
					return () => SearchAndSelect(search, "Manufacturing");
				if (!(f is MergeWizardForm))
					return null;
				if (Page(f) == 0)
					return () => SignIn(f, "carol@bluebird.example", "carol-secret", false);
				// After Merge has been pressed the wizard may still be showing, so it is closed
				// rather than merged again.
				if (merged)
					return f.Close;
				if (Find<Label>(f, "lblAccount").Text == "<none selected>")
					return () => Find<SimpleButton>(f, "btnAccount").PerformClick();
				return () => { merged = true; Find<SimpleButton>(f, "btnMerge").PerformClick(); };
			});
			Assert.Equal(new[] { "QuasaRa Alert: Your organization does not exist." }, messages);
			// Nothing is replaced, not even «Account.Name», although an account was chosen: the
			// failed organisation fetch stops the whole merge.
			Run(() => Assert.Equal("«Account.Name»|«Org.Name»", word.Text));
			// No command line for this user appears in the service log, so the merge is reported
			// only when it succeeds.
			Assert.DoesNotContain(ServiceOutput, line => line != null && line.Contains("user=carol@bluebird.example") &&
				line.Contains("command=RunMergeWizard"));
		}

		[Fact]
		public void An_empty_document_library_shows_its_message_instead_of_the_list()
		{
			WordWithAddin.Forget();
			string prompt = null;
			bool listed = true;
			Drive(() => new WordWithAddin("").Click("Open Template from Document Library..."), f =>
			{
				if (!(f is DownloadTemplateForm))
					return null;
				// This account's document library is empty, so after sign-in the form shows its
				// prompt and hides the list.
				if (Page(f) == 0)
					return () => SignIn(f, "bob@bluebird.example", "bob-secret", false);
				prompt = Find<Label>(f, "labelPrompt").Text;
				listed = Find<ImageListBoxControl>(f, "templateListBox").Visible;
				return f.Close;
			});
			Assert.Equal("There are no Mail Merge Templates in your Document Library.", prompt);
			Assert.False(listed);
		}

		[Fact]
		public void A_template_that_cannot_be_downloaded_shows_why_and_opens_nothing()
		{
			WordWithAddin.Forget();
			WordWithAddin word = null;
			bool opened = false;
			List<string> messages = Drive(() =>
			{
				word = new WordWithAddin("");
				word.Click("Open Template from Document Library...");
			}, f =>
			{
				if (!(f is DownloadTemplateForm))
					return null;
				if (Page(f) == 0)
					return () => SignIn(f, "carol@bluebird.example", "carol-secret", false);
				if (opened)
					return f.Close;
				// The flag makes the template be opened once; after the failure alert the form is
				// closed instead.
				return () => { opened = true; OpenFirstTemplate(f); };
			});
			Assert.Equal(new[] { "QuasaRa Alert: Unable to retrieve the selected document. The document might be missing " +
				"or damaged, or the QuasaRa service might be down for maintenance." }, messages);
			// Still one document, so the failed download created none.
			Run(() => Assert.Equal(1, word.App.Documents.Count));
			Assert.DoesNotContain(ServiceOutput, line => line != null && line.Contains("user=carol@bluebird.example") &&
				line.Contains("command=OpenTemplateFromDocLibrary"));
		}

		[Fact]
		public void Search_filters_by_owner_and_activity_and_counts_what_it_found()
		{
			Run(() =>
			{
				// Signs in directly and builds the search form without a wizard, so only its
				// filtering is tested.
				QuasaRaManager.Login(WordWithAddin.Email, WordWithAddin.Password);
				using (SearchForm form = new SearchForm("Account"))
				{
					form.Show();
					Label count = Find<Label>(form, "labelCount");
					Find<TextEdit>(form, "textBoxSearch").Text = "acme";
					Find<SimpleButton>(form, "btnGo").PerformClick();
					Assert.Equal("1 item", count.Text);
					// Unchecking Active re-runs the filter at once, without Go, and adds inactive
					// records: 1 item becomes 2.
					Find<CheckEdit>(form, "checkEditActive").Checked = false;
					Assert.Equal("2 items", count.Text);
					// Mine narrows the two results to one owned by the signed-in user.
					Find<CheckEdit>(form, "checkEditMine").Checked = true;
					Assert.Equal("1 item", count.Text);
					Find<TextEdit>(form, "textBoxSearch").Text = "nothing like this";
					Find<SimpleButton>(form, "btnGo").PerformClick();
					Assert.Equal("No items", count.Text);
					Assert.False(Find<SimpleButton>(form, "btnSelect").Enabled);

					Find<TextEdit>(form, "textBoxSearch").Text = "acme";
					Find<SimpleButton>(form, "btnGo").PerformClick();
					Assert.True(Find<SimpleButton>(form, "btnSelect").Enabled);
					// An empty search text finds nothing and disables Select, just as a text with
					// no match does.
					Find<TextEdit>(form, "textBoxSearch").Text = "";
					Find<SimpleButton>(form, "btnGo").PerformClick();
					Assert.Equal("No items", count.Text);
					Assert.False(Find<SimpleButton>(form, "btnSelect").Enabled);
				}
			});
		}

		[Fact]
		public void Insert_merge_fields_keeps_the_selected_text_either_way_and_needs_an_open_document()
		{
			List<string> messages = Drive(() =>
			{
				WordWithAddin word = new WordWithAddin("Dear Sir");
				// With ReplaceSelection off, the field must still be typed before the selection,
				// just as with the default in FeatureTests.
				word.App.Options.ReplaceSelection = false;
				word.App.Selection.SetRange(5, 8);
				word.Click("Insert Merge Fields...");
				FieldsForm form = (FieldsForm)WindowManager.WindowList["Insert Merge Fields"];
				ImageListBoxControl list = Find<ImageListBoxControl>(form, "imageListBoxControl1");
				// A double-click on the list inserts the selected field, here the first field of
				// the first entity type.
				Raise(list, "OnDoubleClick");
				Assert.Equal("Dear «Account.Name»Sir", word.Text);

				object missing = Type.Missing;
				// Once the only document is closed, the next double-click shows a message box with
				// an empty caption, recorded as ": Please open a document first.".
				word.App.ActiveDocument.Close(ref missing, ref missing, ref missing);
				Raise(list, "OnDoubleClick");
				form.Close();
			}, f => null);
			Assert.Equal(new[] { ": Please open a document first." }, messages);
		}

		[Fact]
		public void Placeholders_are_replaced_throughout_the_document_and_the_selection_stays_on_its_text()
		{
			Run(() =>
			{
				WordWithAddin word = new WordWithAddin("«Account.Name» and «Account.Name» Hello");
				// «Account.Name» is 14 characters, so "Hello" starts at 14 + 5 + 14 + 1 = 34 and
				// 34..39 selects it.
				word.App.Selection.SetRange(34, 39);
				WordManager manager = new WordManager(word.App);
				// A search for a prefix such as "«Account." is enough to report a match.
				Assert.True(manager.FindInActiveDocument("«Account."));
				Assert.False(manager.FindInActiveDocument("«Contact."));
				manager.ReplaceAndRestoreSelection("«Account.Name»", "Acme");
				Assert.Equal("Acme and Acme Hello", word.Text);
				// Both replacements shorten the text by 10 characters each, so the selection has
				// to move from 34..39 to 14..19 to stay on "Hello".
				Assert.Equal("Hello", word.Text.Substring(word.App.Selection.Start, word.App.Selection.End - word.App.Selection.Start));
			});
		}

		[Fact]
		public void A_stored_password_decrypts_only_with_the_key_it_was_encrypted_with()
		{
			string stored = EncDec.Encrypt(WordWithAddin.Password, "ENCRYPTION_KEY");
			Assert.NotEqual(WordWithAddin.Password, stored);
			Assert.Equal(WordWithAddin.Password, EncDec.Decrypt(stored, "ENCRYPTION_KEY"));
			// A different key throws CryptographicException instead of returning other text.
			Assert.Throws<CryptographicException>(() => EncDec.Decrypt(stored, "ANOTHER_KEY"));
		}
	}
}
