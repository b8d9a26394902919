using System;
using System.Collections.Generic;
using System.Threading;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Holds the router's pending operations by action id. A Begin call registers an operation,
    /// the server's callbacks report progress, ask the user and end it, and the End call waits for
    /// its end. An operation is removed once its wait has returned, so its action id can be
    /// registered again.
    /// </summary>
    internal sealed class OperationsContainer
    {
        #region Nested types
        /// <summary>
        /// One pending operation.
        /// </summary>
        private sealed class Operation
        {
            /// <summary>
            /// Passes a progress report to the action's delegate.
            /// </summary>
            internal Action<ProgressReport> SendProgressReport;

            /// <summary>
            /// Passes a user interaction request to the action's delegate.
            /// </summary>
            internal Func<UserInteraction, bool> SendUserInteractionRequest;

            /// <summary>
            /// The caller's result container; may be null.
            /// </summary>
            internal ICompletableAsyncResult AsyncResult;

            /// <summary>
            /// Signalled when the operation has ended.
            /// </summary>
            internal readonly ManualResetEvent Ended = new ManualResetEvent(false);

            /// <summary>
            /// True once a result or a failure has ended the operation.
            /// </summary>
            internal bool IsEnded;

            /// <summary>
            /// The result value, once completed.
            /// </summary>
            internal object Result;

            /// <summary>
            /// The exception the waiter throws, once failed.
            /// </summary>
            internal Exception Failure;

            /// <summary>
            /// Title of the last user interaction answered for this operation.
            /// </summary>
            internal string UserInteractionDescription;
        }
        #endregion

        #region Member variables
        /// <summary>
        /// How long a wait without an explicit timeout lasts: the SOAP client's own default.
        /// </summary>
        internal static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(100);

        /// <summary>
        /// The pending operations by action id.
        /// </summary>
        private readonly Dictionary<Guid, Operation> operations = new Dictionary<Guid, Operation>();

        /// <summary>
        /// The router's tracer.
        /// </summary>
        private readonly ThreadSafeTracer tracer;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="tracer">The router's tracer.</param>
        internal OperationsContainer(ThreadSafeTracer tracer)
        {
            this.tracer = tracer;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Finds a pending operation.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <returns>The operation.</returns>
        /// <exception cref="InvalidOperationException">No operation is registered for the id.</exception>
        private Operation GetOperation(Guid actionId)
        {
            lock (this.operations)
            {
                Operation operation;
                if (!this.operations.TryGetValue(actionId, out operation))
                {
                    throw new InvalidOperationException(
                        string.Format("No operation is registered for action {0}.", actionId));
                }

                return operation;
            }
        }

        /// <summary>
        /// Ends an operation once: the first result or failure wins.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="result">The result value.</param>
        /// <param name="failure">The failure, or null.</param>
        private void EndOperation(Guid actionId, object result, Exception failure)
        {
            Operation operation = this.GetOperation(actionId);
            lock (operation)
            {
                if (operation.IsEnded)
                {
                    this.tracer.TraceVerbose("Operation {0} has already ended.", actionId);
                    return;
                }

                operation.IsEnded = true;
                operation.Result = result;
                operation.Failure = failure;
            }

            // The caller's result container completes before the waiter wakes, so an End call
            // that returns always leaves a completed IAsyncResult behind.
            if (operation.AsyncResult != null)
            {
                operation.AsyncResult.Complete();
            }

            operation.Ended.Set();
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Registers an operation.
        /// </summary>
        /// <typeparam name="T">Type of the operation's result.</typeparam>
        /// <param name="args">The routing parameters of the action.</param>
        /// <exception cref="InvalidOperationException">The action id is already pending.</exception>
        internal void RegisterOperation<T>(MessageRoutingParameters<T> args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            Operation operation = new Operation();
            operation.SendProgressReport = args.SendProgressReport;
            operation.SendUserInteractionRequest = args.SendUserInteractionRequest;
            operation.AsyncResult = args.AsyncResult;

            lock (this.operations)
            {
                if (this.operations.ContainsKey(args.ActionId))
                {
                    throw new InvalidOperationException(
                        string.Format("An operation is already registered for action {0}.", args.ActionId));
                }

                this.operations.Add(args.ActionId, operation);
            }
        }

        /// <summary>
        /// Tells whether an operation is pending for the action id.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <returns>True if an operation is registered.</returns>
        internal bool Contains(Guid actionId)
        {
            lock (this.operations)
            {
                return this.operations.ContainsKey(actionId);
            }
        }

        /// <summary>
        /// Waits for an operation to end, for at most <see cref="DefaultTimeout"/>.
        /// </summary>
        /// <typeparam name="T">Type of the operation's result.</typeparam>
        /// <param name="actionId">Id of the action.</param>
        /// <returns>The operation's result.</returns>
        internal T WaitOperationCompletion<T>(Guid actionId)
        {
            return this.WaitOperationCompletion<T>(actionId, DefaultTimeout);
        }

        /// <summary>
        /// Waits for an operation to end and removes it.
        /// </summary>
        /// <typeparam name="T">Type of the operation's result.</typeparam>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="timeout">How long to wait.</param>
        /// <returns>The operation's result; the default value when it ended with a result of
        /// another type.</returns>
        /// <exception cref="TimeoutException">The operation did not end in time.</exception>
        /// <exception cref="OmsiException">The server reported the action as failed.</exception>
        internal T WaitOperationCompletion<T>(Guid actionId, TimeSpan timeout)
        {
            Operation operation = this.GetOperation(actionId);
            try
            {
                if (!operation.Ended.WaitOne(timeout))
                {
                    throw new TimeoutException(
                        string.Format("Action {0} did not end within {1}.", actionId, timeout));
                }
            }
            finally
            {
                lock (this.operations)
                {
                    this.operations.Remove(actionId);
                }
            }

            if (operation.Failure != null)
            {
                throw operation.Failure;
            }

            return operation.Result is T ? (T)operation.Result : default(T);
        }

        /// <summary>
        /// Ends an operation with its result.
        /// </summary>
        /// <typeparam name="T">Type of the result.</typeparam>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="result">The result value.</param>
        /// <param name="traceResult">True to trace the result value.</param>
        internal void SetOperationAsComplete<T>(Guid actionId, T result, bool traceResult)
        {
            if (traceResult)
            {
                this.tracer.TraceVerbose("Operation {0} completed with: {1}", actionId, result);
            }

            this.EndOperation(actionId, result, null);
        }

        /// <summary>
        /// Ends an operation as failed: its waiter throws <see cref="OmsiException"/>.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="actionFailed">The failure reported by the server.</param>
        internal void SetOperationAsFailed(Guid actionId, ActionFailed actionFailed)
        {
            string description = this.GetOperation(actionId).UserInteractionDescription;
            this.EndOperation(actionId, null, new OmsiException(actionFailed, description));
        }

        /// <summary>
        /// Passes a progress report to the operation's progress delegate.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="progressReport">The progress report.</param>
        internal void SendProgressReport(Guid actionId, ProgressReport progressReport)
        {
            this.GetOperation(actionId).SendProgressReport(progressReport);
        }

        /// <summary>
        /// Passes a user interaction request to the operation's user interaction delegate.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="userInteraction">The question of the server.</param>
        internal void SendUserInteractionRequest(Guid actionId, UserInteraction userInteraction)
        {
            if (!this.GetOperation(actionId).SendUserInteractionRequest(userInteraction))
            {
                this.tracer.TraceVerbose("Action {0} takes no user interaction.", actionId);
            }
        }

        /// <summary>
        /// Records the title of a user interaction answered for the operation, so a failure that
        /// follows can name it.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="description">Title of the user interaction.</param>
        internal void SetUserInteractionDescription(Guid actionId, string description)
        {
            this.GetOperation(actionId).UserInteractionDescription = description;
        }
        #endregion
    }
}
