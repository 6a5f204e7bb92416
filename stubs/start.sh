#!/bin/bash
# Starts the stand-in for the maker's feedback and online storage server (feedback_server.py)
# in the background: maps feedback-host.example to 127.0.0.1 in /etc/hosts, makes a self-signed
# certificate for that name, has Mono trust it, and serves http on port 80 and https on port
# 443 of 127.0.0.1. What it receives lies in $VELBEVEL_STUB_DIR (default /tmp/velbevel-stub).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dir=${VELBEVEL_STUB_DIR:-/tmp/velbevel-stub}
mkdir -p "$dir"
grep -q "feedback-host.example" /etc/hosts || echo "127.0.0.1 feedback-host.example" >> /etc/hosts
if [ ! -f "$dir/cert.pem" ]; then
	openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=feedback-host.example" \
		-addext "subjectAltName=DNS:feedback-host.example" -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
fi
# Twice: where a certificate of the same name was trusted before, the first run only takes the
# old one out of Mono's store, and the second puts the new one in.
cert-sync --user "$dir/cert.pem" >/dev/null
cert-sync --user "$dir/cert.pem" >/dev/null
listening() { (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null; }
listening && exit 0
nohup python3 "$here/feedback_server.py" "$dir/store" "$dir/cert.pem" "$dir/key.pem" > "$dir/server.log" 2>&1 &
for i in $(seq 50); do
	listening && exit 0
	sleep 0.1
done
echo "feedback stand-in did not start; see $dir/server.log" >&2
exit 1
