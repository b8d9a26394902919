namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Identifies the client application to the module at login.
    /// </summary>
    public sealed class ApplicationInfo
    {
        /// <summary>
        /// Application name.
        /// </summary>
        private readonly string applicationName;

        /// <summary>
        /// Application version.
        /// </summary>
        private readonly string applicationVersion;

        /// <summary>
        /// Application vendor.
        /// </summary>
        private readonly string applicationVendor;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationInfo"/> class.
        /// </summary>
        /// <param name="applicationName">Application name.</param>
        /// <param name="applicationVersion">Application version.</param>
        /// <param name="applicationVendor">Application vendor.</param>
        public ApplicationInfo(string applicationName, string applicationVersion, string applicationVendor)
        {
            this.applicationName = applicationName;
            this.applicationVersion = applicationVersion;
            this.applicationVendor = applicationVendor;
        }

        /// <summary>
        /// Gets the application name.
        /// </summary>
        public string ApplicationName
        {
            get { return this.applicationName; }
        }

        /// <summary>
        /// Gets the application version.
        /// </summary>
        public string ApplicationVersion
        {
            get { return this.applicationVersion; }
        }

        /// <summary>
        /// Gets the application vendor.
        /// </summary>
        public string ApplicationVendor
        {
            get { return this.applicationVendor; }
        }

        /// <summary>
        /// Returns a textual representation of the application info.
        /// </summary>
        /// <returns>String that represents the application info.</returns>
        public override string ToString()
        {
            return string.Format("{0} {1} ({2})", this.applicationName, this.applicationVersion, this.applicationVendor);
        }
    }
}
