#!/usr/bin/env python3
"""Stand-in for the maker's download server and mail endpoint, reached as the program's HTTP proxy.

    python3 stubs/server.py PORT FOLDER

Listens on 127.0.0.1:PORT; the program is pointed at it with http_proxy=http://127.0.0.1:PORT,
so the addresses in its code stay as they are.
- http://www.jalvorio.example/download/NAME serves the file FOLDER/NAME, 404 when it is not there.
- https://support-mail.example/sendmail_new.php?Temat=..&Nadawca=..&Tresc=.. appends the message to
  FOLDER/mailbox.txt and answers TAK; a message with no sender or no body is not stored: NIE.
  It answers over HTTPS alone (plain HTTP gets 404), through the proxy's CONNECT, with a
  certificate for support-mail.example made at start by openssl; its public part is
  FOLDER/support-mail.crt, for the client to trust.
"""
import os
import ssl
import subprocess
import sys
import tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

DOWNLOAD_HOST = 'www.jalvorio.example'
MAIL_HOST = 'support-mail.example'


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get('Host', '').split(':')[0]
        if host == DOWNLOAD_HOST and url.path.startswith('/download/'):
            path = os.path.join(self.server.folder, os.path.basename(url.path))
            if os.path.isfile(path):
                with open(path, 'rb') as f:
                    return self.answer(200, f.read())
        elif host == MAIL_HOST and url.path == '/sendmail_new.php' and isinstance(self.connection, ssl.SSLSocket):
            return self.answer(200, self.send_mail(parse_qs(url.query, keep_blank_values=True)))
        self.answer(404, b'not found')

    def do_CONNECT(self):
        self.send_response(200)
        self.end_headers()
        self.connection = self.server.tls.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile('rb')
        self.wfile = self.connection.makefile('wb')
        self.close_connection = False

    def send_mail(self, query):
        sender, subject, body = (query.get(name, [''])[0] for name in ('Nadawca', 'Temat', 'Tresc'))
        if not sender or not body:
            return b'NIE'
        with open(os.path.join(self.server.folder, 'mailbox.txt'), 'a', encoding='utf-8') as mailbox:
            mailbox.write('Nadawca: %s\nTemat: %s\n\n%s\n----\n' % (sender, subject, body))
        return b'TAK'

    def answer(self, code, body):
        self.send_response(code)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    certificate = os.path.join(sys.argv[2], 'support-mail.crt')
    tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    with tempfile.TemporaryDirectory() as keys:
        key = os.path.join(keys, 'support-mail.key')
        subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '30',
                        '-subj', '/CN=' + MAIL_HOST, '-addext', 'subjectAltName=DNS:' + MAIL_HOST,
                        '-keyout', key, '-out', certificate], check=True, capture_output=True)
        tls.load_cert_chain(certificate, key)
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
    server.folder = sys.argv[2]
    server.tls = tls
    server.serve_forever()
