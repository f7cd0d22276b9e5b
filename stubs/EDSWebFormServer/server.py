#!/usr/bin/env python3
"""Stand-in for the central server's FormSync web service (the server side of
CYVETO.EDS.Base.EDSWebForm.FormSync; the real one is 002 IcProjektSingle_Wcf /
cProjektSingle.EDS*, which needs SQL Server and the application server).

It answers the three SOAP 1.1 operations the form calls, from what it really receives:
  TestSpojeni(text)   -> echoes text
  UlozData(...)       -> stores the DataTables it received (rows and raw XML) under DATA/<id>/
                         and returns the id (the rows' eProjekt_id, else a new one)
  DejStav(ID)         -> the stored state of that id (tables, row counts, time received)
Usage: python3 server.py [--port 8642] [--data DIR]   (--port 0 takes a free port)
It listens on 127.0.0.1 only and prints its URL as its first line. Standard library only.
"""
import argparse, datetime, json, os, re, sys, uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
NS = "http://tempuri.org/"
DIFFGR = "urn:schemas-microsoft-com:xml-diffgram-v1"
NESTAV = "Projekt není v centrální databázi uložen"


def local(tag):
    return tag.rsplit("}", 1)[-1]


def rows_of(param):
    """(table name, rows) of a serialized DataTable parameter, or None if it holds no table."""
    gram = param.find("{%s}diffgram" % DIFFGR)
    if gram is None:
        return None
    name, rows = None, []
    for doc in gram:
        if doc.tag.startswith("{%s}" % DIFFGR):  # diffgr:before / diffgr:errors
            continue
        for row in doc:
            name = local(row.tag)
            rows.append({local(c.tag): (c.text or "") for c in row})
    return name, rows


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers "Expect: 100-continue" at once
    data = "."

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            op = ET.fromstring(body).find("{%s}Body" % SOAP)[0]
            fn = {"TestSpojeni": self.test_spojeni, "DejStav": self.dej_stav, "UlozData": self.uloz_data}.get(local(op.tag))
            if fn is None:
                raise ValueError("unknown operation " + op.tag)
            self.reply(200, "<%sResponse xmlns=\"%s\"><%sResult>%s</%sResult></%sResponse>" % (
                local(op.tag), NS, local(op.tag), escape(fn(op)), local(op.tag), local(op.tag)))
        except Exception as e:
            self.reply(500, "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>" % escape(str(e)))

    def reply(self, code, inner):
        out = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s</soap:Body></soap:Envelope>'
               % (SOAP, inner)).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(out)))
        self.end_headers()
        self.wfile.write(out)

    def arg(self, op, name):
        el = op.find("{%s}%s" % (NS, name))
        return None if el is None else (el.text or "")

    def test_spojeni(self, op):
        return self.arg(op, "text")

    def folder(self, id):
        """Folder of a stored id; None for anything that is not a plain id (no path tricks)."""
        return os.path.join(self.data, id.lower()) if re.fullmatch(r"[0-9A-Za-z-]+", id or "") else None

    def dej_stav(self, op):
        folder = self.folder(self.arg(op, "ID"))
        path = folder and os.path.join(folder, "stav.json")
        if not path or not os.path.exists(path):
            return NESTAV
        with open(path, encoding="utf-8") as f:
            stav = json.load(f)
        tabulky = ", ".join("%s (%s) %d řádků" % (p, t["name"], len(t["rows"])) for p, t in stav["tables"].items())
        return "Projekt je ve stavu:\n\rpřijat %s; %s." % (stav["received"], tabulky or "bez tabulek")

    def uloz_data(self, op):
        tables, values, raw = {}, {}, {}
        for param in op:
            t = rows_of(param)
            if t is not None:
                tables[local(param.tag)] = {"name": t[0], "rows": t[1]}
                raw[local(param.tag)] = ET.tostring(param, encoding="unicode")
            elif len(param) == 0:
                values[local(param.tag)] = param.text or ""
        ids = [r[k] for t in tables.values() for r in t["rows"] for k in r if k.lower() == "eprojekt_id"]
        id = next((i.lower() for i in ids if self.folder(i)), str(uuid.uuid4()))
        folder = self.folder(id)
        os.makedirs(folder, exist_ok=True)
        for p, x in raw.items():
            with open(os.path.join(folder, p + ".xml"), "w", encoding="utf-8") as f:
                f.write(x)
        stav = {"id": id, "received": datetime.datetime.now().isoformat(timespec="seconds"), "values": values, "tables": tables}
        with open(os.path.join(folder, "stav.json"), "w", encoding="utf-8") as f:
            json.dump(stav, f, ensure_ascii=False, indent=1)
        return id

    def log_message(self, fmt, *args):
        sys.stderr.write("%s\n" % (fmt % args))


def escape(s):
    return (s or "").replace("&", "&amp;").replace("<", "&lt;").replace(">", "&gt;").replace("\r", "&#13;")


def main():
    a = argparse.ArgumentParser(description="Stand-in of the FormSync web service")
    a.add_argument("--port", type=int, default=8642)
    a.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "received"))
    args = a.parse_args()
    Handler.data = os.path.abspath(args.data)
    os.makedirs(Handler.data, exist_ok=True)
    srv = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("http://127.0.0.1:%d/FormSync.asmx" % srv.server_address[1], flush=True)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
