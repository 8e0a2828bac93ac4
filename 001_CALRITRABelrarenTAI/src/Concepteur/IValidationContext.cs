using Janus.Windows.GridEX;
using System.Collections.Generic;

namespace CALRITRA.Belraren.TAI.Concepteur
{
    /// <summary>
    /// Validation rules read their parameters and variables from this one shared dictionary, keyed
    /// by name.
    /// </summary>
    public interface IValidationContext
    {
        /// <summary>
        /// Obtient les paramètres et variables pour les règles de validation
        /// </summary>
        Dictionary<string, object> Parameters { get; }
    }
}
