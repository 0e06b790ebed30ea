/*
 * Pairs an email alert id with a name that is null until set.
 */
namespace RENBEBEX.DAL.Results.Emails;

public class EmailAlertListResult
{
    public int lEmailAlertId { get; set; }
    public string sAlertName { get; set; }
}
