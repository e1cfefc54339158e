/*
 * Newtonsoft.Json mapping for a token response. It carries access and refresh tokens, a token
 * type, an openid, a taobao_user_nick value, and several lifetime values. Each expires_in value is
 * an int, while each valid value and both time values are longs.
 */
namespace EVTARIX.json
{
    using Newtonsoft.Json;

    public class HighAPIInfo
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Being long, expire_time accepts numbers beyond Int32 range, unlike the int expires_in
        /// values.
        /// </summary>
        [JsonProperty("expire_time")]
        public long ExpireTime { get; set; }

        [JsonProperty("openid")]
        public string Openid { get; set; }

        /// <summary>
        /// The r1, r2, w1 and w2 prefixes each pair an int expires_in with a long valid value,
        /// alongside the separate refresh token pair.
        /// </summary>
        [JsonProperty("r1_expires_in")]
        public int R1ExpiresIn { get; set; }

        [JsonProperty("r1_valid")]
        public long R1Valid { get; set; }

        [JsonProperty("r2_expires_in")]
        public int R2ExpiresIn { get; set; }

        [JsonProperty("r2_valid")]
        public long R2Valid { get; set; }

        [JsonProperty("re_expires_in")]
        public int ReExpiresIn { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty("refresh_token_valid_time")]
        public long RefreshTokenValidTime { get; set; }

        [JsonProperty("taobao_user_nick")]
        public string TaobaoUserNick { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        [JsonProperty("w1_expires_in")]
        public int W1ExpiresIn { get; set; }

        [JsonProperty("w1_valid")]
        public long W1Valid { get; set; }

        [JsonProperty("w2_expires_in")]
        public int W2ExpiresIn { get; set; }

        [JsonProperty("w2_valid")]
        public long W2Valid { get; set; }
    }
}
