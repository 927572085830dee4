"""HTTPS server on 127.0.0.1 whose TLS handshake requires a client certificate issued by the given
CA (certificates from make_certs.sh beside this file). Shared by the FURS, eDavki and AJPES
stand-ins; not a stand-in of its own."""
import argparse, http.server, ssl


class Server(http.server.ThreadingHTTPServer):
    daemon_threads = True

    def finish_request(self, request, client_address):
        try:
            request = self.context.wrap_socket(request, server_side=True)
        except (ssl.SSLError, OSError):
            return
        super().finish_request(request, client_address)


def reply(handler, status, data):
    """Sends an XML answer."""
    handler.send_response(status)
    handler.send_header("Content-Type", "text/xml; charset=utf-8")
    handler.send_header("Content-Length", str(len(data)))
    handler.end_headers()
    handler.wfile.write(data)


def serve(handler, extra=(), setup=lambda server, args: None):
    """Parses --port (0: a free one), --cert, --key, --ca and the required options named in extra,
    lets setup(server, args) fill the server, prints "listening on PORT" and serves."""
    p = argparse.ArgumentParser()
    p.add_argument("--port", type=int, default=0)
    for name in ("cert", "key", "ca") + tuple(extra):
        p.add_argument("--" + name, required=True)
    a = p.parse_args()
    server = Server(("127.0.0.1", a.port), handler)
    setup(server, a)
    server.context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.context.load_cert_chain(a.cert, a.key)
    server.context.load_verify_locations(a.ca)
    server.context.verify_mode = ssl.CERT_REQUIRED
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()
