// NSL server STAND-IN - SOAP 1.1 plumbing: envelopes, the XmlSerializer cache, and the client
// that posts callbacks to the library's callback web service.

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Nokia.Omsi.Stubs.NslServer
{
    /// <summary>
    /// SOAP 1.1 document/literal bare messages built and read with the library's contract types.
    /// </summary>
    internal static class Soap
    {
        #region Constants
        /// <summary>
        /// The SOAP 1.1 envelope namespace.
        /// </summary>
        internal const string EnvelopeNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// The XML namespace of the module's requests (what the library sends).
        /// </summary>
        internal const string ModuleNamespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/";

        /// <summary>
        /// The XML namespace of the client's callbacks (what the stand-in sends).
        /// </summary>
        internal const string ClientNamespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/";
        #endregion

        #region Member Variables
        /// <summary>
        /// Serializers by type and root element; XmlSerializer with a root override is not cached
        /// by the framework, so it is cached here.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> Serializers = new Dictionary<string, XmlSerializer>();
        #endregion

        #region Serialization
        /// <summary>
        /// Returns a serializer for a contract type whose root element is the type's name in the
        /// given namespace, as in a bare document/literal SOAP body.
        /// </summary>
        /// <param name="type">The contract type, e.g. Client.ping.</param>
        /// <param name="xmlNamespace">The root element's namespace.</param>
        /// <returns>The serializer.</returns>
        internal static XmlSerializer GetSerializer(Type type, string xmlNamespace)
        {
            string key = type.FullName + "|" + xmlNamespace;
            lock (Serializers)
            {
                XmlSerializer serializer;
                if (!Serializers.TryGetValue(key, out serializer))
                {
                    XmlRootAttribute root = new XmlRootAttribute(type.Name);
                    root.Namespace = xmlNamespace;
                    serializer = new XmlSerializer(type, root);
                    Serializers.Add(key, serializer);
                }

                return serializer;
            }
        }

        /// <summary>
        /// Returns a SOAP envelope whose body holds one message, as UTF-8 bytes.
        /// </summary>
        /// <param name="message">The message, a contract type instance.</param>
        /// <param name="xmlNamespace">The namespace of the body element.</param>
        /// <returns>The envelope's bytes.</returns>
        internal static byte[] Envelope(object message, string xmlNamespace)
        {
            return WriteEnvelope(writer =>
            {
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("soap", "Body", EnvelopeNamespace);
                GetSerializer(message.GetType(), xmlNamespace).Serialize(writer, message);
                writer.WriteEndElement();
            });
        }

        /// <summary>
        /// Returns a SOAP 1.1 fault envelope as UTF-8 bytes.
        /// </summary>
        /// <param name="faultCode">"Client" or "Server".</param>
        /// <param name="faultString">The reason.</param>
        /// <returns>The envelope's bytes.</returns>
        internal static byte[] Fault(string faultCode, string faultString)
        {
            return WriteEnvelope(writer =>
            {
                writer.WriteStartElement("soap", "Body", EnvelopeNamespace);
                writer.WriteStartElement("soap", "Fault", EnvelopeNamespace);
                writer.WriteStartElement("faultcode");
                writer.WriteQualifiedName(faultCode, EnvelopeNamespace);
                writer.WriteEndElement();
                writer.WriteElementString("faultstring", faultString);
                writer.WriteEndElement();
                writer.WriteEndElement();
            });
        }

        /// <summary>
        /// Writes a SOAP 1.1 envelope around what <paramref name="content"/> writes, as UTF-8 bytes.
        /// </summary>
        /// <param name="content">Writes the envelope's attributes and body.</param>
        /// <returns>The envelope's bytes.</returns>
        private static byte[] WriteEnvelope(Action<XmlWriter> content)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("soap", "Envelope", EnvelopeNamespace);
                    content(writer);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }

                return stream.ToArray();
            }
        }

        /// <summary>
        /// Returns the first element in the body of a SOAP envelope.
        /// </summary>
        /// <param name="envelope">The envelope document.</param>
        /// <returns>The body's first element.</returns>
        /// <exception cref="InvalidDataException">The document is not a SOAP 1.1 envelope with a
        /// body element.</exception>
        internal static XmlElement BodyElement(XmlDocument envelope)
        {
            XmlElement root = envelope.DocumentElement;
            if (root == null || root.LocalName != "Envelope" || root.NamespaceURI != EnvelopeNamespace)
            {
                throw new InvalidDataException("The request is not a SOAP 1.1 envelope.");
            }

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == "Body" && node.NamespaceURI == EnvelopeNamespace)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child is XmlElement)
                        {
                            return (XmlElement)child;
                        }
                    }
                }
            }

            throw new InvalidDataException("The SOAP body holds no element.");
        }
        #endregion
    }

    /// <summary>
    /// Posts callbacks to the library's callback web service (an ASMX service routed by request
    /// element): document/literal bare, body element named after the callback type, in the client
    /// namespace, SOAPAction "".
    /// </summary>
    internal sealed class CallbackClient
    {
        #region Member Variables
        /// <summary>
        /// How long one callback may take; a userInteraction callback may wait for the user.
        /// </summary>
        private readonly int timeoutMilliseconds;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="timeout">How long one callback may take.</param>
        internal CallbackClient(TimeSpan timeout)
        {
            this.timeoutMilliseconds = (int)timeout.TotalMilliseconds;
        }
        #endregion

        #region Sending
        /// <summary>
        /// Posts one callback and waits for its (empty) response.
        /// </summary>
        /// <param name="url">The client web service URL.</param>
        /// <param name="message">The callback message, a Server contract type instance.</param>
        /// <exception cref="InvalidOperationException">The client answered with a SOAP fault or an
        /// HTTP error.</exception>
        /// <exception cref="WebException">The client could not be reached.</exception>
        internal void Send(string url, object message)
        {
            if (string.IsNullOrEmpty(url))
            {
                throw new InvalidOperationException("No client web service URL is known for callback " + message.GetType().Name + ".");
            }

            string name = message.GetType().Name;
            byte[] body = Soap.Envelope(message, Soap.ClientNamespace);
            Program.Log("<- {0} to {1}", name, url);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"\"");
            request.Timeout = this.timeoutMilliseconds;
            request.ReadWriteTimeout = this.timeoutMilliseconds;
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // The response is the empty xxxResponse element; only its arrival matters.
                    response.GetResponseStream().CopyTo(Stream.Null);
                }
            }
            catch (WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                if (response == null)
                {
                    throw;
                }

                string text;
                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }

                throw new InvalidOperationException(
                    "Callback " + name + " to " + url + " failed: HTTP " + (int)response.StatusCode + " " + FaultString(text),
                    e);
            }
        }

        /// <summary>
        /// Returns the faultstring of a SOAP fault, or the text itself when it is not one.
        /// </summary>
        /// <param name="text">The response body.</param>
        /// <returns>The reason.</returns>
        private static string FaultString(string text)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(text);
                XmlNodeList nodes = document.GetElementsByTagName("faultstring");
                return nodes.Count > 0 ? nodes[0].InnerText : text;
            }
            catch (XmlException)
            {
                return text;
            }
        }
        #endregion
    }
}
