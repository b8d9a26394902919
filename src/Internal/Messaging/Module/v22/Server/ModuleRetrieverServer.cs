/*
 * Receives the callback messages that the server sends back over the SOAP binding and hands each
 * one to the ModuleMessageRouter that owns it. Every handler follows the same path: it takes the
 * message's key, asks SessionTracker for the router registered under that key, casts it to
 * ModuleMessageRouter, calls the matching router method and returns an empty response object. Most
 * messages are keyed by their actionID string, which is parsed into a Guid first, while phone
 * connection and module upgrade notices are keyed by sessionID. No handler catches exceptions, so
 * a bad key, a failed lookup or an error inside the router reaches the SOAP layer instead of the
 * response.
 */
namespace Nokia.Omsi.Internal.Messaging.Module.v22.Server
{
    using System;

    using Nokia.Omsi.Data.v22;
    using Nokia.Omsi.Internal.Utils;

    /// <summary>
    /// Module-Retriever (Server) communication implementation.
    /// </summary>
    public class ModuleRetrieverServer : MarshalByRefObject, IClientInterfaceSOAPBinding
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ModuleRetrieverServer()
        {
        }

        /// <summary>
        /// Progress reports are routed by action, and the whole message goes to the router so it
        /// can build the progress event data.
        /// </summary>
        public progressReportResponse progressReport(progressReport progressReport1)
        {
            // Guid(string) accepts 32 hex digits with or without hyphens, braces or parentheses; a
            // null actionID throws ArgumentNullException and a malformed one throws
            // FormatException before any router is looked up.
            Guid actionId = new Guid(progressReport1.actionID);

            // The lookup gives back a more general type, so the cast is needed to reach the
            // router's methods; an object of another type throws InvalidCastException, and a null
            // result makes the call below throw NullReferenceException.
            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            // The router call is synchronous, so the response below is sent only after the router
            // has finished handling the report.
            moduleMessageRouter.ProgressReport(progressReport1);

            // The response carries no data and only acknowledges receipt; each handler in this
            // class ends this way.
            return new progressReportResponse();
        }

        /// <summary>
        /// Connection changes are not tied to a pending action, so this handler looks up the router
        /// by the message's session instead of by an action Guid.
        /// </summary>
        public phoneConnectedStatusChangedResponse phoneConnectedStatusChanged(phoneConnectedStatusChanged phoneConnectedStatusChanged1)
        {
            // sessionID is passed to the lookup as it is, with no Guid parsing, so a
            // FormatException cannot occur at this step.
            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(phoneConnectedStatusChanged1.sessionID);
            moduleMessageRouter.PhoneConnectedStatusChanged(phoneConnectedStatusChanged1);

            return new phoneConnectedStatusChangedResponse();
        }

        /// <summary>
        /// Upgrade status notices are keyed by session in the same way as phone connection changes.
        /// </summary>
        public moduleUpgradeStatusChangedResponse moduleUpgradeStatusChanged(moduleUpgradeStatusChanged moduleUpgradeStatusChanged1)
        {
            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(moduleUpgradeStatusChanged1.sessionID);
            moduleMessageRouter.ModuleUpgradeStatusChanged(moduleUpgradeStatusChanged1);

            return new moduleUpgradeStatusChangedResponse();
        }

        /// <summary>
        /// The whole interaction message goes to the router, which handles the request according to
        /// its TreatUserInteractionsAsExceptions setting.
        /// </summary>
        public userInteractionResponse userInteraction(userInteraction userInteraction1)
        {
            Guid actionId = new Guid(userInteraction1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.UserInteraction(userInteraction1);

            return new userInteractionResponse();
        }
        
        /// <summary>
        /// The full login result is forwarded, unlike the ping and logout results, which pass only
        /// the action Guid.
        /// </summary>
        public loginResultResponse loginResult(loginResult loginResult1)
        {
            Guid actionId = new Guid(loginResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.LoginResult(loginResult1);

            return new loginResultResponse();
        }

        /// <summary>
        /// Only the parsed Guid reaches the router; any other fields of pingResult1 are not read.
        /// </summary>
        public pingResultResponse pingResult(pingResult pingResult1)
        {
            Guid actionId = new Guid(pingResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.PingResult(actionId);

            return new pingResultResponse();
        }

        /// <summary>
        /// Only the action Guid is forwarded, so the router completes the pending logout from that
        /// key alone.
        /// </summary>
        public logoutResultResponse logoutResult(logoutResult logoutResult1)
        {
            Guid actionId = new Guid(logoutResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.LogoutResult(actionId);

            return new logoutResultResponse();
        }

        /// <summary>
        /// As with ping and logout, the router gets only the Guid of the cancelled action.
        /// </summary>
        public cancelActionResultResponse cancelActionResult(cancelActionResult cancelActionResult1)
        {
            Guid actionId = new Guid(cancelActionResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.CancelActionResult(actionId);

            return new cancelActionResultResponse();
        }

        /// <summary>
        /// Result handlers that carry data pass both the Guid, for finding the pending request, and
        /// the message, for its payload.
        /// </summary>
        public getAllPhoneModelsResultResponse getAllPhoneModelsResult(getAllPhoneModelsResult getAllPhoneModelsResult1)
        {
            Guid actionId = new Guid(getAllPhoneModelsResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetAllPhoneModelsResult(actionId, getAllPhoneModelsResult1);

            return new getAllPhoneModelsResultResponse();
        }

        /// <summary>
        /// The router method name uses the singular GetAllConnectionResult, unlike this SOAP
        /// operation's name.
        /// </summary>
        public getAllConnectionsResultResponse getAllConnectionsResult(getAllConnectionsResult getAllConnectionsResult1)
        {
            Guid actionId = new Guid(getAllConnectionsResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetAllConnectionResult(actionId, getAllConnectionsResult1);

            return new getAllConnectionsResultResponse();
        }

        /// <summary>
        /// Same pattern: the phone information payload goes to the router together with its action
        /// Guid.
        /// </summary>
        public getPhoneInfoResultResponse getPhoneInfoResult(getPhoneInfoResult getPhoneInfoResult1)
        {
            Guid actionId = new Guid(getPhoneInfoResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetPhoneInfoResult(actionId, getPhoneInfoResult1);

            return new getPhoneInfoResultResponse();
        }

        public getUsageInfoResultResponse getUsageInfoResult(getUsageInfoResult getUsageInfoResult1)
        {
            Guid actionId = new Guid(getUsageInfoResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetUsageInfoResult(actionId, getUsageInfoResult1);

            return new getUsageInfoResultResponse();
        }

        /// <summary>
        /// The recovery update information message is passed whole, next to the parsed Guid.
        /// </summary>
        public getRecoveryUpdateInformationResultResponse getRecoveryUpdateInformationResult(getRecoveryUpdateInformationResult getRecoveryUpdateInformationResult1)
        {
            Guid actionId = new Guid(getRecoveryUpdateInformationResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetRecoveryUpdateInformationResult(actionId, getRecoveryUpdateInformationResult1);

            return new getRecoveryUpdateInformationResultResponse();
        }

        public phoneSelfTestResultResponse phoneSelfTestResult(phoneSelfTestResult phoneSelfTestResult1)
        {
            Guid actionId = new Guid(phoneSelfTestResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.PhoneSelfTestResult(actionId, phoneSelfTestResult1);

            return new phoneSelfTestResultResponse();
        }

        /// <summary>
        /// The SOAP name spells BackUp while the router method spells Backup; both refer to this
        /// same result.
        /// </summary>
        public backUpUserDataResultResponse backUpUserDataResult(backUpUserDataResult backUpUserDataResult1)
        {
            Guid actionId = new Guid(backUpUserDataResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.BackupUserDataResult(actionId, backUpUserDataResult1);

            return new backUpUserDataResultResponse();
        }

        public restoreUserDataResultResponse restoreUserDataResult(restoreUserDataResult restoreUserDataResult1)
        {
            Guid actionId = new Guid(restoreUserDataResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.RestoreUserDataResult(actionId, restoreUserDataResult1);

            return new restoreUserDataResultResponse();
        }

        /// <summary>
        /// The update result is reduced to its action Guid; the router receives no other fields
        /// from the message.
        /// </summary>
        public updatePhoneResultResponse updatePhoneResult(updatePhoneResult updatePhoneResult1)
        {
            Guid actionId = new Guid(updatePhoneResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.UpdatePhoneResult(actionId);

            return new updatePhoneResultResponse();
        }

        public getSupportedSettingsResultResponse getSupportedSettingsResult(getSupportedSettingsResult getSupportedSettingsResult1)
        {
            Guid actionId = new Guid(getSupportedSettingsResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetSupportedSettingsResult(actionId, getSupportedSettingsResult1);

            return new getSupportedSettingsResultResponse();
        }

        public getConnectionProcedureResultResponse getConnectionProcedureResult(getConnectionProcedureResult getConnectionProcedureResult1)
        {
            Guid actionId = new Guid(getConnectionProcedureResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetConnectionProcedureResult(actionId, getConnectionProcedureResult1);

            return new getConnectionProcedureResultResponse();
        }

        public getSettingsResultResponse getSettingsResult(getSettingsResult getSettingsResult1)
        {
            Guid actionId = new Guid(getSettingsResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetSettingsResult(actionId, getSettingsResult1);

            return new getSettingsResultResponse();
        }

        public getGenericUserDataResultResponse getGenericUserDataResult(getGenericUserDataResult getGenericUserDataResult1)
        {
            Guid actionId = new Guid(getGenericUserDataResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetGenericUserDataResult(actionId, getGenericUserDataResult1);

            return new getGenericUserDataResultResponse();
        }

        /// <summary>
        /// Setting results carry no payload to the router, only the Guid of the action they
        /// complete.
        /// </summary>
        public setSettingsResultResponse setSettingsResult(setSettingsResult setSettingsResult1)
        {
            Guid actionId = new Guid(setSettingsResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.SetSettingsResult(actionId);

            return new setSettingsResultResponse();
        }

        /// <summary>
        /// As with setSettingsResult, only the action Guid is passed on.
        /// </summary>
        public setGenericUserDataResultResponse setGenericUserDataResult(setGenericUserDataResult setGenericUserDataResult1)
        {
            Guid actionId = new Guid(setGenericUserDataResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.SetGenericUserDataResult(actionId);

            return new setGenericUserDataResultResponse();
        }

        /// <summary>
        /// A failure message is routed by its action Guid like a normal result, and the message
        /// goes along so the router can read the failure details.
        /// </summary>
        public actionFailedResponse actionFailed(actionFailed actionFailed1)
        {
            Guid actionId = new Guid(actionFailed1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.ActionFailed(actionId, actionFailed1);

            return new actionFailedResponse();
        }

        /// <summary>
        /// The last handler follows the same lookup, forward and acknowledge sequence with both the
        /// Guid and the message.
        /// </summary>
        public getSupportedGenericUserDataResultResponse getSupportedGenericUserDataResult(getSupportedGenericUserDataResult getSupportedGenericUserDataResult1)
        {
            Guid actionId = new Guid(getSupportedGenericUserDataResult1.actionID);

            ModuleMessageRouter moduleMessageRouter = (ModuleMessageRouter)SessionTracker.GetModuleRouter(actionId);

            moduleMessageRouter.GetSupportedGenericUserDataResult(actionId, getSupportedGenericUserDataResult1);

            return new getSupportedGenericUserDataResultResponse();
        }
    }
}
