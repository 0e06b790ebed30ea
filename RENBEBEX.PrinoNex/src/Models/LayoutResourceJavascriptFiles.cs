/*
 * Script URLs for the layout; the constructor starts an empty list so callers can add to it
 * without a null check.
 */
using System.Collections.Generic;


namespace RENBEBEX.PrinoNex.Models
{
    public class LayoutResourceJavascriptFiles
    {
        public List<string> sFileUrls { get; set; }

        public LayoutResourceJavascriptFiles()
        {
            sFileUrls = new List<string>();
        }
    }
}
