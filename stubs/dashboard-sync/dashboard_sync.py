#!/usr/bin/env python3
# Stand-in for the cloud dashboard that Frm_Menu_Kasir.JalankanSyncLatarBelakang posts to
# (https://dashboard-sync.example/wp-json/apotek/v1/sync-dashboard). It is used when App.config
# sets DashboardSyncUrl to http://127.0.0.1:<port>/wp-json/apotek/v1/sync-dashboard.
#
# It listens on 127.0.0.1 only, parses every POST body as JSON (400 if it is not JSON),
# appends what it received, one JSON line per post, to the output file, and answers 200 with a
# small JSON reply. The program does not read the reply (only the post is awaited), so any 2xx
# will do. GET returns the number of posts stored so far.
#
#   python3 dashboard_sync.py [--port 8765] [--out received.jsonl]
import argparse
import datetime
import json
import os
from http.server import BaseHTTPRequestHandler, HTTPServer


def main():
    ap = argparse.ArgumentParser(description="Stand-in receiver for the GalsaNo dashboard sync")
    ap.add_argument("--port", type=int, default=8765)
    ap.add_argument("--out", default="received.jsonl", help="file the received posts are appended to")
    args = ap.parse_args()
    out_path = os.path.abspath(args.out)

    def count_stored():
        if not os.path.exists(out_path):
            return 0
        with open(out_path, encoding="utf-8") as f:
            return sum(1 for line in f if line.strip())

    class Handler(BaseHTTPRequestHandler):
        def reply(self, code, obj):
            data = json.dumps(obj).encode("utf-8")
            self.send_response(code)
            self.send_header("Content-Type", "application/json; charset=utf-8")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def do_POST(self):
            length = int(self.headers.get("Content-Length") or 0)
            raw = self.rfile.read(length)
            try:
                body = json.loads(raw.decode("utf-8"))
            except (UnicodeDecodeError, ValueError) as e:
                self.log_message("refused, not JSON: %s; body starts %r", e, raw[:200])
                self.reply(400, {"status": "error", "message": "body is not JSON: %s" % e})
                return
            record = {
                "received_at": datetime.datetime.now().isoformat(timespec="seconds"),
                "path": self.path,
                "content_type": self.headers.get("Content-Type"),
                "body": body,
            }
            with open(out_path, "a", encoding="utf-8") as f:
                f.write(json.dumps(record, ensure_ascii=False) + "\n")
            self.reply(200, {"status": "success", "stored": count_stored()})

        def do_GET(self):
            self.reply(200, {"status": "ok", "stored": count_stored(), "file": out_path})

    server = HTTPServer(("127.0.0.1", args.port), Handler)
    print("dashboard-sync stand-in on http://127.0.0.1:%d/ -> %s" % (args.port, out_path), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
