#!/usr/bin/env python3
# Stand-in for csv2xml's update server (the real one can't be had): an HTTP server on
# 127.0.0.1 that answers every GET with the latest version it was started with, as plain text.
# Usage: python3 stubs/update_server.py 1.1 [port]   (port 8000 by default, as in App.config)
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

version = sys.argv[1].encode()
port = int(sys.argv[2]) if len(sys.argv) > 2 else 8000


class Handler(BaseHTTPRequestHandler):
  def do_GET(self):
    self.send_response(200)
    self.send_header("Content-Type", "text/plain")
    self.send_header("Content-Length", str(len(version)))
    self.end_headers()
    self.wfile.write(version)


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
