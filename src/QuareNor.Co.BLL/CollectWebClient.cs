/*
 * WebClient subclass that attaches an optional shared cookie container and a timeout in
 * milliseconds to every HTTP request it creates, so cookies carry across calls made through one
 * instance.
 */
using System;
using System.Data.SqlClient;
using System.Net;
namespace QuareNor.Co.BLL
{
    #region 控制Cookie及过期时间的处理
    public class CollectWebClient : WebClient
    {
        public string DataString;
        public string SendString;
        public string Discription;
        //设置Timeout属性，默认10000ms
        public int Timeout = 10000;


        /// <summary>
        /// While null, no container is attached, so each HTTP request keeps its own default cookie
        /// handling.
        /// </summary>
        private CookieContainer cookieContainer;
        public CookieContainer Cookies
        {
            get { return cookieContainer; }
            set { cookieContainer = value; }
        }
        #region 设置链接过期时间
        /// <summary>
        /// WebClient calls this for each request. Requests that are not HttpWebRequest are returned
        /// unchanged, and a Timeout of zero or less keeps the request's own default.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request is HttpWebRequest)
            {
                HttpWebRequest httpRequest = request as HttpWebRequest;
                if (cookieContainer != null)
                {
                    httpRequest.CookieContainer = cookieContainer;
                }
                if (Timeout > 0)
                    httpRequest.Timeout = Timeout;
            }
            return request;

        }
        #endregion
        
    }
    #endregion
}
