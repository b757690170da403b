using System.Net;
using System.Text;

namespace Common
{
    public class HttpRequestHelper
    {
        /// <summary>
        /// Returns the response as text; data, when given, is sent as the request body.
        /// </summary>
        public static string Request(string url, Encoding encoding, string method, string data)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = encoding;
                if (data == null)
                    return client.DownloadString(url);
                return client.UploadString(url, method, data);
            }
        }

        public static byte[] Request(string url)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadData(url);
            }
        }
    }
}
