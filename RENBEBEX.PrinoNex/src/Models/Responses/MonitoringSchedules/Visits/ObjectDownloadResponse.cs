/*
 * Describes one downloadable file for a sample point. It holds a file name and display text, a
 * size stored as a double, and three integer ids for the entry, the object and the embedded file.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules.Visits
{
    public class ObjectDownloadResponse
    {
        public string SamplePointName { get; set; } = null!;
        public double Filesize { get; set; }
        public string Filename { get; set; } = null!;
        public string FileDisplay { get; set; } = null!;
        public int Id { get; set; }
        public int ObjectId { get; set; }
        public int EmbeddedFileId { get; set; }
    }
}
