/*
 * Plain response model with an integer id, a name and a description.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations
{
    public class BusinessAreaResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
