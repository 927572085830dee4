#!/usr/bin/env python3
"""Stand-in for the card payment terminal that DradaTec's EcrPublicService drives over TCP.

Frames are STX, ASCII payload, ETX, LRC (XOR of payload and ETX); fields are split by FS (0x1C);
an ACK is 0x06 and 29 NULs. A sale (type 01) or refund (05) is acknowledged, two holds follow
(a plain one and an extended one), then a transaction result for the amount sent, paid with the
stand-in's one card. Its rule: a sale over the card's limit is declined (status 05), any other
sale or refund is approved (status 00); an amount of 0 gets an extended error. A cancel (23) is
acknowledged and answered with a cancel result. Each message is written on its own, 100 ms apart.
Start: python3 ecr_terminal.py [PORT]   (default 1500, on 127.0.0.1; 0 picks a free port)
"""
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
        + [text, "", "", "", "0", "", "", "", "000" if status == "00" else "005", status] \
        + [""] * 29 + ["D", ""]
    return head + FS + "".join(f + FS for f in fields)


def answer(payload):
    """The messages that answer one request payload."""
    if payload.startswith("23"):
        return [ACK, frame("24000000" + "PREKINJENO" + FS)]
    if not payload.startswith("00"):
        return []
    header, fields = payload[:15], payload.split(FS)
    kind, amount = header[10:12], int(fields[1] or 0)
    if kind not in ("01", "05"):
        return [ACK, frame("22000000" + "NEZNANA TRANSAKCIJA")]
    if amount == 0:
        return [ACK, frame("26000000" + "NAPACEN ZNESEK".ljust(25) + "E01")]
    holds = [ACK, frame("20000000" + "VSTAVI KARTICO"), frame("25000000" + "VNESI PIN".ljust(25) + "H01")]
    if kind == "01" and amount > LIMIT:
        return holds + [frame(result(header, amount, "05", "ZAVRNJENO"))]
    return holds + [frame(result(header, amount, "00", "ODOBRENO"))]


class Terminal(socketserver.BaseRequestHandler):
    def handle(self):
        buf = b""
        while True:
            data = self.request.recv(4096)
            if not data:
                return
            buf += data
            while buf:
                if buf[0] == 0x06:  # the library's ACK
                    if len(buf) < 30:
                        break
                    buf = buf[30:]
                    continue
                if buf[0] != 2:  # not a frame start
                    buf = buf[1:]
                    continue
                end = buf.find(ETX)
                if end < 0 or end + 1 >= len(buf):
                    break
                payload, lrc, buf = buf[1:end], buf[end + 1], buf[end + 2:]
                check = 0
                for b in payload + ETX:
                    check ^= b
                if check != lrc:
                    continue
                for message in answer(payload.decode("ascii")):
                    time.sleep(0.1)
                    self.request.sendall(message)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 1500
    with Server(("127.0.0.1", port), Terminal) as server:
        print("ECR terminal stand-in listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
        server.serve_forever()
