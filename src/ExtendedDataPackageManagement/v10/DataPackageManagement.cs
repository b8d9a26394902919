using System;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Module.v22;

namespace Nokia.Omsi.ExtendedDataPackageManagement.v10
{
    /// <summary>
    /// The data package management interface of the NSL server, bound to a module.
    /// </summary>
    public sealed class DataPackageManagement
    {
        #region Member variables
        /// <summary>
        /// The module this object belongs to.
        /// </summary>
        private readonly OmsiModule module;

        /// <summary>
        /// The interface's SOAP endpoint.
        /// </summary>
        private readonly string endpoint;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="module">The module this object belongs to.</param>
        /// <param name="endpoint">The interface's SOAP endpoint.</param>
        /// <param name="tracer">The tracer.</param>
        internal DataPackageManagement(OmsiModule module, string endpoint, ThreadSafeTracer tracer)
        {
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }

            this.module = module;
            this.endpoint = endpoint;
            tracer.TraceVerbose("DataPackageManagement: endpoint {0}.", endpoint);
        }
        #endregion
    }
}
