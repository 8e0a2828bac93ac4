#!/usr/bin/env python3
"""Stand-in for the document services LOGIDOC, TEDD and SharePoint Online / OneDrive, which these
machines cannot reach: one local HTTP server (standard library only) on 127.0.0.1 that keeps
every document it receives in a folder, under logidoc/, tedd/ and spo/.

    python3 serveur_documents.py PORT FOLDER [USER PASSWORD]      (default account: tai / secret)

LOGIDOC  POST /logidoc/classeurs/<classeur>/documents?nom=<file>&<index>=<value>...  (Basic)
         -> logidoc/<classeur>/<id>/<file> and index.json; answers {"id": "<id>"}
TEDD     POST /tedd/envois?destinataire=..&type=..&objet=..&nom=<file>                 (Basic)
         -> tedd/<id>/<file> and envoi.json; answers {"id": "<id>"}
SPO      POST /spo/jeton (form: client_id, client_secret) -> {"access_token": ".."}
         PUT  /spo/<site>/<library>/<folders>/<file>[?remplacer=true]          (Bearer token)
         -> spo/<site>/<library>/<folders>/<file>; 409 if it exists and remplacer is not true
"""
import base64
import json
import os
import sys
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, unquote, urlsplit

PORT, RACINE = int(sys.argv[1]), os.path.abspath(sys.argv[2])
UTILISATEUR, MOT_PASSE = (sys.argv[3], sys.argv[4]) if len(sys.argv) > 4 else ("tai", "secret")
JETON = uuid.uuid4().hex


def sur(*parties):
    """A path under the folder, refusing '..' and absolute parts."""
    if any(p in ("", ".", "..") or "/" in p or "\\" in p for p in parties):
        raise ValueError("chemin invalide")
    return os.path.join(RACINE, *parties)


class Gestionnaire(BaseHTTPRequestHandler):
    def repondre(self, code, donnees):
        corps = json.dumps(donnees).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(corps)))
        self.end_headers()
        self.wfile.write(corps)

    def corps(self):
        return self.rfile.read(int(self.headers.get("Content-Length", 0)))

    def basique(self):
        attendu = "Basic " + base64.b64encode(f"{UTILISATEUR}:{MOT_PASSE}".encode()).decode()
        return self.headers.get("Authorization") == attendu

    def garder(self, dossier, nom, donnees, description, fichier_description):
        os.makedirs(dossier, exist_ok=True)
        with open(os.path.join(dossier, nom), "wb") as f:
            f.write(donnees)
        with open(os.path.join(dossier, fichier_description), "w", encoding="utf-8") as f:
            json.dump(description, f, ensure_ascii=False, indent=1)

    def do_POST(self):
        url = urlsplit(self.path)
        chemin = [unquote(p) for p in url.path.strip("/").split("/")]
        champs = dict(parse_qsl(url.query, keep_blank_values=True))
        donnees = self.corps()
        try:
            if chemin == ["spo", "jeton"]:
                formulaire = dict(parse_qsl(donnees.decode()))
                if (formulaire.get("client_id"), formulaire.get("client_secret")) != (UTILISATEUR, MOT_PASSE):
                    return self.repondre(401, {"erreur": "client refusé"})
                return self.repondre(200, {"access_token": JETON, "token_type": "Bearer"})
            if not self.basique():
                return self.repondre(401, {"erreur": "identification refusée"})
            identifiant = uuid.uuid4().hex[:12]
            nom = champs.pop("nom", "document")
            sur(nom)
            if len(chemin) == 4 and chemin[0] == "logidoc" and chemin[1] == "classeurs" and chemin[3] == "documents":
                self.garder(sur("logidoc", chemin[2], identifiant), nom, donnees, champs, "index.json")
            elif chemin == ["tedd", "envois"]:
                self.garder(sur("tedd", identifiant), nom, donnees, champs, "envoi.json")
            else:
                return self.repondre(404, {"erreur": "adresse inconnue"})
            self.repondre(201, {"id": identifiant})
        except ValueError as erreur:
            self.repondre(400, {"erreur": str(erreur)})

    def do_PUT(self):
        url = urlsplit(self.path)
        chemin = [unquote(p) for p in url.path.strip("/").split("/")]
        donnees = self.corps()
        if len(chemin) < 3 or chemin[0] != "spo":
            return self.repondre(404, {"erreur": "adresse inconnue"})
        if self.headers.get("Authorization") != "Bearer " + JETON:
            return self.repondre(401, {"erreur": "jeton refusé"})
        try:
            fichier = sur(*chemin)
        except ValueError as erreur:
            return self.repondre(400, {"erreur": str(erreur)})
        if os.path.exists(fichier) and dict(parse_qsl(url.query)).get("remplacer") != "true":
            return self.repondre(409, {"erreur": "le fichier existe déjà"})
        os.makedirs(os.path.dirname(fichier), exist_ok=True)
        with open(fichier, "wb") as f:
            f.write(donnees)
        self.repondre(201, {"chemin": "/".join(chemin[1:]), "taille": len(donnees)})

    def log_message(self, format, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", PORT), Gestionnaire).serve_forever()
