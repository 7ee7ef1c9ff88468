# Stand-in for the OTA server, answering from its own table: python3 stubs/ota_server.py PORT
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

OTA = "http://www.opentravel.org/OTA/2003/05"
HOTELS = {  # hotel code: guest rooms (code, name, quantity)
    "HTL1": [("DZ", "Doppelzimmer", 12), ("EZ", "Einzelzimmer", 5)],
    "HTL2": [("SU", "Suite", 2), ("DZ", "Doppelzimmer", 20)],
}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        rq = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        code = rq.find(f".//{{{OTA}}}HotelDescriptiveInfo").get("HotelCode")
        if code in HOTELS:
            rooms = "".join(f'<GuestRoom Code="{c}" RoomTypeName="{n}" Quantity="{q}"/>' for c, n, q in HOTELS[code])
            body = (f'<Success/><HotelDescriptiveContents><HotelDescriptiveContent HotelCode="{code}">'
                    f"<FacilityInfo><GuestRooms>{rooms}</GuestRooms></FacilityInfo>"
                    "</HotelDescriptiveContent></HotelDescriptiveContents>")
        else:
            body = f'<Errors><Error Type="6">Unknown HotelCode {escape(str(code))}</Error></Errors>'
        data = f'<OTA_HotelDescriptiveInfoRS xmlns="{OTA}" Version="1.0">{body}</OTA_HotelDescriptiveInfoRS>'.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
