#!/usr/bin/env python3
"""Stand-in for the Telegram Bot API, for runs on this machine: answers sendMessage (GET query or
POST form) at /bot<token>/sendMessage and records the chat and text it received, one JSON line each,
on its output and in the file given as second argument.
Usage: python3 stubs/telegram_bot_api.py [port=8081] [record file=telegram_messages.jsonl]"""
import json, sys, time
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit, parse_qs

RECORD = sys.argv[2] if len(sys.argv) > 2 else "telegram_messages.jsonl"


class BotApi(BaseHTTPRequestHandler):
    def answer(self, query):
        url = urlsplit(self.path)
        params = {k: v[0] for k, v in parse_qs(url.query + "&" + query).items()}
        if not url.path.endswith("/sendMessage") or "chat_id" not in params or "text" not in params:
            self.reply(404, {"ok": False, "error_code": 404, "description": "Not Found"})
            return
        message = {"chat": params["chat_id"], "text": params["text"]}
        line = json.dumps(message, ensure_ascii=False)
        print(line, flush=True)
        with open(RECORD, "a", encoding="utf-8") as record:
            record.write(line + "\n")
        self.reply(200, {"ok": True, "result": {"message_id": 1, "date": int(time.time()),
                                                "chat": {"username": message["chat"]}, "text": message["text"]}})

    def do_GET(self):
        self.answer("")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8"))

    def reply(self, code, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8081), BotApi).serve_forever()
