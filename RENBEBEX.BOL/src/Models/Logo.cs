/*
 * Holds a logo as a MIME type plus the Base64 text of its bytes, built either directly or from a
 * site customisation settings row. Null bytes give null Content.
 */
using System;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Models
{
    public class Logo
    {
        public Logo()
        { }

        public Logo(string mime, byte[] content)
        {
            MimeType = mime;
            Content = content != null ? Convert.ToBase64String(content) : null;
        }

        public Logo(tblSiteCustomisationSetting settings)
            : this(settings.sLogoImageMimeType, settings.oLogoImage)
        { }

        public string MimeType { get; set; }

        public string Content { get; set; }
    }
}
