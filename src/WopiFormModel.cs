/*
 * Carries the two values a page posts to the editor: the action address to target and the access
 * token.
 */
using Newtonsoft.Json;

namespace QuaraNo.Cms.Wopi
{
    public class WopiFormModel
    {
        // Action is the relative path or full URL of the WOPI Action URL. Its data type is string. This property is required.
        public virtual string Action { get; set; }

        // access_token is a WOPI access token provided by the WOPI Host.
        [JsonProperty("access_token")]
        public virtual string access_token { get; set; }
    }
}
