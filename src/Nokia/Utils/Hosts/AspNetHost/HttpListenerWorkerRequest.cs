using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace Nokia.Utils.Hosts.AspNetHost
{
    /// <summary>
    /// Hands one <see cref="HttpListenerContext"/> to the ASP.NET runtime of this application
    /// domain: the request is read from the listener's request and the runtime's answer is
    /// written to the listener's response.
    /// </summary>
    internal class HttpListenerWorkerRequest : SimpleWorkerRequest
    {
        #region Member variables
        /// <summary>
        /// The listener's context of the request.
        /// </summary>
        private readonly HttpListenerContext context;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="context">The listener's context of the request.</param>
        /// <param name="virtualDir">The application's virtual directory.</param>
        /// <param name="physicalDir">The application's physical directory.</param>
        internal HttpListenerWorkerRequest(HttpListenerContext context, string virtualDir, string physicalDir)
            : base(GetPage(context, virtualDir), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.context = context;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Gets the page path relative to the application's virtual directory.
        /// </summary>
        private static string GetPage(HttpListenerContext context, string virtualDir)
        {
            string path = context.Request.Url.AbsolutePath;
            if (path.StartsWith(virtualDir, StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(virtualDir.Length);
            }

            return path.TrimStart('/');
        }
        #endregion

        #region Request
        /// <summary>
        /// Gets the HTTP verb of the request.
        /// </summary>
        public override string GetHttpVerbName()
        {
            return this.context.Request.HttpMethod;
        }

        /// <summary>
        /// Gets a known request header by its index.
        /// </summary>
        public override string GetKnownRequestHeader(int index)
        {
            return this.context.Request.Headers[GetKnownRequestHeaderName(index)];
        }

        /// <summary>
        /// Gets a request header by its name.
        /// </summary>
        public override string GetUnknownRequestHeader(string name)
        {
            return this.context.Request.Headers[name];
        }

        /// <summary>
        /// Gets the request headers that have no known index, as name and value pairs.
        /// </summary>
        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> headers = new List<string[]>();
            foreach (string name in this.context.Request.Headers.AllKeys)
            {
                if (GetKnownRequestHeaderIndex(name) < 0)
                {
                    headers.Add(new string[] { name, this.context.Request.Headers[name] });
                }
            }

            return headers.ToArray();
        }

        /// <summary>
        /// Reads the request's body.
        /// </summary>
        public override int ReadEntityBody(byte[] buffer, int size)
        {
            return this.context.Request.InputStream.Read(buffer, 0, size);
        }
        #endregion

        #region Response
        /// <summary>
        /// Sets the response's status.
        /// </summary>
        public override void SendStatus(int statusCode, string statusDescription)
        {
            this.context.Response.StatusCode = statusCode;
            this.context.Response.StatusDescription = statusDescription;
        }

        /// <summary>
        /// Sets a known response header; the listener takes its own headers as properties.
        /// </summary>
        public override void SendKnownResponseHeader(int index, string value)
        {
            switch (index)
            {
                case HeaderContentLength:
                    this.context.Response.ContentLength64 = long.Parse(value);
                    break;
                case HeaderContentType:
                    this.context.Response.ContentType = value;
                    break;
                case HeaderTransferEncoding:
                case HeaderConnection:
                case HeaderKeepAlive:
                case HeaderDate:
                case HeaderServer:
                    break;
                default:
                    this.context.Response.AppendHeader(GetKnownResponseHeaderName(index), value);
                    break;
            }
        }

        /// <summary>
        /// Sets a response header by its name.
        /// </summary>
        public override void SendUnknownResponseHeader(string name, string value)
        {
            this.context.Response.AppendHeader(name, value);
        }

        /// <summary>
        /// Writes part of the response's body.
        /// </summary>
        public override void SendResponseFromMemory(byte[] data, int length)
        {
            this.context.Response.OutputStream.Write(data, 0, length);
        }

        /// <summary>
        /// Flushes the response's body.
        /// </summary>
        public override void FlushResponse(bool finalFlush)
        {
            this.context.Response.OutputStream.Flush();
        }

        /// <summary>
        /// Ends the request: closes the response.
        /// </summary>
        public override void EndOfRequest()
        {
            this.context.Response.OutputStream.Close();
            this.context.Response.Close();
        }
        #endregion
    }
}
