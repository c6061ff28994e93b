#!/usr/bin/env python3
"""Stands in for the SMS gateway at the URL of the "Sms" settings (src/appsettings.json).

Answers every POST with 200 and records its JSON body ({"to": mobile, "text": message}) as one line
of the file given, so a run or a test can read what was sent.
Usage: gateway.py [PORT (2580)] [FILE (/tmp/clientserver-sms.jsonl)]
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

port = int(sys.argv[1]) if len(sys.argv) > 1 else 2580
record = sys.argv[2] if len(sys.argv) > 2 else "/tmp/clientserver-sms.jsonl"


class Gateway(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        with open(record, "ab") as f:
            f.write(body.replace(b"\n", b" ") + b"\n")
        self.send_response(200)
        self.end_headers()


HTTPServer(("127.0.0.1", port), Gateway).serve_forever()
