using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Models
{
    public class PushStreamResult : ActionResult
    {
        public string ContentType { get; private set; }
        public Stream Stream { get; private set; }

        public PushStreamResult(Stream stream, string contentType)
        {
            Stream = stream;
            ContentType = contentType;
        }

        public override async Task ExecuteResultAsync(ActionContext context)
        {
            var response = context.HttpContext.Response;
            response.ContentType = ContentType;
            try
            {
                await Stream.CopyToAsync(response.Body).ConfigureAwait(false);
            }
            finally
            {
                Stream.Dispose();
            }
        }
    }
}
