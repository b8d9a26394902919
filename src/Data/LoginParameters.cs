using System;
using System.Globalization;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Everything the module needs to open a session.
    /// </summary>
    public sealed class LoginParameters
    {
        /// <summary>
        /// User name.
        /// </summary>
        private readonly string userName;

        /// <summary>
        /// Password.
        /// </summary>
        private readonly string password;

        /// <summary>
        /// Culture of the session; it must name a region, for example "fi-FI".
        /// </summary>
        private readonly CultureInfo cultureInfo;

        /// <summary>
        /// Online or offline session.
        /// </summary>
        private readonly Mode mode;

        /// <summary>
        /// Proxy the module uses.
        /// </summary>
        private readonly ProxySettings proxySettings;

        /// <summary>
        /// The client application.
        /// </summary>
        private readonly ApplicationInfo applicationInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginParameters"/> class.
        /// </summary>
        /// <param name="userName">User name.</param>
        /// <param name="password">Password.</param>
        /// <param name="cultureInfo">Culture of the session; it must name a region, for
        /// example "fi-FI", because language and country are both sent to the module.</param>
        /// <param name="mode">Online or offline session.</param>
        /// <param name="proxySettings">Proxy the module uses; a <see cref="Data.ProxySettings"/>
        /// made with its parameterless constructor for none.</param>
        /// <param name="applicationInfo">The client application.</param>
        public LoginParameters(
            string userName,
            string password,
            CultureInfo cultureInfo,
            Mode mode,
            ProxySettings proxySettings,
            ApplicationInfo applicationInfo)
        {
            this.userName = userName;
            this.password = password;
            this.cultureInfo = cultureInfo;
            this.mode = mode;
            this.proxySettings = proxySettings;
            this.applicationInfo = applicationInfo;
        }

        /// <summary>
        /// Gets the user name.
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        public string Password
        {
            get { return this.password; }
        }

        /// <summary>
        /// Gets the culture of the session.
        /// </summary>
        public CultureInfo CultureInfo
        {
            get { return this.cultureInfo; }
        }

        /// <summary>
        /// Gets whether the session is online or offline.
        /// </summary>
        public Mode Mode
        {
            get { return this.mode; }
        }

        /// <summary>
        /// Gets the proxy the module uses.
        /// </summary>
        public ProxySettings ProxySettings
        {
            get { return this.proxySettings; }
        }

        /// <summary>
        /// Gets the client application.
        /// </summary>
        public ApplicationInfo ApplicationInfo
        {
            get { return this.applicationInfo; }
        }

        /// <summary>
        /// Returns a textual representation of the login parameters, without the passwords.
        /// </summary>
        /// <returns>String that represents the login parameters.</returns>
        public override string ToString()
        {
            return string.Format(
                "User: {1}, Culture: {2}, Mode: {3}{0}Application: {4}{0}{5}",
                Environment.NewLine,
                this.userName,
                this.cultureInfo,
                this.mode,
                this.applicationInfo,
                this.proxySettings);
        }
    }
}
