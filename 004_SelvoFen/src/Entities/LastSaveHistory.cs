/*
 * Keeps a Content string and a ContentCollections string for an optional LastSave id; every
 * property is marked Hide(true).
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class LastSaveHistory : EntityWithoutCreationInformations
	{
		#region Properties
		[Hide(true)]
        public long? LastSave { get; set; }

        [Hide(true)]
        public string Content { get; set; }

        [Hide(true)]
        public string ContentCollections { get; set; }
		#endregion
	}
}
