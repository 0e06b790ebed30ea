/*
 * Records one licence activation: when, by which user and machine, and under which licence key.
 */
namespace RENBEBEX.BOL.Domain.Security;

public class LicenceActivation
{
    public int Id { get; set; }
    public DateTime ActivatedOn { get; set; }
    public string Username { get; set; }
    public string MachineName { get; set; }
    public LicenceKey LicenceKey { get; set; }
}
