using System;

namespace QuasaRa.Addins.Common
{
	/// <summary>
	/// A refusal or failure reported by the QuasaRa service, with the service's reason as message.
	/// </summary>
	public class QuasaRaException : ApplicationException
	{
		public QuasaRaException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// The service no longer supports this version of the toolbar.
	/// </summary>
	public class VersionMismatchException : QuasaRaException
	{
		public VersionMismatchException(string message) : base(message)
		{
		}
	}
}
