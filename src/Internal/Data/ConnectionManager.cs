using System;
using System.Collections.Generic;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Internal.Data
{
    /// <summary>
    /// Keeps the phone connections the server has reported, one <see cref="Connection"/> object
    /// per connection id. A new report updates that object in place, so a Connection an
    /// application holds always shows the latest status.
    /// </summary>
    internal sealed class ConnectionManager
    {
        #region Member variables
        /// <summary>
        /// The connections by id, in the order the server reported them.
        /// </summary>
        private readonly Dictionary<string, Connection> connections = new Dictionary<string, Connection>();

        /// <summary>
        /// The router's tracer.
        /// </summary>
        private readonly ThreadSafeTracer tracer;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs this object.
        /// </summary>
        /// <param name="tracer">The tracer.</param>
        internal ConnectionManager(ThreadSafeTracer tracer)
        {
            this.tracer = tracer;
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Replaces the list with the server's full list: known connections are updated in
        /// place, new ones added, and those the server no longer reports dropped.
        /// </summary>
        /// <param name="connectionList">The server's connections.</param>
        internal void ResetConnections(ConnectionDTO[] connectionList)
        {
            if (connectionList == null)
            {
                throw new ArgumentNullException("connectionList");
            }

            lock (this.connections)
            {
                Dictionary<string, Connection> previous = new Dictionary<string, Connection>(this.connections);
                this.connections.Clear();
                foreach (ConnectionDTO dto in connectionList)
                {
                    Connection connection;
                    if (previous.TryGetValue(dto.Id, out connection))
                    {
                        connection.Update(dto);
                    }
                    else
                    {
                        connection = new Connection(dto);
                    }

                    this.connections[dto.Id] = connection;
                }
            }

            this.tracer.TraceVerbose("Connections reset: {0} connection(s).", connectionList.Length);
        }

        /// <summary>
        /// Updates the status of one connection, adding it when it is new.
        /// </summary>
        /// <param name="dto">The server's report of the connection.</param>
        internal void UpdateStatus(ConnectionDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException("dto");
            }

            lock (this.connections)
            {
                Connection connection;
                if (this.connections.TryGetValue(dto.Id, out connection))
                {
                    connection.Update(dto);
                }
                else
                {
                    this.connections.Add(dto.Id, new Connection(dto));
                }
            }
        }

        /// <summary>
        /// Gets a connection by id.
        /// </summary>
        /// <param name="id">Id of the connection.</param>
        /// <returns>The connection.</returns>
        /// <exception cref="KeyNotFoundException">The connection is unknown.</exception>
        internal Connection GetConnection(string id)
        {
            lock (this.connections)
            {
                return this.connections[id];
            }
        }

        /// <summary>
        /// Gets the known connections.
        /// </summary>
        /// <returns>A new list of the connection objects.</returns>
        internal IList<Connection> GetConnections()
        {
            lock (this.connections)
            {
                return new List<Connection>(this.connections.Values);
            }
        }
        #endregion
    }
}
