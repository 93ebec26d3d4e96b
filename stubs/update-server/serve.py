#!/usr/bin/env python3
"""Stand-in for the update server: serves files/ on 127.0.0.1 with Python's own http.server.
Before serving it writes files/SPK.txt from the served files, one line each: path;CRC32;size.
Usage: serve.py [port] (default 8765)."""
import functools, http.server, os, sys, zlib

root = os.path.join(os.path.dirname(os.path.abspath(__file__)), "files")
port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
lines = []
for folder, _, names in sorted(os.walk(root)):
    for name in sorted(names):
        path = os.path.join(folder, name)
        rel = os.path.relpath(path, root).replace(os.sep, "/")
        if rel not in ("SPK.txt", "news.html"):
            data = open(path, "rb").read()
            lines.append("%s;%08X;%d" % (rel, zlib.crc32(data), len(data)))
with open(os.path.join(root, "SPK.txt"), "w") as spk:
    spk.write("\n".join(lines) + "\n")
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=root)
http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
