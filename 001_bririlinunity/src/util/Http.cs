using System;
using System.IO;
using System.Net.Http;

namespace bririlin.unity.util{
    /// <summary>Blocking HTTP requests.</summary>
    public static class Http{
        private static readonly HttpClient client_ = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>The same address over https.</summary>
        public static string GetHttpsUrl(string url){
            if (url != null && url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)) {
                return "https://" + url.Substring(7);
            }
            return url;
        }

        /// <summary>
        /// Sends data to url (POST, or GET when post is false) and returns the reply body.
        /// Throws when the server cannot be reached or does not answer with a success status.
        /// </summary>
        public static byte[] Connect(string url, byte[] data, bool post){
            using (HttpRequestMessage request = new HttpRequestMessage(post ? HttpMethod.Post : HttpMethod.Get, url)) {
                if (post) {
                    request.Content = new ByteArrayContent(data ?? new byte[0]);
                    request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
                }
                using (HttpResponseMessage response = client_.Send(request)) {
                    response.EnsureSuccessStatusCode();
                    using (Stream body = response.Content.ReadAsStream())
                    using (MemoryStream ms = new MemoryStream()) {
                        body.CopyTo(ms);
                        return ms.ToArray();
                    }
                }
            }
        }
    }
}
