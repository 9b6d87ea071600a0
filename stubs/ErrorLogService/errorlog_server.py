#!/usr/bin/env python3
"""Stand-in for the error-report web service, which can't be had here, written from the SOAP client
in GUI/src/RemoteExceptionLog/ErrorLogService.Designer.cs. It answers SubmitException(version,
exceptionText) (SOAP 1.1, document/literal, wrapped) on 127.0.0.1 and appends each report to a file.

Usage: python3 errorlog_server.py REPORT_FILE [--port 8731]
The client's URL setting is then http://127.0.0.1:8731/ErrorLogService.asmx (any path is answered).
"""
import argparse
import datetime
import http.server
import threading
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

NS = "http://www.errorlog.example/webservices/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
ACTION = NS + "SubmitException"


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s'
            '</soap:Body></soap:Envelope>' % (SOAP, body)).encode("utf-8")


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    report_file = None
    count = 0
    lock = threading.Lock()

    def reply(self, status, body):
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def fault(self, text):
        self.reply(500, envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s</faultstring>"
                                 "</soap:Fault>" % escape(text)))

    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.headers.get("SOAPAction", "").strip('"') != ACTION:
            return self.fault("Unknown SOAPAction " + self.headers.get("SOAPAction", ""))
        try:
            call = ET.fromstring(data).find("{%s}Body/{%s}SubmitException" % (SOAP, NS))
        except ET.ParseError as e:
            return self.fault("Malformed request: %s" % e)
        if call is None:
            return self.fault("No SubmitException element in the body")
        version = call.findtext("{%s}version" % NS) or ""
        text = call.findtext("{%s}exceptionText" % NS) or ""
        stamp = datetime.datetime.now(datetime.timezone.utc).strftime("%Y-%m-%dT%H:%M:%SZ")
        with Handler.lock, open(self.report_file, "a", encoding="utf-8") as f:
            f.write("=== %s version %s\n%s\n" % (stamp, version, text))
            Handler.count += 1
            result = "Report %d received." % Handler.count
        self.reply(200, envelope('<SubmitExceptionResponse xmlns="%s"><SubmitExceptionResult>%s'
                                 '</SubmitExceptionResult></SubmitExceptionResponse>' % (NS, escape(result))))


def main():
    parser = argparse.ArgumentParser(description="Error-report service stand-in (SOAP SubmitException).")
    parser.add_argument("report_file", help="file each received report is appended to")
    parser.add_argument("--port", type=int, default=8731)
    args = parser.parse_args()
    Handler.report_file = args.report_file
    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("ErrorLogService stand-in on http://127.0.0.1:%d/ErrorLogService.asmx, reports to %s"
          % (args.port, args.report_file), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
