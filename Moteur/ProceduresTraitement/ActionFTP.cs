using System.Collections.Generic;
using System.IO;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Les commandes FTP, dans l'ordre de la liste du concepteur.</summary>
    public enum FTPCommande
    {
        /// <summary>Transférer le fichier local Parametre1 vers le fichier distant Parametre2.</summary>
        Transferer = 0,
        /// <summary>Télécharger le fichier distant Parametre1 vers le fichier local Parametre2.</summary>
        Telecharger = 1,
        SupprimerFichier = 2,
        /// <summary>Renommer le fichier distant Parametre1 en Parametre2.</summary>
        Renommer = 3,
        CreerDossier = 4,
        SupprimerDossier = 5
    }

    /// <summary>
    /// Communique avec un serveur FTP (nature 8) : une commande sur le serveur NomServeurFTP
    /// (Moteur.ServeursFTP), avec ses paramètres et leurs variables.
    /// </summary>
    public class ActionFTP : Action
    {
        private static readonly string[] comptesRendus = { "Fichier transféré", "Fichier téléchargé", "Fichier supprimé", "Fichier renommé", "Dossier créé", "Dossier supprimé" };

        public ActionFTP()
        {
            NomServeurFTP = "";
            Parametre1 = "";
            Parametre2 = "";
        }

        public override NatureAction Nature { get { return NatureAction.ActionFTP; } }
        public string NomServeurFTP { get; set; }
        public FTPCommande Commande { get; set; }
        public string Parametre1 { get; set; }
        /// <summary>Sans objet pour les suppressions et la création d'un dossier.</summary>
        public string Parametre2 { get; set; }
        /// <summary>Au téléchargement, remplacer le fichier local s'il existe, sinon l'étape échoue.</summary>
        public bool Remplacer { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            ServeurFTP serveur;
            if (!Moteur.ServeursFTP.TryGetValue(NomServeurFTP, out serveur))
            {
                throw new KeyNotFoundException("Le serveur FTP « " + NomServeurFTP + " » n'existe pas.");
            }
            string parametre1 = document.Remplacer(Parametre1);
            string parametre2 = document.Remplacer(Parametre2);
            using (FTPClient client = new FTPClient(serveur.Serveur, serveur.Port, serveur.TlsExplicite, serveur.Utilisateur, serveur.MotPasse, serveur.ModePassif,
                serveur.TimeOut, serveur.Tentatives, serveur.Journaliser ? Path.Combine(Moteur.Dossier, "FTP.log") : "",
                serveur.ServeurProxy, serveur.PortProxy, serveur.UtilisateurProxy, serveur.MotPasseProxy))
            {
                client.Open();
                switch (Commande)
                {
                    case FTPCommande.Transferer: client.Transferer(parametre1, parametre2); break;
                    case FTPCommande.Telecharger: client.Telecharger(parametre1, parametre2, Remplacer); break;
                    case FTPCommande.SupprimerFichier: client.SupprimerFichier(parametre1); break;
                    case FTPCommande.Renommer: client.Renommer(parametre1, parametre2); break;
                    case FTPCommande.CreerDossier: client.CreerDossier(parametre1); break;
                    default: client.SupprimerDossier(parametre1); break;
                }
            }
            bool deuxParametres = Commande == FTPCommande.Transferer || Commande == FTPCommande.Telecharger || Commande == FTPCommande.Renommer;
            document.Informer(comptesRendus[(int)Commande] + " (" + serveur.Nom + ") : " + parametre1 + (deuxParametres ? " → " + parametre2 : ""));
        }
    }
}
