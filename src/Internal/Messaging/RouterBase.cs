using System;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Base of the message routers: holds the tracer and the pending operations, and takes the
    /// callbacks that every server interface shares.
    /// </summary>
    internal abstract class RouterBase : IDisposable
    {
        #region Member variables
        /// <summary>
        /// The router's tracer.
        /// </summary>
        private readonly ThreadSafeTracer tracer;

        /// <summary>
        /// The pending operations.
        /// </summary>
        private readonly OperationsContainer operations;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="tracer">The tracer.</param>
        protected RouterBase(ThreadSafeTracer tracer)
        {
            if (tracer == null)
            {
                throw new ArgumentNullException("tracer");
            }

            this.tracer = tracer;
            this.operations = new OperationsContainer(tracer);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the router's tracer.
        /// </summary>
        internal ThreadSafeTracer Tracer
        {
            get { return this.tracer; }
        }

        /// <summary>
        /// Gets the pending operations.
        /// </summary>
        internal OperationsContainer Operations
        {
            get { return this.operations; }
        }

        /// <summary>
        /// Gets the id of the router's session; null or empty when there is none.
        /// </summary>
        public abstract string SessionId { get; }
        #endregion

        #region Callbacks
        /// <summary>
        /// Passes a progress report to the action it belongs to.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="activityCode">Code of the activity.</param>
        /// <param name="activityName">Name of the activity.</param>
        /// <param name="activityProgress">Progress of the activity.</param>
        /// <param name="totalActionProgress">Progress of the whole action.</param>
        public abstract void ProgressReport(Guid actionId, int activityCode, string activityName, int activityProgress, int totalActionProgress);

        /// <summary>
        /// Ends an action as failed.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="resultCode">Result code of the failure.</param>
        /// <param name="description">Description of the failure.</param>
        public abstract void ActionFailed(Guid actionId, int resultCode, string description);
        #endregion

        #region Verification
        /// <summary>
        /// Checks that a session is established.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <exception cref="InvalidOperationException">There is no session; log in first.</exception>
        internal void VerifySessionId(string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId))
            {
                throw new InvalidOperationException("No session is established. Login first.");
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Releases the router.
        /// </summary>
        public virtual void Dispose()
        {
            this.tracer.TraceVerbose("Router disposed.");
        }
        #endregion
    }
}
