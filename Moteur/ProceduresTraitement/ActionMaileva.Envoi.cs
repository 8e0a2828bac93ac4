/*
 * Sends one request to Maileva by FTP, after checking it locally. Executer resolves the reference
 * and the optional journal, and may fail on the journal check before anything is uploaded. It then
 * validates the document list and the FTP server name, builds a unique folder name and writes the
 * XML descriptor to a temporary file through EcrireDescripteur. It uploads the documents and then
 * the descriptor into that folder, and deletes the temporary file whatever the outcome. The send
 * is written to the journal only after every upload has completed, and the static rubriques table
 * drives which properties the descriptor contains.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    public partial class ActionMaileva
    {
        /// <summary>Les rubriques du descripteur de la demande : son nom, puis les propriétés qu'elle décrit.</summary>
        private static readonly string[][] rubriques =
        {
            new[] { "Identification", "CodeClient", "MotPasseClient", "NomOperation", "ReferenceDemande", "DateProduction" },
            new[] { "ComptesRendus", "TypeCompteRendu", "DestinataireComptesRendus", "DestinataireNPAI", "PreuvesDepotLR", "DestinatairePreuvesDepotLR" },
            new[] { "Expediteur" }.Concat(Enumerable.Range(1, 7).Select(i => "ExpediteurAdresse" + i)).Concat(new[] { "ExpediteurCodePays" }).ToArray(),
            new[] { "Destinataire", "ReferenceDestinataire" }.Concat(Enumerable.Range(1, 7).Select(i => "DestinataireAdresse" + i)).Concat(new[] { "DestinataireCodePays" }).ToArray(),
            new[] { "Digiposte", "IdDestinataireDigiposte", "PrenomDestinataireDigiposte", "NomDestinataireDigiposte", "TypeDepotDigiposte", "TitreDepotDigiposte", "DescriptionDepotDigiposte", "DureeArchivageDigiposte" },
            new[] { "Options", "FormatEnveloppe", "MultiPlis", "ReferenceLogo", "TypeEnveloppeC6", "Affranchissement", "ImpressionLogo", "ImpressionAdresseExpediteur",
                "ImpressionRectoVerso", "ImpressionCouleur", "PagePorteAdresseC6", "TraitementNPAI", "ImpressionReferenceDestinataire", "GestionElectroniqueAR",
                "InsertionEnveloppeRetour", "AutoriserSupressionEnveloppeRetour", "ReferenceEnveloppeRetour", "AjustementAffranchissement", "ReduireImpression",
                "Archivage", "DureeConsultationArchives", "DureeArchivageCD", "RestitutionEnvoi" },
            new[] { "Facture" }.Concat(typeof(ActionMaileva).GetProperties().Select(p => p.Name).Where(n => n.StartsWith("AdresseFacture") || n.StartsWith("OptionFacture"))).ToArray()
        };

        /// <summary>
        /// Envoie la demande : contrôle d'abord, quand le journal est tenu, que sa table existe (elle
        /// est créée sinon) et, si demandé, que la référence n'a jamais été envoyée ; dépose ensuite
        /// dans un dossier nouveau du serveur FTP les documents puis, en dernier, le descripteur
        /// &lt;dossier&gt;.xml ; inscrit enfin l'envoi au journal.
        /// </summary>
        public override void Executer(DocumentEnCours document)
        {
            // The reference is resolved and trimmed once, then reused for the uniqueness check,
            // the journal row and the final message.
            string reference = document.Remplacer(ReferenceDemande).Trim();
            SourceDonnees journal = null;
            // A blank journal name means no journal. A name that is not among the engine's data
            // sources stops the request before any upload.
            if (NomBaseJournal.Trim() != "" && !Moteur.SourcesDonnees.TryGetValue(NomBaseJournal.Trim(), out journal))
            {
                throw new InvalidOperationException("La source de données « " + NomBaseJournal.Trim() + " » du journal Maileva n'existe pas.");
            }
            if (journal != null)
            {
                // Passing null when uniqueness is not requested makes ControlerJournal only create
                // the table if it is missing.
                ControlerJournal(journal, ControlerUniciteDemande ? reference : null);
            }
            // Splitting on both CR and LF with empty entries removed means a CRLF pair yields no
            // blank item. Lines holding only spaces are dropped, and each path is trimmed before
            // its variables are replaced.
            List<string> fichiers = Documents.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(d => d.Trim() != "").Select(d => document.Remplacer(d.Trim())).ToList();
            if (fichiers.Count == 0)
            {
                throw new InvalidOperationException("La demande Maileva n'a aucun document.");
            }
            // The first missing file ends the request, so nothing is uploaded while any document
            // is absent.
            foreach (string fichier in fichiers.Where(f => !File.Exists(f)))
            {
                throw new FileNotFoundException("Le document « " + fichier + " » de la demande Maileva n'existe pas.", fichier);
            }
            // Every document lands in the same FTP folder under its bare file name, so names are
            // compared without directories and case-insensitively. For example, "a/Lettre.pdf" and
            // "b/lettre.PDF" collide.
            if (fichiers.Select(f => Path.GetFileName(f).ToLowerInvariant()).Distinct().Count() < fichiers.Count)
            {
                throw new InvalidOperationException("Deux documents de la demande Maileva portent le même nom.");
            }
            ServeurFTP serveur;
            if (!Moteur.ServeursFTP.TryGetValue(NomServeurFTP, out serveur))
            {
                throw new InvalidOperationException("Le serveur FTP « " + NomServeurFTP + " » de Maileva n'existe pas.");
            }

            // The folder is "TAI", a 14-digit local timestamp, a hyphen and the first 8 hex digits
            // of a new GUID: 26 characters. This fits the VARCHAR(50) primary key of the journal,
            // and two requests in the same second still get different folders.
            string dossier = "TAI" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The descriptor is named after the folder both locally and on the server.
            string descripteur = Path.Combine(Path.GetTempPath(), dossier + ".xml");
            try
            {
                // The descriptor is written before the connection opens, so a faulty property or
                // variable fails without creating a remote folder.
                EcrireDescripteur(document, dossier, fichiers, descripteur);
                using (FTPClient client = new FTPClient(serveur.Serveur, serveur.Port, serveur.TlsExplicite, serveur.Utilisateur, serveur.MotPasse, serveur.ModePassif,
                    serveur.TimeOut, serveur.Tentatives, serveur.Journaliser ? Path.Combine(Moteur.Dossier, "FTP.log") : "",
                    serveur.ServeurProxy, serveur.PortProxy, serveur.UtilisateurProxy, serveur.MotPasseProxy))
                {
                    client.Open();
                    client.CreerDossier(dossier);
                    foreach (string fichier in fichiers)
                    {
                        client.Transferer(fichier, dossier + "/" + Path.GetFileName(fichier));
                    }
                    // The descriptor is uploaded only after every document, so it appears in the
                    // folder once all the files it lists are there.
                    client.Transferer(descripteur, dossier + "/" + dossier + ".xml");
                }
            }
            finally
            {
                // The finally block removes the temporary descriptor even when writing or an
                // upload throws.
                File.Delete(descripteur);
            }
            // Reached only if every upload succeeded, so a failed transfer leaves no journal row.
            if (journal != null)
            {
                Journaliser(journal, dossier, reference, document, fichiers);
            }
            document.Informer("Maileva : demande " + dossier + (reference == "" ? "" : " (référence " + reference + ")") + " déposée sur le serveur FTP "
                + NomServeurFTP + ", " + fichiers.Count + " document(s)");
        }

        /// <summary>
        /// Écrit le descripteur XML de la demande : son dossier, son support, chaque rubrique avec
        /// ses valeurs (variables remplacées ; Digiposte pour ce support seulement, la facture
        /// pour le papier avec un mode d'envoi), puis les noms des documents dans l'ordre.
        /// </summary>
        private void EcrireDescripteur(DocumentEnCours document, string dossier, List<string> fichiers, string chemin)
        {
            // UTF-8 is written without a byte-order mark.
            using (XmlWriter ecrivain = XmlWriter.Create(chemin, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                ecrivain.WriteStartElement("DemandeMaileva");
                ecrivain.WriteAttributeString("Dossier", dossier);
                // Any Media value other than Papier is written as "Digiposte".
                ecrivain.WriteAttributeString("Media", Media == MediaType.Papier ? "Papier" : "Digiposte");
                ecrivain.WriteAttributeString("Procedure", document.Procedure.Nom);
                ecrivain.WriteAttributeString("Travail", document.Travail.Nom);
                foreach (string[] rubrique in rubriques)
                {
                    // The Digiposte section is written only for the Digiposte medium. The invoice
                    // section is written only for paper with a non-blank AdresseFactureModeEnvoi;
                    // the others are always written.
                    if ((rubrique[0] == "Digiposte" && Media != MediaType.Digiposte) || (rubrique[0] == "Facture" && (Media != MediaType.Papier || AdresseFactureModeEnvoi.Trim() == "")))
                    {
                        continue;
                    }
                    ecrivain.WriteStartElement(rubrique[0]);
                    foreach (string nom in rubrique.Skip(1))
                    {
                        // Each name in rubriques is looked up as a public property of
                        // ActionMaileva. A name without a matching property makes GetProperty
                        // return null, and the call then throws.
                        object valeur = typeof(ActionMaileva).GetProperty(nom).GetValue(this);
                        // Strings get their variables replaced, booleans become "true" or "false",
                        // and numbers and enums use the invariant culture, so a
                        // DureeArchivageDigiposte of 12 is written as "12".
                        ecrivain.WriteElementString(nom, valeur is string ? document.Remplacer((string)valeur)
                            : valeur is bool ? XmlConvert.ToString((bool)valeur) : Convert.ToString(valeur, CultureInfo.InvariantCulture));
                    }
                    ecrivain.WriteEndElement();
                }
                // Documents are listed by bare file name, in the order of the upload list.
                ecrivain.WriteStartElement("Documents");
                foreach (string fichier in fichiers)
                {
                    ecrivain.WriteElementString("Document", Path.GetFileName(fichier));
                }
                ecrivain.WriteEndElement();
                ecrivain.WriteEndElement();
            }
        }
    }
}
