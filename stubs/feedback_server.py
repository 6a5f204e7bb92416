#!/usr/bin/env python3
"""Stand-in for the maker's feedback and online storage server (feedback-host.example).

Not the real server: a small replacement written from what VelbeVel sends (src/MainForm.Feedback.cs),
so that feedback and uploads can be tried and tested on this machine. It answers the form POSTs
of /velbevel/submit.php and /velbevel/storage.php, keeps every submission and every upload in a
folder of its own, and serves http and https on 127.0.0.1.

    feedback_server.py STORE_DIR CERT_FILE KEY_FILE [HTTP_PORT HTTPS_PORT]
"""
import os
import ssl
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

STORE = sys.argv[1]


def submit(fields):
    """get=status, or a message with email, topic and message (and type when one was chosen)."""
    if fields.get("get") == "status":
        return "online"
    missing = [f for f in ("email", "topic", "message") if not fields.get(f)]
    if missing:
        return "missing " + ",".join(missing)
    folder = os.path.join(STORE, "submissions")
    os.makedirs(folder, exist_ok=True)
    name = "%d-%d.txt" % (time.time() * 1000, threading.get_ident())
    with open(os.path.join(folder, name), "w", encoding="utf-8", newline="") as f:
        for key in ("email", "topic", "type", "message"):
            if key in fields:
                f.write("%s: %s\n" % (key, fields[key]))
    return "success"


def storage(fields):
    """op=status; op=upload with username, password and content_history and/or content_database.
    Uploads are kept a file a kind for each user name. No download exists, so status says so."""
    op = fields.get("op")
    if op == "status":
        return "online|offline"
    if op != "upload":
        return "unknown op"
    if not fields.get("username") or not fields.get("password"):
        return "missing username or password"
    contents = {k: fields[k] for k in ("content_history", "content_database") if k in fields}
    if not contents:
        return "missing content"
    folder = os.path.join(STORE, "storage", os.path.basename(fields["username"]))
    os.makedirs(folder, exist_ok=True)
    for key, text in contents.items():
        name = "history.txt" if key == "content_history" else "VirtualDJ Database.xml"
        with open(os.path.join(folder, name), "w", encoding="utf-8", newline="") as f:
            f.write(text)
    return "success"


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    pages = {"/velbevel/submit.php": submit, "/velbevel/storage.php": storage}

    def do_POST(self):
        page = self.pages.get(self.path)
        length = int(self.headers.get("Content-Length", 0))
        body = self.rfile.read(length).decode("utf-8")
        if page is None:
            self.answer(404, "not found")
            return
        fields = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()}
        self.answer(200, page(fields))

    def answer(self, code, text):
        data = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    cert, key = sys.argv[2], sys.argv[3]
    http_port = int(sys.argv[4]) if len(sys.argv) > 4 else 80
    https_port = int(sys.argv[5]) if len(sys.argv) > 5 else 443
    os.makedirs(STORE, exist_ok=True)
    http = ThreadingHTTPServer(("127.0.0.1", http_port), Handler)
    https = ThreadingHTTPServer(("127.0.0.1", https_port), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    https.socket = context.wrap_socket(https.socket, server_side=True)
    threading.Thread(target=https.serve_forever, daemon=True).start()
    http.serve_forever()


if __name__ == "__main__":
    main()
