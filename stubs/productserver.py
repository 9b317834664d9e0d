"""Stand-in for the product-information server (auth.vendor.example and www.vendor.example).

The program reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT), so it receives whole URLs.
GetInfo answers the product name that agents.txt beside this file lists for the agent code, and "0" for
one that it does not list. SetupCount adds one to the agent's count in setups.txt in the current folder.
Run: python3 stubs/productserver.py PORT
"""
import http.server
import os
import sys
import urllib.parse

AGENTS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "agents.txt")
SETUPS = "setups.txt"


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        query = dict(urllib.parse.parse_qsl(url.query))
        if url.path.endswith("/api.php") and query.get("action") == "GetInfo":
            with open(AGENTS, encoding="utf-8") as f:
                names = dict(line.rstrip("\n").split("=", 1) for line in f if "=" in line)
            reply = names.get(query.get("auth"), "0")
        elif url.path.endswith("/Api/SetupCount"):
            counts = {}
            if os.path.exists(SETUPS):
                with open(SETUPS, encoding="utf-8") as f:
                    counts = {agent: int(n) for agent, n in (line.split() for line in f if line.strip())}
            agent = query.get("agent", "")
            counts[agent] = counts.get(agent, 0) + 1
            with open(SETUPS, "w", encoding="utf-8") as f:
                f.writelines("%s %d\n" % item for item in counts.items())
            reply = "1"
        else:
            self.send_error(404)
            return
        body = reply.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
