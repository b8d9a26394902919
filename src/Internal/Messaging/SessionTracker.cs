using System;
using System.Collections.Generic;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Knows the routers of this application domain, so the callback service can hand each
    /// server callback to the router that sent the request: by the action id it carries, or by
    /// the session id for the session-wide events.
    /// </summary>
    internal static class SessionTracker
    {
        #region Member variables
        /// <summary>
        /// The registered routers.
        /// </summary>
        private static readonly List<RouterBase> Routers = new List<RouterBase>();
        #endregion

        #region Internal methods
        /// <summary>
        /// Registers a router.
        /// </summary>
        /// <param name="router">The router.</param>
        internal static void RegisterModuleRouter(RouterBase router)
        {
            if (router == null)
            {
                throw new ArgumentNullException("router");
            }

            lock (Routers)
            {
                if (!Routers.Contains(router))
                {
                    Routers.Add(router);
                }
            }
        }

        /// <summary>
        /// Removes a router.
        /// </summary>
        /// <param name="router">The router.</param>
        internal static void RemoveModuleRouter(RouterBase router)
        {
            lock (Routers)
            {
                Routers.Remove(router);
            }
        }

        /// <summary>
        /// Finds the router that has an operation pending for the action id.
        /// </summary>
        /// <param name="actionId">Id of the action.</param>
        /// <returns>The router.</returns>
        /// <exception cref="InvalidOperationException">No router knows the action.</exception>
        internal static RouterBase GetModuleRouter(Guid actionId)
        {
            lock (Routers)
            {
                foreach (RouterBase router in Routers)
                {
                    if (router.Operations.Contains(actionId))
                    {
                        return router;
                    }
                }
            }

            throw new InvalidOperationException(string.Format("No router is waiting for action {0}.", actionId));
        }

        /// <summary>
        /// Finds the router of a session.
        /// </summary>
        /// <param name="sessionId">Id of the session.</param>
        /// <returns>The router.</returns>
        /// <exception cref="InvalidOperationException">No router has the session.</exception>
        internal static RouterBase GetModuleRouter(string sessionId)
        {
            lock (Routers)
            {
                foreach (RouterBase router in Routers)
                {
                    if (!string.IsNullOrEmpty(sessionId) && router.SessionId == sessionId)
                    {
                        return router;
                    }
                }
            }

            throw new InvalidOperationException(string.Format("No router has session {0}.", sessionId));
        }
        #endregion
    }
}
