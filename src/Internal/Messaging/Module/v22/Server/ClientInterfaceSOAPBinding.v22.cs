using System.Diagnostics.CodeAnalysis;
using System.Web.Services;
using System.Web.Services.Protocols;
using Nokia.Omsi.Internal.Messaging.Module.v22.Server;

namespace Nokia.Omsi.Internal.Messaging.Module.v22.Server
{
    /// <summary>
    /// Interfaces the server and client.
    /// </summary>
    [SoapDocumentService(RoutingStyle = SoapServiceRoutingStyle.RequestElement)]
    public class ClientInterfaceSOAPBinding : IClientInterfaceSOAPBinding
    {
        /// <summary>
        /// A single remoting proxy is shared by every instance and every request.
        /// </summary>
        private static ModuleRetrieverServer moduleRetrieverServer;
        
        /// <summary>
        /// Runs once per AppDomain, before the first request; if it fails, the type cannot be used
        /// at all.
        /// </summary>
        static ClientInterfaceSOAPBinding()
        {

            // The true argument asks remoting to check that the config file's security settings
            // are valid. The file is found in the application's folder, whatever the current
            // directory is.
            System.Runtime.Remoting.RemotingConfiguration.Configure(
                System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ModuleRetrieverClient.config"), true);
                // GetObject only builds a proxy, so nothing reaches the remote object until the
                // first call.
                moduleRetrieverServer = (ModuleRetrieverServer)System.Activator.GetObject(
                              typeof(ModuleRetrieverServer),
                              "tcp://localhost:4321/ModuleRetrieverServer.rem");
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="progressReport1">The progressReport request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.progressReportResponse" />.</returns>
        public progressReportResponse progressReport(progressReport progressReport1)
        {
            // Every operation below forwards the SOAP request through the remoting proxy and
            // returns its reply unchanged.
            return moduleRetrieverServer.progressReport(progressReport1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="phoneConnectedStatusChanged1">The phoneConnectedStatusChanged request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.phoneConnectedStatusChangedResponse" />.</returns>
        public phoneConnectedStatusChangedResponse phoneConnectedStatusChanged(phoneConnectedStatusChanged phoneConnectedStatusChanged1)
        {
            return moduleRetrieverServer.phoneConnectedStatusChanged(phoneConnectedStatusChanged1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="moduleUpgradeStatusChanged1">The moduleUpgradeStatusChanged request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.moduleUpgradeStatusChangedResponse" />.</returns>
        public moduleUpgradeStatusChangedResponse moduleUpgradeStatusChanged(moduleUpgradeStatusChanged moduleUpgradeStatusChanged1)
        {
            return moduleRetrieverServer.moduleUpgradeStatusChanged(moduleUpgradeStatusChanged1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="userInteraction1">The userInteraction request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.userInteractionResponse" />.</returns>
        public userInteractionResponse userInteraction(userInteraction userInteraction1)
        {
            return moduleRetrieverServer.userInteraction(userInteraction1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="loginResult1">The loginResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.loginResultResponse" />.</returns>
        public loginResultResponse loginResult(loginResult loginResult1)
        {
            return moduleRetrieverServer.loginResult(loginResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="pingResult1">The pingResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.pingResultResponse" />.</returns>
        public pingResultResponse pingResult(pingResult pingResult1)
        {
            return moduleRetrieverServer.pingResult(pingResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="logoutResult1">The logoutResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.logoutResultResponse" />.</returns>
        public logoutResultResponse logoutResult(logoutResult logoutResult1)
        {
            return moduleRetrieverServer.logoutResult(logoutResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="cancelActionResult1">The cancelActionResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.cancelActionResultResponse" />.</returns>
        public cancelActionResultResponse cancelActionResult(cancelActionResult cancelActionResult1)
        {
            return moduleRetrieverServer.cancelActionResult(cancelActionResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getAllPhoneModelsResult1">The getAllPhoneModelsResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getAllPhoneModelsResultResponse" />.</returns>
        public getAllPhoneModelsResultResponse getAllPhoneModelsResult(getAllPhoneModelsResult getAllPhoneModelsResult1)
        {
            return moduleRetrieverServer.getAllPhoneModelsResult(getAllPhoneModelsResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getAllConnectionsResult1">The getAllConnectionsResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getAllConnectionsResultResponse" />.</returns>
        public getAllConnectionsResultResponse getAllConnectionsResult(getAllConnectionsResult getAllConnectionsResult1)
        {
            return moduleRetrieverServer.getAllConnectionsResult(getAllConnectionsResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getPhoneInfoResult1">The getPhoneInfoResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getPhoneInfoResultResponse" />.</returns>
        public getPhoneInfoResultResponse getPhoneInfoResult(getPhoneInfoResult getPhoneInfoResult1)
        {
            return moduleRetrieverServer.getPhoneInfoResult(getPhoneInfoResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getUsageInfoResult1">The getUsageInfoResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getUsageInfoResultResponse" />.</returns>
        public getUsageInfoResultResponse getUsageInfoResult(getUsageInfoResult getUsageInfoResult1)
        {
            return moduleRetrieverServer.getUsageInfoResult(getUsageInfoResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getRecoveryUpdateInformationResult1">The getRecoveryUpdateInformationResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getRecoveryUpdateInformationResultResponse" />.</returns>
        public getRecoveryUpdateInformationResultResponse getRecoveryUpdateInformationResult(getRecoveryUpdateInformationResult getRecoveryUpdateInformationResult1)
        {
            return moduleRetrieverServer.getRecoveryUpdateInformationResult(getRecoveryUpdateInformationResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="phoneSelfTestResult1">The phoneSelfTestResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.phoneSelfTestResultResponse" />.</returns>
        public phoneSelfTestResultResponse phoneSelfTestResult(phoneSelfTestResult phoneSelfTestResult1)
        {
            return moduleRetrieverServer.phoneSelfTestResult(phoneSelfTestResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="backUpUserDataResult1">The backUpUserDataResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.backUpUserDataResultResponse" />.</returns>
        public backUpUserDataResultResponse backUpUserDataResult(backUpUserDataResult backUpUserDataResult1)
        {
            return moduleRetrieverServer.backUpUserDataResult(backUpUserDataResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="restoreUserDataResult1">The restoreUserDataResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.restoreUserDataResultResponse" />.</returns>
        public restoreUserDataResultResponse restoreUserDataResult(restoreUserDataResult restoreUserDataResult1)
        {
            return moduleRetrieverServer.restoreUserDataResult(restoreUserDataResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="updatePhoneResult1">The updatePhoneResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.updatePhoneResultResponse" />.</returns>
        public updatePhoneResultResponse updatePhoneResult(updatePhoneResult updatePhoneResult1)
        {
            return moduleRetrieverServer.updatePhoneResult(updatePhoneResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getSupportedSettingsResult1">The getSupportedSettingsResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getSupportedSettingsResultResponse" />.</returns>
        public getSupportedSettingsResultResponse getSupportedSettingsResult(getSupportedSettingsResult getSupportedSettingsResult1)
        {
            return moduleRetrieverServer.getSupportedSettingsResult(getSupportedSettingsResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getConnectionProcedureResult1">The getConnectionProcedureResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getConnectionProcedureResultResponse" />.</returns>
        public getConnectionProcedureResultResponse getConnectionProcedureResult(getConnectionProcedureResult getConnectionProcedureResult1)
        {
            return moduleRetrieverServer.getConnectionProcedureResult(getConnectionProcedureResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getSettingsResult1">The getSettingsResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getSettingsResultResponse" />.</returns>
        public getSettingsResultResponse getSettingsResult(getSettingsResult getSettingsResult1)
        {
            return moduleRetrieverServer.getSettingsResult(getSettingsResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getGenericUserDataResult1">The getGenericUserDataResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getGenericUserDataResultResponse" />.</returns>
        public getGenericUserDataResultResponse getGenericUserDataResult(getGenericUserDataResult getGenericUserDataResult1)
        {
            return moduleRetrieverServer.getGenericUserDataResult(getGenericUserDataResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="setSettingsResult1">The setSettingsResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.setSettingsResultResponse" />.</returns>
        public setSettingsResultResponse setSettingsResult(setSettingsResult setSettingsResult1)
        {
            return moduleRetrieverServer.setSettingsResult(setSettingsResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="setGenericUserDataResult1">The setGenericUserDataResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.setGenericUserDataResultResponse" />.</returns>
        public setGenericUserDataResultResponse setGenericUserDataResult(setGenericUserDataResult setGenericUserDataResult1)
        {
            return moduleRetrieverServer.setGenericUserDataResult(setGenericUserDataResult1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="actionFailed1">The actionFailed request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.actionFailedResponse" />.</returns>
        public actionFailedResponse actionFailed(actionFailed actionFailed1)
        {
            return moduleRetrieverServer.actionFailed(actionFailed1);
        }

        /// <summary>
        /// Client Sed SOAP requests.
        /// </summary>
        /// <param name="getSupportedGenericUserDataResult1">The getSupportedGenericUserDataResult request.</param>
        /// <returns><returns type="RemoteRelay.Omsi.v22.getSupportedGenericUserDataResultResponse" />.</returns>
        public getSupportedGenericUserDataResultResponse getSupportedGenericUserDataResult(getSupportedGenericUserDataResult getSupportedGenericUserDataResult1)
        {
            return moduleRetrieverServer.getSupportedGenericUserDataResult(getSupportedGenericUserDataResult1);
        }

    }
}
