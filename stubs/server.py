#!/usr/bin/env python3
"""Stand-in for the update server and the report server (one process on 127.0.0.1).

GET .../autoupdate.xml answers with stubs/autoupdate.xml (VersionChecker); a POST to
.../diagnostic_report.php saves each uploaded file (LogSender) into REPORTS_DIR, by default
stubs/reports. The program keeps its URLs and reaches this server as its proxy:
http_proxy=http://127.0.0.1:PORT.  Usage: server.py [PORT]  (default 8765)
"""
import email.parser, email.policy, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
REPORTS = os.environ.get("REPORTS_DIR", os.path.join(HERE, "reports"))


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body, ctype="text/plain"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        if not self.path.split("?")[0].endswith("/autoupdate.xml"):
            return self.answer(404, b"not found")
        with open(os.path.join(HERE, "autoupdate.xml"), "rb") as f:
            self.answer(200, f.read(), "text/xml")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if not self.path.split("?")[0].endswith("/diagnostic_report.php"):
            return self.answer(404, b"not found")
        head = ("Content-Type: %s\r\n\r\n" % self.headers.get("Content-Type", "")).encode()
        message = email.parser.BytesParser(policy=email.policy.default).parsebytes(head + body)
        saved = []
        for part in message.iter_parts() if message.is_multipart() else []:
            if part.get_filename():
                # A Windows path may come whole: keep its last part only.
                name = part.get_filename().replace("\\", "/").split("/")[-1]
                os.makedirs(REPORTS, exist_ok=True)
                with open(os.path.join(REPORTS, name), "wb") as f:
                    f.write(part.get_payload(decode=True))
                saved.append(name)
        if not saved:
            return self.answer(400, b"no file")
        self.answer(200, ("saved " + " ".join(saved)).encode())


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
