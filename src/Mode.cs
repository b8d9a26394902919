namespace Nokia.Omsi
{
    /// <summary>
    /// Session mode requested at login.
    /// </summary>
    public enum Mode
    {
        /// <summary>
        /// The module may contact its back-end services.
        /// </summary>
        Online,

        /// <summary>
        /// The module works without its back-end services.
        /// </summary>
        Offline
    }
}
