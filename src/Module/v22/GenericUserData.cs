using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml;
using Nokia.Omsi.Data;
using Nokia.Omsi.Data.v22;
using Nokia.Omsi.Internal;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Module.v22
{
    /// <summary>
    /// Methods that are related to the operation for possibility to handle generic
    ///  user data storages such as extended phonebooks or other data.
    /// </summary>
    public class GenericUserData : FeatureBase
    {
        /// <summary>
        /// This is a delegate that can be asynchronously invoked by the
        /// BeginGetGenericUserData method.
        /// </summary>
        /// <param name="asyncResult">A reference to the AsyncResult that was created by the
        /// BeginGetGenericUserData.</param>
        /// <param name="userDataList">List of name of user data storages to be retrieved.</param>
        /// <returns>Active User Data structure in XML format.</returns>
        private delegate XmlDocument ReceiveUserDataListDelegate(AsyncResult<byte[]> asyncResult
            , IList<string> userDataList);

        /// <summary>
        /// This is a delegate that can be asynchronously invoked by the
        /// <see cref="BeginSetGenericUserData"/> method.
        /// </summary>
        /// <param name="asyncResult">A reference to the <see cref="AsyncResult"/> that was created
        ///  by the <see cref="BeginSetGenericUserData"/>.</param>
        /// <param name="userData">Generic user data in XML format.</param>
        private delegate void SendUserDataDelegate(AsyncResult<string> asyncResult, XmlDocument userData);

        /// <summary>
        /// Delegate invoked asynchronously to receive the user data.
        /// </summary>
        private ReceiveUserDataListDelegate receiveUserDataListDelegate;

        /// <summary>
        /// Delegate invoked asynchronously to send the user data.
        /// </summary>
        private SendUserDataDelegate sendUserDataDelegate;

        /// <summary>
        /// A null list and an empty list are both rejected before any request is sent.
        /// </summary>
        private void ValidateUserDataList(IList<string> userDataList)
        {
            if (userDataList == null)
            {
                throw new ArgumentNullException("userDataList");
            }
            // Count can never be negative, so this only catches an empty list.
            if (userDataList.Count <= 0)
            {
                throw new ArgumentException("userDataList");
            }
        }

        /// <summary>
        /// This method is invoked asynchronously by BeginInvoke().
        /// </summary>
        /// <param name="asyncResult">A reference to the <see cref="AsyncResult"/> that was 
        /// created by the <see cref="BeginInvoke"/>.</param>
        /// <returns>All the user data that the module retrieved from the mobile device.</returns>
        private XmlDocument ReceiveUserData(AsyncResult<byte[]> asyncResult, IList<string> userDataList)
        {
            try
            {
                // Concatenate all user data from multiple messages to one XML document.
                List<byte> totalData = new List<byte>();

                // The first request goes out with sequence number 0, and the number rises by one
                // for each chunk requested.
                int sequenceNumber = 0;
                MessageRoutingParameters<GenericUserDataResult> messageRoutingParameters;
                GenericUserDataResult userData;
                do
                {
                    // Here the async result slot is null, so completion is signalled by the wait
                    // call below and not through the router.
                    messageRoutingParameters = new MessageRoutingParameters<GenericUserDataResult>(
                        asyncResult.ActionId,
                        ProgressCallback,
                        ProgressEvent,
                        null,
                        UserInteractionCallback,
                        UserInteraction);

                    ModuleMessageRouter.GetGenericUserData(messageRoutingParameters, Connection, PhoneIdentifier
                        , userDataList, sequenceNumber++);

                    // Each chunk is awaited before the next one is requested, so the chunks arrive
                    // in order.
                    userData = ModuleMessageRouter.WaitGetGenericUserDataResult(asyncResult.ActionId);
                    
                    // The chunk bytes are appended as they are; the XML is parsed only after the
                    // last chunk has arrived.
                    totalData.AddRange(userData.UserData);
                }
                while (userData.SequenceNumber < userData.NumberOfMessages);
                
                // The loop stops once the returned sequence number reaches the server's message
                // count; for example, with 3 messages it stops when the reply says 3.
                XmlDocument xmlDocument = new XmlDocument();
                // With the resolver set to null, external DTDs and entities are not fetched while
                // loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(new MemoryStream(totalData.ToArray()));

                return xmlDocument;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// This method is invoked asynchronously by <see cref="BeginInvoke"/>.
        /// </summary>
        /// <param name="asyncResult">A reference to the <see cref="AsyncResult"/> that was 
        /// created by the <see cref="BeginInvoke"/>.</param>
        /// <param name="userData">Generic user data in XML format.
        /// <para>
        /// The data is passed in a XmlElement. First child is "Body". Subchildren of
        /// Body element are "File". Each file is named with the file name including full
        /// absolute path.
        /// Each File element contains a base64 encoded file content that the application
        /// can save to the specified storage when module returns with
        /// sequenceNumber = numberOfMessages.
        /// </para>
        /// </param>
        private void SendUserData(AsyncResult<string> asyncResult, XmlDocument userData)
        {
            try
            {
                // The whole document is sent, element and attribute markup included.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(userData.OuterXml);
                // This is only a starting size for the stream; base64 output is about 4/3 of the
                // input length.
                MemoryStream memoryStream = new MemoryStream(bytes.Length * 2);

                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
                xmlTextWriter.WriteBase64(bytes, 0, bytes.Length);
                // Close must come before ToArray, so the writer's buffered output, the last
                // partial base64 group included, reaches the stream.
                xmlTextWriter.Close();
                byte[] base64EncodedBytes = memoryStream.ToArray();

                // The chunk size is MaximumTransferUnit times 1000 bytes; for example, with a unit
                // of 4, 9000 bytes of base64 give ceiling(9000/4000) = 3 messages.
                int numberOfMessages = Convert.ToInt32(Math.Ceiling(base64EncodedBytes.Length * 1.0 / (Module.MaximumTransferUnit * 1000)));

                int sequenceNumber = 0;
                // A do-while loop always sends at least one message, even when the payload is
                // empty and numberOfMessages is 0.
                do
                {
                    MessageRoutingParameters<string> messageRoutingParameters = new MessageRoutingParameters<string>(
                        asyncResult.ActionId,
                        ProgressCallback,
                        ProgressEvent,
                        null,
                        UserInteractionCallback,
                        UserInteraction);

                    // Divide user data into smaller chunks.
                    int currentMessageStartPosition = sequenceNumber * Module.MaximumTransferUnit * 1000;
                    // The last chunk holds whatever is left over; in the 9000-byte example the
                    // third chunk is 1000 bytes.
                    int currentMessageSize = Math.Min(Module.MaximumTransferUnit * 1000, base64EncodedBytes.Length - currentMessageStartPosition);

                    byte[] currentMessageBytes = new byte[currentMessageSize];
                    Array.Copy(base64EncodedBytes, currentMessageStartPosition, currentMessageBytes
                        , 0, currentMessageBytes.Length);

                    ModuleMessageRouter.SetGenericUserData(messageRoutingParameters, Connection, PhoneIdentifier, currentMessageBytes, sequenceNumber);
                    // Each chunk is acknowledged before the next is sent, which keeps the sequence
                    // numbers in order.
                    ModuleMessageRouter.WaitSetGenericUserDataResult(asyncResult.ActionId);

                    // The sequence number sent runs from 0 to numberOfMessages minus 1.
                    sequenceNumber++;
                }
                while (sequenceNumber < numberOfMessages);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// The constructor to used internally.
        /// </summary>
        /// <param name="module">Manages communication with the server. Cannot be Null.</param>
        /// <param name="connectionId">Identifies the connection for communicating
        /// with the phone. Must not be Null.</param>
        /// <param name="phoneId">Identifies a single mobile device. Must not be Null.</param>
        /// <exception cref="System.Exception">Default Exception.</exception>
        public GenericUserData(OmsiModule module, Connection connectionId
            , PhoneIdentifier phoneId)
            : base(module, connectionId, phoneId)    
        {
        }

        /// <summary>
        /// ProgressEvent.
        /// </summary>
        public override event EventHandler<ProgressEventArgs> ProgressEvent;

        /// <summary>
        /// UserInteraction event handler.
        /// </summary>
        public event EventHandler<UserInteractionEventArgs> UserInteraction;

        /// <summary>
        /// Retrieves all the user data from mobile device.
        /// </summary>
        /// <param name="userDataList">List of user data storages to be retrieved.
        /// <para>
        /// Used to specify which user data is going to be retrieved from the phone. One
        /// should see list of supported user data from the connection procedure.
        /// </para>
        /// </param>
        /// <returns>Active User Data structure in XML format.
        /// <para>
        /// The user data from the phone is passed in a XmlDocument. First child is "omsiuserdata".
        /// Subchildren of omsiuserdata elements are one or more "userdata" elements. Each userdata
        /// element contains base64 encoded data that the application can decode before further processing.
        /// Name of the userdata element indicates what kind of user data it contains. For example if
        /// the request to userDataList was {&quot;cal&quot;} then the result would
        /// be &lt;omsiuserdata&gt;&lt;userdata name=&quot;cal&quot;&gt; ... &lt;/userdata&gt;&lt;/omsiuserdata&gt;.
        /// Currently the type of user data supported is "cal" which contains calendar items.
        /// </para>
        /// </returns>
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
        public XmlDocument GetGenericUserData(IList<string> userDataList)
        {
            // This blocks until every chunk has been received and parsed.
            IAsyncResult result = BeginGetGenericUserData(userDataList, null, null);
            return EndGetGenericUserData(result);
        }
        
        /// <summary>
        /// Retrieves all the user data from mobile device asynchronously.
        /// </summary>
        /// <param name="userDataList">List of user data storages to be retrieved.
        /// <para>
        /// Used to specify which user data is going to be retrieved from the phone. One
        /// should see list of supported user data from the connection procedure.
        /// </para>
        /// </param>
        /// <param name="callback">An optional asynchronous callback, to be called when the
        /// operation request is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular
        /// asynchronous request from other requests.</param>
        /// <returns>Active User Data structure in XML format.
        /// <para>
        /// The user data from the phone is passed in a XmlDocument. First child is
        /// "omsiuserdata".
        /// Subchildren of omsiuserdata elements are one or more "userdata" elements. Each
        /// userdata element contains base64 encoded data that the application can decode before
        /// further processing. The name of the userdata element indicates what kind of user
        /// data it contains. For example, if the request to userDataList was
        /// {&quot;cal&quot;} then the result would
        /// be:
        /// &lt;omsiuserdata&gt;&lt;userdata name=&quot;cal&quot;&gt;base64 encoded
        /// data&lt;/userdata&gt;&lt;/omsiuserdata&gt;,
        /// where base64 encoded data is replaced by actual data. Currently the type of user
        /// data supported is cal which contains calendar items.
        /// </para>
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
          Justification = "Disposing of asyncResult causes OperationEnded exception.")]
        public IAsyncResult BeginGetGenericUserData(IList<string> userDataList, AsyncCallback callback
            , Object state)
        {
            try
            {
                ValidateUserDataList(userDataList);

                Guid actionId = Guid.NewGuid();
                AsyncResult<byte[]> asyncResult = new AsyncResult<byte[]>(callback, state, actionId, null);

                // A second Begin call replaces the field; End takes the delegate that started the
                // call from the IAsyncResult, as EndInvoke requires.
                receiveUserDataListDelegate = ReceiveUserData;

                // Asynchronously invoke method.
                IAsyncResult invokeResult = receiveUserDataListDelegate.BeginInvoke(asyncResult, userDataList, callback, state);

                // This returns the delegate's own IAsyncResult rather than asyncResult, and
                // callback and state are passed to BeginInvoke as well.
                return invokeResult;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous GetGenericUserData operation to complete,
        ///  and returns the results.
        /// </summary>
        /// <param name="asyncResult">The  IAsyncResult that references the asynchronous
        ///  GetGenericUserData operation.</param>
        /// <returns>Active User Data structure in XML format.
        /// <para>
        /// The user data from the phone is passed in a XmlDocument. First child is "omsiuserdata".
        /// Subchildren of omsiuserdata elements are one or more "userdata" elements. Each userdata
        /// element contains base64 encoded data that the application can decode before further processing.
        /// Name of the userdata element indicates what kind of user data it contains. For example if
        /// the request to userDataList was {&quot;cal&quot;} then the result would
        /// be &lt;omsiuserdata&gt;&lt;userdata name=&quot;cal&quot;&gt; ... &lt;/userdata&gt;&lt;/omsiuserdata&gt;.
        /// Currently the type of user data supported is "cal" which contains calendar items.
        /// </para>
        /// </returns>
        public XmlDocument EndGetGenericUserData(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // EndInvoke rethrows any exception that ReceiveUserData threw on its worker
                // thread.
                XmlDocument xmlDoc = ((ReceiveUserDataListDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)asyncResult).AsyncDelegate).EndInvoke(asyncResult);
                // A null document is reported as ArgumentNullException, even though it is a result
                // and not an argument.
                if (xmlDoc == null)
                {
                    throw new ArgumentNullException("xmlDoc");
                }

                return xmlDoc;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Sends the specified user data for mobile device.
        /// </summary>
        /// <param name="userData">Generic user data in XML format.
        /// <para>
        /// The application passes the user data in a XmlDocument. First child must be "omsiuserdata".
        /// Subchildren of omsiuserdata elements are one or more "userdata" elements. Each userdata
        /// element must contain base64 encoded data that the application may decode
        /// before further processing. UserData name of the userdata element must indicate
        /// what kind of user data it contains. For example if the user data contains calendar
        /// information then the result would
        /// be &lt;omsiuserdata&gt;&lt;userdata name=&quot;cal&quot;&gt; ... &lt;/userdata&gt;&lt;/omsiuserdata&gt;.
        /// Currently the type of user data supported is "cal" which contains calendar items.
        /// </para>
        /// </param>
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
        public void SetGenericUserData(XmlDocument userData)
        {
            IAsyncResult result = BeginSetGenericUserData(userData, null, null);
            EndSetGenericUserData(result);
        }

        /// <summary>
        /// Begins an asynchronous request to send generic user data.
        /// </summary>
        /// <param name="userData">Generic user data in XML format.
        /// <para>
        /// The application passes the user data in a XmlDocument. First child must be "omsiuserdata".
        /// Subchildren of omsiuserdata elements are one or more "userdata" elements. Each userdata
        /// element must contain base64 encoded data that the application may decode before further
        /// processing. The name of the userdata element must indicate what kind of user data it contains.
        /// For example, if the user data contains calendar information then the
        /// result would be:
        /// &lt;omsiuserdata&gt;&lt;userdata name=&quot;cal&quot;&gt; base64 encoded data
        /// &lt;/userdata&gt;&lt;/omsiuserdata&gt;,
        /// where base64 encoded data is replaced by actual data. Currently the type of user data
        /// supported is cal which contains calendar items.
        /// </para>
        /// </param>
        /// <param name="callback">An optional asynchronous callback, to be called when the SetGenericUserData
        /// operation request is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular
        /// asynchronous request from other requests.</param>
        /// <returns>An IAsyncResult that references the asynchronous SetGenericUserData operation
        /// request sent.</returns>
        public IAsyncResult BeginSetGenericUserData(XmlDocument userData, AsyncCallback callback
            , Object state)
        {
            try
            {
                if (userData == null)
                {
                    throw new ArgumentNullException("userData");
                }

                Guid actionId = Guid.NewGuid();

                AsyncResult<string> asyncResult = new AsyncResult<string>(callback, state, actionId, null);
                
                // A second Begin call replaces the field; End takes the delegate that started the
                // call from the IAsyncResult, as EndInvoke requires.
                sendUserDataDelegate = SendUserData;

                // Asynchronously invoke method.
                IAsyncResult invokeResult = sendUserDataDelegate.BeginInvoke(asyncResult, userData, callback, state);

                return invokeResult;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous SetGenericUserData operation to complete,
        /// and returns the results.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that references the asynchronous
        /// SetGenericUserData operation.</param>
        public void EndSetGenericUserData(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // EndInvoke rethrows any chunk-send failure here, on the caller's thread.
                ((SendUserDataDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)asyncResult).AsyncDelegate).EndInvoke(asyncResult);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Retrieves all the generic user data bundles that the current phone or module supports.
        /// </summary>
        /// <returns>Supported user data list from the server.</returns>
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
        public SupportedGenericUserDataResult GetSupportedGenericUserData()
        {
            IAsyncResult result = BeginGetSupportedGenericUserData(null, null);
            return EndGetSupportedGenericUserData(result);
        }

        /// <summary>
        /// Begins an asynchronous request to get supported generic user data.
        /// </summary>
        /// <param name="callback">An optional callback to invoke when the
        /// asynchronous operation is complete.</param >
        /// <param name="state">A user-provided object that distinguishes
        /// this particular asynchronous request from other requests.</param>
        /// <returns>Supported generic user data in XML format.</returns>
        public IAsyncResult BeginGetSupportedGenericUserData(AsyncCallback callback
            , Object state)
        {
            try
            {
                // Unlike the get and set user-data calls, this one is routed by the router
                // directly rather than on a delegate thread.
                Guid actionId = Guid.NewGuid();
                AsyncResult<SupportedGenericUserDataResult> asyncResult = new AsyncResult<SupportedGenericUserDataResult>(callback, state, actionId, null);

                MessageRoutingParameters<SupportedGenericUserDataResult> messageRoutingParameters = new MessageRoutingParameters<SupportedGenericUserDataResult>(
                   actionId,
                   ProgressCallback,
                   ProgressEvent,
                   asyncResult,
                   UserInteractionCallback,
                   UserInteraction);
                
                ModuleMessageRouter.GetSupportedGenericUserData(messageRoutingParameters, Connection, PhoneIdentifier);

                return asyncResult;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous GetSupportedGenericUserData operation to complete,
        ///  and returns the results.
        /// </summary>
        /// <param name="asyncResult">The  IAsyncResult that references the asynchronous
        ///  GetGenericUserData operation.</param>
        /// <returns>Supported generic user data list from the server.</returns>
        public SupportedGenericUserDataResult EndGetSupportedGenericUserData(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                AsyncResult<SupportedGenericUserDataResult> result
                    = (AsyncResult<SupportedGenericUserDataResult>)asyncResult;

                // This casts to the generic AsyncResult only to read its action id.
                return ModuleMessageRouter.WaitGetSupportedGenericUserDataResult(result.ActionId);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }
    }
}
