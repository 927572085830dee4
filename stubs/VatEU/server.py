#!/usr/bin/env python3
"""Stand-in for the EU VAT lookup service that 004's VatEUService calls
(GET /ZavezanciEU/{country}/{vat}). It answers from a small table of
taxpayers; a number it doesn't hold is answered as not valid.
Usage: python3 server.py PORT"""
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

TAXPAYERS = {
    ("SI", "12345678"): ("Primer d.o.o.", "Slovenska cesta 1, 1000 Ljubljana"),
    ("AT", "U11223344"): ("Beispiel GmbH", "Ring 2, 1010 Wien"),
}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        parts = self.path.strip("/").split("/")
        if len(parts) != 3 or parts[0] != "ZavezanciEU":
            self.send_response(404)
            self.end_headers()
            return
        country, vat = parts[1].upper(), parts[2]
        found = TAXPAYERS.get((country, vat))
        data = json.dumps({"success": True, "valid": found is not None, "memberStateCode": country,
                           "vatNumber": vat, "name": found[0] if found else "---",
                           "address": found[1] if found else "---"}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("listening", flush=True)
    server.serve_forever()
