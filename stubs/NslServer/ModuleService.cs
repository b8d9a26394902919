// NSL server STAND-IN - the module's SOAP endpoint. Each request is answered at once with its
// empty xxxResponse; then, on the request's own thread, the stand-in posts the callbacks for that
// action (progressReport 50, perhaps a userInteraction, progressReport 100, the xxxResult - or an
// actionFailed) to the client web service. Every answer is computed from the request and the data
// file; nothing is canned.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Nokia.Omsi.Internal.Messaging.Module.v22.Client;
using Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes;
using Nokia.Omsi.Internal.Messaging.Module.v22.Server;

namespace Nokia.Omsi.Stubs.NslServer
{
    /// <summary>
    /// The module's SOAP service: sessions, pending user questions, backups and uploads, and the
    /// handling of the 21 requests.
    /// </summary>
    internal sealed class ModuleService
    {
        #region Result Codes
        /// <summary>A request parameter names nothing the data file knows (backup, firmware, model, item, sequence).</summary>
        internal const int ResultInvalidParameter = 1;

        /// <summary>Login with a wrong user name or password: "Wrong password."</summary>
        internal const int ResultWrongPassword = 2;

        /// <summary>The phone model does not support the function.</summary>
        internal const int ResultNotSupported = 4;

        /// <summary>Unknown or unattached device connection: "Connection cannot be established to phone."</summary>
        internal const int ResultNoPhoneConnection = 5;

        /// <summary>Cancelled, or the user chose the abort answer: "Command aborted."</summary>
        internal const int ResultCommandAborted = 10;

        /// <summary>The user did not answer a question in time.</summary>
        internal const int ResultNoAnswer = 11;

        /// <summary>Unknown session: "Function is not connected to server."</summary>
        internal const int ResultNotConnectedToServer = 17;
        #endregion

        #region Activity Codes
        /// <summary>activityCode of the progressReport sent when an action starts (50 %).</summary>
        private const int ActivityStarted = 1;

        /// <summary>activityCode of the progressReport sent when the user has answered a question.</summary>
        private const int ActivityUserAnswered = 2;

        /// <summary>activityCode of the progressReport sent before the result (100 %).</summary>
        private const int ActivityCompleted = 3;
        #endregion

        #region Nested Types
        /// <summary>
        /// A logged-in session.
        /// </summary>
        private sealed class Session
        {
            /// <summary>
            /// Constructs this object.
            /// </summary>
            /// <param name="id">The session id; empty for the callers of ping and login.</param>
            /// <param name="clientUrl">The client web service URL.</param>
            internal Session(string id, string clientUrl)
            {
                this.Id = id;
                this.ClientUrl = clientUrl;
            }

            /// <summary>The session id.</summary>
            internal string Id { get; private set; }

            /// <summary>The client web service URL that receives the session's callbacks.</summary>
            internal string ClientUrl { get; private set; }
        }

        /// <summary>
        /// A user question waiting for its answer.
        /// </summary>
        private sealed class PendingQuestion
        {
            /// <summary>Signalled by the answer or by a cancel.</summary>
            private readonly ManualResetEvent done = new ManualResetEvent(false);

            /// <summary>
            /// Constructs this object.
            /// </summary>
            /// <param name="sessionId">The asking action's session.</param>
            internal PendingQuestion(string sessionId)
            {
                this.SessionId = sessionId;
            }

            /// <summary>The asking action's session.</summary>
            internal string SessionId { get; private set; }

            /// <summary>True once answered.</summary>
            internal bool Answered { get; private set; }

            /// <summary>True once cancelled (cancelAction or logout).</summary>
            internal bool Cancelled { get; private set; }

            /// <summary>The chosen choice id.</summary>
            internal int ChoiceId { get; private set; }

            /// <summary>
            /// Delivers the answer, unless the question already ended.
            /// </summary>
            /// <param name="choiceId">The choice id.</param>
            internal void Answer(int choiceId)
            {
                lock (this)
                {
                    if (!this.Cancelled && !this.Answered)
                    {
                        this.ChoiceId = choiceId;
                        this.Answered = true;
                        this.done.Set();
                    }
                }
            }

            /// <summary>
            /// Ends the question without an answer, unless it was already answered.
            /// </summary>
            internal void Cancel()
            {
                lock (this)
                {
                    if (!this.Answered)
                    {
                        this.Cancelled = true;
                        this.done.Set();
                    }
                }
            }

            /// <summary>
            /// Waits for the answer or a cancel.
            /// </summary>
            /// <param name="timeout">The longest wait.</param>
            internal void Wait(TimeSpan timeout)
            {
                this.done.WaitOne(timeout);
            }
        }

        /// <summary>
        /// A backup made by backupUserData.
        /// </summary>
        private sealed class Backup
        {
            /// <summary>The backup id.</summary>
            internal string Id { get; set; }

            /// <summary>The options that were backed up.</summary>
            internal List<string> Options { get; set; }
        }

        /// <summary>
        /// A setGenericUserData upload in progress.
        /// </summary>
        private sealed class Upload
        {
            /// <summary>The bytes received so far.</summary>
            internal MemoryStream Buffer { get; set; }

            /// <summary>The sequence number expected next.</summary>
            internal int Next { get; set; }
        }

        /// <summary>
        /// Ends an action with actionFailed.
        /// </summary>
        private sealed class ActionFailedException : Exception
        {
            /// <summary>
            /// Constructs this object.
            /// </summary>
            /// <param name="code">The result code.</param>
            /// <param name="description">The description.</param>
            internal ActionFailedException(int code, string description)
                : base(description)
            {
                this.Code = code;
            }

            /// <summary>The result code.</summary>
            internal int Code { get; private set; }
        }
        #endregion

        #region Member Variables
        /// <summary>The data file's contents.</summary>
        private readonly NslData data;

        /// <summary>Posts the callbacks.</summary>
        private readonly CallbackClient callbacks;

        /// <summary>Guards the dictionaries and lastClientUrl.</summary>
        private readonly object syncRoot = new object();

        /// <summary>The sessions by id.</summary>
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>(StringComparer.Ordinal);

        /// <summary>The questions waiting for an answer, by action id.</summary>
        private readonly Dictionary<string, PendingQuestion> questions = new Dictionary<string, PendingQuestion>(StringComparer.Ordinal);

        /// <summary>The backups by id.</summary>
        private readonly Dictionary<string, Backup> backups = new Dictionary<string, Backup>(StringComparer.Ordinal);

        /// <summary>The setGenericUserData uploads by action id (one action id serves every chunk).</summary>
        private readonly Dictionary<string, Upload> uploads = new Dictionary<string, Upload>(StringComparer.Ordinal);

        /// <summary>The client URL of the last ping or login: where an unknown session's
        /// actionFailed goes, since the session itself names no URL.</summary>
        private string lastClientUrl;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="data">The data file's contents.</param>
        internal ModuleService(NslData data)
        {
            this.data = data;
            this.callbacks = new CallbackClient(data.QuestionTimeout + TimeSpan.FromSeconds(60));
        }
        #endregion

        #region Request Handling
        /// <summary>
        /// Handles one POST to the module endpoint: answers with the empty response, then runs the
        /// action's callbacks on this (the request's own) thread.
        /// </summary>
        /// <param name="context">The request's context.</param>
        internal void Handle(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST")
            {
                Program.Reply(context, 405, "text/plain", Encoding.UTF8.GetBytes("The module endpoint takes SOAP 1.1 POST requests."));
                return;
            }

            object request;
            object response;
            try
            {
                XmlDocument envelope = new XmlDocument();
                envelope.XmlResolver = null;
                envelope.Load(context.Request.InputStream);
                XmlElement body = Soap.BodyElement(envelope);

                // The body element names the request type (Client.ping, ...) and its response
                // type (Client.pingResponse, ...).
                Type type = null;
                Type responseType = null;
                if (body.NamespaceURI == Soap.ModuleNamespace)
                {
                    type = typeof(ping).Assembly.GetType(typeof(ping).Namespace + "." + body.LocalName);
                    responseType = type == null ? null : type.Assembly.GetType(type.FullName + "Response");
                }

                if (responseType == null)
                {
                    throw new InvalidDataException("Unknown module request {" + body.NamespaceURI + "}" + body.LocalName + ".");
                }

                request = Soap.GetSerializer(type, Soap.ModuleNamespace).Deserialize(new XmlNodeReader(body));
                response = Activator.CreateInstance(responseType);
            }
            catch (Exception e) when (e is XmlException || e is InvalidDataException || e is InvalidOperationException)
            {
                Program.Log("-> bad module request: {0}", e.Message);
                Program.Reply(context, 500, "text/xml", Soap.Fault("Client", e.Message));
                return;
            }

            string name = request.GetType().Name;
            string actionId = Field(request, "actionID");
            Program.Log("-> {0} actionID={1} sessionID={2}", name, actionId, Field(request, "sessionID"));
            Program.Reply(context, 200, "text/xml", Soap.Envelope(response, Soap.ModuleNamespace));

            try
            {
                this.Process(request);
            }
            catch (Exception e)
            {
                // A callback that cannot be delivered ends the action: the client is gone or
                // refused it, and nobody else is waiting for the rest.
                Program.Log("!! {0} actionID={1} ended: {2}", name, actionId, e.Message);
            }
        }

        /// <summary>
        /// Runs one request's action.
        /// </summary>
        /// <param name="request">The request, a Client contract type instance.</param>
        private void Process(object request)
        {
            switch (request)
            {
                case ping r:
                    this.RememberClient(r.clientWebServiceURL);
                    this.Run("ping", r.actionID, new Session(string.Empty, r.clientWebServiceURL), null,
                        () => new pingResult { actionID = r.actionID });
                    break;

                case login r:
                    this.Login(r);
                    break;

                case logout r:
                    this.RunSessionAction("logout", r.actionID, r.sessionID, s => this.EndSession(s, r.actionID));
                    break;

                case shutDownModule r:
                    // A shutdown ends the session like a logout, and is answered with logoutResult.
                    this.RunSessionAction("shutDownModule", r.actionID, r.sessionID, s => this.EndSession(s, r.actionID));
                    break;

                case cancelAction r:
                    this.RunSessionAction("cancelAction", r.actionID, r.sessionID, s =>
                    {
                        PendingQuestion question;
                        lock (this.syncRoot)
                        {
                            this.questions.TryGetValue(r.targetActionID ?? string.Empty, out question);
                        }

                        if (question != null)
                        {
                            question.Cancel();
                        }

                        return new cancelActionResult { actionID = r.actionID, sessionID = s.Id };
                    });
                    break;

                case userInteractionResult r:
                    this.DeliverAnswer(r);
                    break;

                case getAllPhoneModels r:
                    this.RunSessionAction("getAllPhoneModels", r.actionID, r.sessionID, s => new getAllPhoneModelsResult
                    {
                        actionID = r.actionID,
                        sessionID = s.Id,
                        result = this.data.Models.Select(m => new PhoneModelInformation
                        {
                            modelName = m.Name,
                            connectionHardware = m.ConnectionHardware,
                            supportedFunctions = m.Functions,
                            modelImage = m.Image
                        }).ToArray()
                    });
                    break;

                case getAllConnections r:
                    this.RunSessionAction("getAllConnections", r.actionID, r.sessionID, s => new getAllConnectionsResult
                    {
                        actionID = r.actionID,
                        sessionID = s.Id,
                        connections = this.data.Phones.Select(p => p.ToDeviceConnection()).ToArray()
                    });
                    break;

                case getPhoneInfo r:
                    this.RunPhoneAction("getPhoneInfo", r.actionID, r.sessionID, r.deviceConnectionID, f => f.phoneinfoSupported, (s, p) =>
                    {
                        PhoneInformation information = new PhoneInformation();
                        lock (p)
                        {
                            information.modelName = p.ModelName;
                            information.serialNumber = p.SerialNumber;
                            information.hardwareID = p.HardwareId;
                            information.phoneID = p.PhoneId;
                            information.firmwareVersion = p.Firmware;
                            information.modelImage = this.data.FindModel(p.ModelName).Image;
                            information.partialBackupOptions = p.BackupOptions.Select(o => new PartialBackupOption
                            {
                                optionID = o.Id,
                                @default = o.Default,
                                description = o.Description
                            }).ToArray();
                        }

                        return new getPhoneInfoResult
                        {
                            actionID = r.actionID,
                            sessionID = s.Id,
                            phoneInformation = information,
                            updateInformationIncluded = r.includeUpdateInformation,
                            updateInformation = r.includeUpdateInformation ? p.ToUpdateInformation() : null
                        };
                    });
                    break;

                case getUsageInfo r:
                    this.RunPhoneAction("getUsageInfo", r.actionID, r.sessionID, r.deviceConnectionID, f => f.usageSupported, (s, p) => new getUsageInfoResult
                    {
                        actionID = r.actionID,
                        sessionID = s.Id,
                        talkTime = p.TalkTime,
                        operationTime = p.OperationTime
                    });
                    break;

                case getRecoveryUpdateInformation r:
                    this.RunPhoneAction("getRecoveryUpdateInformation", r.actionID, r.sessionID, r.deviceConnectionID, f => f.recoverySupported, (s, p) =>
                    {
                        // The update information of the named model: the attached phone's when it
                        // is of that model or no model is named, otherwise that of any phone of the model.
                        PhoneData source = string.IsNullOrEmpty(r.modelName) || p.ModelName == r.modelName ? p : this.data.Phones.FirstOrDefault(x => x.ModelName == r.modelName);
                        if (source == null)
                        {
                            throw new ActionFailedException(ResultInvalidParameter, "Unknown phone model '" + r.modelName + "'.");
                        }

                        return new getRecoveryUpdateInformationResult { actionID = r.actionID, sessionID = s.Id, updateInformation = source.ToUpdateInformation() };
                    });
                    break;

                case phoneSelfTest r:
                    this.RunPhoneAction("phoneSelfTest", r.actionID, r.sessionID, r.deviceConnectionID, f => f.selftestSupported, (s, p) => new phoneSelfTestResult
                    {
                        actionID = r.actionID,
                        sessionID = s.Id,
                        testResult = p.SelfTestPassed,
                        fullResult = p.SelfTestResult == null ? null : NslData.ToBytes(p.SelfTestResult)
                    });
                    break;

                case backupUserData r:
                    this.RunPhoneAction("backupUserData", r.actionID, r.sessionID, r.deviceConnectionID,
                        f => r.fullBackup ? f.backupSupported : f.partialbackupSupported, (s, p) => this.BackupUserData(r, s, p));
                    break;

                case restoreUserData r:
                    this.RunPhoneAction("restoreUserData", r.actionID, r.sessionID, r.deviceConnectionID, f => f.backupSupported, (s, p) => this.RestoreUserData(r, s, p));
                    break;

                case updatePhone r:
                    this.RunPhoneAction("updatePhone", r.actionID, r.sessionID, r.deviceConnectionID,
                        f => f.updateSupported && (!r.refurbish || f.refurbishSupported), (s, p) => this.UpdatePhone(r, s, p));
                    break;

                case getSupportedSettings r:
                    this.RunPhoneAction("getSupportedSettings", r.actionID, r.sessionID, r.deviceConnectionID, f => f.settingsSupported, (s, p) =>
                    {
                        if (p.SettingsDefinition == null)
                        {
                            throw new ActionFailedException(ResultNotSupported, "The phone has no settings definition.");
                        }

                        return new getSupportedSettingsResult
                        {
                            actionID = r.actionID,
                            sessionID = s.Id,
                            settingsDefinition = NslData.ToBytes(p.SettingsDefinition),
                            defaultSettings = r.includeDefaultSettings && p.DefaultSettings != null ? NslData.ToBytes(p.DefaultSettings) : null
                        };
                    });
                    break;

                case getSettings r:
                    this.RunPhoneAction("getSettings", r.actionID, r.sessionID, r.deviceConnectionID, f => f.settingsSupported,
                        (s, p) => new getSettingsResult { actionID = r.actionID, sessionID = s.Id, settingsValues = NslData.ToBytes(GetSettingsValues(p, r.settingCategories)) });
                    break;

                case setSettings r:
                    this.RunPhoneAction("setSettings", r.actionID, r.sessionID, r.deviceConnectionID, f => f.settingsSupported, (s, p) =>
                    {
                        // The library sends the UTF-8 bytes of base64 text; the settings document
                        // it encodes becomes the phone's settings values.
                        string text = DecodeBase64Text(r.settings, "settings");
                        XmlDocument values = new XmlDocument();
                        try
                        {
                            values.LoadXml(text);
                        }
                        catch (XmlException)
                        {
                            throw new ActionFailedException(ResultInvalidParameter, "The settings are not an XML document.");
                        }

                        lock (p)
                        {
                            p.SettingsValues = values;
                        }

                        Program.Received("setSettings " + p.ConnectionId + " " + text);
                        return new setSettingsResult { actionID = r.actionID, sessionID = s.Id };
                    });
                    break;

                case getConnectionProcedure r:
                    this.RunSessionAction("getConnectionProcedure", r.actionID, r.sessionID, s =>
                    {
                        PhoneData source = this.data.Phones.FirstOrDefault(x => x.ModelName == r.modelName && x.ConnectionProcedures.ContainsKey(r.useCase));
                        if (source == null)
                        {
                            throw this.data.FindModel(r.modelName) == null
                                ? new ActionFailedException(ResultInvalidParameter, "Unknown phone model '" + r.modelName + "'.")
                                : new ActionFailedException(ResultNotSupported, "No connection procedure for use case " + r.useCase + " of model '" + r.modelName + "'.");
                        }

                        return new getConnectionProcedureResult { actionID = r.actionID, sessionID = s.Id, connectionProcedure = NslData.ToBytes(source.ConnectionProcedures[r.useCase]) };
                    });
                    break;

                case getGenericUserData r:
                    this.RunPhoneAction("getGenericUserData", r.actionID, r.sessionID, r.deviceConnectionID, f => f.genericSupported, (s, p) => this.GetGenericUserData(r, s, p));
                    break;

                case setGenericUserData r:
                    this.RunPhoneAction("setGenericUserData", r.actionID, r.sessionID, r.deviceConnectionID, f => f.genericSupported, (s, p) => this.SetGenericUserData(r, s, p));
                    break;

                case getSupportedGenericUserData r:
                    this.RunPhoneAction("getSupportedGenericUserData", r.actionID, r.sessionID, r.deviceConnectionID, f => f.genericSupported,
                        (s, p) => new getSupportedGenericUserDataResult { actionID = r.actionID, sessionID = s.Id, supportedGenericUserData = p.SupportedGenericUserData.ToArray() });
                    break;

                default:
                    Program.Log("!! no handler for {0}", request.GetType().Name);
                    break;
            }
        }
        #endregion

        #region Action Pipeline
        /// <summary>
        /// Runs an action that needs a session: checks the session, then runs the action.
        /// </summary>
        /// <param name="kind">The action kind (request name).</param>
        /// <param name="actionId">The action id.</param>
        /// <param name="sessionId">The session id from the request.</param>
        /// <param name="compute">Computes the result callback; may throw ActionFailedException.</param>
        private void RunSessionAction(string kind, string actionId, string sessionId, Func<Session, object> compute)
        {
            Session session = this.RequireSession(actionId, sessionId);
            if (session != null)
            {
                this.Run(kind, actionId, session, null, () => compute(session));
            }
        }

        /// <summary>
        /// Runs an action on a phone: checks the session, the device connection and the model's
        /// support for the function, then runs the action.
        /// </summary>
        /// <param name="kind">The action kind (request name).</param>
        /// <param name="actionId">The action id.</param>
        /// <param name="sessionId">The session id from the request.</param>
        /// <param name="connectionId">The device connection id from the request.</param>
        /// <param name="supported">Tells whether the phone's model supports the function.</param>
        /// <param name="compute">Computes the result callback; may throw ActionFailedException.</param>
        private void RunPhoneAction(string kind, string actionId, string sessionId, string connectionId, Func<FunctionSupport, bool> supported, Func<Session, PhoneData, object> compute)
        {
            Session session = this.RequireSession(actionId, sessionId);
            if (session == null)
            {
                return;
            }

            PhoneData phone = this.data.FindPhone(connectionId);
            if (phone == null || !phone.Connected)
            {
                this.Fail(session, actionId, ResultNoPhoneConnection, "Connection cannot be established to phone.");
                return;
            }

            if (!supported(this.data.FindModel(phone.ModelName).Functions))
            {
                this.Fail(session, actionId, ResultNotSupported, "Function is not supported by phone model " + phone.ModelName + ".");
                return;
            }

            this.Run(kind, actionId, session, phone, () => compute(session, phone));
        }

        /// <summary>
        /// The common course of an action: progressReport 50, the phone's question for this kind
        /// (if any), the phone's failure for this kind (if any), the result, progressReport 100,
        /// the result callback.
        /// </summary>
        /// <param name="kind">The action kind (request name).</param>
        /// <param name="actionId">The action id.</param>
        /// <param name="session">The session (or the caller of ping/login).</param>
        /// <param name="phone">The phone, null for actions without one.</param>
        /// <param name="compute">Computes the result callback; may throw ActionFailedException.</param>
        private void Run(string kind, string actionId, Session session, PhoneData phone, Func<object> compute)
        {
            this.Progress(session, actionId, ActivityStarted, kind + " started", 50, true);

            if (phone != null)
            {
                QuestionData question;
                if (phone.Questions.TryGetValue(kind, out question) && !this.Ask(session, actionId, question))
                {
                    return;
                }

                FailureData failure;
                if (phone.Failures.TryGetValue(kind, out failure))
                {
                    this.Fail(session, actionId, failure.Code, failure.Description);
                    return;
                }
            }

            object result;
            try
            {
                result = compute();
            }
            catch (ActionFailedException e)
            {
                this.Fail(session, actionId, e.Code, e.Message);
                return;
            }

            this.Progress(session, actionId, ActivityCompleted, kind + " completed", 100, false);
            this.callbacks.Send(session.ClientUrl, result);
        }

        /// <summary>
        /// Returns the request's session, or sends actionFailed and returns null when it is unknown.
        /// </summary>
        /// <param name="actionId">The action id.</param>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The session, or null.</returns>
        private Session RequireSession(string actionId, string sessionId)
        {
            Session session;
            string url;
            lock (this.syncRoot)
            {
                if (sessionId != null && this.sessions.TryGetValue(sessionId, out session))
                {
                    return session;
                }

                url = this.lastClientUrl;
            }

            // An unknown session names no client URL; the last one that pinged or logged in gets
            // the failure.
            this.Fail(new Session(sessionId, url), actionId, ResultNotConnectedToServer, "Function is not connected to server.");
            return null;
        }

        /// <summary>
        /// Asks a phone's question and waits for the answer.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="actionId">The asking action.</param>
        /// <param name="question">The question.</param>
        /// <returns>True if the action goes on; false if it was ended with actionFailed.</returns>
        private bool Ask(Session session, string actionId, QuestionData question)
        {
            PendingQuestion pending = new PendingQuestion(session.Id);
            lock (this.syncRoot)
            {
                // Registered before asking: the answer may arrive before the callback returns.
                this.questions[actionId] = pending;
            }

            try
            {
                this.callbacks.Send(session.ClientUrl, new userInteraction
                {
                    actionID = actionId,
                    sessionID = session.Id,
                    dialogCode = question.DialogCode,
                    dialogType = question.DialogType,
                    dialogTitle = question.Title,
                    dialogMessage = question.Message,
                    texts = question.Texts,
                    choiceSet = question.ChoiceSet
                });
                pending.Wait(this.data.QuestionTimeout);
            }
            finally
            {
                lock (this.syncRoot)
                {
                    this.questions.Remove(actionId);
                }
            }

            if (pending.Cancelled || (pending.Answered && pending.ChoiceId == question.AbortChoice))
            {
                this.Fail(session, actionId, ResultCommandAborted, "Command aborted.");
                return false;
            }

            if (!pending.Answered)
            {
                this.Fail(session, actionId, ResultNoAnswer, "The user did not answer within " + this.data.QuestionTimeout.TotalSeconds + " seconds.");
                return false;
            }

            this.Progress(session, actionId, ActivityUserAnswered, "User answered choice " + pending.ChoiceId, 75, true);
            return true;
        }

        /// <summary>
        /// Sends a progressReport.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="actionId">The action id.</param>
        /// <param name="activityCode">The activity code.</param>
        /// <param name="activityName">The activity name.</param>
        /// <param name="progress">The progress in percent.</param>
        /// <param name="cancelable">True if the action may still be cancelled.</param>
        private void Progress(Session session, string actionId, int activityCode, string activityName, int progress, bool cancelable)
        {
            this.callbacks.Send(session.ClientUrl, new progressReport
            {
                actionID = actionId,
                sessionID = session.Id,
                activityCode = activityCode,
                activityName = activityName,
                activityProgress = progress,
                totalActionProgress = progress,
                actionStateCancelable = cancelable
            });
        }

        /// <summary>
        /// Ends an action with actionFailed.
        /// </summary>
        /// <param name="session">The session (its URL receives the callback).</param>
        /// <param name="actionId">The action id.</param>
        /// <param name="code">The result code.</param>
        /// <param name="description">The description.</param>
        private void Fail(Session session, string actionId, int code, string description)
        {
            Program.Log("   actionID={0} fails: {1} {2}", actionId, code, description);
            this.callbacks.Send(session.ClientUrl, new actionFailed
            {
                actionID = actionId,
                sessionID = session.Id,
                resultCode = code,
                description = description
            });
        }

        /// <summary>
        /// Remembers the client URL of a ping or login.
        /// </summary>
        /// <param name="url">The URL.</param>
        private void RememberClient(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                lock (this.syncRoot)
                {
                    this.lastClientUrl = url;
                }
            }
        }
        #endregion

        #region Actions
        /// <summary>
        /// login: checks the account, opens a session, then reports each attached phone and any
        /// module upgrade.
        /// </summary>
        /// <param name="r">The request.</param>
        private void Login(login r)
        {
            string url = r.sessionParameters == null ? null : r.sessionParameters.clientWebServiceURL;
            this.RememberClient(url);

            Session session = null;
            this.Run("login", r.actionID, new Session(string.Empty, url), null, () =>
            {
                if (r.userName != this.data.UserName || r.password != this.data.Password)
                {
                    throw new ActionFailedException(ResultWrongPassword, "Wrong password.");
                }

                session = new Session(Guid.NewGuid().ToString(), url);
                lock (this.syncRoot)
                {
                    this.sessions.Add(session.Id, session);
                }

                return new loginResult { actionID = r.actionID, sessionID = session.Id };
            });

            if (session == null)
            {
                return;
            }

            // The phones report themselves a moment after the session is up: the client binds its
            // session events only once its login call has returned.
            System.Threading.Thread.Sleep(500);
            foreach (PhoneData phone in this.data.Phones.Where(p => p.Connected))
            {
                this.callbacks.Send(url, new phoneConnectedStatusChanged { sessionID = session.Id, connection = phone.ToDeviceConnection() });
            }

            foreach (PhoneData phone in this.data.Phones.Where(p => p.Connected && p.ModuleUpgradeSeconds > 0))
            {
                this.callbacks.Send(url, new moduleUpgradeStatusChanged { sessionID = session.Id, timeEstimate = phone.ModuleUpgradeSeconds });
            }
        }

        /// <summary>
        /// logout and shutDownModule: ends the session and its pending questions.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="actionId">The logout's or shutdown's action id.</param>
        /// <returns>The logoutResult.</returns>
        private object EndSession(Session session, string actionId)
        {
            List<PendingQuestion> pending;
            lock (this.syncRoot)
            {
                this.sessions.Remove(session.Id);
                pending = this.questions.Values.Where(q => q.SessionId == session.Id).ToList();
            }

            pending.ForEach(q => q.Cancel());
            return new logoutResult { actionID = actionId, sessionID = session.Id };
        }

        /// <summary>
        /// userInteractionResult: delivers the answer to the action waiting on its question.
        /// </summary>
        /// <param name="r">The request.</param>
        private void DeliverAnswer(userInteractionResult r)
        {
            if (this.RequireSession(r.actionID, r.sessionID) == null)
            {
                return;
            }

            PendingQuestion question;
            lock (this.syncRoot)
            {
                this.questions.TryGetValue(r.actionID ?? string.Empty, out question);
            }

            if (question == null)
            {
                Program.Log("   no question is pending for actionID={0}; answer {1} ignored", r.actionID, r.choiceID);
                return;
            }

            question.Answer(r.choiceID);
        }

        /// <summary>
        /// backupUserData: backs up the requested options (all for a full backup); options the
        /// phone lacks or marks as failing are reported in failedSettings.
        /// </summary>
        /// <param name="r">The request.</param>
        /// <param name="s">The session.</param>
        /// <param name="p">The phone.</param>
        /// <returns>The backUpUserDataResult.</returns>
        private object BackupUserData(backupUserData r, Session s, PhoneData p)
        {
            List<string> requested = r.fullBackup ? p.BackupOptions.Select(o => o.Id).ToList() : (r.partialBackupOptions ?? new string[0]).ToList();
            if (requested.Count == 0)
            {
                throw new ActionFailedException(ResultInvalidParameter, "No backup options were given.");
            }

            List<string> failed = requested.Where(id => !p.BackupOptions.Exists(o => o.Id == id && !o.Fails)).ToList();
            Backup backup = new Backup { Id = Guid.NewGuid().ToString(), Options = requested.Except(failed).ToList() };
            lock (this.syncRoot)
            {
                this.backups.Add(backup.Id, backup);
            }

            return new backUpUserDataResult { actionID = r.actionID, sessionID = s.Id, backupID = backup.Id, failedSettings = failed.ToArray() };
        }

        /// <summary>
        /// restoreUserData: restores a known backup; its options that the phone lacks are reported
        /// in failedSettings. keepBackup 0 (KeepBackupData.Delete) deletes the backup.
        /// </summary>
        /// <param name="r">The request.</param>
        /// <param name="s">The session.</param>
        /// <param name="p">The phone.</param>
        /// <returns>The restoreUserDataResult.</returns>
        private object RestoreUserData(restoreUserData r, Session s, PhoneData p)
        {
            Backup backup;
            lock (this.syncRoot)
            {
                if (!this.backups.TryGetValue(r.backupID ?? string.Empty, out backup))
                {
                    throw new ActionFailedException(ResultInvalidParameter, "Unknown backup ID '" + r.backupID + "'.");
                }

                if (r.keepBackup == 0)
                {
                    this.backups.Remove(backup.Id);
                }
            }

            string[] failed = backup.Options.Where(id => !p.BackupOptions.Exists(o => o.Id == id)).ToArray();
            return new restoreUserDataResult { actionID = r.actionID, sessionID = s.Id, failedSettings = failed };
        }

        /// <summary>
        /// updatePhone: installs a firmware version from the phone's update information (or, with
        /// ignorePhone, from the named model's).
        /// </summary>
        /// <param name="r">The request.</param>
        /// <param name="s">The session.</param>
        /// <param name="p">The phone.</param>
        /// <returns>The updatePhoneResult.</returns>
        private object UpdatePhone(updatePhone r, Session s, PhoneData p)
        {
            PhoneData source = p;
            if (!string.IsNullOrEmpty(r.modelName) && r.modelName != p.ModelName)
            {
                // Only an update that ignores the attached phone may name another model.
                source = r.ignorePhone ? this.data.Phones.FirstOrDefault(x => x.ModelName == r.modelName) : null;
                if (source == null)
                {
                    throw new ActionFailedException(ResultInvalidParameter, "Model '" + r.modelName + "' does not match the phone's model '" + p.ModelName + "'.");
                }
            }

            FirmwareVersion target = source.UpdateVersions.Find(v => v.firmwareVersionID == r.firmwareVersionID);
            if (target == null)
            {
                throw new ActionFailedException(ResultInvalidParameter, "Unknown firmware version ID '" + r.firmwareVersionID + "'.");
            }

            lock (this.syncRoot)
            {
                if (!string.IsNullOrEmpty(r.backupID) && !this.backups.ContainsKey(r.backupID))
                {
                    throw new ActionFailedException(ResultInvalidParameter, "Unknown backup ID '" + r.backupID + "'.");
                }
            }

            this.Progress(s, r.actionID, ActivityStarted, "Installing firmware " + target.version + (r.refurbish ? " with refurbishing" : string.Empty), 80, false);
            lock (p)
            {
                p.Firmware = target;
            }

            return new updatePhoneResult { actionID = r.actionID, sessionID = s.Id };
        }

        /// <summary>
        /// getGenericUserData: one message of the document of the requested items.
        /// </summary>
        /// <param name="r">The request.</param>
        /// <param name="s">The session.</param>
        /// <param name="p">The phone.</param>
        /// <returns>The getGenericUserDataResult.</returns>
        private object GetGenericUserData(getGenericUserData r, Session s, PhoneData p)
        {
            string[] names = r.userData ?? new string[0];
            if (names.Length == 0)
            {
                throw new ActionFailedException(ResultInvalidParameter, "No generic user data names were given.");
            }

            XmlDocument document = NewDocument("genericUserData");
            foreach (string name in names)
            {
                if (!p.SupportedGenericUserData.Contains(name))
                {
                    throw new ActionFailedException(ResultInvalidParameter, "Generic user data '" + name + "' is not supported by the phone.");
                }

                XmlElement item;
                if (p.GenericUserData.TryGetValue(name, out item))
                {
                    document.DocumentElement.AppendChild(document.ImportNode(item, true));
                }
                else
                {
                    XmlElement empty = document.CreateElement("item");
                    empty.SetAttribute("name", name);
                    document.DocumentElement.AppendChild(empty);
                }
            }

            // The document's UTF-8 bytes go out in messages of chunkSize bytes; the reply's
            // sequenceNumber is the request's plus one, so the client stops when it reaches
            // nbrOfMessages.
            byte[] bytes = NslData.ToBytes(document);
            int count = Math.Max(1, (bytes.Length + this.data.ChunkSize - 1) / this.data.ChunkSize);
            if (r.sequenceNumber < 0 || r.sequenceNumber >= count)
            {
                throw new ActionFailedException(ResultInvalidParameter, "Sequence number " + r.sequenceNumber + " is out of range (" + count + " messages).");
            }

            int start = r.sequenceNumber * this.data.ChunkSize;
            byte[] chunk = new byte[Math.Min(this.data.ChunkSize, bytes.Length - start)];
            Array.Copy(bytes, start, chunk, 0, chunk.Length);

            return new getGenericUserDataResult
            {
                actionID = r.actionID,
                sessionID = s.Id,
                userData = chunk,
                nbrOfMessages = count,
                sequenceNumber = r.sequenceNumber + 1
            };
        }

        /// <summary>
        /// setGenericUserData: appends a chunk (sequence number 0 starts anew) and prints the
        /// text that the base64 received so far encodes.
        /// </summary>
        /// <param name="r">The request.</param>
        /// <param name="s">The session.</param>
        /// <param name="p">The phone.</param>
        /// <returns>The setGenericUserDataResult.</returns>
        private object SetGenericUserData(setGenericUserData r, Session s, PhoneData p)
        {
            byte[] received;
            lock (this.syncRoot)
            {
                Upload upload;
                if (r.sequenceNumber == 0)
                {
                    upload = new Upload { Buffer = new MemoryStream() };
                    this.uploads[r.actionID] = upload;
                }
                else if (!this.uploads.TryGetValue(r.actionID, out upload) || upload.Next != r.sequenceNumber)
                {
                    throw new ActionFailedException(ResultInvalidParameter, "Unexpected sequence number " + r.sequenceNumber + ".");
                }

                byte[] part = r.userData ?? new byte[0];
                upload.Buffer.Write(part, 0, part.Length);
                upload.Next = r.sequenceNumber + 1;
                received = upload.Buffer.ToArray();
            }

            string text = DecodeBase64Text(received, "user data");
            Program.Received("setGenericUserData " + p.ConnectionId + " " + r.sequenceNumber + " " + text);
            return new setGenericUserDataResult { actionID = r.actionID, sessionID = s.Id };
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Returns a copy of the phone's settings values, keeping only the requested categories
        /// (child elements of the root, by name) when any are requested.
        /// </summary>
        /// <param name="phone">The phone.</param>
        /// <param name="categories">The requested categories, may be null or empty.</param>
        /// <returns>The settings values document.</returns>
        private static XmlDocument GetSettingsValues(PhoneData phone, string[] categories)
        {
            XmlDocument values;
            lock (phone)
            {
                values = phone.SettingsValues == null ? NewDocument("settings") : (XmlDocument)phone.SettingsValues.Clone();
            }

            if (categories != null && categories.Length > 0)
            {
                foreach (XmlElement child in values.DocumentElement.ChildNodes.OfType<XmlElement>().ToList())
                {
                    if (!categories.Contains(child.LocalName))
                    {
                        values.DocumentElement.RemoveChild(child);
                    }
                }
            }

            return values;
        }

        /// <summary>
        /// Decodes the UTF-8 bytes of base64 text into the text it encodes. A byte order mark and
        /// white space are ignored; a trailing partial base64 group (an upload still under way) is
        /// left out.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        /// <param name="what">What is decoded, for the error.</param>
        /// <returns>The decoded text.</returns>
        private static string DecodeBase64Text(byte[] bytes, string what)
        {
            string base64 = new string(Encoding.UTF8.GetString(bytes ?? new byte[0]).Where(c => c != '\uFEFF' && !char.IsWhiteSpace(c)).ToArray());
            base64 = base64.Substring(0, base64.Length - (base64.Length % 4));
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
            }
            catch (FormatException)
            {
                throw new ActionFailedException(ResultInvalidParameter, "The " + what + " are not base64 text.");
            }
        }

        /// <summary>
        /// Returns a new document with an empty root element.
        /// </summary>
        /// <param name="rootName">The root's name.</param>
        /// <returns>The document.</returns>
        private static XmlDocument NewDocument(string rootName)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateElement(rootName));
            return document;
        }

        /// <summary>
        /// Returns a string field of a request, for the log.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="name">The field name.</param>
        /// <returns>The value, or null.</returns>
        private static string Field(object request, string name)
        {
            System.Reflection.FieldInfo field = request.GetType().GetField(name);
            return field == null ? null : field.GetValue(request) as string;
        }
        #endregion
    }
}
