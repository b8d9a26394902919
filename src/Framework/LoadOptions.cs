#region using

using System;

#endregion

namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// Options for loading the NSL server namespaces.
    /// </summary>
    [Flags]
    public enum LoadOptions
    {
        /// <summary>
        /// No options: the namespaces are loaded in the default way.
        /// </summary>
        None = 0
    }
}
