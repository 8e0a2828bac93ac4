using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CALRITRA.Belraren.TAI
{
    public partial class ProcedureTraitement
    {
        /// <summary>L'erreur de la dernière exécution, null si elle a réussi.</summary>
        [XmlIgnore]
        public ErreurTravailImpression DerniereErreur { get; private set; }

        /// <summary>
        /// Exécute la procédure sur le travail, de façon synchrone, en levant ses événements.
        /// </summary>
        public void Executer(TravailImpression travail)
        {
            DerniereErreur = null;
            List<KeyValuePair<string, string>> variables = new List<KeyValuePair<string, string>>();
            int documents = 0;
            try
            {
                ProcedureBegins?.Invoke(this, travail);
                ProcedureEnded?.Invoke(this, travail, documents);
            }
            catch (Exception exception)
            {
                DerniereErreur = new ErreurTravailImpression { NomProcedure = Nom, MessageErreur = exception.Message, DetailErreur = exception.ToString() };
                ProcedureError?.Invoke(this, travail, exception, variables, documents);
            }
        }
    }
}
