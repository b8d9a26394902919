using System.Collections.Generic;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The result of backing up the user data of a phone.
    /// </summary>
    public sealed class BackupUserDataResult
    {
        /// <summary>
        /// Settings that could not be backed up.
        /// </summary>
        private readonly string[] failedSettings;

        /// <summary>
        /// Id of the backup.
        /// </summary>
        private readonly string backupId;

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupUserDataResult"/> class.
        /// </summary>
        /// <param name="failedSettings">Settings that could not be backed up; null is taken as
        /// none.</param>
        /// <param name="backupId">Id of the backup.</param>
        public BackupUserDataResult(string[] failedSettings, string backupId)
        {
            // Copied in so that later changes to the caller's array do not reach this object.
            this.failedSettings = failedSettings == null ? new string[0] : (string[])failedSettings.Clone();
            this.backupId = backupId;
        }

        /// <summary>
        /// Gets a copy of the list of settings that could not be backed up.
        /// </summary>
        public IList<string> FailedSettings
        {
            get { return (string[])this.failedSettings.Clone(); }
        }

        /// <summary>
        /// Gets the id of the backup; a restore or an update takes it.
        /// </summary>
        public string BackupId
        {
            get { return this.backupId; }
        }

        /// <summary>
        /// Returns a textual representation of the result.
        /// </summary>
        /// <returns>String that represents the result.</returns>
        public override string ToString()
        {
            return string.Format(
                "Backup Id: {0}, Failed settings: {1}",
                this.backupId,
                string.Join(", ", this.failedSettings));
        }
    }
}
