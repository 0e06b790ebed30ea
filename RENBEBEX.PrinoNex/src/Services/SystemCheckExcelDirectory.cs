/*
 * Reports whether the web application can write files into the ExcelFiles folder under the web
 * root, returning a CheckState with a status colour and details. CheckStatus probes by creating
 * and then deleting a test file. Permission failures and exceptions yield Red with a message that
 * includes hosting advice. SystemPermissionMessage builds that advice from the server software
 * variable and the injected Windows identity.
 */
using System;
using System.IO;
using System.Security.Principal;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.PrinoNex.Interfaces.Services;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Services
{
    public class SystemCheckExcelDirectory : ISystemCheckExcelDirectory
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly WindowsIdentity _identity;
        private readonly IWebHostEnvironment _webHostEnvironment;
        private readonly string webRootPath;

        public SystemCheckExcelDirectory(IHttpContextAccessor httpContextAccessor, WindowsIdentity identity, IWebHostEnvironment webHostEnvironment)
        {
            _httpContextAccessor = httpContextAccessor;
            _identity = identity;
            _webHostEnvironment = webHostEnvironment;
            // The web root path is read once, at construction, and reused for every check.
            webRootPath = _webHostEnvironment.WebRootPath;
        }

        public CheckState CheckStatus()
        {
            var result = new CheckState();
            try
            {
                var excelFilesPath = Path.Combine(webRootPath, "ExcelFiles");
                // A missing folder is reported Red at once, without the permission advice, and no
                // file is written.
                if (!Directory.Exists(excelFilesPath))
                {
                    result.Details = "excel files folder is missing";
                    result.Status = (StatusColour.Red);
                    return result;
                }
                var excelFile = Path.Combine(webRootPath, "ExcelFiles/StatusTest.txt");
                // Writing an empty StatusTest.txt is the actual permission test. If it throws, the
                // catch below records the exception message. If it succeeds, the file is deleted
                // so the probe leaves nothing behind.
                File.WriteAllText(excelFile, "");
                if (File.Exists(excelFile))
                {
                    File.Delete(excelFile);
                    result.Status = (StatusColour.Green);
                }
                else
                {
                    result.Details = "This application has insufficient permissions to create excel files " + excelFile + SystemPermissionMessage();
                    result.Status = (StatusColour.Red);
                }
            }
            catch (Exception e)
            {
                result.Details = e.Message + " - " + SystemPermissionMessage();
                result.Status = (StatusColour.Red);
            }
            return result;
        }
        
        private string SystemPermissionMessage()
        {
            var appPath = Path.Combine(webRootPath, "~");
            // The slash in SERVER_SOFTWARE is replaced with words, e.g. Microsoft-IIS/10.0 becomes
            // Microsoft-IIS version 10.0. With no HttpContext or no such variable the value is
            // null, and the sentence shows nothing in that place.
            string serverSoftware = _httpContextAccessor.HttpContext?.GetServerVariable("SERVER_SOFTWARE")
                                        ?.Replace("/", " version ");
            return 
                $"This site is currently hosted by {serverSoftware}. Normally, adding {_identity.Name} to the root application folder {appPath} and granting Modify or Write permissions will resolve this issue. This can be done via the IIS interface or directly on the folder via Properties - Security tab.";
        }
    }
}
