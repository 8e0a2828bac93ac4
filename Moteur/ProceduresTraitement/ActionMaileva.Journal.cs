/*
 * Keeps a journal of Maileva sends in a JournalMaileva table of a MariaDB/MySQL, PostgreSQL or SQL
 * Server source. Each public or private entry point opens its own BaseJournal, which connects,
 * detects the SQL dialect from the connection type or the ODBC driver name, and closes when
 * disposed. ControlerJournal runs before a send: it creates the table when absent and can refuse a
 * reference already present. Journaliser runs after a successful send and inserts one row keyed by
 * the FTP folder. Every statement goes through Executer, which writes values as "?" placeholders
 * and binds them by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    public partial class ActionMaileva
    {
        /// <summary>La table du journal des envois Maileva : une ligne par demande déposée.</summary>
        public const string TableJournal = "JournalMaileva";

        /// <summary>Les bases où le journal peut être tenu.</summary>
        private enum Dialecte
        {
            MariaDB,
            PostgreSQL,
            SqlServer
        }

        /// <summary>
        /// Vrai si la table du journal existe dans la source de données ; InvalidDataException pour
        /// une base qui n'est ni MariaDB / MySQL, ni PostgreSQL, ni SQL Server.
        /// </summary>
        public static bool LogTableExist(SourceDonnees source)
        {
            // Each call opens and closes its own connection.
            using (BaseJournal journal = new BaseJournal(source))
            {
                return journal.TableExiste();
            }
        }

        /// <summary>Crée la table du journal dans la source de données (voir <see cref="LogTableExist"/>).</summary>
        public static void CreateLogTable(SourceDonnees source)
        {
            using (BaseJournal journal = new BaseJournal(source))
            {
                journal.CreerTable();
            }
        }

        /// <summary>
        /// Avant l'envoi : crée la table du journal si elle manque, puis, pour une référence non
        /// nulle, refuse la demande si cette référence est vide ou déjà au journal.
        /// </summary>
        private static void ControlerJournal(SourceDonnees source, string reference)
        {
            // The table is created first, so the SELECT below works even on the first journaled
            // send.
            using (BaseJournal journal = new BaseJournal(source))
            {
                if (!journal.TableExiste())
                {
                    journal.CreerTable();
                }
                // A null reference means uniqueness was not requested.
                if (reference == null)
                {
                    return;
                }
                // An empty reference cannot identify a request, so the send is refused rather than
                // sent unchecked.
                if (reference == "")
                {
                    throw new InvalidOperationException("La référence de la demande Maileva est vide : son unicité ne peut être contrôlée.");
                }
                // MIN returns NULL when no row has this reference, so a non-null value is the
                // first send date.
                object envoi = journal.Executer("SELECT MIN(DateEnvoi) FROM " + TableJournal + " WHERE ReferenceDemande = ?", reference);
                if (envoi != null && !(envoi is DBNull))
                {
                    // Using the invariant culture keeps the message format the same whatever the
                    // machine's regional settings.
                    throw new InvalidOperationException("La demande Maileva de référence « " + reference + " » a déjà été envoyée le "
                        + Convert.ToDateTime(envoi, CultureInfo.InvariantCulture).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " : elle n'est pas envoyée une seconde fois.");
                }
            }
        }

        /// <summary>Inscrit au journal la demande déposée dans ce dossier du serveur FTP.</summary>
        private void Journaliser(SourceDonnees source, string dossier, string reference, DocumentEnCours document, List<string> fichiers)
        {
            using (BaseJournal journal = new BaseJournal(source))
            {
                // The send time is cut down to whole seconds. For example, 12:00:05.7 is stored as
                // 12:00:05, because integer division of the ticks by TicksPerSecond drops the
                // fraction. The Destinataire column holds the first address line with its
                // variables replaced, and Documents holds the bare file names joined by CRLF.
                journal.Executer("INSERT INTO " + TableJournal + " (Dossier, DateEnvoi, ReferenceDemande, NomProcedure, NomTravail, NomOperation, CodeClient, Destinataire, ServeurFTP, Documents)"
                    + " VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    dossier, new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond), reference, document.Procedure.Nom, document.Travail.Nom,
                    document.Remplacer(NomOperation), document.Remplacer(CodeClient), document.Remplacer(DestinataireAdresse1), NomServeurFTP,
                    string.Join("\r\n", fichiers.ConvertAll(Path.GetFileName)));
            }
        }

        /// <summary>Une connexion ouverte à la source du journal, avec le dialecte SQL de sa base.</summary>
        private sealed class BaseJournal : IDisposable
        {
            private readonly DbConnection connexion;
            private readonly Dialecte dialecte;

            internal BaseJournal(SourceDonnees source)
            {
                // The connection belongs to this object and is released by Dispose.
                connexion = source.CreerConnexion();
                try
                {
                    // The connection is opened only if the source returned it closed.
                    if (connexion.State != ConnectionState.Open)
                    {
                        connexion.Open();
                    }
                    dialecte = Reconnaitre(source, connexion);
                }
                catch
                {
                    // If opening or dialect detection throws, the caller's using never receives
                    // the object. The connection is therefore disposed here before the exception
                    // is rethrown.
                    connexion.Dispose();
                    throw;
                }
            }

            /// <summary>La base d'une source : SQL Server, ou selon le pilote ODBC.</summary>
            private static Dialecte Reconnaitre(SourceDonnees source, DbConnection connexion)
            {
                OdbcConnection odbc = connexion as OdbcConnection;
                // The driver name is lowercased so the patterns below match regardless of case. It
                // is empty for a non-ODBC connection.
                string pilote = odbc == null ? "" : odbc.Driver.ToLowerInvariant();
                // Only a non-ODBC connection is taken as SQL Server from the source type alone.
                // Any other non-ODBC connection matches no pattern, because its driver name is
                // empty, and so reaches the exception.
                if (odbc == null && source.TypeBase == TypeSourceDonnees.SqlServer)
                {
                    return Dialecte.SqlServer;
                }
                // For example, a driver named "maodbc.dll" or one containing "mysql" selects
                // MariaDB.
                if (Regex.IsMatch(pilote, "maodbc|myodbc|mysql|maria"))
                {
                    return Dialecte.MariaDB;
                }
                if (Regex.IsMatch(pilote, "psql|postgres"))
                {
                    return Dialecte.PostgreSQL;
                }
                if (Regex.IsMatch(pilote, "sqlsrv|msodbcsql|sqlncli"))
                {
                    return Dialecte.SqlServer;
                }
                // The driver name is added to the message only for an ODBC connection.
                throw new InvalidDataException("Le journal Maileva ne peut être tenu dans la source de données « " + source.Nom + " » (" + source.TypeBase
                    + (pilote == "" ? "" : ", pilote " + odbc.Driver) + ") : seules les bases MariaDB / MySQL, PostgreSQL et SQL Server sont prises en charge.");
            }

            internal bool TableExiste()
            {
                // The table is searched in the connection's current database or schema, using the
                // function each dialect provides.
                string schema = dialecte == Dialecte.MariaDB ? "DATABASE()" : dialecte == Dialecte.PostgreSQL ? "current_schema()" : "SCHEMA_NAME()";
                // Both sides are lowercased because PostgreSQL folds unquoted names to lowercase,
                // while other bases keep their case. COUNT(*) is converted to Int64, since
                // providers return it as different integer types.
                return Convert.ToInt64(Executer("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = " + schema + " AND LOWER(table_name) = ?",
                    TableJournal.ToLowerInvariant()), CultureInfo.InvariantCulture) > 0;
            }

            internal void CreerTable()
            {
                // SQL Server text columns are NVARCHAR so that they store Unicode.
                string texte = dialecte == Dialecte.SqlServer ? "NVARCHAR(255) NULL" : "VARCHAR(255) NULL";
                // The Dossier primary key makes a second row for the same folder fail. PostgreSQL
                // has no DATETIME type, so it gets TIMESTAMP.
                Executer("CREATE TABLE " + TableJournal + " (Dossier VARCHAR(50) NOT NULL PRIMARY KEY, DateEnvoi " + (dialecte == Dialecte.PostgreSQL ? "TIMESTAMP" : "DATETIME")
                    + " NOT NULL, ReferenceDemande " + texte + ", NomProcedure " + texte + ", NomTravail " + texte + ", NomOperation " + texte + ", CodeClient " + texte
                    + ", Destinataire " + texte + ", ServeurFTP " + texte + ", Documents " + (dialecte == Dialecte.SqlServer ? "NVARCHAR(MAX)" : "TEXT") + " NULL)");
            }

            /// <summary>Exécute l'instruction, dont chaque « ? » prend la valeur suivante ; rend la première valeur de son résultat.</summary>
            internal object Executer(string sql, params object[] valeurs)
            {
                using (DbCommand commande = connexion.CreateCommand())
                {
                    int numero = 0;
                    // Outside ODBC, each "?" is renamed in order to @p0, @p1 and so on. ODBC keeps
                    // "?" and binds by position.
                    commande.CommandText = connexion is OdbcConnection ? sql : Regex.Replace(sql, @"\?", m => "@p" + numero++);
                    for (int i = 0; i < valeurs.Length; i++)
                    {
                        DbParameter parametre = commande.CreateParameter();
                        // These names match the renamed placeholders one for one. For ODBC they do
                        // no harm, since parameters bind in the order they are added.
                        parametre.ParameterName = "@p" + i;
                        // A null value is sent as DBNull, which the providers need in order to
                        // bind SQL NULL.
                        parametre.Value = valeurs[i] ?? DBNull.Value;
                        commande.Parameters.Add(parametre);
                    }
                    return commande.ExecuteScalar();
                }
            }

            public void Dispose()
            {
                connexion.Dispose();
            }
        }
    }
}
