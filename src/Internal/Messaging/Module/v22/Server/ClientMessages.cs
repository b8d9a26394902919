using Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes;

namespace Nokia.Omsi.Internal.Messaging.Module.v22.Server
{
    /// <summary>
    /// Callback progressReport: Reports the progress of an action.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class progressReport
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Code of the current activity.
        /// </summary>
        public int activityCode;

        /// <summary>
        /// Name of the current activity.
        /// </summary>
        public string activityName;

        /// <summary>
        /// Progress of the current activity.
        /// </summary>
        public int activityProgress;

        /// <summary>
        /// Progress of the whole action.
        /// </summary>
        public int totalActionProgress;

        /// <summary>
        /// True if the action can be cancelled now.
        /// </summary>
        public bool actionStateCancelable;
    }

    /// <summary>
    /// Empty response to the progressReport callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class progressReportResponse { }

    /// <summary>
    /// Callback phoneConnectedStatusChanged: Tells that a phone was connected or disconnected.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class phoneConnectedStatusChanged
    {
        /// <summary>
        /// ID of the session.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// The connection that changed.
        /// </summary>
        public DeviceConnection connection;
    }

    /// <summary>
    /// Empty response to the phoneConnectedStatusChanged callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class phoneConnectedStatusChangedResponse { }

    /// <summary>
    /// Callback moduleUpgradeStatusChanged: Tells that the module is being upgraded.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class moduleUpgradeStatusChanged
    {
        /// <summary>
        /// ID of the session.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Estimated time of the upgrade in seconds.
        /// </summary>
        public int timeEstimate;
    }

    /// <summary>
    /// Empty response to the moduleUpgradeStatusChanged callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class moduleUpgradeStatusChangedResponse { }

    /// <summary>
    /// Callback userInteraction: Asks the user to answer a dialog; answered with a userInteractionResult request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class userInteraction
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Code of the dialog.
        /// </summary>
        public int dialogCode;

        /// <summary>
        /// Type of the dialog.
        /// </summary>
        public int dialogType;

        /// <summary>
        /// Title of the dialog.
        /// </summary>
        public string dialogTitle;

        /// <summary>
        /// Message of the dialog.
        /// </summary>
        public string dialogMessage;

        /// <summary>
        /// Texts of the dialog.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("texts")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public string[] texts;

        /// <summary>
        /// Set of choices offered.
        /// </summary>
        public int choiceSet;
    }

    /// <summary>
    /// Empty response to the userInteraction callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class userInteractionResponse { }

    /// <summary>
    /// Callback loginResult: Result of a login request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class loginResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the new session.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response to the loginResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class loginResultResponse { }

    /// <summary>
    /// Callback pingResult: Result of a ping request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class pingResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;
    }

    /// <summary>
    /// Empty response to the pingResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class pingResultResponse { }

    /// <summary>
    /// Callback logoutResult: Result of a logout request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class logoutResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response to the logoutResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class logoutResultResponse { }

    /// <summary>
    /// Callback cancelActionResult: Result of a cancelAction request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class cancelActionResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response to the cancelActionResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class cancelActionResultResponse { }

    /// <summary>
    /// Callback getAllPhoneModelsResult: Result of a getAllPhoneModels request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getAllPhoneModelsResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Supported phone models.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("result")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public PhoneModelInformation[] result;
    }

    /// <summary>
    /// Empty response to the getAllPhoneModelsResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getAllPhoneModelsResultResponse { }

    /// <summary>
    /// Callback getAllConnectionsResult: Result of a getAllConnections request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getAllConnectionsResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Known device connections.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("connections")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public DeviceConnection[] connections;
    }

    /// <summary>
    /// Empty response to the getAllConnectionsResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getAllConnectionsResultResponse { }

    /// <summary>
    /// Callback getPhoneInfoResult: Result of a getPhoneInfo request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getPhoneInfoResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Information about the phone.
        /// </summary>
        public PhoneInformation phoneInformation;

        /// <summary>
        /// True if updateInformation is included.
        /// </summary>
        public bool updateInformationIncluded;

        /// <summary>
        /// Update information of the phone.
        /// </summary>
        public UpdateInformation updateInformation;
    }

    /// <summary>
    /// Empty response to the getPhoneInfoResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getPhoneInfoResultResponse { }

    /// <summary>
    /// Callback getUsageInfoResult: Result of a getUsageInfo request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getUsageInfoResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Talk time in minutes.
        /// </summary>
        public int talkTime;

        /// <summary>
        /// Operation time in minutes.
        /// </summary>
        public int operationTime;
    }

    /// <summary>
    /// Empty response to the getUsageInfoResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getUsageInfoResultResponse { }

    /// <summary>
    /// Callback getRecoveryUpdateInformationResult: Result of a getRecoveryUpdateInformation request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getRecoveryUpdateInformationResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Update information for the recovery.
        /// </summary>
        public UpdateInformation updateInformation;
    }

    /// <summary>
    /// Empty response to the getRecoveryUpdateInformationResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getRecoveryUpdateInformationResultResponse { }

    /// <summary>
    /// Callback phoneSelfTestResult: Result of a phoneSelfTest request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class phoneSelfTestResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// True if the self test passed.
        /// </summary>
        public bool testResult;

        /// <summary>
        /// Full test result as an XML document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] fullResult;
    }

    /// <summary>
    /// Empty response to the phoneSelfTestResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class phoneSelfTestResultResponse { }

    /// <summary>
    /// Callback backUpUserDataResult: Result of a backupUserData request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class backUpUserDataResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the created backup.
        /// </summary>
        public string backupID;

        /// <summary>
        /// Settings that could not be backed up.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("failedSettings")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public string[] failedSettings;
    }

    /// <summary>
    /// Empty response to the backUpUserDataResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class backUpUserDataResultResponse { }

    /// <summary>
    /// Callback restoreUserDataResult: Result of a restoreUserData request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class restoreUserDataResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Settings that could not be restored.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("failedSettings")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public string[] failedSettings;
    }

    /// <summary>
    /// Empty response to the restoreUserDataResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class restoreUserDataResultResponse { }

    /// <summary>
    /// Callback updatePhoneResult: Result of an updatePhone request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class updatePhoneResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response to the updatePhoneResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class updatePhoneResultResponse { }

    /// <summary>
    /// Callback getSupportedSettingsResult: Result of a getSupportedSettings request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getSupportedSettingsResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Settings definition as an XML document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] settingsDefinition;

        /// <summary>
        /// Default settings as an XML document; null if not requested.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] defaultSettings;
    }

    /// <summary>
    /// Empty response to the getSupportedSettingsResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getSupportedSettingsResultResponse { }

    /// <summary>
    /// Callback getSettingsResult: Result of a getSettings request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getSettingsResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Setting values as an XML document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] settingsValues;
    }

    /// <summary>
    /// Empty response to the getSettingsResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getSettingsResultResponse { }

    /// <summary>
    /// Callback getConnectionProcedureResult: Result of a getConnectionProcedure request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getConnectionProcedureResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Connection procedure as an XML document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] connectionProcedure;
    }

    /// <summary>
    /// Empty response to the getConnectionProcedureResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getConnectionProcedureResultResponse { }

    /// <summary>
    /// Callback getGenericUserDataResult: Result of a getGenericUserData request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getGenericUserDataResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// The user data.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] userData;

        /// <summary>
        /// Number of messages in the result.
        /// </summary>
        public int nbrOfMessages;

        /// <summary>
        /// Sequence number of this message.
        /// </summary>
        public int sequenceNumber;
    }

    /// <summary>
    /// Empty response to the getGenericUserDataResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getGenericUserDataResultResponse { }

    /// <summary>
    /// Callback setSettingsResult: Result of a setSettings request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class setSettingsResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response to the setSettingsResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class setSettingsResultResponse { }

    /// <summary>
    /// Callback setGenericUserDataResult: Result of a setGenericUserData request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class setGenericUserDataResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response to the setGenericUserDataResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class setGenericUserDataResultResponse { }

    /// <summary>
    /// Callback actionFailed: Tells that an action failed.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class actionFailed
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Code of the failure.
        /// </summary>
        public int resultCode;

        /// <summary>
        /// Description of the failure.
        /// </summary>
        public string description;
    }

    /// <summary>
    /// Empty response to the actionFailed callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class actionFailedResponse { }

    /// <summary>
    /// Callback getSupportedGenericUserDataResult: Result of a getSupportedGenericUserData request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getSupportedGenericUserDataResult
    {
        /// <summary>
        /// ID of the action that this callback belongs to.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the action runs in.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Names of the supported generic user data.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("supportedGenericUserData")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public string[] supportedGenericUserData;
    }

    /// <summary>
    /// Empty response to the getSupportedGenericUserDataResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/client/")]
    public partial class getSupportedGenericUserDataResultResponse { }
}
