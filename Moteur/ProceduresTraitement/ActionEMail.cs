using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Par quoi le message part, dans l'ordre de la liste du concepteur.</summary>
    public enum EmailSenderType
    {
        SmtpServer = 0,
        Outlook = 1,
        MailClient = 2
    }

    /// <summary>Ce qu'Outlook fait du message, dans l'ordre de la liste du concepteur.</summary>
    public enum EmailOutlookOption
    {
        /// <summary>Envoyer le message.</summary>
        Send = 0,
        /// <summary>Afficher la boîte de dialogue d'envoi du message.</summary>
        OpenCreate = 1,
        /// <summary>Enregistrer le message parmi les brouillons.</summary>
        SaveDraft = 2
    }

    /// <summary>Le corps du message : HTML ou texte brut.</summary>
    public enum EMailTypeContenu
    {
        HTML,
        Brut
    }

    /// <summary>
    /// Envoie un message électronique (nature 1) par un serveur SMTP, par Outlook ou par le client
    /// de messagerie. Expéditeur, destinataires (Destinataire, CC, CCC : adresses séparées par des
    /// points-virgules, CCC en copie cachée), objet, corps et pièces jointes (un chemin par ligne)
    /// contiennent des variables.
    /// </summary>
    public class ActionEMail : Action
    {
        public ActionEMail()
        {
            OutlookOption = EmailOutlookOption.OpenCreate;
            NomServeur = Expediteur = Destinataire = CC = CCC = Objet = Message = FichiersJoints = "";
            Importance = MailPriority.Normal;
            NotifierAdressesIncorrectes = true;
            Encodage = 1252;
            TypeContenu = EMailTypeContenu.Brut;
        }

        public override NatureAction Nature { get { return NatureAction.EMail; } }
        public EmailSenderType SenderType { get; set; }
        /// <summary>Pour Outlook seulement.</summary>
        public EmailOutlookOption OutlookOption { get; set; }
        /// <summary>Le serveur SMTP (Moteur.ServeursSMTP), pour un envoi par serveur SMTP seulement.</summary>
        public string NomServeur { get; set; }
        public string Expediteur { get; set; }
        public string Destinataire { get; set; }
        public string CC { get; set; }
        /// <summary>Les destinataires en copie cachée.</summary>
        public string CCC { get; set; }
        public MailPriority Importance { get; set; }
        /// <summary>Demander un accusé de réception (remise du message).</summary>
        public bool AccuseReception { get; set; }
        /// <summary>Demander une confirmation de lecture.</summary>
        public bool ConfirmationLecture { get; set; }
        /// <summary>
        /// Par serveur SMTP : écarter les adresses incorrectes et les signaler à l'expéditeur par un
        /// message ; sinon une adresse incorrecte fait échouer l'étape.
        /// </summary>
        public bool NotifierAdressesIncorrectes { get; set; }
        public string Objet { get; set; }
        public string Message { get; set; }
        /// <summary>La page de code de l'objet et du corps.</summary>
        public int Encodage { get; set; }
        public EMailTypeContenu TypeContenu { get; set; }
        /// <summary>Les chemins des pièces jointes, joints par "\r\n".</summary>
        public string FichiersJoints { get; set; }

        /// <summary>
        /// Compose le message puis l'envoie ; l'étape échoue s'il ne reste aucun destinataire valide
        /// (après l'avis des adresses incorrectes à l'expéditeur, s'il est demandé).
        /// </summary>
        public override void Executer(DocumentEnCours document)
        {
            bool ecarter = NotifierAdressesIncorrectes && SenderType == EmailSenderType.SmtpServer;
            List<string> incorrectes = new List<string>();
            List<string> fichiers = FichiersJoints.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(f => document.Remplacer(f).Trim()).Where(f => f != "").ToList();
            using (MailMessage message = new MailMessage())
            {
                message.From = new MailAddress(document.Remplacer(Expediteur).Trim());
                ajouter(message.To, document.Remplacer(Destinataire), ecarter, incorrectes);
                ajouter(message.CC, document.Remplacer(CC), ecarter, incorrectes);
                ajouter(message.Bcc, document.Remplacer(CCC), ecarter, incorrectes);
                message.Subject = document.Remplacer(Objet);
                message.Body = document.Remplacer(Message);
                message.IsBodyHtml = TypeContenu == EMailTypeContenu.HTML;
                message.SubjectEncoding = message.BodyEncoding = Encoding.GetEncoding(Encodage);
                message.Priority = Importance;
                if (AccuseReception)
                {
                    message.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure;
                    message.Headers.Add("Return-Receipt-To", message.From.Address);
                }
                if (ConfirmationLecture)
                {
                    message.Headers.Add("Disposition-Notification-To", message.From.Address);
                }
                foreach (string fichier in fichiers)
                {
                    message.Attachments.Add(new Attachment(fichier));
                }
                List<string> destinataires = message.To.Concat(message.CC).Concat(message.Bcc).Select(a => a.Address).ToList();
                switch (SenderType)
                {
                    case EmailSenderType.SmtpServer:
                        envoyerSMTP(document, message, destinataires.Count > 0, incorrectes);
                        break;
                    case EmailSenderType.Outlook:
                        if (destinataires.Count > 0)
                        {
                            envoyerOutlook(message, fichiers);
                        }
                        break;
                    default:
                        if (destinataires.Count > 0)
                        {
                            envoyerClientMessagerie(message);
                        }
                        break;
                }
                if (destinataires.Count == 0)
                {
                    throw new InvalidOperationException("Le message « " + message.Subject + " » n'a aucun destinataire valide.");
                }
                document.Informer("Message « " + message.Subject + " » (" + modeEnvoi(SenderType, OutlookOption) + ") : " + String.Join("; ", destinataires));
            }
        }

        /// <summary>L'intitulé d'un mode d'envoi, pour le compte rendu.</summary>
        private static string modeEnvoi(EmailSenderType type, EmailOutlookOption option)
        {
            switch (type)
            {
                case EmailSenderType.SmtpServer: return "serveur SMTP";
                case EmailSenderType.Outlook: return option == EmailOutlookOption.Send ? "envoyé par Outlook" : option == EmailOutlookOption.OpenCreate ? "affiché par Outlook" : "brouillon Outlook";
                default: return "client de messagerie";
            }
        }

        /// <summary>
        /// Ajoute les adresses de la liste (séparées par des points-virgules) ; une adresse incorrecte
        /// est écartée dans incorrectes, ou fait échouer l'étape.
        /// </summary>
        private static void ajouter(MailAddressCollection adresses, string liste, bool ecarter, List<string> incorrectes)
        {
            foreach (string adresse in liste.Split(';').Select(a => a.Trim()).Where(a => a != ""))
            {
                try
                {
                    adresses.Add(new MailAddress(adresse));
                }
                catch (FormatException exception)
                {
                    if (!ecarter)
                    {
                        throw new FormatException("L'adresse de messagerie « " + adresse + " » est incorrecte.", exception);
                    }
                    incorrectes.Add(adresse);
                }
            }
        }

        /// <summary>Envoie le message s'il a des destinataires, puis l'avis des adresses incorrectes à l'expéditeur.</summary>
        private void envoyerSMTP(DocumentEnCours document, MailMessage message, bool envoyer, List<string> incorrectes)
        {
            ServeurSMTP serveur;
            if (!Moteur.ServeursSMTP.TryGetValue(NomServeur, out serveur))
            {
                throw new KeyNotFoundException("Le serveur SMTP « " + NomServeur + " » n'existe pas.");
            }
            using (SmtpClient client = serveur.CreateSmtpClient())
            {
                if (envoyer)
                {
                    client.Send(message);
                }
                if (incorrectes.Count == 0)
                {
                    return;
                }
                using (MailMessage avis = new MailMessage(message.From, message.From))
                {
                    avis.Subject = "Valvavik TAI : adresses de messagerie incorrectes";
                    avis.Body = "Le message « " + message.Subject + " » de la procédure " + document.Procedure.Nom
                        + " n'a pas été envoyé à ces adresses incorrectes :" + Environment.NewLine + String.Join(Environment.NewLine, incorrectes);
                    avis.SubjectEncoding = avis.BodyEncoding = Encoding.UTF8;
                    client.Send(avis);
                }
                document.Informer("Adresses incorrectes écartées, signalées à " + message.From.Address + " : " + String.Join("; ", incorrectes));
            }
        }

        /// <summary>Confie le message à Outlook, qui l'envoie, l'affiche ou l'enregistre parmi les brouillons.</summary>
        private void envoyerOutlook(MailMessage message, List<string> fichiers)
        {
            Outlook.Application.Folder = Path.Combine(Moteur.Dossier, "Outlook");
            Outlook.MailItem courrier = (Outlook.MailItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olMailItem);
            courrier.SentOnBehalfOfName = message.From.ToString();
            courrier.To = String.Join("; ", message.To);
            courrier.CC = String.Join("; ", message.CC);
            courrier.BCC = String.Join("; ", message.Bcc);
            courrier.Subject = message.Subject;
            if (message.IsBodyHtml)
            {
                courrier.HTMLBody = message.Body;
            }
            else
            {
                courrier.Body = message.Body;
            }
            courrier.InternetCodepage = Encodage;
            courrier.Importance = Importance == MailPriority.High ? Outlook.OlImportance.olImportanceHigh
                : Importance == MailPriority.Low ? Outlook.OlImportance.olImportanceLow : Outlook.OlImportance.olImportanceNormal;
            courrier.OriginatorDeliveryReportRequested = AccuseReception;
            courrier.ReadReceiptRequested = ConfirmationLecture;
            foreach (string fichier in fichiers)
            {
                courrier.Attachments.Add(fichier);
            }
            switch (OutlookOption)
            {
                case EmailOutlookOption.Send: courrier.Send(); break;
                case EmailOutlookOption.OpenCreate: courrier.Display(false); break;
                default: courrier.Save(); break;
            }
        }

        /// <summary>
        /// Écrit le message (non envoyé) en .eml dans le dossier Messagerie et le confie au client de
        /// messagerie du poste ; l'échec de cette remise (pas de bureau) est ignoré.
        /// </summary>
        private static void envoyerClientMessagerie(MailMessage message)
        {
            string dossier = Path.GetFullPath(Path.Combine(Moteur.Dossier, "Messagerie"));
            Directory.CreateDirectory(dossier);
            HashSet<string> avant = new HashSet<string>(Directory.GetFiles(dossier));
            message.Headers.Add("X-Unsent", "1");
            using (SmtpClient client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = dossier })
            {
                client.Send(message);
            }
            foreach (string fichier in Directory.GetFiles(dossier).Where(f => !avant.Contains(f)))
            {
                try
                {
                    Process.Start(new ProcessStartInfo(fichier) { UseShellExecute = true });
                }
                catch (Exception exception) when (!(exception is OutOfMemoryException))
                {
                }
            }
        }
    }
}
