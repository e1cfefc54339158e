#!/usr/bin/env python3
# Stand-in for the affiliate service the program calls at its real host names, which cannot be had
# here: the account sign-in (login.taobao.com) and the publisher web API (pub.alimama.com): account
# context, ad zones and guides (list, create), goods search and display, link conversion, earnings
# and orders. Sign-in is not rebuilt: the account and password of the data file get a session
# cookie, and every other call answers only for it ("nologin" otherwise). Ad zones and guides start
# from the data file; those created are kept in memory for the run. Orders are not filtered by date.
# stubs/affiliate.sh maps the host names to 127.0.0.1, makes and trusts the certificate, starts this.
# Usage: python3 stubs/affiliate_server.py data.json cert.pem key.pem [port]   (port default 443)
import hashlib
import json
import re
import ssl
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

DATA = {}


def digest(*parts):
    return hashlib.sha1("|".join(str(p) for p in parts).encode()).hexdigest()


def session():
    return {"cookie2": digest("session", DATA["account"], DATA["password"])[:32],
            "_tb_token_": digest("token", DATA["account"], DATA["password"])[:13]}


def ok(data):
    return {"ok": True, "invalidKey": None, "info": {"ok": True, "message": None}, "data": data}


def refuse(message):
    return {"ok": False, "invalidKey": None, "info": {"ok": False, "message": message}, "data": {}}


def pid(adzone):
    return "mm_%s_%s_%s" % (DATA["memberid"], adzone["siteid"], adzone["adzoneid"])


def site(siteid):
    return next((g for g in DATA["guides"] if str(g["siteid"]) == str(siteid)), None)


def goods_id(text):
    m = re.search(r"[?&](?:id|itemId|item_id)=(\d+)", text or "")
    return m.group(1) if m else (text if (text or "").isdigit() else None)


def context(q, form):
    return ok({"memberid": DATA["memberid"], "mmNick": DATA["nick"]})


def adzone_list(q, form):
    per, page = int(q.get("perPageSize", "40")), int(q.get("toPage", "1"))
    rows = [{"siteid": a["siteid"], "sitename": site(a["siteid"])["name"], "name": a["name"],
             "adzoneid": a["adzoneid"], "memberid": DATA["memberid"], "adzonePid": pid(a)} for a in DATA["adzones"]]
    pages = max(1, (len(rows) + per - 1) // per)
    return ok({"pagelist": rows[(page - 1) * per:page * per],
               "paginator": {"page": page, "pages": pages, "items": len(rows), "itemsPerPage": per}})


def guide_list(q, form):
    return ok({"otherList": [{"siteid": g["siteid"], "name": g["name"]} for g in DATA["guides"]]})


def guide_add(q, form):
    if not form.get("name"):
        return refuse("导购名称不能为空")
    siteid = max([int(g["siteid"]) for g in DATA["guides"]], default=1000) + 1
    DATA["guides"].append({"siteid": siteid, "name": form["name"], "account1": form.get("account1", "")})
    return ok({"siteId": siteid})


def adzone_create(q, form):
    if site(form.get("siteid")) is None or not form.get("newadzonename"):
        return refuse("导购位不存在或推广位名称为空")
    adzoneid = max([int(a["adzoneid"]) for a in DATA["adzones"]], default=2000) + 1
    DATA["adzones"].append({"siteid": int(form["siteid"]), "adzoneid": adzoneid, "name": form["newadzonename"]})
    return ok({"adzoneId": adzoneid, "siteId": int(form["siteid"])})


def search(q, form):
    gid = goods_id(q.get("q"))
    g = DATA["goods"].get(gid or "")
    if g is None:
        return ok({"pageList": None})
    return ok({"pageList": [{"auctionId": int(gid), "title": g["title"], "pictUrl": g["pic"], "zkPrice": g["price"],
                             "tkRate": g["tkRate"], "biz30day": g["biz30day"], "sellerId": g["sellerId"],
                             "nick": g["nick"], "shopTitle": g["shopTitle"]}]})


def urltrans(q, form):
    adzone = next((a for a in DATA["adzones"] if str(a["siteid"]) == q.get("siteid") and str(a["adzoneid"]) == q.get("adzoneid")), None)
    url = q.get("promotionURL", "")
    gid = goods_id(url)
    activity = re.search(r"[?&]activity_?[iI]d=(\w+)", url)
    if adzone is None:
        return refuse("推广位不存在")
    if activity and activity.group(1) not in DATA["goods"].get(gid or "", {}).get("activityIds", []):
        return refuse("优惠券已失效")
    h = digest(gid or url, pid(adzone))
    return ok({"sclick": "https://s.click.taobao.com/t?e=" + h, "shortLinkUrl": "https://s.click.taobao.com/" + h[:8],
               "taoToken": "￥" + h[8:19] + "￥", "qrCodeUrl": ""})


def display(q, form):
    g = DATA["goods"].get(q.get("itemId", ""))
    items = [] if g is None else [{"ds_nid": int(q["itemId"]), "ds_title": g["title"], "ds_img": {"src": g["pic"]},
                                   "ds_nick": g["nick"], "ds_shopname": g["shopTitle"], "ds_user_id": g["sellerId"],
                                   "ds_reserve_price": g["price"], "ds_sell": g["biz30day"]}]
    return {"code": 200, "data": {"items": items}}


def estimates(q, form):
    return ok(DATA["estimates"])


def orders(q, form):
    per, page = int(q.get("perPageSize", "20")), int(q.get("toPage", "1"))
    rows = DATA["orders"]
    last = max(1, (len(rows) + per - 1) // per)
    return ok({"paymentList": rows[(page - 1) * per:page * per],
               "paginator": {"page": page, "firstPage": 1, "lastPage": last, "pages": last, "items": len(rows), "itemsPerPage": per}})


PUB = {
    "/common/getUnionPubContextInfo.json": context,
    "/common/adzone/adzoneManage.json": adzone_list,
    "/common/adzone/newSelfAdzone2.json": guide_list,
    "/common/site/generalize/guideAdd.json": guide_add,
    "/common/adzone/selfAdzoneCreate.json": adzone_create,
    "/items/search.json": search,
    "/urltrans/urltrans.json": urltrans,
    "/items/display.json": display,
    "/common/finance/getEstimates.json": estimates,
    "/report/getTbkPaymentDetails.json": orders,
}


class Handler(BaseHTTPRequestHandler):
    def reply(self, body, headers=(), ctype="application/json;charset=UTF-8"):
        data = (body if isinstance(body, str) else json.dumps(body, ensure_ascii=False)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        for h in headers:
            self.send_header(*h)
        self.end_headers()
        self.wfile.write(data)

    def handle_any(self, form):
        url = urllib.parse.urlsplit(self.path)
        q = dict(urllib.parse.parse_qsl(url.query, keep_blank_values=True))
        host = (self.headers.get("Host") or "").split(":")[0]
        if host == "login.taobao.com" and url.path == "/member/login.jhtml" and self.command == "POST":
            if form.get("TPL_username") == DATA["account"] and form.get("TPL_password") == DATA["password"]:
                return self.reply("<html><body>ok</body></html>", [("Set-Cookie", "%s=%s; Path=/" % kv) for kv in session().items()], "text/html;charset=UTF-8")
            return self.reply("<html><body>账号或密码错误</body></html>", ctype="text/html;charset=UTF-8")
        if host != "pub.alimama.com" or url.path not in PUB:
            return self.send_error(404)
        cookies = {}
        for part in (self.headers.get("Cookie") or "").split(";"):
            name, _, value = part.strip().partition("=")
            cookies[name] = value
        if any(cookies.get(k) != v for k, v in session().items()):
            return self.reply(refuse("nologin"))
        self.reply(PUB[url.path](q, form))

    def do_GET(self):
        self.handle_any({})

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
        self.handle_any(dict(urllib.parse.parse_qsl(body, keep_blank_values=True)))


if __name__ == "__main__":
    with open(sys.argv[1], encoding="utf-8") as f:
        DATA = json.load(f)
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[4]) if len(sys.argv) > 4 else 443), Handler)
    tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    tls.load_cert_chain(sys.argv[2], sys.argv[3])
    server.socket = tls.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
