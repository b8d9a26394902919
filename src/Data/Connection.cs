using System;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// A connection through which the module talks to a phone. The library keeps one object per
    /// connection id and updates it when the module reports a change, so an object held by the
    /// application always shows the latest status.
    /// </summary>
    public sealed class Connection
    {
        /// <summary>
        /// Guards the fields, which the callback thread updates while the application reads them.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Connection id; it never changes.
        /// </summary>
        private readonly string id;

        /// <summary>
        /// True if a phone is attached to the connection.
        /// </summary>
        private bool phoneConnected;

        /// <summary>
        /// Description of the connection.
        /// </summary>
        private string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="Connection"/> class.
        /// </summary>
        /// <param name="dto">The connection as the module reported it.</param>
        internal Connection(ConnectionDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException("dto");
            }

            this.id = dto.Id;
            this.phoneConnected = dto.PhoneConnected;
            this.description = dto.Description;
        }

        /// <summary>
        /// Gets the connection id.
        /// </summary>
        public string Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// Gets whether a phone is attached to the connection.
        /// </summary>
        public bool PhoneConnected
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.phoneConnected;
                }
            }
        }

        /// <summary>
        /// Gets the description of the connection.
        /// </summary>
        public string Description
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.description;
                }
            }
        }

        /// <summary>
        /// Updates the status from a new report of the same connection.
        /// </summary>
        /// <param name="dto">The connection as the module reported it.</param>
        internal void Update(ConnectionDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException("dto");
            }

            lock (this.syncRoot)
            {
                this.phoneConnected = dto.PhoneConnected;
                this.description = dto.Description;
            }
        }

        /// <summary>
        /// Returns a textual representation of the connection.
        /// </summary>
        /// <returns>String that represents the connection.</returns>
        public override string ToString()
        {
            lock (this.syncRoot)
            {
                return string.Format(
                    "Connection Id: {0}, Phone connected: {1}, Description: {2}",
                    this.id,
                    this.phoneConnected,
                    this.description);
            }
        }
    }
}
