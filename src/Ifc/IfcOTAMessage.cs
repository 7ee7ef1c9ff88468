/*
 * Builds the XML text of a hotel descriptive info request for the configured hotel code, asking
 * for guest room facility data.
 */
using System.Xml.Linq;

namespace Ifc
{
    public static class IfcOTAMessage
    {
        public static string OTA_HotelDescriptiveInfoRQ()
        {
            XNamespace ota = "http://www.opentravel.org/OTA/2003/05";
            // IfcSettings.setConfiguration must run first, because a null hotelCode makes the
            // XAttribute constructor throw.
            return new XElement(ota + "OTA_HotelDescriptiveInfoRQ", new XAttribute("Version", "1.0"),
                new XElement(ota + "HotelDescriptiveInfos",
                    new XElement(ota + "HotelDescriptiveInfo", new XAttribute("HotelCode", IfcSettings.hotelCode),
                        new XElement(ota + "FacilityInfo", new XAttribute("SendGuestRooms", "true"))))).ToString();
        }
    }
}
