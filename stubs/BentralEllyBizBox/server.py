#!/usr/bin/env python3
"""Stand-in for the outside web services that 004 si.renvilio.net.utils calls:
the Bentral channel manager API (/v1/), the Elly POS payment gateway
(/payment-gateway/) and the BizBox (ZZI) e-invoice service
(/eStoritveRest/EStoritveRest/). Not the real services: one small HTTP server on
127.0.0.1 that keeps what seed.json and the calls give it, and answers each call
from that state. BizBox transforms only wrap the document they are sent, in the
code page its XML declaration names (UTF-8 without one); they do no real
eSLOG/UBL conversion.

    python3 server.py [--port 8404] [--seed seed.json]

--port 0 takes a free port; the first line on stdout names the address.
"""
import argparse, base64, json, os, re, secrets, threading, uuid
from datetime import date, datetime, timedelta, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

BIZBOX = '/eStoritveRest/EStoritveRest'
FORMATS = ('ESLOG.2_0', 'ESLOG.E', 'UBL.2_1')
PAYMENT = {'ecrTransactionId', 'referenceNo', 'terminalId', 'currency', 'amount', 'gratuity', 'paymentProvider',
           'slipFormat', 'mustAcceptBy', 'operator', 'items', 'callback'}
SLIP = {'en': ('PAYMENT', 'Amount'), 'sl': ('PLACILO', 'Znesek')}
LOCK = threading.Lock()


def now():
    return datetime.now(timezone.utc)


def camel(field):
    head, *rest = field.split('_')
    return head + ''.join(w.title() for w in rest)


def pick(record, fields):
    """Keeps the fields a ?fields= list asks for, named as the client's models name them."""
    if not fields:
        return record
    keys = {camel(f) for f in fields[0].split(',')}
    if keys & {'lat', 'lon'}:
        keys.add('coordinates')
    return {k: v for k, v in record.items() if k in keys}


class State:
    def __init__(self, seed):
        b, e, z = seed['bentral'], seed['elly'], seed['bizbox']
        self.api_key, self.avail = b['apiKey'], b['availability']
        self.properties = {p['id']: p for p in b['properties']}
        self.reservations, self.next_id = {}, 1001
        for r in b['reservations']:
            self.insert(r)
        self.ecrs, self.terminals = e['ecrs'], e['terminals']
        self.tokens, self.payments = {}, {}
        self.users = z['users']
        self.guids = {self.guid(u) for u in self.users}

    # Bentral
    def unit(self, pid, uid):
        return next((u for u in self.properties[pid]['units'] if u['id'] == uid), None)

    def booked(self, pid, uid, day, skip=None):
        return any(r['propertyId'] == pid and rid != skip and r.get('status') != 'canceled'
                   and any(u['id'] == uid and u['from'] <= day < u['to'] for u in r['units'])
                   for rid, r in self.reservations.items())

    def check(self, r, rid=None):
        """Returns an error message, or None when the reservation can be kept."""
        if r.get('propertyId') not in self.properties:
            return 'Unknown property ' + str(r.get('propertyId'))
        try:
            if date.fromisoformat(r['arrival']) >= date.fromisoformat(r['departure']):
                return 'Departure must follow arrival'
        except (KeyError, TypeError, ValueError):
            return 'Arrival and departure must be dates (yyyy-mm-dd)'
        if not r.get('units'):
            return 'A reservation needs at least one unit'
        for u in r['units']:
            u['from'], u['to'] = u.get('from') or r['arrival'], u.get('to') or r['departure']
            if not self.unit(r['propertyId'], u.get('id')):
                return 'Unknown unit ' + str(u.get('id'))
            day = date.fromisoformat(u['from'])
            while day < date.fromisoformat(u['to']):
                if self.booked(r['propertyId'], u['id'], day.isoformat(), rid):
                    return 'Unit %s is not available on %s' % (u['id'], day)
                day += timedelta(days=1)
        return None

    def insert(self, r):
        error = self.check(r)
        if error:
            return 422, {'message': error}
        rid, self.next_id = str(self.next_id), self.next_id + 1
        r['status'] = r.get('status') or 'confirmed'
        self.reservations[rid] = dict(r, id=rid, created=now().isoformat(), updated=now().isoformat())
        return 200, [rid]

    def update(self, rid, changes):
        old = self.reservations.get(rid)
        if not old:
            return 404, {'message': 'Reservation %s not found' % rid}
        r = dict(old, **{k: v for k, v in changes.items() if v not in (None, [])})
        error = self.check(r, rid)
        if error:
            return 422, {'message': error}
        self.reservations[rid] = dict(r, updated=now().isoformat())
        return 200, [rid]

    def detail(self, r):
        p = self.properties[r['propertyId']]
        units = []
        for u in r['units']:
            known = self.unit(p['id'], u['id'])
            units.append(dict({k: known[k] for k in ('type', 'label', 'capacityBasic', 'capacityAdditional',
                                                       'classOfficial', 'classType', 'view')},
                              name=known['unofficialName'], **u))
        out = {k: v for k, v in r.items() if k != 'propertyId'}
        return dict(out, source={'id': 'api', 'name': 'API'}, property={'id': p['id'], 'name': p['name']}, units=units)

    def unit_detail(self, pid, u):
        start = date.fromisoformat(self.avail['from'])
        days = [(start + timedelta(days=i)).isoformat() for i in range(self.avail['days'])]
        return dict(u, availability=[{'date': d, 'status': 'booked' if self.booked(pid, u['id'], d) else 'available',
                                      'rates': u.get('rates', [])} for d in days])

    def bentral(self, method, path, q, body):
        m = re.fullmatch(r'properties(?:/([^/]+)(/units(?:/([^/]+))?)?)?', path)
        p = m and self.properties.get(m[1])
        if m and method == 'GET' and not m[1]:
            return 200, [{'id': p['id'], 'name': p['name']} for p in self.properties.values()]
        if m and method == 'GET' and not p:
            return 404, {'message': 'Property %s not found' % m[1]}
        if m and method == 'GET' and not m[2]:
            return 200, pick({k: v for k, v in p.items() if k != 'units'}, q.get('fields'))
        if m and method == 'GET' and not m[3]:
            return 200, [pick(dict(u, names=[n['title'] for n in u.get('names', [])]), q.get('fields'))
                         for u in p['units']]
        if m and method == 'GET':
            u = self.unit(p['id'], m[3])
            if not u:
                return 404, {'message': 'Unit %s not found' % m[3]}
            return 200, pick(self.unit_detail(p['id'], u), q.get('fields'))
        m = re.fullmatch(r'reservations(?:/([^/]+))?', path)
        if m and not m[1] and method == 'POST':
            return self.insert(body)
        if m and not m[1] and method == 'GET':
            found = [r for _, r in sorted(self.reservations.items())
                     if (not q.get('status') or r['status'] == q['status'][0])
                     and (not q.get('from') or r['departure'] > q['from'][0])
                     and (not q.get('to') or r['arrival'] <= q['to'][0])]
            offset, limit = int(q.get('offset', ['0'])[0]), int(q.get('limit', [len(found)])[0])
            return 200, {'size': len(found),
                         'data': [pick(self.detail(r), q.get('fields')) for r in found[offset:offset + limit]]}
        if not m or not m[1]:
            return 404, {'message': 'Not found'}
        if method == 'PATCH':
            return self.update(m[1], body)
        if m[1] not in self.reservations:
            return 404, {'message': 'Reservation %s not found' % m[1]}
        if method == 'DELETE':
            del self.reservations[m[1]]
            return 200, {'message': 'Reservation %s deleted successfully' % m[1]}
        return 200, self.detail(self.reservations[m[1]])

    # Elly
    def finish(self, p):
        """The terminal answers the first poll: a pending payment is done, or failed when late."""
        if p['status'] != 'PENDING':
            return
        if now() > datetime.fromisoformat(p['mustAcceptBy']):
            p.update(status='FAILED', failureReason='Not accepted before mustAcceptBy')
            return
        p.update(status='DONE', transactionId=uuid.uuid4().hex[:26].upper(), paymentProvider='CARD', cardBrand='VISA')
        title, label = SLIP[p.pop('_lang')]
        lines = [title, p['_terminal'], '%s: %s %s' % (label, p['amount'], p['currency']), p['transactionId']]
        slip = {'textDataNarrow': '\n'.join(lines), 'textDataWide': '\n'.join(s.center(42) for s in lines)}
        p['slip'] = {'original': slip, 'copy': slip}
        if p.get('_voids'):
            self.payments[p['_voids']]['status'] = 'VOIDED'

    def elly(self, method, path, headers, body):
        m = re.fullmatch(r'/payment-gateway/auth/rest/ecr/([^/]+)/authenticate', path)
        if m:
            if self.ecrs.get(m[1]) is None or self.ecrs[m[1]] != (body or {}).get('secret'):
                return 401, {'message': 'Unknown ECR or wrong secret'}
            token, expires = secrets.token_hex(24), now() + timedelta(hours=1)
            self.tokens[token] = expires
            return 200, {'jwt': token, 'expiresOn': expires.isoformat()}
        auth = headers.get('Authorization', '')
        expires = self.tokens.get(auth[7:]) if auth.startswith('Bearer ') else None
        if not expires or expires <= now():
            return 401, {'message': 'Missing or expired token'}
        lang = headers.get('Accept-Language', 'en').split(',')[0].split(';')[0].strip()[:2].lower()
        if path == '/payment-gateway/ecr/rest/terminals':
            return 200, [{k: t[k] for k in ('terminalId', 'name', 'location')} for t in self.terminals]
        if path == '/payment-gateway/ecr/rest/payment':
            return self.start(body, lang if lang in SLIP else 'en')
        m = re.fullmatch(r'/payment-gateway/ecr/rest/payment/([^/]+)(?:/(resend-notification|cancel|void))?', path)
        p = self.payments.get(m[1]) if m else None
        if m and m[2] == 'void':
            original = self.payments.get((body or {}).get('ecrTransactionId'))
            if not original:
                return 404, {'message': 'Original payment not found'}
            if original['status'] != 'DONE' or p:
                return 409, {'message': 'Only a done payment can be voided, under a new identifier'}
            body = dict({k: original[k] for k in ('terminalId', 'currency', 'amount')}, **body)
            return self.start(dict(body, ecrTransactionId=m[1]), lang if lang in SLIP else 'en', original)
        if not p:
            return 404, {'message': 'Payment not found'}
        if m[2] == 'cancel':
            if p['status'] != 'PENDING':
                return 409, {'message': 'Payment is ' + p['status']}
            p['status'] = 'CANCELED'
        elif m[2] == 'resend-notification' and p['status'] == 'PENDING':
            return 409, {'message': 'Payment is PENDING'}
        elif not m[2]:
            self.finish(p)
        return 200, {k: v for k, v in p.items() if not k.startswith('_')}

    def start(self, body, lang, voids=None):
        body = body or {}
        if set(body) - PAYMENT or body.get('slipFormat', 'TEXT') not in ('TEXT', 'IMAGE', 'JSON'):
            return 400, {'message': 'Unrecognized fields or slipFormat: ' + ', '.join(sorted(set(body) - PAYMENT))}
        terminal = next((t for t in self.terminals if t['terminalId'] == body.get('terminalId')), None)
        if not terminal or not re.fullmatch(r'\d+(\.\d{1,2})?', str(body.get('amount'))) \
                or not re.fullmatch(r'[A-Z]{3}', str(body.get('currency'))) or 'mustAcceptBy' not in body:
            return 400, {'message': 'terminalId, amount, currency and mustAcceptBy are required'}
        if not body.get('ecrTransactionId') or body['ecrTransactionId'] in self.payments:
            return 409, {'message': 'ecrTransactionId missing or already used'}
        p = dict(body, status='PENDING', _lang=lang, _terminal=terminal['name'], _voids=voids and voids['ecrTransactionId'])
        p.pop('items', None)
        self.payments[p['ecrTransactionId']] = p
        return 200, {k: v for k, v in p.items() if not k.startswith('_')}

    # BizBox
    @staticmethod
    def guid(user):
        return str(uuid.uuid5(uuid.NAMESPACE_URL, 'bizbox:' + user))

    def bizbox(self, path, q, body):
        one = lambda k: q.get(k, [''])[0]
        if path == '/login':
            if self.users.get(one('userName')) != one('password') or not one('password'):
                return 401, 'Wrong user name or password'
            return 200, self.guid(one('userName'))
        if path != '/documents/transform':
            return 404, 'Not found'
        if one('guid') not in self.guids:
            return 401, 'Unknown user guid'
        if one('docFormatOut') not in FORMATS:
            return 400, 'docFormatOut must be one of ' + ', '.join(FORMATS)
        try:
            doc = base64.b64decode(body, validate=True).decode('utf-8')
        except ValueError:
            return 400, 'The body must be base64 of a UTF-8 document'
        code_page = re.match(r'\s*(?:<\?xml[^>]*encoding="([^"]+)")?', doc).group(1) or 'UTF-8'
        doc = re.sub(r'^\s*<\?xml[^>]*\?>\s*', '', doc)
        out = '<?xml version="1.0" encoding="%s"?>\n<Document format="%s" eAddress="%s">\n%s\n</Document>' % (
            code_page, one('docFormatOut'), one('eAddress'), doc)
        return 200, base64.b64encode(out.encode(code_page)).decode('ascii')


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def log_message(self, *args):
        pass

    def handle_any(self):
        url = urlsplit(self.path)
        q = parse_qs(url.query)
        raw = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8')
        st = self.server.state
        with LOCK:
            try:
                if url.path.startswith(BIZBOX + '/'):
                    code, out = st.bizbox(url.path[len(BIZBOX):], q, raw)
                elif url.path.startswith('/payment-gateway/'):
                    code, out = st.elly(self.command, url.path, self.headers, json.loads(raw) if raw else None)
                elif url.path.startswith('/v1/') and url.path != '/v1/':
                    if self.headers.get('X-API-KEY') != st.api_key:
                        code, out = 401, {'message': 'Invalid API key'}
                    else:
                        code, out = st.bentral(self.command, url.path[4:].strip('/'), q, json.loads(raw) if raw else {})
                else:
                    code, out = 404, {'message': 'Not found'}
            except (ValueError, LookupError, TypeError, AttributeError) as error:
                code, out = 400, {'message': 'Malformed request: %s' % error}
        data = (out if isinstance(out, str) else json.dumps(out)).encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', 'text/plain; charset=utf-8' if isinstance(out, str) else 'application/json')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    do_GET = do_POST = do_PATCH = do_PUT = do_DELETE = handle_any


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument('--port', type=int, default=8404)
    ap.add_argument('--seed', default=os.path.join(here, 'seed.json'))
    args = ap.parse_args()
    with open(args.seed, encoding='utf-8') as f:
        seed = json.load(f)
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.state = State(seed)
    print('listening on http://127.0.0.1:%d' % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
