/*
 * Reads information from a connected phone by sending a GetPhoneInfo request through the module
 * message router and waiting for its reply. Read is the synchronous path: it calls BeginRead and
 * then EndRead with the same IAsyncResult. BeginRead tags the request with a fresh action id and
 * hands the router the progress and user-interaction delegates as they stand at that moment.
 * EndRead then asks the router for the result stored under that id. Event subscriptions go through
 * accessors that lock the instance.
 */
#region Using Directives
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Nokia.Omsi.Module.v22;
using Nokia.Omsi.Data;
using Nokia.Omsi.Data.v22;
using Nokia.Omsi.Extended.v10;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Internal.Messaging.Module.v22.Client;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Messaging.Module.v22.Server;
using System.Web;
#endregion

namespace Nokia.Omsi.Module.v22
{
    /// <summary>
    /// PhoneInfo class is used to read phone information.
    /// </summary>
    public class PhoneInfo : FeatureBase
    {
        /// <summary>
        /// These are the backing delegates for the two events. Each is null until a handler is
        /// added, and its current value is passed to every request that BeginRead starts.
        /// </summary>
        private EventHandler<UserInteractionEventArgs> userInteractionEvent;
        private EventHandler<ProgressEventArgs> progressEvent;

        public event EventHandler<UserInteractionEventArgs> UserInteractionEvent
        {
            // Synchronized makes add and remove lock on this instance, so concurrent subscriptions
            // cannot lose a handler while the delegate field is being recombined.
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

        /// <summary>
        /// This overrides the base class event, so subscribers reach this class's own progressEvent
        /// field.
        /// </summary>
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

        public PhoneInfo(OmsiModule module, Connection connection)
            : base(module, connection)
        {
        }

        #region GetPhoneInfo
        /// <summary>
        /// Reads phone information.
        /// </summary>
        public PhoneInformationResult Read(bool includeUpdateInformation)
        {
            // use closed BeginRead-EndRead-pair for public synchronous method
            IAsyncResult asyncResult = this.BeginRead(includeUpdateInformation, null, null);
            // No callback or state is given because the caller waits directly: EndRead returns the
            // router's result for the action id created in BeginRead.
            return this.EndRead(asyncResult);
        }

        /// <summary>
        /// Reads phone information.
        /// </summary>
        public System.IAsyncResult BeginRead(bool includeUpdateInformation, AsyncCallback callback, object state)
        {
            try
            {
                // The new Guid is the only key EndRead later uses to ask the router for this
                // request's result.
                Guid actionId = Guid.NewGuid();
                AsyncResult<PhoneInformationResult> asyncResult = new
                    AsyncResult<PhoneInformationResult>(callback, state, actionId, null);

                // The routing parameters bundle the action id, the callback delegates, the handler
                // snapshots and the async result, so the router can report progress and completion
                // for this one request.
                MessageRoutingParameters<PhoneInformationResult> routingParameters =
                        new MessageRoutingParameters<PhoneInformationResult>(
                                actionId,
                                new ProgressDelegate(this.ProgressCallback),
                                this.progressEvent, asyncResult,
                                new UserInteractionDelegate(this.UserInteractionCallback),
                                this.userInteractionEvent);

                // includeUpdateInformation is forwarded unchanged along with this feature's
                // connection.
                this.ModuleMessageRouter.GetPhoneInfo(routingParameters, this.Connection,
                        includeUpdateInformation);

                return asyncResult;
            }
            catch (Exception exception)
            {
                // Each failure is traced, and the bare throw then rethrows the same exception
                // object to the caller.
                Tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Reads phone information.
        /// </summary>
        public PhoneInformationResult EndRead(System.IAsyncResult asyncResult)
        {
            try
            {
                // A null handle is rejected up front, before the cast below would have to deal
                // with it.
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // The cast throws InvalidCastException for any other IAsyncResult type, for
                // example the AsyncResult<UpdateInformation> returned by
                // RecoveryUpdateInformation.BeginRead.
                AsyncResult<PhoneInformationResult> asyncResultTyped =
                    (AsyncResult<PhoneInformationResult>)asyncResult;

                return this.ModuleMessageRouter.WaitGetPhoneInfoResult(asyncResultTyped.ActionId);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
        }
        #endregion GetPhoneInfo
    }
}
