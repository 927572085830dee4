#!/usr/bin/env python3
"""Stand-in for the Google Cloud Translation v2 REST service (GET /language/translate/v2).

Translates word by word through a small word table; words it does not know stay as they are.
An unknown language code gets the service's 400 "Invalid Value" error, a call without a key 403.
Start: python3 translate_server.py [PORT]   (default 47105, on 127.0.0.1)
"""
import html
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

WORDS = {
    "en": ["hello", "thanks", "invoice", "printer", "yes", "no", "good", "day"],
    "sl": ["zdravo", "hvala", "račun", "tiskalnik", "da", "ne", "dober", "dan"],
    "hr": ["bok", "hvala", "račun", "pisač", "da", "ne", "dobar", "dan"],
    "sh": ["zdravo", "hvala", "račun", "štampač", "da", "ne", "dobar", "dan"],
    "sr": ["здраво", "хвала", "рачун", "штампач", "да", "не", "добар", "дан"],
    "sq": ["përshëndetje", "faleminderit", "faturë", "printer", "po", "jo", "mirë", "ditë"],
}


def translate(text, source, target):
    out = []
    for word in text.split(" "):
        if word.lower() in WORDS[source]:
            new = WORDS[target][WORDS[source].index(word.lower())]
            word = new.capitalize() if word[:1].isupper() else new
        out.append(word)
    return " ".join(out)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        args = {k: v[-1] for k, v in parse_qs(url.query).items()}
        source, target = args.get("source", "en"), args.get("target", "")
        if url.path != "/language/translate/v2":
            return self.reply(404, {"error": {"code": 404, "message": "Not Found"}})
        if not args.get("key"):
            return self.reply(403, {"error": {"code": 403, "message": "The request is missing a valid API key."}})
        if source not in WORDS or target not in WORDS:
            return self.reply(400, {"error": {"code": 400, "message": "Invalid Value"}})
        text = translate(args.get("q", ""), source, target)
        if args.get("format", "html") != "text":
            text = html.escape(text)
        self.reply(200, {"data": {"translations": [{"translatedText": text}]}})

    def reply(self, status, body):
        data = json.dumps(body, ensure_ascii=False, indent=2).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 47105), Handler)
    print("listening on", server.server_address[1], flush=True)
    server.serve_forever()
