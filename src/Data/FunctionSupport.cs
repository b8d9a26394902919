namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Tells which functions the module supports for a phone model.
    /// </summary>
    public sealed class FunctionSupport
    {
        private readonly bool usageSupported;
        private readonly bool backupSupported;
        private readonly bool partialBackupSupported;
        private readonly bool recoverySupported;
        private readonly bool settingsSupported;
        private readonly bool selfTestSupported;
        private readonly bool phoneInfoSupported;
        private readonly bool updateSupported;
        private readonly bool genericSupported;
        private readonly bool cancelSupported;
        private readonly bool refurbishSupported;
        private readonly bool eriSupported;
        private readonly bool prlSupported;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionSupport"/> class.
        /// </summary>
        /// <param name="usageSupported">Usage information can be read.</param>
        /// <param name="backupSupported">User data can be backed up.</param>
        /// <param name="partialBackupSupported">Part of the user data can be backed up.</param>
        /// <param name="recoverySupported">Firmware can be recovered.</param>
        /// <param name="settingsSupported">Settings can be read and written.</param>
        /// <param name="selfTestSupported">A self test can be run.</param>
        /// <param name="phoneInfoSupported">Phone information can be read.</param>
        /// <param name="updateSupported">Firmware can be updated.</param>
        /// <param name="genericSupported">Generic user data can be read and written.</param>
        /// <param name="cancelSupported">Actions can be cancelled.</param>
        /// <param name="refurbishSupported">The phone can be refurbished.</param>
        /// <param name="eriSupported">ERI (enhanced roaming indicator) data is supported.</param>
        /// <param name="prlSupported">PRL (preferred roaming list) data is supported.</param>
        public FunctionSupport(
            bool usageSupported,
            bool backupSupported,
            bool partialBackupSupported,
            bool recoverySupported,
            bool settingsSupported,
            bool selfTestSupported,
            bool phoneInfoSupported,
            bool updateSupported,
            bool genericSupported,
            bool cancelSupported,
            bool refurbishSupported,
            bool eriSupported,
            bool prlSupported)
        {
            this.usageSupported = usageSupported;
            this.backupSupported = backupSupported;
            this.partialBackupSupported = partialBackupSupported;
            this.recoverySupported = recoverySupported;
            this.settingsSupported = settingsSupported;
            this.selfTestSupported = selfTestSupported;
            this.phoneInfoSupported = phoneInfoSupported;
            this.updateSupported = updateSupported;
            this.genericSupported = genericSupported;
            this.cancelSupported = cancelSupported;
            this.refurbishSupported = refurbishSupported;
            this.eriSupported = eriSupported;
            this.prlSupported = prlSupported;
        }

        /// <summary>
        /// Gets whether usage information can be read.
        /// </summary>
        public bool UsageSupported
        {
            get { return this.usageSupported; }
        }

        /// <summary>
        /// Gets whether user data can be backed up.
        /// </summary>
        public bool BackupSupported
        {
            get { return this.backupSupported; }
        }

        /// <summary>
        /// Gets whether part of the user data can be backed up.
        /// </summary>
        public bool PartialBackupSupported
        {
            get { return this.partialBackupSupported; }
        }

        /// <summary>
        /// Gets whether firmware can be recovered.
        /// </summary>
        public bool RecoverySupported
        {
            get { return this.recoverySupported; }
        }

        /// <summary>
        /// Gets whether settings can be read and written.
        /// </summary>
        public bool SettingsSupported
        {
            get { return this.settingsSupported; }
        }

        /// <summary>
        /// Gets whether a self test can be run.
        /// </summary>
        public bool SelfTestSupported
        {
            get { return this.selfTestSupported; }
        }

        /// <summary>
        /// Gets whether phone information can be read.
        /// </summary>
        public bool PhoneInfoSupported
        {
            get { return this.phoneInfoSupported; }
        }

        /// <summary>
        /// Gets whether firmware can be updated.
        /// </summary>
        public bool UpdateSupported
        {
            get { return this.updateSupported; }
        }

        /// <summary>
        /// Gets whether generic user data can be read and written.
        /// </summary>
        public bool GenericSupported
        {
            get { return this.genericSupported; }
        }

        /// <summary>
        /// Gets whether actions can be cancelled.
        /// </summary>
        public bool CancelSupported
        {
            get { return this.cancelSupported; }
        }

        /// <summary>
        /// Gets whether the phone can be refurbished.
        /// </summary>
        public bool RefurbishSupported
        {
            get { return this.refurbishSupported; }
        }

        /// <summary>
        /// Gets whether ERI (enhanced roaming indicator) data is supported.
        /// </summary>
        public bool EriSupported
        {
            get { return this.eriSupported; }
        }

        /// <summary>
        /// Gets whether PRL (preferred roaming list) data is supported.
        /// </summary>
        public bool PrlSupported
        {
            get { return this.prlSupported; }
        }
    }
}
