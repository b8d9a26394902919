#region using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Nokia.Omsi.Framework;

#endregion

namespace Nokia.Omsi.Internal.Utils
{
    /// <summary>
    /// Loads and unloads the NSL server namespaces that the framework uses, and hands out the
    /// endpoints and listening ports that the server reports for them.
    /// 
    /// The loader talks to the NSL server with plain HTTP GET requests relative to its location,
    /// each answered with a small XML document:
    /// <list type="bullet">
    /// <item><c>load?namespace=NS1&amp;namespace=NS2...</c> answers
    /// <c>&lt;nsl references="N"&gt;&lt;namespace name="NS1" endpoint="URL" listeningPort="P"/&gt;...&lt;/nsl&gt;</c>;
    /// the server counts one more reference. An unknown namespace is answered with HTTP 404 and
    /// <c>&lt;nsl error="unknown namespace X"/&gt;</c>.</item>
    /// <item><c>unload</c> answers <c>&lt;nsl references="N"/&gt;</c>; the server counts one
    /// reference less, never below 0.</item>
    /// <item><c>references</c> answers <c>&lt;nsl references="N"/&gt;</c>.</item>
    /// </list>
    /// The module namespace's listening port is the port on which the library's callback web
    /// service listens; the extended namespace may have one too; the others have none (0).
    /// </summary>
    internal sealed class Loader
    {
        #region Constants
        /// <summary>
        /// How long one request to the NSL server may take, in milliseconds.
        /// </summary>
        private const int RequestTimeoutMilliseconds = 30000;

        /// <summary>
        /// Name of the root element of every NSL server reply.
        /// </summary>
        private const string ReplyElementName = "nsl";
        #endregion

        #region Nested Types
        /// <summary>
        /// What the NSL server reported for one loaded namespace.
        /// </summary>
        private sealed class NslNamespace
        {
            /// <summary>
            /// Constructs this object.
            /// </summary>
            /// <param name="name">The namespace name.</param>
            /// <param name="endpoint">The endpoint URL of the namespace.</param>
            /// <param name="listeningPort">The listening port of the namespace, 0 if it has
            /// none.</param>
            internal NslNamespace(string name, string endpoint, int listeningPort)
            {
                this.Name = name;
                this.Endpoint = endpoint;
                this.ListeningPort = listeningPort;
            }

            /// <summary>
            /// The namespace name.
            /// </summary>
            internal string Name { get; private set; }

            /// <summary>
            /// The endpoint URL of the namespace.
            /// </summary>
            internal string Endpoint { get; private set; }

            /// <summary>
            /// The listening port of the namespace, 0 if it has none.
            /// </summary>
            internal int ListeningPort { get; private set; }

            /// <summary>
            /// Returns a string that represents the current object.
            /// </summary>
            /// <returns>A string that represents the current object.</returns>
            public override string ToString()
            {
                return string.Format(CultureInfo.InvariantCulture, "{0} = {1} (port {2})", this.Name, this.Endpoint, this.ListeningPort);
            }
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// The location of the NSL server.
        /// </summary>
        private readonly Location location;

        /// <summary>
        /// Name of the Omsi module namespace.
        /// </summary>
        private readonly string moduleNamespace;

        /// <summary>
        /// Name of the Omsi extension namespace.
        /// </summary>
        private readonly string extendedNamespace;

        /// <summary>
        /// Name of the data package management namespace.
        /// </summary>
        private readonly string dataPackageManagementNamespace;

        /// <summary>
        /// Name of the download manager namespace.
        /// </summary>
        private readonly string downloadManagerNamespace;

        /// <summary>
        /// This member holds the tracer.
        /// </summary>
        private readonly ThreadSafeTracer tracer;

        /// <summary>
        /// Guards the load state and the namespace information below.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// True between a successful load and a successful unload.
        /// </summary>
        private bool loaded;

        /// <summary>
        /// The namespaces that the last load reported, by name; null while not loaded.
        /// </summary>
        private Dictionary<string, NslNamespace> namespaces;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object. Nothing is sent to the NSL server until <see cref="LoadNsl"/>.
        /// </summary>
        /// <param name="location">The location of the NSL server.</param>
        /// <param name="moduleNamespace">Name of the Omsi module namespace.</param>
        /// <param name="extendedNamespace">Name of the Omsi extension namespace.</param>
        /// <param name="dataPackageManagementNamespace">Name of the data package management
        /// namespace.</param>
        /// <param name="downloadManagerNamespace">Name of the download manager namespace.</param>
        /// <param name="tracer">The tracer.</param>
        internal Loader(
            Location location,
            string moduleNamespace,
            string extendedNamespace,
            string dataPackageManagementNamespace,
            string downloadManagerNamespace,
            ThreadSafeTracer tracer)
        {
            if (tracer == null)
            {
                throw new ArgumentNullException("tracer");
            }

            this.tracer = tracer;

            try
            {
                if (location == null)
                {
                    throw new ArgumentNullException("location");
                }

                if (string.IsNullOrEmpty(moduleNamespace))
                {
                    throw new ArgumentNullException("moduleNamespace");
                }

                if (string.IsNullOrEmpty(extendedNamespace))
                {
                    throw new ArgumentNullException("extendedNamespace");
                }

                if (string.IsNullOrEmpty(dataPackageManagementNamespace))
                {
                    throw new ArgumentNullException("dataPackageManagementNamespace");
                }

                if (string.IsNullOrEmpty(downloadManagerNamespace))
                {
                    throw new ArgumentNullException("downloadManagerNamespace");
                }

                this.location = location;
                this.moduleNamespace = moduleNamespace;
                this.extendedNamespace = extendedNamespace;
                this.dataPackageManagementNamespace = dataPackageManagementNamespace;
                this.downloadManagerNamespace = downloadManagerNamespace;

                this.tracer.TraceVerbose("NSL loader created for {0}.", location);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }
        #endregion

        #region Load And Unload
        /// <summary>
        /// Loads the four namespaces from the NSL server and keeps the endpoints and listening
        /// ports that it reports. The server counts one more reference. Loading again while loaded
        /// does nothing.
        /// </summary>
        /// <param name="options">NSL server load options.</param>
        /// <exception cref="InvalidOperationException">The NSL server refused the load, for
        /// example because it does not know a namespace.</exception>
        /// <exception cref="InvalidDataException">The reply is not a valid load reply.</exception>
        /// <exception cref="WebException">The NSL server could not be reached.</exception>
        internal void LoadNsl(LoadOptions options)
        {
            try
            {
                lock (this.syncRoot)
                {
                    if (this.loaded)
                    {
                        // One loader holds one reference on the server; a second load would count
                        // a reference that no unload releases.
                        this.tracer.TraceVerbose("NSL already loaded from {0}; load ignored.", this.location);
                        return;
                    }

                    string[] names = this.GetNamespaceNames();
                    StringBuilder query = new StringBuilder("load");
                    for (int i = 0; i < names.Length; i++)
                    {
                        query.Append(i == 0 ? '?' : '&').Append("namespace=").Append(Uri.EscapeDataString(names[i]));
                    }

                    XmlElement reply = this.SendRequest(query.ToString());
                    int references = GetReferences(reply);

                    Dictionary<string, NslNamespace> result = new Dictionary<string, NslNamespace>(StringComparer.Ordinal);
                    foreach (XmlNode node in reply.ChildNodes)
                    {
                        XmlElement element = node as XmlElement;
                        if (element == null || element.LocalName != "namespace")
                        {
                            continue;
                        }

                        NslNamespace item = new NslNamespace(
                            element.GetAttribute("name"),
                            element.GetAttribute("endpoint"),
                            GetIntegerAttribute(element, "listeningPort", 0));
                        result[item.Name] = item;
                    }

                    // Every namespace asked for must come back with an endpoint; the getters hand
                    // the endpoints out without further checks.
                    foreach (string name in names)
                    {
                        NslNamespace item;
                        if (!result.TryGetValue(name, out item) || string.IsNullOrEmpty(item.Endpoint))
                        {
                            throw new InvalidDataException(string.Format(
                                CultureInfo.InvariantCulture,
                                "The NSL server at {0} did not report an endpoint for namespace '{1}'.",
                                this.location,
                                name));
                        }
                    }

                    this.namespaces = result;
                    this.loaded = true;

                    this.tracer.TraceInformation(
                        "NSL loaded from {0} (options {1}, references {2}): {3}.",
                        this.location,
                        options,
                        references,
                        string.Join("; ", this.DescribeNamespaces()));
                }
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Unloads the namespaces: the server counts one reference less, and the endpoints and
        /// ports are released. Does nothing when not loaded. If the server cannot be told, the
        /// loader stays loaded (the server still counts its reference).
        /// </summary>
        /// <param name="options">NSL server unload options.</param>
        /// <exception cref="InvalidOperationException">The NSL server refused the unload.</exception>
        /// <exception cref="InvalidDataException">The reply is not a valid unload reply.</exception>
        /// <exception cref="WebException">The NSL server could not be reached.</exception>
        internal void UnloadNsl(UnloadOptions options)
        {
            try
            {
                lock (this.syncRoot)
                {
                    if (!this.loaded)
                    {
                        this.tracer.TraceVerbose("NSL not loaded from {0}; unload ignored.", this.location);
                        return;
                    }

                    int references = GetReferences(this.SendRequest("unload"));

                    this.namespaces = null;
                    this.loaded = false;

                    this.tracer.TraceInformation(
                        "NSL unloaded from {0} (options {1}, references {2}).",
                        this.location,
                        options,
                        references);
                }
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Asks the NSL server how many users have it loaded.
        /// </summary>
        /// <returns>The NSL server's reference count.</returns>
        /// <exception cref="InvalidOperationException">The NSL server refused the request.</exception>
        /// <exception cref="InvalidDataException">The reply is not a valid references reply.</exception>
        /// <exception cref="WebException">The NSL server could not be reached.</exception>
        internal int GetNslReferenceCount()
        {
            try
            {
                int references = GetReferences(this.SendRequest("references"));
                this.tracer.TraceVerbose("NSL at {0} has {1} references.", this.location, references);
                return references;
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }
        #endregion

        #region Endpoints And Ports
        /// <summary>
        /// Returns the endpoint of the Omsi module.
        /// </summary>
        /// <returns>The endpoint URL.</returns>
        /// <exception cref="InvalidOperationException">The NSL is not loaded.</exception>
        internal string GetModuleEndpoint()
        {
            return this.GetNamespace(this.moduleNamespace).Endpoint;
        }

        /// <summary>
        /// Returns the port on which the library's callback web service for the Omsi module
        /// listens.
        /// </summary>
        /// <returns>The port number.</returns>
        /// <exception cref="InvalidOperationException">The NSL is not loaded.</exception>
        internal int GetModuleListeningPortNumber()
        {
            return this.GetNamespace(this.moduleNamespace).ListeningPort;
        }

        /// <summary>
        /// Returns the endpoint of the Omsi extension.
        /// </summary>
        /// <returns>The endpoint URL.</returns>
        /// <exception cref="InvalidOperationException">The NSL is not loaded.</exception>
        internal string GetExtendedEndpoint()
        {
            return this.GetNamespace(this.extendedNamespace).Endpoint;
        }

        /// <summary>
        /// Returns the listening port of the Omsi extension, 0 if it has none.
        /// </summary>
        /// <returns>The port number.</returns>
        /// <exception cref="InvalidOperationException">The NSL is not loaded.</exception>
        internal int GetExtendedListeningPortNumber()
        {
            return this.GetNamespace(this.extendedNamespace).ListeningPort;
        }

        /// <summary>
        /// Returns the endpoint of the data package management.
        /// </summary>
        /// <returns>The endpoint URL.</returns>
        /// <exception cref="InvalidOperationException">The NSL is not loaded.</exception>
        internal string GetDataPackageManagementEndpoint()
        {
            return this.GetNamespace(this.dataPackageManagementNamespace).Endpoint;
        }

        /// <summary>
        /// Returns the endpoint of the download manager.
        /// </summary>
        /// <returns>The endpoint URL.</returns>
        /// <exception cref="InvalidOperationException">The NSL is not loaded.</exception>
        internal string GetDownloadManagerEndpoint()
        {
            return this.GetNamespace(this.downloadManagerNamespace).Endpoint;
        }
        #endregion

        #region Properties
        /// <summary>
        /// True if this loader has the namespaces loaded.
        /// </summary>
        internal bool IsNslLoaded
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.loaded;
                }
            }
        }

        /// <summary>
        /// The base URL of the NSL server.
        /// </summary>
        internal Uri Location
        {
            get
            {
                return this.location.Uri;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns the four namespace names in the order they are loaded.
        /// </summary>
        /// <returns>The namespace names.</returns>
        private string[] GetNamespaceNames()
        {
            return new string[]
            {
                this.moduleNamespace,
                this.extendedNamespace,
                this.dataPackageManagementNamespace,
                this.downloadManagerNamespace
            };
        }

        /// <summary>
        /// Returns what the last load reported for a namespace.
        /// </summary>
        /// <param name="name">The namespace name.</param>
        /// <returns>The namespace information.</returns>
        /// <exception cref="InvalidOperationException">The NSL is not loaded.</exception>
        private NslNamespace GetNamespace(string name)
        {
            try
            {
                lock (this.syncRoot)
                {
                    if (!this.loaded)
                    {
                        throw new InvalidOperationException("The NSL namespaces are not loaded; load them first.");
                    }

                    return this.namespaces[name];
                }
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Returns the loaded namespaces as text, for tracing.
        /// </summary>
        /// <returns>One string per loaded namespace.</returns>
        private string[] DescribeNamespaces()
        {
            List<string> result = new List<string>();
            if (this.namespaces != null)
            {
                foreach (string name in this.GetNamespaceNames())
                {
                    result.Add(this.namespaces[name].ToString());
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Sends a GET request to the NSL server and returns the root element of its reply.
        /// </summary>
        /// <param name="relativeUrl">The request, relative to the location, e.g. "references".</param>
        /// <returns>The reply's root element, an &lt;nsl&gt; element.</returns>
        /// <exception cref="InvalidOperationException">The server answered with an HTTP error.</exception>
        /// <exception cref="InvalidDataException">The reply is not an &lt;nsl&gt; document.</exception>
        /// <exception cref="WebException">The NSL server could not be reached.</exception>
        private XmlElement SendRequest(string relativeUrl)
        {
            Uri requestUri = new Uri(this.location.Uri, relativeUrl);
            this.tracer.TraceVerbose("NSL request: GET {0}", requestUri);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUri);
            request.Method = "GET";
            request.Timeout = RequestTimeoutMilliseconds;
            request.ReadWriteTimeout = RequestTimeoutMilliseconds;

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return this.ReadReply(requestUri, response);
                }
            }
            catch (WebException e)
            {
                this.tracer.TraceException(e);

                HttpWebResponse errorResponse = e.Response as HttpWebResponse;
                if (errorResponse == null)
                {
                    // No HTTP answer at all (refused, timed out): nothing more to say than the
                    // original error.
                    throw;
                }

                // The server answered with an HTTP error; its reply names the reason.
                string reason;
                using (errorResponse)
                {
                    reason = this.ReadErrorReason(errorResponse);
                }

                throw new InvalidOperationException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "The NSL server refused GET {0}: HTTP {1} {2}.",
                        requestUri,
                        (int)errorResponse.StatusCode,
                        reason),
                    e);
            }
        }

        /// <summary>
        /// Reads and checks a reply document.
        /// </summary>
        /// <param name="requestUri">The request, for error messages.</param>
        /// <param name="response">The HTTP response.</param>
        /// <returns>The reply's root element.</returns>
        /// <exception cref="InvalidDataException">The reply is not an &lt;nsl&gt; document, or
        /// reports an error.</exception>
        private XmlElement ReadReply(Uri requestUri, HttpWebResponse response)
        {
            XmlDocument document = new XmlDocument();
            // The reply is a small local document; nothing external is resolved.
            document.XmlResolver = null;

            try
            {
                using (Stream stream = response.GetResponseStream())
                {
                    document.Load(stream);
                }
            }
            catch (XmlException e)
            {
                this.tracer.TraceException(e);
                throw new InvalidDataException(
                    string.Format(CultureInfo.InvariantCulture, "The NSL server's reply to GET {0} is not XML.", requestUri),
                    e);
            }

            XmlElement root = document.DocumentElement;
            if (root == null || root.LocalName != ReplyElementName)
            {
                throw new InvalidDataException(string.Format(
                    CultureInfo.InvariantCulture,
                    "The NSL server's reply to GET {0} is not an <{1}> document.",
                    requestUri,
                    ReplyElementName));
            }

            if (root.HasAttribute("error"))
            {
                throw new InvalidDataException(string.Format(
                    CultureInfo.InvariantCulture,
                    "The NSL server reported an error for GET {0}: {1}.",
                    requestUri,
                    root.GetAttribute("error")));
            }

            return root;
        }

        /// <summary>
        /// Reads the reason of an HTTP error reply: the error attribute of its &lt;nsl&gt;
        /// document, or the status description when the body is not such a document.
        /// </summary>
        /// <param name="response">The error response.</param>
        /// <returns>The reason.</returns>
        private string ReadErrorReason(HttpWebResponse response)
        {
            string body;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(body);
                if (document.DocumentElement != null && document.DocumentElement.HasAttribute("error"))
                {
                    return document.DocumentElement.GetAttribute("error");
                }
            }
            catch (XmlException e)
            {
                // Not an <nsl> error document (a proxy's page, for example): the status line is
                // all the reason there is, and the caller throws with it.
                this.tracer.TraceVerbose("The NSL server's error reply is not XML: {0}", e.Message);
            }

            return response.StatusDescription;
        }

        /// <summary>
        /// Returns the references attribute of a reply.
        /// </summary>
        /// <param name="reply">The reply's root element.</param>
        /// <returns>The reference count.</returns>
        /// <exception cref="InvalidDataException">The attribute is missing or not a number.</exception>
        private static int GetReferences(XmlElement reply)
        {
            if (!reply.HasAttribute("references"))
            {
                throw new InvalidDataException("The NSL server's reply has no references count.");
            }

            return GetIntegerAttribute(reply, "references", 0);
        }

        /// <summary>
        /// Returns an integer attribute of an element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The attribute name.</param>
        /// <param name="defaultValue">The value when the attribute is missing or empty.</param>
        /// <returns>The attribute value.</returns>
        /// <exception cref="InvalidDataException">The attribute is not an integer.</exception>
        private static int GetIntegerAttribute(XmlElement element, string name, int defaultValue)
        {
            string text = element.GetAttribute(name);
            if (string.IsNullOrEmpty(text))
            {
                return defaultValue;
            }

            int value;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new InvalidDataException(string.Format(
                    CultureInfo.InvariantCulture,
                    "The NSL server's reply has a {0} value '{1}' that is not a number.",
                    name,
                    text));
            }

            return value;
        }
        #endregion

        #region Object Overrides
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();
            lock (this.syncRoot)
            {
                output
                    .Append(" NSL location: ").Append(this.location)
                    .Append(", loaded: ").Append(this.loaded);

                foreach (string item in this.DescribeNamespaces())
                {
                    output.Append(", ").Append(item);
                }
            }

            return output.ToString();
        }
        #endregion
    }
}
