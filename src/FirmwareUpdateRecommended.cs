namespace Nokia.Omsi
{
    /// <summary>
    /// How strongly the module recommends a firmware update. The module sends the value as an
    /// integer, so the values below are the ones used on the wire.
    /// </summary>
    public enum FirmwareUpdateRecommended
    {
        /// <summary>
        /// No update is recommended.
        /// </summary>
        NotRecommended = 0,

        /// <summary>
        /// An update is recommended.
        /// </summary>
        Recommended = 1,

        /// <summary>
        /// An update is required.
        /// </summary>
        Mandatory = 2
    }
}
