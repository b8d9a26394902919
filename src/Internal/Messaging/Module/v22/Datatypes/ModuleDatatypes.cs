namespace Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes
{
    /// <summary>
    /// Client information and settings sent with the login request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class SessionParameters
    {
        /// <summary>
        /// URL of the client web service that receives the callbacks.
        /// </summary>
        public string clientWebServiceURL;

        /// <summary>
        /// Name of the client application.
        /// </summary>
        public string clientName;

        /// <summary>
        /// Version of the client application.
        /// </summary>
        public string clientVersion;

        /// <summary>
        /// Vendor of the client application.
        /// </summary>
        public string vendorName;

        /// <summary>
        /// Two-letter ISO language code.
        /// </summary>
        public string language;

        /// <summary>
        /// Two-letter ISO region code.
        /// </summary>
        public string country;

        /// <summary>
        /// True if the module works offline.
        /// </summary>
        public bool offlineMode;

        /// <summary>
        /// Proxy server settings.
        /// </summary>
        public ProxySettings proxySettings;

        /// <summary>
        /// Maximum transfer unit size in kilobytes.
        /// </summary>
        public int maximumTransferUnit;
    }

    /// <summary>
    /// Proxy server settings.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class ProxySettings
    {
        /// <summary>
        /// Address of the proxy server.
        /// </summary>
        public string address;

        /// <summary>
        /// Port of the proxy server.
        /// </summary>
        public int port;

        /// <summary>
        /// User name for the proxy server.
        /// </summary>
        public string userName;

        /// <summary>
        /// Password for the proxy server.
        /// </summary>
        public string password;

        /// <summary>
        /// Location of the proxy auto-configuration script.
        /// </summary>
        public string autoConfigScript;
    }

    /// <summary>
    /// Identifies a phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class PhoneIdentifier
    {
        /// <summary>
        /// IMEI number of the phone.
        /// </summary>
        public string IMEINumber;

        /// <summary>
        /// ESN number of the phone.
        /// </summary>
        public string ESNNumber;

        /// <summary>
        /// MEID of the phone.
        /// </summary>
        public string MEID;
    }

    /// <summary>
    /// A device connection known to the module.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class DeviceConnection
    {
        /// <summary>
        /// ID of the connection.
        /// </summary>
        public string deviceConnectionId;

        /// <summary>
        /// True if a phone is connected.
        /// </summary>
        public bool phoneConnected;

        /// <summary>
        /// Description of the connection.
        /// </summary>
        public string description;
    }

    /// <summary>
    /// A phone model supported by the module.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class PhoneModelInformation
    {
        /// <summary>
        /// Name of the phone model.
        /// </summary>
        public string modelName;

        /// <summary>
        /// Hardware used to connect the phone.
        /// </summary>
        public string connectionHardware;

        /// <summary>
        /// Functions that the model supports.
        /// </summary>
        public FunctionSupport supportedFunctions;

        /// <summary>
        /// Image file of the model.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] modelImage;
    }

    /// <summary>
    /// Functions that a phone model supports.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class FunctionSupport
    {
        /// <summary>
        /// True if usage information is supported.
        /// </summary>
        public bool usageSupported;

        /// <summary>
        /// True if backup is supported.
        /// </summary>
        public bool backupSupported;

        /// <summary>
        /// True if partial backup is supported.
        /// </summary>
        public bool partialbackupSupported;

        /// <summary>
        /// True if recovery is supported.
        /// </summary>
        public bool recoverySupported;

        /// <summary>
        /// True if settings are supported.
        /// </summary>
        public bool settingsSupported;

        /// <summary>
        /// True if the self test is supported.
        /// </summary>
        public bool selftestSupported;

        /// <summary>
        /// True if phone information is supported.
        /// </summary>
        public bool phoneinfoSupported;

        /// <summary>
        /// True if update is supported.
        /// </summary>
        public bool updateSupported;

        /// <summary>
        /// True if generic user data is supported.
        /// </summary>
        public bool genericSupported;

        /// <summary>
        /// True if cancelling actions is supported.
        /// </summary>
        public bool cancelSupported;

        /// <summary>
        /// True if refurbishing is supported.
        /// </summary>
        public bool refurbishSupported;

        /// <summary>
        /// True if ERI is supported.
        /// </summary>
        public bool eriSupported;

        /// <summary>
        /// True if PRL is supported.
        /// </summary>
        public bool prlSupported;
    }

    /// <summary>
    /// Information about a connected phone.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class PhoneInformation
    {
        /// <summary>
        /// Name of the phone model.
        /// </summary>
        public string modelName;

        /// <summary>
        /// Serial number of the phone.
        /// </summary>
        public string serialNumber;

        /// <summary>
        /// Hardware ID of the phone.
        /// </summary>
        public string hardwareID;

        /// <summary>
        /// Identifies the phone.
        /// </summary>
        public PhoneIdentifier phoneID;

        /// <summary>
        /// Firmware version of the phone.
        /// </summary>
        public FirmwareVersion firmwareVersion;

        /// <summary>
        /// Image file of the model.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] modelImage;

        /// <summary>
        /// Partial backup options of the phone.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("partialBackupOptions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public PartialBackupOption[] partialBackupOptions;
    }

    /// <summary>
    /// A firmware version.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class FirmwareVersion
    {
        /// <summary>
        /// ID of the firmware version.
        /// </summary>
        public string firmwareVersionID;

        /// <summary>
        /// Version text.
        /// </summary>
        public string version;

        /// <summary>
        /// Product configuration.
        /// </summary>
        public string productConfiguration;

        /// <summary>
        /// Description of the firmware version.
        /// </summary>
        public string description;
    }

    /// <summary>
    /// An option for a partial backup.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class PartialBackupOption
    {
        /// <summary>
        /// ID of the option.
        /// </summary>
        public string optionID;

        /// <summary>
        /// True if the option is selected by default.
        /// </summary>
        public bool @default;

        /// <summary>
        /// Description of the option.
        /// </summary>
        public string description;
    }

    /// <summary>
    /// Firmware versions available for an update.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:http://www.omsi-forum.org/wsdl/2.2/module/")]
    public partial class UpdateInformation
    {
        /// <summary>
        /// Available firmware versions.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("firmwareVersions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public FirmwareVersion[] firmwareVersions;

        /// <summary>
        /// ID of the default firmware version.
        /// </summary>
        public string defaultFirmwareVersionID;

        /// <summary>
        /// True if a high level update is supported.
        /// </summary>
        public bool highLevelUpdateSupported;

        /// <summary>
        /// Whether a firmware update is recommended (a FirmwareUpdateRecommended value).
        /// </summary>
        public int firmwareUpdateRecommended;
    }
}
