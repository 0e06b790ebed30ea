/*
 * A plain record of a policy: its id, name and description.
 */
namespace RENBEBEX.BOL.Domain.Obligations
{
    public class Policy
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
