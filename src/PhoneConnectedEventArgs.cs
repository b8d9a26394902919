using System;
using System.Text;
using Nokia.Omsi.Data;

namespace Nokia.Omsi
{
    /// <summary>
    /// The PhoneConnectedEventArgs class inherits from EventArgs class and represents a change
    /// in the status of a phone connection.
    /// </summary>
    public class PhoneConnectedEventArgs : EventArgs
    {
        /// <summary>
        /// The connection whose status changed.
        /// </summary>
        private Connection connection;

        /// <summary>
        /// Initializes a new instance of the PhoneConnectedEventArgs class.
        /// </summary>
        /// <param name="connection">The connection whose status changed.</param>
        public PhoneConnectedEventArgs(Connection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Gets the connection whose status changed. It is the same object the module returns
        /// from GetAllConnections, so it always shows the latest status.
        /// </summary>
        public Connection Connection
        {
            get { return this.connection; }
        }

        /// <summary>
        /// Returns a textual representation of PhoneConnectedEventArgs.
        /// </summary>
        /// <returns>String that represents a PhoneConnectedEventArgs object.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.ToString()).Append(Environment.NewLine)
              .Append(this.connection);
            return sb.ToString();
        }
    }
}
