using System;
using Nokia.Omsi.Data;

namespace Nokia.Omsi
{
    /// <summary>
    /// The version-independent surface of an OMSI module.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Gets the session ID of the module; null or empty when no session is open.
        /// </summary>
        string SessionId { get; }

        /// <summary>
        /// Gets or sets whether user interactions are answered automatically and reported as
        /// part of the exception of a failing action, instead of being raised as events.
        /// </summary>
        bool TreatUserInteractionsAsException { get; set; }

        /// <summary>
        /// Logs in to the module and opens a session.
        /// </summary>
        /// <param name="loginParameters">User, client and proxy information for the session.</param>
        void Login(LoginParameters loginParameters);

        /// <summary>
        /// Logs out of the module and ends the session.
        /// </summary>
        void Logout();

        /// <summary>
        /// Checks that the module answers.
        /// </summary>
        /// <returns>True when the module answered, false when the wait timed out.</returns>
        bool Ping();

        /// <summary>
        /// Asks the module to shut down the session.
        /// </summary>
        /// <param name="timeout">How long to wait for the module to confirm.</param>
        void Shutdown(TimeSpan timeout);
    }
}
