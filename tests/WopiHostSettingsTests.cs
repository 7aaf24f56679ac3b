/*
 * Checks that WopiHostSettings reads its values from the wopi section of a configuration and keeps
 * its initializer values for keys that section lacks.
 */
using System.Collections.Generic;

using Microsoft.Extensions.Configuration;
using Xunit;

namespace QuaraNo.Cms.Wopi.Tests
{
    public class WopiHostSettingsTests
    {
        /// <summary>
        /// WopiHostServiceTests also uses this to build settings from in-memory keys, where a colon
        /// separates the section from the key.
        /// </summary>
        public static WopiHostSettings Bind(Dictionary<string, string> values) =>
            new WopiHostSettings(new ConfigurationBuilder().AddInMemoryCollection(values).Build());

        [Fact]
        public void BindsTheWopiSection()
        {
            var settings = Bind(new Dictionary<string, string>
            {
                ["wopi:basepath"] = "http://editor:9000",
                ["wopi:hosting_discovery_path"] = "/discovery.xml",
                ["other:basepath"] = "http://other",
            });

            Assert.Equal("http://editor:9000", settings.BasePath);
            Assert.Equal("/discovery.xml", settings.HostingDiscoveryApi);
        }

        [Fact]
        public void AbsentKeysKeepTheInitializers()
        {
            // Only a key in another section is given, so both properties fall back to their
            // initializers.
            var settings = Bind(new Dictionary<string, string> { ["other:basepath"] = "http://other" });

            Assert.Equal("http://localhost:9980", settings.BasePath);
            Assert.Equal("/hosting/discovery", settings.HostingDiscoveryApi);
        }
    }
}
