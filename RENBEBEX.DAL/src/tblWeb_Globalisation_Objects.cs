/*
 * Entity keyed by lObjectID that pairs an object name with a bShowObjects flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	// tblWeb_Globalisation_Objects
	public class tblWeb_Globalisation_Objects
	{
		[Key]
		public int lObjectID { get; set; } // lObjectID (Primary key)
		/// <summary>
		/// Required makes validation reject a null sObject despite the ? annotation, and
		/// StringLength caps it at 255 characters.
		/// </summary>
		[Required]
		[StringLength(255)]
		public string? sObject { get; set; } // sObject (length: 255)
		public bool bShowObjects { get; set; } // bShowObjects
	}

}
