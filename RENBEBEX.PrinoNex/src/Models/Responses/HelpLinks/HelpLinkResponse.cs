/*
 * Holds a help link's ID, its link text and a help message, all settable.
 */
using Microsoft.Extensions.Primitives;

namespace RENBEBEX.PrinoNex.Models.Responses.HelpLinks
{
    public class HelpLinkResponse
    {
        public int ID { get; set; }

        public string Link { get; set; }

        public string HelpMessage { get; set; }
    }
}
