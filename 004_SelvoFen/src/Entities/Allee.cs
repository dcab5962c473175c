/*
 * Holds one string Numero, whose column title comes from a ResourceKeys entry rather than a
 * literal.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
	public class Allee : EntityWithCreationInformations
	{
		#region Properties
		[Title(ResourceKeys.CAEmplacements_MetZ)]
        public string Numero { get; set; }
		#endregion
	}
}
