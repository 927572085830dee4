#!/usr/bin/env python3
"""Stand-in for the AJPES eTurizem web service (guest book and monthly report), for tests and by hand.

XML over HTTPS POST on 127.0.0.1; the client must present a certificate issued by the given CA.
Request: <request operation="..."><username/><password/><row>one element per model field</row>...</request>.
It checks the credentials (else <fault> with errorId 1), serves the six code lists as <response><row>
elements, and for knjigaGostov / mesecnoPorocilo validates each row against those code lists, then
answers <response><status> (packetId, packetDate, successCount, failedCount, source) and one <error>
(rowId, errorId, errorMessage, errorText) for each fault found in a row.

  python3 ajpes_server.py --port 47130 --cert server.pem --key server.key --ca ca.pem --username u --password p
prints "listening on PORT" once it accepts connections.
"""
import calendar, datetime, http.server, os, sys, uuid
import xml.etree.ElementTree as ET
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "FursServer"))
import tls_server  # the client-certificate HTTPS server shared with the FURS stand-in

SIFRANTI = {
    "sifrantDrzav": ("code code3 name", [("SI", "SVN", "Slovenija"), ("AT", "AUT", "Avstrija"), ("HR", "HRV", "Hrvaška"),
                                         ("IT", "ITA", "Italija"), ("HU", "HUN", "Madžarska"), ("DE", "DEU", "Nemčija")]),
    "sifrantTipDokumenta": ("code description", [("OI", "Osebna izkaznica"), ("PL", "Potni list"), ("VD", "Vozniško dovoljenje")]),
    "sifrantOprostitevTakse": ("idTax description", [(0, "Brez oprostitve"), (1, "Otrok do 7 let"), (2, "Otrok od 7 do 18 let")]),
    "sifrantStatusPorocil": ("statusId description", [(1, "Novo"), (2, "Popravek"), (3, "Storno")]),
    "sifrantCasovneOmejitve": ("limitId description value", [(1, "Najdaljše bivanje v dneh", 90), (2, "Poročilo za največ toliko mesecev nazaj", 12)]),
    "sifrantNapak": ("errorId description", [
        (1, "Napačno uporabniško ime ali geslo"), (2, "Neznana šifra države"), (3, "Neznan tip dokumenta"),
        (4, "Datum prihoda ni pred datumom odhoda"), (5, "Neznan status"), (6, "Neznana oprostitev takse"),
        (7, "Manjka ime, priimek ali številka dokumenta"), (8, "Bivanje je daljše od dovoljenega"),
        (9, "Mesec poročila ni dovoljen"), (10, "Število je negativno ali preveliko"), (11, "Neveljavna zahteva")]),
}
codes = lambda name, i=0: {row[i] for row in SIFRANTI[name][1]}
NAPAKE = dict(SIFRANTI["sifrantNapak"][1])
OMEJITVE = {row[0]: row[2] for row in SIFRANTI["sifrantCasovneOmejitve"][1]}


def guest_errors(r):
    arrival, departure = datetime.datetime.fromisoformat(r["date_of_arrival"]), datetime.datetime.fromisoformat(r["date_of_departure"])
    if not (r["first_name"] and r["last_name"] and r["identification_document"]):
        yield 7, "first_name, last_name and identification_document are required"
    if r["country_code"] not in codes("sifrantDrzav"):
        yield 2, "country_code '%s'" % r["country_code"]
    if r["document_type"] not in codes("sifrantTipDokumenta"):
        yield 3, "document_type '%s'" % r["document_type"]
    if arrival >= departure:
        yield 4, "date_of_arrival %s, date_of_departure %s" % (r["date_of_arrival"], r["date_of_departure"])
    elif (departure - arrival).days > OMEJITVE[1]:
        yield 8, "%d days" % (departure - arrival).days
    if int(r["status"]) not in codes("sifrantStatusPorocil"):
        yield 5, "status %s" % r["status"]
    if int(r["tax_excuse"]) not in codes("sifrantOprostitevTakse"):
        yield 6, "tax_excuse %s" % r["tax_excuse"]


def month_errors(r):
    year, month, today = int(r["year"]), int(r["month"]), datetime.date.today()
    back = today.year * 12 + today.month - (year * 12 + month)
    if not 1 <= month <= 12 or not 0 <= back <= OMEJITVE[2]:
        yield 9, "%s/%s" % (month, year)
    elif not 0 <= int(r["opened_days"]) <= calendar.monthrange(year, month)[1]:
        yield 10, "opened_days %s" % r["opened_days"]
    for field in ("additional_bed_count", "units_sold"):
        if int(r[field]) < 0:
            yield 10, "%s %s" % (field, r[field])
    if int(r["status"]) not in codes("sifrantStatusPorocil"):
        yield 5, "status %s" % r["status"]


def fault(error_id, message):
    root = ET.Element("fault")
    for name, text in (("errorId", error_id), ("errorMessage", message), ("errorText", NAPAKE[error_id])):
        ET.SubElement(root, name).text = str(text)
    return root


def answer(request, server):
    operation = request.get("operation")
    if request.findtext("username") != server.username or request.findtext("password") != server.password:
        return fault(1, "username '%s'" % request.findtext("username"))
    response = ET.Element("response")
    if operation in SIFRANTI:
        fields, rows = SIFRANTI[operation]
        for values in rows:
            row = ET.SubElement(response, "row")
            for name, value in zip(fields.split(), values):
                ET.SubElement(row, name).text = str(value)
        return response
    check = {"knjigaGostov": guest_errors, "mesecnoPorocilo": month_errors}.get(operation)
    if check is None:
        return fault(11, "operation '%s'" % operation)
    rows = [{e.tag: (e.text or "") for e in row} for row in request.findall("row")]
    errors = [(r["rowId"], error) for r in rows for error in check(r)]
    failed = len({row_id for row_id, _ in errors})
    status = ET.SubElement(response, "status")
    for name, value in (("packetId", uuid.uuid4()), ("packetDate", datetime.datetime.now().replace(microsecond=0).isoformat()),
                        ("successCount", len(rows) - failed), ("failedCount", failed), ("source", "eTurizem stand-in " + operation)):
        ET.SubElement(status, name).text = str(value)
    for row_id, (error_id, message) in errors:
        e = ET.SubElement(response, "error")
        for name, text in (("rowId", row_id), ("errorId", error_id), ("errorMessage", message), ("errorText", NAPAKE[error_id])):
            ET.SubElement(e, name).text = str(text)
    return response


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            root = answer(ET.fromstring(body), self.server)
        except Exception as e:
            root = fault(11, type(e).__name__ + ": " + str(e))
        status = 200 if root.tag == "response" else 401 if root.findtext("errorId") == "1" else 400
        data = ET.tostring(root, encoding="utf-8")
        tls_server.reply(self, status, data)


def main():
    def setup(server, a):
        server.username, server.password = a.username, a.password
    tls_server.serve(Handler, ["username", "password"], setup)


if __name__ == "__main__":
    main()
