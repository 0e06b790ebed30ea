/*
 * Pairs a file name, its raw bytes, a long ID and a file type in one object.
 */
namespace RENBEBEX.BOL.ClientData.FilesAndHyperlinks
{
    public class FileBlob
    {
        public string sFileName { get; set; }
        public byte[] Blob { get; set; }
        public long ID { get; set; }
        public eFileType FileType { get; set; }
    }
}
