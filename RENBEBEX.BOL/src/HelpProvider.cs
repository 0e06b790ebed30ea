/*
 * Finds help entries for a page route: each help-link row whose source is a prefix of the route
 * becomes a message and a target link.
 */
using RENBEBEX.DAL.Gateway;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL
{
    public class HelpProvider 
    {
        public int ID { get; set; }
        public string Link { get; set; }
        public string HelpMessage { get; set; }

        public static IEnumerable<HelpProvider> GetHelp(string route)
        {
            var context = new EFGatewayContextBuilder().Build("");
            // The query is returned unevaluated, so rows are read only when the caller enumerates
            // it. For example, route "/a/b" matches sources "/a" and "/a/b".
            return context.tblHelpLinks
                .Where(link => route.StartsWith(link.sSource))
                .Select(link => new HelpProvider
                {
                    HelpMessage = link.sMessage,
                    Link = link.sTarget
                });
        }
    }
}
