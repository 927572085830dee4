#!/usr/bin/env python3
"""Stand-in for the card payment terminal that DradaTec's EcrPublicService drives over TCP.

Frames are STX, ASCII payload, ETX, LRC (XOR of payload and ETX); fields are split by FS (0x1C);
an ACK is 0x06 and 29 NULs. A sale (type 01) or refund (05) is acknowledged, two holds follow
(a plain one and an extended one), then a transaction result for the amount sent, paid with the
stand-in's one card. Its rule: a sale over the card's limit is declined (status 05), any other
sale or refund is approved (status 00); an amount of 0 gets an extended error. Between the
messages of a sale it reads the socket, and sends the next only once the library has acknowledged
the last hold: a cancel (23) that comes then is acknowledged, ends the sale with a cancelled result
(status 17) and is answered PREKINJENO; other requests meanwhile are dropped, as the terminal is
busy. A cancel with no sale running is answered NI TRANSAKCIJE. Each message is written on its
own, 100 ms apart.
Start: python3 ecr_terminal.py [PORT]   (default 1500, on 127.0.0.1; 0 picks a free port)
"""
import socket
import socketserver
import sys
import time
from datetime import datetime

STX, ETX, FS = b"\x02", b"\x03", "\x1c"
ACK = b"\x06" + b"\x00" * 29
CARD, LIMIT = "411111******1111", 50000
number = 0


def frame(payload):
    body = payload.encode("ascii") + ETX
    lrc = 0
    for b in body:
        lrc ^= b
    return STX + body + bytes([lrc])


def result(header, amount, status, text):
    global number
    number += 1
    now = datetime.now()
    head = "10" + "01" + "00" + header[6:10] + header[10:12] + "00" + "%06d" % number + "0001" \
        + now.strftime("%y%m%d") + now.strftime("%H%M%S")
    fields = ["%012d" % amount, "", "+0", "978", "C", CARD, "2512", "", "", "A%05d" % number,
              "12345678", "123456789012345", "RENVILIO TEST"] + [""] * 6 \
        + [text, "", "", "", "0", "", "", "", "0" + status, status] \
        + [""] * 29 + ["D", ""]
    return head + FS + "".join(f + FS for f in fields)


class Terminal(socketserver.BaseRequestHandler):
    def handle(self):
        self.buf = b""
        try:
            while True:
                payload = self.next_request(None)
                if payload.startswith("23"):
                    self.send(ACK, frame("24000000" + "NI TRANSAKCIJE" + FS))
                elif payload.startswith("00"):
                    self.transaction(payload)
        except ConnectionError:
            return

    def transaction(self, payload):
        header, fields = payload[:15], payload.split(FS)
        kind, amount = header[10:12], int(fields[1] or 0)
        if kind not in ("01", "05"):
            return self.send(ACK, frame("22000000" + "NEZNANA TRANSAKCIJA"))
        if amount == 0:
            return self.send(ACK, frame("26000000" + "NAPACEN ZNESEK".ljust(25) + "E01"))
        status, text = ("05", "ZAVRNJENO") if kind == "01" and amount > LIMIT else ("00", "ODOBRENO")
        self.send(ACK)
        for n, hold in enumerate([frame("20000000" + "VSTAVI KARTICO"), frame("25000000" + "VNESI PIN".ljust(25) + "H01"), None]):
            if self.cancelled(acked=n == 0):
                return self.send(ACK, frame(result(header, amount, "17", "PREKINJENO")),
                                 frame("24000000" + "PREKINJENO" + FS))
            self.request.sendall(hold or frame(result(header, amount, status, text)))

    def send(self, *messages):
        for message in messages:
            time.sleep(0.1)
            self.request.sendall(message)

    def cancelled(self, acked):
        """Reads requests until the library has ACKed the hold just sent (at most 5 s; acked: none
        to wait for) and 100 ms more have passed; True when a cancel came."""
        cancel = False
        while not acked:
            request = self.next_request(5)
            acked, cancel = request in ("ACK", ""), request.startswith("23") or cancel
        end = time.monotonic() + 0.1
        while (left := end - time.monotonic()) > 0:
            cancel = self.next_request(left).startswith("23") or cancel
        return cancel

    def next_request(self, wait):
        """The payload of the next request, "ACK" for the library's ACK, or "" when none came within
        wait seconds (None waits for ever)."""
        while True:
            buf = self.buf
            if buf[:1] == b"\x06":  # the library's ACK
                if len(buf) >= 30:
                    self.buf = buf[30:]
                    return "ACK"
            elif buf and buf[0] != 2:  # not a frame start
                self.buf = buf[1:]
                continue
            elif buf.find(ETX) > 0 and buf.find(ETX) + 1 < len(buf):
                end = buf.find(ETX)
                payload, lrc, self.buf = buf[1:end], buf[end + 1], buf[end + 2:]
                check = 0
                for b in payload + ETX:
                    check ^= b
                if check == lrc:
                    return payload.decode("ascii")
                continue
            self.request.settimeout(wait)
            try:
                data = self.request.recv(4096)
            except socket.timeout:
                return ""
            if not data:
                raise ConnectionError
            self.buf += data


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 1500
    with Server(("127.0.0.1", port), Terminal) as server:
        print("ECR terminal stand-in listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
        server.serve_forever()
