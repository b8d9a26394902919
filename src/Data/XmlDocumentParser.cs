using System;
using System.IO;
using System.Xml;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Parses the XML documents the module sends as byte arrays.
    /// </summary>
    internal static class XmlDocumentParser
    {
        /// <summary>
        /// Parses an XML document.
        /// </summary>
        /// <param name="document">The document's bytes.</param>
        /// <param name="parameterName">Name of the caller's parameter, for the exception.</param>
        /// <returns>The parsed document.</returns>
        /// <exception cref="ArgumentNullException">The document is null.</exception>
        /// <exception cref="XmlException">The bytes are not well-formed XML.</exception>
        internal static XmlDocument Parse(byte[] document, string parameterName)
        {
            if (document == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            XmlDocument result = new XmlDocument();
            // A null resolver stops the loader from fetching external entities or DTDs.
            result.XmlResolver = null;
            result.Load(new MemoryStream(document));
            return result;
        }
    }
}
