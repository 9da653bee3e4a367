#!/usr/bin/env python3
# Stands in for the update server of http://updates.example/SamplePointVersion.txt, which the
# classifier's update check downloads (Form1.ToolsAndOptions.cs readWeb; Help > Check for Update).
# Serves the files of a folder (default: www/ beside this file) on 127.0.0.1 by the request's
# path, also when asked as a proxy (absolute URL in the request line), so the program reaches it
# through http_proxy=http://127.0.0.1:PORT.  Usage: python3 serve.py [PORT] [FOLDER]
import http.server, os, sys, urllib.parse

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
ROOT = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), 'www')


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.join(ROOT, urllib.parse.urlsplit(self.path).path.lstrip('/'))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


http.server.HTTPServer(('127.0.0.1', PORT), Handler).serve_forever()
