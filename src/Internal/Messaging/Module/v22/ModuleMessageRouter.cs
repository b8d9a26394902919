using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Drawing;
using Nokia.Omsi.Internal;
using Nokia.Omsi.Internal.Data;
using Nokia.Omsi.Internal.Messaging.Module.v22.Client;
using Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes;
using Nokia.Omsi.Internal.Messaging.Module.v22.Server;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Internal.Messaging.Module.v22
{
    /// <summary>
    /// This class is responsible of routing all of the ASP.NET to
    /// SOAP and SOAP to ASP.NET interface between client application and Omsi module.
    /// </summary>
    internal sealed class ModuleMessageRouter : ModuleRouterBase
    {
        #region Member variables

        /// <summary>
        /// Controls actual communication with the module server application.
        /// </summary>
        private AspNetModuleInterface moduleInterfaceSOAPClient;

        /// <summary>
        /// Controls actual communication with the client application.
        /// </summary>
        private AspNetServerHost host;

        /// <summary>
        /// True if the object has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// ID of the session that the module is using.
        /// None is not acceptable, since that would indicate
        /// that the module has to re-login.
        /// </summary>
        private string sessionId = null;

        /// <summary>
        /// Parameters used to pass the client info to the module.
        /// </summary>
        private SessionParameters sessionParameters = null;

        /// <summary>
        /// This setting controls whether user interactions
        /// are automatically answered - or as exceptions.
        /// </summary>
        private bool treatUserInteractionsAsExceptions;


        /// <summary>
        /// Delegate for phone connected events.
        /// </summary>
        private PhoneConnectedDelegate modulePhoneChangedEvent = null;

        /// <summary>
        /// Delegate for module upgrade status events.
        /// </summary>
        private ModuleUpgradeStatusChangedDelegate moduleUpgradeStatusChangedEvent = null;

        /// <summary>
        /// Holds the list of attached phones.
        /// </summary>
        private ConnectionManager connectionManager;
        #endregion

        #region Private methods

        /// <summary>
        /// Creates a PhoneIdentifier instance using a <see cref="Nokia.Omsi.Data.PhoneIdentifier"/>
        /// instance to initialize it.
        /// </summary>
        /// <param name="phoneIdentifier">Supplies the <see cref="Nokia.Omsi.Data.PhoneIdentifier"/>
        /// instance of which the information to use in the creation.
        /// </param>
        /// <returns>Returns an instance of the <see cref="PhoneIdentifier"/> class that's initialized using
        /// the values from the parameter.
        /// </returns>
        private PhoneIdentifier GetPhoneIdentifier(Nokia.Omsi.Data.PhoneIdentifier phoneIdentifier)
        {
            // Copies the three phone identifiers one to one into the SOAP type. A null argument
            // throws a NullReferenceException, and every request builder that takes a phone id
            // relies on this helper.
            PhoneIdentifier result = new PhoneIdentifier();
            result.ESNNumber = phoneIdentifier.EsnNumber;
            result.IMEINumber = phoneIdentifier.ImeiNumber;
            result.MEID = phoneIdentifier.MeId;
            return result;
        }

        /// <summary>
        /// Creates a SessionParameters instance using the supplied parameters to
        /// initialize it.
        /// </summary>
        /// <param name="loginParameters">Supplies the parameters used to populate the returned
        /// SessionParameters instance.
        /// </param>
        /// <param name="clientWebServiceUrl">Supplies the client web service URL to be set in the
        /// session parameters.
        /// </param>
        /// <returns>Returns an instance of the <see cref="SessionParameters"/> class.
        /// </returns>
        private SessionParameters GetSessionParameters(Nokia.Omsi.Data.LoginParameters loginParameters, Uri clientWebServiceUrl)
        {
            SessionParameters sessionParameters = new SessionParameters();

            // The client callback URL travels inside the session parameters, so the module knows
            // where to send results for this session.
            sessionParameters.clientWebServiceURL = clientWebServiceUrl.ToString();
            sessionParameters.clientName = loginParameters.ApplicationInfo.ApplicationName;
            sessionParameters.clientVersion = loginParameters.ApplicationInfo.ApplicationVersion;
            sessionParameters.vendorName = loginParameters.ApplicationInfo.ApplicationVendor;
            sessionParameters.language = loginParameters.CultureInfo.TwoLetterISOLanguageName;
            // RegionInfo is built from the culture name, so a neutral culture such as "fi" with no
            // region part throws an ArgumentException here. A specific culture such as "fi-FI"
            // gives language "fi" and country "FI".
            sessionParameters.country = new RegionInfo(loginParameters.CultureInfo.ToString()).TwoLetterISORegionName;
            // Only Online and Offline are mapped. Any other Mode value stops the login before
            // anything is sent to the module.
            switch (loginParameters.Mode)
            {
                case Nokia.Omsi.Mode.Online:
                    sessionParameters.offlineMode = false;
                    break;
                case Nokia.Omsi.Mode.Offline:
                    sessionParameters.offlineMode = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }

            // create the proxy servers object
            Nokia.Omsi.Data.ProxySettings proxySettings = loginParameters.ProxySettings;
            // The library proxy settings are copied field by field into the SOAP type. A null
            // ProxySettings on the login parameters throws a NullReferenceException.
            sessionParameters.proxySettings = new Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes.ProxySettings();
            sessionParameters.proxySettings.address = proxySettings.Address;
            sessionParameters.proxySettings.autoConfigScript = proxySettings.AutoConfigScript;
            sessionParameters.proxySettings.password = proxySettings.Password;
            sessionParameters.proxySettings.port = proxySettings.Port;
            sessionParameters.proxySettings.userName = proxySettings.UserName;
            
            // set maximum transfer unit size
            sessionParameters.maximumTransferUnit = DefaultMaximumTransferUnitSizeInKBytes;

            return sessionParameters;
        }
        #endregion Private methods
        #region Public methods

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tracer">Supplies the <see cref="ThreadSafeTracer"/> instance which handles the 
        /// tracing.</param>
        /// <param name="moduleEndpoint">Supplies the URI of the SOAP endpoint of the Omsi module.
        /// </param>
        /// <param name="clientPortNumber">Supplies the used clientPortNumber.</param>
        internal ModuleMessageRouter(
            ThreadSafeTracer tracer,
            string moduleEndpoint,
            ushort clientPortNumber)
            : base(tracer)
        {
            // An empty endpoint is rejected as well as null, and both throw ArgumentNullException.
            if (string.IsNullOrEmpty(moduleEndpoint))
            {
                throw new ArgumentNullException("moduleEndpoint");
            }
            
            // Create stubs and server instances
            this.moduleInterfaceSOAPClient = new AspNetModuleInterface();
            this.moduleInterfaceSOAPClient.Url = moduleEndpoint;

            // create asp.net host 
            host = new AspNetServerHost(
                tracer,
                clientPortNumber);
            connectionManager = new ConnectionManager(tracer);
            // The router registers itself in the session tracker at construction, and Dispose
            // removes it.
            SessionTracker.RegisterModuleRouter(this);
        }

        /// <summary>
        /// Logs in to the module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="loginParameters">Needed for login.</param>
        internal void Login(MessageRoutingParameters<string> args, Nokia.Omsi.Data.LoginParameters loginParameters)
        {
            // The login state is tested through SessionId, which is null before any login and
            // empty after logout or shutdown. Either value allows a new login.
            if (!string.IsNullOrEmpty(SessionId))
            {
                throw new InvalidOperationException("You are already logged in. Logout first to re-login.");
            }

            if (loginParameters == null)
            {
                throw new ArgumentNullException("loginParameters");
            }

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            // Create and store session parameters.
            this.Tracer.TraceVerbose("Login:{0}{1}{2}", System.Environment.NewLine, args, loginParameters);
            // The session parameters are kept on the instance because MaximumTransferUnit reads
            // them later for the life of the session.
            this.sessionParameters = GetSessionParameters(
                        loginParameters,
                        this.ClientWebServiceUri);

            // Call the actual module interface
            try
            {
                // Any failure of the outgoing call is wrapped as a CommunicationException. The
                // operation registered above is not completed here, so nothing waits on it.
                this.moduleInterfaceSOAPClient.login(
                GetLogin(
                    loginParameters,
                    sessionParameters,
                    args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("Login failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="login"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="loginParams">Supplies the UserName and Password.</param>
        /// <param name="sp">Supplies the SessionParameters.</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <returns>Returns a <see cref="login"/> instance that can be used to call
        /// the SOAP Login call.
        /// </returns>
        private login GetLogin(
            Nokia.Omsi.Data.LoginParameters loginParams, 
            Internal.Messaging.Module.v22.Datatypes.SessionParameters sp, 
            string actionId)
        {
            login login = new login();
            login.sessionParameters = sp;
            login.actionID = actionId;
            login.userName = loginParams.UserName;
            login.password = loginParams.Password;

            return login;
        }

        /// <summary>
        /// Waits the module response to the Login call.
        /// </summary>
        /// <param name="actionId">Supplies the id of the action.</param>
        /// <returns>Returns the sessionId.</returns>
        internal string WaitLoginResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting login result for actionId: {0}", actionId);

            return Operations.WaitOperationCompletion<string>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// Login operation has completed (and is a success).
        /// </summary>
        /// <param name="loginResult">Supplies the login result.</param>
        internal void LoginResult(
            Internal.Messaging.Module.v22.Server.loginResult loginResult)
        {
            if (loginResult == null)
            {
                throw new ArgumentNullException("loginResult");
            }

            // An empty session id counts as "not logged in" throughout this class. Accepting one
            // would leave the router looking logged out after a successful login.
            if (string.IsNullOrEmpty(loginResult.sessionID))
            {
                throw new ArgumentNullException("loginResult.sessionID");
            }

            this.Tracer.TraceVerbose(
                "Login completed:{0}ActionId:{1}{0}SessionId:{2}",
                Environment.NewLine,
                loginResult.actionID,
                loginResult.sessionID);

            // The session id is stored before the operation is completed. A caller woken by the
            // completion then already sees an established session.
            this.sessionId = loginResult.sessionID;
            // The session id string is the completed value that WaitLoginResult returns.
            Operations.SetOperationAsComplete<string>(
                new Guid(loginResult.actionID),
                loginResult.sessionID,
                false);
        }

        /// <summary>
        /// Requests a logout from the module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        internal void Logout(MessageRoutingParameters<Guid> args)
        {
            VerifySessionId(this.sessionId);
            
            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "Logout:{0}{1}",
                Environment.NewLine,
                args);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.logout(
                GetLogout(this.sessionId, args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("Logout failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="logout"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId</param>
        /// <param name="actionId">Supplies the actionId to be used.</param>
        /// <returns>Returns a <see cref="logout"/> instance that can be used to call
        /// the SOAP Logout call.
        /// </returns>
        private logout GetLogout(string sessionId, string actionId)
        {
            logout logout = new logout();
            logout.actionID = actionId;
            logout.sessionID = sessionId;

            return logout;
        }

        /// <summary>
        /// Waits the module response to Logout operation.
        /// </summary>
        /// <param name="actionId">Supplies the id of the action.</param>
        internal void WaitLogoutResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting logout result for actionId: {0}", actionId);
            Operations.WaitOperationCompletion<Guid>(actionId);
            return;
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// Logout operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID.</param>
        internal void LogoutResult(Guid actionId)
        {
            this.Tracer.TraceVerbose(
                "Logout completed:{0}{1}",
                Environment.NewLine,
                actionId);
            // The session is over. It is cleared before the operation is completed, so a caller
            // woken by the completion already sees no session, as LoginResult does the other way.
            this.sessionId = string.Empty;

            // The action id itself is the completed value, because logout returns no data.
            Operations.SetOperationAsComplete<Guid>(actionId, actionId, false);
        }

        /// <summary>
        /// Ask to get connections from module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        internal void GetAllConnections(MessageRoutingParameters<IList<Nokia.Omsi.Data.Connection>> args)
        {
            VerifySessionId(this.sessionId);
            
            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetAllConnections:{0}{1}",
                Environment.NewLine,
                args);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getAllConnections(
                GetAllConnections(this.sessionId, args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetAllConnections failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="getAllConnections"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the sessionId.</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <returns>Returns a <see cref="getAllConnections"/> instance that can be used to call
        /// the SOAP GetAllConnections call.
        /// </returns>
        private getAllConnections GetAllConnections(string sessionId, string actionId)
        {
            getAllConnections getAllConnections = new getAllConnections();
            getAllConnections.sessionID = sessionId;
            getAllConnections.actionID = actionId;

            return getAllConnections;
        }

        /// <summary>
        /// Waits the module response to GetAllConnections operation.
        /// </summary>
        /// <param name="actionId">Supplies the id of the action.</param>
        /// <returns>Returns the list of connections.
        /// </returns>
        internal IList<Nokia.Omsi.Data.Connection> WaitGetAllConnectionResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting GetAllConnections result for actionId: {0}", actionId);
            
            return this.Operations.WaitOperationCompletion<IList<Nokia.Omsi.Data.Connection>>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// GetAllConnections operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action id.</param>
        /// <param name="result">Supplies the result of the operation.</param>
        internal void GetAllConnectionResult(
            Guid actionId,
            Nokia.Omsi.Internal.Messaging.Module.v22.Server.getAllConnectionsResult result)
        {
            if (result == null)
            {
                throw new System.ArgumentNullException("result");
            }
            
            this.Tracer.TraceVerbose(
                "GetAllConnections completed:{0}Action Id:{1}",
                Environment.NewLine,
                actionId);

            // Convert list
            Nokia.Omsi.Data.ConnectionDTO[] connections = new Nokia.Omsi.Data.ConnectionDTO[result.connections.Length];
            int counter = 0;
            foreach (Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes.DeviceConnection connection in result.connections)
            {
                connections[counter] =
                        new Nokia.Omsi.Data.ConnectionDTO(
                            connection.deviceConnectionId,
                            connection.phoneConnected,
                            connection.description);
                ++counter;
            }

            // Update our list
            this.connectionManager.ResetConnections(connections);

            // Set result.
            this.Operations.SetOperationAsComplete<IList<Nokia.Omsi.Data.Connection>>(actionId, connectionManager.GetConnections(), true);
        }

        /// <summary>
        /// Ask to get list of supported phone models from module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        internal void GetAllPhoneModels(MessageRoutingParameters<IList<Nokia.Omsi.Data.PhoneModelInformation>> args)
        {
            VerifySessionId(this.sessionId);

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetAllPhoneModels:{0}{1}",
                Environment.NewLine,
                args);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getAllPhoneModels(
                GetAllPhoneModels(this.sessionId, args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetAllPhoneModels failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="getAllPhoneModels"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the sessionId.</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <returns>Returns a <see cref="getAllPhoneModels"/> instance that can be used to call
        /// the SOAP GetAllPhoneModels call.
        /// </returns>
        private getAllPhoneModels GetAllPhoneModels(string sessionId, string actionId)
        {
            getAllPhoneModels getAllPhoneModels = new getAllPhoneModels();
            getAllPhoneModels.sessionID = sessionId;
            getAllPhoneModels.actionID = actionId;

            return getAllPhoneModels;
        }

        /// <summary>
        /// Wait module response to GetAllPhoneModels operation.
        /// </summary>
        /// <param name="actionId">Supplies the id of the action.</param>
        /// <returns>Returns the list of supported phone models.
        /// </returns>
        internal IList<Nokia.Omsi.Data.PhoneModelInformation> WaitGetAllPhoneModelsResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting GetAllPhoneModels result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<IList<Nokia.Omsi.Data.PhoneModelInformation>>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// GetAllPhoneModels operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action id.</param>
        /// <param name="result">Supplies the result of the operation.</param>
        internal void GetAllPhoneModelsResult(
            Guid actionId,
            Nokia.Omsi.Internal.Messaging.Module.v22.Server.getAllPhoneModelsResult result)
        {
            this.Tracer.TraceVerbose(
                "GetAllPhoneModels completed:{0}Action Id:{1}",
                Environment.NewLine,
                actionId);

            // Convert list
            IList<Nokia.Omsi.Data.PhoneModelInformation> resultList =
                    new List<Nokia.Omsi.Data.PhoneModelInformation>();
            foreach (Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes.PhoneModelInformation phoneModel in result.result)
            {
                resultList.Add(
                        new Nokia.Omsi.Data.PhoneModelInformation(
                                            phoneModel.modelName,
                                            phoneModel.connectionHardware,
                                            GetFunctionSupport(phoneModel.supportedFunctions),
                                            phoneModel.modelImage));
            }

            // Set result
            Operations.SetOperationAsComplete(actionId, resultList, true);
        }

        /// <summary>
        /// Converts FunctionSupport type from SOAP-type to
        /// .NET-type.
        /// </summary>
        /// <param name="functionSupport">Supplies the functionSupport to 
        /// be converted.</param>
        /// <returns>Returns converted type.
        /// </returns>
        private Nokia.Omsi.Data.FunctionSupport GetFunctionSupport(
            Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes.FunctionSupport functionSupport)
        {
            return new Nokia.Omsi.Data.FunctionSupport(
                    functionSupport.usageSupported,
                    functionSupport.backupSupported,
                    functionSupport.partialbackupSupported,
                    functionSupport.recoverySupported,
                    functionSupport.settingsSupported,
                    functionSupport.selftestSupported,
                    functionSupport.phoneinfoSupported,
                    functionSupport.updateSupported,
                    functionSupport.genericSupported,
                    functionSupport.cancelSupported,
                    functionSupport.refurbishSupported,
                    functionSupport.eriSupported,
                    functionSupport.prlSupported);
        }

        /// <summary>
        /// Notification from module that user interaction is awaited.
        /// </summary>
        /// <param name="arg">Supplies the user interaction wrapper to be handled.</param>
        internal void UserInteraction(Nokia.Omsi.Internal.Messaging.Module.v22.Server.userInteraction arg)
        {
            Nokia.Omsi.Data.UserInteraction uiData =
                        new Nokia.Omsi.Data.UserInteraction(
                                arg.dialogCode,
                                arg.dialogType,
                                arg.dialogTitle,
                                arg.dialogMessage,
                                arg.texts,
                                arg.choiceSet);

            this.Tracer.TraceVerbose(
                    "UserInteractionEventHandler:{0}Args:{1}",
                    Environment.NewLine,
                    uiData);

            // The module sends the action id as a string. A malformed id throws a FormatException
            // here, before anything is recorded or answered.
            Guid actionId = new Guid(arg.actionID);
            // The dialog title is recorded on the operation before the automatic reply is sent.
            // Whatever the waiting caller raises can then name the prompt that was answered on its
            // behalf.
            if (this.TreatUserInteractionsAsExceptions == true)
            {
                // Update exception's title.
                this.Operations.SetUserInteractionDescription(
                             actionId,
                             uiData.DialogTitle);
                                           
                // Autoreply to userinteraction event.
                AutoReplyToUserInteractionRequest(actionId, uiData);
            }
            else
            {
                // Send UI notification to client and wait response query from client
                this.Operations.SendUserInteractionRequest(
                             actionId,
                             uiData);
            }
        }

        /// <summary>
        /// Ask user interaction result to be   returned to module
        /// This is normally called by the user after UserInteractionEventHandler() 
        /// to decide next action for Omsi module.
        /// </summary>
        /// <param name="choiceID">Supplies the choices ID.</param>
        /// <param name="textResult">Supplies the text results.</param>
        /// <param name="actionID">Supplies the action ID for the call.</param>
        internal void UserInteractionResult(System.Int32 choiceID, System.String textResult, System.Guid actionID)
        {
            // An empty text is allowed, and the automatic replies send one. Only null is rejected.
            if (textResult == null)
            {
                throw new System.ArgumentNullException("textResult");
            }
            
            this.Tracer.TraceVerbose(
                 "UserInteractionResult:{0}Choice id:{1}{0}Text result: {2}",
                 Environment.NewLine,
                 choiceID,
                 textResult);
                 
            // Call the actual module interface
            try
            {
                // Unlike the other requests, no session check is made here. The current session id
                // is sent as it stands.
                this.moduleInterfaceSOAPClient.userInteractionResult(
                GetUserInteractionResult(this.sessionId, choiceID, textResult, actionID.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("UserInteractionResult failed.", ex);
            }
        }

        /// <summary>
        /// Gets userInteractionResult instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId.</param>
        /// <param name="choiceID">Supplies the choiceId.</param>
        /// <param name="textResult">Supplies the textResult.</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <returns>Returns a <see cref="userInteractionResult"/> instance that can be used to call
        /// the SOAP UserInteractionResult call.
        /// </returns>
        private userInteractionResult GetUserInteractionResult(
            string sessionId, 
            int choiceID, 
            string textResult, 
            string actionId)
        {
            userInteractionResult userInteractionResult = new userInteractionResult();
            userInteractionResult.sessionID = sessionId;
            userInteractionResult.choiceID = choiceID;
            userInteractionResult.textResult = textResult;
            userInteractionResult.actionID = actionId;
            return userInteractionResult;
        }

        /// <summary>
        /// Ask a connected phone info from module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="connection">Supplies the information for the connection,
        /// of which phone information is wanted.</param>
        /// <param name="includeUpdateInformation">Defines whether updates information
        /// should be included with the response.</param>
        internal void GetPhoneInfo(MessageRoutingParameters<Nokia.Omsi.Data.PhoneInformationResult> args, Nokia.Omsi.Data.Connection connection, bool includeUpdateInformation)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetPhoneInfo:{3}Args:{0}{3}Connection Id:{1}{3}Include update information:{2}{3}",
                args,
                connection,
                includeUpdateInformation,
                Environment.NewLine);
                
            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getPhoneInfo(
                GetPhoneInfo(this.sessionId, connection.Id, args.ActionId.ToString(), includeUpdateInformation));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetPhoneInfo failed.", ex);
            }
        }

        /// <summary>
        /// Gets getPhoneInfo instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId.</param>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <param name="includeUpdateInformation">Defines whether updates information
        /// should be included with the response.</param>
        /// <returns>Returns a <see cref="getPhoneInfo"/> instance that can be used to call
        /// the SOAP GetPhoneInfo call.
        /// </returns>
        private getPhoneInfo GetPhoneInfo(
            string sessionId,
            string deviceConnectionId,
            string actionId,
            bool includeUpdateInformation)
        {
            getPhoneInfo getPhoneInfo = new getPhoneInfo();
            getPhoneInfo.sessionID = sessionId;
            getPhoneInfo.actionID = actionId;
            getPhoneInfo.deviceConnectionID = deviceConnectionId;
            getPhoneInfo.includeUpdateInformation = includeUpdateInformation;
            return getPhoneInfo;
        }

        /// <summary>
        /// Wait for send getPhoneInfo request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <returns>Returns the PhoneInformationResult</returns>
        internal Nokia.Omsi.Data.PhoneInformationResult WaitGetPhoneInfoResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting GetPhoneInfo result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.PhoneInformationResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// GetPhoneInfo operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <param name="result">Supplies the result information</param>
        internal void GetPhoneInfoResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.getPhoneInfoResult result)
        {
            // Convert SOAP Type into .NET Type
            Nokia.Omsi.Data.PhoneInformationResult res =
                new Nokia.Omsi.Data.PhoneInformationResult(
                        GetPhoneInformation(result.phoneInformation),
                        result.updateInformationIncluded ? GetUpdateInformation(result.updateInformation) : null);
                
            this.Tracer.TraceVerbose(
                "GetPhoneInfo completed:{0}Action Id:{1}{0}{2}",
                Environment.NewLine,
                actionId,
                res);
            Operations.SetOperationAsComplete<Nokia.Omsi.Data.PhoneInformationResult>(actionId, res, true);
        }

        /// <summary>
        /// Gets <see cref="Nokia.Omsi.Data.UpdateInformation"/> class instance that is initialized using
        /// the supplied parameters.
        /// </summary>
        /// <param name="updateInformation">The SOAP type from which to get the information.
        /// </param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Data.UpdateInformation"/> class instance that is the .NET
        /// type corresponding to the supplied SOAP type.
        /// </returns>
        /// <exception cref="ArgumentNullException">Thrown if the supplied argument is null.
        /// </exception>
        /// <exception cref="ArgumentException">Thrown in case the supplied default firmware version
        /// is not included in the supplied firmware versions list.
        /// </exception>
        private Nokia.Omsi.Data.UpdateInformation GetUpdateInformation(Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes.UpdateInformation updateInformation)
        {
            if (updateInformation == null)
            {
                throw new System.ArgumentNullException("updateInformation");
            }

            Nokia.Omsi.Data.FirmwareVersion[] firmwareVersions = null;
            Nokia.Omsi.Data.FirmwareVersion defaultFirmwareVersion = null;
            if (updateInformation.firmwareVersions != null)
            {
                firmwareVersions = new Nokia.Omsi.Data.FirmwareVersion[updateInformation.firmwareVersions.Length];
                int count = 0;
                Nokia.Omsi.Data.FirmwareVersion firmwareVersion;
                foreach (Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes.FirmwareVersion soapFirmwareVersion in 
                    updateInformation.firmwareVersions)
                {
                    firmwareVersion =
                        new Nokia.Omsi.Data.FirmwareVersion(
                            soapFirmwareVersion.firmwareVersionID,
                            soapFirmwareVersion.version,
                            soapFirmwareVersion.productConfiguration,
                            soapFirmwareVersion.description);
                    firmwareVersions[count++] = firmwareVersion;

                    // The default version is matched by id while the list is converted. Only a
                    // non-empty id that matches no entry is rejected below; a null or empty id
                    // simply leaves no default.
                    if (soapFirmwareVersion.firmwareVersionID == updateInformation.defaultFirmwareVersionID)
                    {
                        // found the default firmware version
                        defaultFirmwareVersion = firmwareVersion;
                    }                    
                }
            }
            else
            {
                // A missing version list becomes an empty array, so the data object never holds
                // null.
                firmwareVersions = new Nokia.Omsi.Data.FirmwareVersion[0];
            }

            if (!string.IsNullOrEmpty(updateInformation.defaultFirmwareVersionID) &&
                defaultFirmwareVersion == null)
            {
                throw new ArgumentException(
                    "Default firmware specified, but it was not found in the firmware versions list.",
                    "updateInformation.defaultFirmwareVersionID");
            }

            return new Nokia.Omsi.Data.UpdateInformation(
                    firmwareVersions,
                    defaultFirmwareVersion,
                    updateInformation.highLevelUpdateSupported,
                    (Nokia.Omsi.FirmwareUpdateRecommended)updateInformation.firmwareUpdateRecommended);
        }

        /// <summary>
        /// Gets the Omsi <see cref="PhoneInformation"/> class instance that is initialized
        /// with the values from the supplied parameter.
        /// </summary>
        /// <param name="phoneInformation">SOAP <see cref="Internal.Messaging.Module.v22.Datatypes.PhoneInformation"/> instance that is of the SOAP type
        /// corresponding to .NET version.
        /// </param>
        /// <returns>Returns a Omsi <see cref="PhoneInformation"/> class instance that
        /// is initialized with the values from the supplied parameter.
        /// </returns>
        private Nokia.Omsi.Data.PhoneInformation GetPhoneInformation(Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes.PhoneInformation phoneInformation)
        {
            Nokia.Omsi.Data.PhoneInformation result = new Nokia.Omsi.Data.PhoneInformation();
            result.FirmwareVersion =
                new Nokia.Omsi.Data.FirmwareVersion(
                    phoneInformation.firmwareVersion.firmwareVersionID,
                    phoneInformation.firmwareVersion.version,
                    phoneInformation.firmwareVersion.productConfiguration,
                    phoneInformation.firmwareVersion.description);
            result.HardwareId = phoneInformation.hardwareID;
            // The model image bytes are decoded into a Bitmap. Bytes that are not a valid image
            // make this throw, and the whole phone info result fails with it.
            result.ModelImage = new System.Drawing.Bitmap(new System.IO.MemoryStream(phoneInformation.modelImage));
            result.ModelName = phoneInformation.modelName;
            result.SerialNumber = phoneInformation.serialNumber;
            result.PhoneId =
                new Nokia.Omsi.Data.PhoneIdentifier(
                    phoneInformation.phoneID.IMEINumber,
                    phoneInformation.phoneID.ESNNumber,
                    phoneInformation.phoneID.MEID);
            // Partial backup options are copied in the module's order. A null options array throws
            // a NullReferenceException here.
            result.PartialBackupOptions = new Nokia.Omsi.Data.PartialBackupOption[phoneInformation.partialBackupOptions.Length];
            int count = 0;
            Nokia.Omsi.Data.PartialBackupOption partialBackupOption;
            foreach (PartialBackupOption soapPartialBackupOption in phoneInformation.partialBackupOptions)
            {
                partialBackupOption = new Nokia.Omsi.Data.PartialBackupOption(
                                             soapPartialBackupOption.optionID,
                                             soapPartialBackupOption.@default,
                                             soapPartialBackupOption.description);
                result.PartialBackupOptions[count++] = partialBackupOption;
            }

            return result;
        }
        
        /// <summary>
        /// Ask a connected phone usage information from module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="phoneId">Supplies the phone ID.</param>
        /// <param name="connection">Supplies the connection information.</param>
        internal void GetUsageInfo(MessageRoutingParameters<Nokia.Omsi.Data.UsageInfoResult> args, Nokia.Omsi.Data.PhoneIdentifier phoneId, Nokia.Omsi.Data.Connection connection)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetUsageInfo:{0}{1}{0}{2}",
                Environment.NewLine,
                args,
                phoneId);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getUsageInfo(
                GetUsageInfo(this.sessionId, connection.Id, phoneId, args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetUsageInfo failed.", ex);
            }
        }

        /// <summary>
        /// Gets getUsageInfo instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId.</param>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="phoneIdentifier">Supplies the PhoneIdentifier</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <returns>Returns a <see cref="getUsageInfo"/> instance that can be used to call
        /// the SOAP GetUsageInfo call.
        /// </returns>
        private getUsageInfo GetUsageInfo(
            string sessionId,
            string deviceConnectionId,
            Nokia.Omsi.Data.PhoneIdentifier phoneIdentifier,
            string actionId)
        {
            getUsageInfo getUsageInfo = new getUsageInfo();
            getUsageInfo.sessionID = sessionId;
            getUsageInfo.deviceConnectionID = deviceConnectionId;
            getUsageInfo.phoneID = GetPhoneIdentifier(phoneIdentifier);
            getUsageInfo.actionID = actionId;
            return getUsageInfo;
        }

        /// <summary>
        /// Wait for send getUsageInfo request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <returns>Returns the UsageInfo result of the action id</returns>
        internal Nokia.Omsi.Data.UsageInfoResult WaitGetUsageInfoResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting WaitGetUsageInfo result for actionId: {0}", actionId);
                        
            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.UsageInfoResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// GetUsageInfo operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <param name="result">Supplies the result information</param>
        internal void GetUsageInfoResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.getUsageInfoResult result)
        {
            Nokia.Omsi.Data.UsageInfoResult res =
                new Nokia.Omsi.Data.UsageInfoResult(
                    result.talkTime,
                    result.operationTime);

            this.Tracer.TraceVerbose(
                "GetUsageInfo completed:{0}Action Id:{1}{0}{2}",
                Environment.NewLine,
                actionId,
                res);
            
            Operations.SetOperationAsComplete<Nokia.Omsi.Data.UsageInfoResult>(actionId, res, true);
        }

        /// <summary>
        /// Ask a connected phone self test from module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="connection">Supplies the connection, which is to be
        /// self tested.</param>
        internal void PhoneSelfTest(MessageRoutingParameters<Nokia.Omsi.Data.PhoneSelfTestResult> args, Nokia.Omsi.Data.Connection connection)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "PhoneSelfTest:{0}{1}",
                Environment.NewLine,
                args);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.phoneSelfTest(
                GetPhoneSelfTest(connection.Id, this.sessionId, args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("PhoneSelfTest failed.", ex);
            }
        }

        /// <summary>
        /// Gets phoneSelfTest instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="sessionId">Supplies the SessionId</param>
        /// <param name="actionId">Supplies the actionId to be used.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.phoneSelfTest"/> instance that can be used to call
        /// the SOAP PhoneSelfTest call.
        /// </returns>
        private phoneSelfTest GetPhoneSelfTest(string deviceConnectionId, string sessionId, string actionId)
        {
            phoneSelfTest phoneSelfTest = new phoneSelfTest();
            phoneSelfTest.actionID = actionId;
            phoneSelfTest.sessionID = sessionId;
            phoneSelfTest.deviceConnectionID = deviceConnectionId;

            return phoneSelfTest;
        }

        /// <summary>
        /// Wait for send PhoneSelfTest request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <returns>Returns the phone self test result for action id</returns>
        internal Nokia.Omsi.Data.PhoneSelfTestResult WaitPhoneSelfTestResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting WaitPhoneSelfTest result for actionId: {0}", actionId);

            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.PhoneSelfTestResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// PhoneSelfTest operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <param name="result">Supplies the result information</param>
        internal void PhoneSelfTestResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.phoneSelfTestResult result)
        {
            Nokia.Omsi.Data.PhoneSelfTestResult res =
                new Nokia.Omsi.Data.PhoneSelfTestResult(result.testResult, result.fullResult);
            
            this.Tracer.TraceVerbose(
                "GetPhoneSelfTest completed:{0}ActionId:{1}",
                Environment.NewLine,
                actionId);
            
            Operations.SetOperationAsComplete<Omsi.Data.PhoneSelfTestResult>(actionId, res, true);
        }

        /// <summary>
        /// Ask a connected phone supported settings from module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="connection">Supplies the <see cref="Nokia.Omsi.Data.Connection"/> instance
        /// of which settings are to be obtained.</param>
        /// <param name="phoneId">Supplies the phone Id for the connection.</param>
        /// <param name="includeDefaultSettings">Supplies a boolean value to indicate whether
        /// the default settings are to be returned along with the settings definition.</param>
        internal void GetSupportedSettings(
            MessageRoutingParameters<Nokia.Omsi.Data.SupportedSettingsResult> args, 
            Nokia.Omsi.Data.Connection connection,
            Nokia.Omsi.Data.PhoneIdentifier phoneId,
             bool includeDefaultSettings)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetSupportedSettings:{0}{1}",
                Environment.NewLine,
                args);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getSupportedSettings(
                GetSupportedSettings(this.sessionId, connection.Id, phoneId, args.ActionId.ToString(), includeDefaultSettings));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetSupportedSettings failed.", ex);
            }
        }

        /// <summary>
        /// Gets getSupportedSettings instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId.</param>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="phoneIdentifier">Supplies the phone identifier.</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <param name="includeDefaultSettings">Supplies a boolean value which indicates
        /// whether the default settings should be included in the response or not.
        /// </param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.getSupportedSettings"/>
        /// instance that can be used to call SOAP GetSupportedSettings call.
        /// </returns>
        private getSupportedSettings GetSupportedSettings(
             string sessionId, 
            string deviceConnectionId,
            Nokia.Omsi.Data.PhoneIdentifier phoneIdentifier,
            string actionId,
            bool includeDefaultSettings)
        {
            getSupportedSettings getSupportedSettings = new getSupportedSettings();
            getSupportedSettings.sessionID = sessionId;
            getSupportedSettings.actionID = actionId;
            getSupportedSettings.includeDefaultSettings = includeDefaultSettings;
            getSupportedSettings.phoneID = GetPhoneIdentifier(phoneIdentifier);
            getSupportedSettings.deviceConnectionID = deviceConnectionId;
            return getSupportedSettings;
        }

        /// <summary>
        /// Wait for send GetSupportedSettings request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <returns>Returns the phone supported settings for action id</returns>
        internal Nokia.Omsi.Data.SupportedSettingsResult WaitGetSupportedSettingsResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting WaitGetSupportedSettings result for actionId: {0}", actionId);

            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.SupportedSettingsResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// GetSupportedSettings operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <param name="result">Supplies the result information</param>
        internal void GetSupportedSettingsResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.getSupportedSettingsResult result)
        {
            Nokia.Omsi.Data.SupportedSettingsResult res =
                new Nokia.Omsi.Data.SupportedSettingsResult(
                    result.settingsDefinition,
                    result.defaultSettings);
                
            this.Tracer.TraceVerbose(
                "GetSupportedSettings completed:{0}Action Id:{1}{0}{2}",
                Environment.NewLine,
                actionId,
                res);

            Operations.SetOperationAsComplete<Nokia.Omsi.Data.SupportedSettingsResult>(actionId, res, true);
        }

        /// <summary>
        /// Get settings from a connected device.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="connection">Supplies the connection which is to be used to
        /// communicate with the phone.</param>
        /// <param name="phoneId">Supplies the phone Id.</param>
        /// <param name="settingCategories">Supplies the setting categories
        /// for which the information is required. This can be obtained from
        /// the SettingsDefintion attribute of the SupportedSettingsResult
        /// object.
        /// </param>
        internal void GetSettings(
            MessageRoutingParameters<Nokia.Omsi.Data.SettingsResult> args, 
            Nokia.Omsi.Data.Connection connection,
            Nokia.Omsi.Data.PhoneIdentifier phoneId,
            ICollection<string> settingCategories)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetSettings:{0}{1}{0}{2}",
                Environment.NewLine,
                args,
                phoneId);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getSettings(
                GetSettings(        
                    this.sessionId, 
                    connection, 
                    phoneId, 
                    settingCategories, 
                    args.ActionId));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetSettings failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="getSettings"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId.</param>
        /// <param name="connection">Supplies the connection information.</param>
        /// <param name="phoneId">Supplies the phone Id.</param>
        /// <param name="settingCategories">Supplies the setting categories
        /// for which the information is required. This can be obtained from
        /// the SettingsDefintion attribute of the SupportedSettingsResult
        /// object.
        /// </param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.getSettings"/> instance that can be used to call
        /// the SOAP GetSettings call.
        /// </returns>
        private getSettings GetSettings(
            string sessionId,
            Nokia.Omsi.Data.Connection connection,
            Nokia.Omsi.Data.PhoneIdentifier phoneId,
            ICollection<string> settingCategories, 
            Guid actionId)
        {
            getSettings getSettings = new getSettings();

            // create action id
            getSettings.actionID = actionId.ToString();

            // create connection id
            getSettings.deviceConnectionID = connection.Id;

            // create phone id
            getSettings.phoneID = GetPhoneIdentifier(phoneId);

            // create session id
            getSettings.sessionID = sessionId;

            // create the string array containing the setting categories
            if (settingCategories != null)
            {
                // The categories are copied into a new array, so later changes to the caller's
                // collection do not affect the request.
                getSettings.settingCategories = new string[settingCategories.Count];
                settingCategories.CopyTo(getSettings.settingCategories, 0);
            }
            else
            {
                // empty array is sent
                getSettings.settingCategories = new string[0];
            }

            return getSettings;
        }

        /// <summary>
        /// Wait for send GetSettings request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <returns>Returns the GetSettings result of the action id</returns>
        internal Nokia.Omsi.Data.SettingsResult WaitGetSettingsResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting GetSettings result for actionId: {0}", actionId);

            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.SettingsResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// GetSettings operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID.</param>
        /// <param name="result">Supplies the result information.</param>
        internal void GetSettingsResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.getSettingsResult result)
        {
            Nokia.Omsi.Data.SettingsResult res =
                new Nokia.Omsi.Data.SettingsResult(result.settingsValues);
                
            this.Tracer.TraceVerbose(
                "GetUsageInfo completed:{0}Action Id:{1}",
                Environment.NewLine, 
                actionId);

            Operations.SetOperationAsComplete<Nokia.Omsi.Data.SettingsResult>(actionId, res, true);
        }

        /// <summary>
        /// Set settings on a connected device.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="phoneId">Supplies the phone identifier of the connection.</param>
        /// <param name="settings">Supplies the settings. These should be first 
        /// obtained from the GetSettings method.
        /// </param>
        /// <param name="connection">Supplies the <see cref="Nokia.Omsi.Data.Connection"/>
        /// instance to use.
        /// </param>
        internal void SetSettings(
            MessageRoutingParameters<string> args,
            Nokia.Omsi.Data.Connection connection,
            Nokia.Omsi.Data.PhoneIdentifier phoneId, 
            XmlDocument settings)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);
            
            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "SetSettings:{0}{1}{0}{2}",
                Environment.NewLine,
                args,
                phoneId);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.setSettings(
                GetSetSettings(this.sessionId, connection, phoneId, settings, args.ActionId));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("SetSettings failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="setSettings"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId.</param>
        /// <param name="connection">Supplies the <see cref="Nokia.Omsi.Data.Connection"/> instance.</param>
        /// <param name="phoneId">Supplies the <see cref="Nokia.Omsi.Data.PhoneIdentifier"/> instance.</param>
        /// <param name="settings">Supplies the <see cref="System.Xml.XmlDocument"/> instance containing the setting values.</param>
        /// <param name="actionId">Supplies the <see cref="System.Guid"/> instance representing the actionId.</param>
        /// <returns>Returns a <see cref="setSettings"/> instance that can be used to call
        /// the SOAP SetSettings call.
        /// </returns>
        private setSettings GetSetSettings(
            string sessionId,
            Nokia.Omsi.Data.Connection connection,
            Nokia.Omsi.Data.PhoneIdentifier phoneId, 
            XmlDocument settings, 
            Guid actionId)
        {
            setSettings setSettings = new setSettings();
            setSettings.actionID = actionId.ToString();
            setSettings.deviceConnectionID = connection.Id;
            setSettings.phoneID = GetPhoneIdentifier(phoneId);
            setSettings.sessionID = sessionId;
            setSettings.settings = GetXMLDocumentAsBase64Binary(settings);

            return setSettings;
        }

        /// <summary>
        /// Converts supplied <see cref="System.Xml.XmlDocument"/> instance to
        /// a byte array.
        /// </summary>
        /// <param name="settings">Supplies the <see cref="System.Xml.XmlDocument"/> instance.</param>
        /// <returns>Returns a byte array containing the required XML document.
        /// </returns>
        private byte[] GetXMLDocumentAsBase64Binary(XmlDocument settings)
        {
            // The whole document, markup included, is encoded. The bytes are written as base64
            // text through an XmlTextWriter, and the writer's UTF-8 output is what gets sent.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(settings.OuterXml);
            // The starting capacity is only a hint; the MemoryStream grows as needed.
            MemoryStream stream = new MemoryStream(bytes.Length * 2);
            XmlTextWriter xmlWriter = new XmlTextWriter(stream, System.Text.Encoding.UTF8);

            // Write base64 encoded buffer to xmlWriter
            xmlWriter.WriteBase64(bytes, 0, bytes.Length);
            // Close must come before ToArray: a flush still holds back the last partial base64
            // group, and closing writes it out.
            xmlWriter.Close();

            return stream.ToArray();
        }

        /// <summary>
        /// Wait for send SetSettings request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID.</param>
        internal string WaitSetSettingsResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting SetSettings result for actionId: {0}", actionId);

            return Operations.WaitOperationCompletion<string>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// SetSettings operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID.</param>
        internal void SetSettingsResult(Guid actionId)
        {
            this.Tracer.TraceVerbose(
                "SetSettings completed:{0}Action Id:{1}",
                Environment.NewLine, 
                actionId);

            Operations.SetOperationAsComplete<string>(actionId, actionId.ToString(), true);
        }

        /// <summary>
        /// Ask to Backup user data from module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="fullBackup">Supplies a boolean which determines whether backup is full or partial. True if full.</param>
        /// <param name="phoneId">Supplies the phone identifier.</param>
        /// <param name="partialBackupOptions">Supplies the partial backup options selected by the caller.</param>
        /// <param name="connection">Supplies the connection.</param>
        internal void BackupUserData(MessageRoutingParameters<Nokia.Omsi.Data.BackupUserDataResult> args, Nokia.Omsi.Data.Connection connection, Nokia.Omsi.Data.PhoneIdentifier phoneId, bool fullBackup, string[] partialBackupOptions)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);
            
            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "BackupUserDataResult:{0}{1}, PhoneId: {2}",
                Environment.NewLine,
                args,
                phoneId);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.backupUserData(
                GetBackupUserData(this.sessionId,
                connection.Id,
                phoneId,
                args.ActionId.ToString(),
                fullBackup,
                partialBackupOptions));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("BackupUserDataResult failed.", ex);
            }
        }

        /// <summary>
        /// Gets backupUserData instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId.</param>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="phoneIdentifier">Supplies the PhoneIdentifier.</param>
        /// <param name="actionId">Supplies the actionId to be used.</param>
        /// <param name="fullBackup">Supplies a boolean which determines whether backup is full or partial. True if full.</param>
        /// <param name="partialBackupOptions">Supplies the partial backup options selected by the caller.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.backupUserData"/> instance that can be used to call
        /// the SOAP BackupUserData call.
        /// </returns>
        private backupUserData GetBackupUserData(
            string sessionId,
            string deviceConnectionId, 
            Nokia.Omsi.Data.PhoneIdentifier phoneIdentifier,
            string actionId,
            bool fullBackup, 
            string[] partialBackupOptions)
        {
            backupUserData backupUserData = new backupUserData();
            backupUserData.deviceConnectionID = deviceConnectionId;
            backupUserData.sessionID = sessionId;
            backupUserData.phoneID = GetPhoneIdentifier(phoneIdentifier);
            backupUserData.actionID = actionId;
            backupUserData.fullBackup = fullBackup;
            backupUserData.partialBackupOptions = partialBackupOptions;
            return backupUserData;
        }

        /// <summary>
        /// Wait for send backupUserData request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <returns>Returns the backup result for action id</returns>
        internal Nokia.Omsi.Data.BackupUserDataResult WaitBackupUserDataResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting WaitBackupUserData result for actionId: {0}", actionId);

            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.BackupUserDataResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// backupUserData operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <param name="result">Supplies the result information</param>
        internal void BackupUserDataResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.backUpUserDataResult result)
        {
            // Convert list in SOAP type to .NET type
            Nokia.Omsi.Data.BackupUserDataResult res =
                    new Nokia.Omsi.Data.BackupUserDataResult(result.failedSettings, result.backupID);
            
            this.Tracer.TraceVerbose(
                "BackupUserDataResult completed:{0}{1}{0}{2}",
                Environment.NewLine, 
                actionId,
                res);

            Operations.SetOperationAsComplete<Nokia.Omsi.Data.BackupUserDataResult>(actionId, res, true);
        }

        /// <summary>
        /// Ask to restore user data from module.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="backupId">Supplies the backup id to be restored.</param>
        /// <param name="connection">Supplies the connection.</param>
        /// <param name="phoneId">Supplies the phone identifier.</param>
        /// <param name="keepBackupData">Supplies the boolean whether to keep the backup data or not.</param>
        internal void RestoreUserData(MessageRoutingParameters<Nokia.Omsi.Data.RestoreUserDataResult> args, Nokia.Omsi.Data.Connection connection, Nokia.Omsi.Data.PhoneIdentifier phoneId, string backupId, Nokia.Omsi.KeepBackupData keepBackupData)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);
            
            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "RestoreUserData:{0}{1}, PhoneId: {2}",
                Environment.NewLine,
                args,
                phoneId);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.restoreUserData(
                GetRestoreUserData(
                this.sessionId,
                connection.Id,
                phoneId,
                args.ActionId.ToString(),
                backupId,
                keepBackupData));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("Logout failed.", ex);
            }
        }

        /// <summary>
        /// Gets restoreUserData instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the sessionId.</param>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="phoneIdentifier">Supplies the PhoneIdentifier</param>
        /// <param name="actionId">Supplies the actionId to be used.</param>
        /// <param name="backupId">Supplies the backup id to be restored.</param>
        /// <param name="keepBackUpData">Supplies the boolean whether to keep the backup data or not.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.restoreUserData"/> instance that can be used to call
        /// the SOAP RestoreUserData call.
        /// </returns>
        private restoreUserData GetRestoreUserData(
            string sessionId,
            string deviceConnectionId,
            Nokia.Omsi.Data.PhoneIdentifier phoneIdentifier,
            string actionId,
            string backupId,
            Nokia.Omsi.KeepBackupData keepBackUpData)
        {
            restoreUserData restoreUserData = new restoreUserData();
            restoreUserData.sessionID = sessionId;
            restoreUserData.deviceConnectionID = deviceConnectionId;
            restoreUserData.actionID = actionId;
            restoreUserData.backupID = backupId;
            // The keep-backup choice is sent as the enum's integer value, so the enum values must
            // match what the module expects.
            restoreUserData.keepBackup = (int)keepBackUpData;
            restoreUserData.phoneID = GetPhoneIdentifier(phoneIdentifier);
            return restoreUserData;
        }

        /// <summary>
        /// Wait for send restoreUserData request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <returns>Returns the restore result for action id</returns>
        internal Nokia.Omsi.Data.RestoreUserDataResult WaitRestoreUserDataResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting WaitRestoreUserData result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.RestoreUserDataResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// restoreUserData operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <param name="result">Supplies the result information</param>
        internal void RestoreUserDataResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.restoreUserDataResult result)
        {
            // Convert list in SOAP type to .NET type
           Nokia.Omsi.Data.RestoreUserDataResult res =
                    new Nokia.Omsi.Data.RestoreUserDataResult(result.failedSettings);

            this.Tracer.TraceVerbose(
                "RestoreUserData completed:{0}{1}",
                Environment.NewLine, 
                actionId);

            Operations.SetOperationAsComplete<Nokia.Omsi.Data.RestoreUserDataResult>(actionId, res, true);
        }

       /// <summary>
        /// Requests the information of the firmware updates for the recovery operation.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="modelName">Supplies the phone model name for which the information is requested.</param>
        /// <param name="connection">Supplies the connection.</param>
        internal void GetRecoveryUpdateInformation(MessageRoutingParameters<Nokia.Omsi.Data.UpdateInformation> args, string modelName, Nokia.Omsi.Data.Connection connection)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);            
            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetRecoveryUpdateInformation:{0}{1}",
                Environment.NewLine,
                args);

            // Call the actual module interface  
            try
            {
                this.moduleInterfaceSOAPClient.getRecoveryUpdateInformation(
                GetRecoveryUpdateInformation(this.sessionId, connection.Id, modelName, args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetRecoveryUpdateInformation failed.", ex);
            }
        }

        /// <summary>
        /// Gets getRecoveryUpdateInformation instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the sessionId.</param>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="modelName">Supplies the phone model name for which the recovery update 
        /// information is requested.</param>
        /// <param name="actionId">Supplies the actionId to be used.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.getRecoveryUpdateInformation"/> instance that can be used to call
        /// the SOAP GetRecoveryUpdateInformation call.
        /// </returns>
        private getRecoveryUpdateInformation GetRecoveryUpdateInformation(string sessionId, string deviceConnectionId, string modelName, string actionId)
        {
            getRecoveryUpdateInformation getRecoveryUpdateInformation = new getRecoveryUpdateInformation();
            getRecoveryUpdateInformation.sessionID = sessionId;
            getRecoveryUpdateInformation.modelName = modelName;
            getRecoveryUpdateInformation.deviceConnectionID = deviceConnectionId;
            getRecoveryUpdateInformation.actionID = actionId;
            return getRecoveryUpdateInformation;
        }

        /// <summary>
        /// Wait for send getRecoveryUpdateInformation request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <returns>Returns the recovery update information for action id</returns>
        internal Nokia.Omsi.Data.UpdateInformation WaitGetRecoveryUpdateInformationResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting WaitGetRecoveryUpdateInformation result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.UpdateInformation>(actionId);

        }

        /// <summary>
        /// Notifies the module operations container that the
        /// getRecoveryUpdateInformation operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        /// <param name="result">Supplies the result information</param>
        internal void GetRecoveryUpdateInformationResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.getRecoveryUpdateInformationResult result)
        {
            Nokia.Omsi.Data.UpdateInformation res = GetUpdateInformation(result.updateInformation);
            this.Tracer.TraceVerbose(
                "GetRecoveryUpdateInformation completed:{0}{1}{0}{2}",
                Environment.NewLine, actionId, res);
                
            Operations.SetOperationAsComplete<Nokia.Omsi.Data.UpdateInformation>(actionId, res, true);
        }

        /// <summary>
        /// Updates the phone firmware.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        /// <param name="connection">Supplies the connection.</param>
        /// <param name="updatePhoneParameters">Supplies the update phone parameters containing
        /// information about the update parameters.
        /// </param>
        internal void UpdatePhone(MessageRoutingParameters<string> args, Nokia.Omsi.Data.Connection connection, Nokia.Omsi.Data.UpdatePhoneParameters updatePhoneParameters)
        {
            VerifySessionAndConnectionId(this.sessionId, connection);

            // The parameters are checked after the session and connection checks but before
            // registration, so a bad call leaves no operation behind.
            if (updatePhoneParameters == null)
            {
                throw new System.ArgumentNullException("updatePhoneParameters");
            }
            
            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "UpdatePhone:{0}{1}{0}{2}",
                Environment.NewLine,
                args,
                updatePhoneParameters);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.updatePhone(
                GetUpdatePhone(
                    this.sessionId, 
                    connection, 
                    updatePhoneParameters.PhoneIdentifier, 
                    args.ActionId, 
                    updatePhoneParameters));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("UpdatePhone failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="updatePhone"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the session ID.</param>
        /// <param name="deviceConnectionId">Supplies the connectino.</param>
        /// <param name="phoneIdentifier">Supplies the phone identifier.</param>
        /// <param name="actionId">Supplies the action ID.</param>
        /// <param name="updatePhoneParameters">Supplies the updatePhoneParameters containing the
        /// information about the wanted update parameters.
        /// </param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.updatePhone"/> instance that can be used to call
        /// the SOAP UpdatePhone call.
        /// </returns>
        private updatePhone GetUpdatePhone(
            string sessionId, 
            Nokia.Omsi.Data.Connection deviceConnectionId, 
            Nokia.Omsi.Data.PhoneIdentifier phoneIdentifier, 
            Guid actionId,
            Nokia.Omsi.Data.UpdatePhoneParameters updatePhoneParameters)
        {
            updatePhone updatePhone = new updatePhone();
            updatePhone.sessionID = sessionId;
            updatePhone.deviceConnectionID = deviceConnectionId.Id;
            updatePhone.firmwareVersionID = updatePhoneParameters.VersionId;
            updatePhone.backupID = updatePhoneParameters.BackupId;
            updatePhone.actionID = actionId.ToString();
            updatePhone.ignorePhone = updatePhoneParameters.IgnorePhone;
            updatePhone.phoneID = GetPhoneIdentifier(updatePhoneParameters.PhoneIdentifier);
            // The firmware update mode is likewise sent as its integer value.
            updatePhone.updateFirmware = (int)updatePhoneParameters.UpdateFirmware;
            updatePhone.refurbish = updatePhoneParameters.Refurbish;
            updatePhone.modelName = updatePhoneParameters.ModelName;

            return updatePhone;
        }

        /// <summary>
        /// Wait for send UpdatePhone request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        internal void WaitUpdatePhoneResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting WaitUpdatePhone result for actionId: {0}", actionId);
            
            Operations.WaitOperationCompletion<string>(actionId);

        }

        /// <summary>
        /// Notifies the module operations container that the
        /// UpdatePhone operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID</param>
        internal void UpdatePhoneResult(
            Guid actionId)
        {
            this.Tracer.TraceVerbose(
                "UpdatePhone completed:{0}Action Id:{1}",
                Environment.NewLine, 
                actionId);

            Operations.SetOperationAsComplete<string>(actionId, actionId.ToString(), false);
        }

        /// <summary>
        /// Request module to shutdown.
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        internal void ShutdownModule(MessageRoutingParameters<int> args)
        {
            VerifySessionId(this.sessionId);

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "ShutdownModule:{0}{1}",
                Environment.NewLine,
                args);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.shutDownModule(
                GetShutDownModule(this.sessionId, args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("ShutdownModule failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="shutDownModule"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the SessionId</param>
        /// <param name="actionId">Supplies the actionId to be used.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.shutDownModule"/> instance that can be used to call
        /// the SOAP ShutdownModule call.
        /// </returns>
        private shutDownModule GetShutDownModule(string sessionId, string actionId)
        {
            shutDownModule shutDownModule = new shutDownModule();
            shutDownModule.actionID = actionId;
            shutDownModule.sessionID = sessionId;

            return shutDownModule;
        }

        /// <summary>
        /// Wait for the module shutdown.
        /// </summary>
        /// <param name="actionId">Supplies the action ID.</param>
        /// <param name="timeout">Supplies the timeout duration to wait.</param>
        internal void WaitShutdownResult(Guid actionId, TimeSpan timeout)
        {
            // The timeout overload is used only here, so a module that never answers a shutdown
            // cannot block the caller forever.
            try
            {
                this.Tracer.TraceVerbose("Waiting WaitShutdown result for actionId: {0}", actionId);
                this.Operations.WaitOperationCompletion<int>(actionId, timeout);
                // The session is cleared only when the shutdown completes within the timeout. On
                // timeout the session id is kept and the exception is swallowed, so callers cannot
                // tell the two outcomes apart from this method.
                this.sessionId = string.Empty;
            }
            catch (TimeoutException)
            {
            }
        }

        /// <summary>
        /// Handles progress events coming from the module.
        /// </summary>        
        /// <param name="arg">Supplies the progress event arguments.</param>
        internal void ProgressReport(
            Nokia.Omsi.Internal.Messaging.Module.v22.Server.progressReport arg)
        {
            Nokia.Omsi.Data.ProgressReport progressReport =
                        new Nokia.Omsi.Data.ProgressReport(
                                                               arg.activityCode,
                                                               arg.activityName,
                                                               arg.activityProgress,
                                                               arg.totalActionProgress,
                                                               arg.actionStateCancelable);
            
            this.Tracer.TraceVerbose(
                "ProgressEvent report:{0}Action Id:{1}{0}{2}",
                Environment.NewLine,
                arg.actionID,
                progressReport);

            // The module sends the action id as a string. A malformed id throws a FormatException
            // before the report is forwarded.
            this.Operations.SendProgressReport(new Guid(arg.actionID), progressReport);
        }

        /// <summary>
        /// Base-class progress entry point. It carries no cancelable flag, unlike the SOAP progress
        /// message.
        /// </summary>
        public override void ProgressReport(
                                                System.Guid actionId,
                                                int activityCode,
                                                string activityName,
                                                int activityProgress,
                                                int totalActionProgress)
        {
            Nokia.Omsi.Data.ProgressReport progressReport =
                                new Nokia.Omsi.Data.ProgressReport(
                                                            activityCode,
                                                            activityName,
                                                            activityProgress,
                                                            totalActionProgress);

            this.Tracer.TraceVerbose(
                "ProgressEvent report:{0}Action Id:{1}{0}{2}",
                Environment.NewLine,
                actionId,
                progressReport);

            this.Operations.SendProgressReport(actionId, progressReport);

        }

        /// <summary>
        /// Register for a callback when phone is physically attached or
        /// modified.
        /// </summary>
        /// <param name="phoneConnectedDelegate">Supplies the callback delegate.</param>
        internal void RegisterPhoneChangedEvent(PhoneConnectedDelegate phoneConnectedDelegate)
        {
            if (phoneConnectedDelegate == null)
            {
                throw new System.ArgumentNullException("phoneConnectedDelegate");
            }

            this.Tracer.TraceVerbose(
                "RegisterPhoneChangedEvent:{0}Session Id:{1}",
                Environment.NewLine,
                this.sessionId);
            this.modulePhoneChangedEvent = phoneConnectedDelegate;
        }

        /// <summary>
        /// Unregister a callback when phone is physically attached or
        /// modified.
        /// </summary>
        internal void UnregisterPhoneChangedEvent()
        {
            this.Tracer.TraceVerbose(
                "UnregisterPhoneChangedEvent:{0}Session Id:{1}",
                Environment.NewLine,
                this.sessionId);
            this.modulePhoneChangedEvent = null;
        }

        /// <summary>
        /// Handles phone attached/phone modified events coming from the module.
        /// </summary>
        /// <param name="arg">Supplies the phone connected status event argument.</param>
        internal void PhoneConnectedStatusChanged(
            Nokia.Omsi.Internal.Messaging.Module.v22.Server.phoneConnectedStatusChanged arg)
        {
            if (arg == null)
            {
                throw new System.ArgumentNullException("arg");
            }

            if (arg.connection == null)
            {
                throw new System.ArgumentNullException("arg.connection");
            }

            this.Tracer.TraceVerbose(
                "PhoneConnectionStatus:{0}Session Id:{1}{0}Device connection Id:{2}",
                Environment.NewLine, 
                this.sessionId,
                arg.connection.deviceConnectionId);
            
            // Store connection information.
            Nokia.Omsi.Data.ConnectionDTO connection =
                new Nokia.Omsi.Data.ConnectionDTO(arg.connection.deviceConnectionId, arg.connection.phoneConnected, arg.connection.description);
            // The stored status is updated before the callback fires, so the callback sees the new
            // state.
            connectionManager.UpdateStatus(connection);

            // Forward the connection known by the connection manager,
            // not the transfer object.
            // The delegate is read once from a field that Unregister can set to null.
            PhoneConnectedDelegate phoneChangedEvent = this.modulePhoneChangedEvent;
            if (phoneChangedEvent != null)
            {
                phoneChangedEvent(this.connectionManager.GetConnection(connection.Id));
            }
        }

        /// <summary>
        /// Register for a callback in case of module upgrade status changes.
        /// </summary>
        /// <param name="moduleUpgradeStatusChangedDelegate">Supplies the callback delegate.</param>
        internal void RegisterModuleUpgradeStatusChangedEvent(ModuleUpgradeStatusChangedDelegate moduleUpgradeStatusChangedDelegate)
        {
            if (moduleUpgradeStatusChangedDelegate == null)
            {
                throw new System.ArgumentNullException("moduleUpgradeStatusChangedDelegate");
            }

            this.Tracer.TraceVerbose(
                "RegisterModuleUpgradeStatusChangedEvent:{0}Session Id:{1}",
                Environment.NewLine,
                this.sessionId);
            this.moduleUpgradeStatusChangedEvent = moduleUpgradeStatusChangedDelegate;
        }

        /// <summary>
        /// Unregister a callback in case of module upgrade status changes.
        /// </summary>
        internal void UnregisterModuleUpgradeStatusChangedEvent()
        {
            this.Tracer.TraceVerbose(
                "UnregisterPhoneChangedEvent:{0}Session Id:{1}",
                Environment.NewLine,
                this.sessionId);
            this.moduleUpgradeStatusChangedEvent = null;
        }

        /// <summary>
        /// Handles module upgrade status changed event coming from the module.
        /// </summary>
        /// <param name="arg">Supplies the upgrade status changed event argument.</param>
        internal void ModuleUpgradeStatusChanged(
            Nokia.Omsi.Internal.Messaging.Module.v22.Server.moduleUpgradeStatusChanged arg)
        {
            if (arg == null)
            {
                throw new System.ArgumentNullException("arg");
            }

            this.Tracer.TraceVerbose(
                "ModuleUpgradeStatusChanged:{0}Session Id:{1}{0}Time estimate:{2}",
                Environment.NewLine, 
                this.sessionId,
                arg.timeEstimate);
            // The delegate is read once from a field that Unregister can set to null.
            ModuleUpgradeStatusChangedDelegate upgradeStatusChangedEvent = this.moduleUpgradeStatusChangedEvent;
            if (upgradeStatusChangedEvent != null)
            {
                // The module gives the estimate in whole seconds. For example, 90 becomes a
                // TimeSpan of 1 minute 30 seconds.
                upgradeStatusChangedEvent(new TimeSpan(0, 0, arg.timeEstimate));
            }
        }

        /// <summary>
        /// Handles all general failure notifications coming from the module.
        /// </summary>
        /// <param name="actionId">Supplies the actionId of the operation</param>
        /// <param name="arg">Supplies the ActionFailed event argument.</param>
        internal void ActionFailed(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.actionFailed arg)
        {
            // Convert to .NET type
            Nokia.Omsi.Data.ActionFailed actionFailed =
                    new Nokia.Omsi.Data.ActionFailed(arg.resultCode, arg.description);

            this.Tracer.TraceVerbose(
                "Action failed:{0}Action Id:{1}{0}{2}{0}",
                Environment.NewLine,
                actionId,
                actionFailed);

            // Update Operation to completed with ActionFailed event.
            this.Operations.SetOperationAsFailed(actionId, actionFailed);
        }

        /// <summary>
        /// Failure entry point used through the base class. It has the same effect as the
        /// SOAP-typed overload above.
        /// </summary>
        public override void ActionFailed(System.Guid actionId, int resultCode, string description)
        {
            Nokia.Omsi.Data.ActionFailed actionFailed =
                            new Nokia.Omsi.Data.ActionFailed(resultCode, description);
            
            this.Tracer.TraceVerbose(
                "Action failed:{0}Action Id:{1}{0}{2}{0}",
                Environment.NewLine,
                actionId,
                actionFailed);

            this.Operations.SetOperationAsFailed(actionId, actionFailed);
        }

        /// <summary>
        /// <para>Wrapper for ping operation</para>
        /// </summary>
        /// <param name="args">MessageRoutingParameters contains the client-defined
        /// action Id.</param>
        internal void Ping(MessageRoutingParameters<string> args)
        {
            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "Ping:{0}{1}{0}ClientWebServiceURL: {2}",
                Environment.NewLine,
                args,
                ClientWebServiceUri);

            // Call the actual module interface
            try
            {
                // Ping needs no session, so it works before login. It sends the callback URL so
                // that the connection back from the module can be checked.
                this.moduleInterfaceSOAPClient.ping(
                GetPing(this.ClientWebServiceUri.ToString(), args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("Ping failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="ping"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="clientWebServiceUrl">Supplies the ClientWebServiceURL.</param>
        /// <param name="actionId">Supplies the ActionId</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.ping"/> instance that can be used to call
        /// the SOAP Ping call.
        /// </returns>
        private ping GetPing(string clientWebServiceUrl, string actionId)
        {
            ping ping = new ping();
            ping.actionID = actionId;
            ping.clientWebServiceURL = clientWebServiceUrl;
            return ping;
        }

        /// <summary>
        /// Waits the module response to send ping operation.
        /// </summary>
        /// <param name="actionId">Supplies the ActionId</param>
        /// <returns>Returns a sending result.
        /// </returns>
        internal string WaitPingResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting ping result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<string>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// Ping operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the ActionId</param>
        internal void PingResult(Guid actionId)
        {
            this.Tracer.TraceVerbose(
                "Ping completed:{0}ActionId:{1}",
                Environment.NewLine,
                actionId);
                
            // The last argument passed to SetOperationAsComplete differs between operations.
            // Login, logout, ping, update, cancel and the generic user data calls pass false; the
            // other data results pass true.
            Operations.SetOperationAsComplete<string>(actionId, actionId.ToString(), false);
        }

        /// <summary>
        /// Requests for the client to get a connection procedure from the module.
        /// </summary>
        /// <param name="args">Supplies the <see cref="OmsiMessaging.MessageRoutingParameters"/>
        /// instance containing the information about the operation.
        /// </param>
        /// <param name="modelName">Supplies the model name for which the
        /// information is to be used.
        /// </param>
        /// <param name="useCase">Supplies the use case.</param>
        internal void GetConnectionProcedure(
            MessageRoutingParameters<Nokia.Omsi.Data.v22.ConnectionProcedureResult> args, 
            string modelName,
            Nokia.Omsi.ConnectionProcedureUseCases useCase)
        {
            VerifySessionId(this.SessionId);            

            // An empty model name is allowed; only null is rejected.
            if (modelName == null)
            {
                throw new ArgumentNullException("modelName");
            }

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetConnectionProcedure:{0}{1}{0}ModelName: {2}{0}UseCase: {3}",
                Environment.NewLine,
                args,
                modelName,
                useCase);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getConnectionProcedure(
                GetGetConnectionProcedure(
                    this.SessionId, 
                    args.ActionId.ToString(), 
                    modelName, 
                    (int)useCase));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetConnectionProcedure failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="getConnectionProcedure"/> instance that is to be used as
        /// the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the sessionId.</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <param name="modelName">Supplies the model name for which the
        /// information is to be used.
        /// </param>
        /// <param name="useCase">Supplies the integer instance representing the use case.</param>
        /// <returns>Returns a <see cref="getConnectionProcedure"/> instance that can be used to call
        /// the SOAP GetConnectionProcedure call.
        /// </returns>
        private getConnectionProcedure GetGetConnectionProcedure(
            string sessionId, 
            string actionId,
            string modelName,
            int useCase)
        {
            getConnectionProcedure getConnectionProcedure = new getConnectionProcedure();
            getConnectionProcedure.actionID = actionId;
            getConnectionProcedure.sessionID = sessionId;
            getConnectionProcedure.modelName = modelName;
            getConnectionProcedure.useCase = useCase;

            return getConnectionProcedure;
        }

        /// <summary>
        /// Waits the module response to getConnectionProcedure operation.
        /// </summary>
        /// <param name="actionId">Supplies the ActionId of the operation.</param>
        /// <returns>Returns the <see cref="Nokia.Omsi.Data.v22.ConnectionProcedureResult"/>
        /// instance that is of the type corresponding to the SOAP type.
        /// </returns>
        internal Nokia.Omsi.Data.v22.ConnectionProcedureResult WaitGetConnectionProcedureResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting GetConnectionProcedure result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.v22.ConnectionProcedureResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// GetConnectionProcedure operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the ActionId of the operation.</param>
        /// <param name="result">Supplies the <see cref="Internal.Messaging.Module.v22.Server.getConnectionProcedureResult"/>
        /// instance containing the result information.
        /// </param>
        internal void GetConnectionProcedureResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.getConnectionProcedureResult result)
        {           
            Nokia.Omsi.Data.v22.ConnectionProcedureResult res =
                    new Nokia.Omsi.Data.v22.ConnectionProcedureResult(result.connectionProcedure);
            
            this.Tracer.TraceVerbose(
                "GetConnectionProcedure completed:{0}ActionId:{1}{0}Connection procedure:{0}{2}",
                Environment.NewLine,
                actionId,
                res);
            
            Operations.SetOperationAsComplete<Nokia.Omsi.Data.v22.ConnectionProcedureResult>(actionId, res, true);
        }

        /// <summary>
        /// Requests for the client to get generic user data from the phone.
        /// </summary>
        /// <param name="args">Supplies the <see cref="Data.v22.GenericUserDataResult"/>
        /// instance containing the information about the operation.
        /// </param>
        /// <param name="connection">Supplies the <see cref="Nokia.Omsi.Data.Connection"/>
        /// instance representing the connection with the phone from which
        /// the user data is wanted.
        /// </param>
        /// <param name="phoneId">Supplies the phone identifier.</param>
        /// <param name="userDataList">Supplies the list containing the supported generic user data.</param>
        /// <param name="sequenceNumber">Supplies the integer instance representing the sequence number.</param>
        internal void GetGenericUserData(
            MessageRoutingParameters<Nokia.Omsi.Data.v22.GenericUserDataResult> args, 
            Nokia.Omsi.Data.Connection connection,
            Nokia.Omsi.Data.PhoneIdentifier phoneId,
            IList<string> userDataList,
            int sequenceNumber)
        {
            VerifySessionAndConnectionId(this.SessionId, connection);

            // These checks come before registration, so invalid arguments leave no pending
            // operation behind.
            if (sequenceNumber < 0)
            {
                throw new ArgumentException("sequenceNumber");
            }

            if (phoneId == null)
            {
                throw new ArgumentNullException("phoneId");
            }

            if (userDataList == null)
            {
                throw new ArgumentNullException("userDataList");
            }

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetGenericUserData:{0}{1}{0}Sequence number: {2}{0}Phone Id: {3}",
                Environment.NewLine,
                args,
                sequenceNumber,
                phoneId);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getGenericUserData(
                GetGetGenericUserData(connection.Id, phoneId, userDataList, sequenceNumber, this.SessionId, args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetGenericUserData failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.getGenericUserData"/> 
        /// instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="phoneId">Supplies the phone identifier.</param>
        /// <param name="userDataList">Supplies the list containing the supported generic user data.</param>
        /// <param name="sequenceNumber">Supplies the integer instance representing the sequence number.</param>
        /// <param name="sessionId">Supplies the sessionId.</param>
        /// <param name="actionId">Supplies the actionId.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.getGenericUserData"/> instance that can be used to call
        /// the SOAP GetGenericUserData call.
        /// </returns>
        private Nokia.Omsi.Internal.Messaging.Module.v22.Client.getGenericUserData GetGetGenericUserData(
            string deviceConnectionId, 
            Nokia.Omsi.Data.PhoneIdentifier phoneId,
            IList<string> userDataList,
            int sequenceNumber,
            string sessionId,
            string actionId)
        {
            Nokia.Omsi.Internal.Messaging.Module.v22.Client.getGenericUserData getGenericUserData = new Internal.Messaging.Module.v22.Client.getGenericUserData();
            getGenericUserData.actionID = actionId;
            getGenericUserData.sessionID = sessionId;
            getGenericUserData.deviceConnectionID = deviceConnectionId;
            getGenericUserData.phoneID = GetPhoneIdentifier(phoneId);
            // The requested user data names are copied into a fixed array for the SOAP request.
            getGenericUserData.userData = new string[userDataList.Count];
            userDataList.CopyTo(getGenericUserData.userData, 0);
            getGenericUserData.sequenceNumber = sequenceNumber;

            return getGenericUserData;
        }

        /// <summary>
        /// Waits the module response to getGenericUserData operation.
        /// </summary>
        /// <param name="actionId">Supplies the ActionId of the operation.</param>
        /// <returns>Returns the <see cref="Nokia.Omsi.Data.v22.GenericUserDataResult"/>
        /// instance that is of the type corresponding to the SOAP type.
        /// </returns>
        internal Nokia.Omsi.Data.v22.GenericUserDataResult WaitGetGenericUserDataResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting GetGenericUserData result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.v22.GenericUserDataResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// getGenericUserData operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the ActionId of the operation.</param>
        /// <param name="result">Supplies the <see cref="Internal.Messaging.Module.v22.Server.getGenericUserDataResult"/>
        /// instance containing the result information.
        /// </param>
        internal void GetGenericUserDataResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.getGenericUserDataResult result)
        {
            Nokia.Omsi.Data.v22.GenericUserDataResult res =
                    new Nokia.Omsi.Data.v22.GenericUserDataResult(
                        result);
            
            this.Tracer.TraceVerbose(
                "GetGenericUserData completed:{0}ActionId:{1}",
                Environment.NewLine,
                actionId);
            
            Operations.SetOperationAsComplete<Nokia.Omsi.Data.v22.GenericUserDataResult>(actionId, res, false);
        }

        /// <summary>
        /// Requests for the client to get set generic user data on the phone.
        /// </summary>
        /// <param name="args">Supplies the <see cref="OmsiMessaging.MessageRoutingParameters"/>
        /// instance containing the information about the operation.
        /// </param>
        /// <param name="connection">Supplies the <see cref="Nokia.Omsi.Data.Connection"/>
        /// instance representing the connection with the phone from which
        /// the user data is wanted.
        /// </param>
        /// <param name="phoneId">Supplies the phone identifier.</param>
        /// <param name="userData">Supplies the byte array containing user data to be sent.</param>
        /// <param name="sequenceNumber">Supplies the integer instance representing the sequence number.</param>
        internal void SetGenericUserData(
            MessageRoutingParameters<string> args, 
            Nokia.Omsi.Data.Connection connection, 
            Nokia.Omsi.Data.PhoneIdentifier phoneId, 
            byte[] userData,
            int sequenceNumber)
        {
            VerifySessionAndConnectionId(this.SessionId, connection);

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "SetGenericUserData:{0}{1}{0}Session Id: {2}{0}Phone Id: {3}",
                Environment.NewLine,
                args,
                sequenceNumber,
                phoneId);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.setGenericUserData(
                GetSetGenericUserData(
                connection.Id, 
                phoneId, 
                userData, 
                sequenceNumber, 
                this.SessionId, 
                args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("SetGenericUserData failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.setGenericUserData"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="phoneId">Supplies the phone identifier.</param>
        /// <param name="userData">Supplies the byte array containing user data to be sent.</param>
        /// <param name="sequenceNumber">Supplies the integer instance representing the sequence number.</param>
        /// <param name="sessionId">Supplies the session ID.</param>
        /// <param name="actionId">Supplies the action ID.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.setGenericUserData"/> instance that can be used to call
        /// the SOAP SetGenericUserData call.
        /// </returns>
        private Nokia.Omsi.Internal.Messaging.Module.v22.Client.setGenericUserData GetSetGenericUserData(
            string deviceConnectionId,
            Nokia.Omsi.Data.PhoneIdentifier phoneId, 
            byte[] userData, 
            int sequenceNumber,
            string sessionId, 
            string actionId)
        {
            Nokia.Omsi.Internal.Messaging.Module.v22.Client.setGenericUserData setGenericUserData = new Internal.Messaging.Module.v22.Client.setGenericUserData();
            setGenericUserData.actionID = actionId;
            setGenericUserData.sessionID = sessionId;
            setGenericUserData.sequenceNumber = sequenceNumber;
            setGenericUserData.phoneID = GetPhoneIdentifier(phoneId);
            setGenericUserData.deviceConnectionID = deviceConnectionId;
            setGenericUserData.userData = userData;

            return setGenericUserData;
        }

        /// <summary>
        /// Wait for send setGenericUserData request to module and get the response back from module.
        /// </summary>
        /// <param name="actionId">Supplies the action ID.</param>
        internal string WaitSetGenericUserDataResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting SetGenericUserData result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<string>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// setGenericUserData operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the action ID.</param>
        internal void SetGenericUserDataResult(Guid actionId)
        {
            this.Tracer.TraceVerbose(
                "SetGenericUserData completed:{0}ActionId:{1}",
                Environment.NewLine,
                actionId);
            
            Operations.SetOperationAsComplete<string>(actionId, actionId.ToString(), false);
        }

        /// <summary>
        /// Requests for the client information about the supported generic user data for a phone.
        /// </summary>
        /// <param name="args">Supplies the <see cref="OmsiMessaging.MessageRoutingParameters"/>
        /// instance containing the information about the operation.
        /// </param>
        /// <param name="connection">Supplies the <see cref="Nokia.Omsi.Data.Connection"/>
        /// instance representing the connection with the phone from which
        /// the user data is wanted.
        /// </param>
        /// <param name="phoneId">Supplies the phone identifier.</param>
        internal void GetSupportedGenericUserData(
            MessageRoutingParameters<Nokia.Omsi.Data.v22.SupportedGenericUserDataResult> args, 
            Nokia.Omsi.Data.Connection connection,
            Nokia.Omsi.Data.PhoneIdentifier phoneId)
        {
            VerifySessionAndConnectionId(this.SessionId, connection);

            if (phoneId == null)
            {
                throw new ArgumentNullException("phoneId");
            }

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "GetSupportedGenericUserData:{0}{1}{0}Phone Id:{2}",
                Environment.NewLine,
                args,
                phoneId);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.getSupportedGenericUserData(
                GetGetSupportedGenericUserData(
                    connection.Id, 
                    phoneId, 
                    this.SessionId, 
                    args.ActionId.ToString()));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("GetSupportedGenericUserData failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="getSupportedGenericUserData"/> instance that is to be used
        /// as the SOAP request.
        /// </summary>
        /// <param name="deviceConnectionId">Supplies the deviceConnectionId.</param>
        /// <param name="phoneId">Supplies the phone identifier.</param>
        /// <param name="sessionId">Supplies the session ID.</param>
        /// <param name="actionId">Supplies the action ID.</param>
        /// <returns>Returns a <see cref="getSupportedGenericUserData"/> instance that can be used to call
        /// the SOAP GetSupportedGenericUserData call.
        /// </returns>
        private Nokia.Omsi.Internal.Messaging.Module.v22.Client.getSupportedGenericUserData GetGetSupportedGenericUserData(
            string deviceConnectionId, 
            Nokia.Omsi.Data.PhoneIdentifier phoneId,
            string sessionId, 
            string actionId)
        {
            Nokia.Omsi.Internal.Messaging.Module.v22.Client.getSupportedGenericUserData getSupportedGenericUserData = new Internal.Messaging.Module.v22.Client.getSupportedGenericUserData();
            getSupportedGenericUserData.actionID = actionId;
            getSupportedGenericUserData.sessionID = sessionId;
            getSupportedGenericUserData.phoneID = GetPhoneIdentifier(phoneId);
            getSupportedGenericUserData.deviceConnectionID = deviceConnectionId;

            return getSupportedGenericUserData;
        }

        /// <summary>
        /// Waits the module response to the getSupportedGenericUserData operation.
        /// </summary>
        /// <param name="actionId">Supplies the ActionId of the operation.</param>
        /// <returns>Returns the <see cref="Nokia.Omsi.Data.v22.SupportedGenericUserDataResult"/>
        /// instance that is of the type corresponding to the SOAP type.
        /// </returns>
        internal Nokia.Omsi.Data.v22.SupportedGenericUserDataResult WaitGetSupportedGenericUserDataResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting GetSupportedGenericUserData result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<Nokia.Omsi.Data.v22.SupportedGenericUserDataResult>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// getSupportedGenericUserData operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the ActionId of the operation.</param>
        /// <param name="result">Supplies the <see cref="Internal.Messaging.Module.v22.Server.getSupportedGenericUserDataResult"/>
        /// instance containing the result information.
        /// </param>
        internal void GetSupportedGenericUserDataResult(
            Guid actionId,
            Internal.Messaging.Module.v22.Server.getSupportedGenericUserDataResult result)
        {
            Nokia.Omsi.Data.v22.SupportedGenericUserDataResult res =
                    new Nokia.Omsi.Data.v22.SupportedGenericUserDataResult(result.supportedGenericUserData);
            
            this.Tracer.TraceVerbose(
                "GetSupportedGenericUserData completed:{0}ActionId:{1}",
                Environment.NewLine,
                actionId);
            
            Operations.SetOperationAsComplete<Nokia.Omsi.Data.v22.SupportedGenericUserDataResult>(actionId, res, false);
        }

        /// <summary>
        /// Requests for the client to cancel an action at the module.
        /// </summary>
        /// <param name="args">Supplies the <see cref="OmsiMessaging.MessageRoutingParameters"/>
        /// instance containing the information about the operation.
        /// </param>
        /// <param name="targetActionId">Supplies the ActionId which should be cancelled.</param>
        internal void CancelAction(MessageRoutingParameters<string> args, string targetActionId)
        {
            VerifySessionId(this.SessionId);

            // The target action id is passed on as given. It is not checked against registered
            // operations.
            if (string.IsNullOrEmpty(targetActionId))
            {
                throw new ArgumentNullException("targetActionId");
            }

            // Register the operation in the Operations list.
            Operations.RegisterOperation(args);

            this.Tracer.TraceVerbose(
                "CancelAction:{0}{1}",
                Environment.NewLine,
                args);

            // Call the actual module interface
            try
            {
                this.moduleInterfaceSOAPClient.cancelAction(
                GetCancelAction(this.SessionId, args.ActionId.ToString(), targetActionId));
            }
            catch (Exception ex)
            {
                throw new Nokia.Omsi.CommunicationException("CancelAction failed.", ex);
            }
        }

        /// <summary>
        /// Gets <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.cancelAction"/> instance that is to be used as the SOAP request.
        /// </summary>
        /// <param name="sessionId">Supplies the sessionId.</param>
        /// <param name="actionId">Supplies the ActionId of the operation for which the cancellation is requested.</param>
        /// <param name="targetActionId">Supplies the ActionId which should be cancelled.</param>
        /// <returns>Returns a <see cref="Nokia.Omsi.Internal.Messaging.Module.v22.Client.cancelAction"/> instance that can be used to call
        /// the SOAP CancelAction call.
        /// </returns>
        private Nokia.Omsi.Internal.Messaging.Module.v22.Client.cancelAction GetCancelAction(string sessionId, string actionId, string targetActionId)
        {
            Nokia.Omsi.Internal.Messaging.Module.v22.Client.cancelAction cancelAction = new Internal.Messaging.Module.v22.Client.cancelAction();
            cancelAction.sessionID = sessionId;
            cancelAction.actionID = actionId;
            cancelAction.targetActionID = targetActionId;

            return cancelAction;
        }

        /// <summary>
        /// Waits the module response to the cancelAction operation.
        /// </summary>
        /// <param name="actionId">Supplies the ActionId of the operation.</param>
        /// <returns>Returns the cancellation result.</returns>
        internal string WaitCancelActionResult(Guid actionId)
        {
            this.Tracer.TraceVerbose("Waiting CancelAction result for actionId: {0}", actionId);
            
            return Operations.WaitOperationCompletion<string>(actionId);
        }

        /// <summary>
        /// Notifies the module operations container that the
        /// cancelAction operation has completed (and is a success).
        /// </summary>
        /// <param name="actionId">Supplies the ActionId of the operation.</param>
        internal void CancelActionResult(Guid actionId)
        {
            this.Tracer.TraceVerbose(
                "CancelAction completed:{0}ActionId:{1}{0}SessionId:{2}",
                Environment.NewLine,
                actionId,
                this.SessionId);
            Operations.SetOperationAsComplete<string>(actionId, actionId.ToString(), false);            
        }

        /// <summary>
        /// Answers a module prompt without asking the client. This is used when user interactions
        /// are treated as exceptions. Calls to the SOAP client are not wrapped here, so
        /// communication failures reach the caller of UserInteraction as raw exceptions.
        /// </summary>
        internal void AutoReplyToUserInteractionRequest(Guid actionId, Nokia.Omsi.Data.UserInteraction uiData)
        {
            string actionIdString = actionId.ToString();
            // Each prompt gets a fixed choice id per choice set. Choice sets not listed get no
            // reply at all, so the module keeps waiting on that action.
            switch (uiData.ChoiceSet)
            {
                case Omsi.ChoiceSet.ABORT:
                    this.moduleInterfaceSOAPClient.userInteractionResult(
                            GetUserInteractionResult(this.sessionId, 0, string.Empty, actionIdString));
                    break;
                case Omsi.ChoiceSet.OK:
                    this.moduleInterfaceSOAPClient.userInteractionResult(
                            GetUserInteractionResult(this.sessionId, 1, string.Empty, actionIdString));
                    break;
                case Omsi.ChoiceSet.YES_NO:
                    this.moduleInterfaceSOAPClient.userInteractionResult(
                            GetUserInteractionResult(this.sessionId, 2, string.Empty, actionIdString));
                    break;
                case Omsi.ChoiceSet.RETRY_ABORT:
                    this.moduleInterfaceSOAPClient.userInteractionResult(
                            GetUserInteractionResult(this.sessionId, 6, string.Empty, actionIdString));
                    break;
                case Omsi.ChoiceSet.OK_CANCEL:
                    this.moduleInterfaceSOAPClient.userInteractionResult(
                            GetUserInteractionResult(this.sessionId, 1, string.Empty, actionIdString));
                    break;
                case Omsi.ChoiceSet.ABORT_RETRY_IGNORE:
                    this.moduleInterfaceSOAPClient.userInteractionResult(
                            GetUserInteractionResult(this.sessionId, 1, string.Empty, actionIdString));
                    break;
                case Omsi.ChoiceSet.CANCEL_TRY_CONTINUE:
                    this.moduleInterfaceSOAPClient.userInteractionResult(
                            GetUserInteractionResult(this.sessionId, 1, string.Empty, actionIdString));
                    break;
                default:
                    break;
            }
        }       

        /// <summary>
        /// Gets whether user interactions are treated as exceptions generated directly to the
        /// caller of the threaded Omsi functions.
        /// </summary>
        internal bool TreatUserInteractionsAsExceptions
        {
            get
            {
                return this.treatUserInteractionsAsExceptions;
            }
            set
            {
                this.treatUserInteractionsAsExceptions = value;
            }
        }

        public override string SessionId
        {
            get
            {
                return this.sessionId;
            }
        }

        /// <summary>
        /// Gets the <see cref="Uri"/> instance which which identifies the client in 
        /// the <see cref="ModuleMessageRouter"/> class instance.
        /// </summary>
        internal Uri ClientWebServiceUri
        {
            get
            {
                // The host is created in the constructor. Reading this property after construction
                // fails early rather than building an address with no port.
                if (this.host == null)
                {
                    throw new System.InvalidOperationException("The message router is not properly initialized.");
                }
                return new Uri("http://localhost:" + host.ClientPortNumber + "/ClientInterfaceSOAPBinding.asmx");
            }
        }

        /// <summary>
        /// Gets the MTU (maximum transfer unit) value of the session used by the
        /// <see cref="ModuleMessageRouter"/> class instance.
        /// </summary>
        internal int MaximumTransferUnit
        {
            get
            {
                // Reading the transfer unit requires a session, because the session parameters are
                // built only at login.
                VerifySessionId(this.SessionId);
                return this.sessionParameters.maximumTransferUnit;
            }
        }

        /// <summary>
        /// Gets whether session is established.
        /// </summary>
        internal bool IsSessionEstablished
        {
            get
            {
                // Null, before any login, and empty, after logout or shutdown, both mean that no
                // session is established.
                return !string.IsNullOrEmpty(this.sessionId);
            }
        }

        #endregion

        /// <summary>
        /// the default MTU value which is used for sending and receiving the unlimited data.
        /// </summary>
        private static readonly int DefaultMaximumTransferUnitSizeInKBytes = 1024;

        /// <summary>
        /// Disposes the <see cref="ModuleMessageRouter"/> object.
        /// </summary>
        public override void Dispose()
        {
            // A second Dispose does nothing. The flag is set only at the end, so if a step above
            // throws, a later Dispose runs the whole sequence again.
            if (this.disposed == true)
            {
                return;
            }
            // The router is removed from the session tracker before the host is stopped, so the
            // tracker no longer hands it out while it shuts down.
            SessionTracker.RemoveModuleRouter(this);            
            
            // Stop and dispose the AspNetServer
            this.host.Dispose();
            
            // Base class disposal.
            base.Dispose();

            this.disposed = true;
        }
    }
}
