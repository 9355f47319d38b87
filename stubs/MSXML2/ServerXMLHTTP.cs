// Stands in for the MSXML2 ServerXMLHTTP60 COM class (and its base interface IServerXMLHTTPRequest): the request is made with HttpWebRequest.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace MSXML2
{
    public interface IServerXMLHTTPRequest
    {
        void open(string bstrMethod, string bstrUrl, object varAsync, object bstrUser, object bstrPassword);
        void setRequestHeader(string bstrHeader, string bstrValue);
        void send(object varBody);
        int status { get; }
        string responseText { get; }
        void setTimeouts(int resolveTimeout, int connectTimeout, int sendTimeout, int receiveTimeout);
    }

    /// <summary>
    /// A synchronous request: send waits for the reply. A reply with an error status is kept like
    /// any other; a failure with no reply (no connection, timeout) throws WebException.
    /// </summary>
    public class ServerXMLHTTP60 : IServerXMLHTTPRequest2
    {
        private HttpWebRequest request;

        public int status { get; private set; }
        public string responseText { get; private set; }

        public void open(string bstrMethod, string bstrUrl, object varAsync, object bstrUser, object bstrPassword)
        {
            request = (HttpWebRequest)WebRequest.Create(bstrUrl);
            request.Method = bstrMethod;
        }

        /// <summary>Milliseconds; 0 waits without limit.</summary>
        public void setTimeouts(int resolveTimeout, int connectTimeout, int sendTimeout, int receiveTimeout)
        {
            request.Timeout = resolveTimeout == 0 || connectTimeout == 0 || sendTimeout == 0 || receiveTimeout == 0
                ? System.Threading.Timeout.Infinite : resolveTimeout + connectTimeout + sendTimeout + receiveTimeout;
            request.ReadWriteTimeout = receiveTimeout == 0 ? System.Threading.Timeout.Infinite : receiveTimeout;
        }

        public void setRequestHeader(string bstrHeader, string bstrValue)
        {
            if (string.Equals(bstrHeader, "Content-Type", StringComparison.OrdinalIgnoreCase)) request.ContentType = bstrValue;
            else request.Headers[bstrHeader] = bstrValue;
        }

        /// <summary>A string body goes out as UTF-8; the reply is read in its charset, UTF-8 when none is given.</summary>
        public void send(object varBody)
        {
            var body = varBody as string;
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            {
                string type = response.ContentType ?? "";
                int charset = type.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                Encoding encoding = charset < 0 ? Encoding.UTF8 : Encoding.GetEncoding(type.Substring(charset + 8).Split(';')[0].Trim(' ', '"'));
                using (var reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    status = (int)response.StatusCode;
                    responseText = reader.ReadToEnd();
                }
            }
        }
    }
}
