/*
 * Reports whether the application can write its Web.config by loading the file and saving it
 * straight back. Success marks the check Good. Any exception marks it Bad, with the exception
 * message followed by guidance that names the server software, the injected Windows identity and
 * the application root folder to grant write access on.
 */
using System;
using System.Security.Principal;
using System.Web;
using System.Xml;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.PrinoNex.Interfaces.Services;

namespace RENBEBEX.PrinoNex.Services
{
    public class SystemCheckWebConfig : ISystemCheckWebConfig
    {
        private readonly HttpContextBase _httpContext;
        private readonly WindowsIdentity _identity;

        public SystemCheckWebConfig(HttpContextBase httpContext, WindowsIdentity identity)
        {
            _httpContext = httpContext;
            _identity = identity;
        }

        public CheckState CheckStatus()
        {
            var result = new CheckState();

            try
            {
                var filename = _httpContext.Server.MapPath("~/Web.Config");

                var myDoc = new XmlDocument();
                myDoc.Load(filename);
                // Saving the unchanged document is what tests write permission, since the load
                // alone would only prove read access.
                myDoc.Save(filename);

                result.Status = StatusColour.Good;
            }
            catch (Exception e)
            {
                // The guidance is appended directly after the exception message, with no
                // separator.
                result.Details = e.Message + SystemPermissionMessage();
                result.Status = StatusColour.Bad;
            }

            return result;
        }

        private string SystemPermissionMessage()
        {
            // Turns a value such as "Server/1.0" into "Server version 1.0".
            var serverSoftware = _httpContext.Request.ServerVariables["SERVER_SOFTWARE"].Replace("/", " version ");
            var serverRootPath = _httpContext.Server.MapPath("~");

            var message = "This site is currently hosted by " + serverSoftware + ". Normally, adding " + _identity.Name +
                          " to the root application folder " + serverRootPath +
                          " and granting Modify or Write permissions will resolve this issue. This can be done via the IIS interface or directly on the folder via Properties - Security tab.";

            return message;
        }
    }
}
