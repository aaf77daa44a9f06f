#!/usr/bin/env bash
# Stand-in for the update server: serves notification.xml and download.html from this
# folder on 127.0.0.1 (port 8765, or the first argument) with a plain static file server.
cd "$(dirname "$0")" && exec python3 -m http.server --bind 127.0.0.1 "${1:-8765}"
