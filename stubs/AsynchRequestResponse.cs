// Stand-in for NetlinkMaximHttpController.AsynchRequestResponse, the maker's HTTP library, which
// is not to be had. Only the members the program calls, doing real HTTP through WebClient.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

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
        /// Multipart POST of the file, with the values as query string; returns the body. The
        /// file is read with writers let in: the program goes on writing its log while the log
        /// is uploaded.
        /// </summary>
        public byte[] uploadData(string url, NameValueCollection values, string filePath)
        {
            var body = new MemoryStream();
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + Path.GetFileName(filePath) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(head, 0, head.Length);
            using (var file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                file.CopyTo(body);
            }
            byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            body.Write(tail, 0, tail.Length);
            client.QueryString = values;
            client.Headers[HttpRequestHeader.ContentType] = "multipart/form-data; boundary=" + boundary;
            return client.UploadData(url, body.ToArray());
        }
    }
}
