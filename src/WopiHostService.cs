/*
 * Builds the discovery address from the settings and fetches it over HTTP, blocking the caller
 * until the reply arrives. It then turns the XML body into a WopiDiscovery. A failed, cancelled or
 * non-success request yields null.
 */
using System;
using System.Net.Http;

using QuaraNo.Common.Xml;

namespace QuaraNo.Cms.Wopi
{
    public class WopiHostService
    {
        public readonly WopiHostSettings Settings;

        /// <summary>
        /// One client per service instance, reused by every Discovery call.
        /// </summary>
        public readonly HttpClient Client = new HttpClient();

        public WopiHostService(WopiHostSettings settings)
        {
            Settings = settings;
        }

        public virtual string BasePath => Settings?.BasePath;

        public virtual string HostingDiscoveryApi => Settings?.HostingDiscoveryApi;

        public virtual string CombineApiUrl(string apiUrl, string api)
        {
            var url = apiUrl.EndsWith("/") ? apiUrl : apiUrl + "/";
            var resource = api.StartsWith("/") ? api.Substring(1) : api;

            return url + resource;
        }

        public virtual WopiDiscovery Discovery()
        {
            var url = CombineApiUrl(BasePath, HostingDiscoveryApi);
            WopiDiscovery discovery = null;

            // Wait blocks the calling thread until the continuation finishes, so discovery is set
            // before it is returned.
            Client.GetAsync(url).ContinueWith(t =>
            {
                if (t.IsFaulted || t.IsCanceled)
                {
                    discovery = null;
                    return;
                }

                var response = t.Result;
                // A non-success status leaves discovery null.
                if (response != null && response.IsSuccessStatusCode)
                {
                    var data = response.Content.ReadAsStringAsync().Result;
                    var xml = new XmlHelper();

                    discovery = xml.Deserialize<WopiDiscovery>(data);
                }
            }).Wait();

            return discovery;
        }
    }
}
