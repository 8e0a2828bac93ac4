#!/usr/bin/env python3
"""Local SMTP server for the tests: writes each message it receives to a .eml file in a folder.

Usage: smtp_sink.py PORT FOLDER (listens on 127.0.0.1).
"""
import os, sys, time, warnings

warnings.filterwarnings("ignore")
import asyncore, smtpd


class Boite(smtpd.SMTPServer):
    def process_message(self, peer, mailfrom, rcpttos, data, **kwargs):
        nom = os.path.join(sys.argv[2], "%f.eml" % time.time())
        with open(nom + ".tmp", "wb") as fichier:
            fichier.write(data if isinstance(data, bytes) else data.encode("utf-8"))
        os.rename(nom + ".tmp", nom)


os.makedirs(sys.argv[2], exist_ok=True)
Boite(("127.0.0.1", int(sys.argv[1])), None, decode_data=False)
asyncore.loop()
