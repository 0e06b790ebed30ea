/*
 * Pairs an identifier with an encryption name; both are fixed once constructed.
 */
namespace RENBEBEX.BOL
{
    public class EncryptionType
    {
        public int Id { get; }

        public string EncryptionName { get; }

        public EncryptionType(int id, string name)
        {
            Id = id;
            EncryptionName = name;
        }
    }
}
