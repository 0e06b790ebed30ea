/*
 * Image bytes with a MIME type, alt text and title, turned into a data URI by ToString.
 */
using System;
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Models
{
    public class EmbeddedImage
    {
        public byte[] SImageCode { get; set; }
        public string SMimeType { get; set; }
        public string SAltText { get; set; }
        public string STitle { get; set; }

        /// <summary>
        /// Returns null when there are no bytes; otherwise, for example, bytes 1, 2, 3 with
        /// image/png give "data:image/png;base64,AQID".
        /// </summary>
        public override string ToString()
        {
            if (SImageCode == null) return null;

            string base64 = Convert.ToBase64String(SImageCode);
            string mimeType = SMimeType;

            string imgDataSource = $"data:{mimeType};base64,{base64}";

            return imgDataSource;
        }
    }
}
