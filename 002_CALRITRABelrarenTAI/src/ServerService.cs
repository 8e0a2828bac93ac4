/*
 * Serves Moteur's configuration and usage-rights checks to clients through one shared WCF
 * instance. GetConfiguration copies the settings under Host.LockConfiguration and writes each
 * item's definition through GZip into byte arrays keyed by name. GetConfigurationTimestamp returns
 * only InitializedAt, which lets a client compare timestamps before fetching the full snapshot.
 * VerifyUsageRights admits tokens up to a seat limit and saves each new token.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceProcess;
using CALRITRA.Belraren.TAI.Properties;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// One instance serves all calls, and Multiple concurrency lets those calls run in parallel, so
    /// shared Moteur state is guarded by Host.LockConfiguration and not by WCF.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
        IncludeExceptionDetailInFaults = true,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ServerService : IServerService
    {
        public ServerService()
        {
        }

        ~ServerService()
        {
        }

        public ServerConfiguration GetConfiguration()
        {
            ServerConfiguration configuration = new ServerConfiguration();
            lock (Host.LockConfiguration)
            {
                configuration.Timestamp = Moteur.InitializedAt;
                configuration.NotificationsSMTPServerName = Moteur.NomServeurSMTPAlertes;
                configuration.NotificationsFrom = Moteur.ExpediteurAlertes;
                configuration.NotificationsTo = Moteur.DestinatairesAlertes;
                configuration.SecurityContextAccount = Moteur.SecurityContextAccount;
                configuration.SecurityContextPassword = Moteur.SecurityContextPassword;
                configuration.ActualPrinting = Moteur.ActualPrinting;

                // Only active procedures are sent; the SMTP server, data source and FTP server
                // collections are sent whole.
                foreach (ProcedureTraitement procedure in Moteur.ProceduresTraitement.Values.Where(p => p.Active))
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        // The GZipStream must be disposed before memory.ToArray so its final
                        // compressed block is flushed; ToArray still works on the closed
                        // MemoryStream.
                        using (GZipStream compressed = new GZipStream(memory, CompressionMode.Compress))
                        {
                            procedure.SauverDefinition(compressed);
                        }
                        // SortedList.Add throws on a duplicate key, so two items with the same Nom
                        // make the whole call fail.
                        configuration.Procedures.Add(procedure.Nom, memory.ToArray());
                    }
                }
                foreach (ServeurSMTP serveurSMTP in Moteur.ServeursSMTP.Values)
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        using (GZipStream compressed = new GZipStream(memory, CompressionMode.Compress))
                        {
                            serveurSMTP.SauverDefinition(compressed);
                        }
                        configuration.SMTPServers.Add(serveurSMTP.Nom, memory.ToArray());
                    }
                }
                foreach (SourceDonnees sourceDonnees in Moteur.SourcesDonnees.Values)
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        using (GZipStream compressed = new GZipStream(memory, CompressionMode.Compress))
                        {
                            sourceDonnees.SauverDefinition(compressed);
                        }
                        configuration.DataSources.Add(sourceDonnees.Nom, memory.ToArray());
                    }
                }
                foreach (ServeurFTP serveurFTP in Moteur.ServeursFTP.Values)
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        using (GZipStream compressed = new GZipStream(memory, CompressionMode.Compress))
                        {
                            serveurFTP.SauverDefinition(compressed);
                        }
                        configuration.FTPServers.Add(serveurFTP.Nom, memory.ToArray());
                    }
                }
            }
            return configuration;
        }

        public DateTime GetConfigurationTimestamp()
        {
            // Read without taking the lock, so the call stays cheap while a reload is in progress.
            return Moteur.InitializedAt;
        }

        public bool VerifyUsageRights(string token)
        {
            lock (Host.LockConfiguration)
            {
                // With no authorized users in memory, a load is tried first: the full
                // Moteur.Initialiser if InitializedAt still equals the fixed date in the
                // comparison, otherwise just LoadAuthorizedUsers. A load error is logged, and the
                // check goes on with whatever is loaded.
                if (Moteur.AuthorizedUsers.Values.Count == 0)
                {
                    try
                    {
                        if (Moteur.InitializedAt == new DateTime(1900, 1, 1))
                        {
                            Moteur.Initialiser();
                        }
                        else
                        {
                            Moteur.LoadAuthorizedUsers();
                        }
                    }
                    catch (Exception exception)
                    {
                        EventLog.WriteEntry(Program.ServiceName, exception.ToString(), EventLogEntryType.Error);
                    }
                }
                // && binds tighter than ||, so access is denied when the maximum is zero, or when
                // the token is unknown and every seat is taken. With a maximum of 5 and 5 users, a
                // known token passes and a new one fails. With 4 users, a new token is added.
                if (Moteur.MaximumAuthorizedUsers == 0
                    || !Moteur.AuthorizedUsers.Exists(token)
                    && Moteur.AuthorizedUsers.Values.Count >= Moteur.MaximumAuthorizedUsers)
                {
                    return false;
                }
                else
                {
                    if (!Moteur.AuthorizedUsers.Exists(token))
                    {
                        // The token is stored both as the user name and as the Windows account.
                        Moteur.AuthorizedUsers.Add(new User { Name = token, WindowsAccount = token });
                        // Saved while the lock is still held, so two new tokens cannot both take
                        // the last free seat.
                        Moteur.SaveAuthroizedUsers();
                    }
                    return true;
                }
            }
        }
    }
}
