/*
 * Gives the export folder path as the web root joined with ExcelFiles, the same folder
 * SystemCheckExcelDirectory probes. The path is rebuilt on each read, and nothing here checks that
 * it exists.
 */
using RENBEBEX.BOL.Interfaces.Services.Exports;
using Microsoft.AspNetCore.Hosting;
using System.IO;

namespace RENBEBEX.PrinoNex.Services.Exporting
{
    public class WebExcelDirectoryService : IWebExcelDirectoryService
    {
        private readonly IWebHostEnvironment _webHostEnvironment;

        public WebExcelDirectoryService(IWebHostEnvironment webHostEnvironment)
        {
            _webHostEnvironment = webHostEnvironment;
        }

        public string FilePath
        {
            get
            {
                return Path.Combine(_webHostEnvironment.WebRootPath, "ExcelFiles");
            }
        }
    }
}
