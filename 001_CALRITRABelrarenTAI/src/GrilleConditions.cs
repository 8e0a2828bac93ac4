/*
 * Edits a list of conditions for a processing procedure, showing one text line per condition and
 * opening ConcepteurCondition to add or modify one. Setting Conditions copies each incoming
 * condition into the private list, so edits do not touch the caller's objects until it reads them
 * back. Each copy is constructed with the procedure current at that moment, so Procedure is set
 * first; it also gates the Ajouter and Modifier buttons. Every change to the list goes through
 * lister, which rebuilds the lines, keeps the selection position and updates the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// La liste des conditions d'une étape ou de la règle de document d'une procédure : une ligne
    /// par condition (« Client change », « Montant supérieur à 100 »), ajoutée, modifiée ou
    /// supprimée par le concepteur de condition (ConcepteurCondition).
    /// </summary>
    /// <remarks>
    /// La grille travaille sur une copie des conditions qu'on lui donne : Annuler dans le
    /// concepteur qui l'héberge laisse donc les conditions d'origine intactes. Le résultat se lit
    /// par ObtenirConditions au moment de valider.
    /// </remarks>
    public class GrilleConditions : UserControl
    {
        /// <summary>
        /// Null until the host sets it; Ajouter and Modifier stay disabled while it is null.
        /// </summary>
        private ProcedureTraitement procedure;
        /// <summary>
        /// The list being edited, owned by this control; after each rebuild, the row index of a
        /// line in the ListView equals its index here.
        /// </summary>
        private List<Condition> conditions = new List<Condition>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lvwConditions;
        private System.Windows.Forms.ColumnHeader clnCondition;
        private System.Windows.Forms.Button btnAjouter;
        private System.Windows.Forms.Button btnModifier;
        private System.Windows.Forms.Button btnSupprimer;
        private System.Windows.Forms.ToolTip ttpAideContextuelle;

        public GrilleConditions()
        {
            InitializeComponent();
            // Runs while procedure is still null and nothing is selected, so the control starts
            // with all three buttons disabled.
            activerBoutons();
        }

        /// <summary>La procédure dont les variables peuvent être testées.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProcedureTraitement Procedure
        {
            get { return procedure; }
            // The buttons are re-evaluated because Ajouter and Modifier depend on the procedure.
            set { procedure = value; activerBoutons(); }
        }

        /// <summary>
        /// Les conditions affichées ; l'affectation en garde une copie (chaque condition est
        /// dupliquée), la lecture rend la liste en cours d'édition.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Condition> Conditions
        {
            // Returns the live list: a caller that changes it changes what is edited, without the
            // ListView being refreshed.
            get { return conditions; }
            set
            {
                conditions = new List<Condition>();
                if (value != null)
                {
                    foreach (Condition condition in value)
                    {
                        // Only the left operand, operator and right operand are copied. The right
                        // operand array is cloned, and a null one becomes an empty array, which
                        // Intitule labels as the operator followed by a trailing space.
                        conditions.Add(new Condition(procedure)
                        {
                            OperandeGauche = condition.OperandeGauche,
                            Operateur = condition.Operateur,
                            OperandeDroite = condition.OperandeDroite == null ? new object[0] : (object[])condition.OperandeDroite.Clone()
                        });
                    }
                }
                lister();
            }
        }

        /// <summary>Les conditions éditées, dans l'ordre de la liste ; jamais null.</summary>
        public List<Condition> ObtenirConditions()
        {
            // A new list holding the same Condition objects, so later additions or removals here
            // do not reach the caller's list, but the conditions themselves are shared.
            return new List<Condition>(conditions);
        }

        /// <summary>
        /// Le libellé d'une condition : la variable, l'opérateur et les valeurs, par exemple
        /// « Client change » ou « Client égal à DURAND ou MARTIN » (« et » pour « différent de »,
        /// vérifiée seulement si la variable diffère de chaque valeur).
        /// </summary>
        public static string Intitule(Condition condition)
        {
            string intitule = condition.OperandeGauche + " " + Condition.IntituleOperateur(condition.Operateur);
            // CHANGE takes no value, and a null right operand also stops the label at the
            // operator.
            if (condition.Operateur == OperateurConditionnel.CHANGE || condition.OperandeDroite == null)
            {
                return intitule;
            }
            List<string> valeurs = new List<string>();
            foreach (object valeur in condition.OperandeDroite)
            {
                // Values are formatted in the current culture, so 1.5 shows as "1,5" under French
                // settings.
                valeurs.Add(Convert.ToString(valeur, CultureInfo.CurrentCulture));
            }
            // Example: DIFFERENT with 1 and 2 joins as "1 et 2", and any other operator joins them
            // as "1 ou 2".
            return intitule + " " + String.Join(condition.Operateur == OperateurConditionnel.DIFFERENT ? " et " : " ou ", valeurs.ToArray());
        }

        private void lister()
        {
            // Read before Items.Clear, which drops the selection; it is 0 when nothing was
            // selected.
            int selection = lvwConditions.SelectedIndices.Count > 0 ? lvwConditions.SelectedIndices[0] : 0;
            lvwConditions.BeginUpdate();
            lvwConditions.Items.Clear();
            foreach (Condition condition in conditions)
            {
                lvwConditions.Items.Add(Intitule(condition));
            }
            lvwConditions.EndUpdate();
            if (lvwConditions.Items.Count > 0)
            {
                // Keeps the same row position, clamped to the last row: deleting row 2 of three
                // leaves two rows and selects row 1.
                lvwConditions.Items[Math.Min(selection, lvwConditions.Items.Count - 1)].Selected = true;
            }
            activerBoutons();
        }

        private void activerBoutons()
        {
            bool ligneSelectionnee = lvwConditions.SelectedIndices.Count > 0;
            // Supprimer needs only a selected row, while Ajouter and Modifier also need the
            // procedure to open the designer.
            btnAjouter.Enabled = procedure != null;
            btnModifier.Enabled = procedure != null && ligneSelectionnee;
            btnSupprimer.Enabled = ligneSelectionnee;
        }

        private void lvwConditions_SelectedIndexChanged(object sender, EventArgs e)
        {
            activerBoutons();
        }

        private void btnAjouter_Click(object sender, EventArgs e)
        {
            if (procedure == null)
            {
                return;
            }
            using (ConcepteurCondition concepteur = new ConcepteurCondition(procedure, null))
            {
                // The designer creates the condition only on Valider; adding it is this list's job.
                if (concepteur.ShowDialog(this) == DialogResult.OK && concepteur.Condition != null)
                {
                    // Appended at the end, so the new line is row conditions.Count - 1, which is
                    // selected right after the rebuild.
                    conditions.Add(concepteur.Condition);
                    lister();
                    lvwConditions.Items[conditions.Count - 1].Selected = true;
                }
            }
        }

        private void btnModifier_Click(object sender, EventArgs e)
        {
            if (procedure == null || lvwConditions.SelectedIndices.Count == 0)
            {
                return;
            }
            // The designer changes this condition in place, and only on Valider.
            using (ConcepteurCondition concepteur = new ConcepteurCondition(procedure, conditions[lvwConditions.SelectedIndices[0]]))
            {
                if (concepteur.ShowDialog(this) == DialogResult.OK)
                {
                    // The designer changed the condition object already in the list, so only its
                    // line needs rebuilding.
                    lister();
                }
            }
        }

        private void btnSupprimer_Click(object sender, EventArgs e)
        {
            if (lvwConditions.SelectedIndices.Count == 0)
            {
                return;
            }
            // Rows and list entries share indexes, so removing at the selected row removes that
            // row's own condition.
            conditions.RemoveAt(lvwConditions.SelectedIndices[0]);
            lister();
        }

        private void lvwConditions_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the same guards as Modifier, so it does nothing without
            // a procedure or a selection.
            btnModifier_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvwConditions = new System.Windows.Forms.ListView();
            this.clnCondition = new System.Windows.Forms.ColumnHeader();
            this.btnAjouter = new System.Windows.Forms.Button();
            this.btnModifier = new System.Windows.Forms.Button();
            this.btnSupprimer = new System.Windows.Forms.Button();
            this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // clnCondition
            this.clnCondition.Text = "Condition";
            this.clnCondition.Width = 1024;
            // lvwConditions
            this.lvwConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwConditions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.clnCondition });
            this.lvwConditions.FullRowSelect = true;
            this.lvwConditions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwConditions.HideSelection = false;
            this.lvwConditions.Location = new System.Drawing.Point(0, 0);
            this.lvwConditions.MultiSelect = false;
            this.lvwConditions.Name = "lvwConditions";
            this.lvwConditions.Size = new System.Drawing.Size(214, 120);
            this.lvwConditions.TabIndex = 0;
            this.lvwConditions.UseCompatibleStateImageBehavior = false;
            this.lvwConditions.View = System.Windows.Forms.View.Details;
            this.lvwConditions.SelectedIndexChanged += new System.EventHandler(this.lvwConditions_SelectedIndexChanged);
            this.lvwConditions.DoubleClick += new System.EventHandler(this.lvwConditions_DoubleClick);
            // btnAjouter
            this.initialiserBouton(this.btnAjouter, "btnAjouter", "Ajouter", 0, 1, global::CALRITRA.Belraren.TAI.Properties.Resources.add16,
                "Ajouter une nouvelle condition.", this.btnAjouter_Click);
            // btnModifier
            this.initialiserBouton(this.btnModifier, "btnModifier", "Modifier", 30, 2, global::CALRITRA.Belraren.TAI.Properties.Resources.kfilereplace16,
                "Modifier la condition sélectionnée.", this.btnModifier_Click);
            // btnSupprimer
            this.initialiserBouton(this.btnSupprimer, "btnSupprimer", "Supprimer", 60, 3, global::CALRITRA.Belraren.TAI.Properties.Resources.delete16,
                "Supprimer la condition sélectionnée.", this.btnSupprimer_Click);
            // GrilleConditions
            // Scaled with the form that holds it.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Size = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.lvwConditions);
            this.Controls.Add(this.btnAjouter);
            this.Controls.Add(this.btnModifier);
            this.Controls.Add(this.btnSupprimer);
            this.Name = "GrilleConditions";
            this.ResumeLayout(false);
        }

        /// <summary>Un bouton plat à droite de la liste, avec son image et son aide.</summary>
        private void initialiserBouton(Button bouton, string nom, string texte, int y, int tabIndex, System.Drawing.Image image, string aide, EventHandler clic)
        {
            bouton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            bouton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bouton.Image = image;
            bouton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The buttons sit at x 220, just right of the 214-wide list, at the y of 0, 30 or 60
            // passed by InitializeComponent, and stay on the right edge when the control widens.
            bouton.Location = new System.Drawing.Point(220, y);
            bouton.Name = nom;
            bouton.Size = new System.Drawing.Size(80, 24);
            bouton.TabIndex = tabIndex;
            bouton.Text = texte;
            bouton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            bouton.UseVisualStyleBackColor = true;
            this.ttpAideContextuelle.SetToolTip(bouton, aide);
            bouton.Click += clic;
        }

        #endregion
    }
}
