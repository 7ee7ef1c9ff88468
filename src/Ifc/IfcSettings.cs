/*
 * Holds global configuration defaults and replaces them with values from an XML settings file,
 * read from child elements of its root.
 */
using System.Xml;

namespace Ifc
{
    public static class IfcSettings
    {
        public static string settingsFile = "IfcSettings.xml";
        public static string logFile = "IfcRooms.log";
        public static string dnsTestName = "extranet.hotel-spider.com";
        public static string ifcPath, hotelCode, otaURL;

        public static void setConfiguration(string file)
        {
            XmlDocument doc = new XmlDocument();
            // Load throws if the file is missing or malformed, and the earlier values are then
            // left unchanged.
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            ifcPath = root["ifcPath"]?.InnerText;
            // Only logFile keeps its default when its element is absent; the other three settings
            // become null.
            logFile = root["logFile"]?.InnerText ?? logFile;
            hotelCode = root["hotelCode"]?.InnerText;
            otaURL = root["otaURL"]?.InnerText;
        }
    }
}
