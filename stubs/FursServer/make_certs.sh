#!/bin/sh
# Test certificates for the FURS stand-in (furs_server.py): a CA, a server certificate for
# 127.0.0.1 and a client certificate, all made with openssl in DIR. The client certificate and its
# key go into the Mono CurrentUser store of HOME=DIR (DIR/.config/.mono/certs/MY and keypairs), the
# CA into that HOME's trusted roots, so that `HOME=DIR mono ...` signs and connects with them.
# Usage: make_certs.sh DIR   (never point DIR at a real user's home)
set -e
D=$1
mkdir -p "$D" && cd "$D"
openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days 30 -subj "/CN=FURS Test CA/O=Test" 2>/dev/null
for n in server client; do
  openssl req -newkey rsa:2048 -nodes -keyout $n.key -out $n.csr -subj "/CN=$n/O=Test" 2>/dev/null
done
printf "subjectAltName=IP:127.0.0.1,DNS:127.0.0.1\n" > server.ext
openssl x509 -req -in server.csr -CA ca.pem -CAkey ca.key -CAcreateserial -out server.pem -days 30 -extfile server.ext 2>/dev/null
openssl x509 -req -in client.csr -CA ca.pem -CAkey ca.key -CAcreateserial -out client.pem -days 30 2>/dev/null
openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -in client.pem -inkey client.key -out client.p12 -passout pass:test
mkdir -p .config/.mono/certs/MY .config/.mono/new-certs/Trust
openssl x509 -in client.pem -outform DER -out .config/.mono/certs/MY/client.cer
cp ca.pem .config/.mono/new-certs/Trust/$(openssl x509 -in ca.pem -noout -hash).0
HOME="$PWD" XDG_CONFIG_HOME="$PWD/.config" certmgr -importKey -c -p test My client.p12 >/dev/null
