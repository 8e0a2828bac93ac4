#!/usr/bin/env python3
"""Writes the sample print job: Exemple.inf and Exemple.emf (three A4 pages, one EMF each).

Pages 1 and 2 are an invoice for DURAND (page 2 is its continuation, without the client line),
page 3 one for MARTIN: a procedure that starts a new document when "Client" changes finds two
documents. Usage: creer_exemple.py [folder] (default: this script's folder).
"""
import os, struct, sys

LARGEUR, HAUTEUR = 827, 1169          # device pixels (100 dpi) of an A4 page


def enregistrement(type_, corps):
    return struct.pack("<II", type_, 8 + len(corps)) + corps


def police():
    logfont = struct.pack("<5i8B", -16, 0, 0, 0, 400, 0, 0, 0, 0, 0, 0, 0, 0)
    logfont += "DejaVu Sans".encode("utf-16-le").ljust(64, b"\0")
    return enregistrement(82, struct.pack("<I", 1) + logfont)       # EMR_EXTCREATEFONTINDIRECTW


def texte(x, y, chaine):
    code = chaine.encode("utf-16-le")
    code += b"\0" * (-len(code) % 4)
    dx = struct.pack("<%di" % len(chaine), *([9] * len(chaine)))
    entete = struct.pack("<4iIff", x, y - 16, x + 9 * len(chaine), y, 1, 0.0, 0.0)
    emrtext = struct.pack("<2iIII4iI", x, y, len(chaine), 76, 0, 0, 0, 0, 0, 76 + len(code))
    return enregistrement(84, entete + emrtext + code + dx)          # EMR_EXTTEXTOUTW


def page(lignes):
    corps = [police(), enregistrement(37, struct.pack("<I", 1)),       # EMR_SELECTOBJECT
             enregistrement(43, struct.pack("<4i", 40, 40, LARGEUR - 40, HAUTEUR - 40))]  # EMR_RECTANGLE
    for numero, sorties in enumerate(lignes):
        for x, chaine in sorties:
            corps.append(texte(x, 100 + 40 * numero, chaine))
    corps.append(enregistrement(14, struct.pack("<3I", 0, 16, 20)))  # EMR_EOF
    corps = b"".join(corps)
    taille = 88 + len(corps)
    entete = struct.pack("<4i4iIIIIHHIIIiiii",
                         0, 0, LARGEUR, HAUTEUR, 0, 0, 21000, 29700,
                         0x464D4520, 0x10000, taille, 0, 2, 0, 0, 0, 0,
                         LARGEUR, HAUTEUR, 210, 297)
    return enregistrement(1, entete) + corps


def nombre_enregistrements(emf):
    n, debut = 0, 0
    while debut < len(emf):
        n += 1
        debut += struct.unpack_from("<I", emf, debut + 4)[0]
    return n


def emf(lignes):
    donnees = bytearray(page(lignes))
    struct.pack_into("<I", donnees, 52, nombre_enregistrements(donnees))   # nRecords
    return bytes(donnees)


PAGES = [
    [[(60, "FACTURE")], [(60, "Client :"), (300, "DURAND")], [(60, "Montant :"), (300, "120,50")], [(60, "Page 1")]],
    [[(60, "FACTURE (suite)")], [(60, "Conditions de paiement : 30 jours")], [(60, "Page 2")]],
    [[(60, "FACTURE")], [(60, "Client :"), (300, "MARTIN")], [(60, "Montant :"), (300, "75,00")], [(60, "Page 1")]],
]

if __name__ == "__main__":
    dossier = sys.argv[1] if len(sys.argv) > 1 else os.path.dirname(os.path.abspath(__file__))
    with open(os.path.join(dossier, "Exemple.emf"), "wb") as fichier:
        for lignes in PAGES:
            fichier.write(emf(lignes))
    with open(os.path.join(dossier, "Exemple.inf"), "w", encoding="utf-8") as fichier:
        fichier.write("Nom=Factures de décembre\nDateHeure=2026-12-14 09:30:00\nUtilisateur=jdupont\nFormat=Emf\n")
