/*
 * Pairs an identifier with a protocol name; both are read-only after construction.
 */
namespace RENBEBEX.BOL
{
    public class ProtocolType
    {
        public int Id { get; }

        public string ProtocolName { get; }

        public ProtocolType(int id, string name)
        {
            Id = id;
            ProtocolName = name;
        }
    }
}
