/*
 * Carries a name and an obligation group id; Name starts empty rather than null.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations
{
    public class ObligationGroupValidateNameRequest
    {
        public string Name { get; set; } = string.Empty;

        public int ObligationGroupId { get; set; }
    }
}
