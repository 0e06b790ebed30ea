/*
 * Carries one value: the integer id of a saved email.
 */
namespace RENBEBEX.DAL.Gateway.Results.Emails;

public class EmailSaveResult {
    public int EmailId { get; set; }
}
