/*
 * Database entry whose NameTrimmed gives a display name capped at 40 characters.
 */
namespace RENBEBEX.BOL.Domain.Databases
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
                // Name must not be null. A 50-character name keeps its first 37 characters plus
                // "...", which makes exactly 40.
                return Name.Length <= _maxDisplayNameChars ? Name : Name.Substring(0, _maxDisplayNameChars - 3) + "...";
            }
        }

        public string Server { get; set; }

        public string DatabaseName { get; set; }
    }
}
