/*
 * Holds a language's id, code and display name.
 */
namespace RENBEBEX.BOL.Domain.Translations
{
    public class Language
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
