#region using

using System;

#endregion

namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// Options for unloading the NSL server namespaces.
    /// </summary>
    [Flags]
    public enum UnloadOptions
    {
        /// <summary>
        /// No options: the namespaces are unloaded in the default way.
        /// </summary>
        None = 0
    }
}
