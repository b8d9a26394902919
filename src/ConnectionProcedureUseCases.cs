namespace Nokia.Omsi
{
    /// <summary>
    /// The operation for which a connection procedure is asked. The value is sent to the module
    /// as an integer, so the values below are the ones used on the wire.
    /// </summary>
    public enum ConnectionProcedureUseCases
    {
        /// <summary>
        /// Firmware update of a working phone.
        /// </summary>
        Update = 0,

        /// <summary>
        /// Firmware recovery of a phone that does not start.
        /// </summary>
        Recovery = 1,

        /// <summary>
        /// Backup of the user data.
        /// </summary>
        Backup = 2,

        /// <summary>
        /// Restore of the user data.
        /// </summary>
        Restore = 3,

        /// <summary>
        /// Reading or writing phone settings.
        /// </summary>
        Settings = 4,

        /// <summary>
        /// Phone self test.
        /// </summary>
        PhoneSelfTest = 5,

        /// <summary>
        /// Reading phone information or usage information.
        /// </summary>
        PhoneInfo = 6,

        /// <summary>
        /// Reading or writing generic user data.
        /// </summary>
        GenericUserData = 7
    }
}
