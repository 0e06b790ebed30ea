using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Importing
{
	/// <summary>
	/// Names the object a message refers to by id, type and name.
	/// </summary>
	public class ImportMessageArgument
	{
		/// <summary>Id of the object.</summary>
		public int ObjectId { get; set; }
		/// <summary>Type of the object.</summary>
		public ObjectType ObjectType { get; set; }
		/// <summary>Name of the object.</summary>
		public string Name { get; set; }
	}
}
