namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The proxy through which the module reaches its back-end services.
    /// </summary>
    public sealed class ProxySettings
    {
        /// <summary>
        /// Proxy address.
        /// </summary>
        private readonly string address;

        /// <summary>
        /// Proxy port.
        /// </summary>
        private readonly int port;

        /// <summary>
        /// User name for the proxy.
        /// </summary>
        private readonly string userName;

        /// <summary>
        /// Password for the proxy.
        /// </summary>
        private readonly string password;

        /// <summary>
        /// Address of a proxy auto-configuration script.
        /// </summary>
        private readonly string autoConfigScript;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxySettings"/> class for no proxy:
        /// empty strings and port 0.
        /// </summary>
        public ProxySettings()
            : this(string.Empty, 0, string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxySettings"/> class.
        /// </summary>
        /// <param name="address">Proxy address.</param>
        /// <param name="port">Proxy port.</param>
        /// <param name="userName">User name for the proxy.</param>
        /// <param name="password">Password for the proxy.</param>
        /// <param name="autoConfigScript">Address of a proxy auto-configuration script.</param>
        public ProxySettings(string address, int port, string userName, string password, string autoConfigScript)
        {
            this.address = address;
            this.port = port;
            this.userName = userName;
            this.password = password;
            this.autoConfigScript = autoConfigScript;
        }

        /// <summary>
        /// Gets the proxy address.
        /// </summary>
        public string Address
        {
            get { return this.address; }
        }

        /// <summary>
        /// Gets the proxy port.
        /// </summary>
        public int Port
        {
            get { return this.port; }
        }

        /// <summary>
        /// Gets the user name for the proxy.
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
        }

        /// <summary>
        /// Gets the password for the proxy.
        /// </summary>
        public string Password
        {
            get { return this.password; }
        }

        /// <summary>
        /// Gets the address of a proxy auto-configuration script.
        /// </summary>
        public string AutoConfigScript
        {
            get { return this.autoConfigScript; }
        }

        /// <summary>
        /// Returns a textual representation of the proxy settings, without the password.
        /// </summary>
        /// <returns>String that represents the proxy settings.</returns>
        public override string ToString()
        {
            return string.Format(
                "Proxy: {0}:{1}, User: {2}, Auto-config script: {3}",
                this.address,
                this.port,
                this.userName,
                this.autoConfigScript);
        }
    }
}
