#!/usr/bin/env python3
"""Stand-in for the eDavki SOAP portal (EdpSoapService.asmx), for the tests of 004 EDavkiService.

SOAP 1.1 over HTTPS on 127.0.0.1; the TLS handshake requires a client certificate issued by the
given CA. It answers the operations EDavkiService calls: LoginUsingClientCertificate (a new session
handle), GetReceivedDocumentList and GetDepositedDocumentList (documents of the session's tax
number deposited between the dates asked), GetDocumentAttachmentList, DownloadAttachment and
Logout. An unknown session, document or attachment gets a SOAP fault.

The documents are read from DATA/documents.json, a list of objects:
  {"list": "received" or "deposited", "taxNumber": 12345678, "documentNumber": "...",
   "formType": "...", "formVersion": "...", "status": "...", "depositedTimestamp": "2026-01-31T10:00:00",
   "requestDocumentId": "...", "attachments": [{"id": "...", "type": "...", "fileName": "...", "mimeType": "..."}]}
and each attachment's content from DATA/<documentNumber>/<fileName>. The folder data/ beside this
file holds a small sample (tax number 12345678); the tests write their own.

  python3 edavki_server.py --port 0 --cert server.pem --key server.key --ca ca.pem --data DATA
prints "listening on PORT" once it accepts connections.
"""
import base64, datetime, http.server, json, os, re, sys, uuid
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "FursServer"))
import tls_server  # the client-certificate HTTPS server shared with the FURS stand-in

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
NS = "http://beta.edavki.durs.si/WebServices/SoapPortal-1"
INFO = "http://edavki.durs.si/WebServices/SoapPortal/Schemas/DocumentInfo_1.xsd"
ATTACHMENT = "http://edavki.durs.si/WebServices/SoapPortal/Schemas/DocumentAttachmentInfo_1.xsd"


class Fault(Exception):
    pass


def when(text):
    """An xs:dateTime as an aware datetime; one without an offset is local time."""
    text = re.sub(r"(\.\d{6})\d+", r"\1", text.strip().replace("Z", "+00:00"))
    return datetime.datetime.fromisoformat(text).astimezone()


def element(name, children):
    return "<%s>%s</%s>" % (name, "".join(children) if isinstance(children, list) else escape(str(children or "")), name)


class Portal:
    def __init__(self, data):
        self.data = data
        self.sessions = {}

    def documents(self):
        with open(os.path.join(self.data, "documents.json"), encoding="utf-8") as f:
            return json.load(f)

    def tax_number(self, args):
        if args.get("handle") not in self.sessions:
            raise Fault("Unknown session")
        return self.sessions[args["handle"]]

    def document(self, args):
        tax_number = self.tax_number(args)
        for doc in self.documents():
            if doc["documentNumber"] == args.get("documentNumber") and int(doc["taxNumber"]) == tax_number:
                return doc
        raise Fault("Unknown document %s" % args.get("documentNumber"))

    def document_list(self, args, kind):
        tax_number = self.tax_number(args)
        start, end = when(args["depositDateFrom"]), when(args["depositDateTo"])
        kind_all = args.get("documentType", "DisplayAll") == "DisplayAll"
        status_all = args.get("documentStatus", "-1") == "-1"
        rows = [element("DocumentInfo", [element("documentNumber", d["documentNumber"]),
                                         element("form", [element("type", d["formType"]), element("version", d["formVersion"])]),
                                         element("status", d["status"]), element("depositedTimestamp", d["depositedTimestamp"]),
                                         element("requestDocumentId", d.get("requestDocumentId"))])
                for d in self.documents()
                if d["list"] == kind and int(d["taxNumber"]) == tax_number and start <= when(d["depositedTimestamp"]) <= end
                and (kind_all or d["formType"] == args["documentType"]) and (status_all or d["status"] == args["documentStatus"])]
        return '<DocumentList xmlns="%s">%s</DocumentList>' % (INFO, "".join(rows))

    def call(self, name, args):
        """The children of the response element, as (name, text) pairs."""
        if name == "LoginUsingClientCertificate":
            handle = str(uuid.uuid4())
            self.sessions[handle] = int(args["taxNumber"])
            return [(name + "Result", handle)]
        if name == "Logout":
            self.tax_number(args)
            del self.sessions[args["handle"]]
            return []
        if name == "GetReceivedDocumentList":
            return [(name + "Result", self.document_list(args, "received"))]
        if name == "GetDepositedDocumentList":
            return [(name + "Result", self.document_list(args, "deposited"))]
        if name == "GetDocumentAttachmentList":
            rows = [element("DocumentAttachment", [element("Id", a["id"]), element("Type", a["type"]),
                                                   element("FileName", a["fileName"]), element("MimeType", a["mimeType"])])
                    for a in self.document(args).get("attachments", [])]
            return [(name + "Result", '<DocumentAttachmentInfo xmlns="%s">%s</DocumentAttachmentInfo>' % (ATTACHMENT, "".join(rows)))]
        if name == "DownloadAttachment":
            doc = self.document(args)
            for a in doc.get("attachments", []):
                if a["id"] == args.get("attachmentID"):
                    with open(os.path.join(self.data, doc["documentNumber"], a["fileName"]), "rb") as f:
                        content = base64.b64encode(f.read()).decode()
                    return [(name + "Result", a["fileName"]), ("mimeType", a["mimeType"]), ("fileData", content)]
            raise Fault("Unknown attachment %s" % args.get("attachmentID"))
        raise Fault("Unknown operation " + name)


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            request = ET.fromstring(body).find("{%s}Body" % SOAP)[0]
            name = request.tag.split("}")[1]
            args = {child.tag.split("}")[1]: child.text or "" for child in request}
            parts = "".join(element(n, t) for n, t in self.server.portal.call(name, args))
            status, data = 200, '<%sResponse xmlns="%s">%s</%sResponse>' % (name, NS, parts, name)
        except Exception as e:
            status = 500
            data = "<s:Fault><faultcode>s:%s</faultcode><faultstring>%s</faultstring></s:Fault>" % (
                "Client" if isinstance(e, Fault) else "Server", escape(str(e) if isinstance(e, Fault) else type(e).__name__))
        data = ('<s:Envelope xmlns:s="%s"><s:Body>%s</s:Body></s:Envelope>' % (SOAP, data)).encode()
        tls_server.reply(self, status, data)


def main():
    tls_server.serve(Handler, ["data"], lambda server, a: setattr(server, "portal", Portal(a.data)))


if __name__ == "__main__":
    main()
