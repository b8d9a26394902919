using System.Xml;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Setting values read from a phone.
    /// </summary>
    public sealed class SettingsResult
    {
        /// <summary>
        /// The setting values.
        /// </summary>
        private readonly XmlDocument settingsValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsResult"/> class.
        /// </summary>
        /// <param name="settingsValues">The setting values as an XML document.</param>
        public SettingsResult(byte[] settingsValues)
        {
            this.settingsValues = XmlDocumentParser.Parse(settingsValues, "settingsValues");
        }

        /// <summary>
        /// Gets the setting values; the document can be changed and given to SetSettings.
        /// </summary>
        public XmlDocument SettingsValues
        {
            get { return this.settingsValues; }
        }
    }
}
