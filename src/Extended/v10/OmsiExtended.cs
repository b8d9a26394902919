using System;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Module.v22;

namespace Nokia.Omsi.Extended.v10
{
    /// <summary>
    /// The Omsi Extended interface of the NSL server, bound to the module it extends.
    /// </summary>
    public sealed class OmsiExtended : IDisposable
    {
        #region Member variables
        /// <summary>
        /// The module this object extends.
        /// </summary>
        private readonly OmsiModule module;

        /// <summary>
        /// The extended interface's SOAP endpoint.
        /// </summary>
        private readonly string endpoint;

        /// <summary>
        /// The port the extended interface's callbacks come to.
        /// </summary>
        private readonly ushort listeningPortNumber;

        /// <summary>
        /// The tracer.
        /// </summary>
        private readonly ThreadSafeTracer tracer;

        /// <summary>
        /// True once disposed.
        /// </summary>
        private bool disposed;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="module">The module this object extends.</param>
        /// <param name="endpoint">The extended interface's SOAP endpoint.</param>
        /// <param name="listeningPortNumber">The port the extended interface's callbacks come to.</param>
        /// <param name="tracer">The tracer.</param>
        internal OmsiExtended(OmsiModule module, string endpoint, ushort listeningPortNumber, ThreadSafeTracer tracer)
        {
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }

            this.module = module;
            this.endpoint = endpoint;
            this.listeningPortNumber = listeningPortNumber;
            this.tracer = tracer;
            this.tracer.TraceVerbose("OmsiExtended: endpoint {0}, listening port {1}.", endpoint, listeningPortNumber);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Releases this object; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.tracer.TraceVerbose("OmsiExtended disposed.");
            this.disposed = true;
        }
        #endregion
    }
}
