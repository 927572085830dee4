#!/usr/bin/env python3
"""Stand-in for the online e-SLOG 1.6 -> 2.0 converter service that
004's EslogConverterService posts to (POST /api/Data/ESlogConvert, multipart).
It checks the form fields it is sent and answers a small e-SLOG 2.0 document
built from the uploaded 1.6 one (number, date and its type, the amount of
type 9, amount due); a plain stand-in, no full conversion. Usage: python3 server.py PORT"""
import email, email.policy, sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer

FIELDS = ("formFile", "addComments", "mehString", "version")


def form_fields(content_type, body):
    msg = email.message_from_bytes(b"Content-Type: " + content_type.encode() + b"\r\n\r\n" + body,
                                   policy=email.policy.HTTP)
    return {p.get_param("name", header="content-disposition"): p.get_payload(decode=True)
            for p in msg.iter_parts()}


def convert(source):
    root = ET.fromstring(source)
    if root.tag != "IzdaniRacunEnostavni":
        raise ValueError("not an e-SLOG 1.6 invoice: " + root.tag)
    text = lambda path: (root.findtext(path) or "").strip()
    number, date = text("Racun/GlavaRacuna/StevilkaRacuna"), text("Racun/DatumiRacuna/DatumRacuna")
    kind = text("Racun/DatumiRacuna/VrstaDatuma")
    total = text("Racun/PovzetekZneskovRacuna/ZneskiRacuna[VrstaZneska='9']/ZnesekRacuna")
    return ('<?xml version="1.0" encoding="utf-8"?><Invoice xmlns="urn:eslog:2.00"><M_INVOIC Id="data">'
            '<S_BGM><C_C106><D_1004>%s</D_1004></C_C106></S_BGM>'
            '<S_DTM><C_C507><D_2005>%s</D_2005><D_2380>%s</D_2380></C_C507></S_DTM>'
            '<G_SG50><S_MOA><C_C516><D_5025>9</D_5025><D_5004>%s</D_5004></C_C516></S_MOA></G_SG50>'
            '</M_INVOIC></Invoice>' % (number, kind, date, total)).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            if self.path != "/api/Data/ESlogConvert":
                return self.answer(404, b"unknown route")
            fields = form_fields(self.headers.get("Content-Type", ""), body)
            missing = [f for f in FIELDS if not fields.get(f)]
            if missing:
                return self.answer(400, ("missing fields: " + ", ".join(missing)).encode())
            self.answer(200, convert(fields["formFile"]))
        except Exception as e:  # a bad upload is the caller's fault
            self.answer(400, str(e).encode())

    def answer(self, status, data):
        self.send_response(status)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("listening", flush=True)
    server.serve_forever()
