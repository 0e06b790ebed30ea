/*
 * Gives the Excel export folder as the web root joined with ExcelFiles, e.g. /app/wwwroot gives
 * /app/wwwroot/ExcelFiles; the path is rebuilt on each read and the folder is never created here.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using Microsoft.AspNetCore.Hosting;
using System.IO;

namespace RENBEBEX.PrinoNex.Services.Exports
{
    public class WebExcelDirectoryService : IWebExcelDirectoryService
    {
        private readonly IWebHostEnvironment _webHostEnvironment;

        public WebExcelDirectoryService(IWebHostEnvironment webHostEnvironment)
        {
            _webHostEnvironment = webHostEnvironment;
        }

        public string FilePath => System.IO.Path.Combine(_webHostEnvironment.WebRootPath, "ExcelFiles");
    }
}
