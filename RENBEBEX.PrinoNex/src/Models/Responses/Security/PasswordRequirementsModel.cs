/*
 * Pairs a password rule string with the text for that rule, both nullable.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    public class PasswordRequirementsModel
    {
        public string? Rule { get; set; }

        public string? Text { get; set; }
    }
}
