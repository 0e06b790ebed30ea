/*
 * Pairs a long identifier with a name; both are freely settable.
 */
namespace RENBEBEX.BOL.ClientData
{
    public class IDAndName
    {
        public long ID { get; set; }
        public string Name { get; set; }
    }
}
