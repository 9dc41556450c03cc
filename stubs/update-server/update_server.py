#!/usr/bin/env python3
# Stand-in for the GalsaNo update server that Frm_Update reads
# (https://update-server.example/file-update/update.xml). It is used when App.config sets
# UpdateXmlUrl to http://127.0.0.1:<port>/file-update/update.xml.
#
# It listens on 127.0.0.1 only and serves:
#   /file-update/update.xml     <item><version/><url/><changelog/></item>, made from the arguments
#   /file-update/<file name>    the file given with --file (the one that <url> names)
# Frm_Update enables "Download & Install" only when <version> is greater than the program's
# Application.ProductVersion, so a test picks --version above or equal to it.
# In <changelog> a literal \n (backslash n) is shown by Frm_Update as a line break.
#
#   python3 update_server.py --version 9.9.9.9 --file GalsaNo_Update.zip [--port 8766]
#                            [--changelog "line one\nline two"]
import argparse
import os
import urllib.parse
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape


def main():
    ap = argparse.ArgumentParser(description="Stand-in update server for GalsaNo Frm_Update")
    ap.add_argument("--port", type=int, default=8766)
    ap.add_argument("--version", required=True, help="version written into update.xml, e.g. 1.2.0.0")
    ap.add_argument("--file", required=True, help="file offered for download (named by <url>)")
    ap.add_argument("--changelog", default="", help=r"changelog text; a literal \n becomes a line break")
    args = ap.parse_args()

    file_path = os.path.abspath(args.file)
    if not os.path.isfile(file_path):
        ap.error("no such file: %s" % file_path)
    file_name = os.path.basename(file_path)
    file_url_path = "/file-update/" + urllib.parse.quote(file_name)
    file_url = "http://127.0.0.1:%d%s" % (args.port, file_url_path)

    xml = ("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
           "<item>\n"
           "  <version>%s</version>\n"
           "  <url>%s</url>\n"
           "  <changelog>%s</changelog>\n"
           "</item>\n") % (escape(args.version), escape(file_url), escape(args.changelog))
    xml_bytes = xml.encode("utf-8")

    class Handler(BaseHTTPRequestHandler):
        def send_bytes(self, data, content_type):
            self.send_response(200)
            self.send_header("Content-Type", content_type)
            self.send_header("Content-Length", str(len(data)))
            self.send_header("Cache-Control", "no-cache")
            self.end_headers()
            if self.command != "HEAD":
                self.wfile.write(data)

        def do_GET(self):
            path = urllib.parse.urlsplit(self.path).path  # Frm_Update adds ?t=<ticks>
            if path in ("/file-update/update.xml", "/update.xml"):
                self.send_bytes(xml_bytes, "application/xml; charset=utf-8")
            elif path == file_url_path:
                with open(file_path, "rb") as f:
                    self.send_bytes(f.read(), "application/octet-stream")
            else:
                self.send_error(404)

        do_HEAD = do_GET

    server = HTTPServer(("127.0.0.1", args.port), Handler)
    print("update-server stand-in on http://127.0.0.1:%d/file-update/update.xml (version %s, file %s)"
          % (args.port, args.version, file_url), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
