using System;
using System.IO;
using System.Xml;

namespace Nokia.Omsi.Data.v22
{
    /// <summary>
    /// Class, which holds the connection procedure as an XML document.
    /// </summary>
    public sealed class ConnectionProcedureResult
    {
        /// <summary>
        /// Connection procedure.
        /// </summary>
        private XmlDocument connectionProcedure;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionProcedureResult"/> class.
        /// </summary>
        /// <param name="connectionProcedure">Connection procedure in XML format.</param>
        public ConnectionProcedureResult(byte[] connectionProcedure)
        {
            if (connectionProcedure == null)
            {
                throw new ArgumentNullException("connectionProcedure");
            }

            this.connectionProcedure = new XmlDocument();
            // A null resolver stops the loader from fetching external entities or DTDs.
            this.connectionProcedure.XmlResolver = null;
            MemoryStream memoryStream = new MemoryStream(connectionProcedure);
            // Bad XML throws XmlException here, inside the constructor.
            this.connectionProcedure.Load(memoryStream);
        }

        /// <summary>
        /// Returns the connection procedure.
        /// </summary>
        public XmlDocument ConnectionProcedure
        {
            get
            {
                return connectionProcedure;
            }
        }
    }
}
