/*
 * Describes a database entry by id, name, server and database name, and offers a display name
 * capped at 40 characters.
 */
namespace RENBEBEX.BOL.Domain
{
    public class Database
    {
        private const int _maxDisplayNameChars = 40;

        public int Id { get; set; }

        public string Name { get; set; }

        public string NameTrimmed
        {
            get
            {
                // Name must be non-null here. A name over 40 characters keeps its first 37 and
                // gains "...", so a 50-character name becomes exactly 40 characters.
                if (Name.Length <= _maxDisplayNameChars)
                    return Name;
                return Name.Substring(0, _maxDisplayNameChars - 3) + "...";
            }
        }

        public string Server { get; set; }

        public string DatabaseName { get; set; }
    }
}
