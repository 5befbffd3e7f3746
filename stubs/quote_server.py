#!/usr/bin/env python3
"""Stand-in for the quote service that EmMarket reads (it can't be had here).

Serves, on 127.0.0.1, the two addresses that EmMarket builds from the string table:
  /csv/<code><market>  the reply ReadHqCsv splits on ',' and ' ' into 52 fields
  /hq/<code><market>   the reply ReadHqFormatA/B and ReadStock split on '"' and ' '
with the data of quotes.txt beside this file, reread on every request. A code not in the file
gets a 404.  Usage: python3 quote_server.py [port] [quotes file]
"""
import datetime
import os
import re
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 18765
QUOTES = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, "quotes.txt")


def load_quote(code):
    with open(QUOTES, encoding="utf-8") as f:
        for line in f:
            parts = line.split()
            if not parts or parts[0].startswith("#") or parts[0] != code:
                continue
            name, price, prev, open_, high, low, amount = parts[1:8]
            now = datetime.datetime.now()
            date = parts[8] if len(parts) > 8 else now.strftime("%Y-%m-%d")
            time = parts[9] if len(parts) > 9 else now.strftime("%H:%M:%S")
            p, c = float(price), float(prev)
            return {
                "name": name, "price": price, "prev": prev, "open": open_, "high": high,
                "low": low, "amount": amount, "date": date, "time": time,
                "change": "%.2f" % ((p - c) / c * 100 if c else 0.0),
                "range": "%.2f" % ((float(high) - float(low)) / c * 100 if c else 0.0),
            }
    return None


def fields(count, values):
    out = ["0"] * count
    for index, value in values.items():
        out[index] = value
    return out


def csv_reply(code, q):
    # Indexes as ReadHqCsv reads them.
    return ",".join(fields(52, {0: code, 2: q["name"], 23: q["prev"], 26: q["price"],
                                28: q["change"], 29: q["open"], 30: q["high"], 31: q["low"],
                                34: q["range"], 37: q["amount"], 47: q["date"], 48: q["time"]}))


def hq_reply(code, q):
    # Indexes as ReadHqFormatA, ReadHqFormatB and ReadStock read them.
    return " ".join(fields(106, {0: code, 9: q["name"], 55: q["price"], 57: q["prev"],
                                 61: q["open"], 63: q["change"], 65: q["high"], 67: q["range"],
                                 69: q["low"], 73: q["prev"], 75: q["amount"], 79: q["range"],
                                 85: q["range"], 99: q["date"], 100: q["time"], 103: q["date"],
                                 104: q["time"]}))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = urllib.parse.unquote(self.path)
        match = re.match(r"^/(csv|hq)/(\d+)", path)
        q = load_quote(match.group(2)) if match else None
        if q is None:
            self.send_error(404)
            return
        reply = (csv_reply if match.group(1) == "csv" else hq_reply)(match.group(2), q)
        body = reply.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
