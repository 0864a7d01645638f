// Stand-in for the host program's database services: only what the plug-in uses.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class HostApplicationServices
    {
        /// <summary>
        /// The services of the running host; the start sets them.
        /// </summary>
        public static HostApplicationServices Current { get; set; }

        /// <summary>
        /// The host's program name.
        /// </summary>
        public string Program { get; set; }

        /// <summary>
        /// The host's per-user registry key, relative to HKEY_CURRENT_USER.
        /// </summary>
        public string UserRegistryProductRootKey { get; set; }
    }
}
