/*
 * Carries an upload's name, its file content as a string, and the type and id of the object it is
 * for.
 */
namespace RENBEBEX.BOL.Domain.EmbeddedFiles
{
    public class UploadDocument
    {
        public string Name { get; set; }
        public string File { get; set; }
        public int ObjectType { get; set; }
        public int ObjectId { get; set; }
    }
}
