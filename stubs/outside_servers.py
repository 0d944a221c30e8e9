#!/usr/bin/env python3
"""Stand-in for DalriZo's outside servers, on 127.0.0.1 only (Python 3 stdlib):
  - Safaricom M-PESA API (StkService; setting MpesaBaseUrl = http://127.0.0.1:PORT/):
      GET  /oauth/v1/generate, POST /mpesa/stkpush/v1/processrequest, POST /mpesa/stkpushquery/v1/query
      Checks key/secret and Password = base64(BusinessShortCode+PassKey+Timestamp). A payment
      service stand-in: no push ever reports paid (pending, then ResultCode 1032 cancelled).
  - SMS gateway (SmsSettings.ApiUrl = http://127.0.0.1:PORT/sms/send): form post or query;
      checks userid/password/senderid; GET /sms/messages lists the messages kept.
  - Licensing server (setting LicenseBaseUrl = http://127.0.0.1:PORT/pos_api/): always refuses.
  - Update server (setting UpdateUrl = http://127.0.0.1:PORT/pos_api/check-update.php):
      {version, url} from --update-version / --update-file; GET /downloads/<name> serves the file.
  - Installation tracking (setting TrackingUrl = http://127.0.0.1:PORT/pos_api/track-installation.php):
      keeps each post; GET /pos_api/installations lists them.
Usage: python3 stubs/outside_servers.py [--port N] [options]  (every option also reads STUB_<NAME> from env)
"""
import argparse, base64, json, os, secrets, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

OPTS = [("port", "8099"), ("mpesa_key", "test-key"), ("mpesa_secret", "test-secret"),
        ("mpesa_passkey", "test-passkey"), ("stk_wait", "15"),
        ("sms_user", "demo"), ("sms_password", "demo-pass"), ("sms_sender", "DALRIZO"),
        ("sms_log", "sms_messages.jsonl"), ("tracking_log", "installations.jsonl"),
        ("update_version", "0.0.0"), ("update_file", "")]
ap = argparse.ArgumentParser(description="Stand-in outside servers for DalriZo")
for name, default in OPTS:
    ap.add_argument("--" + name.replace("_", "-"), default=os.environ.get("STUB_" + name.upper(), default))
cfg = ap.parse_args()

lock = threading.Lock()
tokens = {}   # access_token -> expiry time
pushes = {}   # CheckoutRequestID -> push details


def append_line(path, record):
    with lock, open(path, "a", encoding="utf-8") as f:
        f.write(json.dumps(record) + "\n")


def read_lines(path):
    if not os.path.exists(path):
        return []
    with lock, open(path, encoding="utf-8") as f:
        return [json.loads(line) for line in f if line.strip()]


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, obj):
        body = json.dumps(obj, separators=(",", ":")).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")

    def json_body(self):
        try:
            return json.loads(self.body() or "{}")
        except ValueError:
            return None

    def do_GET(self):
        self.route("GET")

    def do_POST(self):
        self.route("POST")

    def route(self, method):
        url = urlsplit(self.path)
        path = url.path.rstrip("/")
        handlers = {
            ("GET", "/oauth/v1/generate"): self.mpesa_token,
            ("POST", "/mpesa/stkpush/v1/processrequest"): self.stk_push,
            ("POST", "/mpesa/stkpushquery/v1/query"): self.stk_query,
            ("GET", "/sms/send"): lambda: self.sms_send(url.query),
            ("POST", "/sms/send"): lambda: self.sms_send(self.body()),
            ("GET", "/sms/messages"): lambda: self.reply(200, read_lines(cfg.sms_log)),
            ("POST", "/pos_api/initiate-payment.php"): self.licence_pay,
            ("POST", "/pos_api/check-payment.php"): self.licence_check,
            ("GET", "/pos_api/check-update.php"): self.update_info,
            ("POST", "/pos_api/track-installation.php"): self.track,
            ("GET", "/pos_api/installations"): lambda: self.reply(200, read_lines(cfg.tracking_log)),
        }
        h = handlers.get((method, path))
        if h:
            return h()
        if method == "GET" and path.startswith("/downloads/"):
            return self.download(path[len("/downloads/"):])
        self.reply(404, {"error": "not found", "path": path})

    # ---- M-PESA ----
    def bearer_ok(self):
        auth = self.headers.get("Authorization", "")
        token = auth[7:] if auth.startswith("Bearer ") else ""
        with lock:
            return tokens.get(token, 0) > time.time()

    def password_ok(self, req):
        raw = str(req.get("BusinessShortCode", "")) + cfg.mpesa_passkey + str(req.get("Timestamp", ""))
        ts = str(req.get("Timestamp", ""))
        return len(ts) == 14 and ts.isdigit() and req.get("Password") == base64.b64encode(raw.encode()).decode()

    def mpesa_token(self):
        auth = self.headers.get("Authorization", "")
        expected = base64.b64encode(f"{cfg.mpesa_key}:{cfg.mpesa_secret}".encode()).decode()
        if auth != "Basic " + expected:
            return self.reply(400, {"errorCode": "400.008.01", "errorMessage": "Invalid Authentication passed"})
        token = secrets.token_urlsafe(24)
        with lock:
            tokens[token] = time.time() + 3599
        self.reply(200, {"access_token": token, "expires_in": "3599"})

    def mpesa_checks(self):
        req = self.json_body()
        if not self.bearer_ok():
            self.reply(401, {"errorCode": "404.001.03", "errorMessage": "Invalid Access Token"})
        elif not isinstance(req, dict):
            self.reply(400, {"errorCode": "400.002.02", "errorMessage": "Bad Request - Invalid JSON"})
        elif not self.password_ok(req):
            self.reply(400, {"errorCode": "400.002.02", "errorMessage": "Bad Request - Invalid Password"})
        else:
            return req
        return None

    def stk_push(self):
        req = self.mpesa_checks()
        if req is None:
            return
        missing = [k for k in ("Amount", "PartyA", "PartyB", "PhoneNumber", "CallBackURL", "TransactionType")
                   if str(req.get(k, "")).strip() == ""]
        if missing or not str(req["Amount"]).isdigit() or int(req["Amount"]) < 1:
            return self.reply(400, {"errorCode": "400.002.02", "errorMessage": "Bad Request - Invalid " + (missing or ["Amount"])[0]})
        merchant_id = f"{secrets.randbelow(90000) + 10000}-{secrets.randbelow(9000000) + 1000000}-1"
        checkout_id = "ws_CO_" + time.strftime("%d%m%Y%H%M%S") + secrets.token_hex(6)
        with lock:
            pushes[checkout_id] = {"created": time.time(), "merchant": merchant_id, "request": req}
        print(f"STK push {checkout_id}: KES {req['Amount']} from {req['PhoneNumber']} to {req['PartyB']}", flush=True)
        self.reply(200, {"MerchantRequestID": merchant_id, "CheckoutRequestID": checkout_id, "ResponseCode": "0",
                         "ResponseDescription": "Success. Request accepted for processing",
                         "CustomerMessage": "Success. Request accepted for processing"})

    def stk_query(self):
        req = self.mpesa_checks()
        if req is None:
            return
        cid = req.get("CheckoutRequestID")
        with lock:
            push = pushes.get(cid)
        if push is None:
            return self.reply(400, {"errorCode": "400.002.02", "errorMessage": "Bad Request - Invalid CheckoutRequestID"})
        if time.time() - push["created"] < float(cfg.stk_wait):
            return self.reply(500, {"requestId": push["merchant"], "errorCode": "500.001.1001",
                                    "errorMessage": "The transaction is being processed"})
        self.reply(200, {"ResponseCode": "0", "ResponseDescription": "The service request has been accepted successsfully",
                         "MerchantRequestID": push["merchant"], "CheckoutRequestID": cid,
                         "ResultCode": "1032", "ResultDesc": "Request cancelled by user"})

    # ---- SMS gateway ----
    def sms_send(self, raw):
        f = {k: v[0] for k, v in parse_qs(raw, keep_blank_values=True).items()}
        if f.get("userid") != cfg.sms_user or f.get("password") != cfg.sms_password:
            return self.reply(200, {"status": "error", "reason": "Invalid userid or password"})
        if f.get("senderid") != cfg.sms_sender:
            return self.reply(200, {"status": "error", "reason": "Invalid senderid"})
        mobile = f.get("mobile", "")
        if not (mobile.isdigit() and 9 <= len(mobile) <= 15) or not f.get("msg"):
            return self.reply(200, {"status": "error", "reason": "Invalid mobile or empty msg"})
        msg_id = secrets.token_hex(8)
        append_line(cfg.sms_log, {"id": msg_id, "time": time.strftime("%Y-%m-%dT%H:%M:%S"), "mobile": mobile,
                                  "senderid": f["senderid"], "msg": f["msg"], "msgType": f.get("msgType"),
                                  "sendMethod": f.get("sendMethod"), "method": self.command})
        self.reply(200, {"status": "success", "mobile": mobile, "msgId": msg_id})

    # ---- Licensing server: always refuses ----
    def licence_pay(self):
        req = self.json_body() or {}
        print(f"Licence payment refused for machine {req.get('machineId')}", flush=True)
        self.reply(402, {"status": "failed", "message": "Licence sales are closed on this server"})

    def licence_check(self):
        self.reply(200, {"status": "failed", "message": "No licence for this machine"})

    # ---- Update server ----
    def update_info(self):
        name = os.path.basename(cfg.update_file) if cfg.update_file else ""
        host = self.headers.get("Host") or f"127.0.0.1:{cfg.port}"
        self.reply(200, {"version": cfg.update_version, "url": f"http://{host}/downloads/{name}" if name else ""})

    def download(self, name):
        if not cfg.update_file or name != os.path.basename(cfg.update_file) or not os.path.isfile(cfg.update_file):
            return self.reply(404, {"error": "no such file"})
        with open(cfg.update_file, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    # ---- Installation tracking ----
    def track(self):
        req = self.json_body()
        if not isinstance(req, dict) or not req.get("machineId"):
            return self.reply(400, {"status": "error", "message": "machineId required"})
        req["receivedAt"] = time.strftime("%Y-%m-%dT%H:%M:%S")
        append_line(cfg.tracking_log, req)
        self.reply(200, {"status": "success"})


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(cfg.port)), Handler)
    print(f"Stand-in servers on http://127.0.0.1:{cfg.port}/", flush=True)
    server.serve_forever()
