using System;
using System.Text;
using Nokia.Omsi.Data;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// What the router needs to route the server's callbacks of one action back to its caller:
    /// the action id, the progress and user interaction delegates with the handlers captured at
    /// the Begin call, and the result container to complete.
    /// </summary>
    /// <typeparam name="T">Type of the operation's result.</typeparam>
    internal sealed class MessageRoutingParameters<T>
    {
        #region Member variables
        /// <summary>
        /// Id of the action.
        /// </summary>
        private readonly Guid actionId;

        /// <summary>
        /// Receives the action's progress reports; may be null.
        /// </summary>
        private readonly ProgressDelegate progressDelegate;

        /// <summary>
        /// The progress event handler passed to <see cref="progressDelegate"/>.
        /// </summary>
        private readonly EventHandler<ProgressEventArgs> progressHandler;

        /// <summary>
        /// The result container completed when the action ends; may be null.
        /// </summary>
        private readonly AsyncResult<T> asyncResult;

        /// <summary>
        /// Receives the action's user interaction requests; may be null.
        /// </summary>
        private readonly UserInteractionDelegate userInteractionDelegate;

        /// <summary>
        /// The user interaction event handler passed to <see cref="userInteractionDelegate"/>.
        /// </summary>
        private readonly EventHandler<UserInteractionEventArgs> userInteractionHandler;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs parameters for an action with no result container and no events.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        internal MessageRoutingParameters(Guid actionId)
            : this(actionId, null, null, null, null, null)
        {
        }

        /// <summary>
        /// Constructs parameters for an action with no events.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="asyncResult">The result container.</param>
        internal MessageRoutingParameters(Guid actionId, AsyncResult<T> asyncResult)
            : this(actionId, null, null, asyncResult, null, null)
        {
        }

        /// <summary>
        /// Constructs parameters for an action that reports progress.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="progressDelegate">Receives the progress reports.</param>
        /// <param name="progressHandler">The progress event handler.</param>
        /// <param name="asyncResult">The result container.</param>
        internal MessageRoutingParameters(
            Guid actionId,
            ProgressDelegate progressDelegate,
            EventHandler<ProgressEventArgs> progressHandler,
            AsyncResult<T> asyncResult)
            : this(actionId, progressDelegate, progressHandler, asyncResult, null, null)
        {
        }

        /// <summary>
        /// Constructs parameters for an action that reports progress and may ask the user.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="progressDelegate">Receives the progress reports.</param>
        /// <param name="progressHandler">The progress event handler.</param>
        /// <param name="asyncResult">The result container.</param>
        /// <param name="userInteractionDelegate">Receives the user interaction requests.</param>
        /// <param name="userInteractionHandler">The user interaction event handler.</param>
        internal MessageRoutingParameters(
            Guid actionId,
            ProgressDelegate progressDelegate,
            EventHandler<ProgressEventArgs> progressHandler,
            AsyncResult<T> asyncResult,
            UserInteractionDelegate userInteractionDelegate,
            EventHandler<UserInteractionEventArgs> userInteractionHandler)
        {
            this.actionId = actionId;
            this.progressDelegate = progressDelegate;
            this.progressHandler = progressHandler;
            this.asyncResult = asyncResult;
            this.userInteractionDelegate = userInteractionDelegate;
            this.userInteractionHandler = userInteractionHandler;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the id of the action.
        /// </summary>
        internal Guid ActionId
        {
            get { return this.actionId; }
        }

        /// <summary>
        /// Gets the result container; may be null.
        /// </summary>
        internal AsyncResult<T> AsyncResult
        {
            get { return this.asyncResult; }
        }
        #endregion

        #region Routing
        /// <summary>
        /// Passes a progress report to the action's progress delegate, if it has one.
        /// </summary>
        /// <param name="progressReport">The progress report.</param>
        internal void SendProgressReport(ProgressReport progressReport)
        {
            if (this.progressDelegate != null)
            {
                this.progressDelegate(this.actionId, progressReport, this.progressHandler);
            }
        }

        /// <summary>
        /// Passes a user interaction request to the action's user interaction delegate.
        /// </summary>
        /// <param name="userInteraction">The question of the server.</param>
        /// <returns>False when the action has no user interaction delegate.</returns>
        internal bool SendUserInteractionRequest(UserInteraction userInteraction)
        {
            if (this.userInteractionDelegate == null)
            {
                return false;
            }

            this.userInteractionDelegate(this.actionId, userInteraction, this.userInteractionHandler);
            return true;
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
            output.AppendFormat("Action Id: {0}", this.actionId)
                  .AppendFormat(", Result type: {0}", typeof(T).Name)
                  .AppendFormat(", Progress events: {0}", this.progressHandler != null)
                  .AppendFormat(", User interaction events: {0}", this.userInteractionHandler != null);
            return output.ToString();
        }
        #endregion
    }
}
