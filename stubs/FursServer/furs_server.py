#!/usr/bin/env python3
"""Stand-in for the FURS fiscal verification server (blagajne.fu.gov.si), for tests and the example.

SOAP over HTTPS on 127.0.0.1 that requires a client certificate issued by the given CA. It answers
EchoRequest with its text; for BusinessPremiseRequest and InvoiceRequest it checks the enveloped
XML signature over Id="data" with xmlsec1 (the signing certificate must come from the same CA) and
a few fields, then answers with a Header (MessageID, DateTime) and, for a good invoice, a new EOR
(UniqueInvoiceID), else an Error (ErrorCode, ErrorMessage).

  python3 furs_server.py --port 0 --cert server.pem --key server.key --ca ca.pem
prints "listening on PORT" once it accepts connections.
"""
import datetime, http.server, os, re, subprocess, sys, tempfile, uuid
import xml.etree.ElementTree as ET
import tls_server  # beside this file

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
FU = "http://www.fu.gov.si/"


def signature_ok(body, name, ca):
    with tempfile.NamedTemporaryFile(suffix=".xml", delete=False) as f:
        f.write(body)
    try:
        run = subprocess.run(["xmlsec1", "--verify", "--trusted-pem", ca, "--id-attr:Id", FU + ":" + name, f.name],
                             capture_output=True, timeout=20)
        return run.returncode == 0
    finally:
        os.unlink(f.name)


def field_error(request):
    """Code and message for the first bad field, or None."""
    text = lambda path: (request.findtext(path, "", {"fu": FU}) or "").strip()
    if not text("fu:Header/fu:MessageID"):
        return "S002", "Header/MessageID is missing"
    if request.tag == "{%s}InvoiceRequest" % FU:
        invoice = request.find("fu:Invoice", {"fu": FU})
        if invoice is None:
            invoice = request.find("fu:SalesBookInvoice", {"fu": FU})
        if invoice is None:
            return "S002", "Invoice or SalesBookInvoice is missing"
        if not re.fullmatch(r"\d{8}", invoice.findtext("fu:TaxNumber", "", {"fu": FU})):
            return "S003", "TaxNumber must have 8 digits"
        if invoice.tag == "{%s}Invoice" % FU and not re.fullmatch(r"[0-9a-f]{32}", invoice.findtext("fu:ProtectedID", "", {"fu": FU})):
            return "S004", "ProtectedID must be 32 lower-case hex digits"
        if invoice.find("fu:OperatorTaxNumber", {"fu": FU}) is not None and not re.fullmatch(r"\d{8}", invoice.findtext("fu:OperatorTaxNumber", "", {"fu": FU})):
            return "S003", "OperatorTaxNumber, when given, must have 8 digits"
    else:
        if not re.fullmatch(r"\d{8}", text("fu:BusinessPremise/fu:TaxNumber")):
            return "S003", "TaxNumber must have 8 digits"
    return None


def answer(request, name, ca, body):
    ET.register_namespace("soapenv", SOAP)
    ET.register_namespace("fu", FU)
    envelope = ET.Element("{%s}Envelope" % SOAP)
    response = ET.SubElement(ET.SubElement(envelope, "{%s}Body" % SOAP), "{%s}%s" % (FU, name.replace("Request", "Response")))
    if name == "EchoRequest":
        response.text = request.text
        return envelope
    response.set("Id", "data")
    header = ET.SubElement(response, "{%s}Header" % FU)
    ET.SubElement(header, "{%s}MessageID" % FU).text = request.findtext("fu:Header/fu:MessageID", "", {"fu": FU}) or str(uuid.uuid4())
    ET.SubElement(header, "{%s}DateTime" % FU).text = datetime.datetime.now().strftime("%Y-%m-%dT%H:%M:%S")
    error = ("S001", "Signature is not valid") if not signature_ok(body, name, ca) else field_error(request)
    if error:
        e = ET.SubElement(response, "{%s}Error" % FU)
        ET.SubElement(e, "{%s}ErrorCode" % FU).text, ET.SubElement(e, "{%s}ErrorMessage" % FU).text = error
    elif name == "InvoiceRequest":
        ET.SubElement(response, "{%s}UniqueInvoiceID" % FU).text = str(uuid.uuid4())
    return envelope


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            request = ET.fromstring(body).find("{%s}Body" % SOAP)[0]
            name = request.tag.split("}")[1]
            if name not in ("EchoRequest", "BusinessPremiseRequest", "InvoiceRequest"):
                raise ValueError("unknown request " + name)
            status, data = 200, ET.tostring(answer(request, name, self.server.ca, body), encoding="utf-8")
        except Exception as e:
            status, data = 500, ("<soapenv:Envelope xmlns:soapenv='%s'><soapenv:Body><soapenv:Fault><faultcode>soapenv:Client</faultcode>"
                                 "<faultstring>%s</faultstring></soapenv:Fault></soapenv:Body></soapenv:Envelope>" % (SOAP, type(e).__name__)).encode()
        tls_server.reply(self, status, data)


def main():
    tls_server.serve(Handler, setup=lambda server, a: setattr(server, "ca", a.ca))


if __name__ == "__main__":
    main()
