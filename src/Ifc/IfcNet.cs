/*
 * Checks that a host name resolves, and posts XML requests over HTTP, logging each request and
 * response to a given log file.
 */
using System.Net;
using System.Text;

namespace Ifc
{
    public static class IfcNet
    {
        public static bool DnsTestOK(string name)
        {
            try
            {
                return Dns.GetHostAddresses(name).Length > 0;
            }
            catch
            {
                // Any lookup failure, such as an unknown host, gives false instead of an
                // exception.
                return false;
            }
        }

        public static string SendRQandGetRS(string rq, string url, string logFile)
        {
            IfcLog.WriteLog(logFile, "RQ " + url + ": " + rq);
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // UploadString posts the body and throws on HTTP errors, so the response is logged
                // only on success.
                string rs = client.UploadString(url, rq);
                IfcLog.WriteLog(logFile, "RS: " + rs);
                return rs;
            }
        }
    }
}
