namespace Nokia.Omsi
{
    /// <summary>
    /// The set of answers a user interaction dialog offers. The module sends the set as an
    /// integer, so the values below are the ones used on the wire.
    /// </summary>
    public enum ChoiceSet
    {
        /// <summary>
        /// Abort only.
        /// </summary>
        ABORT = 0,

        /// <summary>
        /// OK only.
        /// </summary>
        OK = 1,

        /// <summary>
        /// Yes and No.
        /// </summary>
        YES_NO = 2,

        /// <summary>
        /// Retry and Abort.
        /// </summary>
        RETRY_ABORT = 3,

        /// <summary>
        /// OK and Cancel.
        /// </summary>
        OK_CANCEL = 4,

        /// <summary>
        /// Abort, Retry and Ignore.
        /// </summary>
        ABORT_RETRY_IGNORE = 5,

        /// <summary>
        /// Cancel, Try again and Continue.
        /// </summary>
        CANCEL_TRY_CONTINUE = 6,

        /// <summary>
        /// Yes, No and Cancel.
        /// </summary>
        YES_NO_CANCEL = 7,

        /// <summary>
        /// Retry and Cancel.
        /// </summary>
        RETRY_CANCEL = 8
    }
}
