/*
 * Creates a Word application with one document holding the given text and connects a new add-in
 * module to it, so tests can click its buttons by caption and read the text back. Forget clears
 * the saved sign-in that every module reads.
 */
using System;
using System.Linq;
using AddinExpress.MSO;
using QuasaRa.Addins.Common;
using Word = Microsoft.Office.Interop.Word;

namespace WordSmart.Tests
{
	/// <summary>
	/// A Word stand-in with one document and the add-in connected to it, as Word loads it.
	/// </summary>
	class WordWithAddin
	{
		public const string Email = "alice@bluebird.example";
		public const string Password = "alice-secret";

		public readonly Word.Application App = new Word.Application();
		public readonly AddinModule Module = new AddinModule();

		public WordWithAddin(string text)
		{
			object missing = Type.Missing;
			App.Documents.Add(ref missing, ref missing, ref missing, ref missing);
			App.ActiveDocument.Content.Text = text;
			// The document exists before OnConnection, so the module is connected with a document
			// already active.
			Module.OnConnection(App);
		}

		public string Text
		{
			get { return App.ActiveDocument.Content.Text; }
		}

		public void Click(string caption)
		{
			// Single throws if no button has this caption or if more than one does.
			Module.GetContainer().Components.OfType<ADXCommandBarButton>().Single(b => b.Caption == caption).Execute();
		}

		public static void Forget()
		{
			new Config().SetConfig("", "", 0);
		}
	}
}
