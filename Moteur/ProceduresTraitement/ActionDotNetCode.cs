using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Le langage du code d'une étape « Code .NET ».</summary>
    public enum DotNetCodeType
    {
        CSharp,
        VB
    }

    /// <summary>
    /// La classe dont dérive le code d'une étape « Code .NET » : l'étape crée la classe compilée
    /// qui en dérive, lui donne la procédure et appelle Run.
    /// </summary>
    public abstract class DotNetCode
    {
        internal DocumentEnCours Document;

        /// <summary>La procédure en cours, dont les variables ont la valeur du document.</summary>
        public ProcedureTraitement Procedure { get; internal set; }

        public abstract void Run();

        /// <summary>Journalise un message dans la trace du document (ActionInProgress).</summary>
        public void LogInformation(string message)
        {
            if (Document != null)
            {
                Document.Informer(message);
            }
        }
    }

    /// <summary>
    /// Exécute du code .NET (nature 12) : le code source (C# ou VB) est compilé en mémoire avec
    /// les assemblages référencés, puis sa classe dérivée de DotNetCode est exécutée. Mono
    /// compile le C# avec mcs et n'a pas de compilateur VB : le VB y échoue avec l'erreur du
    /// fournisseur.
    /// </summary>
    public class ActionDotNetCode : Action
    {
        private Type typeCompile;
        private string cleCompilation;

        public ActionDotNetCode()
        {
            SourceCode = "";
            ReferencedAssemblies = new List<string>();
        }

        public override NatureAction Nature { get { return NatureAction.DotNetCode; } }
        public DotNetCodeType CodeType { get; set; }
        public string SourceCode { get; set; }
        /// <summary>Les assemblages référencés en plus de System, System.Core et du moteur (noms ou chemins).</summary>
        public List<string> ReferencedAssemblies { get; set; }

        /// <summary>Compile le code source en mémoire ; les erreurs sont dans le résultat.</summary>
        public CompilerResults Compile()
        {
            using (CodeDomProvider fournisseur = CodeType == DotNetCodeType.CSharp ? (CodeDomProvider)new CSharpCodeProvider() : new VBCodeProvider())
            {
                CompilerParameters parametres = new CompilerParameters { GenerateInMemory = true, GenerateExecutable = false };
                parametres.ReferencedAssemblies.Add("System.dll");
                parametres.ReferencedAssemblies.Add("System.Core.dll");
                parametres.ReferencedAssemblies.AddRange(ReferencedAssemblies.Where(a => !String.IsNullOrWhiteSpace(a)).Select(a => a.Trim()).ToArray());
                parametres.ReferencedAssemblies.Add(typeof(DotNetCode).Assembly.Location);
                return fournisseur.CompileAssemblyFromSource(parametres, SourceCode);
            }
        }

        public override void Executer(DocumentEnCours document)
        {
            // The compiled class is kept while the code and its references stay the same, so
            // each document does not load a new assembly.
            string cle = CodeType + "\n" + String.Join("\n", ReferencedAssemblies) + "\n" + SourceCode;
            if (typeCompile == null || cle != cleCompilation)
            {
                CompilerResults resultat = Compile();
                if (resultat.Errors.HasErrors)
                {
                    StringBuilder message = new StringBuilder("Echec de la compilation.");
                    foreach (CompilerError erreur in resultat.Errors)
                    {
                        if (!erreur.IsWarning)
                        {
                            message.Append(Environment.NewLine + "Ligne " + erreur.Line + " : (" + erreur.ErrorNumber + ")  " + erreur.ErrorText);
                        }
                    }
                    throw new InvalidOperationException(message.ToString());
                }
                typeCompile = resultat.CompiledAssembly.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(DotNetCode)) && !t.IsAbstract);
                if (typeCompile == null)
                {
                    throw new InvalidOperationException("Le code ne définit pas de classe dérivée de DotNetCode.");
                }
                cleCompilation = cle;
            }
            DotNetCode code = (DotNetCode)Activator.CreateInstance(typeCompile);
            code.Procedure = document.Procedure;
            code.Document = document;
            code.Run();
        }
    }
}
