/*
 * Holds a single name for an obligation type, starting as an empty string.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations
{
    public class ObligationTypeRequest
    {
        public string Name { get; set; } = string.Empty;
    }
}
