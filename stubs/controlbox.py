#!/usr/bin/env python3
"""Stand-in for the control box (the controller on the LAN that the program sends every test,
IR-learning and IR-shooting request to). The real box is a device this machine lacks; this one
plays it on loopback only, answering each CGI endpoint in the reply grammar the program parses:

  getinfo.cgi    A1;result=00;id='...';mac='...';
  serial.cgi     A15;result=00;res='<data>'            (echo of the sent data)
  telnet.cgi     A24;textout='<cmd>';result=00;
  pjlink.cgi     A23;result=00;res='<cmd>'
  tcpcmd.cgi     A29;result=00;res='<cmdPacket>'
  udpcmd.cgi     A32;result=00;res='<cmdPacket>'
  httpcmd.cgi    A36;result=00;code=200;res='<body, or the uri>'
  wsclient.cgi   A43;result=00;res='<cmdPacket as hex>'
  ir.cgi         enter / learned data / exit / shoot acknowledgements (A7;result=00;Data=B0 05 00 ..)

Echoes are given as hex or as text, as the request's outputFormat asks. A target device address
outside 127.0.0.0/8 is refused (the box answers the "cannot connect" code and reaches nothing).
Error rows can be seen in two ways: a command whose text is "ERRnn" is answered with result=nn, and
`POST /control` with `fail=<cgi name>:<nn>` (or `fail=` to clear) makes that endpoint answer result=nn
until cleared. Start: python3 stubs/controlbox.py [--port N] (listens on 127.0.0.1, default port 80).
"""
import argparse
import http.server
import ipaddress
import socketserver

TAGS = {"serial.cgi": "A15", "pjlink.cgi": "A23", "tcpcmd.cgi": "A29", "udpcmd.cgi": "A32",
        "httpcmd.cgi": "A36", "wsclient.cgi": "A43", "telnet.cgi": "A24", "ir.cgi": "A7"}
# The code each endpoint answers when the target device can't be reached.
NO_CONNECTION = {"serial.cgi": "03", "pjlink.cgi": "02", "tcpcmd.cgi": "02", "udpcmd.cgi": "02",
                 "httpcmd.cgi": "02", "wsclient.cgi": "02", "telnet.cgi": "02"}
forced = {}


def parse_form(text):
    """Splits k=v&k=v at the first '=' without URL-decoding: the program does not encode."""
    fields = {}
    for part in text.split("&"):
        if "=" in part:
            key, value = part.split("=", 1)
            fields[key] = value
    return fields


def hex_to_text(value):
    try:
        return bytes.fromhex(value.replace(" ", "")).decode("latin-1")
    except ValueError:
        return value


def checksum(frame):
    """The IR frames' last byte: the low byte of the sum of the bytes after the 3-byte header."""
    return sum(frame[3:]) & 0xFF


def ir_frame(code, payload):
    frame = [0xB0, len(payload) + 5, 0x00, code] + list(payload)
    return frame + [checksum(frame)]


def spaced(frame):
    return " ".join("%02X" % b for b in frame)


def learned_frame():
    # One learned IR burst: repeat count 1, a carrier byte and mark/space pairs of a short code.
    return ir_frame(0x06, [0x01, 0x26, 0x01, 0x5A, 0x00, 0xAB, 0x00, 0x16, 0x00, 0x40, 0x00, 0x16, 0x00, 0x16])


def answer_ir(fields):
    cmd = fields.get("cmd", "").replace(" ", "").upper()
    if "ir.cgi" in forced:
        return "A7;result=%s;" % forced["ir.cgi"]
    if cmd == "B005000101":
        return "A7;result=00;Data=B0 05 00 81 81"
    if cmd.startswith("B0090006"):
        return "A7;result=00;Data=B0 05 00 26 26 " + spaced(learned_frame())
    if cmd == "B005000404":
        return "A7;result=00;Data=B0 05 00 84 84"
    try:
        frame = list(bytes.fromhex(cmd))
    except ValueError:
        return "A7;result=03;"
    if len(frame) < 6 or frame[0] != 0xB0 or frame[-1] != checksum(frame[:-1]):
        return "A7;result=00;Data=B0 05 00 92 92"
    return "A7;result=00;Data=B0 05 00 86 86"


def answer(cgi, fields):
    if cgi == "getinfo.cgi":
        return "A1;result=00;id='CONTROL-BOX-1';mac='02:00:00:00:00:01';"
    if cgi == "ir.cgi":
        return answer_ir(fields)
    tag = TAGS.get(cgi)
    if tag is None:
        return None
    ip = fields.get("ip")
    if ip:
        try:
            if not ipaddress.ip_address(ip).is_loopback:
                return "%s;result=%s;" % (tag, NO_CONNECTION[cgi])
        except ValueError:
            return "%s;result=%s;" % (tag, NO_CONNECTION[cgi])
    if cgi == "serial.cgi":
        sent = fields.get("data", "")
    elif cgi in ("telnet.cgi", "pjlink.cgi"):
        sent = fields.get("cmd", "")
    elif cgi == "httpcmd.cgi":
        sent = fields.get("cmdPacket") or fields.get("uri", "")
    else:
        sent = fields.get("cmdPacket", "")
    text = hex_to_text(sent)
    result = forced.get(cgi, "00")
    if text.startswith("ERR") and text[3:5].isdigit():
        result = text[3:5]
    shown = sent.upper() if fields.get("outputFormat") == "hex" or cgi == "wsclient.cgi" else text
    shown = shown.replace(";", ",").replace("'", "")
    if cgi == "telnet.cgi":
        return "%s;textout='%s';result=%s;" % (tag, shown, result)
    if cgi == "httpcmd.cgi":
        return "%s;result=%s;code=200;res='%s'" % (tag, result, shown)
    return "%s;result=%s;res='%s'" % (tag, result, shown)


class Handler(http.server.BaseHTTPRequestHandler):
    def reply(self, status, text):
        data = text.encode("latin-1", "replace")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def handle_request(self, form):
        path = self.path.split("?", 1)[0]
        fields = parse_form(form)
        if path == "/control":
            spec = fields.get("fail", "")
            if spec:
                cgi, code = spec.split(":", 1)
                forced[cgi] = code
            else:
                forced.clear()
            self.reply(200, "ok")
            return
        text = answer(path.rsplit("/", 1)[-1], fields) if path.startswith("/cgi/") else None
        if text is None:
            self.reply(404, "not found")
        else:
            self.reply(200, text)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        self.handle_request(self.rfile.read(length).decode("latin-1"))

    def do_GET(self):
        self.handle_request(self.path.split("?", 1)[1] if "?" in self.path else "")

    def log_message(self, *args):
        pass


class Server(socketserver.ThreadingMixIn, http.server.HTTPServer):
    daemon_threads = True
    allow_reuse_address = True


if __name__ == "__main__":
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=80)
    args = parser.parse_args()
    server = Server(("127.0.0.1", args.port), Handler)
    print("control box stand-in on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()
