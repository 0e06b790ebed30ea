using RENBEBEX.PrinoNex.Interfaces.Services;
using System.Net;

namespace RENBEBEX.PrinoNex.Services
{
    public class StringTransportService : IStringTransportService
    {
        public string Encode(string unencodedText)
        {
            // HTML-encodes text, for example "<a>" becomes "&lt;a&gt;". Null input returns null.
            return WebUtility.HtmlEncode(unencodedText);
        }
    }
}
