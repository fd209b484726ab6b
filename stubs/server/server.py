#!/usr/bin/env python3
"""Stand-in for the plan vendor's servers (not the real service), for use on this machine only.

One process answers every *.example host of the two programs (start.sh maps them to 127.0.0.1),
over http and https, routing by path alone:
  GET  /<feed>.xml                              draw feed: <row expect opencode opentime/>, oldest first
  GET  /api/lotyHistory.php?loty=TID&rows=N     history API: <row expect="yyyyMMdd-nnn" .../>, newest first
  GET  /Count_down/index?loty=TID               countdown JSON {code,msg,data:{next_except,next_time}}
  GET  /PlanParameters/<cName>/<plan>.xml       plan-parameter seed
  GET  .../vertxt.xml, .../AutoUpdater/<name>   update site
  GET  /api/yzlogin.asp?user=&password=         legacy sign-in check (plain text)
  GET  /ad/fumeiti.html, /ad/reg.html, /, /user/getpassword.asp   information and registration pages
  POST /API/ServiceCBX.asmx                     SOAP 1.1 RegUser2, ModifyUser, GetPlanByUID
  POST /Login/sendEmailVerify, /Login/updateEmail   password recovery JSON
Draws are computed from data/lotteries.tsv and the clock; users and verification codes are kept in
the state folder (users.json; codes "mailed" to outbox.txt).
"""
import argparse
import base64
import gzip
import hashlib
import json
import os
import random
import ssl
import sys
import threading
import time
import xml.etree.ElementTree as ET
from datetime import datetime, timedelta
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.realpath(__file__))
DATA = os.path.join(HERE, "data")
REPO = os.path.abspath(os.path.join(HERE, "..", ".."))
FEED_ROWS = 120            # rows in a draw feed (DownData.GetExpect)
SEQ_EPOCH = datetime(2020, 1, 1)
STATE = "/tmp/ip-standin"
LOCK = threading.Lock()


def read_tsv(name):
    rows = []
    with open(os.path.join(DATA, name), encoding="utf-8") as f:
        for line in f:
            line = line.rstrip("\n")
            if line and not line.startswith("#"):
                rows.append(line.split("\t"))
    return rows


class Lottery:
    def __init__(self, cols):
        self.feed, self.id, self.tid, self.family = cols[0], cols[1], cols[2], cols[3]
        self.interval, self.per_day = int(cols[4]), int(cols[5])
        self.first = 0
        if cols[6] != "-":
            h, m, s = (int(x) for x in cols[6].split(":"))
            self.first = h * 3600 + m * 60 + s
        self.style = cols[7]

    def expect(self, day, k):
        if self.style == "seq":
            return str(k)
        if self.style == "year3":
            return "%d%03d" % (day.year, day.timetuple().tm_yday)
        return day.strftime("%Y%m%d") + ("%04d" % k if self.style == "date4" else "%03d" % k)

    def history_expect(self, day, k):
        e = self.expect(day, k)
        if self.style == "seq":
            return e
        return e[:4] + "-" + e[4:] if self.style == "year3" else e[:8] + "-" + e[8:]

    def draw_time(self, day, k):
        if self.style == "seq":
            return SEQ_EPOCH + timedelta(seconds=k * self.interval)
        return datetime.combine(day, datetime.min.time()) + timedelta(seconds=self.first + (k - 1) * self.interval)

    def past_draws(self, now, count):
        """(day, k, time) of the newest `count` draws not later than now, newest first."""
        out = []
        if self.style == "seq":
            n = int((now - SEQ_EPOCH).total_seconds() // self.interval)
            while n >= 0 and len(out) < count:
                out.append((None, n, self.draw_time(None, n)))
                n -= 1
            return out
        day = now.date()
        while len(out) < count:
            for k in range(self.per_day, 0, -1):
                t = self.draw_time(day, k)
                if t <= now:
                    out.append((day, k, t))
                    if len(out) == count:
                        break
            day -= timedelta(days=1)
        return out

    def next_draw(self, now):
        if self.style == "seq":
            n = int((now - SEQ_EPOCH).total_seconds() // self.interval) + 1
            return None, n, self.draw_time(None, n)
        for day in (now.date(), now.date() + timedelta(days=1)):
            for k in range(1, self.per_day + 1):
                t = self.draw_time(day, k)
                if t > now:
                    return day, k, t

    def opencode(self, expect):
        rnd = random.Random(hashlib.sha256((self.feed + "|" + expect).encode()).digest())
        if self.family == "ssc":
            return ",".join(str(rnd.randrange(10)) for _ in range(5))
        if self.family == "hk6":
            return ",".join("%02d" % n for n in rnd.sample(range(1, 50), 7))
        nums = list(range(1, 11))
        rnd.shuffle(nums)
        return ",".join(("%d" if self.family == "pk10u" else "%02d") % n for n in nums)


LOTTERIES = [Lottery(c) for c in read_tsv("lotteries.tsv")]
BY_FEED = {l.feed: l for l in LOTTERIES}
BY_TID = {l.tid: l for l in LOTTERIES}
PLANS = dict((c[0], c[1] if len(c) > 1 else "") for c in read_tsv("plans.tsv"))
UPDATE_FILES = dict((c[0], os.path.join(REPO, c[1])) for c in read_tsv("update_files.tsv"))


def md52(s):
    """Middle 8 bytes of MD5 as lower hex, as CommFunc.MD52 (Encoding.Default is UTF-8 on Mono)."""
    return hashlib.md5(s.encode("utf-8")).hexdigest()[8:24]


# ---- user store (state folder) -------------------------------------------------------------

def load_users():
    try:
        with open(os.path.join(STATE, "users.json"), encoding="utf-8") as f:
            return json.load(f)
    except FileNotFoundError:
        return {"next_id": 1, "users": []}


def save_users(store):
    path = os.path.join(STATE, "users.json")
    with open(path + ".tmp", "w", encoding="utf-8") as f:
        json.dump(store, f, ensure_ascii=False, indent=1)
    os.replace(path + ".tmp", path)


def find_user(store, key, value):
    for u in store["users"]:
        if str(u[key]).lower() == str(value).lower():
            return u
    return None


# ---- answers -------------------------------------------------------------------------------

def feed_xml(lot):
    rows = lot.past_draws(datetime.now(), FEED_ROWS)
    lines = ['<?xml version="1.0" encoding="utf-8"?>', "<xml>"]
    for day, k, t in reversed(rows):
        e = lot.expect(day, k)
        lines.append('<row expect="%s" opencode="%s" opentime="%s"/>' % (e, lot.opencode(e), t.strftime("%Y-%m-%d %H:%M:%S")))
    lines.append("</xml>")
    return "\n".join(lines)


def history_xml(lot, rows):
    lines = ['<?xml version="1.0" encoding="utf-8"?>', "<xml>"]
    for day, k, t in lot.past_draws(datetime.now(), rows):
        lines.append('<row expect="%s" opencode="%s" opentime="%s"/>' % (
            lot.history_expect(day, k), lot.opencode(lot.expect(day, k)), t.strftime("%Y-%m-%d %H:%M:%S")))
    lines.append("</xml>")
    return "\n".join(lines)


def countdown(lot):
    now = datetime.now()
    day, k, t = lot.next_draw(now)
    return {"code": 200, "msg": "ok",
            "data": {"next_except": lot.expect(day, k), "next_time": int((t - now).total_seconds()) + 1}}


def plan_parameters(cname, plan):
    with open(os.path.join(DATA, "planparameters.xml"), encoding="utf-8") as f:
        text = f.read()
    digest = hashlib.sha512((cname + "/" + plan).encode("utf-8")).digest()
    return text.replace("{modulus}", ",".join(str(b) for b in digest))


def site_version():
    """The version is the time the program being updated (verify.exe) was built; "" while it is missing."""
    p = UPDATE_FILES.get("verify.exe", "")
    return datetime.fromtimestamp(os.path.getmtime(p)).strftime("%Y%m%d%H%M%S") if os.path.isfile(p) else ""


def vertxt():
    with open(os.path.join(DATA, "vertxt.xml"), encoding="utf-8") as f:
        return f.read().replace("{version}", site_version())


def soap_call(op, p):
    if op == "RegUser2":
        with LOCK:
            store = load_users()
            if p.get("user", "") == "":
                return "用户名不能为空。"
            if find_user(store, "user", p["user"]) is not None:
                return "用户名已存在，请更换其他用户名。"
            uid = store["next_id"]
            store["next_id"] = uid + 1
            store["users"].append({"id": uid, "user": p["user"], "pw": p.get("pwMd5", ""), "qqmail": p.get("qqmail", ""),
                                   "nick": p.get("nick", ""), "mobile": p.get("mobile", ""), "agentId": p.get("agentId", "0")})
            save_users(store)
            return "True_%d" % uid
    if op == "ModifyUser":
        with LOCK:
            store = load_users()
            u = find_user(store, "id", p.get("id", ""))
            if u is None:
                return "用户不存在。"
            if u["pw"] != p.get("oldPwMd5", ""):
                return "旧密码不正确。"
            if p.get("newPwMd5", "") != p.get("newPw2Md5", ""):
                return "两次输入的新密码不一致。"
            u["pw"] = p["newPwMd5"]
            save_users(store)
            return "True_%d" % u["id"]
    if op == "GetPlanByUID":
        plan = PLANS.get(p.get("infoId", ""))
        if plan is None:
            return "False"
        return base64.b64encode(gzip.compress(plan.encode("utf-8"))).decode("ascii")
    return None


def send_email_verify(form):
    with LOCK:
        store = load_users()
        u = find_user(store, "user", form.get("username", ""))
        if u is None:
            return {"code": 404, "msg": "用户名不存在。", "data": []}
        u["code"] = "%06d" % random.SystemRandom().randrange(1000000)
        save_users(store)
        with open(os.path.join(STATE, "outbox.txt"), "a", encoding="utf-8") as f:
            f.write("%s\t%s\t%s\t%s\n" % (datetime.now().strftime("%Y-%m-%d %H:%M:%S"), u["user"], u["qqmail"], u["code"]))
        return {"code": 200, "msg": "验证码已发送到您的注册邮箱，请查收。", "data": [u["qqmail"]]}


def update_email(form):
    with LOCK:
        store = load_users()
        u = find_user(store, "user", form.get("username", ""))
        if u is None:
            return {"code": 404, "msg": "用户名不存在。", "data": []}
        if not u.get("code") or u["code"] != form.get("code", ""):
            return {"code": 400, "msg": "验证码错误。", "data": []}
        u["pw"] = md52(form.get("newPassword", ""))
        del u["code"]
        save_users(store)
        return {"code": 200, "msg": "密码修改成功，请使用新密码登录。", "data": []}


TEMPURI = "http://tempuri.org/"
SOAP_REPLY = ('<?xml version="1.0" encoding="utf-8"?>'
              '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" '
              'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
              '<soap:Body>%s</soap:Body></soap:Envelope>')

PAGES = {"/": "index.html", "/ad/fumeiti.html": "ad/fumeiti.html", "/ad/reg.html": "ad/reg.html",
         "/user/getpassword.asp": "user/getpassword.asp"}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    timeout = 60

    def setup(self):
        super().setup()
        if isinstance(self.connection, ssl.SSLSocket):
            try:
                self.connection.do_handshake()
            except (ssl.SSLError, OSError):
                self.close_connection = True

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s %s\n" % (datetime.now().strftime("%H:%M:%S"), self.headers.get("Host", "-") if hasattr(self, "headers") else "-", fmt % args))

    def reply(self, status, body, ctype="text/plain; charset=utf-8"):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def reply_json(self, obj):
        self.reply(200, json.dumps(obj, ensure_ascii=False), "application/json; charset=utf-8")

    def do_GET(self):
        url = urlsplit(self.path)
        path, q = unquote(url.path), parse_qs(url.query)
        arg = lambda k, d="": q.get(k, [d])[0]
        parts = [x for x in path.split("/") if x]
        if path == "/api/lotyHistory.php":
            lot = BY_TID.get(arg("loty"))
            if lot is None:
                return self.reply(404, "unknown loty")
            return self.reply(200, history_xml(lot, max(1, min(int(arg("rows", "200") or 200), 1000))), "text/xml; charset=utf-8")
        if path == "/Count_down/index":
            lot = BY_TID.get(arg("loty"))
            if lot is None:
                return self.reply_json({"code": 404, "msg": "彩种不存在。", "data": None})
            return self.reply_json(countdown(lot))
        if len(parts) == 3 and parts[0] == "PlanParameters" and parts[2].endswith(".xml"):
            return self.reply(200, plan_parameters(parts[1], parts[2][:-4]), "text/xml; charset=utf-8")
        if parts and parts[-1] == "vertxt.xml":
            return self.reply(200, vertxt(), "text/xml; charset=utf-8")
        if len(parts) >= 2 and parts[-2] == "AutoUpdater":
            p = UPDATE_FILES.get(parts[-1])
            if p is None or not os.path.isfile(p):
                return self.reply(404, "not found")
            with open(p, "rb") as f:
                return self.reply(200, f.read(), "application/octet-stream")
        if path == "/api/yzlogin.asp":
            with LOCK:
                u = find_user(load_users(), "user", arg("user"))
            return self.reply(200, "True_%d" % u["id"] if u is not None and u["pw"] == arg("password") else "False")
        if len(parts) == 1 and parts[0].endswith(".xml") and parts[0][:-4] in BY_FEED:
            return self.reply(200, feed_xml(BY_FEED[parts[0][:-4]]), "text/xml; charset=utf-8")
        if path in PAGES:
            with open(os.path.join(DATA, "pages", PAGES[path]), encoding="utf-8") as f:
                return self.reply(200, f.read(), "text/html; charset=utf-8")
        self.reply(404, "not found")

    def do_POST(self):
        path = urlsplit(self.path).path
        body = self.rfile.read(int(self.headers.get("Content-Length", "0") or 0))
        if path.lower() == "/api/servicecbx.asmx":
            try:
                env = ET.fromstring(body)
                bodies = [e for e in env if e.tag.endswith("}Body")]
                call = list(bodies[0])[0]
                op = call.tag.split("}")[-1]
                params = dict((c.tag.split("}")[-1], c.text or "") for c in call)
            except (ET.ParseError, IndexError):
                return self.reply(400, "bad SOAP request")
            # as the ASMX service: operation and its parameters in http://tempuri.org/, SOAPAction to match
            ok = all(e.tag.startswith("{%s}" % TEMPURI) for e in [call] + list(call))
            ok = ok and self.headers.get("SOAPAction", "").strip('"') == TEMPURI + op
            result = soap_call(op, params) if ok else None
            if result is None:
                fault = ('<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s</faultstring></soap:Fault>'
                         % escape("unknown operation or namespace: " + call.tag))
                return self.reply(500, SOAP_REPLY % fault, "text/xml; charset=utf-8")
            resp = '<%sResponse xmlns="http://tempuri.org/"><%sResult>%s</%sResult></%sResponse>' % (op, op, escape(result), op, op)
            return self.reply(200, SOAP_REPLY % resp, "text/xml; charset=utf-8")
        form = dict((k, v[0]) for k, v in parse_qs(body.decode("utf-8"), keep_blank_values=True).items())
        if path == "/Login/sendEmailVerify":
            return self.reply_json(send_email_verify(form))
        if path == "/Login/updateEmail":
            return self.reply_json(update_email(form))
        self.reply(404, "not found")


def main():
    global STATE
    ap = argparse.ArgumentParser(description="Stand-in for the plan vendor's servers.")
    ap.add_argument("--state", default=STATE)
    ap.add_argument("--bind", default="127.0.0.1")
    ap.add_argument("--http-port", type=int, default=80)
    ap.add_argument("--https-port", type=int, default=443)
    ap.add_argument("--cert")
    ap.add_argument("--key")
    a = ap.parse_args()
    STATE = a.state
    os.makedirs(STATE, exist_ok=True)
    servers = [ThreadingHTTPServer((a.bind, a.http_port), Handler)]
    if a.cert:
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(a.cert, a.key)
        s = ThreadingHTTPServer((a.bind, a.https_port), Handler)
        s.socket = ctx.wrap_socket(s.socket, server_side=True, do_handshake_on_connect=False)
        servers.append(s)
    for s in servers:
        s.daemon_threads = True
        threading.Thread(target=s.serve_forever, daemon=True).start()
    sys.stderr.write("stand-in serving on %s ports %s\n" % (a.bind, ", ".join(str(s.server_address[1]) for s in servers)))
    while True:
        time.sleep(3600)


if __name__ == "__main__":
    main()
