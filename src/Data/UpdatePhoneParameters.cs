namespace Nokia.Omsi.Data
{
    /// <summary>
    /// What a firmware update of a phone should do.
    /// </summary>
    public sealed class UpdatePhoneParameters
    {
        /// <summary>
        /// Identifiers of the phone.
        /// </summary>
        private readonly PhoneIdentifier phoneIdentifier;

        /// <summary>
        /// Id of the firmware version to install.
        /// </summary>
        private readonly string versionId;

        /// <summary>
        /// Id of the backup to restore after the update.
        /// </summary>
        private readonly string backupId;

        /// <summary>
        /// True if the phone's own information is to be ignored.
        /// </summary>
        private readonly bool ignorePhone;

        /// <summary>
        /// Firmware update mode.
        /// </summary>
        private readonly int updateFirmware;

        /// <summary>
        /// True if the phone is to be refurbished.
        /// </summary>
        private readonly bool refurbish;

        /// <summary>
        /// Model name of the phone.
        /// </summary>
        private readonly string modelName;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatePhoneParameters"/> class.
        /// </summary>
        /// <param name="phoneIdentifier">Identifiers of the phone.</param>
        /// <param name="versionId">Id of the firmware version to install, from
        /// <see cref="FirmwareVersion.FirmwareVersionId"/>.</param>
        /// <param name="backupId">Id of the backup to restore after the update, from
        /// <see cref="BackupUserDataResult.BackupId"/>.</param>
        /// <param name="ignorePhone">True if the phone's own information is to be ignored, as
        /// in a recovery of a phone that does not start.</param>
        /// <param name="updateFirmware">Firmware update mode; it is sent to the module as it is.</param>
        /// <param name="refurbish">True if the phone is to be refurbished.</param>
        /// <param name="modelName">Model name of the phone.</param>
        public UpdatePhoneParameters(
            PhoneIdentifier phoneIdentifier,
            string versionId,
            string backupId,
            bool ignorePhone,
            int updateFirmware,
            bool refurbish,
            string modelName)
        {
            this.phoneIdentifier = phoneIdentifier;
            this.versionId = versionId;
            this.backupId = backupId;
            this.ignorePhone = ignorePhone;
            this.updateFirmware = updateFirmware;
            this.refurbish = refurbish;
            this.modelName = modelName;
        }

        /// <summary>
        /// Gets the identifiers of the phone.
        /// </summary>
        public PhoneIdentifier PhoneIdentifier
        {
            get { return this.phoneIdentifier; }
        }

        /// <summary>
        /// Gets the id of the firmware version to install.
        /// </summary>
        public string VersionId
        {
            get { return this.versionId; }
        }

        /// <summary>
        /// Gets the id of the backup to restore after the update.
        /// </summary>
        public string BackupId
        {
            get { return this.backupId; }
        }

        /// <summary>
        /// Gets whether the phone's own information is to be ignored.
        /// </summary>
        public bool IgnorePhone
        {
            get { return this.ignorePhone; }
        }

        /// <summary>
        /// Gets the firmware update mode.
        /// </summary>
        public int UpdateFirmware
        {
            get { return this.updateFirmware; }
        }

        /// <summary>
        /// Gets whether the phone is to be refurbished.
        /// </summary>
        public bool Refurbish
        {
            get { return this.refurbish; }
        }

        /// <summary>
        /// Gets the model name of the phone.
        /// </summary>
        public string ModelName
        {
            get { return this.modelName; }
        }

        /// <summary>
        /// Returns a textual representation of the parameters.
        /// </summary>
        /// <returns>String that represents the parameters.</returns>
        public override string ToString()
        {
            return string.Format(
                "Phone Id: {0}, Model: {1}, Version Id: {2}, Backup Id: {3}, Ignore phone: {4}, Update firmware: {5}, Refurbish: {6}",
                this.phoneIdentifier,
                this.modelName,
                this.versionId,
                this.backupId,
                this.ignorePhone,
                this.updateFirmware,
                this.refurbish);
        }
    }
}
