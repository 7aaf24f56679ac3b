/*
 * Holds the discovery reply of the editor server as a plain data object with no behaviour of its
 * own: the network zones it serves, the apps in each zone and the actions each app offers for a
 * file extension. The XML names are those of the reply; every member is virtual.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaraNo.Cms.Wopi
{
    [XmlRoot("wopi-discovery")]
    public class WopiDiscovery
    {
        // NetZones are the network zones that the editor server serves.
        [XmlElement("net-zone")]
        public virtual List<NetZoneModel> NetZones { get; set; }

        // NetZoneModel is a model for one net-zone element
        public class NetZoneModel
        {
            // Name is the zone's name, such as external-http. Its data type is string.
            [XmlAttribute("name")]
            public virtual string Name { get; set; }

            // Apps are the applications offered in this zone.
            [XmlElement("app")]
            public virtual List<AppModel> Apps { get; set; }
        }

        // AppModel is a model for one app element
        public class AppModel
        {
            // Name is the application's name or MIME type. Its data type is string.
            [XmlAttribute("name")]
            public virtual string Name { get; set; }

            // Actions are the actions the application offers.
            [XmlElement("action")]
            public virtual List<ActionModel> Actions { get; set; }
        }

        // ActionModel is a model for one action element
        public class ActionModel
        {
            // Name is the action's name, such as view or edit. Its data type is string.
            [XmlAttribute("name")]
            public virtual string Name { get; set; }

            // Ext is the file extension the action applies to, without the dot. Its data type is string.
            [XmlAttribute("ext")]
            public virtual string Ext { get; set; }

            // UrlSrc is the URL of the editor page that performs the action. Its data type is string.
            [XmlAttribute("urlsrc")]
            public virtual string UrlSrc { get; set; }
        }
    }
}
