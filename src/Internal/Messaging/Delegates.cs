using System;
using Nokia.Omsi.Data;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Receives a progress report of one action, with the handler that the action's Begin call
    /// captured.
    /// </summary>
    /// <param name="actionId">Id of the action that progressed.</param>
    /// <param name="progressReport">The progress report.</param>
    /// <param name="handler">The progress event handler of the action.</param>
    internal delegate void ProgressDelegate(Guid actionId, ProgressReport progressReport, EventHandler<ProgressEventArgs> handler);

    /// <summary>
    /// Receives a user interaction request of one action, with the handler that the action's
    /// Begin call captured.
    /// </summary>
    /// <param name="actionId">Id of the action that waits for the answer.</param>
    /// <param name="userInteraction">The question of the server.</param>
    /// <param name="handler">The user interaction event handler of the action.</param>
    internal delegate void UserInteractionDelegate(Guid actionId, UserInteraction userInteraction, EventHandler<UserInteractionEventArgs> handler);

    /// <summary>
    /// Receives a change of a phone connection.
    /// </summary>
    /// <param name="connection">The connection, as kept by the connection manager.</param>
    internal delegate void PhoneConnectedDelegate(Connection connection);

    /// <summary>
    /// Receives a module upgrade status change.
    /// </summary>
    /// <param name="timeEstimate">Time estimate of the module upgrade.</param>
    internal delegate void ModuleUpgradeStatusChangedDelegate(TimeSpan timeEstimate);
}
