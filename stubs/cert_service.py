#!/usr/bin/env python3
"""Stand-in for the vendor's certificate service that PKCS_Standard logs into and calls.

It serves the four endpoints the program uses on 127.0.0.1 (port 5722 unless --port says
otherwise): loginAPI, huychungthuso, ketquahuy and taigiaychungnhan. Every answer is computed
from the request and from the data file (stubs/data.json unless another path is given): login
accounts (password as SHA-256), the lowest program version allowed, the session lifetime,
customers with their security string, and revocation codes. The file is read on every request,
so it can be edited while the server runs; ketquahuy writes the outcome of a revocation into it.
The request body is JSON whatever Content-Type comes with it; the session token is ?token=.
"""
import argparse
import base64
import datetime
import hashlib
import json
import secrets
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from pathlib import Path
from urllib.parse import parse_qs, urlparse

LOCK = threading.Lock()
SESSIONS = {}  # session token -> time it expires


def version(text):
    return tuple(int(part) for part in text.split('.'))


def pdf(text):
    """A one-page PDF whose page shows the text."""
    text = text.replace('\\', '\\\\').replace('(', '\\(').replace(')', '\\)')
    stream = 'BT /F1 18 Tf 72 720 Td (%s) Tj ET' % text
    objects = [
        '<< /Type /Catalog /Pages 2 0 R >>',
        '<< /Type /Pages /Kids [3 0 R] /Count 1 >>',
        '<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R '
        '/Resources << /Font << /F1 5 0 R >> >> >>',
        '<< /Length %d >>\nstream\n%s\nendstream' % (len(stream), stream),
        '<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>',
    ]
    out = '%PDF-1.4\n'
    offsets = []
    for number, body in enumerate(objects, 1):
        offsets.append(len(out))
        out += '%d 0 obj\n%s\nendobj\n' % (number, body)
    xref = len(out)
    out += 'xref\n0 %d\n0000000000 65535 f \n' % (len(objects) + 1)
    out += ''.join('%010d 00000 n \n' % offset for offset in offsets)
    out += 'trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n' % (len(objects) + 1, xref)
    return out.encode('latin-1')


def login(data, body):
    account = next((a for a in data['accounts'] if a['email'] == body.get('email')), None)
    password = hashlib.sha256(str(body.get('password', '')).encode()).hexdigest()
    if account is None or account['password_sha256'] != password:
        return {'status': 422, 'token': None}
    if version(body.get('version') or '0') < version(data['min_version']):
        return {'status': 502, 'token': data['min_version']}
    session = secrets.token_hex(16)
    SESSIONS[session] = time.time() + data['token_lifetime_seconds']
    return {'status': 200, 'token': session}


def find_code(data, body):
    return next((c for c in data['revocation_codes'] if c['mahuy'] == body.get('mahuy')), None)


def check_revocation(data, body):
    code = find_code(data, body)
    if code is None:
        return {'status': 2}
    if code['expires'] < datetime.date.today().isoformat() or code['baohuy_trangthai'] == '4':
        return {'status': 3}
    if any(code[key] != body.get(key) for key in ('khachhang_uid', 'cert_serial', 'token_serial')):
        return {'status': 4}
    return {'status': 1}


def record_revocation(data, body):
    code = find_code(data, body)
    if code is None:
        return {'status': 2}
    code['baohuy_trangthai'] = body.get('baohuy_trangthai') or ''
    code['error'] = body.get('error') or ''
    return {'status': 1}


def electronic_certificate(data, body):
    # Identifiers are matched with case ignored, as the program's form checks them.
    taikhoan = str(body.get('taikhoan', '')).upper()
    customer = next((c for c in data['customers'] if c['taikhoan'].upper() == taikhoan), None)
    if customer is None:
        return {'status': 2}
    if customer['chuoibaomat'] != body.get('chuoibaomat'):
        return {'status': 6}
    text = 'Giay chung nhan dien tu: ' + customer['taikhoan']
    return {'status': 1, 'data': base64.b64encode(pdf(text)).decode()}


ENDPOINTS = {
    '/loginAPI': (login, False),
    '/huychungthuso': (check_revocation, True),
    '/ketquahuy': (record_revocation, True),
    '/taigiaychungnhan': (electronic_certificate, True),
}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        url = urlparse(self.path)
        endpoint = ENDPOINTS.get(url.path)
        if endpoint is None:
            self.send_error(404)
            return
        answer, needs_session = endpoint
        token = parse_qs(url.query).get('token', [''])[0]
        raw = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        try:
            body = json.loads(raw or b'{}')
        except ValueError:
            self.send_error(400)
            return
        with LOCK:
            data = json.loads(self.server.data_path.read_text(encoding='utf-8'))
            if needs_session and SESSIONS.get(token, 0) < time.time():
                result = {'status': 0, 'error': 'Token is Expired'}
            else:
                result = answer(data, body)
            if answer is record_revocation:
                self.server.data_path.write_text(json.dumps(data, indent=2, ensure_ascii=False) + '\n', encoding='utf-8')
        payload = json.dumps(result).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(payload)))
        self.end_headers()
        self.wfile.write(payload)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('data', nargs='?', default=str(Path(__file__).with_name('data.json')))
    parser.add_argument('--port', type=int, default=5722)
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.data_path = Path(args.data)
    server.serve_forever()


if __name__ == '__main__':
    main()
