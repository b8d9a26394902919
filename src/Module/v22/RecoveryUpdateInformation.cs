/*
 * Fetches recovery update information, optionally for a named phone model, by sending a
 * GetRecoveryUpdateInformation request through the module message router and waiting for the
 * reply. Both Read overloads pair BeginRead with EndRead on the same IAsyncResult. BeginRead
 * creates a fresh action id and passes along the progress and user-interaction delegates current
 * at that moment. EndRead waits on the router for the result under that id. Event subscriptions
 * use accessors that lock the instance.
 */
#region Using Directives
using System;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Messaging.Module.v22.Client;
using Nokia.Omsi.Data;
using Nokia.Omsi.Data.v22;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;

#endregion

namespace Nokia.Omsi.Module.v22
{
    /// <summary>
    /// RecoveryUpdateInformation class is used to get update information. 
    /// </summary>
    public class RecoveryUpdateInformation : FeatureBase
    {
        /// <summary>
        /// These are the backing delegates for the events. They stay null until a handler is added,
        /// and are handed to each request as they stand when BeginRead runs.
        /// </summary>
        private EventHandler<UserInteractionEventArgs> userInteractionEvent;
        private EventHandler<ProgressEventArgs> progressEvent;

        public event EventHandler<UserInteractionEventArgs> UserInteractionEvent
        {
            // Synchronized add and remove lock on this instance, so concurrent subscribers do not
            // overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.userInteractionEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.userInteractionEvent -= value;
            }
        }

        public override event EventHandler<ProgressEventArgs> ProgressEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.progressEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.progressEvent -= value;
            }
        }

        public RecoveryUpdateInformation(OmsiModule module, Connection connection)
            : base(module, connection)
        {
        }

        /// <summary>
        /// This overload goes through BeginRead(callback, state), which sends String.Empty as the
        /// model name.
        /// </summary>
        public UpdateInformation Read()
        {
            IAsyncResult asyncResult = this.BeginRead(null, null);
            return this.EndRead(asyncResult);
        }

        /// <summary>
        /// modelName is passed on unchanged; a null here reaches the router as null, while the
        /// parameterless Read sends String.Empty.
        /// </summary>
        public UpdateInformation Read(String modelName)
        {
            IAsyncResult asyncResult = this.BeginRead(modelName, null, null);
            return this.EndRead(asyncResult);
        }

        /// <summary>
        /// Starts getRecoveryUpdateInformation. 
        /// </summary>
        public IAsyncResult BeginRead(AsyncCallback callback, object state)
        {
            // String.Empty stands for "no model name" on this path.
            return this.BeginRead(String.Empty, callback, state);
        }

        /// <summary>
        /// Starts getRecoveryUpdateInformation. 
        /// </summary>
        public IAsyncResult BeginRead(String modelName, AsyncCallback callback, object state)
        {
            try
            {
                // The Guid identifies this request, and EndRead uses it to retrieve the matching
                // result from the router.
                Guid actionId = Guid.NewGuid();
                AsyncResult<UpdateInformation> asyncResult = new
                    AsyncResult<UpdateInformation>(callback, state, actionId, null);

                MessageRoutingParameters<UpdateInformation> routingParameters =
                        new MessageRoutingParameters<UpdateInformation>(
                                actionId,
                                new ProgressDelegate(this.ProgressCallback),
                                this.progressEvent, asyncResult,
                                new UserInteractionDelegate(this.UserInteractionCallback),
                                this.userInteractionEvent);

                // The router receives the routing parameters, the model name and this feature's
                // connection.
                this.ModuleMessageRouter.
                        GetRecoveryUpdateInformation(
                        routingParameters,
                        modelName,
                        this.Connection);

                return asyncResult;
            }
            catch (Exception exception)
            {
                // Exceptions are traced and then rethrown unchanged.
                Tracer.TraceException(exception);
                throw;
            }
        }

        public UpdateInformation EndRead(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // This throws InvalidCastException unless the handle is an
                // AsyncResult<UpdateInformation>, such as one returned by BeginRead here.
                AsyncResult<UpdateInformation> asyncResultTyped = (AsyncResult<UpdateInformation>)asyncResult;

                // This blocks until the router holds the result for this action id, then returns
                // it.
                return this.ModuleMessageRouter.WaitGetRecoveryUpdateInformationResult(asyncResultTyped.ActionId);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
        }
    }
}
