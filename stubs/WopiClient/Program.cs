/*
 * Plain stand-in for the editor server (the WOPI client), a whole office program that cannot be
 * had here: it serves only the discovery document. GET /hosting/discovery lists the view and edit
 * actions for a short table of extensions, each urlsrc on the scheme, host and port the request
 * came in on; any other path answers 404. Usage: WopiClient [prefix], by default
 * http://localhost:9980/.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

const string EditorPage = "/editor/index.html";
var apps = new[] { ("writer", "docx"), ("writer", "odt"), ("calc", "xlsx"), ("calc", "ods"), ("impress", "pptx"), ("impress", "odp") };

var listener = new HttpListener();
listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://localhost:9980/");
listener.Start();
Console.WriteLine($"Serving discovery on {string.Join(", ", listener.Prefixes)}");

while (true)
{
    var context = listener.GetContext();
    var request = context.Request;
    var response = context.Response;

    if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/hosting/discovery")
    {
        var urlsrc = $"{request.Url.Scheme}://{request.Url.Authority}{EditorPage}?";
        var zone = new XElement("net-zone", new XAttribute("name", "external-http"),
            apps.GroupBy(app => app.Item1).Select(app => new XElement("app", new XAttribute("name", app.Key),
                app.SelectMany(ext => new[] { "view", "edit" }.Select(action => new XElement("action",
                    new XAttribute("name", action), new XAttribute("ext", ext.Item2), new XAttribute("urlsrc", urlsrc)))))));
        var body = Encoding.UTF8.GetBytes(new XElement("wopi-discovery", zone).ToString());

        response.ContentType = "text/xml";
        response.OutputStream.Write(body, 0, body.Length);
    }
    else
    {
        response.StatusCode = 404;
    }

    Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery} -> {response.StatusCode}");
    response.Close();
}
