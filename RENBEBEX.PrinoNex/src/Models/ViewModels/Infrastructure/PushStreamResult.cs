using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure
{
    /// <summary>
    /// Represents an action result that does not do a typical MVC view.  This action result is appropriate to use
    /// to send streaming files to a browser.
    /// </summary>
    public class PushStreamResult : ActionResult
    {
        /// <summary>
        /// Gets the content type of the file being streamed
        /// </summary>
        public string ContentType { get; private set; }

        /// <summary>
        /// Gets the stream to send to the browser
        /// </summary>
        public Stream Stream { get; private set; }

        /// <summary>
        /// Neither argument is checked here; a null stream fails only when the result executes,
        /// inside CopyToAsync.
        /// </summary>
        public PushStreamResult(Stream stream, string contentType)
        {
            this.Stream = stream;
            this.ContentType = contentType;
        }

        /// <summary>
        /// The content type is set before the body is written, because headers must be sent before
        /// the first body bytes reach the client.
        /// </summary>
        public override async Task ExecuteResultAsync(ActionContext context)
        {
            var response = context.HttpContext.Response;

            response.ContentType = this.ContentType;

            // Copies from the stream's current position to its end; a stream already read to the
            // end sends an empty body. The stream is disposed once it has been copied.
            using (this.Stream)
            {
                await this.Stream.CopyToAsync(response.Body).ConfigureAwait(false);
            }
        }
    }
}
