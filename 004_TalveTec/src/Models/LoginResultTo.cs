/*
 * Login reply: the token becomes the Bearer credential, url replaces the base address, and mode
 * goes back as a cookie on pulls.
 */
using Newtonsoft.Json;

namespace TalveTec.Models
{
    public class LoginResultTo
    {
        [JsonProperty("token")]
        public string AccessToken { get; set; }

        [JsonProperty("url")]
        public string ServerAPIUrl { get; set; }

        [JsonProperty("mode")]
        public string ServerMode { get; set; }
    }
}
