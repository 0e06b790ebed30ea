/*
 * Carries a name plus an obligation id; Name starts empty, never null.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations
{
    public class ObligationValidateNameRequest
    {
        public string Name { get; set; } = string.Empty;

        public int ObligationId { get; set; }
    }
}
