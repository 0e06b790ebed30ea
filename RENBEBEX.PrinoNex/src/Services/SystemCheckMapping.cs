using System;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.PrinoNex.Interfaces.Services;

namespace RENBEBEX.PrinoNex.Services
{
    public class SystemCheckMapping : ISystemCheckMapping
    {
        public CheckState CheckStatus()
        {
            var result = new CheckState();

            try
            {
                // The SOAP client is disposed when the block exits, including on exceptions.
                using (var mapping = new RENBEBEXMappingSoapClient())
                {
                    var url = mapping.CreateKML("service test", "allow");

                    // A null URL would throw here and end in the catch as Red.
                    if (url.StartsWith("http://") && url.EndsWith(".kml"))
                    {
                        result.Status = StatusColour.Green;
                    }
                    else
                    {
                        result.Details = "Unable to contact http://kml.mapping.example. This is usually because a firewall or proxy server is blocking access. Please contact your network administrator for assistance.";
                        result.Status = StatusColour.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Details = "Unable to contact http://kml.mapping.example. This is usually because a firewall or proxy server is blocking access. Please contact your network administrator for assistance." + ex.Message;
                result.Status = StatusColour.Red;
            }

            return result;
        }
    }
}
