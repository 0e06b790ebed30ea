/*
 * Plain request model holding only a name and a description string.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations
{
    public class PolicyRequest
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
