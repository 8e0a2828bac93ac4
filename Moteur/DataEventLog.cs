/*
 * Carries the details attached to one event-log entry (procedure, print job, page range,
 * exception, variables and a timestamped processing trace) and converts them to and from bytes.
 * The constructors chain down to the parameterless one, which sets every string to "" and both
 * lists to empty lists, so each other constructor fills only what it is given and a new object
 * holds no null. RawData puts a fixed ASCII header before the XML written by Definition.Sauver.
 * GetDataEventLog accepts only data that starts with that exact header and reads the rest back
 * with Definition.Charger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Les données jointes à une entrée du journal des événements : la procédure, le travail,
    /// les pages, l'erreur, les variables et la trace du document. RawData les écrit en XML
    /// précédé d'un en-tête ; GetDataEventLog les relit.
    /// </summary>
    public class DataEventLog
    {
        /// <summary>
        /// This marker tells data written by RawData apart from other entry data; GetDataEventLog
        /// compares it byte by byte.
        /// </summary>
        private static readonly byte[] entete = Encoding.ASCII.GetBytes("TAI-DataEventLog-1\n");

        /// <summary>
        /// XmlSerializer also needs this public parameterless constructor to read an entry back.
        /// </summary>
        public DataEventLog()
        {
            Procedure = "";
            PrintJobName = "";
            PrintJobUser = "";
            PrintJobSignature = "";
            ExceptionType = "";
            ExceptionMessage = "";
            ExceptionText = "";
            Variables = new List<DataEventLogVariable>();
            Process = new List<DataEventLogProcess>();
        }

        /// <summary>
        /// With only an exception, the procedure and job fields stay "", the pages stay 0 and
        /// PrintJobDateTime keeps default(DateTime).
        /// </summary>
        public DataEventLog(Exception exception) : this()
        {
            ExceptionType = exception.GetType().FullName;
            ExceptionMessage = exception.Message;
            ExceptionText = exception.ToString();
        }

        public DataEventLog(ProcedureTraitement procedure, TravailImpression printJob) : this()
        {
            Procedure = procedure.Nom;
            PrintJobName = printJob.Nom;
            PrintJobDateTime = printJob.DateHeure;
            PrintJobUser = printJob.Utilisateur;
            PrintJobSignature = printJob.Signature;
        }

        /// <summary>
        /// Shorthand for a failure with no page range or trace: pages 0 to 0 and an empty process
        /// list.
        /// </summary>
        public DataEventLog(ProcedureTraitement procedure, TravailImpression printJob, Exception exception, List<DataEventLogVariable> variables)
            : this(procedure, printJob, 0, 0, exception, variables, new List<DataEventLogProcess>())
        {
        }

        /// <summary>
        /// Runs the non-exception overload first, then adds the exception's full type name, message
        /// and ToString text.
        /// </summary>
        public DataEventLog(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, Exception exception, List<DataEventLogVariable> variables, List<DataEventLogProcess> process)
            : this(procedure, printJob, pageFrom, pageTo, variables, process)
        {
            ExceptionType = exception.GetType().FullName;
            ExceptionMessage = exception.Message;
            ExceptionText = exception.ToString();
        }

        public DataEventLog(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<DataEventLogVariable> variables, List<DataEventLogProcess> process)
            : this(procedure, printJob)
        {
            PageFrom = pageFrom;
            PageTo = pageTo;
            // The caller's lists live on (the document trace is reused), so they are copied.
            Variables = new List<DataEventLogVariable>(variables);
            Process = new List<DataEventLogProcess>(process);
        }

        public string Procedure { get; set; }
        public string PrintJobName { get; set; }
        public DateTime PrintJobDateTime { get; set; }
        public string PrintJobUser { get; set; }
        public string PrintJobSignature { get; set; }
        public int PageFrom { get; set; }
        public int PageTo { get; set; }
        public string ExceptionType { get; set; }
        public string ExceptionMessage { get; set; }
        public string ExceptionText { get; set; }
        public List<DataEventLogVariable> Variables { get; set; }
        public List<DataEventLogProcess> Process { get; set; }

        /// <summary>
        /// Kept out of the XML it is built from; each read serializes the current state again, so
        /// later property changes appear in the next read.
        /// </summary>
        [XmlIgnore]
        public byte[] RawData
        {
            get
            {
                using (MemoryStream flux = new MemoryStream())
                {
                    flux.Write(entete, 0, entete.Length);
                    Definition.Sauver(this, flux);
                    return flux.ToArray();
                }
            }
        }

        /// <summary>Relit les données d'une entrée ; null si elles n'en contiennent pas.</summary>
        public static DataEventLog GetDataEventLog(byte[] rawData)
        {
            // Null data, or data shorter than the header, cannot carry the marker and is treated
            // as not being an entry of this kind.
            if (rawData == null || rawData.Length < entete.Length)
            {
                return null;
            }
            for (int i = 0; i < entete.Length; i++)
            {
                if (rawData[i] != entete[i])
                {
                    return null;
                }
            }
            try
            {
                // The stream starts right after the header: with the 19-byte header and 500 bytes
                // of data, the XML read is bytes 19 to 499.
                return Definition.Charger<DataEventLog>(new MemoryStream(rawData, entete.Length, rawData.Length - entete.Length));
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }

    public class DataEventLogVariable
    {
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs when reading variables back.
        /// </summary>
        public DataEventLogVariable()
        {
        }

        public DataEventLogVariable(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class DataEventLogProcess
    {
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs when reading trace steps back.
        /// </summary>
        public DataEventLogProcess()
        {
        }

        public DataEventLogProcess(string message)
        {
            Message = message;
            // Stamped with local time at creation, so the trace records when each step was added.
            DateTime = DateTime.Now;
        }

        public string Message { get; set; }
        public DateTime DateTime { get; set; }
    }
}
