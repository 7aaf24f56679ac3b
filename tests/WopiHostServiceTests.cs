/*
 * Runs WopiHostService against a one-shot HttpListener on a loopback port. DiscoveryServed answers
 * a single request with a chosen status and body. The tests check that the served XML becomes a
 * WopiDiscovery tree, that a 404 or an unreachable port yields null, and that CombineApiUrl joins
 * a base and a path with exactly one slash.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

using Xunit;

namespace QuaraNo.Cms.Wopi.Tests
{
    public class WopiHostServiceTests
    {
        const string Document =
            "<wopi-discovery><net-zone name=\"external-http\"><app name=\"writer\">" +
            "<action name=\"edit\" ext=\"odt\" urlsrc=\"http://editor/edit?\"/>" +
            "</app></net-zone></wopi-discovery>";

        /// <summary>
        /// Binding a TcpListener to port 0 lets the system pick an unused port. Stopping the probe
        /// frees that port for the HttpListener, or, in the failure test, leaves nothing listening
        /// on it.
        /// </summary>
        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Only basepath is set, so the discovery path keeps its default, which DiscoveryServed
        /// asserts is /hosting/discovery.
        /// </summary>
        static WopiHostService Service(int port) => new WopiHostService(WopiHostSettingsTests.Bind(
            new Dictionary<string, string> { ["wopi:basepath"] = $"http://127.0.0.1:{port}" }));

        // Serves one request on a free loopback port with the given status and body, then asks for discovery.
        static WopiDiscovery DiscoveryServed(int status, string body)
        {
            var port = FreePort();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            string path = null;
            // The listener is started before Discovery is called, so the request finds it; this
            // task serves exactly one request.
            var served = Task.Run(() =>
            {
                var context = listener.GetContext();
                path = context.Request.Url.AbsolutePath;
                context.Response.StatusCode = status;
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });

            var discovery = Service(port).Discovery();
            // Waiting for the task makes sure path has been written before it is asserted.
            served.Wait();
            Assert.Equal("/hosting/discovery", path);
            return discovery;
        }

        [Fact]
        public void DiscoveryParsesTheServedDocument()
        {
            var zone = Assert.Single(DiscoveryServed(200, Document).NetZones);
            var app = Assert.Single(zone.Apps);
            var action = Assert.Single(app.Actions);

            Assert.Equal(("external-http", "writer"), (zone.Name, app.Name));
            Assert.Equal(("edit", "odt", "http://editor/edit?"), (action.Name, action.Ext, action.UrlSrc));
        }

        [Fact]
        public void DiscoveryIsNullOnFailure()
        {
            Assert.Null(DiscoveryServed(404, Document));
            // The port from FreePort has nothing listening once the probe stops, so the request
            // cannot connect.
            Assert.Null(Service(FreePort()).Discovery());
        }

        [Theory]
        [InlineData("http://host", "hosting/discovery")]
        [InlineData("http://host/", "hosting/discovery")]
        [InlineData("http://host", "/hosting/discovery")]
        [InlineData("http://host/", "/hosting/discovery")]
        public void CombineApiUrlJoinsWithOneSlash(string apiUrl, string api)
        {
            Assert.Equal("http://host/hosting/discovery", Service(1).CombineApiUrl(apiUrl, api));
        }
    }
}
