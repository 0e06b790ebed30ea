/*
 * Holds a site logo as raw image bytes together with its MIME type. ID is the key by naming
 * convention.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway.Entities.Options;

public class SiteCustomisationSetting
{
    public int ID { get; set; }

    /// <summary>
    /// Null when no logo is stored; the MIME type is needed to serve these bytes with the right
    /// content type.
    /// </summary>
    public byte[]? oLogoImage { get; set; }

    [StringLength(50)]
    public string? sLogoImageMimeType { get; set; }
}
