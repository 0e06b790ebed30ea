/*
 * Pairs a help link with its message under an integer id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Help
{
    public class HelpLinkResponse
    {
        public int ID { get; set; }

        public string Link { get; set; }

        public string HelpMessage { get; set; }
    }
}
