using System.Collections;
using System.Windows.Forms;

namespace QuasaRa.Addins.Common
{
	/// <summary>
	/// The add-in's modeless windows, by key. The indexer of WindowList gives null for an absent
	/// key.
	/// </summary>
	public class WindowManager
	{
		public static readonly Hashtable WindowList = new Hashtable();

		public static void Remove(string key)
		{
			WindowList.Remove(key);
		}

		/// <summary>
		/// Closes every window; works on a copy because each closing window removes itself.
		/// </summary>
		public static void CloseAllWindows()
		{
			Form[] windows = new Form[WindowList.Count];
			WindowList.Values.CopyTo(windows, 0);
			foreach (Form window in windows)
			{
				window.Close();
			}
			WindowList.Clear();
		}
	}
}
