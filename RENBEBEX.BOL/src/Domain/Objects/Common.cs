#pragma warning disable IDE1006 // Naming Styles

namespace RENBEBEX.BOL.Domain.Objects
{
	/// <summary>
	/// A wrapper class for a value.
	/// </summary>
	public class PartialValue<TValue>
	{
		/// <summary>
		/// The current value.
		/// </summary>
		public TValue Value { get; set; }

		/// <summary>
        /// Default constructor.
		/// </summary>
		public PartialValue()
		{
		}

		/// <summary>
		/// Constructor with value.
		/// </summary>
		public PartialValue(TValue value)
		{
			Value = value;
		}
	}

	/// <summary>
	/// Pairs an object id with its position in an ordering.
	/// </summary>
	public class OrderedItem
	{
		public int Id { get; set; }

		public int Ordering { get; set; }
	}

    /// <summary>
	/// Delete check error.
    /// </summary>
	public class DeleteCheckError
	{
        public byte lPriority { get; set; }
        public string sType { get; set; }
        public string sObjectName { get; set; }
        public int lObjectID { get; set; }
        public bool bAssociation { get; set; }
        public bool bNameBlank { get; set; }
    }

    /// <summary>
    /// Packs four status flags into one integer bit mask.
    /// </summary>
    public class StatusFilter
    {
        /// <summary>
        /// Active variables.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Deleted variables.
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// Archived variables.
        /// </summary>
        public bool Archived { get; set; }

        /// <summary>
        /// Unapproved variables.
        /// </summary>
        public bool Unapproved { get; set; }

        public int ToInt()
        {
            // Active is 1, Deleted 2, Archived 4 and Unapproved 8; Active plus Archived gives 5.
            return (this.Active ? 1 : 0) + (this.Deleted ? 2 : 0) + (this.Archived ? 4 : 0) + (this.Unapproved ? 8 : 0);
        }

        /// <summary>
        /// The reverse of ToInt; bits above 8 are ignored, so 21 reads as Active and Archived only,
        /// because 16 is dropped.
        /// </summary>
        public static StatusFilter FromInt(int statusFilterId)
        {
          return new StatusFilter
          {
            Active = ((statusFilterId & 1) == 1),
            Deleted = ((statusFilterId & 2) == 2),
            Archived = ((statusFilterId & 4) == 4),
            Unapproved = ((statusFilterId & 8) == 8)
          };        
        }
    }
}
