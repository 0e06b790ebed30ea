/*
 * Single-column result that returns the id of a saved email.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.Emails
{
    public class EmailSaveResult
    {
        public int EmailId { get; set; }
    }
}
