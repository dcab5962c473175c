using System;

namespace SelvoFen.App.Exceptions
{
	/// <summary>
	/// Exception thrown when the webservice returns an Error.
	/// </summary>
	public class WSResponseErrorException : Exception
	{
		/// <summary>
		/// The message is always the same fixed text; the server's error text is kept only in the
		/// public error field.
		/// </summary>
		public WSResponseErrorException(string _error)
			: base("Error thrown by WS")
		{
			this.error = _error;
		}

		public string error;
	}
}
