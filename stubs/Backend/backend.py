#!/usr/bin/env python3
# Stand-in for the backend HTTP API ("QbdApi") the installer talks to, plus the
# licence server behind GET company/{id}. Standard library only; serves on 127.0.0.1.
#
# usage: backend.py --port 0 --secret S --client-id G --client-name N
#                   --icon FILE --logo FILE --package-dir DIR --record FILE
#
# Routes (see Clients/QuickBooksApiClient.cs, ServerLogClient.cs,
# QuickbooksDesktopTelemetrySink.cs, InstallerPlatformInfo.cs):
#   GET  clients/{id}                -> {"id","name","iconUrl","logoUrl"}, 404 if unknown
#   GET  connector/update-package-uri-> JSON string: absolute URL of the package
#   GET  files/update.zip            -> zip of the top-level files of --package-dir
#   GET  files/client_icon|client_logo -> the icon / logo file
#   POST log, POST telemetry/event   -> 204, body appended to --record
#   GET  company/{id}                -> always 404 CompanyNotFoundException (not licensed)
# Every request needs "Authorization: Basic base64(secret)" (as ServiceClient
# builds it), else 401.
import argparse
import base64
import io
import json
import os
import sys
import threading
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

args = None
record_lock = threading.Lock()


def record(line):
    with record_lock, open(args.record, "a", encoding="utf-8") as f:
        f.write(line + "\n")


def build_zip(folder):
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
        for name in sorted(os.listdir(folder)):
            path = os.path.join(folder, name)
            if os.path.isfile(path):
                z.write(path, name)
    return buf.getvalue()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def base_url(self):
        host, port = self.server.server_address[:2]
        return "http://%s:%d" % (host, port)

    def send(self, status, body=b"", ctype="application/json"):
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def send_json(self, status, obj):
        self.send(status, json.dumps(obj))

    def error(self, status, error):
        self.send_json(status, {"statusCode": status, "service": "QbdApi", "error": error})

    def authorised(self):
        expected = "Basic " + base64.b64encode(args.secret.encode("utf-8")).decode("ascii")
        return self.headers.get("Authorization") == expected

    def route(self):
        # RestSharp may send "//clients/..." when the resource starts with "/"
        parts = [p for p in self.path.split("?")[0].split("/") if p]
        return parts

    def log_message(self, fmt, *a):
        sys.stderr.write("backend: %s %s -> %s\n" % (self.command, self.path, a[1] if len(a) > 1 else ""))

    def do_GET(self):
        parts = self.route()
        # Package and branding files are fetched with a plain HTTP client
        # (InstallerHttpService), which sends no Basic header, so they are open.
        if parts == ["files", "update.zip"]:
            return self.send(200, build_zip(args.package_dir), "application/zip")
        if parts == ["files", "client_icon"]:
            with open(args.icon, "rb") as f:
                return self.send(200, f.read(), "application/octet-stream")
        if parts == ["files", "client_logo"]:
            with open(args.logo, "rb") as f:
                return self.send(200, f.read(), "application/octet-stream")
        if not self.authorised():
            return self.error(401, "Unauthorized")
        if len(parts) == 2 and parts[0].lower() == "clients":
            if parts[1].lower() != args.client_id.lower():
                return self.error(404, "ClientNotFoundException: no client '%s'" % parts[1])
            return self.send_json(200, {
                "id": args.client_id,
                "name": args.client_name,
                "iconUrl": self.base_url() + "/files/client_icon",
                "logoUrl": self.base_url() + "/files/client_logo",
            })
        if parts == ["connector", "update-package-uri"]:
            return self.send_json(200, self.base_url() + "/files/update.zip")
        if len(parts) == 2 and parts[0].lower() == "company":
            return self.error(404, "CompanyNotFoundException: licence '%s' not found" % parts[1])
        return self.error(404, "NotFound")

    def do_POST(self):
        parts = self.route()
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8", "replace") if length else ""
        if not self.authorised():
            return self.error(401, "Unauthorized")
        if parts in (["log"], ["telemetry", "event"]):
            record("%s %s client=%s connector=%s %s" % (
                self.command, "/".join(parts),
                self.headers.get("x-dorvania-client-id"),
                self.headers.get("x-dorvania-connector-id"), body))
            return self.send(204)
        return self.error(404, "NotFound")


def main():
    global args
    p = argparse.ArgumentParser(description="Local stand-in for the QbdApi backend")
    p.add_argument("--port", type=int, default=0)
    p.add_argument("--secret", required=True)
    p.add_argument("--client-id", required=True)
    p.add_argument("--client-name", required=True)
    p.add_argument("--icon", required=True)
    p.add_argument("--logo", required=True)
    p.add_argument("--package-dir", required=True)
    p.add_argument("--record", required=True)
    args = p.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
