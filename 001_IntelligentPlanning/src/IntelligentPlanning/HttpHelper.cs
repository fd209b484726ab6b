/*
 * Sends HTTP requests through HttpWebRequest and returns the response body decoded as UTF-8. Post
 * URL-encodes each entry in UTF-8, joins the pairs with & and sends them through the private
 * Request method. GetResponse exposes the method and referer, and on a WebException it returns
 * false and leaves result unchanged. Post catches nothing, so network errors reach its caller.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace IntelligentPlanning
{
    /// <summary>
    /// HTTP 请求帮助类
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// 以表单方式(application/x-www-form-urlencoded, UTF-8)提交数据，返回服务器应答正文
        /// </summary>
        /// <param name="url">提交地址</param>
        /// <param name="parameters">表单字段</param>
        /// <returns>应答正文</returns>
        public static string Post(string url, Dictionary<string, string> parameters)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> item in parameters)
            {
                // The & goes only between pairs. An empty dictionary sends an empty POST body.
                if (sb.Length > 0) sb.Append("&");
                sb.Append(HttpUtility.UrlEncode(item.Key, Encoding.UTF8));
                sb.Append("=");
                sb.Append(HttpUtility.UrlEncode(item.Value, Encoding.UTF8));
            }
            return Request(url, "POST", sb.ToString(), null);
        }

        /// <summary>
        /// 发送请求并把应答正文写入 result
        /// </summary>
        /// <param name="result">应答正文</param>
        /// <param name="url">请求地址</param>
        /// <param name="method">GET 或 POST</param>
        /// <param name="postData">POST 时提交的表单数据</param>
        /// <param name="referer">来源页</param>
        /// <returns>请求成功返回 true，网络错误返回 false</returns>
        public static bool GetResponse(ref string result, string url, string method, string postData, string referer)
        {
            try
            {
                result = Request(url, method, postData, referer);
                return true;
            }
            catch (WebException)
            {
                // Only WebException is caught, and other exception types propagate. HttpWebRequest
                // also raises WebException for error status codes, so those return false too.
                return false;
            }
        }

        private static string Request(string url, string method, string postData, string referer)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            if (!string.IsNullOrEmpty(referer)) request.Referer = referer;
            // The method is compared case-insensitively, and only POST writes a body.
            if (method.ToUpper() == "POST")
            {
                byte[] data = Encoding.UTF8.GetBytes(postData);
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength has to be set before the request stream is opened.
                request.ContentLength = data.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                }
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
