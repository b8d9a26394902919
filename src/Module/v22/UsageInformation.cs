using System;
using System.Diagnostics.CodeAnalysis;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Messaging.Module.v22;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Module.v22
{
    /// <summary>
    /// UsageInformation.
    /// </summary>
    public sealed class UsageInformation : FeatureBase
    {
        /// <summary>
        /// Internal constructor for usage information.
        /// </summary>
        /// <param name="module">The module that will manage the intercommunication.</param>
        /// <param name="connectionId">A reference to a object identifying the specific
        ///  connection to be used for this operation.</param>
        /// <param name="phoneIdentifier">A reference to an object identifying the specific phone
        ///  to be used for this operation.</param>
        public UsageInformation(OmsiModule module, Connection connectionId
            , PhoneIdentifier phoneIdentifier)
            : base(module, connectionId, phoneIdentifier)
        {
        }

        /// <summary>
        /// UserInteraction event handler.
        /// </summary>
        public event EventHandler<UserInteractionEventArgs> UserInteraction;

        /// <summary>
        /// ProgressEvent.
        /// </summary>
        public override event EventHandler<ProgressEventArgs> ProgressEvent;

        /// <summary>
        /// Reads UsageInformation for a mobile device.
        /// </summary>
        /// <returns>A reference to an object containing the requested usage information.</returns>
        /// <exception cref="Nokia.Omsi.OmsiException">Command aborted.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Server does not support this functionality.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Service request not supported.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Module to server connection lost.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Cannot proceed, retry later.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Module to phone communication error.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Command designator not supported.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">The default exception.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Control document syntax error.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Already performing/performed requested command.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Software error.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Data file handling error. e.g. can't save progress report xml.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">DCF loading error.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Connection cannot be established to server.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Connection cannot be established to phone.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Wrong password.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Server not running.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Protocol version is not supported.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Function is not connected to server.</exception>
        public UsageInfoResult Read()
        {
            // This blocks until the usage information arrives or the request fails.
            IAsyncResult result = BeginRead(null, null);
            return EndRead(result);
        }

        /// <summary>
        /// Begins an asynchronous request to read UsageInformation.
        /// </summary>
        /// <param name="callback">A reference to an optional callback delegate executed at the
        /// completion of this operation.</param>
        /// <param name="state">A reference to an object that will contain this operation's state when
        /// its execution completes.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "Really does dispose of the ASyncResult.")]
        public IAsyncResult BeginRead(AsyncCallback callback, object state)
        {
            try
            {
                // The action id links this read's progress, prompts and result within the router.
                Guid actionId = Guid.NewGuid();

                AsyncResult<UsageInfoResult> asyncResult = new AsyncResult<UsageInfoResult>(callback, state, actionId, null);

                // Event delegates are captured now, so handlers attached later miss this read.
                MessageRoutingParameters<UsageInfoResult> messageRoutingParameters = new MessageRoutingParameters<UsageInfoResult>(
                    actionId,
                    ProgressCallback,
                    ProgressEvent,
                    asyncResult,
                    UserInteractionCallback,
                    UserInteraction);

                // The argument order differs here: the phone identifier comes before the
                // connection.
                ModuleMessageRouter.GetUsageInfo(messageRoutingParameters, PhoneIdentifier, Connection);

                return asyncResult;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous Read operation to complete.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that references the asynchronous read usage information request.</param>
        public UsageInfoResult EndRead(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // An IAsyncResult that did not come from BeginRead fails this cast with
                // InvalidCastException.
                AsyncResult<UsageInfoResult> result
                    = (AsyncResult<UsageInfoResult>)asyncResult;

                // This blocks on the router until the result for this action id arrives.
                return ModuleMessageRouter.WaitGetUsageInfoResult(result.ActionId);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }
    }
}
