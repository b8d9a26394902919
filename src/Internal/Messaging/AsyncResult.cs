using System;
using System.Threading;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Lets the operations container complete an asynchronous result without knowing its type.
    /// </summary>
    internal interface ICompletableAsyncResult
    {
        /// <summary>
        /// Marks the operation as ended and calls the callback.
        /// </summary>
        void Complete();
    }

    /// <summary>
    /// The IAsyncResult that a Begin call returns. It completes, and calls its AsyncCallback,
    /// when the router ends its operation; the matching End call reads the result from the router
    /// by <see cref="ActionId"/>.
    /// </summary>
    /// <typeparam name="T">Type of the operation's result.</typeparam>
    internal sealed class AsyncResult<T> : IAsyncResult, ICompletableAsyncResult
    {
        #region Member variables
        /// <summary>
        /// Called once the operation has ended.
        /// </summary>
        private readonly AsyncCallback callback;

        /// <summary>
        /// The caller's state object.
        /// </summary>
        private readonly object state;

        /// <summary>
        /// Id of the action.
        /// </summary>
        private readonly Guid actionId;

        /// <summary>
        /// Data the Begin call keeps with the result, such as the login's application info.
        /// </summary>
        private readonly object context;

        /// <summary>
        /// Signalled when the operation has ended.
        /// </summary>
        private readonly ManualResetEvent waitHandle = new ManualResetEvent(false);

        /// <summary>
        /// 1 once the operation has ended.
        /// </summary>
        private int completed;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="callback">Called once the operation has ended; may be null.</param>
        /// <param name="state">The caller's state object.</param>
        /// <param name="actionId">Id of the action.</param>
        /// <param name="context">Data kept with the result; may be null.</param>
        internal AsyncResult(AsyncCallback callback, object state, Guid actionId, object context)
        {
            this.callback = callback;
            this.state = state;
            this.actionId = actionId;
            this.context = context;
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
        /// Gets the data kept with the result.
        /// </summary>
        internal object Context
        {
            get { return this.context; }
        }

        /// <summary>
        /// Gets the caller's state object.
        /// </summary>
        public object AsyncState
        {
            get { return this.state; }
        }

        /// <summary>
        /// Gets a handle that is signalled when the operation has ended.
        /// </summary>
        public WaitHandle AsyncWaitHandle
        {
            get { return this.waitHandle; }
        }

        /// <summary>
        /// Always false: results arrive through the server's callback.
        /// </summary>
        public bool CompletedSynchronously
        {
            get { return false; }
        }

        /// <summary>
        /// Gets whether the operation has ended.
        /// </summary>
        public bool IsCompleted
        {
            get { return this.completed == 1; }
        }
        #endregion

        #region ICompletableAsyncResult Members
        /// <summary>
        /// Marks the operation as ended and calls the callback on a pool thread, so a callback
        /// that starts another call does not hold up the delivery of further server callbacks.
        /// </summary>
        public void Complete()
        {
            if (Interlocked.Exchange(ref this.completed, 1) == 1)
            {
                return;
            }

            this.waitHandle.Set();
            if (this.callback != null)
            {
                ThreadPool.QueueUserWorkItem(delegate { this.callback(this); });
            }
        }
        #endregion
    }
}
