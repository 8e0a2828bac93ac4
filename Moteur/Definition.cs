using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Reads and writes the definition files (procedures, servers, data sources, settings) as
    /// plain XML that a person can write by hand. Every concrete step and variable class of the
    /// engine is known to the serializer, so a definition names them by their class name.
    /// </summary>
    internal static class Definition
    {
        private static readonly Dictionary<Type, XmlSerializer> serialiseurs = new Dictionary<Type, XmlSerializer>();

        private static XmlSerializer serialiseur(Type type)
        {
            lock (serialiseurs)
            {
                XmlSerializer serialiseur;
                if (!serialiseurs.TryGetValue(type, out serialiseur))
                {
                    Type[] derives = typeof(Definition).Assembly.GetTypes()
                        .Where(t => !t.IsAbstract && t.IsPublic && (t.IsSubclassOf(typeof(ProceduresTraitement.Action)) || t.IsSubclassOf(typeof(ProceduresTraitement.Variable))))
                        .ToArray();
                    serialiseur = new XmlSerializer(type, derives);
                    serialiseurs.Add(type, serialiseur);
                }
                return serialiseur;
            }
        }

        internal static void Sauver(object definition, Stream flux)
        {
            // Line breaks inside values are written as character references, so that a separator
            // such as "\r\n" reads back as it was.
            XmlWriterSettings parametres = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false, NewLineHandling = NewLineHandling.Entitize };
            using (XmlWriter ecrivain = XmlWriter.Create(flux, parametres))
            {
                serialiseur(definition.GetType()).Serialize(ecrivain, definition);
            }
        }

        internal static void Sauver(object definition, string cheminFichier)
        {
            using (FileStream flux = new FileStream(cheminFichier, FileMode.Create, FileAccess.Write))
            {
                Sauver(definition, flux);
            }
        }

        internal static T Charger<T>(Stream flux)
        {
            // Whitespace is kept, so that a value made of whitespace only (a tab separator)
            // reads back as it was.
            XmlTextReader lecteur = new XmlTextReader(flux) { WhitespaceHandling = WhitespaceHandling.All };
            return (T)serialiseur(typeof(T)).Deserialize(lecteur);
        }

        internal static T Charger<T>(string cheminFichier)
        {
            using (FileStream flux = new FileStream(cheminFichier, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return Charger<T>(flux);
            }
        }

        /// <summary>
        /// Loads every definition of a folder whose file name ends with the extension, keyed by
        /// the file name without it. A missing folder gives an empty set.
        /// </summary>
        internal static Dictionary<string, T> ChargerDossier<T>(string dossier, string extension, Action<T, string> nommer)
        {
            Dictionary<string, T> definitions = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
            if (Directory.Exists(dossier))
            {
                foreach (string fichier in Directory.GetFiles(dossier, "*" + extension, SearchOption.TopDirectoryOnly))
                {
                    string nom = Path.GetFileName(fichier);
                    nom = nom.Substring(0, nom.Length - extension.Length);
                    T definition = Charger<T>(fichier);
                    nommer(definition, nom);
                    definitions.Add(nom, definition);
                }
            }
            return definitions;
        }
    }
}
