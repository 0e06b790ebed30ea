/*
 * Runs a health check that writes an empty StatusTest.txt into App_Data/uploads and reports Green
 * or Red in a CheckState. The uploads folder is created first if it is missing. Any failure sets
 * Status to Red and puts a message in Details, in most cases followed by advice naming the server
 * software, the process identity and the application root path.
 */
using RENBEBEX.PrinoNex.Interfaces.Services;
using System;
using System.IO;
using System.Security.Principal;
using System.Web;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;

namespace RENBEBEX.PrinoNex.Services
{
    public class SystemCheckFileUpload : ISystemCheckFileUpload
    {
        private readonly HttpContextBase _httpContextBase;
        private readonly WindowsIdentity _identity;

        public SystemCheckFileUpload(HttpContextBase httpContextBase, WindowsIdentity identity)
        {
            _httpContextBase = httpContextBase;
            _identity = identity;
        }

        public CheckState CheckStatus()
        {
            var result = new CheckState();

            try
            {
                // Check the uploads folder or create it for rigor
                string folder = _httpContextBase.Server.MapPath(@"~/App_Data/uploads");
                // A folder that cannot be created ends the check at once with Red, without the
                // permission advice.
                if (!Directory.Exists(folder))
                {
                    try
                    {
                        Directory.CreateDirectory(folder);
                    }
                    catch (Exception ex)
                    {
                        result.Details = "An Unexpected error occured creating the uploads folder" + ex.Message;
                        result.Status = StatusColour.Red;
                        return result;
                    }
                }

                // Proceed to file upload check

                string sFilePath = _httpContextBase.Server.MapPath(@"~/App_Data/uploads/StatusTest.txt");
                // Writing an empty file proves write access; an existing StatusTest.txt is
                // overwritten, and a refused write throws into the outer catch.
                File.WriteAllText(sFilePath, ""); 

                if (File.Exists(sFilePath))
                {
                    result.Status = StatusColour.Green;
                }
                else
                {
                    result.Details = "This application has insufficient permissions to save the file " + sFilePath + SystemPermissionMessage();
                    result.Status = StatusColour.Red;
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers MapPath and the file write, and joins the exception
                // message with the permission advice.
                result.Details = ex.Message + " - " + SystemPermissionMessage();
                result.Status = StatusColour.Red;
            }

            return result;
        }

        private string SystemPermissionMessage()
        {
            // For example, a SERVER_SOFTWARE value of Microsoft-IIS/10.0 becomes Microsoft-IIS
            // version 10.0.
            var type = (_httpContextBase.Request.ServerVariables["SERVER_SOFTWARE"]).Replace("/", " version ");
            var sMessage = "This site is currently hosted by " + type + ". Normally, adding " + _identity.Name + " to the root application folder " + _httpContextBase.Server.MapPath("~") + " and granting Modify or Write permissions will resolve this issue. This can be done via the IIS interface or directly on the folder via Properties - Security tab.";
            return sMessage;
        }
    }
}
