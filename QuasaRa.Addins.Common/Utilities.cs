using System;
using System.Diagnostics;

namespace QuasaRa.Addins.Common
{
	public class Utilities
	{
		/// <summary>
		/// Opens the page in the default browser; on Unix through xdg-open, since Mono's shell
		/// execute does not open URLs.
		/// </summary>
		public static void OpenWebPage(string url)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start("xdg-open", url);
			else
				Process.Start(url);
		}
	}
}
