/*
 * One downloadable file, with its sample point name, file name, display text and size, plus its
 * own id, an object id and an embedded file id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules.Visits
{
    public class ObjectDownloadResponse
    {
        public string SamplePointName { get; set; }

        public double Filesize { get; set; }

        public string Filename { get; set; }

        public string FileDisplay { get; set; }

        public int Id { get; set; }

        public int ObjectId { get; set; }

        public int EmbeddedFileId { get; set; }
    }
}
