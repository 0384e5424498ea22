using System;
using System.IO;
using System.Xml.Linq;

namespace QuasaRa.Addins.Common
{
	/// <summary>
	/// The stored sign-in settings, kept in a configuration file in the user's application data.
	/// With no file, the settings are empty and PersistOptions is 0.
	/// </summary>
	public class Config
	{
		private static readonly string fileName = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuasaRa", "WordSmart.config");

		public Config()
		{
			EmailAddress = "";
			Password = "";
			if (File.Exists(fileName))
			{
				XElement root = XElement.Load(fileName);
				EmailAddress = (string)root.Element("EmailAddress") ?? "";
				Password = (string)root.Element("Password") ?? "";
				PersistOptions = (int?)root.Element("PersistOptions") ?? 0;
			}
		}

		public string EmailAddress { get; private set; }
		public string Password { get; private set; }
		public int PersistOptions { get; private set; }

		/// <summary>
		/// Stores the settings; the password is stored as given (the callers encrypt it).
		/// </summary>
		public void SetConfig(string emailAddress, string password, int persistOptions)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			new XElement("QuasaRa",
				new XElement("EmailAddress", emailAddress),
				new XElement("Password", password),
				new XElement("PersistOptions", persistOptions)).Save(fileName);
			EmailAddress = emailAddress;
			Password = password;
			PersistOptions = persistOptions;
		}
	}
}
