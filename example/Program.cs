/*
 * What a host application does with the library: binds the wopi settings from appsettings.json and
 * --wopi:key=value overrides, asks the editor server for discovery, and prints the edit address,
 * the form and the file info for the file given. Usage: WopiExample FILE [--wopi:basepath=URL]
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

using QuaraNo.Cms.Wopi;

var file = args.FirstOrDefault(arg => !arg.StartsWith("--"));
if (file == null || !File.Exists(file))
{
    Console.Error.WriteLine("Usage: WopiExample FILE [--wopi:basepath=URL] [--wopi:hosting_discovery_path=PATH]");
    return 2;
}

var configuration = new ConfigurationBuilder()
    .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"))
    .AddCommandLine(args.Where(arg => arg.StartsWith("--")).ToArray())
    .Build();
var service = new WopiHostService(new WopiHostSettings(configuration));

var discovery = service.Discovery();
if (discovery == null)
{
    Console.Error.WriteLine($"No discovery from {service.CombineApiUrl(service.BasePath, service.HostingDiscoveryApi)}");
    return 1;
}

var info = new FileInfo(file);
var ext = info.Extension.TrimStart('.').ToLowerInvariant();
var edit = discovery.NetZones?.SelectMany(zone => zone.Apps ?? new())
    .SelectMany(app => app.Actions ?? new())
    .FirstOrDefault(action => action.Name == "edit" && action.Ext == ext);
if (edit == null)
{
    Console.Error.WriteLine($"The editor lists no edit action for .{ext}");
    return 1;
}

Console.WriteLine(edit.UrlSrc);
Console.WriteLine(JsonConvert.SerializeObject(new WopiFormModel
{
    Action = edit.UrlSrc,
    access_token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)),
}, Formatting.Indented));
Console.WriteLine(JsonConvert.SerializeObject(new WopiFileInfoModel
{
    BaseFileName = info.Name,
    Size = info.Length,
    LastModifiedTime = info.LastWriteTimeUtc,
    OwnerId = Environment.UserName,
    UserId = Environment.UserName,
    UserFriendlyName = Environment.UserName,
}, Formatting.Indented));
return 0;
