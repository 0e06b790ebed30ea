/*
 * Holds an id, a link string and its description.
 */
namespace RENBEBEX.BOL.Domain.HelpLinks
{
    public class HelpLink
    {
        public int Id { get; set; }
        public string Link { get; set; }
        public string Description { get; set; }
    }
}
