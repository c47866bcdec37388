#!/usr/bin/python3
# Stand-in for the family web site (MainPort) and its URL control service (ServicePort).
# Every reply is computed from family.json beside this file; pages are sent in windows-1251,
# the encoding the browser reads them in.
import json, os, sys, threading, time, urllib.parse
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, "family.json"), encoding="utf-8") as f:
    DATA = json.load(f)
HOST = sys.argv[1] if len(sys.argv) > 1 else "localhost"
MAIN_PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 8080
SERVICE_PORT = int(sys.argv[3]) if len(sys.argv) > 3 else 8081
SITE = "http://%s:%d" % (HOST, MAIN_PORT)


def account_by(field, value):
    for acc in DATA["accounts"]:
        if acc[field] == value:
            return acc
    return None


def member_by_key(key):
    """(account, member, is_parent) for a parent's or child's key."""
    for acc in DATA["accounts"]:
        if acc["parent"]["key"] == key:
            return acc, acc["parent"], True
        for child in acc["children"]:
            if child["key"] == key:
                return acc, child, False
    return None, None, False


def page(title, body):
    return "<html><head><title>%s</title></head><body>%s</body></html>" % (title, body)


def service_verdict(query):
    """The control service's status code for a request of fields joined by backslashes."""
    fields = {}
    for part in urllib.parse.unquote(query).split("\\"):
        name, sep, value = part.partition("=")
        if sep:
            fields[name] = value
    if "uid" not in fields or "fjdnmurplskmchjdt" not in fields:
        return 100
    uid = fields["uid"]
    if len(uid) != 64 or not uid.isalnum():
        return 120
    acc = account_by("uid", uid)
    if acc is None:
        return 151
    chuid = fields.get("chuid", "")
    if not chuid:
        return 152
    child = next((c for c in acc["children"] if c["key"] == chuid), None)
    if child is None:
        return 230
    url = urllib.parse.urlsplit(fields["fjdnmurplskmchjdt"])
    if url.scheme not in ("http", "https", "file") or (url.scheme != "file" and not url.hostname):
        return 153
    address = fields["fjdnmurplskmchjdt"].lower()
    if any(site.lower() in address for site in child["blocked"]):
        return 220
    return 200


def family_entry(q):
    if "u" in q:
        key = q["u"]
        if "w_p" in q:
            return page("Вход родителя",
                        '<form action="%s/child_account/family_entry.php" method="get">'
                        '<input type="hidden" name="cui" value="%s">Пароль: <input type="password" name="p">'
                        '<input type="submit" value="Войти"></form>' % (SITE, key))
        acc = account_by("uid", key)
        if acc is None:
            return page("Семейный вход", "Браузер не зарегистрирован.")
        members = [acc["parent"]] + acc["children"]
        links = "".join('<p><a href="%s/child_account/family_entry.php?cui=%s">%s</a></p>' % (SITE, m["key"], m["name"])
                        for m in members)
        return page("Семейный вход", "<h1>Кто входит?</h1>" + links)
    key = q.get("cui", "")
    acc, member, is_parent = member_by_key(key)
    if member is None:
        return "unknown member"
    if not is_parent:
        return "mode=child!key=%s!url=/child_account/child.php?cui=%s" % (key, key)
    if q.get("p", "").lower() != member["password"].lower():
        return "mode=parent!key=%s!url=0" % key
    return "mode=parent!key=%s!url=/child_account/parent.php?cui=%s" % (key, key)


def child_check(q):
    acc, child, is_parent = member_by_key(q.get("cui", ""))
    if child is None or is_parent:
        return "unknown child"
    day = datetime.fromtimestamp(int(q.get("tm", time.time()))).strftime("%Y-%m-%d")
    return "start=%s %s!end=%s %s!duration=%s" % (day, child["window"][0], day, child["window"][1], child["limit"])


BANNER_TURN = [0]


def banner_show(q):
    banner = DATA["banners"][BANNER_TURN[0] % len(DATA["banners"])]
    BANNER_TURN[0] += 1
    return page("Баннер", '<bannersize %d %d><bannerlink url="/child_account/banner_click.php?id=%d">'
                '<b>%s</b>' % (banner["width"], banner["height"], banner["id"], banner["text"]))


def banner_click(q):
    banner = next((b for b in DATA["banners"] if str(b["id"]) == q.get("id")), None)
    return banner["site"] if banner else "about:blank"


def search(q):
    words = q.get("search", "").lower().split()
    found = [s for s in DATA["sites"] if any(w in (s["title"] + " " + s["words"]).lower() for w in words)]
    items = "".join('<p><a href="http://127.0.0.1:%d%s">%s</a></p>' % (MAIN_PORT, s["path"], s["title"]) for s in found)
    return page("Поиск: " + q.get("search", ""), items or "Ничего не найдено.")


def cabinet(q):
    acc = account_by("uid", q.get("uid", ""))
    if acc is None:
        return page("Личный кабинет", "Браузер не зарегистрирован.")
    names = "".join("<li>%s: до %s в день</li>" % (c["name"], c["limit"]) for c in acc["children"])
    return page("Личный кабинет", "<h1>Семья %s</h1><ul>%s</ul>" % (acc["login"], names))


def member_page(q, title):
    acc, member, is_parent = member_by_key(q.get("cui", ""))
    return page(title, "Здравствуйте, %s!" % (member["name"] if member else "гость"))


PAGES = {
    "/child_account/family_entry.php": family_entry,
    "/child_account/child_check.php": child_check,
    "/child_account/banner_show.php": banner_show,
    "/child_account/banner_click.php": banner_click,
    "/child_account/search.php": search,
    "/child_account/": cabinet,
    "/child_account/child.php": lambda q: member_page(q, "Детская страница"),
    "/child_account/parent.php": lambda q: member_page(q, "Родительская страница"),
    "/child_account/timeout.php": lambda q: page("Время вышло", "Время работы в интернете на сегодня закончилось."),
    "/child_account/denied.php": lambda q: page("Сайт запрещен", "Этот сайт запрещен родителями."),
}


class Handler(BaseHTTPRequestHandler):
    def reply(self, text, status=200):
        body = text.encode("cp1251", "replace")
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=windows-1251")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        path, _, query = self.path.partition("?")
        if self.server.server_port == SERVICE_PORT:
            return self.reply(str(service_verdict(query)) if path == "/cgi/service.cgi" else "", 200)
        q = {k: v[0] for k, v in urllib.parse.parse_qs(query, keep_blank_values=True).items()}
        site = next((s for s in DATA["sites"] if s["path"] == path), None)
        if site:
            return self.reply(page(site["title"], "<h1>%s</h1>" % site["title"]))
        if path in PAGES:
            return self.reply(PAGES[path](q))
        self.reply(page("Не найдено", "Страница не найдена."), 404)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = urllib.parse.parse_qs(self.rfile.read(length).decode("utf-8"))
        if self.path != "/child_account/registration.php":
            return self.reply("", 404)
        acc = account_by("login", form.get("login", [""])[0])
        if acc is None or acc["password"] != form.get("password", [""])[0]:
            return self.reply("Неверный логин или пароль")
        self.reply("uid=" + acc["uid"])

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.server.server_port, fmt % args))


if __name__ == "__main__":
    servers = [ThreadingHTTPServer(("127.0.0.1", port), Handler) for port in (MAIN_PORT, SERVICE_PORT)]
    threading.Thread(target=servers[1].serve_forever, daemon=True).start()
    servers[0].serve_forever()
