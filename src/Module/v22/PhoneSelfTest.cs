using System;
using System.Diagnostics.CodeAnalysis;
using Nokia.Omsi.Data;
using Nokia.Omsi.Data.v22;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Messaging.Module.v22;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Module.v22
{
    /// <summary>
    /// Runs the criteria for the Phone self test.
    /// </summary>
    public sealed class PhoneSelfTest : FeatureBase
    {
        /// <summary>
        /// PhoneSelfTest constructor.
        /// </summary>
        /// <param name="module">Manages communication with the server. Cannot be <b>Null</b>.</param>
        /// <param name="connection">Identifies the connection for communicating with the phone. Cannot be <b>Null</b>.</param>
        public PhoneSelfTest(OmsiModule module, Connection connection)
            : base(module, connection)
        {
        }

        /// <summary>
        /// Runs phone self test on a mobile device.
        /// </summary>
        /// <returns>Result of the phone self test procedure.</returns>
        /// <remarks>
        /// This method does not return until the phone self test has finished or an exception is
        /// thrown.
        /// </remarks>
        /// <exception cref="Nokia.Omsi.OmsiException">Command aborted.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Server does not support this functionality.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Service request not supported.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Module to server connection lost.</exception>
        /// <exception cref="Nokia.Omsi.OmsiException">Test failed.</exception>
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
        public PhoneSelfTestResult Run()
        {
            // This blocks the caller until EndRun returns the result or rethrows the failure.
            IAsyncResult result = BeginRun(null, null);
            return EndRun(result);
        }

        /// <summary>
        /// Asynchronous method of Run.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the selftest is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous
        /// request from other requests.</param>
        /// <returns>An IAsyncResult that references the asynchronous Run operation.</returns>
        public IAsyncResult BeginRun(AsyncCallback callback, object state)
        {
            try
            {
                // A fresh action id ties this request's progress, prompts and result together in
                // the router.
                Guid actionId = Guid.NewGuid();

                AsyncResult<PhoneSelfTestResult> asyncResult = new AsyncResult<PhoneSelfTestResult>(callback, state, actionId, null);

                // The ProgressEvent and UserInteraction delegates are read once here, so handlers
                // attached after BeginRun do not receive this run's callbacks.
                MessageRoutingParameters<PhoneSelfTestResult> messageRoutingParameters = new MessageRoutingParameters<PhoneSelfTestResult>(
                   actionId,
                   ProgressCallback,
                   ProgressEvent,
                   asyncResult,
                   UserInteractionCallback,
                   UserInteraction);

                // The self test uses only the connection; this feature is built without a phone
                // identifier.
                ModuleMessageRouter.PhoneSelfTest(messageRoutingParameters, Connection);

                return asyncResult;
            }
            catch (Exception e)
            {
                // Every failure is traced and then rethrown unchanged, so callers still see the
                // original exception.
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous Run operation to complete.
        /// </summary>
        /// <param name="asyncResult">An IAsyncResult that references the asynchronous
        /// Run operation.</param>
        /// <returns>Result of the phone self test.</returns>
        public PhoneSelfTestResult EndRun(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // This cast throws InvalidCastException for any IAsyncResult that did not come
                // from BeginRun.
                AsyncResult<PhoneSelfTestResult> result
                    = (AsyncResult<PhoneSelfTestResult>)asyncResult;

                // This waits on the action id, not on the async result's wait handle.
                return ModuleMessageRouter.WaitPhoneSelfTestResult(result.ActionId);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// ProgressEvent.
        /// </summary>
        public override event EventHandler<ProgressEventArgs> ProgressEvent;

        /// <summary>
        /// UserInteraction event.
        /// </summary>
        public event EventHandler<UserInteractionEventArgs> UserInteraction;
    }
}
