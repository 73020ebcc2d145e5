/*
 * Holds static server settings; Htmls builds course resource URLs from IP.
 */
namespace ElviDor
{
    public class ServerInfo
    {
        public static string IP = "203.0.113.10:8090";
        public static string WebServicePort = "8090";
        public static string WebServicePage = "webservice.asmx";
    }
}
