using System;

namespace RENBEBEX.PrinoNex.Models
{
    public class EmbeddedImage
    {
        public byte[] SImageCode { get; set; }

        public string SMimeType { get; set; }

        /// <summary>
        /// An alternate text for an image.
        /// Used by screen readers (text to speech) to read out explanations
        /// of our images to the visually impaired.
        /// </summary>
        public string SAltText { get; set; }

        /// <summary>
        /// A caption name for an image.
        /// This text is added below the image when displayed.
        /// </summary>
        public string STitle { get; set; }

        public override string ToString()
        {
            // Null bytes give null rather than a URI. An empty array still gives a URI with an
            // empty payload.
            if (SImageCode == null)
                return null;
            else
            {
                var sString64 = Convert.ToBase64String(SImageCode);
                var mimeType = SMimeType;

                // For example, bytes {0,1,2} with "image/png" give "data:image/png;base64,AAEC". A
                // null SMimeType gives "data:;base64,AAEC".
                var sHTMLImageTag = "data:" + mimeType + ";base64," + sString64;
                return sHTMLImageTag;
            }
        }
    }
}
