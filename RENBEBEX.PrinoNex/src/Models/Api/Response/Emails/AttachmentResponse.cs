/*
 * An email attachment with its id, file name, size in kilobytes, and a type taken from the file
 * extension.
 */
using System.IO;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Emails
{
    public class AttachmentResponse
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public decimal SizeInKB { get; set; }
        /// <summary>
        /// The extension without its dot, so report.pdf gives pdf.
        /// </summary>
        public string FileType => Path.GetExtension(FileName)?.TrimStart('.');
    }
}
