namespace Nokia.Omsi.Internal.Messaging.Module.v22.Server
{
    /// <summary>
    /// SOAP interface through which the module sends its callbacks to the client.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name = "ClientInterfaceSOAPBinding", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public interface IClientInterfaceSOAPBinding
    {
        /// <summary>
        /// Receives the progressReport callback.
        /// </summary>
        /// <param name="progressReport1">The progressReport message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("progressReportResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        progressReportResponse progressReport([System.Xml.Serialization.XmlElementAttribute("progressReport", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] progressReport progressReport1);

        /// <summary>
        /// Receives the phoneConnectedStatusChanged callback.
        /// </summary>
        /// <param name="phoneConnectedStatusChanged1">The phoneConnectedStatusChanged message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("phoneConnectedStatusChangedResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        phoneConnectedStatusChangedResponse phoneConnectedStatusChanged([System.Xml.Serialization.XmlElementAttribute("phoneConnectedStatusChanged", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] phoneConnectedStatusChanged phoneConnectedStatusChanged1);

        /// <summary>
        /// Receives the moduleUpgradeStatusChanged callback.
        /// </summary>
        /// <param name="moduleUpgradeStatusChanged1">The moduleUpgradeStatusChanged message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("moduleUpgradeStatusChangedResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        moduleUpgradeStatusChangedResponse moduleUpgradeStatusChanged([System.Xml.Serialization.XmlElementAttribute("moduleUpgradeStatusChanged", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] moduleUpgradeStatusChanged moduleUpgradeStatusChanged1);

        /// <summary>
        /// Receives the userInteraction callback.
        /// </summary>
        /// <param name="userInteraction1">The userInteraction message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("userInteractionResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        userInteractionResponse userInteraction([System.Xml.Serialization.XmlElementAttribute("userInteraction", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] userInteraction userInteraction1);

        /// <summary>
        /// Receives the loginResult callback.
        /// </summary>
        /// <param name="loginResult1">The loginResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("loginResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        loginResultResponse loginResult([System.Xml.Serialization.XmlElementAttribute("loginResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] loginResult loginResult1);

        /// <summary>
        /// Receives the pingResult callback.
        /// </summary>
        /// <param name="pingResult1">The pingResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("pingResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        pingResultResponse pingResult([System.Xml.Serialization.XmlElementAttribute("pingResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] pingResult pingResult1);

        /// <summary>
        /// Receives the logoutResult callback.
        /// </summary>
        /// <param name="logoutResult1">The logoutResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("logoutResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        logoutResultResponse logoutResult([System.Xml.Serialization.XmlElementAttribute("logoutResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] logoutResult logoutResult1);

        /// <summary>
        /// Receives the cancelActionResult callback.
        /// </summary>
        /// <param name="cancelActionResult1">The cancelActionResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("cancelActionResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        cancelActionResultResponse cancelActionResult([System.Xml.Serialization.XmlElementAttribute("cancelActionResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] cancelActionResult cancelActionResult1);

        /// <summary>
        /// Receives the getAllPhoneModelsResult callback.
        /// </summary>
        /// <param name="getAllPhoneModelsResult1">The getAllPhoneModelsResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAllPhoneModelsResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getAllPhoneModelsResultResponse getAllPhoneModelsResult([System.Xml.Serialization.XmlElementAttribute("getAllPhoneModelsResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getAllPhoneModelsResult getAllPhoneModelsResult1);

        /// <summary>
        /// Receives the getAllConnectionsResult callback.
        /// </summary>
        /// <param name="getAllConnectionsResult1">The getAllConnectionsResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAllConnectionsResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getAllConnectionsResultResponse getAllConnectionsResult([System.Xml.Serialization.XmlElementAttribute("getAllConnectionsResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getAllConnectionsResult getAllConnectionsResult1);

        /// <summary>
        /// Receives the getPhoneInfoResult callback.
        /// </summary>
        /// <param name="getPhoneInfoResult1">The getPhoneInfoResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getPhoneInfoResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getPhoneInfoResultResponse getPhoneInfoResult([System.Xml.Serialization.XmlElementAttribute("getPhoneInfoResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getPhoneInfoResult getPhoneInfoResult1);

        /// <summary>
        /// Receives the getUsageInfoResult callback.
        /// </summary>
        /// <param name="getUsageInfoResult1">The getUsageInfoResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getUsageInfoResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getUsageInfoResultResponse getUsageInfoResult([System.Xml.Serialization.XmlElementAttribute("getUsageInfoResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getUsageInfoResult getUsageInfoResult1);

        /// <summary>
        /// Receives the getRecoveryUpdateInformationResult callback.
        /// </summary>
        /// <param name="getRecoveryUpdateInformationResult1">The getRecoveryUpdateInformationResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getRecoveryUpdateInformationResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getRecoveryUpdateInformationResultResponse getRecoveryUpdateInformationResult([System.Xml.Serialization.XmlElementAttribute("getRecoveryUpdateInformationResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getRecoveryUpdateInformationResult getRecoveryUpdateInformationResult1);

        /// <summary>
        /// Receives the phoneSelfTestResult callback.
        /// </summary>
        /// <param name="phoneSelfTestResult1">The phoneSelfTestResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("phoneSelfTestResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        phoneSelfTestResultResponse phoneSelfTestResult([System.Xml.Serialization.XmlElementAttribute("phoneSelfTestResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] phoneSelfTestResult phoneSelfTestResult1);

        /// <summary>
        /// Receives the backUpUserDataResult callback.
        /// </summary>
        /// <param name="backUpUserDataResult1">The backUpUserDataResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("backUpUserDataResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        backUpUserDataResultResponse backUpUserDataResult([System.Xml.Serialization.XmlElementAttribute("backUpUserDataResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] backUpUserDataResult backUpUserDataResult1);

        /// <summary>
        /// Receives the restoreUserDataResult callback.
        /// </summary>
        /// <param name="restoreUserDataResult1">The restoreUserDataResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("restoreUserDataResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        restoreUserDataResultResponse restoreUserDataResult([System.Xml.Serialization.XmlElementAttribute("restoreUserDataResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] restoreUserDataResult restoreUserDataResult1);

        /// <summary>
        /// Receives the updatePhoneResult callback.
        /// </summary>
        /// <param name="updatePhoneResult1">The updatePhoneResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("updatePhoneResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        updatePhoneResultResponse updatePhoneResult([System.Xml.Serialization.XmlElementAttribute("updatePhoneResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] updatePhoneResult updatePhoneResult1);

        /// <summary>
        /// Receives the getSupportedSettingsResult callback.
        /// </summary>
        /// <param name="getSupportedSettingsResult1">The getSupportedSettingsResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSupportedSettingsResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getSupportedSettingsResultResponse getSupportedSettingsResult([System.Xml.Serialization.XmlElementAttribute("getSupportedSettingsResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getSupportedSettingsResult getSupportedSettingsResult1);

        /// <summary>
        /// Receives the getSettingsResult callback.
        /// </summary>
        /// <param name="getSettingsResult1">The getSettingsResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSettingsResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getSettingsResultResponse getSettingsResult([System.Xml.Serialization.XmlElementAttribute("getSettingsResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getSettingsResult getSettingsResult1);

        /// <summary>
        /// Receives the getConnectionProcedureResult callback.
        /// </summary>
        /// <param name="getConnectionProcedureResult1">The getConnectionProcedureResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getConnectionProcedureResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getConnectionProcedureResultResponse getConnectionProcedureResult([System.Xml.Serialization.XmlElementAttribute("getConnectionProcedureResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getConnectionProcedureResult getConnectionProcedureResult1);

        /// <summary>
        /// Receives the getGenericUserDataResult callback.
        /// </summary>
        /// <param name="getGenericUserDataResult1">The getGenericUserDataResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getGenericUserDataResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getGenericUserDataResultResponse getGenericUserDataResult([System.Xml.Serialization.XmlElementAttribute("getGenericUserDataResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getGenericUserDataResult getGenericUserDataResult1);

        /// <summary>
        /// Receives the setSettingsResult callback.
        /// </summary>
        /// <param name="setSettingsResult1">The setSettingsResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("setSettingsResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        setSettingsResultResponse setSettingsResult([System.Xml.Serialization.XmlElementAttribute("setSettingsResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] setSettingsResult setSettingsResult1);

        /// <summary>
        /// Receives the setGenericUserDataResult callback.
        /// </summary>
        /// <param name="setGenericUserDataResult1">The setGenericUserDataResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("setGenericUserDataResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        setGenericUserDataResultResponse setGenericUserDataResult([System.Xml.Serialization.XmlElementAttribute("setGenericUserDataResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] setGenericUserDataResult setGenericUserDataResult1);

        /// <summary>
        /// Receives the actionFailed callback.
        /// </summary>
        /// <param name="actionFailed1">The actionFailed message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("actionFailedResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        actionFailedResponse actionFailed([System.Xml.Serialization.XmlElementAttribute("actionFailed", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] actionFailed actionFailed1);

        /// <summary>
        /// Receives the getSupportedGenericUserDataResult callback.
        /// </summary>
        /// <param name="getSupportedGenericUserDataResult1">The getSupportedGenericUserDataResult message.</param>
        /// <returns>An empty acknowledgement.</returns>
        [System.Web.Services.WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSupportedGenericUserDataResultResponse", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
        getSupportedGenericUserDataResultResponse getSupportedGenericUserDataResult([System.Xml.Serialization.XmlElementAttribute("getSupportedGenericUserDataResult", Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")] getSupportedGenericUserDataResult getSupportedGenericUserDataResult1);
    }
}
