using System.IO;
using System.Net;
using System.Text;

namespace Common.Helper
{
    public static class HttpHelper
    {
        /// <summary>
        /// POSTs data (UTF-8) to url and returns the reply body, also when the server answers with an
        /// error status.
        /// </summary>
        public static string HttpPostToJsWeb(string strUrl, string strData, string strContentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
            request.Method = "POST";
            request.ContentType = strContentType;
            byte[] body = Encoding.UTF8.GetBytes(strData ?? string.Empty);
            // ContentLength must be set before GetRequestStream is called. Null data is sent as an
            // empty body.
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // An error status raises a WebException that carries the reply, and that reply's
                // body is returned as on success. A failure with no reply, such as a refused
                // connection, still throws.
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
