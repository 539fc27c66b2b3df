# A stand-in e-way bill server: issues and cancels bill numbers in memory.
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

cancelled = {}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        data = json.loads(self.rfile.read(int(self.headers['Content-Length'])))
        number = data.get('ewbNo')
        if self.path == '/GENEWAYBILL' and data.get('docNo'):
            number = 181000000001 + len(cancelled)
            cancelled[number] = False
        elif self.path == '/CANEWB' and cancelled.get(number) is False:
            cancelled[number] = True
        else:
            number = None
        reply = {'status': '1', 'ewayBillNo': str(number)} if number else {'status': '0', 'error': '100'}
        self.send_response(200)
        self.end_headers()
        self.wfile.write(json.dumps(reply).encode())


HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
