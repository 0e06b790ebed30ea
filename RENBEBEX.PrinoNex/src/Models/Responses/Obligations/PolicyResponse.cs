/*
 * Response model with an id, a name and a description; it has the same shape as
 * BusinessAreaResponse.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations
{
    public class PolicyResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
