namespace Nokia.Omsi.Data
{
    /// <summary>
    /// A firmware version of a phone.
    /// </summary>
    public sealed class FirmwareVersion
    {
        /// <summary>
        /// Id of the firmware version.
        /// </summary>
        private readonly string firmwareVersionId;

        /// <summary>
        /// Version string.
        /// </summary>
        private readonly string version;

        /// <summary>
        /// Product configuration the firmware is for.
        /// </summary>
        private readonly string productConfiguration;

        /// <summary>
        /// Description of the firmware version.
        /// </summary>
        private readonly string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareVersion"/> class.
        /// </summary>
        /// <param name="firmwareVersionId">Id of the firmware version.</param>
        /// <param name="version">Version string.</param>
        /// <param name="productConfiguration">Product configuration the firmware is for.</param>
        /// <param name="description">Description of the firmware version.</param>
        public FirmwareVersion(string firmwareVersionId, string version, string productConfiguration, string description)
        {
            this.firmwareVersionId = firmwareVersionId;
            this.version = version;
            this.productConfiguration = productConfiguration;
            this.description = description;
        }

        /// <summary>
        /// Gets the id of the firmware version; it is what <see cref="UpdatePhoneParameters"/>
        /// takes as the version id.
        /// </summary>
        public string FirmwareVersionId
        {
            get { return this.firmwareVersionId; }
        }

        /// <summary>
        /// Gets the version string.
        /// </summary>
        public string Version
        {
            get { return this.version; }
        }

        /// <summary>
        /// Gets the product configuration the firmware is for.
        /// </summary>
        public string ProductConfiguration
        {
            get { return this.productConfiguration; }
        }

        /// <summary>
        /// Gets the description of the firmware version.
        /// </summary>
        public string Description
        {
            get { return this.description; }
        }

        /// <summary>
        /// Returns a textual representation of the firmware version.
        /// </summary>
        /// <returns>String that represents the firmware version.</returns>
        public override string ToString()
        {
            return string.Format(
                "Firmware version Id: {0}, Version: {1}, Product configuration: {2}, Description: {3}",
                this.firmwareVersionId,
                this.version,
                this.productConfiguration,
                this.description);
        }
    }
}
