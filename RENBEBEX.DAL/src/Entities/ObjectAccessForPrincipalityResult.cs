namespace RENBEBEX.DAL.Entities
{
    /// <summary>
    /// Result row of a stored procedure; names must match the returned columns.
    /// </summary>
    public class ObjectAccessForPrincipalityResult
    {
        /// <summary>
        /// The object id
        ///
        /// mapped from lObjectId 
        /// </summary>
        public int lObjectId { get; set; }

        /// <summary>
        /// The object type id
        ///
        /// mapped from lObjectTypeId
        /// </summary>
        public int lObjectTypeId { get; set; }
    }
}
