/*
 * Plain request model carrying a name, a description and a parent type, all strings.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations
{
    public class PolicyAreaRequest
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string ParentType { get; set; }
    }
}
