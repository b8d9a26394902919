using System.Collections.Generic;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The result of restoring the user data of a phone.
    /// </summary>
    public sealed class RestoreUserDataResult
    {
        /// <summary>
        /// Settings that could not be restored.
        /// </summary>
        private readonly string[] failedSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestoreUserDataResult"/> class.
        /// </summary>
        /// <param name="failedSettings">Settings that could not be restored; null is taken as
        /// none.</param>
        public RestoreUserDataResult(string[] failedSettings)
        {
            // Copied in so that later changes to the caller's array do not reach this object.
            this.failedSettings = failedSettings == null ? new string[0] : (string[])failedSettings.Clone();
        }

        /// <summary>
        /// Gets a copy of the list of settings that could not be restored.
        /// </summary>
        public IList<string> FailedSettings
        {
            get { return (string[])this.failedSettings.Clone(); }
        }
    }
}
