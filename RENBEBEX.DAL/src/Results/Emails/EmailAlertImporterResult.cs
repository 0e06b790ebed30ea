/*
 * Pairs an email alert id with an auto import id.
 */
namespace RENBEBEX.DAL.Results.Emails;

public class EmailAlertImporterResult
{
    public int lEmailAlertId { get; set; }
    public int lAutoImportId { get; set; }
}
