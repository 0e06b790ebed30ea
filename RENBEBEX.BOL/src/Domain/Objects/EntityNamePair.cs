namespace RENBEBEX.BOL.Domain.Objects
{
    /// <summary>
    /// An id with a long and a short name; object initializers must set both names.
    /// </summary>
    public class EntityNamePair
    {
        /// <summary>
        /// The id of the entity
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// The long name of the entity
        /// </summary>
        public required string LongName { get; set; }

        /// <summary>
        /// The short name of the entity
        /// </summary>
        public required string ShortName { get; set; }
    }
}
