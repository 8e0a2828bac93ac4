using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>Un serveur SMTP (fichier &lt;Nom&gt;.smtp du dossier des procédures).</summary>
    public class ServeurSMTP
    {
        public string Nom = "";
        public string Serveur = "";
        public int Port = 25;
        public bool SSL;
        public string Utilisateur = "";
        public string MotPasse = "";
        /// <summary>Le délai d'attente en secondes.</summary>
        public int TimeOut = 100;

        public SmtpClient CreateSmtpClient()
        {
            SmtpClient client = new SmtpClient(Serveur, Port);
            client.EnableSsl = SSL;
            client.Timeout = TimeOut * 1000;
            if (Utilisateur != "")
            {
                client.Credentials = new NetworkCredential(Utilisateur, MotPasse);
            }
            return client;
        }

        public void SauverDefinition(string cheminFichier)
        {
            Definition.Sauver(this, cheminFichier);
        }

        public void SauverDefinition(Stream flux)
        {
            Definition.Sauver(this, flux);
        }
    }

    /// <summary>Un serveur FTP (fichier &lt;Nom&gt;.ftp du dossier des procédures).</summary>
    public class ServeurFTP
    {
        public string Nom = "";
        public string Serveur = "";
        public int Port = 21;
        public bool TlsExplicite;
        public string Utilisateur = "";
        public string MotPasse = "";
        public bool ModePassif = true;
        /// <summary>Le délai d'attente en secondes, -1 : sans limite.</summary>
        public int TimeOut = 30;
        public short Tentatives = 1;
        public string ServeurProxy = "";
        public int PortProxy;
        public string UtilisateurProxy = "";
        public string MotPasseProxy = "";
        public bool Journaliser;

        public void SauverDefinition(string cheminFichier)
        {
            Definition.Sauver(this, cheminFichier);
        }

        public void SauverDefinition(Stream flux)
        {
            Definition.Sauver(this, flux);
        }
    }

    /// <summary>Une source de données (fichier &lt;Nom&gt;.sdd du dossier des procédures).</summary>
    public class SourceDonnees
    {
        public string Nom = "";
        public TypeSourceDonnees TypeBase;
        /// <summary>La chaîne de connexion ADO.NET du fournisseur.</summary>
        public string ChaineConnexion = "";

        /// <summary>Une connexion, fermée, du fournisseur de la source : ODBC ou SQL Server.</summary>
        public DbConnection CreerConnexion()
        {
            switch (TypeBase)
            {
                case TypeSourceDonnees.Odbc: return new OdbcConnection(ChaineConnexion);
                case TypeSourceDonnees.SqlServer: return new SqlConnection(ChaineConnexion);
                default: throw new NotSupportedException("Fournisseur de données inconnu : " + TypeBase);
            }
        }

        public void SauverDefinition(string cheminFichier)
        {
            Definition.Sauver(this, cheminFichier);
        }

        public void SauverDefinition(Stream flux)
        {
            Definition.Sauver(this, flux);
        }
    }

    /// <summary>Les fournisseurs de données des sources de données.</summary>
    public enum TypeSourceDonnees
    {
        Odbc,
        SqlServer
    }
}
