using Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes;

namespace Nokia.Omsi.Internal.Messaging.Module.v22.Client
{
    /// <summary>
    /// Request of the ping operation: checks that the module answers; the module replies with a pingResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class ping
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// URL of the client web service that receives the callbacks.
        /// </summary>
        public string clientWebServiceURL;
    }

    /// <summary>
    /// Empty response of the ping operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class pingResponse { }

    /// <summary>
    /// Request of the login operation: opens a session; the module replies with a loginResult callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class login
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// Client information and settings for the session.
        /// </summary>
        public SessionParameters sessionParameters;

        /// <summary>
        /// User name for the login.
        /// </summary>
        public string userName;

        /// <summary>
        /// Password for the login.
        /// </summary>
        public string password;
    }

    /// <summary>
    /// Empty response of the login operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class loginResponse { }

    /// <summary>
    /// Request of the logout operation: closes the session.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class logout
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response of the logout operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class logoutResponse { }

    /// <summary>
    /// Request of the cancelAction operation: asks the module to cancel a running action.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class cancelAction
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the action to cancel.
        /// </summary>
        public string targetActionID;
    }

    /// <summary>
    /// Empty response of the cancelAction operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class cancelActionResponse { }

    /// <summary>
    /// Request of the getAllPhoneModels operation: asks for the phone models that the module supports.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getAllPhoneModels
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response of the getAllPhoneModels operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getAllPhoneModelsResponse { }

    /// <summary>
    /// Request of the getAllConnections operation: asks for the device connections that the module knows.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getAllConnections
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response of the getAllConnections operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getAllConnectionsResponse { }

    /// <summary>
    /// Request of the getPhoneInfo operation: asks for information about the phone on a connection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getPhoneInfo
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// True to include the update information in the result.
        /// </summary>
        public bool includeUpdateInformation;
    }

    /// <summary>
    /// Empty response of the getPhoneInfo operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getPhoneInfoResponse { }

    /// <summary>
    /// Request of the getUsageInfo operation: asks for the usage information of a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getUsageInfo
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;
    }

    /// <summary>
    /// Empty response of the getUsageInfo operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getUsageInfoResponse { }

    /// <summary>
    /// Request of the getRecoveryUpdateInformation operation: asks for the update information used to recover a phone of a given model.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getRecoveryUpdateInformation
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Name of the phone model.
        /// </summary>
        public string modelName;
    }

    /// <summary>
    /// Empty response of the getRecoveryUpdateInformation operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getRecoveryUpdateInformationResponse { }

    /// <summary>
    /// Request of the phoneSelfTest operation: runs the self test of the phone on a connection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class phoneSelfTest
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;
    }

    /// <summary>
    /// Empty response of the phoneSelfTest operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class phoneSelfTestResponse { }

    /// <summary>
    /// Request of the backupUserData operation: backs up the user data of a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class backupUserData
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// True for a full backup, false for a partial one.
        /// </summary>
        public bool fullBackup;

        /// <summary>
        /// IDs of the partial backup options to back up.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("partialBackupOptions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public string[] partialBackupOptions;
    }

    /// <summary>
    /// Empty response of the backupUserData operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class backupUserDataResponse { }

    /// <summary>
    /// Request of the restoreUserData operation: restores a backup to a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class restoreUserData
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// ID of the backup to restore.
        /// </summary>
        public string backupID;

        /// <summary>
        /// Whether the backup is kept after the restore (a KeepBackupData value).
        /// </summary>
        public int keepBackup;
    }

    /// <summary>
    /// Empty response of the restoreUserData operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class restoreUserDataResponse { }

    /// <summary>
    /// Request of the updatePhone operation: updates the firmware of a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class updatePhone
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// Name of the phone model.
        /// </summary>
        public string modelName;

        /// <summary>
        /// ID of the firmware version to install.
        /// </summary>
        public string firmwareVersionID;

        /// <summary>
        /// ID of the backup to restore after the update.
        /// </summary>
        public string backupID;

        /// <summary>
        /// True to update without checking the phone.
        /// </summary>
        public bool ignorePhone;

        /// <summary>
        /// How the firmware is updated (an UpdateFirmware value).
        /// </summary>
        public int updateFirmware;

        /// <summary>
        /// True to refurbish the phone.
        /// </summary>
        public bool refurbish;
    }

    /// <summary>
    /// Empty response of the updatePhone operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class updatePhoneResponse { }

    /// <summary>
    /// Request of the getSupportedSettings operation: asks for the settings that a phone supports.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getSupportedSettings
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// True to include the default settings in the result.
        /// </summary>
        public bool includeDefaultSettings;
    }

    /// <summary>
    /// Empty response of the getSupportedSettings operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getSupportedSettingsResponse { }

    /// <summary>
    /// Request of the getConnectionProcedure operation: asks for the procedure to connect a phone of a given model.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getConnectionProcedure
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// Name of the phone model.
        /// </summary>
        public string modelName;

        /// <summary>
        /// Use case of the connection (a ConnectionProcedureUseCases value).
        /// </summary>
        public int useCase;
    }

    /// <summary>
    /// Empty response of the getConnectionProcedure operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getConnectionProcedureResponse { }

    /// <summary>
    /// Request of the getSettings operation: reads settings from a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getSettings
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// Categories of the settings to read.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("settingCategories")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public string[] settingCategories;
    }

    /// <summary>
    /// Empty response of the getSettings operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getSettingsResponse { }

    /// <summary>
    /// Request of the setSettings operation: writes settings to a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class setSettings
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// Settings XML document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] settings;
    }

    /// <summary>
    /// Empty response of the setSettings operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class setSettingsResponse { }

    /// <summary>
    /// Request of the getGenericUserData operation: reads generic user data from a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getGenericUserData
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// Names of the user data to read.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("userData")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public string[] userData;

        /// <summary>
        /// Sequence number of the message.
        /// </summary>
        public int sequenceNumber;
    }

    /// <summary>
    /// Empty response of the getGenericUserData operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getGenericUserDataResponse { }

    /// <summary>
    /// Request of the setGenericUserData operation: writes generic user data to a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class setGenericUserData
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// User data to write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] userData;

        /// <summary>
        /// Sequence number of the message.
        /// </summary>
        public int sequenceNumber;
    }

    /// <summary>
    /// Empty response of the setGenericUserData operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class setGenericUserDataResponse { }

    /// <summary>
    /// Request of the userInteractionResult operation: answers a userInteraction callback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class userInteractionResult
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the chosen option.
        /// </summary>
        public int choiceID;

        /// <summary>
        /// Text that the user entered.
        /// </summary>
        public string textResult;
    }

    /// <summary>
    /// Empty response of the userInteractionResult operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class userInteractionResultResponse { }

    /// <summary>
    /// Request of the shutDownModule operation: shuts the module down.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class shutDownModule
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;
    }

    /// <summary>
    /// Empty response of the shutDownModule operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class shutDownModuleResponse { }

    /// <summary>
    /// Request of the getSupportedGenericUserData operation: asks for the generic user data that a phone supports.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getSupportedGenericUserData
    {
        /// <summary>
        /// ID of the action; the module sends the matching callbacks with the same ID.
        /// </summary>
        public string actionID;

        /// <summary>
        /// ID of the session that the module returned at login.
        /// </summary>
        public string sessionID;

        /// <summary>
        /// ID of the device connection that the phone is attached to.
        /// </summary>
        public string deviceConnectionID;

        /// <summary>
        /// Identifies the phone on the connection.
        /// </summary>
        public PhoneIdentifier phoneID;
    }

    /// <summary>
    /// Empty response of the getSupportedGenericUserData operation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class getSupportedGenericUserDataResponse { }
}
