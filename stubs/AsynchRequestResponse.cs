// Stand-in for NetlinkMaximHttpController.AsynchRequestResponse, the maker's HTTP library, which
// is not to be had. Only the members the program calls, doing real HTTP through WebClient.
using System.Collections.Specialized;
using System.Net;

namespace NetlinkMaximHttpController
{
    public class AsynchRequestResponse
    {
        private readonly WebClient client = new WebClient();

        /// <summary>
        /// The two buffer sizes are taken and not used: WebClient sizes its own buffers.
        /// </summary>
        public AsynchRequestResponse(string proxyAddress, string proxyPort, string proxyUser, string proxyPassword, int uploadBufferSize, int downloadBufferSize)
        {
            if (!string.IsNullOrEmpty(proxyAddress))
            {
                client.Proxy = new WebProxy(string.IsNullOrEmpty(proxyPort) ? proxyAddress : proxyAddress + ":" + proxyPort);
                client.Proxy.Credentials = new NetworkCredential(proxyUser, proxyPassword);
            }
        }

        /// <summary>
        /// GET with the values as query string; returns the body.
        /// </summary>
        public byte[] downloadData(string url, NameValueCollection values)
        {
            client.QueryString = values;
            return client.DownloadData(url);
        }

        /// <summary>
        /// Multipart POST of the file, with the values as query string; returns the body.
        /// </summary>
        public byte[] uploadData(string url, NameValueCollection values, string filePath)
        {
            client.QueryString = values;
            return client.UploadFile(url, filePath);
        }
    }
}
