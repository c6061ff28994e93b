#!/usr/bin/env python3
"""Stand-in for the remote sign-in service that the desktop program's LoginForm calls:
POST {ServiceURL}badgeAdminUserLogin with the form fields email, password and event_code and the headers
username and password.
It answers {status:"1", message, user_info, ip_address} for an email, password and event in its list,
else {status:"0", message}. Usage: signin_service.py [PORT [USERS_JSON]] (8085, users.json beside it)."""
import json, os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8085
LIST = json.load(open(sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "users.json")))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        q = {k: v[0] for k, v in parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()).items()}
        if self.path != "/badgeAdminUserLogin":
            return self.answer(404, {"status": "0", "message": "Not found"})
        if (self.headers.get("username"), self.headers.get("password")) != (LIST["username"], LIST["password"]):
            return self.answer(200, {"status": "0", "message": "The service's user name or password is wrong."})
        key = (q.get("email"), q.get("password"), q.get("event_code"))
        user = next((u for u in LIST["users"] if (u["email"], u["password"], u["event_code"]) == key), None)
        if user is None:
            return self.answer(200, {"status": "0", "message": "Wrong email, password or event ID."})
        self.answer(200, {"status": "1", "message": "Signed in.", "user_info": user["user_info"], "ip_address": self.client_address[0]})

    def answer(self, code, body):
        data = json.dumps(body, ensure_ascii=False).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
