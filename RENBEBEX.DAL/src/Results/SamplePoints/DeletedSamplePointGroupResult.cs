/*
 * Holds a group's key, name, short name and integer id; the strings may be null and lGroupId
 * defaults to 0.
 */
namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class DeletedSamplePointGroupResult
    {
        public string? sKey { get; set; }
        public string? Name { get; set; }
        public int lGroupId { get; set; }
        public string? sShortName { get; set; }
    }
}
