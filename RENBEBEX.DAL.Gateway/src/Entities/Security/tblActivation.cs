/*
 * Row shape for an activation record: an integer ID, a date, and four strings that the Required
 * attributes mark as mandatory.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway.Entities.Security;

public class tblActivation {
    public int ID { get; set; }
    public DateTime dtDate { get; set; }

    /// <summary>
    /// null! only silences nullable warnings, so a new instance still holds null here until it is
    /// set.
    /// </summary>
    [Required]
    public string sCompanyCode { get; set; } = null!;

    [Required]
    public string sLicenceKey { get; set; } = null!;

    [Required]
    public string sUser { get; set; } = null!;

    [Required]
    public string sMachineName { get; set; } = null!;
}
