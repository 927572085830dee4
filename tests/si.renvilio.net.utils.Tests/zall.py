# Writes zall.mdb: a minimal Access (Jet 4) file holding the catalog MSysObjects and one table
# zall, laid out as tempZavezanci (ID first), for the ZavezanciImport tests. mdbtools only reads
# .mdb files and no writer is packaged here, so this script writes the pages itself.
# Usage: python3 zall.py zall.mdb
import struct, sys

PG = 4096
LONG, TEXT, OLE = 0x04, 0x0a, 0x0b


def rc4(key, data):
    s, j = list(range(256)), 0
    for i in range(256):
        j = (j + s[i] + key[i % len(key)]) & 255
        s[i], s[j] = s[j], s[i]
    out, i, j = bytearray(), 0, 0
    for b in data:
        i = (i + 1) & 255
        j = (j + s[i]) & 255
        s[i], s[j] = s[j], s[i]
        out.append(b ^ s[(s[i] + s[j]) & 255])
    return bytes(out)


def header():
    p = bytearray(PG)
    p[0:4] = b'\x00\x01\x00\x00'
    p[4:20] = b'Standard Jet DB\x00'
    struct.pack_into('<I', p, 0x14, 1)           # Jet 4
    plain = bytearray(128)
    struct.pack_into('<H', plain, 0x3c - 0x18, 1252)  # code page; 0x3e db key 0: not encrypted
    struct.pack_into('<H', plain, 0x6e - 0x18, 0x409)  # sort order
    p[0x18:0x18 + 128] = rc4(struct.pack('<I', 0x6b39dac7), plain)
    return p


def data_page(tdef, rows):
    p = bytearray(PG)
    p[0:2] = b'\x01\x01'
    struct.pack_into('<I', p, 4, tdef)
    struct.pack_into('<H', p, 12, len(rows))
    end = PG
    for i, r in enumerate(rows):
        end -= len(r)
        p[end:end + len(r)] = r
        struct.pack_into('<H', p, 14 + 2 * i, end)
    struct.pack_into('<H', p, 2, end - 14 - 2 * len(rows))
    return p


def tdef_page(cols, nrows, usage, free, system=False):
    """cols: (name, type, size); LONG columns are fixed, the others variable."""
    head = bytearray(63)
    head[0:2] = b'\x02\x01'
    nvar = sum(1 for c in cols if c[1] != LONG)
    struct.pack_into('<I', head, 16, nrows)
    head[40] = 0x53 if system else 0x4e
    struct.pack_into('<HHHII', head, 41, len(cols), nvar, len(cols), 0, 0)
    struct.pack_into('<II', head, 55, usage, free)
    body, fixed, var = bytearray(), 0, 0
    for n, (name, typ, size) in enumerate(cols):
        e = bytearray(25)
        e[0] = typ
        struct.pack_into('<HHH', e, 5, n, 0 if typ == LONG else var, n)
        if typ == TEXT:
            struct.pack_into('<HH', e, 11, 0x409, 1252)
        e[15] = 0x03 if typ == LONG else 0x02
        struct.pack_into('<HH', e, 21, fixed if typ == LONG else 0, size)
        if typ == LONG:
            fixed += size
        else:
            var += 1
        body += e
    for name, typ, size in cols:
        u = name.encode('utf-16-le')
        body += struct.pack('<H', len(u)) + u
    p = bytearray(PG)
    p[:63 + len(body)] = head + body
    struct.pack_into('<I', p, 8, 63 + len(body) - 8)
    struct.pack_into('<H', p, 2, PG - 63 - len(body))
    return p


def row(cols, values):
    fixed, var, offs = bytearray(), bytearray(), []
    nmask = bytearray((len(cols) + 7) // 8)
    for n, ((name, typ, size), v) in enumerate(zip(cols, values)):
        if v is not None:
            nmask[n // 8] |= 1 << (n % 8)
        if typ == LONG:
            fixed += struct.pack('<i', v or 0)
        else:
            offs.append(len(var))
            var += b'' if v is None else v.encode('utf-16-le')
    start = 2 + len(fixed)
    offs = [start + o for o in offs] + [start + len(var)]
    tail = b''.join(struct.pack('<H', o) for o in reversed(offs))
    return struct.pack('<H', len(cols)) + fixed + var + tail + struct.pack('<H', len(offs) - 1) + nmask


def usage_map(page):
    bits = bytearray(8)
    if page:
        bits[page // 8] |= 1 << (page % 8)
    return struct.pack('<BI', 0, 0) + bits


SYS = [('Id', LONG, 4), ('Name', TEXT, 510), ('Type', LONG, 4), ('Flags', LONG, 4), ('LvProp', OLE, 0)]
ZALL = [('ID', LONG, 4), ('Davcna', TEXT, 16), ('Maticna', TEXT, 30), ('Naziv', TEXT, 300),
        ('Naslov', TEXT, 300), ('Kraj', TEXT, 200), ('Dejavnost', TEXT, 20), ('Vrsta', TEXT, 10),
        ('Ddv', TEXT, 20), ('Banka', TEXT, 100), ('Trr', TEXT, 100), ('VrstaRacuna', TEXT, 510),
        ('NeporavnaneObveznosti', TEXT, 510)]
DATA = [
    (1, '10000001', '1000000000', 'Alfa d.o.o.', 'Trzaska cesta 1', '1000 Ljubljana', '62.010', 'P', 'DA',
     'NLB d.d.', 'SI56 0201 0000 0000 001', 'poslovni', None),
    (2, '20000002', '2000000000', 'Beta s.p.', 'Glavni trg 2', '2000 Maribor', '47.110', 'S', 'NE',
     None, None, None, 'DA'),
    (3, '30000003', None, 'Gama d.d.', 'Obala 3', '6000 Koper', '49.410', 'P', 'DA',
     'Banka Koper', 'SI56 1010 0000 0000 003', 'poslovni', 'NE'),
]

pages = [header(),
         data_page(0, [usage_map(3), usage_map(0), usage_map(5), usage_map(0)]),
         tdef_page(SYS, 2, 1 << 8 | 0, 1 << 8 | 1, True),
         data_page(2, [row(SYS, [2, 'MSysObjects', 1, -0x80000000, None]), row(SYS, [4, 'zall', 1, 0, None])]),
         tdef_page(ZALL, len(DATA), 1 << 8 | 2, 1 << 8 | 3),
         data_page(4, [row(ZALL, r) for r in DATA])]
with open(sys.argv[1], 'wb') as f:
    f.write(b''.join(pages))
