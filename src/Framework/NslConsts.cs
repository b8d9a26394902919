namespace Nokia.Omsi.Internal.Utils
{
    /// <summary>
    /// Names of the NSL server namespaces that the framework loads. The loader sends them to the
    /// NSL server, which answers with the endpoint (and listening port) of each.
    /// </summary>
    internal static class NslConsts
    {
        /// <summary>
        /// Namespace of the Omsi module, version 2.2.
        /// </summary>
        internal const string NSL_NAMESPACE_OMSI_MODULE_22 = "omsi.module.2.2";

        /// <summary>
        /// Namespace of the Omsi extension, version 1.0.
        /// </summary>
        internal const string NSL_NAMESPACE_OMSI_EX_1 = "omsi.extended.1.0";

        /// <summary>
        /// Namespace of the data package management, version 1.0.
        /// </summary>
        internal const string NSL_NAMESPACE_DATAPACKAGE_MAN_1 = "omsi.datapackagemanagement.1.0";

        /// <summary>
        /// Namespace of the download manager, version 1.0.
        /// </summary>
        internal const string NSL_NAMESPACE_DOWNLOAD_MANAGER_1 = "omsi.downloadmanager.1.0";
    }
}
