/*
 * Holds one object id and object type id, with an optional name.
 */
namespace RENBEBEX.DAL.SprocResults.Importing
{
    public class ImportMessageArgumentResult
    {
        public int lObjectId { get; set; }
        public int lObjectTypeId { get; set; }
        public string? sName { get; set; }
    }
}
