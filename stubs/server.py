#!/usr/bin/env python3
"""Stand-in for the maker's download server, reached as the program's HTTP proxy.

    python3 stubs/server.py PORT FOLDER

Listens on 127.0.0.1:PORT; the program is pointed at it with http_proxy=http://127.0.0.1:PORT,
so the addresses in its code stay as they are.
- http://www.jalvorio.example/download/NAME serves the file FOLDER/NAME, 404 when it is not there.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

DOWNLOAD_HOST = 'www.jalvorio.example'


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get('Host', '').split(':')[0]
        if host == DOWNLOAD_HOST and url.path.startswith('/download/'):
            path = os.path.join(self.server.folder, os.path.basename(url.path))
            if os.path.isfile(path):
                with open(path, 'rb') as f:
                    return self.answer(200, f.read())
        self.answer(404, b'not found')

    def answer(self, code, body):
        self.send_response(code)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
    server.folder = sys.argv[2]
    server.serve_forever()
