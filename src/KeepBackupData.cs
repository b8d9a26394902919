namespace Nokia.Omsi
{
    /// <summary>
    /// Tells the module what to do with the backup data after a restore. The value is sent to
    /// the module as an integer, so the values below are the ones used on the wire.
    /// </summary>
    public enum KeepBackupData
    {
        /// <summary>
        /// The backup data is deleted after the restore.
        /// </summary>
        Delete = 0,

        /// <summary>
        /// The backup data is kept after the restore.
        /// </summary>
        Keep = 1
    }
}
