// NSL server STAND-IN - the data-file reader. The stand-in's phones, models and account come from
// an XML data file; its format is documented at the top of phones.xml and in the README.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Nokia.Omsi.Internal.Messaging.Module.v22.Datatypes;

namespace Nokia.Omsi.Stubs.NslServer
{
    /// <summary>
    /// The stand-in's world, read from the data file: the account, the callback ports, the chunk
    /// size, the phone models and the phones. Phones keep mutable state (firmware version,
    /// settings) that requests change; callers lock on the phone before touching it.
    /// </summary>
    internal sealed class NslData
    {
        #region Member Variables
        /// <summary>
        /// The phone models by name.
        /// </summary>
        private readonly Dictionary<string, ModelData> models = new Dictionary<string, ModelData>(StringComparer.Ordinal);

        /// <summary>
        /// The phones in file order.
        /// </summary>
        private readonly List<PhoneData> phones = new List<PhoneData>();
        #endregion

        #region Properties
        /// <summary>
        /// The user name that login accepts.
        /// </summary>
        internal string UserName { get; private set; }

        /// <summary>
        /// The password that login accepts.
        /// </summary>
        internal string Password { get; private set; }

        /// <summary>
        /// The listening port of the library's callback web service, handed out with the module
        /// namespace.
        /// </summary>
        internal int ModuleCallbackPort { get; private set; }

        /// <summary>
        /// The listening port handed out with the extended namespace; 0 for none.
        /// </summary>
        internal int ExtendedCallbackPort { get; private set; }

        /// <summary>
        /// The size in bytes of one getGenericUserData message.
        /// </summary>
        internal int ChunkSize { get; private set; }

        /// <summary>
        /// How long an action waits for the answer to a user question.
        /// </summary>
        internal TimeSpan QuestionTimeout { get; private set; }

        /// <summary>
        /// The phone models.
        /// </summary>
        internal IEnumerable<ModelData> Models
        {
            get { return this.models.Values; }
        }

        /// <summary>
        /// The phones (device connections) in file order.
        /// </summary>
        internal IList<PhoneData> Phones
        {
            get { return this.phones; }
        }
        #endregion

        #region Lookup
        /// <summary>
        /// Returns a phone model by name, or null.
        /// </summary>
        /// <param name="name">The model name.</param>
        /// <returns>The model, or null.</returns>
        internal ModelData FindModel(string name)
        {
            ModelData model;
            return name != null && this.models.TryGetValue(name, out model) ? model : null;
        }

        /// <summary>
        /// Returns a phone by its device connection id, or null.
        /// </summary>
        /// <param name="connectionId">The device connection id.</param>
        /// <returns>The phone, or null.</returns>
        internal PhoneData FindPhone(string connectionId)
        {
            return this.phones.Find(p => p.ConnectionId == connectionId);
        }
        #endregion

        #region Loading
        /// <summary>
        /// Reads a data file.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <returns>The data.</returns>
        /// <exception cref="InvalidDataException">The file does not follow the format.</exception>
        internal static NslData Load(string path)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);

            XmlElement root = document.DocumentElement;
            if (root.LocalName != "nslServer")
            {
                throw new InvalidDataException("The data file's root element must be <nslServer>.");
            }

            NslData data = new NslData();
            data.UserName = Required(root, "user");
            data.Password = root.GetAttribute("password");
            data.ModuleCallbackPort = Int(root, "moduleCallbackPort", -1);
            data.ExtendedCallbackPort = Int(root, "extendedCallbackPort", 0);
            data.ChunkSize = Int(root, "chunkSize", 1024);
            data.QuestionTimeout = TimeSpan.FromSeconds(Int(root, "questionTimeoutSeconds", 60));
            if (data.ModuleCallbackPort <= 0 || data.ModuleCallbackPort > 65535)
            {
                throw new InvalidDataException("<nslServer moduleCallbackPort> must be a port number.");
            }

            if (data.ChunkSize <= 0)
            {
                throw new InvalidDataException("<nslServer chunkSize> must be positive.");
            }

            foreach (XmlElement element in Children(Child(root, "models"), "model"))
            {
                ModelData model = ModelData.Read(element);
                if (data.models.ContainsKey(model.Name))
                {
                    throw new InvalidDataException("Model '" + model.Name + "' is defined twice.");
                }

                data.models.Add(model.Name, model);
            }

            foreach (XmlElement element in Children(Child(root, "phones"), "phone"))
            {
                PhoneData phone = PhoneData.Read(element);
                if (data.FindModel(phone.ModelName) == null)
                {
                    throw new InvalidDataException("Phone '" + phone.ConnectionId + "' names unknown model '" + phone.ModelName + "'.");
                }

                if (data.FindPhone(phone.ConnectionId) != null)
                {
                    throw new InvalidDataException("Connection id '" + phone.ConnectionId + "' is used twice.");
                }

                data.phones.Add(phone);
            }

            return data;
        }
        #endregion

        #region XML Helpers
        /// <summary>
        /// Returns the first child element with a name, or null.
        /// </summary>
        /// <param name="parent">The parent, may be null.</param>
        /// <param name="name">The child's name.</param>
        /// <returns>The child, or null.</returns>
        internal static XmlElement Child(XmlElement parent, string name)
        {
            if (parent == null)
            {
                return null;
            }

            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == name)
                {
                    return (XmlElement)node;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the child elements with a name; none when the parent is null.
        /// </summary>
        /// <param name="parent">The parent, may be null.</param>
        /// <param name="name">The children's name.</param>
        /// <returns>The children.</returns>
        internal static IEnumerable<XmlElement> Children(XmlElement parent, string name)
        {
            if (parent == null)
            {
                yield break;
            }

            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == name)
                {
                    yield return (XmlElement)node;
                }
            }
        }

        /// <summary>
        /// Returns a required attribute.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The attribute name.</param>
        /// <returns>The value.</returns>
        internal static string Required(XmlElement element, string name)
        {
            if (!element.HasAttribute(name))
            {
                throw new InvalidDataException("<" + element.LocalName + "> needs a " + name + " attribute.");
            }

            return element.GetAttribute(name);
        }

        /// <summary>
        /// Returns an integer attribute, or a default when it is missing.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The attribute name.</param>
        /// <param name="defaultValue">The default.</param>
        /// <returns>The value.</returns>
        internal static int Int(XmlElement element, string name, int defaultValue)
        {
            return element == null || !element.HasAttribute(name)
                ? defaultValue
                : int.Parse(element.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a boolean attribute ("true"/"false"), or a default when it is missing.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The attribute name.</param>
        /// <param name="defaultValue">The default.</param>
        /// <returns>The value.</returns>
        internal static bool Bool(XmlElement element, string name, bool defaultValue)
        {
            return element == null || !element.HasAttribute(name) ? defaultValue : XmlConvert.ToBoolean(element.GetAttribute(name));
        }

        /// <summary>
        /// Returns the single child element of a wrapper element as a standalone document, or
        /// null when the wrapper is missing or holds no element.
        /// </summary>
        /// <param name="wrapper">The wrapper element, e.g. &lt;settingsDefinition&gt;.</param>
        /// <returns>A new document whose root is a copy of the wrapped element, or null.</returns>
        internal static XmlDocument WrappedDocument(XmlElement wrapper)
        {
            if (wrapper == null)
            {
                return null;
            }

            foreach (XmlNode node in wrapper.ChildNodes)
            {
                if (node is XmlElement)
                {
                    XmlDocument document = new XmlDocument();
                    document.AppendChild(document.ImportNode(node, true));
                    return document;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a document as UTF-8 bytes (no byte order mark) with an XML declaration.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>The bytes.</returns>
        internal static byte[] ToBytes(XmlDocument document)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = false;
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    document.Save(writer);
                }

                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads a &lt;firmware id version productConfiguration description/&gt; element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>The firmware version.</returns>
        internal static FirmwareVersion ReadFirmware(XmlElement element)
        {
            FirmwareVersion version = new FirmwareVersion();
            version.firmwareVersionID = Required(element, "id");
            version.version = element.GetAttribute("version");
            version.productConfiguration = element.GetAttribute("productConfiguration");
            version.description = element.GetAttribute("description");
            return version;
        }
        #endregion
    }

    /// <summary>
    /// A phone model: name, connection hardware, supported functions and image.
    /// </summary>
    internal sealed class ModelData
    {
        /// <summary>
        /// The model name.
        /// </summary>
        internal string Name { get; private set; }

        /// <summary>
        /// The connection hardware, e.g. a cable name.
        /// </summary>
        internal string ConnectionHardware { get; private set; }

        /// <summary>
        /// The functions the model supports.
        /// </summary>
        internal FunctionSupport Functions { get; private set; }

        /// <summary>
        /// The model image: the bytes of an image file (PNG).
        /// </summary>
        internal byte[] Image { get; private set; }

        /// <summary>
        /// Reads a &lt;model&gt; element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>The model.</returns>
        internal static ModelData Read(XmlElement element)
        {
            ModelData model = new ModelData();
            model.Name = NslData.Required(element, "name");
            model.ConnectionHardware = element.GetAttribute("connectionHardware");
            XmlElement image = NslData.Child(element, "image");
            if (image == null)
            {
                throw new InvalidDataException("Model '" + model.Name + "' needs an <image> element (base64 of a PNG).");
            }

            model.Image = Convert.FromBase64String(image.InnerText.Trim());

            XmlElement f = NslData.Child(element, "functions");
            FunctionSupport functions = new FunctionSupport();
            functions.usageSupported = NslData.Bool(f, "usage", false);
            functions.backupSupported = NslData.Bool(f, "backup", false);
            functions.partialbackupSupported = NslData.Bool(f, "partialBackup", false);
            functions.recoverySupported = NslData.Bool(f, "recovery", false);
            functions.settingsSupported = NslData.Bool(f, "settings", false);
            functions.selftestSupported = NslData.Bool(f, "selfTest", false);
            functions.phoneinfoSupported = NslData.Bool(f, "phoneInfo", false);
            functions.updateSupported = NslData.Bool(f, "update", false);
            functions.genericSupported = NslData.Bool(f, "generic", false);
            functions.cancelSupported = NslData.Bool(f, "cancel", false);
            functions.refurbishSupported = NslData.Bool(f, "refurbish", false);
            functions.eriSupported = NslData.Bool(f, "eri", false);
            functions.prlSupported = NslData.Bool(f, "prl", false);
            model.Functions = functions;
            return model;
        }
    }

    /// <summary>
    /// A partial backup option of a phone; Fails marks it as failing in backups.
    /// </summary>
    internal sealed class BackupOptionData
    {
        /// <summary>
        /// The option id.
        /// </summary>
        internal string Id { get; set; }

        /// <summary>
        /// True if the option is selected by default.
        /// </summary>
        internal bool Default { get; set; }

        /// <summary>
        /// The option's description.
        /// </summary>
        internal string Description { get; set; }

        /// <summary>
        /// True if backing up this option fails (it is reported in failedSettings).
        /// </summary>
        internal bool Fails { get; set; }
    }

    /// <summary>
    /// A question that a phone asks the user during an action of one kind.
    /// </summary>
    internal sealed class QuestionData
    {
        /// <summary>
        /// The action kind (request name), e.g. "updatePhone".
        /// </summary>
        internal string Action { get; set; }

        /// <summary>
        /// The dialog code.
        /// </summary>
        internal int DialogCode { get; set; }

        /// <summary>
        /// The dialog type.
        /// </summary>
        internal int DialogType { get; set; }

        /// <summary>
        /// The dialog title.
        /// </summary>
        internal string Title { get; set; }

        /// <summary>
        /// The dialog message.
        /// </summary>
        internal string Message { get; set; }

        /// <summary>
        /// The dialog's texts.
        /// </summary>
        internal string[] Texts { get; set; }

        /// <summary>
        /// The choice set, as the int value of Nokia.Omsi.ChoiceSet.
        /// </summary>
        internal int ChoiceSet { get; set; }

        /// <summary>
        /// The choice id that ends the action with "Command aborted."; null when no answer aborts.
        /// </summary>
        internal int? AbortChoice { get; set; }
    }

    /// <summary>
    /// A failure that a phone reports for every action of one kind.
    /// </summary>
    internal sealed class FailureData
    {
        /// <summary>
        /// The action kind (request name), e.g. "restoreUserData".
        /// </summary>
        internal string Action { get; set; }

        /// <summary>
        /// The result code sent in actionFailed.
        /// </summary>
        internal int Code { get; set; }

        /// <summary>
        /// The description sent in actionFailed.
        /// </summary>
        internal string Description { get; set; }
    }

    /// <summary>
    /// A phone on a device connection, with everything the module requests read from it.
    /// </summary>
    internal sealed class PhoneData
    {
        #region Identity
        /// <summary>
        /// The device connection id.
        /// </summary>
        internal string ConnectionId { get; private set; }

        /// <summary>
        /// The connection's description.
        /// </summary>
        internal string Description { get; private set; }

        /// <summary>
        /// True if a phone is attached to the connection.
        /// </summary>
        internal bool Connected { get; private set; }

        /// <summary>
        /// The phone's model name.
        /// </summary>
        internal string ModelName { get; private set; }

        /// <summary>
        /// The phone's IMEI, ESN and MEID.
        /// </summary>
        internal PhoneIdentifier PhoneId { get; private set; }

        /// <summary>
        /// The serial number.
        /// </summary>
        internal string SerialNumber { get; private set; }

        /// <summary>
        /// The hardware id.
        /// </summary>
        internal string HardwareId { get; private set; }
        #endregion

        #region State And Data
        /// <summary>
        /// The installed firmware version; updatePhone replaces it.
        /// </summary>
        internal FirmwareVersion Firmware { get; set; }

        /// <summary>
        /// The partial backup options.
        /// </summary>
        internal List<BackupOptionData> BackupOptions { get; private set; }

        /// <summary>
        /// The firmware versions available for updates.
        /// </summary>
        internal List<FirmwareVersion> UpdateVersions { get; private set; }

        /// <summary>
        /// The default update firmware version id, may be null.
        /// </summary>
        internal string DefaultUpdateVersionId { get; private set; }

        /// <summary>
        /// True if a high-level update is supported.
        /// </summary>
        internal bool HighLevelUpdateSupported { get; private set; }

        /// <summary>
        /// The update recommendation, as the int value of Nokia.Omsi.FirmwareUpdateRecommended.
        /// </summary>
        internal int UpdateRecommended { get; private set; }

        /// <summary>
        /// Talk time in minutes.
        /// </summary>
        internal int TalkTime { get; private set; }

        /// <summary>
        /// Operation time in minutes.
        /// </summary>
        internal int OperationTime { get; private set; }

        /// <summary>
        /// The self-test verdict.
        /// </summary>
        internal bool SelfTestPassed { get; private set; }

        /// <summary>
        /// The full self-test result document, may be null.
        /// </summary>
        internal XmlDocument SelfTestResult { get; private set; }

        /// <summary>
        /// The settings definition document, may be null.
        /// </summary>
        internal XmlDocument SettingsDefinition { get; private set; }

        /// <summary>
        /// The default settings document, may be null.
        /// </summary>
        internal XmlDocument DefaultSettings { get; private set; }

        /// <summary>
        /// The current settings document; setSettings replaces it.
        /// </summary>
        internal XmlDocument SettingsValues { get; set; }

        /// <summary>
        /// The connection procedure documents by use case (the int value of
        /// Nokia.Omsi.ConnectionProcedureUseCases).
        /// </summary>
        internal Dictionary<int, XmlDocument> ConnectionProcedures { get; private set; }

        /// <summary>
        /// The generic user data items by name: the &lt;item&gt; elements of the data file.
        /// </summary>
        internal Dictionary<string, XmlElement> GenericUserData { get; private set; }

        /// <summary>
        /// The names of the generic user data the phone supports.
        /// </summary>
        internal List<string> SupportedGenericUserData { get; private set; }

        /// <summary>
        /// The user questions by action kind.
        /// </summary>
        internal Dictionary<string, QuestionData> Questions { get; private set; }

        /// <summary>
        /// The failing actions by action kind.
        /// </summary>
        internal Dictionary<string, FailureData> Failures { get; private set; }

        /// <summary>
        /// Seconds of module upgrade reported after login; 0 for none.
        /// </summary>
        internal int ModuleUpgradeSeconds { get; private set; }
        #endregion

        #region Reading
        /// <summary>
        /// Reads a &lt;phone&gt; element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>The phone.</returns>
        internal static PhoneData Read(XmlElement element)
        {
            PhoneData phone = new PhoneData();
            phone.ConnectionId = NslData.Required(element, "connectionId");
            phone.Description = element.GetAttribute("description");
            phone.Connected = NslData.Bool(element, "connected", true);
            phone.ModelName = NslData.Required(element, "model");
            phone.PhoneId = new PhoneIdentifier();
            phone.PhoneId.IMEINumber = element.GetAttribute("imei");
            phone.PhoneId.ESNNumber = element.GetAttribute("esn");
            phone.PhoneId.MEID = element.GetAttribute("meid");
            phone.SerialNumber = element.GetAttribute("serialNumber");
            phone.HardwareId = element.GetAttribute("hardwareId");
            phone.ModuleUpgradeSeconds = NslData.Int(element, "moduleUpgradeSeconds", 0);

            XmlElement firmware = NslData.Child(element, "firmware");
            if (firmware == null)
            {
                throw new InvalidDataException("Phone '" + phone.ConnectionId + "' needs a <firmware> element.");
            }

            phone.Firmware = NslData.ReadFirmware(firmware);

            phone.BackupOptions = new List<BackupOptionData>();
            foreach (XmlElement option in NslData.Children(NslData.Child(element, "backupOptions"), "option"))
            {
                phone.BackupOptions.Add(new BackupOptionData
                {
                    Id = NslData.Required(option, "id"),
                    Default = NslData.Bool(option, "default", false),
                    Description = option.GetAttribute("description"),
                    Fails = NslData.Bool(option, "fails", false)
                });
            }

            XmlElement update = NslData.Child(element, "updateInformation");
            phone.UpdateVersions = new List<FirmwareVersion>();
            foreach (XmlElement version in NslData.Children(update, "firmware"))
            {
                phone.UpdateVersions.Add(NslData.ReadFirmware(version));
            }

            phone.DefaultUpdateVersionId = update != null && update.HasAttribute("default") ? update.GetAttribute("default") : null;
            if (phone.DefaultUpdateVersionId != null && !phone.UpdateVersions.Exists(v => v.firmwareVersionID == phone.DefaultUpdateVersionId))
            {
                throw new InvalidDataException("Phone '" + phone.ConnectionId + "': the default update version is not in the list.");
            }

            phone.HighLevelUpdateSupported = NslData.Bool(update, "highLevelUpdateSupported", false);
            phone.UpdateRecommended = NslData.Int(update, "recommended", 0);

            XmlElement usage = NslData.Child(element, "usage");
            phone.TalkTime = NslData.Int(usage, "talkTime", 0);
            phone.OperationTime = NslData.Int(usage, "operationTime", 0);

            XmlElement selfTest = NslData.Child(element, "selfTest");
            phone.SelfTestPassed = NslData.Bool(selfTest, "passed", true);
            phone.SelfTestResult = NslData.WrappedDocument(selfTest);

            phone.SettingsDefinition = NslData.WrappedDocument(NslData.Child(element, "settingsDefinition"));
            phone.DefaultSettings = NslData.WrappedDocument(NslData.Child(element, "defaultSettings"));
            phone.SettingsValues = NslData.WrappedDocument(NslData.Child(element, "settingsValues"));

            phone.ConnectionProcedures = new Dictionary<int, XmlDocument>();
            foreach (XmlElement procedure in NslData.Children(element, "connectionProcedure"))
            {
                phone.ConnectionProcedures[NslData.Int(procedure, "useCase", 0)] = NslData.WrappedDocument(procedure);
            }

            phone.GenericUserData = new Dictionary<string, XmlElement>(StringComparer.Ordinal);
            foreach (XmlElement item in NslData.Children(NslData.Child(element, "genericUserData"), "item"))
            {
                phone.GenericUserData[NslData.Required(item, "name")] = item;
            }

            phone.SupportedGenericUserData = new List<string>();
            foreach (XmlElement name in NslData.Children(NslData.Child(element, "supportedGenericUserData"), "name"))
            {
                phone.SupportedGenericUserData.Add(name.InnerText.Trim());
            }

            phone.Questions = new Dictionary<string, QuestionData>(StringComparer.Ordinal);
            foreach (XmlElement question in NslData.Children(element, "question"))
            {
                List<string> texts = new List<string>();
                foreach (XmlElement text in NslData.Children(question, "text"))
                {
                    texts.Add(text.InnerText);
                }

                QuestionData data = new QuestionData
                {
                    Action = NslData.Required(question, "action"),
                    DialogCode = NslData.Int(question, "dialogCode", 0),
                    DialogType = NslData.Int(question, "dialogType", 0),
                    Title = question.GetAttribute("title"),
                    Message = question.GetAttribute("message"),
                    Texts = texts.ToArray(),
                    ChoiceSet = NslData.Int(question, "choiceSet", 0),
                    AbortChoice = question.HasAttribute("abortChoice") ? (int?)NslData.Int(question, "abortChoice", 0) : null
                };
                phone.Questions[data.Action] = data;
            }

            phone.Failures = new Dictionary<string, FailureData>(StringComparer.Ordinal);
            foreach (XmlElement failure in NslData.Children(element, "failure"))
            {
                FailureData data = new FailureData
                {
                    Action = NslData.Required(failure, "action"),
                    Code = NslData.Int(failure, "code", 1),
                    Description = failure.GetAttribute("description")
                };
                phone.Failures[data.Action] = data;
            }

            return phone;
        }
        #endregion

        #region Conversions
        /// <summary>
        /// Returns the phone's connection as the SOAP type.
        /// </summary>
        /// <returns>The device connection.</returns>
        internal DeviceConnection ToDeviceConnection()
        {
            DeviceConnection connection = new DeviceConnection();
            connection.deviceConnectionId = this.ConnectionId;
            connection.phoneConnected = this.Connected;
            connection.description = this.Description;
            return connection;
        }

        /// <summary>
        /// Returns the phone's update information as the SOAP type.
        /// </summary>
        /// <returns>The update information.</returns>
        internal UpdateInformation ToUpdateInformation()
        {
            UpdateInformation information = new UpdateInformation();
            information.firmwareVersions = this.UpdateVersions.ToArray();
            information.defaultFirmwareVersionID = this.DefaultUpdateVersionId;
            information.highLevelUpdateSupported = this.HighLevelUpdateSupported;
            information.firmwareUpdateRecommended = this.UpdateRecommended;
            return information;
        }
        #endregion
    }
}
