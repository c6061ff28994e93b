#!/usr/bin/env python3
"""Stand-in for the sign-in service that issues the back end's tokens (not part of this program).

Mints an HS256 JWT with the key, issuer and audience of src/appsettings.json:
  python3 stubs/signin/mint_token.py CLIENT_ID USER_ID [PERMISSION ...]
e.g. python3 stubs/signin/mint_token.py 1 user-1 Unit.Read Unit.Create
"""
import base64, hashlib, hmac, json, os, sys, time

def b64(data):
    return base64.urlsafe_b64encode(data).rstrip(b"=").decode()

def mint(client_id, user_id, permissions, settings):
    jwt = json.load(open(settings))["Jwt"]
    now = int(time.time())
    payload = {"ClientId": str(client_id),
               "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier": user_id,
               "Permission": list(permissions), "iss": jwt["Issuer"], "aud": jwt["Audience"],
               "iat": now, "nbf": now, "exp": now + 12 * 3600}
    signing = b64(json.dumps({"alg": "HS256", "typ": "JWT"}).encode()) + "." + b64(json.dumps(payload).encode())
    signature = hmac.new(jwt["Key"].encode(), signing.encode(), hashlib.sha256).digest()
    return signing + "." + b64(signature)

if __name__ == "__main__":
    if len(sys.argv) < 3:
        sys.exit(__doc__)
    here = os.path.dirname(os.path.abspath(__file__))
    print(mint(sys.argv[1], sys.argv[2], sys.argv[3:], os.path.join(here, "..", "..", "src", "appsettings.json")))
