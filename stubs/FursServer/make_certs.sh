#!/bin/sh
# Test certificates for the FURS and eDavki stand-ins (furs_server.py, stubs/EDavki): a CA, a
# server certificate for 127.0.0.1 and a client certificate, all made with openssl in DIR. The
# client certificate and its key go into the Mono CurrentUser store of HOME=DIR
# (DIR/.config/.mono/certs/MY and keypairs), the CA into that HOME's trusted roots, so that
# `HOME=DIR mono ...` signs and connects with them.
# Usage: make_certs.sh DIR   (never point DIR at a real user's home)
set -e
D=$1
mkdir -p "$D" && cd "$D"
openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days 30 -subj "/CN=FURS Test CA/O=Test" 2>/dev/null
openssl req -newkey rsa:2048 -nodes -keyout server.key -out server.csr -subj "/CN=server/O=Test" 2>/dev/null
printf "subjectAltName=IP:127.0.0.1,DNS:127.0.0.1\n" > server.ext
openssl x509 -req -in server.csr -CA ca.pem -CAkey ca.key -CAcreateserial -out server.pem -days 30 -extfile server.ext 2>/dev/null
mkdir -p .config/.mono/certs/MY .config/.mono/new-certs/Trust
cp ca.pem .config/.mono/new-certs/Trust/$(openssl x509 -in ca.pem -noout -hash).0
# Mono's store gives no private key with a few RSA keys (some 3 in 100): a new client key until it does.
for try in 1 2 3 4 5 6 7 8; do
  rm -rf .config/.mono/keypairs
  openssl req -newkey rsa:2048 -nodes -keyout client.key -out client.csr -subj "/CN=client/O=Test" 2>/dev/null
  openssl x509 -req -in client.csr -CA ca.pem -CAkey ca.key -CAcreateserial -out client.pem -days 30 2>/dev/null
  openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -in client.pem -inkey client.key -out client.p12 -passout pass:test
  openssl x509 -in client.pem -outform DER -out .config/.mono/certs/MY/client.cer
  HOME="$PWD" XDG_CONFIG_HOME="$PWD/.config" certmgr -importKey -c -p test My client.p12 >/dev/null
  HOME="$PWD" XDG_CONFIG_HOME="$PWD/.config" csharp -e 'var s = new System.Security.Cryptography.X509Certificates.X509Store(
    System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser); s.Open(0); print(s.Certificates[0].HasPrivateKey);' | grep -q True && break
done
