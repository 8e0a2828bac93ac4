/*
 * Edits a ProcedureTraitement held in memory and writes it to disk only when Valider succeeds. The
 * constructor loads the definition, then fills the General fields, the model-job list, the
 * new-document conditions grid, and the variable and step lists. Each list method rebuilds its
 * ListView from Procedure every time and reselects an item. Variables and steps are edited in
 * per-nature designer dialogs that receive Procedure, and the matching list is rebuilt after each
 * one. appliquer copies the General tab and the grid onto Procedure and runs before both saving
 * and testing; nomInitial lets the form tell a rename from a name clash.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CALRITRA.Belraren.Partagees;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Le concepteur d'une procédure de traitement : "" pour une nouvelle procédure, sinon le nom
    /// d'une procédure ou le chemin complet de son fichier de définition.
    /// </summary>
    /// <remarks>
    /// Onglets : Général (nom, description, active, travail d'impression modèle), Variables
    /// (sorties de texte et dictionnaires), Documents (les conditions où commence un nouveau
    /// document) et Étapes. Tout se fait sur la procédure chargée en mémoire ; seul Valider
    /// l'enregistre (SauverDefinition). Tester l'exécute telle qu'elle est saisie sur le travail
    /// modèle, Aperçu montre la première page de ce travail.
    /// </remarks>
    public class ConcepteurProcedureTraitement : Form
    {
        /// <summary>
        /// The name the procedure had when loaded, or "" for a new one. Valider compares the typed
        /// name with it case-insensitively, so keeping the name or only changing its case is not a
        /// clash; after a rename, Valider also uses it to find the old file.
        /// </summary>
        private readonly string nomInitial = "";
        /// <summary>
        /// Floating preview, created on the first Aperçu and again once the user has closed it;
        /// that is why the code using it tests IsDisposed as well as null.
        /// </summary>
        private ApercuTravailImpression apercu;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBandeau;
        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.Label lblDescriptionEtape;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTrait;
        private System.Windows.Forms.TabControl tbcProcedure;
        private System.Windows.Forms.TabPage tbpGeneral;
        private System.Windows.Forms.TabPage tbpVariables;
        private System.Windows.Forms.TabPage tbpDocuments;
        private System.Windows.Forms.TabPage tbpEtapes;
        private System.Windows.Forms.Label lblNom;
        private System.Windows.Forms.TextBox txtNom;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Label lblTravailImpressionModele;
        private System.Windows.Forms.ComboBox cboTravailImpressionModele;
        private System.Windows.Forms.ListView lvwVariables;
        private System.Windows.Forms.Button btnCreerVariableSortieTexte;
        private System.Windows.Forms.Button btnCreerVariableDictionnaire;
        private System.Windows.Forms.Button btnModifierVariable;
        private System.Windows.Forms.Button btnSupprimerVariable;
        private System.Windows.Forms.Label lblDocuments;
        private CALRITRA.Belraren.TAI.GrilleConditions grcNouveauDocument;
        private System.Windows.Forms.ListView lvwEtapes;
        private System.Windows.Forms.Button btnAjouterEtape;
        private System.Windows.Forms.Button btnModifierEtape;
        private System.Windows.Forms.Button btnSupprimerEtape;
        private System.Windows.Forms.Button btnMonterEtape;
        private System.Windows.Forms.Button btnDescendreEtape;
        private System.Windows.Forms.Button btnTester;
        private System.Windows.Forms.Button btnApercu;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.ToolTip ttpAideContextuelle;

        public ConcepteurProcedureTraitement(string procedure)
        {
            InitializeComponent();
            Procedure = new ProcedureTraitement();
            // An argument naming an existing file is loaded from that path, with File.Exists
            // resolving relative paths against the working directory. Any other non-empty argument
            // is taken as a procedure name, so "Factures" loads Factures plus the procedure
            // extension from DossierProcedures.
            if (procedure != "")
            {
                Procedure.ChargerDefinition(File.Exists(procedure) ? procedure
                    : Path.Combine(Moteur.DossierProcedures, procedure + Moteur.ExtensionFichierProcedureTraitement));
                nomInitial = Procedure.Nom;
                Text = "Procédure de traitement - " + Procedure.Nom;
            }
            txtNom.Text = Procedure.Nom;
            txtDescription.Text = Procedure.Description;
            chkActive.Checked = Procedure.Active;
            // Runs after loading because it selects the procedure's model job, and adds that job
            // to the list if its file is gone.
            listerTravauxModeles();
            grcNouveauDocument.Procedure = Procedure;
            grcNouveauDocument.Conditions = Procedure.ConditionsNouveauDocument;
            // A null selection selects no variable, which leaves Modifier and Supprimer disabled;
            // 0 selects the first step when there is one.
            listerVariables(null);
            listerEtapes(0);
        }

        /// <summary>La procédure conçue, enregistrée après OK.</summary>
        public ProcedureTraitement Procedure { get; private set; }

        #region Fenêtre

        private void ConcepteurProcedureTraitement_Load(object sender, EventArgs e)
        {
            // Restores what FormClosing saves; both are keyed by the form's Name, so the two must
            // keep using the same key.
            new ContexteUtilisateur(this.Name).Restaurer(this);
        }

        private void ConcepteurProcedureTraitement_FormClosing(object sender, FormClosingEventArgs e)
        {
            new ContexteUtilisateur(this.Name).Sauver(this);
            // The preview was shown with this form as its owner, but not as a dialog, so it is
            // closed and disposed here rather than left open.
            if (apercu != null && !apercu.IsDisposed)
            {
                apercu.Close();
                apercu.Dispose();
            }
        }

        /// <summary>Recopie la saisie sur la procédure, sans l'enregistrer.</summary>
        private void appliquer()
        {
            // Name and description are stored trimmed. In this form,
            // Procedure.ConditionsNouveauDocument is assigned only here, from the grid's
            // ObtenirConditions.
            Procedure.Nom = txtNom.Text.Trim();
            Procedure.Description = txtDescription.Text.Trim();
            Procedure.Active = chkActive.Checked;
            // Repeats what the combo handler already did, so Procedure matches the combo even if
            // no change event fired.
            Procedure.NomTravailImpressionModele = cboTravailImpressionModele.Text;
            Procedure.ConditionsNouveauDocument = grcNouveauDocument.ObtenirConditions();
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            string nom = txtNom.Text.Trim();
            // Both the platform's invalid file-name characters and an explicit list of path and
            // wildcard characters are refused, so "Factures/Clients" or "Relance?" stops here and
            // the General tab is shown.
            if (nom == "" || nom.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || nom.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
            {
                tbcProcedure.SelectedTab = tbpGeneral;
                MessageBox.Show("Le nom de la procédure est obligatoire et doit pouvoir nommer un fichier.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The file is checked too: opened from a definition file, the designer runs without
            // the list of procedures.
            if (!nom.Equals(nomInitial, StringComparison.OrdinalIgnoreCase) && (Moteur.ProceduresTraitement.ContainsKey(nom)
                || File.Exists(Path.Combine(Moteur.DossierProcedures, nom + Moteur.ExtensionFichierProcedureTraitement))))
            {
                tbcProcedure.SelectedTab = tbpGeneral;
                MessageBox.Show("Une procédure de même nom existe déjà.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // appliquer runs inside the try and before the save, so the saved definition
                // carries the current input. If SauverDefinition throws, the message is shown, the
                // form stays open and DialogResult is unchanged.
                appliquer();
                Procedure.SauverDefinition();
                // The old file is deleted only after a successful save, and only for a real
                // rename: the names are compared case-insensitively, so a change of case alone
                // does not count as a rename.
                if (nomInitial != "" && !nom.Equals(nomInitial, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(Path.Combine(Moteur.DossierProcedures, nomInitial + Moteur.ExtensionFichierProcedureTraitement));
                }
                // On a modal form, setting DialogResult is enough to close it.
                DialogResult = DialogResult.OK;
                // Opened from the command line the designer is the main window, not a dialog.
                if (!Modal)
                {
                    Close();
                }
            }
            catch (Exception exception)
            {
                MessageErreur.Afficher(exception);
            }
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            // Escape also lands here, since the form's CancelButton is btnAnnuler.
            DialogResult = DialogResult.Cancel;
            if (!Modal)
            {
                Close();
            }
        }

        #endregion

        #region Travail d'impression modèle, test et aperçu

        /// <summary>
        /// Liste les travaux du dossier des modèles (le nom jusqu'au premier point de chaque .inf),
        /// précédés d'une entrée vide, et y sélectionne celui de la procédure, ajouté s'il n'y est
        /// plus.
        /// </summary>
        private void listerTravauxModeles()
        {
            List<string> noms = new List<string>();
            try
            {
                if (Directory.Exists(Moteur.DossierModeles))
                {
                    foreach (string fichier in Directory.GetFiles(Moteur.DossierModeles, "*.inf"))
                    {
                        // Split keeps the text before the first dot, so Relance.inf and
                        // Relance.a.inf both give Relance, and the Contains test lists that name
                        // once.
                        string nom = Path.GetFileName(fichier).Split('.')[0];
                        if (!noms.Contains(nom))
                        {
                            noms.Add(nom);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // If reading the folder fails, the error is reported and the list is still built,
                // holding at least the empty entry and the procedure's own model.
                MessageErreur.Afficher(exception);
            }
            if (Procedure.NomTravailImpressionModele != "" && !noms.Contains(Procedure.NomTravailImpressionModele))
            {
                noms.Add(Procedure.NomTravailImpressionModele);
            }
            // Sorting happens before the empty entry goes in, so "" (no model) always stays first.
            // Contains and IndexOf compare case-sensitively.
            noms.Sort(StringComparer.OrdinalIgnoreCase);
            noms.Insert(0, "");
            cboTravailImpressionModele.Items.Clear();
            cboTravailImpressionModele.Items.AddRange(noms.ToArray());
            // IndexOf cannot miss a non-empty model, because it was added above; an empty model
            // selects entry 0.
            cboTravailImpressionModele.SelectedIndex = noms.IndexOf(Procedure.NomTravailImpressionModele);
            // Called directly so that Procedure and the Tester and Aperçu buttons follow the
            // selection even when setting SelectedIndex raises no event.
            cboTravailImpressionModele_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// La procédure suit aussitôt le modèle choisi : les concepteurs de variables cherchent
        /// leurs sorties de texte sur ce travail.
        /// </summary>
        private void cboTravailImpressionModele_SelectedIndexChanged(object sender, EventArgs e)
        {
            Procedure.NomTravailImpressionModele = cboTravailImpressionModele.Text;
            // Only an empty name disables Tester and Aperçu; a named model whose file is missing
            // is caught later by modeleDisponible.
            btnTester.Enabled = btnApercu.Enabled = cboTravailImpressionModele.Text != "";
        }

        /// <summary>Vrai si le travail modèle existe ; sinon l'utilisateur est invité à le choisir.</summary>
        private bool modeleDisponible()
        {
            // Only the exact name plus .inf counts here: a model named Relance requires
            // Relance.inf in DossierModeles.
            if (Procedure.NomTravailImpressionModele != ""
                && File.Exists(Path.Combine(Moteur.DossierModeles, Procedure.NomTravailImpressionModele + ".inf")))
            {
                return true;
            }
            tbcProcedure.SelectedTab = tbpGeneral;
            MessageBox.Show("Choisissez d'abord un travail d'impression modèle existant.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>Exécute la procédure telle qu'elle est saisie (non enregistrée) sur le travail modèle.</summary>
        private void btnTester_Click(object sender, EventArgs e)
        {
            if (!modeleDisponible())
            {
                return;
            }
            // appliquer comes first so the test runs on what is typed now, even though it is not
            // saved.
            appliquer();
            try
            {
                // The constants are read again: opened from a definition file, nothing has read
                // them yet, and the services read the file too.
                Moteur.ChargerConstantes();
            }
            catch (Exception exception)
            {
                // A failure while loading the constants is shown, but it does not stop the test.
                MessageErreur.Afficher(exception);
            }
            using (TesterProcedureTraitement tester = new TesterProcedureTraitement(Procedure, Procedure.NomTravailImpressionModele))
            {
                tester.ShowDialog(this);
            }
            // The run gave the variables their values for the last document; they are listed as
            // definitions only, so nothing needs refreshing.
        }

        /// <summary>Montre la première page du travail modèle dans une fenêtre flottante.</summary>
        private void btnApercu_Click(object sender, EventArgs e)
        {
            if (!modeleDisponible())
            {
                return;
            }
            // The preview is reused while it is open; Show with an owner keeps it above this form
            // without blocking it.
            if (apercu == null || apercu.IsDisposed)
            {
                apercu = new ApercuTravailImpression();
                apercu.Show(this);
            }
            // Reloads on every click, so a model chosen since the last preview is the one shown.
            apercu.Afficher(Moteur.DossierModeles, Procedure.NomTravailImpressionModele);
            apercu.Activate();
        }

        #endregion

        #region Variables

        private static string intituleType(TypeVariable type)
        {
            switch (type)
            {
                case TypeVariable.Numerique: return "Numérique";
                case TypeVariable.DateHeure: return "Date/Heure";
                case TypeVariable.Texte: return "Texte";
                // Any type not named above shows its enum name.
                default: return type.ToString();
            }
        }

        /// <summary>Où la variable prend sa valeur, en une ligne.</summary>
        private static string definition(Variable variable)
        {
            VariableSortieTexte sortie = variable as VariableSortieTexte;
            if (sortie != null)
            {
                string critere = sortie.CritereTexte != "" ? "« " + sortie.CritereTexte + " »" : "";
                if (sortie.CritereIgnorerLigne)
                {
                    critere += " n'importe où sur la page";
                }
                else if (sortie.CritereLigne != 0)
                {
                    // A CritereLigne of 0 adds nothing, and the separating space is left out when
                    // no text comes before it.
                    critere += (critere == "" ? "" : " ") + "ligne " + sortie.CritereLigne + (sortie.CriterePosition != -1 ? ", position " + sortie.CriterePosition : "");
                }
                // The position gets a + only when the line offset is 0. The character range
                // appears only when it starts after 1 or has a length: ValeurCaractere 5 with
                // ValeurLongueur 3 gives caractères 5 à 7, and 2 with -1 gives caractères 2 et
                // suivants. Trim drops the leading space left when only the anywhere flag is set.
                return "Critère : " + critere.Trim() + " ; valeur : ligne " + (sortie.ValeurLigne >= 0 ? "+" : "") + sortie.ValeurLigne
                    + ", position " + (sortie.ValeurLigne == 0 && sortie.ValeurPosition >= 0 ? "+" : "") + sortie.ValeurPosition
                    + (sortie.ValeurCaractere > 1 || sortie.ValeurLongueur >= 0 ? ", caractères " + sortie.ValeurCaractere + (sortie.ValeurLongueur >= 0 ? " à " + (sortie.ValeurCaractere + sortie.ValeurLongueur - 1) : " et suivants") : "");
            }
            VariableDictionaryTextFile dictionnaire = variable as VariableDictionaryTextFile;
            if (dictionnaire != null)
            {
                return "Clé « " + dictionnaire.Key + " » dans " + dictionnaire.TextFileName;
            }
            // Any other kind of variable gets an empty definition.
            return "";
        }

        /// <summary>Liste les variables dans leur ordre d'évaluation et sélectionne la variable nommée.</summary>
        private void listerVariables(string selection)
        {
            // BeginUpdate and EndUpdate bracket the rebuild, so the list redraws once rather than
            // once per row.
            lvwVariables.BeginUpdate();
            lvwVariables.Items.Clear();
            foreach (Variable variable in Procedure.VariablesOrdonnees)
            {
                ListViewItem ligne = new ListViewItem(new string[] {
                    variable.Nom,
                    variable is VariableDictionaryTextFile ? "Dictionnaire" : "Sortie texte",
                    intituleType(variable.Type),
                    definition(variable) });
                // The Tag holds the name, which variableSelectionnee returns and which
                // Procedure.Variables is indexed by.
                ligne.Tag = variable.Nom;
                lvwVariables.Items.Add(ligne);
                // Matching is case-insensitive; a null selection matches nothing, so no row ends
                // up selected.
                if (String.Equals(variable.Nom, selection, StringComparison.OrdinalIgnoreCase))
                {
                    ligne.Selected = true;
                    ligne.EnsureVisible();
                }
            }
            lvwVariables.EndUpdate();
            // Called directly so the buttons follow the rebuilt list, whatever events Clear
            // raised.
            lvwVariables_SelectedIndexChanged(null, null);
        }

        private string variableSelectionnee
        {
            // MultiSelect is off, so the first selected item is the only one.
            get { return lvwVariables.SelectedItems.Count > 0 ? (string)lvwVariables.SelectedItems[0].Tag : null; }
        }

        private void lvwVariables_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnModifierVariable.Enabled = btnSupprimerVariable.Enabled = variableSelectionnee != null;
        }

        /// <summary>
        /// Ouvre le concepteur de la nature de la variable (nom "" : création) ; la variable créée
        /// ou recréée, null si l'utilisateur a annulé.
        /// </summary>
        private Variable concevoirVariable(NatureVariable nature, string nom)
        {
            Variable variable = null;
            if (nature == NatureVariable.SortieTexte)
            {
                using (ConcepteurVariableSortieTexte concepteur = new ConcepteurVariableSortieTexte(Procedure, nom))
                {
                    if (concepteur.ShowDialog(this) == DialogResult.OK)
                    {
                        variable = concepteur.Variable;
                    }
                }
            }
            else
            {
                using (ConcepteurVariableDictionaryTextFile concepteur = new ConcepteurVariableDictionaryTextFile(Procedure, nom))
                {
                    if (concepteur.ShowDialog(this) == DialogResult.OK)
                    {
                        variable = concepteur.Variable;
                    }
                }
            }
            // The text-output designer may have picked (and remembered) a model job.
            if (cboTravailImpressionModele.Text != Procedure.NomTravailImpressionModele)
            {
                listerTravauxModeles();
            }
            return variable;
        }

        private void btnCreerVariableSortieTexte_Click(object sender, EventArgs e)
        {
            Variable variable = concevoirVariable(NatureVariable.SortieTexte, "");
            // After a cancel the list is left as it was.
            if (variable != null)
            {
                listerVariables(variable.Nom);
            }
        }

        private void btnCreerVariableDictionnaire_Click(object sender, EventArgs e)
        {
            Variable variable = concevoirVariable(NatureVariable.DictionaryTextFile, "");
            if (variable != null)
            {
                listerVariables(variable.Nom);
            }
        }

        private void btnModifierVariable_Click(object sender, EventArgs e)
        {
            string nom = variableSelectionnee;
            if (nom == null)
            {
                return;
            }
            // Read before the designer runs, so its NumeroOrdre can be copied onto the recreated
            // variable.
            Variable ancienne = Procedure.Variables[nom];
            Variable variable = concevoirVariable(ancienne is VariableDictionaryTextFile ? NatureVariable.DictionaryTextFile : NatureVariable.SortieTexte, nom);
            if (variable != null)
            {
                // The designers recreate the variable last in the order; it keeps its place, so the
                // variables that refer to it are still evaluated after it.
                variable.NumeroOrdre = ancienne.NumeroOrdre;
                // The comparison is exact, so a change of case alone also rewrites the conditions.
                if (variable.Nom != nom)
                {
                    renommerDansConditions(nom, variable.Nom);
                }
                listerVariables(variable.Nom);
            }
        }

        /// <summary>Les conditions (règle de document et étapes) qui portent sur la variable.</summary>
        private List<Condition> conditionsSur(string nom)
        {
            List<Condition> conditions = new List<Condition>();
            // Draws on the grid's Conditions for the document rule and on each step's Conditions,
            // and matches only the left operand, case-insensitively.
            List<Condition> toutes = new List<Condition>(grcNouveauDocument.Conditions);
            foreach (ProceduresTraitement.Action action in Procedure.Actions)
            {
                toutes.AddRange(action.Conditions);
            }
            foreach (Condition condition in toutes)
            {
                if (String.Equals(condition.OperandeGauche, nom, StringComparison.OrdinalIgnoreCase))
                {
                    conditions.Add(condition);
                }
            }
            // Returns the condition objects themselves, which renommerDansConditions changes in
            // place.
            return conditions;
        }

        private void renommerDansConditions(string ancien, string nouveau)
        {
            foreach (Condition condition in conditionsSur(ancien))
            {
                condition.OperandeGauche = nouveau;
            }
            // The grid is given its conditions back through ObtenirConditions and the steps are
            // relisted, so both show the new name; the selected step keeps its position.
            grcNouveauDocument.Conditions = grcNouveauDocument.ObtenirConditions();
            listerEtapes(lvwEtapes.SelectedIndices.Count > 0 ? lvwEtapes.SelectedIndices[0] : 0);
        }

        private void btnSupprimerVariable_Click(object sender, EventArgs e)
        {
            string nom = variableSelectionnee;
            if (nom == null)
            {
                return;
            }
            // A condition on a missing variable would stop every run of the procedure.
            if (conditionsSur(nom).Count > 0)
            {
                MessageBox.Show("La variable <" + nom + "> est testée par une condition (documents ou étapes) : supprimez d'abord cette condition.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // No is the default button, so pressing Enter alone does not delete.
            if (MessageBox.Show("Confirmez-vous la suppression de la variable <" + nom + "> ?", Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The variable is removed by name, and the list is rebuilt with nothing selected.
                Procedure.Variables.Remove(nom);
                listerVariables(null);
            }
        }

        private void lvwVariables_DoubleClick(object sender, EventArgs e)
        {
            btnModifierVariable_Click(sender, e);
        }

        #endregion

        #region Étapes

        /// <summary>Liste les étapes dans leur ordre d'exécution et sélectionne celle de ce rang.</summary>
        private void listerEtapes(int selection)
        {
            lvwEtapes.BeginUpdate();
            lvwEtapes.Items.Clear();
            for (int i = 0; i < Procedure.Actions.Count; i++)
            {
                ProceduresTraitement.Action action = Procedure.Actions[i];
                List<string> conditions = new List<string>();
                foreach (Condition condition in action.Conditions)
                {
                    conditions.Add(GrilleConditions.Intitule(condition));
                }
                // Each row shows the 1-based number, the step's ToString, its description and its
                // conditions joined by " et ".
                lvwEtapes.Items.Add(new ListViewItem(new string[] {
                    (i + 1).ToString(), action.ToString(), action.Description, String.Join(" et ", conditions.ToArray()) }));
            }
            lvwEtapes.EndUpdate();
            if (lvwEtapes.Items.Count > 0)
            {
                // The index is clamped to the list: after the last of three steps is deleted, a
                // selection of 2 becomes 1, and -1 becomes 0; an empty list selects nothing.
                lvwEtapes.Items[Math.Max(0, Math.Min(selection, lvwEtapes.Items.Count - 1))].Selected = true;
            }
            lvwEtapes_SelectedIndexChanged(null, null);
        }

        private int etapeSelectionnee
        {
            get { return lvwEtapes.SelectedIndices.Count > 0 ? lvwEtapes.SelectedIndices[0] : -1; }
        }

        private void lvwEtapes_SelectedIndexChanged(object sender, EventArgs e)
        {
            int numero = etapeSelectionnee;
            // Example with three steps: index 0 disables Monter, index 2 disables Descendre, and
            // no selection disables all four.
            btnModifierEtape.Enabled = btnSupprimerEtape.Enabled = numero >= 0;
            btnMonterEtape.Enabled = numero > 0;
            btnDescendreEtape.Enabled = numero >= 0 && numero < Procedure.Actions.Count - 1;
        }

        /// <summary>
        /// Ouvre le concepteur d'une étape, numero = -1 pour en créer une ; rend l'étape créée ou modifiée,
        /// null si l'utilisateur a annulé. Les appelants ajoutent une étape nouvelle à
        /// Procedure.Actions si le concepteur ne l'y a pas déjà mise (CreerAction), et remplacent
        /// l'étape modifiée par celle rendue.
        /// </summary>
        private ProceduresTraitement.Action concevoirEtape(int numero)
        {
            // Création : le sélecteur de nature ouvre le concepteur de la nature choisie.
            if (numero < 0)
            {
                using (ActionSelectorForm selecteur = new ActionSelectorForm(Procedure))
                {
                    // The selector returns the step it built; the caller checks whether that step
                    // already sits in Procedure.Actions.
                    return selecteur.ShowDialog(this) == DialogResult.OK ? selecteur.Action : null;
                }
            }
            // Modification : le concepteur de la nature de l'étape.
            Form concepteur;
            // Any nature not named below opens ConcepteurActionTamponnerPDF.
            switch (Procedure.Actions[numero].Nature)
            {
                case NatureAction.PDF: concepteur = new ConcepteurActionPDF(Procedure, numero); break;
                case NatureAction.EMail: concepteur = new ConcepteurActionEMail(Procedure, numero); break;
                case NatureAction.SQL: concepteur = new ConcepteurActionSQL(Procedure, numero); break;
                case NatureAction.Imprimer: concepteur = new ConcepteurActionImprimer(Procedure, numero); break;
                case NatureAction.fichierTexte: concepteur = new ConcepteurActionFichierTexte(Procedure, numero); break;
                case NatureAction.GererFichier: concepteur = new ConcepteurActionGererFichier(Procedure, numero); break;
                case NatureAction.Maileva: concepteur = new ConcepteurActionMaileva(Procedure, numero); break;
                case NatureAction.FusionPDF: concepteur = new ConcepteurActionFusionPDF(Procedure, numero); break;
                case NatureAction.ActionFTP: concepteur = new ConcepteurActionFTP(Procedure, numero); break;
                case NatureAction.CrystalReports: concepteur = new ConcepteurActionCrystalReports(Procedure, numero); break;
                case NatureAction.ActionPrintPDF: concepteur = new ConcepteurActionPrintPDF(Procedure, numero); break;
                case NatureAction.LOGIDOC: concepteur = new ConcepteurActionLOGIDOC(Procedure, numero); break;
                case NatureAction.DotNetCode: concepteur = new ConcepteurActionDotNetCode(Procedure, numero); break;
                // ConcepteurActionTEDD lives in the Concepteur namespace, hence the qualified
                // name.
                case NatureAction.TEDD: concepteur = new Concepteur.ConcepteurActionTEDD(Procedure, numero); break;
                case NatureAction.SPO: concepteur = new ConcepteurActionSPO(Procedure, numero); break;
                default: concepteur = new ConcepteurActionTamponnerPDF(Procedure, numero); break;
            }
            // using disposes the designer on every path. The Action property is looked up by name
            // at run time, so a designer without a public property of that name still compiles but
            // fails here.
            using (concepteur)
            {
                // Every designer gives its step through a property Action of its own type.
                return concepteur.ShowDialog(this) == DialogResult.OK
                    ? (ProceduresTraitement.Action)concepteur.GetType().GetProperty("Action").GetValue(concepteur, null) : null;
            }
        }

        private void btnAjouterEtape_Click(object sender, EventArgs e)
        {
            ProceduresTraitement.Action action = concevoirEtape(-1);
            if (action != null)
            {
                // Contains avoids adding the step twice when the designer already put it in
                // Procedure.Actions; IndexOf then finds it so it can be selected.
                if (!Procedure.Actions.Contains(action))
                {
                    Procedure.Actions.Add(action);
                }
                listerEtapes(Procedure.Actions.IndexOf(action));
            }
        }

        private void btnModifierEtape_Click(object sender, EventArgs e)
        {
            int numero = etapeSelectionnee;
            if (numero < 0)
            {
                return;
            }
            ProceduresTraitement.Action action = concevoirEtape(numero);
            if (action != null)
            {
                // The returned step replaces the one at the same index, so it keeps its place in
                // the run order.
                Procedure.Actions[numero] = action;
                listerEtapes(numero);
            }
        }

        private void btnSupprimerEtape_Click(object sender, EventArgs e)
        {
            int numero = etapeSelectionnee;
            // The message numbers steps from 1, as the list does, and No is the default button.
            if (numero >= 0 && MessageBox.Show("Confirmez-vous la suppression de l'étape " + (numero + 1) + " <" + Procedure.Actions[numero].ToString() + "> ?",
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Procedure.Actions.RemoveAt(numero);
                // Relisting with the same index selects the step that moved up into its place, or,
                // after clamping, the new last step.
                listerEtapes(numero);
            }
        }

        /// <summary>Échange l'étape sélectionnée avec sa voisine (décalage -1 : vers le haut).</summary>
        private void deplacerEtape(int decalage)
        {
            int numero = etapeSelectionnee;
            int cible = numero + decalage;
            // Example with three steps: Monter on index 0 gives target -1 and does nothing, while
            // Descendre on index 1 swaps steps 1 and 2 and selects index 2.
            if (numero < 0 || cible < 0 || cible >= Procedure.Actions.Count)
            {
                return;
            }
            ProceduresTraitement.Action action = Procedure.Actions[numero];
            Procedure.Actions[numero] = Procedure.Actions[cible];
            Procedure.Actions[cible] = action;
            listerEtapes(cible);
        }

        private void btnMonterEtape_Click(object sender, EventArgs e)
        {
            deplacerEtape(-1);
        }

        private void btnDescendreEtape_Click(object sender, EventArgs e)
        {
            deplacerEtape(1);
        }

        private void lvwEtapes_DoubleClick(object sender, EventArgs e)
        {
            btnModifierEtape_Click(sender, e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, so the tooltip is disposed with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Builds the controls and the layout by hand, with the initialiser helpers below setting
        /// what labels, lists and buttons have in common. The band is docked at the top and is 64
        /// pixels high, so it sits above the tab control, which is placed at y 72.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBandeau = new System.Windows.Forms.Panel();
            this.lblTitre = new System.Windows.Forms.Label();
            this.lblDescriptionEtape = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTrait = new System.Windows.Forms.Label();
            this.tbcProcedure = new System.Windows.Forms.TabControl();
            this.tbpGeneral = new System.Windows.Forms.TabPage();
            this.tbpVariables = new System.Windows.Forms.TabPage();
            this.tbpDocuments = new System.Windows.Forms.TabPage();
            this.tbpEtapes = new System.Windows.Forms.TabPage();
            this.lblNom = new System.Windows.Forms.Label();
            this.txtNom = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.lblTravailImpressionModele = new System.Windows.Forms.Label();
            this.cboTravailImpressionModele = new System.Windows.Forms.ComboBox();
            this.lvwVariables = new System.Windows.Forms.ListView();
            this.btnCreerVariableSortieTexte = new System.Windows.Forms.Button();
            this.btnCreerVariableDictionnaire = new System.Windows.Forms.Button();
            this.btnModifierVariable = new System.Windows.Forms.Button();
            this.btnSupprimerVariable = new System.Windows.Forms.Button();
            this.lblDocuments = new System.Windows.Forms.Label();
            this.grcNouveauDocument = new CALRITRA.Belraren.TAI.GrilleConditions();
            this.lvwEtapes = new System.Windows.Forms.ListView();
            this.btnAjouterEtape = new System.Windows.Forms.Button();
            this.btnModifierEtape = new System.Windows.Forms.Button();
            this.btnSupprimerEtape = new System.Windows.Forms.Button();
            this.btnMonterEtape = new System.Windows.Forms.Button();
            this.btnDescendreEtape = new System.Windows.Forms.Button();
            this.btnTester = new System.Windows.Forms.Button();
            this.btnApercu = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBandeau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.tbcProcedure.SuspendLayout();
            this.tbpGeneral.SuspendLayout();
            this.tbpVariables.SuspendLayout();
            this.tbpDocuments.SuspendLayout();
            this.tbpEtapes.SuspendLayout();
            this.SuspendLayout();
            // The tab control and its pages get their size before their controls, which are
            // anchored to it.
            this.tbcProcedure.Location = new System.Drawing.Point(12, 72);
            this.tbcProcedure.Size = new System.Drawing.Size(616, 330);
            foreach (System.Windows.Forms.TabPage page in new System.Windows.Forms.TabPage[] { this.tbpGeneral, this.tbpVariables, this.tbpDocuments, this.tbpEtapes })
            {
                page.Location = new System.Drawing.Point(4, 22);
                page.Size = new System.Drawing.Size(608, 304);
            }
            // 
            // pnlBandeau
            // 
            this.pnlBandeau.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBandeau.Controls.Add(this.lblDescriptionEtape);
            this.pnlBandeau.Controls.Add(this.lblTitre);
            this.pnlBandeau.Controls.Add(this.picLogo);
            this.pnlBandeau.Controls.Add(this.lblTrait);
            this.pnlBandeau.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBandeau.Name = "pnlBandeau";
            this.pnlBandeau.Size = new System.Drawing.Size(640, 64);
            this.pnlBandeau.TabIndex = 0;
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitre.Location = new System.Drawing.Point(12, 9);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Text = "Procédure de traitement";
            this.lblDescriptionEtape.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescriptionEtape.AutoEllipsis = true;
            this.lblDescriptionEtape.Location = new System.Drawing.Point(12, 24);
            this.lblDescriptionEtape.Name = "lblDescriptionEtape";
            this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.lblDescriptionEtape.Size = new System.Drawing.Size(560, 36);
            this.lblDescriptionEtape.Text = "Définissez les variables lues sur les pages des travaux d'impression, les conditions qui découpent un travail en documents, et les étapes exécutées sur chaque document.";
            this.picLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLogo.Image = global::CALRITRA.Belraren.TAI.Properties.Resources.package_settings32;
            this.picLogo.Location = new System.Drawing.Point(592, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(32, 32);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLogo.TabStop = false;
            this.lblTrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTrait.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTrait.Name = "lblTrait";
            this.lblTrait.Size = new System.Drawing.Size(640, 1);
            // 
            // tbcProcedure
            // 
            this.tbcProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcProcedure.Controls.Add(this.tbpGeneral);
            this.tbcProcedure.Controls.Add(this.tbpVariables);
            this.tbcProcedure.Controls.Add(this.tbpDocuments);
            this.tbcProcedure.Controls.Add(this.tbpEtapes);
            this.tbcProcedure.Location = new System.Drawing.Point(12, 72);
            this.tbcProcedure.Name = "tbcProcedure";
            this.tbcProcedure.SelectedIndex = 0;
            this.tbcProcedure.Size = new System.Drawing.Size(616, 330);
            this.tbcProcedure.TabIndex = 1;
            // 
            // tbpGeneral
            // 
            this.tbpGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblNom, this.txtNom, this.lblDescription, this.txtDescription, this.chkActive,
                this.lblTravailImpressionModele, this.cboTravailImpressionModele});
            this.tbpGeneral.Name = "tbpGeneral";
            this.tbpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGeneral.TabIndex = 0;
            this.tbpGeneral.Text = "Général";
            this.tbpGeneral.UseVisualStyleBackColor = true;
            this.initialiserLibelle(this.lblNom, "lblNom", "Nom :", 15);
            this.txtNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNom.Location = new System.Drawing.Point(150, 12);
            this.txtNom.Name = "txtNom";
            this.txtNom.Size = new System.Drawing.Size(446, 20);
            this.txtNom.TabIndex = 1;
            this.ttpAideContextuelle.SetToolTip(this.txtNom, "Le nom de la procédure, qui est aussi le nom de son fichier de définition.");
            this.initialiserLibelle(this.lblDescription, "lblDescription", "Description :", 43);
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(150, 40);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(446, 80);
            this.txtDescription.TabIndex = 3;
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(150, 130);
            this.chkActive.Name = "chkActive";
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Active";
            this.ttpAideContextuelle.SetToolTip(this.chkActive, "Le service de traitement n'exécute que les procédures actives.");
            this.chkActive.UseVisualStyleBackColor = true;
            this.initialiserLibelle(this.lblTravailImpressionModele, "lblTravailImpressionModele", "Travail modèle :", 163);
            this.cboTravailImpressionModele.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTravailImpressionModele.Location = new System.Drawing.Point(150, 160);
            this.cboTravailImpressionModele.Name = "cboTravailImpressionModele";
            this.cboTravailImpressionModele.Size = new System.Drawing.Size(250, 21);
            this.cboTravailImpressionModele.TabIndex = 6;
            this.ttpAideContextuelle.SetToolTip(this.cboTravailImpressionModele, "Le travail du dossier des modèles sur lequel les variables sont cherchées et la procédure est testée.");
            this.cboTravailImpressionModele.SelectedIndexChanged += new System.EventHandler(this.cboTravailImpressionModele_SelectedIndexChanged);
            // 
            // tbpVariables
            // 
            this.tbpVariables.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lvwVariables, this.btnCreerVariableSortieTexte, this.btnCreerVariableDictionnaire, this.btnModifierVariable, this.btnSupprimerVariable});
            this.tbpVariables.Name = "tbpVariables";
            this.tbpVariables.Padding = new System.Windows.Forms.Padding(3);
            this.tbpVariables.TabIndex = 1;
            this.tbpVariables.Text = "Variables";
            this.tbpVariables.UseVisualStyleBackColor = true;
            this.initialiserListe(this.lvwVariables, "lvwVariables", new string[] { "Nom", "Nature", "Type", "Définition" }, new int[] { 100, 90, 75, 300 });
            this.lvwVariables.SelectedIndexChanged += new System.EventHandler(this.lvwVariables_SelectedIndexChanged);
            this.lvwVariables.DoubleClick += new System.EventHandler(this.lvwVariables_DoubleClick);
            this.initialiserBouton(this.btnCreerVariableSortieTexte, "btnCreerVariableSortieTexte", "Sortie texte", 12, 1, global::CALRITRA.Belraren.TAI.Properties.Resources.add16,
                "Créer une variable lue dans une sortie de texte des pages.", this.btnCreerVariableSortieTexte_Click);
            this.initialiserBouton(this.btnCreerVariableDictionnaire, "btnCreerVariableDictionnaire", "Dictionnaire", 42, 2, global::CALRITRA.Belraren.TAI.Properties.Resources.add16,
                "Créer une variable cherchée par clé dans un fichier texte dictionnaire.", this.btnCreerVariableDictionnaire_Click);
            this.initialiserBouton(this.btnModifierVariable, "btnModifierVariable", "Modifier", 82, 3, global::CALRITRA.Belraren.TAI.Properties.Resources.kfilereplace16,
                "Modifier la variable sélectionnée.", this.btnModifierVariable_Click);
            this.initialiserBouton(this.btnSupprimerVariable, "btnSupprimerVariable", "Supprimer", 112, 4, global::CALRITRA.Belraren.TAI.Properties.Resources.delete16,
                "Supprimer la variable sélectionnée.", this.btnSupprimerVariable_Click);
            // 
            // tbpDocuments
            // 
            this.tbpDocuments.Name = "tbpDocuments";
            this.tbpDocuments.TabIndex = 2;
            this.tbpDocuments.Text = "Documents";
            this.tbpDocuments.UseVisualStyleBackColor = true;
            this.tbpDocuments.Padding = new System.Windows.Forms.Padding(12);
            this.lblDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDocuments.Name = "lblDocuments";
            this.lblDocuments.Size = new System.Drawing.Size(584, 36);
            this.lblDocuments.Text = "Un nouveau document commence à chaque page où l'une de ces conditions est vérifiée (par exemple « Client change ») ; sans condition, le travail d'impression entier forme un seul document.";
            this.grcNouveauDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcNouveauDocument.Name = "grcNouveauDocument";
            this.grcNouveauDocument.TabIndex = 1;
            // The grid fills what the label (docked first, so added last) leaves.
            this.tbpDocuments.Controls.Add(this.grcNouveauDocument);
            this.tbpDocuments.Controls.Add(this.lblDocuments);
            // 
            // tbpEtapes
            // 
            this.tbpEtapes.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lvwEtapes, this.btnAjouterEtape, this.btnModifierEtape, this.btnSupprimerEtape, this.btnMonterEtape, this.btnDescendreEtape});
            this.tbpEtapes.Name = "tbpEtapes";
            this.tbpEtapes.Padding = new System.Windows.Forms.Padding(3);
            this.tbpEtapes.TabIndex = 3;
            this.tbpEtapes.Text = "Étapes";
            this.tbpEtapes.UseVisualStyleBackColor = true;
            this.initialiserListe(this.lvwEtapes, "lvwEtapes", new string[] { "N°", "Étape", "Description", "Conditions" }, new int[] { 40, 150, 150, 150 });
            this.lvwEtapes.SelectedIndexChanged += new System.EventHandler(this.lvwEtapes_SelectedIndexChanged);
            this.lvwEtapes.DoubleClick += new System.EventHandler(this.lvwEtapes_DoubleClick);
            this.initialiserBouton(this.btnAjouterEtape, "btnAjouterEtape", "Ajouter", 12, 1, global::CALRITRA.Belraren.TAI.Properties.Resources.add16,
                "Ajouter une étape, de la nature choisie.", this.btnAjouterEtape_Click);
            this.initialiserBouton(this.btnModifierEtape, "btnModifierEtape", "Modifier", 42, 2, global::CALRITRA.Belraren.TAI.Properties.Resources.kfilereplace16,
                "Modifier l'étape sélectionnée.", this.btnModifierEtape_Click);
            this.initialiserBouton(this.btnSupprimerEtape, "btnSupprimerEtape", "Supprimer", 72, 3, global::CALRITRA.Belraren.TAI.Properties.Resources.delete16,
                "Supprimer l'étape sélectionnée.", this.btnSupprimerEtape_Click);
            this.initialiserBouton(this.btnMonterEtape, "btnMonterEtape", "Monter", 112, 4, global::CALRITRA.Belraren.TAI.Properties.Resources.agt_update_misc_up16,
                "Exécuter l'étape sélectionnée avant la précédente.", this.btnMonterEtape_Click);
            this.initialiserBouton(this.btnDescendreEtape, "btnDescendreEtape", "Descendre", 142, 5, global::CALRITRA.Belraren.TAI.Properties.Resources.agt_update_misc_down16,
                "Exécuter l'étape sélectionnée après la suivante.", this.btnDescendreEtape_Click);
            // 
            // btnTester, btnApercu, btnValider, btnAnnuler
            // 
            this.initialiserBoutonBas(this.btnTester, "btnTester", "Tester", 12, 2, AnchorStyles.Bottom | AnchorStyles.Left, global::CALRITRA.Belraren.TAI.Properties.Resources.demo16,
                "Exécuter la procédure saisie sur le travail d'impression modèle et en voir le compte rendu.", this.btnTester_Click);
            this.initialiserBoutonBas(this.btnApercu, "btnApercu", "Aperçu", 98, 3, AnchorStyles.Bottom | AnchorStyles.Left, global::CALRITRA.Belraren.TAI.Properties.Resources.documentinfo16,
                "Voir la première page du travail d'impression modèle.", this.btnApercu_Click);
            this.initialiserBoutonBas(this.btnValider, "btnValider", "Valider", 462, 4, AnchorStyles.Bottom | AnchorStyles.Right, null,
                "Enregistrer la procédure.", this.btnValider_Click);
            this.initialiserBoutonBas(this.btnAnnuler, "btnAnnuler", "Annuler", 548, 5, AnchorStyles.Bottom | AnchorStyles.Right, global::CALRITRA.Belraren.TAI.Properties.Resources.cancel16,
                "Fermer sans enregistrer.", this.btnAnnuler_Click);
            // 
            // ConcepteurProcedureTraitement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnnuler;
            this.ClientSize = new System.Drawing.Size(640, 444);
            this.Controls.Add(this.tbcProcedure);
            this.Controls.Add(this.btnTester);
            this.Controls.Add(this.btnApercu);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.pnlBandeau);
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(520, 400);
            this.Name = "ConcepteurProcedureTraitement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Procédure de traitement";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConcepteurProcedureTraitement_FormClosing);
            this.Load += new System.EventHandler(this.ConcepteurProcedureTraitement_Load);
            this.pnlBandeau.ResumeLayout(false);
            this.pnlBandeau.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.tbpGeneral.ResumeLayout(false);
            this.tbpGeneral.PerformLayout();
            this.tbpVariables.ResumeLayout(false);
            this.tbpDocuments.ResumeLayout(false);
            this.tbpEtapes.ResumeLayout(false);
            this.tbcProcedure.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void initialiserLibelle(Label libelle, string nom, string texte, int y)
        {
            libelle.AutoSize = true;
            // Each label's y is 3 pixels below the top of its field: 15 for the name box at 12, 43
            // for the description at 40, and 163 for the model list at 160.
            libelle.Location = new System.Drawing.Point(12, y);
            libelle.Name = nom;
            libelle.Text = texte;
        }

        /// <summary>Une liste en colonnes d'un onglet, à gauche de ses boutons.</summary>
        private void initialiserListe(ListView liste, string nom, string[] colonnes, int[] largeurs)
        {
            liste.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // colonnes and largeurs pair by index, so largeurs needs at least as many entries as
            // colonnes.
            for (int i = 0; i < colonnes.Length; i++)
            {
                liste.Columns.Add(colonnes[i], largeurs[i]);
            }
            liste.FullRowSelect = true;
            liste.HideSelection = false;
            liste.Location = new System.Drawing.Point(12, 12);
            liste.MultiSelect = false;
            liste.Name = nom;
            // Placed at x 12 and 484 wide, the list ends at 496, leaving 6 pixels before the
            // buttons at x 502.
            liste.Size = new System.Drawing.Size(484, 280);
            liste.TabIndex = 0;
            liste.UseCompatibleStateImageBehavior = false;
            liste.View = System.Windows.Forms.View.Details;
        }

        /// <summary>Un bouton plat à droite de la liste d'un onglet.</summary>
        private void initialiserBouton(Button bouton, string nom, string texte, int y, int tabIndex, System.Drawing.Image image, string aide, EventHandler clic)
        {
            bouton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // Buttons are 94 wide from x 502, ending at 596, 12 pixels inside the 608-wide tab
            // page. Callers step their y by 30, with a gap of 40 between groups.
            bouton.Location = new System.Drawing.Point(502, y);
            bouton.Size = new System.Drawing.Size(94, 24);
            this.initialiserBoutonCommun(bouton, nom, texte, tabIndex, image, aide, clic);
        }

        /// <summary>Un bouton plat du bas de la fenêtre.</summary>
        private void initialiserBoutonBas(Button bouton, string nom, string texte, int x, int tabIndex, AnchorStyles ancrage, System.Drawing.Image image, string aide, EventHandler clic)
        {
            bouton.Anchor = ancrage;
            // y 410 sits below the tab control, which ends at 72 + 330 = 402. At 24 high the
            // buttons end at 434 in the 444-high client area, and Annuler at x 548 ends at 628, 12
            // pixels from the right edge at 640.
            bouton.Location = new System.Drawing.Point(x, 410);
            bouton.Size = new System.Drawing.Size(80, 24);
            this.initialiserBoutonCommun(bouton, nom, texte, tabIndex, image, aide, clic);
        }

        private void initialiserBoutonCommun(Button bouton, string nom, string texte, int tabIndex, System.Drawing.Image image, string aide, EventHandler clic)
        {
            bouton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bouton.Image = image;
            bouton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bouton.Name = nom;
            bouton.TabIndex = tabIndex;
            bouton.Text = texte;
            // Text is centred only on a button without an image, which here is Valider; on the
            // others the image sits left and the text right.
            bouton.TextAlign = image == null ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleRight;
            bouton.UseVisualStyleBackColor = true;
            this.ttpAideContextuelle.SetToolTip(bouton, aide);
            // The handler is added, not replaced, so each button must pass through here only once.
            bouton.Click += clic;
        }

        #endregion
    }
}
