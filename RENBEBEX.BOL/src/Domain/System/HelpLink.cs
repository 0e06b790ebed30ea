/*
 * Holds a help link's id, its link text and a description.
 */
namespace RENBEBEX.BOL.Domain.System
{
    public class HelpLink
    {
        public int Id { get; set; }

        public string Link { get; set; }

        public string Description { get; set; }
    }
}
