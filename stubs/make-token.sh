#!/usr/bin/env bash
# Stand-in for the customer's USB token: makes a SoftHSM2 token in folder DIR with the user PIN, and
# puts on it a certificate whose subject holds UID (MST:0101234567 unless given).
# Usage: stubs/make-token.sh DIR PIN [UID]
# Prints, one per line, SOFTHSM2_CONF (export it before starting the program), the token's serial,
# and the certificate's serial and UID: what a revocation code in stubs/data.json must match.
set -euo pipefail
dir=$(realpath -m "$1")
pin=$2
uid=${3:-MST:0101234567}
module=/usr/lib/softhsm/libsofthsm2.so
mkdir -p "$dir/tokens"
printf 'directories.tokendir = %s\nobjectstore.backend = file\nlog.level = ERROR\n' "$dir/tokens" > "$dir/softhsm2.conf"
export SOFTHSM2_CONF=$dir/softhsm2.conf
softhsm2-util --init-token --free --label "USB token" --so-pin "so-$pin" --pin "$pin" >/dev/null
token_serial=$(softhsm2-util --show-slots | awk '/Serial number:/ { serial = $3 } /Label:.*USB token/ { print serial }' | tail -n 1)
cert_serial=5$(openssl rand -hex 4 | cut -c1-7 | tr a-f A-F)
openssl req -x509 -newkey rsa:2048 -nodes -keyout "$dir/key.pem" -out "$dir/cert.pem" -days 365 \
    -set_serial "0x$cert_serial" -subj "/CN=Khach hang/UID=$uid/C=VN" 2>/dev/null
openssl x509 -in "$dir/cert.pem" -outform der -out "$dir/cert.der"
pkcs11-tool --module "$module" --token-label "USB token" --login --pin "$pin" \
    --write-object "$dir/cert.der" --type cert --id 01 --label cert >/dev/null
echo "SOFTHSM2_CONF=$SOFTHSM2_CONF"
echo "token_serial=$token_serial"
echo "cert_serial=$cert_serial"
echo "khachhang_uid=$uid"
