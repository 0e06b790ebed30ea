// Stand-in for IIS / xsp4 (see Program.cs): one HttpListener request seen as System.Web's worker request.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace WebFormsHost
{
    public class ListenerWorkerRequest : SimpleWorkerRequest
    {
        private readonly HttpListenerContext _context;
        private readonly byte[] _body;

        public ListenerWorkerRequest(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            _context = context;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                _body = buffer.ToArray();
            }
        }

        private HttpListenerRequest Request => _context.Request;
        private HttpListenerResponse Response => _context.Response;

        public override string GetHttpVerbName() => Request.HttpMethod;
        public override string GetRawUrl() => Request.RawUrl;
        public override string GetUriPath() => Request.Url.AbsolutePath;
        public override string GetHttpVersion() => "HTTP/" + Request.ProtocolVersion;
        public override string GetRemoteAddress() => Request.RemoteEndPoint.Address.ToString();
        public override int GetRemotePort() => Request.RemoteEndPoint.Port;
        public override string GetLocalAddress() => Request.LocalEndPoint.Address.ToString();
        public override int GetLocalPort() => Request.LocalEndPoint.Port;
        public override string GetServerName() => Request.Url.Host;
        public override string GetKnownRequestHeader(int index) => Request.Headers[GetKnownRequestHeaderName(index)];
        public override string GetUnknownRequestHeader(string name) => Request.Headers[name];

        public override string[][] GetUnknownRequestHeaders() =>
            Request.Headers.AllKeys.Where(k => GetKnownRequestHeaderIndex(k) < 0).Select(k => new[] { k, Request.Headers[k] }).ToArray();

        public override byte[] GetPreloadedEntityBody() => _body;
        /// <summary>
        /// The whole body is read in the constructor, before HttpRuntime sees it; IIS can hand a
        /// body over in parts.
        /// </summary>
        public override bool IsEntireEntityBodyIsPreloaded() => true;

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Response.StatusCode = statusCode;
            Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value) => SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);

        public override void SendUnknownResponseHeader(string name, string value)
        {
            switch (name)
            {
                case "Content-Type": Response.ContentType = value; break;
                case "Content-Length": Response.ContentLength64 = long.Parse(value); break;
                case "Location": Response.RedirectLocation = value; break;
                case "Server": case "Transfer-Encoding": case "Connection": case "Keep-Alive": break;
                default: Response.AppendHeader(name, value); break;
            }
        }

        public override void SendResponseFromMemory(byte[] data, int length) => Response.OutputStream.Write(data, 0, length);

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
            {
                file.Seek(offset, SeekOrigin.Begin);
                byte[] data = new byte[length < 0 ? file.Length - offset : length];
                int read = file.Read(data, 0, data.Length);
                SendResponseFromMemory(data, read);
            }
        }

        public override void FlushResponse(bool finalFlush) => Response.OutputStream.Flush();

        public override void EndOfRequest() => Response.Close();
    }
}
