/*
 * Binds the editor's address settings from the configuration section named wopi, with the
 * initializers as starting values.
 */
using QuaraNo.Common;
using QuaraNo.Common.Configuration;

using Microsoft.Extensions.Configuration;

namespace QuaraNo.Cms.Wopi
{
    public class WopiHostSettings : SettingsHelperBase
    {
        /// <summary>
        /// Holds scheme, host and port only; the service appends the discovery path to it.
        /// </summary>
        [ConfigurationSetting("basepath")]
        public virtual string BasePath { get; set; } = "http://localhost:9980";

        [ConfigurationSetting("hosting_discovery_path")]
        public virtual string HostingDiscoveryApi { get; set; } = "/hosting/discovery";

        public WopiHostSettings(IConfiguration configuration)
            : base("wopi", configuration)
        {

        }
    }
}
