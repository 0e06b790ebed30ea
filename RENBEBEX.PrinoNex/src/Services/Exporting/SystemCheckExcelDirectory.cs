/*
 * Health-checks the export folder under the web root. It reports red if the folder is missing.
 * Otherwise it writes and deletes an empty probe file and reports green when that works. Any
 * exception, such as a denied write, is caught and reported red with its message. Red results
 * after a failed write carry a permissions hint built from the server software, the process
 * identity name and the web root path.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.Options;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using System;
using System.IO;
using System.Security.Principal;

namespace RENBEBEX.PrinoNex.Services.Exporting
{
    public class SystemCheckExcelDirectory : ISystemCheckExcelDirectory
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly WindowsIdentity _identity;
        private readonly IWebHostEnvironment _webHostEnvironment;
        private readonly string _webRootPath;

        public SystemCheckExcelDirectory(
            IHttpContextAccessor httpContextAccessor,
            WindowsIdentity identity,
            IWebHostEnvironment webHostEnvironment)
        {
            _httpContextAccessor = httpContextAccessor;
            _identity = identity;
            _webHostEnvironment = webHostEnvironment;
            _webRootPath = _webHostEnvironment.WebRootPath;
        }

        public CheckState CheckStatus()
        {
            // Each path below sets Status itself, and Details stays unset on success.
            var check = new CheckState();

            try
            {
                var path = Path.Combine(_webRootPath, "ExcelFiles");

                if (!Directory.Exists(path))
                {
                    check.Details = "excel files folder is missing";
                    check.Status = StatusColour.Red;

                    return check;
                }
                else
                {
                    var fileLocation = Path.Combine(_webRootPath, @"ExcelFiles/StatusTest.txt");
                    // Writing an empty file tests whether the process can create files here. A
                    // permission failure throws and ends up in the catch block below.
                    File.WriteAllText(fileLocation, "");

                    if (File.Exists(fileLocation))
                    {
                        // The probe file is removed at once, so a green check leaves no file
                        // behind.
                        File.Delete(fileLocation);
                        check.Status = StatusColour.Green;
                    }
                    else
                    {
                        check.Details = "This application has insufficient permissions to create excel files " + fileLocation + SystemPermissionMessage();
                        check.Status = StatusColour.Red;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception message is kept first, so the specific failure stays visible
                // before the generic permissions hint.
                check.Details = e.Message + " - " + SystemPermissionMessage();
                check.Status = StatusColour.Red;
            }

            return check;
        }

        private string SystemPermissionMessage()
        {
            var root = Path.Combine(_webRootPath, "~");
            // HttpContext can be null outside a request, which leaves serverName null and a blank
            // in the message. A value like "Server/2.0" becomes "Server version 2.0".
            var serverName = _httpContextAccessor.HttpContext?.GetServerVariable("SERVER_SOFTWARE")?.Replace("/", " version ");
            return "This site is currently hosted by " + serverName + ". Normally, adding " + _identity.Name + " to the root application folder " + root +
                " and granting Modify or Write permissions will resolve this issue. This can be done via the IIS interface or directly on the folder via Properties - Security tab.";
        }
    }
}
