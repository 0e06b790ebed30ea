/*
 * Holds a policy's id, name and description with no logic.
 */
namespace RENBEBEX.BOL.Domain.Obligation
{
    public class Policy
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
