using SelvoFen.App;
using System;

namespace SelvoFen.App.Exceptions
{
	/// <summary>
	/// Exception thrown when application is expecting a connection to a server that doesn't exist.
	/// </summary>
	public class NotConnectedToServerException : Exception
	{
		/// <summary>
		/// The message is fixed; this exception carries no other data.
		/// </summary>
		public NotConnectedToServerException()
			: base("Not connected")
		{
		}
	}
}
