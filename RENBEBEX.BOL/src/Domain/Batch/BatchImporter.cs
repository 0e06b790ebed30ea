/*
 * Holds an importer's id and name as a plain record with no logic.
 */
namespace RENBEBEX.BOL.Domain.Batch
{
    public class BatchImporter
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
