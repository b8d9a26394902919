namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Carries the status of a phone connection as the module reported it, for updating the
    /// <see cref="Connection"/> object the library keeps for that connection.
    /// </summary>
    internal sealed class ConnectionDTO
    {
        /// <summary>
        /// Connection id.
        /// </summary>
        private readonly string id;

        /// <summary>
        /// True if a phone is attached to the connection.
        /// </summary>
        private readonly bool phoneConnected;

        /// <summary>
        /// Description of the connection.
        /// </summary>
        private readonly string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionDTO"/> class.
        /// </summary>
        /// <param name="id">Connection id.</param>
        /// <param name="phoneConnected">True if a phone is attached to the connection.</param>
        /// <param name="description">Description of the connection.</param>
        internal ConnectionDTO(string id, bool phoneConnected, string description)
        {
            this.id = id;
            this.phoneConnected = phoneConnected;
            this.description = description;
        }

        /// <summary>
        /// Gets the connection id.
        /// </summary>
        internal string Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// Gets whether a phone is attached to the connection.
        /// </summary>
        internal bool PhoneConnected
        {
            get { return this.phoneConnected; }
        }

        /// <summary>
        /// Gets the description of the connection.
        /// </summary>
        internal string Description
        {
            get { return this.description; }
        }
    }
}
