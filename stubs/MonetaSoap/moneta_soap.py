#!/usr/bin/env python3
"""Stand-in for the Moneta public SOAP service (PublicSoap, SOAP 1.1 document/literal) on 127.0.0.1.

It keeps transactions in memory for one merchant PIN. GetToken makes a pending transaction, or
refuses an amount of 0 or below (errorCode 3);
POST /pay?transactionId=ID[&vcn=..&mpCode=..&cardType=..&issuerName=..&acquirerName=..&taxNumber=..
&loyaltyProgramId=..] stands for the customer paying it on the phone and marks it paid.
GetTransactionStatus, Sale and ApproveSale report a transaction, CancelTransaction (by id) and
Reverse (by the id as text) cancel it, GetTransactionList lists those made on a day (yyyy-MM-dd),
LogIn and ChangePin check the PIN. A wrong PIN gives a SOAP fault.

Start: python3 stubs/MonetaSoap/moneta_soap.py [--port 8085] [--pin 1234]   (port 0: any free
port; the first line printed is "listening on PORT"). Endpoint: http://127.0.0.1:PORT/public.asmx
"""
import argparse
import datetime
import threading
import uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse
from xml.sax.saxutils import escape

NS = "http://www.mpay.si/mgw/ekanali/public/2007/03/29"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
PENDING, PAID, CANCELLED = 0, 1, 2
DETAILS = ["transactionId", "status", "token", "tokenId", "amount", "refId", "vcn", "mpCode", "cardType",
           "serialNumber", "lastAccess", "issuerName", "acquirerName", "tid", "taxNumber", "loyaltyProgramId",
           "errorCode", "errorDescription"]
PAY_FIELDS = ["vcn", "mpCode", "cardType", "issuerName", "acquirerName", "taxNumber", "loyaltyProgramId"]
UNKNOWN = {"errorCode": 2, "errorDescription": "Unknown transaction"}
REFUSED = {"errorCode": 3, "errorDescription": "Invalid amount"}


class Fault(Exception):
    pass


class Moneta:
    def __init__(self, pin):
        self.pin = pin
        self.transactions = {}
        self.lock = threading.Lock()
        self.tid = 0

    def now(self):
        return datetime.datetime.now().replace(microsecond=0)

    def check(self, f):
        if f.get("pin") != self.pin:
            raise Fault("Wrong PIN")

    def find(self, f):
        return self.transactions.get(f.get("transactionId", "").lower())

    def details(self, t):
        return t if t else UNKNOWN

    def short(self, t):
        if not t:
            return UNKNOWN
        return {k: t[k] for k in ("transactionId", "status", "errorCode")}

    def GetToken(self, f):
        if float(f.get("amount")) <= 0:
            return REFUSED
        tid = str(uuid.uuid4())
        t = {"transactionId": tid, "status": PENDING, "token": str(100000 + len(self.transactions)),
             "tokenId": uuid.uuid4().hex, "amount": f.get("amount"), "refId": f.get("externalReferenceId"),
             "serialNumber": 1, "lastAccess": self.now(), "tid": 0, "errorCode": 0, "created": self.now().date()}
        self.transactions[tid] = t
        return {k: t[k] for k in ("transactionId", "token", "tokenId", "errorCode")}

    def GetTransactionStatus(self, f):
        return self.details(self.find(f))

    def Sale(self, f):
        return self.details(self.find(f))

    def ApproveSale(self, f):
        return self.short(self.find(f))

    def cancel(self, t):
        if t:
            t["status"], t["lastAccess"] = CANCELLED, self.now()
        return self.short(t)

    def CancelTransaction(self, f):
        return self.cancel(self.find(f))

    def Reverse(self, f):
        return self.cancel(self.transactions.get(f.get("referenceId", "").lower()))

    def GetTransactionList(self, f):
        day = datetime.date.fromisoformat(f.get("date"))
        return {"transactions": [t for t in self.transactions.values() if t["created"] == day], "errorCode": 0}

    def LogIn(self, f):
        return {"errorCode": 0}

    def ChangePin(self, f):
        self.pin = f.get("newPin")
        return {"errorCode": 0}

    def pay(self, query):
        t = self.transactions.get(query.get("transactionId", "").lower())
        if not t or t["status"] != PENDING:
            return 404 if not t else 409
        self.tid += 1
        t.update({k: query[k] for k in PAY_FIELDS if k in query})
        t.update(status=PAID, tid=self.tid, lastAccess=self.now())
        return 200


def xml(value):
    if isinstance(value, dict):
        keys = DETAILS if "status" in value and "token" in value else value.keys()
        return "".join(element(k, value[k]) for k in keys if k in value)
    if isinstance(value, list):
        return "".join("<TransactionDetailsWs>%s</TransactionDetailsWs>" % xml(t) for t in value)
    if isinstance(value, datetime.datetime):
        return value.isoformat()
    return escape(str(value))


def element(name, value):
    return "" if value is None else "<%s>%s</%s>" % (name, xml(value), name)


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body, ctype="text/xml; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        request = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        url = urlparse(self.path)
        moneta = self.server.moneta
        if url.path == "/pay":
            query = {k: v[0] for k, v in parse_qs(url.query).items()}
            with moneta.lock:
                code = moneta.pay(query)
            return self.reply(code, str(code), "text/plain")
        call = ET.fromstring(request).find("{%s}Body" % SOAP)[0]
        op = call.tag.split("}")[-1]
        fields = {c.tag.split("}")[-1]: c.text or "" for c in call}
        try:
            with moneta.lock:
                moneta.check(fields)
                result = getattr(moneta, op)(fields)
            body = '<%sResponse xmlns="%s">%s</%sResponse>' % (op, NS, element(op + "Result", result), op)
            code = 200
        except Fault as e:
            body = "<s:Fault><faultcode>s:Client</faultcode><faultstring>%s</faultstring></s:Fault>" % escape(str(e))
            code = 500
        self.reply(code, '<s:Envelope xmlns:s="%s"><s:Body>%s</s:Body></s:Envelope>' % (SOAP, body))

    def log_message(self, format, *args):
        pass


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8085)
    parser.add_argument("--pin", default="1234")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.moneta = Moneta(args.pin)
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
