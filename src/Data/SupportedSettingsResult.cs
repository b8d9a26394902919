using System;
using System.Xml;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The setting categories a phone supports, and optionally their default values.
    /// </summary>
    public sealed class SupportedSettingsResult
    {
        /// <summary>
        /// Definition of the supported settings.
        /// </summary>
        private readonly XmlDocument settingsDefinition;

        /// <summary>
        /// Default settings, or null.
        /// </summary>
        private readonly XmlDocument defaultSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedSettingsResult"/> class.
        /// </summary>
        /// <param name="settingsDefinition">Definition of the supported settings as an XML
        /// document.</param>
        /// <param name="defaultSettings">Default settings as an XML document, or null when
        /// there are none.</param>
        public SupportedSettingsResult(byte[] settingsDefinition, byte[] defaultSettings)
        {
            this.settingsDefinition = XmlDocumentParser.Parse(settingsDefinition, "settingsDefinition");
            if (defaultSettings != null)
            {
                this.defaultSettings = XmlDocumentParser.Parse(defaultSettings, "defaultSettings");
            }
        }

        /// <summary>
        /// Gets the definition of the supported settings; its category names are what
        /// GetSettings takes.
        /// </summary>
        public XmlDocument SettingsDefinition
        {
            get { return this.settingsDefinition; }
        }

        /// <summary>
        /// Gets the default settings, or null when there are none.
        /// </summary>
        public XmlDocument DefaultSettings
        {
            get { return this.defaultSettings; }
        }

        /// <summary>
        /// Returns a textual representation of the result.
        /// </summary>
        /// <returns>String that represents the result.</returns>
        public override string ToString()
        {
            return string.Format(
                "Settings definition:{0}{1}{0}Default settings:{0}{2}",
                Environment.NewLine,
                this.settingsDefinition.OuterXml,
                this.defaultSettings == null ? "(none)" : this.defaultSettings.OuterXml);
        }
    }
}
