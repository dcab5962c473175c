using System;

namespace SelvoFen.App.Exceptions
{
	/// <summary>
	/// Exception thrown when application is expecting an object of the wrong type.
	/// </summary>
	public class WrongTypeException : Exception
	{
		/// <summary>
		/// The message is in French and puts the expected type before the tested MIME type.
		/// </summary>
		public WrongTypeException(string mimeType, string desiredType)
			: base("Le fichier doit être du type '" + desiredType + "' mais le type testé est du type MIME : '" + mimeType + "'")
		{
		}
	}
}
