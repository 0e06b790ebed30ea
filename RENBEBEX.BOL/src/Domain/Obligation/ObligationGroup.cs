/*
 * Holds a group's id and name, with UngroupedId fixing 0 as the id for the ungrouped case.
 */
namespace RENBEBEX.BOL.Domain.Obligation
{
    public class ObligationGroup
    {
        public const int UngroupedId = 0;

        public int Id { get; set; }
        public string Name { get;  set; }
    }
}
