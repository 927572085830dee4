#!/usr/bin/env python3
"""Stand-in for the EU VIES VAT number check REST service that DradaTec's VIESSvc calls
(POST .../check-vat-number with a JSON body of countryCode and vatNumber).

Answers from a small table of numbers: a listed number is valid with its name and address, any
other well-formed number is not valid. A country code the table does not serve, or a number that
is not 8 to 12 digits, gets an error answer (JSON with no vatNumber).
Start: python3 vies_server.py [PORT]   (default 47108, on 127.0.0.1; 0 picks a free port)
"""
import json
import sys
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

TRADERS = {
    ("SI", "12345678"): ("RENVILIO D.O.O.", "DUNAJSKA CESTA 1, 1000 LJUBLJANA"),
    ("SI", "87654321"): ("MELNONO D.O.O.", "TRZASKA CESTA 2, 2000 MARIBOR"),
    ("HR", "12345678901"): ("DRADA D.O.O.", "ILICA 3, 10000 ZAGREB"),
}
COUNTRIES = {country for country, _ in TRADERS}


class Vies(BaseHTTPRequestHandler):
    def do_POST(self):
        if not self.path.endswith("/check-vat-number"):
            return self.reply(404, {"error": "NOT_FOUND"})
        ask = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        country, number = ask.get("countryCode") or "", ask.get("vatNumber") or ""
        if country not in COUNTRIES or not (number.isdigit() and 8 <= len(number) <= 12):
            return self.reply(200, {"error": "INVALID_INPUT", "countryCode": country})
        trader = TRADERS.get((country, number))
        self.reply(200, {
            "countryCode": country, "vatNumber": number,
            "requestDate": datetime.now(timezone.utc).strftime("%Y-%m-%dT%H:%M:%S.%fZ"),
            "valid": trader is not None, "requestIdentifier": "",
            "name": trader[0] if trader else "---", "address": trader[1] if trader else "---",
        })

    def reply(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 47108
    with ThreadingHTTPServer(("127.0.0.1", port), Vies) as server:
        print("VIES stand-in listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
        server.serve_forever()
