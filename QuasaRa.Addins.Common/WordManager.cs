using System;
using System.Diagnostics;
using System.Reflection;
using Word = Microsoft.Office.Interop.Word;

namespace QuasaRa.Addins.Common
{
	/// <summary>
	/// Finds, replaces and opens documents through the object model of the Word the add-in runs in.
	/// </summary>
	public class WordManager
	{
		/// <summary>
		/// The marks around every merge placeholder, as in «Account.Name».
		/// </summary>
		public const string LeftDelim = "«";
		public const string RightDelim = "»";

		private Word.Application app;

		public WordManager(object HostApplication)
		{
			app = (Word.Application)HostApplication;
		}

		/// <summary>
		/// The version of the Word program hosting the add-in.
		/// </summary>
		public static string GetVersion()
		{
			Assembly host = Assembly.GetEntryAssembly();
			string file = host != null ? host.Location : Process.GetCurrentProcess().MainModule.FileName;
			return FileVersionInfo.GetVersionInfo(file).FileVersion;
		}

		/// <summary>
		/// Replaces every occurrence of findText in the active document. The search runs on the
		/// document's content, not on the selection, so the user's selection stays on its text.
		/// </summary>
		public void ReplaceAndRestoreSelection(string findText, string replaceText)
		{
			Execute(findText, replaceText == null ? "" : replaceText, Word.WdReplace.wdReplaceAll);
		}

		public bool FindInActiveDocument(string findText)
		{
			return Execute(findText, Type.Missing, Word.WdReplace.wdReplaceNone);
		}

		/// <summary>
		/// Opens a new document based on the given template file.
		/// </summary>
		public void AddDoc(string fileName)
		{
			object template = fileName;
			object missing = Type.Missing;
			app.Documents.Add(ref template, ref missing, ref missing, ref missing);
		}

		private bool Execute(object findText, object replaceWith, Word.WdReplace replace)
		{
			object matchCase = true;
			object wrap = Word.WdFindWrap.wdFindStop;
			object replaceAll = replace;
			object missing = Type.Missing;
			return app.ActiveDocument.Content.Find.Execute(ref findText, ref matchCase, ref missing, ref missing,
				ref missing, ref missing, ref missing, ref wrap, ref missing, ref replaceWith, ref replaceAll,
				ref missing, ref missing, ref missing, ref missing);
		}
	}
}
