"""A stand-in web site + CMS for RalmeVex, on 127.0.0.1 (python3 stdlib only).

Usage: python3 stubs/site/site.py PORT [RECEIVED_FILE]   (default /tmp/ralmevex-received.txt)

  GET  /<path>          static file from pages/ beside this script, bytes as stored,
                        Content-Type text/html (the page's <meta charset> tells the rest); 404 if missing
  POST /cms/post        appends the raw form body as one line to RECEIVED_FILE and answers
                        200 "发表成功" in ?charset=... (default utf-8); ?fail=1 answers 500
  GET  /cms/received    RECEIVED_FILE content as text/plain (empty if missing)
  GET  /cms/reset       empties RECEIVED_FILE
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, unquote

PAGES = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'pages')
RECEIVED = sys.argv[2] if len(sys.argv) > 2 else '/tmp/ralmevex-received.txt'


class Handler(BaseHTTPRequestHandler):
    def send(self, code, body, ctype):
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        path = urlsplit(self.path).path
        if path == '/cms/received':
            data = open(RECEIVED, 'rb').read() if os.path.exists(RECEIVED) else b''
            return self.send(200, data, 'text/plain; charset=utf-8')
        if path == '/cms/reset':
            open(RECEIVED, 'wb').close()
            return self.send(200, b'ok', 'text/plain')
        file = os.path.normpath(os.path.join(PAGES, unquote(path).lstrip('/')))
        if not file.startswith(PAGES) or not os.path.isfile(file):
            return self.send(404, b'not found', 'text/plain')
        self.send(200, open(file, 'rb').read(), 'text/html')

    def do_POST(self):
        url = urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        if url.path != '/cms/post':
            return self.send(404, b'not found', 'text/plain')
        query = parse_qs(url.query)
        if query.get('fail') == ['1']:
            return self.send(500, b'error', 'text/plain')
        with open(RECEIVED, 'ab') as f:
            f.write(body.replace(b'\r', b'').replace(b'\n', b' ') + b'\n')
        charset = query.get('charset', ['utf-8'])[0]
        self.send(200, '发表成功'.encode(charset), 'text/html; charset=' + charset)

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
