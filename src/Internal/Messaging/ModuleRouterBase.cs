using System;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Base of the module message routers: adds the checks of the calls that address a phone
    /// connection.
    /// </summary>
    internal abstract class ModuleRouterBase : RouterBase
    {
        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="tracer">The tracer.</param>
        protected ModuleRouterBase(ThreadSafeTracer tracer)
            : base(tracer)
        {
        }
        #endregion

        #region Verification
        /// <summary>
        /// Checks that a session is established and that a connection is given.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="connection">The phone connection.</param>
        /// <exception cref="InvalidOperationException">There is no session.</exception>
        /// <exception cref="ArgumentNullException">The connection or its id is missing.</exception>
        internal void VerifySessionAndConnectionId(string sessionId, Connection connection)
        {
            this.VerifySessionId(sessionId);

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (string.IsNullOrEmpty(connection.Id))
            {
                throw new ArgumentNullException("connection.Id");
            }
        }
        #endregion
    }
}
