#!/usr/bin/env python3
# Stand-in for the program's vendor server (group list, group offers, blacklist, agent-shopping
# orders, goods lookup, last collection time, version file, licence), which cannot be had here.
# It reads a JSON data file at start, keeps it in memory and answers from it on 127.0.0.1.
# Usage: python3 stubs/vendor_server.py [data.json] [port]   (defaults: stubs/vendor-data.json, 8701)
import json
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

DATA = {}


def after(items, key, cursor):
    return [i for i in items if int(i.get(key, 0)) > int(cursor or 0)]


def group_list(q, form):
    return [dict(g, maxid=str(g.get("maxid", "0"))) for g in DATA.get("groups", [])]


def read_group_msg(q, form):
    pages = []
    for want in json.loads(form.get("data", "[]")):
        offers = [o for o in DATA.get("offers", []) if o["groupuin"] == want["groupuin"]]
        new = after(offers, "id", want.get("maxid"))
        maxid = str(max([int(o["id"]) for o in new], default=int(want.get("maxid") or 0)))
        pages.append({"groupuin": want["groupuin"], "maxid": maxid,
                      "data": [{"gid": o["groupuin"], "id": str(o["id"]), "msg": o["msg"], "time": str(o.get("time", ""))} for o in new]})
    return {"code": 1, "pagelist": pages, "res": "ok"}


def black_shops(q, form):
    page, num = int(q.get("page", "1")), int(q.get("num", "200"))
    shops = DATA.get("blackshops", [])
    return {"list": shops[(page - 1) * num:page * num]}


def agent_shopping(q, form):
    pids = [p for p in form.get("appids", "").split(",") if p]
    orders = [o for o in after(DATA.get("agentorders", []), "id", form.get("fieldid")) if o["pid"] in pids]
    maxid = max([int(o["id"]) for o in orders], default=int(form.get("fieldid") or 0))
    return {"code": 1002, "data": orders, "maxid": str(maxid), "res": "ok"}


def agent_shopping_id(q, form):
    # The order id the relay starts after (orders up to it count as already relayed).
    return "maxId【返单】%d" % int(DATA.get("agentmaxid", 0))


def goods_info(q, form):
    goods = DATA.get("goods", {}).get(q.get("tao", ""))
    return dict(goods, status=1) if goods else {"status": 0}


def group_new_time(q, form):
    times = DATA.get("grouptimes", {})
    if q.get("uin") not in times:
        return {"ret": "0", "message": "no such group"}
    return {"ret": "1", "message": "ok", "sl_time": times[q["uin"]]}


def licence(q, form):
    # A licence server's stand-in: whatever reaches it is refused.
    return {"code": "0", "msg": "licence refused by the stand-in"}


ROUTES = {
    "/GetGroupList": group_list,
    "/ReadGroupMsg": read_group_msg,
    "/getApi": black_shops,
    "/agentShopping": agent_shopping,
    "/AgentShoppingId": agent_shopping_id,
    "/goodsInfo": goods_info,
    "/GetGroupNewTime": group_new_time,
    "/": licence,
}


class Handler(BaseHTTPRequestHandler):
    def answer(self, body):
        path = urllib.parse.urlsplit(self.path)
        q = dict(urllib.parse.parse_qsl(path.query, keep_blank_values=True))
        form = dict(urllib.parse.parse_qsl(body, keep_blank_values=True))
        if path.path == "/" + DATA.get("proname", "") + ".txt":
            reply = DATA.get("version", "")
        elif path.path in ROUTES:
            reply = ROUTES[path.path](q, form)
        else:
            self.send_error(404)
            return
        data = (reply if isinstance(reply, str) else json.dumps(reply, ensure_ascii=False)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.answer("")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8"))


if __name__ == "__main__":
    with open(sys.argv[1] if len(sys.argv) > 1 else "stubs/vendor-data.json", encoding="utf-8") as f:
        DATA = json.load(f)
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 8701), Handler).serve_forever()
