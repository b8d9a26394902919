// NSL server STAND-IN.
//
// This program is a plain stand-in for the NSL server, the server that drives phones and that the
// Nokia.Omsi library talks to. It drives no phone: its phones, models and account come from an
// XML data file named on its command line, and every answer is computed from the request and that
// file. It exists so the library can be run and tested without the real server, which is not
// rebuilt here.
//
//   mono NslServer.exe --port 8090 --data phones.xml
//
// It listens on http://localhost:PORT/ (and http://127.0.0.1:PORT/) and answers:
//   /nsl/      the Loader protocol (GET load?namespace=..., unload, references; small XML replies);
//   /module    the module's 21 SOAP requests; each is answered at once with its empty response,
//              then the callbacks (progressReport ..., xxxResult or actionFailed) are posted to the
//              client web service URL given in ping or login.
// The other namespaces' endpoints (/extended, /datapackagemanagement, /downloadmanager) are handed
// out by the Loader protocol but answer every request with a SOAP fault.
//
// stdout carries the startup line and the RECEIVED lines of setSettings and setGenericUserData;
// stderr carries the request/callback log.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Nokia.Omsi.Stubs.NslServer
{
    /// <summary>
    /// The stand-in's entry point: command line, HTTP listener and the Loader protocol.
    /// </summary>
    internal static class Program
    {
        #region Constants
        /// <summary>
        /// Path of the Loader protocol.
        /// </summary>
        private const string LoaderPath = "/nsl/";

        /// <summary>
        /// Path of the module's SOAP endpoint.
        /// </summary>
        private const string ModulePath = "/module";
        #endregion

        #region Member Variables
        /// <summary>
        /// Serializes log and RECEIVED lines.
        /// </summary>
        private static readonly object OutputLock = new object();

        /// <summary>
        /// Guards the reference count.
        /// </summary>
        private static readonly object ReferencesLock = new object();

        /// <summary>
        /// The Loader protocol's reference count: +1 per load, -1 per unload, never below 0.
        /// </summary>
        private static int references;

        /// <summary>
        /// The data file's contents.
        /// </summary>
        private static NslData data;

        /// <summary>
        /// The module's SOAP service.
        /// </summary>
        private static ModuleService module;

        /// <summary>
        /// The namespaces the Loader protocol knows, with their endpoint paths.
        /// </summary>
        private static readonly Dictionary<string, string> NamespacePaths = new Dictionary<string, string>(StringComparer.Ordinal)
        {
            { "omsi.module.2.2", "/module" },
            { "omsi.extended.1.0", "/extended" },
            { "omsi.datapackagemanagement.1.0", "/datapackagemanagement" },
            { "omsi.downloadmanager.1.0", "/downloadmanager" }
        };
        #endregion

        #region Entry Point
        /// <summary>
        /// Runs the stand-in until the process is stopped.
        /// </summary>
        /// <param name="args">--port N --data FILE.</param>
        /// <returns>Exit code: 2 for a bad command line or data file, 1 if the port cannot be
        /// used.</returns>
        private static int Main(string[] args)
        {
            int port = 8090;
            string dataFile = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                {
                    port = int.Parse(args[++i], CultureInfo.InvariantCulture);
                }
                else if (args[i] == "--data" && i + 1 < args.Length)
                {
                    dataFile = args[++i];
                }
                else
                {
                    dataFile = null;
                    break;
                }
            }

            if (dataFile == null)
            {
                Console.Error.WriteLine("usage: mono NslServer.exe [--port 8090] --data phones.xml");
                return 2;
            }

            try
            {
                data = NslData.Load(dataFile);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Cannot read data file {0}: {1}", dataFile, e.Message);
                return 2;
            }

            module = new ModuleService(data);

            HttpListener listener = new HttpListener();
            // Both names of the loopback address, so a client configured with either is served.
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try
            {
                listener.Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Cannot listen on port {0}: {1}", port, e.Message);
                return 1;
            }

            lock (OutputLock)
            {
                Console.WriteLine(
                    "NSL server stand-in listening on http://localhost:{0}/ (loader {1}, module {2}, callback port {3}), {4} phones, {5} models.",
                    port,
                    LoaderPath,
                    ModulePath,
                    data.ModuleCallbackPort,
                    data.Phones.Count,
                    new List<ModelData>(data.Models).Count);
                Console.Out.Flush();
            }

            while (true)
            {
                HttpListenerContext context = listener.GetContext();

                // Each request gets its own thread: the client may call back into the stand-in
                // (userInteractionResult) while another request's thread waits on a callback.
                Thread thread = new Thread(() => Dispatch(context, port));
                thread.IsBackground = true;
                thread.Start();
            }
        }
        #endregion

        #region Output
        /// <summary>
        /// Writes a log line to stderr.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        internal static void Log(string format, params object[] args)
        {
            lock (OutputLock)
            {
                Console.Error.WriteLine(
                    DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + string.Format(CultureInfo.InvariantCulture, format, args));
            }
        }

        /// <summary>
        /// Writes a RECEIVED line to stdout.
        /// </summary>
        /// <param name="line">The line.</param>
        internal static void Received(string line)
        {
            lock (OutputLock)
            {
                Console.WriteLine("RECEIVED " + line);
                Console.Out.Flush();
            }
        }
        #endregion

        #region Dispatch
        /// <summary>
        /// Handles one HTTP request.
        /// </summary>
        /// <param name="context">The request's context.</param>
        /// <param name="port">The listening port.</param>
        private static void Dispatch(HttpListenerContext context, int port)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (path.StartsWith(LoaderPath, StringComparison.Ordinal))
                {
                    HandleLoader(context, path.Substring(LoaderPath.Length), port);
                }
                else if (path == ModulePath)
                {
                    module.Handle(context);
                }
                else if (NamespacePaths.ContainsValue(path))
                {
                    Log("-> {0} {1}: not provided by the stand-in", context.Request.HttpMethod, path);
                    Reply(context, 500, "text/xml", Soap.Fault("Server", "The NSL server stand-in does not provide " + path + "."));
                }
                else
                {
                    Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found: " + path));
                }
            }
            catch (Exception e)
            {
                Log("!! request failed: {0}", e);
                try
                {
                    context.Response.Abort();
                }
                catch (Exception)
                {
                    // The connection is already gone; nothing is left to tell the client.
                }
            }
        }

        /// <summary>
        /// Sends a complete response.
        /// </summary>
        /// <param name="context">The request's context.</param>
        /// <param name="status">The HTTP status.</param>
        /// <param name="contentType">The media type; UTF-8 is added.</param>
        /// <param name="body">The body.</param>
        internal static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
            response.Close();
        }
        #endregion

        #region Loader Protocol
        /// <summary>
        /// Answers the Loader protocol: load?namespace=..., unload, references.
        /// </summary>
        /// <param name="context">The request's context.</param>
        /// <param name="command">The path after /nsl/.</param>
        /// <param name="port">The listening port, for the endpoints.</param>
        private static void HandleLoader(HttpListenerContext context, string command, int port)
        {
            XmlDocument reply = new XmlDocument();
            XmlElement root = reply.CreateElement("nsl");
            reply.AppendChild(root);
            int status = 200;

            lock (ReferencesLock)
            {
                switch (command)
                {
                    case "load":
                        string[] names = context.Request.QueryString.GetValues("namespace") ?? new string[0];
                        string unknown = names.Length == 0 ? "(none)" : Array.Find(names, n => !NamespacePaths.ContainsKey(n));
                        if (unknown != null)
                        {
                            status = 404;
                            root.SetAttribute("error", "unknown namespace " + unknown);
                            break;
                        }

                        references++;
                        foreach (string name in names)
                        {
                            XmlElement item = reply.CreateElement("namespace");
                            item.SetAttribute("name", name);
                            item.SetAttribute("endpoint", "http://localhost:" + port + NamespacePaths[name]);
                            int listeningPort = name == "omsi.module.2.2" ? data.ModuleCallbackPort
                                : name == "omsi.extended.1.0" ? data.ExtendedCallbackPort : 0;
                            item.SetAttribute("listeningPort", listeningPort.ToString(CultureInfo.InvariantCulture));
                            root.AppendChild(item);
                        }

                        break;

                    case "unload":
                        references = Math.Max(0, references - 1);
                        break;

                    case "references":
                        break;

                    default:
                        status = 404;
                        root.SetAttribute("error", "unknown request " + command);
                        break;
                }

                if (status == 200)
                {
                    root.SetAttribute("references", references.ToString(CultureInfo.InvariantCulture));
                }
            }

            Log("-> loader {0}{1}: {2} {3}", command, context.Request.Url.Query, status, reply.OuterXml);
            Reply(context, status, "text/xml", NslData.ToBytes(reply));
        }
        #endregion
    }
}
