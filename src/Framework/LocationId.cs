namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// Identifies where the NSL server that the framework loads is found.
    /// </summary>
    public enum LocationId
    {
        /// <summary>
        /// The NSL server installed on this machine. Its address is read from the application's
        /// configuration (appSettings key "NslServerLocation") and defaults to this machine.
        /// </summary>
        Windows = 0
    }
}
