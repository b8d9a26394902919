namespace Nokia.Omsi.Data.v22
{
    /// <summary>
    /// ModuleUpgradeStatusChanged.
    /// Reports the current procedure status of internal module upgrade.
    /// </summary>
    /// <remarks>
    /// This data class has to be created manually because of inconsistent complex type
    /// generation by Visual Studio 2005 on using xsd.exe tool.
    /// </remarks>
    public class ModuleUpgradeStatusChanged
    {
    }
}
