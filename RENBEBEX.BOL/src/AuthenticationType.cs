/*
 * Pairs a numeric identifier with a type name; both properties stay settable after construction.
 */
namespace RENBEBEX.BOL
{
    public class AuthenticationType
    {
        public int Id { get; set; }

        public string TypeName { get; set; }

        public AuthenticationType(int id, string name)
        {
            Id = id;
            TypeName = name;
        }
    }
}
