/*
 * Holds a site's id with its long and short names.
 */
namespace RENBEBEX.BOL.Domain
{
    public class Site
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
    }
}
