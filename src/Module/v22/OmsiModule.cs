namespace Nokia.Omsi.Module.v22
{
    using System;
    using System.Collections.Generic;

    using Nokia.Omsi.Data;
    using Nokia.Omsi.Data.v22;
    using Nokia.Omsi.Extended.v10;
    using Nokia.Omsi.Internal.Messaging;
    using Nokia.Omsi.Internal.Messaging.Module.v22;
    using Nokia.Omsi.Internal.Utils;

    using Connection = Nokia.Omsi.Data.Connection;
    using ProgressReport = Nokia.Omsi.Data.ProgressReport;

    /// <summary>
    /// Implementation of Public API OMSI Module interface.
    ///
    /// Default module implementation does not pool OMSI Session instances, but instantiates always new session and
    /// terminates the session on module Shutdown.
    /// </summary>
    /// <exception cref="CommunicationSystemException">
    /// Thrown when module has any exception in the communication with the Server.
    /// </exception>
    public sealed class OmsiModule : IDisposable, IModule
    {
        #region Instance fields

        /// <summary>
        /// Stores if the object has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Application tracer.
        /// </summary>
        private ThreadSafeTracer tracer;

        /// <summary>
        /// Message router instance for the request execution.
        /// </summary>
        private ModuleMessageRouter moduleMessageRouter;

        /// <summary>
        /// Utility objects.
        /// </summary>
        private OmsiExtended extended;

        #endregion

        #region Internal events

        /// <summary>
        /// Enclosed handler of get all phone models progress event.
        /// </summary>
        private event EventHandler<ProgressEventArgs> GetAllPhoneModelsProgressHandler;

        /// <summary>
        /// Enclosed handler of login progress event.
        /// </summary>
        private event EventHandler<ProgressEventArgs> LoginProgressHandler;

        /// <summary>
        /// Enclosed handler of logout progress event.
        /// </summary>
        private event EventHandler<ProgressEventArgs> LogoutProgressHandler;

        /// <summary>
        /// Enclosed handler of get all connections progress event.
        /// </summary>
        private event EventHandler<ProgressEventArgs> GetAllConnectionProgressHandler;

        /// <summary>
        /// Enclosed handler of phone connection event.
        /// </summary>
        private event EventHandler<PhoneConnectedEventArgs> PhoneConnectedHandler;

        /// <summary>
        /// Enclosed handler of module upgrade status event.
        /// </summary>
        private event EventHandler<ModuleUpgradeStatusChangedEventArgs> ModuleUpgradeStatusChangedHandler;

        #endregion

        #region Event callbacks
        /// <summary>
        /// Event callback handler for progress reports.
        ///
        /// Callback is sent every time when progress activity has progressed during the related action.
        /// </summary>
        /// <param name="actionID">
        /// Related action ID.
        /// </param>
        /// <param name="progressReportData">
        /// Progress report data.
        /// </param>
        /// <param name="handler">
        /// Actual handler to pass event args to.
        /// </param>
        private void ProgressCallback(Guid actionID, ProgressReport progressReportData, EventHandler<ProgressEventArgs> handler)
        {
            // Exceptions from creating the args or from listener code are traced and then rethrown
            // with "throw;", which keeps the original stack and lets the caller of this callback
            // see the failure.
            try
            {
                // The report is wrapped per call, so each listener invocation gets its own args
                // object.
                var args = new ProgressEventArgs(progressReportData);
                this.tracer.TraceVerbose("Received progress event:{0}{1}", Environment.NewLine, args);

                // Invoke event if it is not null (if not EventHandler is null):
                if (handler != null)
                {
                    this.tracer.TraceVerbose("Sending progress event to listeners.");
                    // The handler is the delegate captured when the Begin call built its routing
                    // parameters, not the current event field. Delegates are immutable, so
                    // listeners added after Begin are not called for that action.
                    handler(this, args);
                }
            }
            catch (Exception exception)
            {
                // The exception is traced before the rethrow because the invoking thread may not
                // belong to the application.
                tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Event callback handler for module upgrade status changed.
        ///
        /// Callback is sent every time when progress activity has progressed during the related action.
        /// </summary>
        /// <param name="timeEstimate">
        /// Additional information on the event.
        /// </param>
        private void ModuleUpgradeStatusChangedCallback(TimeSpan timeEstimate)
        {
            // The args are built outside the try block, so a failure while building them is not
            // traced here.
            var args = new ModuleUpgradeStatusChangedEventArgs(timeEstimate);

            // Trace all events in the infoLevel, because they are limited:
            this.tracer.TraceInformation("Received module upgrade status changed event:{0}{1}.", Environment.NewLine, args);

            try
            {
                // Assign the event:
                var tempHandler = this.ModuleUpgradeStatusChangedHandler;

                // Invoke event if it is not null (if not EventHandler is null):
                if (tempHandler != null)
                {
                    this.tracer.TraceVerbose("Sending module upgrade status event to listeners.");
                    // The handler is copied to a local first so a concurrent remove cannot null it
                    // between the check and the call.
                    tempHandler(this, args);
                }
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Event callback handler for phone connection status.
        ///
        /// Callback is sent every time when a phone is connected or disconnected.
        /// </summary>
        /// <param name="omsiConnection">
        /// Connection information.
        /// </param>
        private void PhoneConnectedCallback(Connection omsiConnection)
        {
            // The args are built before the try block, so only listener failures pass through the
            // trace-and-rethrow path.
            var args = new PhoneConnectedEventArgs(omsiConnection);

            // Trace all events in the infoLevel, because they are limited:
            this.tracer.TraceInformation("Received phone status event:{0}{1}.", Environment.NewLine, args);

            try
            {
                // Assign the event:
                var tempHandler = this.PhoneConnectedHandler;

                // Invoke event if it is not null (if not EventHandler is null):
                if (tempHandler != null)
                {
                    this.tracer.TraceVerbose("Sending phone status event to listeners.");
                    // The handler is read from the event field at call time, so listeners added
                    // after login still get connection changes.
                    tempHandler(this, args);
                }
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for the implicit OMSI Session factory.
        /// </summary>
        /// <param name="tracer">
        /// Tracer object for this module implementation.
        /// </param>
        /// <param name="moduleEndpoint">
        /// OMSI Server WSDL web service endpoint.
        /// </param>
        /// <param name="clientPortNumber">
        /// Client port number to listen for callbacks.
        /// </param>
        internal OmsiModule(ThreadSafeTracer tracer, string moduleEndpoint, ushort clientPortNumber)
        {
            // The tracer is shared with the router, so module and router write to the same trace.
            this.tracer = tracer;
            // The router is created in the constructor, so every member that reads
            // moduleMessageRouter can assume it is not null.
            this.moduleMessageRouter = new ModuleMessageRouter(tracer, moduleEndpoint, clientPortNumber);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the OMSI message router linked to this module.
        /// </summary>
        internal ModuleMessageRouter ModuleMessageRouter
        {
            get
            {
                return this.moduleMessageRouter;
            }
        }

        /// <summary>
        /// Gets the extended OMSI utilities object instance linked to this module.
        /// </summary>
        internal OmsiExtended OmsiExtended
        {
            get
            {
                return this.extended;
            }
        }

        /// <summary>
        /// Gets the session ID of this module.
        /// </summary>
        public string SessionId
        {
            get
            {
                // The session ID comes from the router, so it is only meaningful after login has
                // completed.
                return this.moduleMessageRouter.SessionId;
            }
        }

        /// <summary>
        /// Gets internal tracer of this module.
        /// </summary>
        internal ThreadSafeTracer Tracer
        {
            get
            {
                return this.tracer;
            }
        }

        /// <summary>
        /// Gets maximum transfer unit to use for recovery updates.
        /// </summary>
        internal int MaximumTransferUnit
        {
            get
            {
                // The router owns this value; this property only exposes it inside the assembly.
                return this.moduleMessageRouter.MaximumTransferUnit;
            }
        }
        #endregion

        #region Initialization

        /// <summary>
        /// Pass needed implementation.
        /// </summary>
        /// <param name="omsiExtended">
        /// Utility container.
        /// </param>
        internal void Init(OmsiExtended omsiExtended)
        {
            // Init must run before BeginLogin, which throws InvalidOperationException while
            // extended is still null.
            if (omsiExtended == null)
            {
                throw new ArgumentNullException("omsiExtended");
            }

            this.extended = omsiExtended;
        }

        #endregion

        #region Events

        /// <summary>
        /// An event handler for GetAllPhoneModels progress event.
        /// </summary>
        /// <remarks>
        /// This transient event is always bound and reset on the actual operation.
        ///
        /// The event handler code handles locking internally. The user cannot directly
        /// lock the backing event variable of this event.
        ///
        /// Event instances are not accessible publicly.
        /// </remarks>
        public event EventHandler<ProgressEventArgs> GetAllPhoneModelsProgressEvent
        {
            // Synchronized locks on this module instance, so adds and removes are serialized
            // against one another and against every other Synchronized accessor of the same
            // object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.GetAllPhoneModelsProgressHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.GetAllPhoneModelsProgressHandler -= value;
            }
        }

        /// <summary>
        /// An event handler for Login progress event.
        /// </summary>
        /// <remarks>
        /// This transient event is always bound and reset on the actual operation.
        ///
        /// The event handler code handles locking internally. The user cannot directly
        /// lock the backing event variable of this event.
        ///
        /// Event instances are not accessible publicly.
        /// </remarks>
        public event EventHandler<ProgressEventArgs> LoginProgressEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.LoginProgressHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.LoginProgressHandler -= value;
            }
        }

        /// <summary>
        /// An event handler for Logout progress event.
        /// </summary>
        /// <remarks>
        /// This transient event is always bound and reset on the actual operation.
        ///
        /// The event handler code handles locking internally. The user cannot directly
        /// lock the backing event variable of this event.
        ///
        /// Event instances are not accessible publicly.
        /// </remarks>
        public event EventHandler<ProgressEventArgs> LogoutProgressEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.LogoutProgressHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.LogoutProgressHandler -= value;
            }
        }

        /// <summary>
        /// An event handler for Get all connections progress event.
        /// </summary>
        /// <remarks>
        /// This transient event is always bound and reset on the actual operation.
        ///
        /// The event handler code handles locking internally. The user cannot directly
        /// lock the backing event variable of this event.
        ///
        /// Event instances are not accessible publicly.
        /// </remarks>
        public event EventHandler<ProgressEventArgs> GetAllConnectionProgressEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.GetAllConnectionProgressHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.GetAllConnectionProgressHandler -= value;
            }
        }

        /// <summary>
        /// An event handler for phone connection changes.
        /// </summary>
        /// <remarks>
        /// This event is always bound and it is enabled when the module is connected.
        ///
        /// The event handler code handles locking internally. The user cannot directly
        /// lock the backing event variable of this event.
        ///
        /// Event instances are not accessible publicly.
        /// </remarks>
        public event EventHandler<PhoneConnectedEventArgs> PhoneConnected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.PhoneConnectedHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.PhoneConnectedHandler -= value;
            }
        }

        /// <summary>
        /// An event handler for module upgrade status change events.
        /// </summary>
        /// <remarks>
        /// This event is bound when the module is logged in.
        /// The event is unbound when module is logged out.
        ///
        /// The event handler code handles locking internally. The user cannot directly
        /// lock the backing event variable of this event.
        ///
        /// Event instances are not accessible publicly.
        /// </remarks>
        public event EventHandler<ModuleUpgradeStatusChangedEventArgs> ModuleUpgradeStatusChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.ModuleUpgradeStatusChangedHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.ModuleUpgradeStatusChangedHandler -= value;
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Control how receiving user interaction request messages should be handled.
        ///
        /// Requests are either automatically set to have a result or is user interaction expected.
        /// By default the value is true and the module does not treat request as exceptions when automatically set to result.
        /// </summary>
        public bool TreatUserInteractionsAsException
        {
            get
            {
                // This is stored on the router, because the router handles userInteraction
                // callbacks before any module code runs.
                return this.moduleMessageRouter.TreatUserInteractionsAsExceptions;
            }

            set
            {
                this.moduleMessageRouter.TreatUserInteractionsAsExceptions = value;
            }
        }

        /// <summary>
        /// Establishes a new session between the given module and a OMSI Server in the Namespace.
        /// </summary>
        /// <param name="loginParameters">
        /// Parameter object Login.
        /// </param>
        public void Login(LoginParameters loginParameters)
        {
            // This calls Begin and End back to back with no callback or state, so the call blocks
            // for the router's wait.
            IAsyncResult asyncResult = this.BeginLogin(loginParameters, null, null);
            this.EndLogin(asyncResult);
        }

        /// <summary>
        /// Establishes a new session between the given module and a OMSI Server in the Namespace.
        /// </summary>
        /// <param name="loginParameters">
        /// Parameter object Login.
        /// </param>
        /// <param name="callback">
        /// Callback executor for login.
        /// </param>
        /// <param name="state">
        /// Custom state object for login.
        /// </param>
        /// <returns>
        /// AsyncResult object for login.
        /// </returns>
        public IAsyncResult BeginLogin(LoginParameters loginParameters, AsyncCallback callback, object state)
        {
            try
            {
                // Validate action response delegate parameters.
                if (this.extended == null)
                {
                    throw new InvalidOperationException("The module has not been properly initialized: [missing OmsiExtended].");
                }

                if (loginParameters == null)
                {
                    throw new ArgumentNullException("loginParameters");
                }

                // The fresh action ID is the key that the loginResult callback must carry back to
                // reach this request.
                var actionId = Guid.NewGuid();

                // The application info is stored with the result container; other Begin calls pass
                // null here.
                var asyncResult = new AsyncResult<string>(callback, state, actionId, loginParameters.ApplicationInfo);

                // The progress handler is read now, so only LoginProgressEvent listeners attached
                // before this call see login progress.
                var routingParameters = new MessageRoutingParameters<string>(
                                            actionId,                                
                                            ProgressCallback, 
                                            this.LoginProgressHandler,
                                            asyncResult);

                // Initiate request to the server.
                // Note that results are set to result container low-level in the message router.

                this.moduleMessageRouter.Login(routingParameters, loginParameters);

                return asyncResult;
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

       /// <summary>
        /// Blocks any responses except for login-request responses until login-request has finished.
        /// </summary>
        /// <param name="asyncResult">
        /// Login begin operation's end operation.
        /// </param>
        public void EndLogin(IAsyncResult asyncResult)
        {
            try
            {
                // Validate input
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // Cast the input as the actual AsyncResult.
                var result = (AsyncResult<string>)asyncResult;

                // Blocking wait [try to retrieve value - this will block until result is received or timeout]
                this.moduleMessageRouter.WaitLoginResult(result.ActionId);

                // Register event handler:
                this.moduleMessageRouter.RegisterPhoneChangedEvent(this.PhoneConnectedCallback);
                this.moduleMessageRouter.RegisterModuleUpgradeStatusChangedEvent(this.ModuleUpgradeStatusChangedCallback);
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

       /// <summary>
        /// Get a list of all phone models connected to the OMS Server
        /// as there is no connection-specific phone model computation.
        ///
        /// Blocking call (consider async versions).
        /// Uses the configured timeout on the element SOAP:Body.
        /// </summary>
        /// <returns>
        /// List of phone model information.
        /// </returns>
        public IList<PhoneModelInformation> GetAllPhoneModels()
        {
            // This is the blocking form: Begin immediately followed by End on the same thread.
            IAsyncResult asyncResult = this.BeginGetAllPhoneModels(null, null);
            return this.EndGetAllPhoneModels(asyncResult);
        }

        /// <summary>
        /// Get a list of all phone models connected to the OMS Server.
        /// </summary>
        /// <param name="callback">
        /// Callback executor for login.
        /// </param>
        /// <param name="state">
        /// Custom state object for login.
        /// </param>
        /// <returns>
        /// AsyncResult object for login.
        /// </returns>
        public IAsyncResult BeginGetAllPhoneModels(AsyncCallback callback, object state)
        {
            try
            {
                // Create authorization identifier.
                var actionId = Guid.NewGuid();

                // Create result container to set response to. This has to be low-level within API.
                var asyncResult = new AsyncResult<IList<PhoneModelInformation>>(callback, state, actionId, null);

                // Construct routing information with the related action ID.
                var routingParameters = new MessageRoutingParameters<IList<PhoneModelInformation>>(
                                            actionId, 
                                            ProgressCallback, 
                                            this.GetAllPhoneModelsProgressHandler,
                                            asyncResult);

                // Send the request.
                // Note that results are set to result container low-level in the message router.
                this.moduleMessageRouter.GetAllPhoneModels(routingParameters);

                return asyncResult;
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Blocks any responses except for phone model request response until phone model request has finished.
        /// </summary>
        /// <param name="asyncResult">
        /// GetAllPhoneModels begin operation's end operation.
        /// </param>
        /// <returns>
        /// List of phone model information.
        /// </returns>
        public IList<PhoneModelInformation> EndGetAllPhoneModels(IAsyncResult asyncResult)
        {
            try
            {
                // Validate input
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // Cast the input as the actual AsyncResult.
                var result = (AsyncResult<IList<PhoneModelInformation>>)asyncResult;

                // Blocking wait [try to retrieve value - this will block until result is received or timeout]            
                return this.moduleMessageRouter.WaitGetAllPhoneModelsResult(result.ActionId);
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Get a list of all connections connected to the OMS Server.
        ///
        /// Blocking call (consider async versions).
        /// Uses the configured timeout on the element SOAP:Body.
        /// </summary>
        /// <returns>
        /// List of connection information.
        /// </returns>
        public IList<Connection> GetAllConnections()
        {
            IAsyncResult asyncResult = this.BeginGetAllConnections(null, null);
            return this.EndGetAllConnections(asyncResult);            
        }

        /// <summary>
        /// Get a list of all connections connected to the OMS Server.
        /// </summary>
        /// <param name="callback">
        /// Callback executor for login.
        /// </param>
        /// <param name="state">
        /// Custom state object for login.
        /// </param>
        /// <returns>
        /// AsyncResult object for login.
        /// </returns>
        public IAsyncResult BeginGetAllConnections(AsyncCallback callback, object state)
        {           
            try
            {
                // Create authorization identifier.
                var actionId = Guid.NewGuid();

                // Create result container to set response to. This has to be low-level within API.
                var asyncResult = new AsyncResult<IList<Connection>>(callback, state, actionId, null);

                // Construct routing information with the related action ID.
                var routingParameters = new MessageRoutingParameters<IList<Connection>>(
                                            actionId, 
                                            ProgressCallback, 
                                            this.GetAllConnectionProgressHandler,
                                            asyncResult);

                // Send the request.
                // Note that results are set to result container low-level in the message router.
                this.moduleMessageRouter.GetAllConnections(routingParameters);

                return asyncResult;
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Blocks any responses except for connection request response until connection request has finished.
        /// </summary>
        /// <param name="asyncResult">
        /// GetAllConnections begin operation's end operation.
        /// </param>
        /// <returns>
        /// List of connection information.
        /// </returns>
        public IList<Connection> EndGetAllConnections(IAsyncResult asyncResult)
        {
            try
            {
                // Validate input
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // Cast the input as the actual AsyncResult.
                var result = (AsyncResult<IList<Connection>>)asyncResult;

                // Blocking wait [try to retrieve value - this will block until result is received or timeout]            
                return this.moduleMessageRouter.WaitGetAllConnectionResult(result.ActionId);
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Ping an existing connection.
        ///
        /// Blocking call (consider async versions).
        /// Uses the configured timeout on the element SOAP:Body.
        /// </summary>
        /// <exception cref="CommunicationSystemException">
        /// If the system between the module and server was timed out.
        /// </exception>
        /// <returns>
        /// True on ping success, false otherwise (timeout).
        /// </returns>
        public bool Ping()
        {
            IAsyncResult result = this.BeginPing(null, null);
            return this.EndPing(result);
        }

        /// <summary>
        /// Ping an existing connection.
        /// </summary>
        /// <param name="callback">
        /// Callback executor.
        /// </param>
        /// <param name="state">
        /// Custom state object.
        /// </param>
        /// <returns>
        /// AsyncResult object.
        /// </returns>
        public IAsyncResult BeginPing(AsyncCallback callback, object state)
        {
            try
            {
                // Create authorization identifier.
                var actionId = Guid.NewGuid();

                // Create result container to set response to. This has to be low-level within API.
                var asyncresult = new AsyncResult<string>(callback, state, actionId, null);

                // Construct routing information with the related action ID.
                var routingParameters = new MessageRoutingParameters<string>(actionId, asyncresult);

                this.moduleMessageRouter.Ping(routingParameters);

                return asyncresult;
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Blocks any responses except for ping request response until ping request has finished.
        /// </summary>
        /// <param name="asyncResult">
        /// Ping begin operation's end operation.
        /// </param>
        /// <returns>
        /// True on ping success, false otherwise (timeout).
        /// </returns>
        public bool EndPing(IAsyncResult asyncResult)
        {
            try
            {
                // Validate input
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // Cast the input as the actual AsyncResult.
                var result = (AsyncResult<string>)asyncResult;

                // Blocking wait [try to retrieve value - this will block until result is received or timeout]            
                this.moduleMessageRouter.WaitPingResult(result.ActionId);

                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Gets the connection procedure of the given phone model.
        ///
        /// Blocking call (consider async versions).
        /// Uses the configured timeout on the element SOAP:Body.
        /// </summary>
        /// <param name="modelName">
        /// Phone model name.
        /// </param>
        /// <param name="useCase">
        /// Connection procedure's use.
        /// </param>
        /// <returns>
        /// Connection procedure document.
        /// </returns>
        public System.Xml.XmlDocument GetConnectionProcedure(string modelName, ConnectionProcedureUseCases useCase)
        {
            IAsyncResult result = this.BeginGetConnectionProcedure(modelName, useCase, null, null);
            return this.EndGetConnectionProcedure(result);
        }

        /// <summary>
        /// Gets the connection procedure of the given phone model.
        /// </summary>
        /// <param name="modelName">
        /// Phone model name.
        /// </param>
        /// <param name="useCase">
        /// Connection procedure's use.
        /// </param>
        /// <param name="callback">
        /// Callback executor for GetConnectionProcedure begin operation.
        /// </param>
        /// <param name="state">
        /// Custom state object for GetConnectionProcedure begin operation.
        /// </param>
        /// <returns>
        /// AsyncResult object for GetConnectionProcedure.
        /// </returns>
        public IAsyncResult BeginGetConnectionProcedure(string modelName, ConnectionProcedureUseCases useCase, AsyncCallback callback, object state)
        {
            try
            {
                // Only null is rejected here; an empty model name is sent to the server as it is.
                if (modelName == null)
                {
                    throw new ArgumentNullException("modelName");
                }

                // Create authorization identifier.
                var actionId = Guid.NewGuid();

                // Create result container to set response to. This has to be low-level within API.
                var asyncResult = new AsyncResult<ConnectionProcedureResult>(callback, state, actionId, null);

                // Construct routing information with the related action ID.
                var routingParameters = new MessageRoutingParameters<ConnectionProcedureResult>(actionId, asyncResult);
                
                // Send the request.
                // Note that results are set to result container low-level in the message router.
                moduleMessageRouter.GetConnectionProcedure(routingParameters, modelName, useCase);

                return asyncResult;
            }
            catch (Exception exception)
            {
                this.Tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Blocks any responses except for GetConnectionProcedure request response until GetConnectionProcedure request has finished.
        /// </summary>
        /// <param name="asyncResult">
        /// GetConnectionProcedure begin operation's end operation.
        /// </param>
        /// <returns>
        /// GetConnectionProcedure request result.
        /// </returns>
        public System.Xml.XmlDocument EndGetConnectionProcedure(IAsyncResult asyncResult)
        {
            try
            {
                // Validate input
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // Cast the input as the actual AsyncResult.
                var result = (AsyncResult<ConnectionProcedureResult>)asyncResult;

                // Blocking wait [try to retrieve value - this will block until result is received or timeout]    
                ConnectionProcedureResult connectionProcedureResult = moduleMessageRouter.WaitGetConnectionProcedureResult(result.ActionId);

                // The caller receives only the XmlDocument; any other part of the result object is
                // dropped.
                return connectionProcedureResult.ConnectionProcedure;
            }
            catch (Exception exception)
            {
                this.Tracer.TraceException(exception);
                throw;
            }
        }
       /// <summary>
        /// Logout module from all connections.
        ///
        /// Blocking call (consider async versions).
        /// Uses the configured timeout on the element SOAP:Body.
        /// </summary>
        public void Logout()
        {
            IAsyncResult result = this.BeginLogout(null, null);
            this.EndLogout(result);
        }

        /// <summary>
        /// Logout module from all connections.
        /// </summary>
        /// <param name="callback">
        /// Callback executor for login.
        /// </param>
        /// <param name="state">
        /// Custom state object for login.
        /// </param>
        /// <returns>
        /// AsyncResult object for login.
        /// </returns>
        public IAsyncResult BeginLogout(AsyncCallback callback, object state)
        {
            try
            {
                // Create authorization identifier.
                var actionId = Guid.NewGuid();

                // Create result container to set response to. This has to be low-level within API.
                var asyncResult = new AsyncResult<Guid>(callback, state, actionId, null);

                // Construct routing information with the related action ID.
                var routingParameters = new MessageRoutingParameters<Guid>(
                                            actionId, 
                                            ProgressCallback, 
                                            this.LogoutProgressHandler,
                                            asyncResult);

                // Send the logout request.
                // Note that results are set to result container low-level in the message router.
                this.moduleMessageRouter.Logout(routingParameters);

                return asyncResult;
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Blocks any responses except for logout-request response until logout-request has finished.
        /// </summary>
        /// <param name="asyncResult">
        /// Logout begin operation's end operation.
        /// </param>
        public void EndLogout(IAsyncResult asyncResult)
        {
            try
            {
                // Validate input
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // Cast the input as the actual AsyncResult.
                var result = (AsyncResult<Guid>)asyncResult;
                
                // Blocking wait [try to retrieve value - this will block until result is received or timeout]
                this.moduleMessageRouter.WaitLogoutResult(result.ActionId);

                // Unregister phone changed event:
                this.moduleMessageRouter.UnregisterPhoneChangedEvent();
                this.moduleMessageRouter.UnregisterModuleUpgradeStatusChangedEvent();
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Shuts down a running session with the OMSI Server.
        /// The non-existing session should not be solved from the session ID.
        ///
        /// Blocking call (consider async versions).
        /// Uses the configured timeout on the element SOAP:Body.
        /// </summary>
        /// <param name="timeout">
        /// The timeout to use when waiting for shutdown result.
        /// </param>
        /// <exception cref="TimeoutException">
        /// Thrown when expected result message does not come within the given timeout.
        /// </exception>
        /// <exception cref="CommunicationSystemException">
        /// If the system between the module and server was timed out.
        /// </exception>
        public void Shutdown(TimeSpan timeout)
        {
            try
            {
                // Trace values.
                this.tracer.TraceVerbose("Shutdown: {0}Timeout: {1}", Environment.NewLine, timeout);

                // The module router needs to call some action-related events
                // and requires internal-action ID to do so.
                var actionId = Guid.NewGuid();

                // Create slight empty routing parameters.
                var routingParameters = new MessageRoutingParameters<int>(actionId);

                // Send.
                this.moduleMessageRouter.ShutdownModule(routingParameters);

                // Wait for the result. Ignore the result value: all internal, the method should throw exceptions on errors.
                this.moduleMessageRouter.WaitShutdownResult(actionId, timeout);
            }
            catch (Exception exception)
            {
                this.tracer.TraceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Dispose the module.
        /// </summary>
        public void Dispose()
        {
            // Check if already disposed:
            if (this.disposed)
            {
                // A repeated Dispose is a no-op once the first call has finished.
                return;
            }

            // Shutdown is attempted only while a session exists, so disposing an unconnected
            // module skips the server round trip.
            if (this.moduleMessageRouter.IsSessionEstablished)
            {                
                // Automatically shutdown the module if shutdown has not been done yet.
                // Note: This sets the ModuleMessageRouter.SessionEstablished to false.
                // A refused or failed shutdown is traced and does not stop the disposal of the
                // router below.
                try
                {
                    this.Shutdown(new TimeSpan(0, 0, 3));
                }
                catch (Exception exception)
                {
                    this.tracer.TraceException(exception);
                }
            }

            this.moduleMessageRouter.Dispose();
            
            // The flag is set last, so only a Dispose that completes every step counts as done.
            this.disposed = true;
        }

        #endregion
    }
}
