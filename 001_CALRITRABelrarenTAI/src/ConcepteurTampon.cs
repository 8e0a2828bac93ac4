/*
 * Dialog for creating or editing a Tampon, which is a stamp made of an image, a text or both,
 * placed on chosen pages. The constructor copies every field of the stamp into the controls.
 * Positions and sizes are stored as integer hundredths and shown with two decimals. The Valider
 * handler checks the input and writes the values back using the reverse conversions, then sets
 * DialogResult to OK. The caller reads the Tampon property afterwards. A context menu built from
 * the procedure's variables inserts "{name}" placeholders into the image and text boxes.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
   /// <summary>
   /// Feuille de conception d'un tampon
   /// </summary>
   public class ConcepteurTampon : Form
   {

      #region Membres privés

      private Button btnAnnuler;
      private Button btnValider;
      private System.ComponentModel.IContainer components;
      private Panel pnlBandeau;
      private Label lblDescriptionEtape;
      private Label lblTitreAction;
      private PictureBox picLogo;
      private Label lblTrait;
      private GroupBox gpbPages;
      private ContextMenuStrip cmsVariables;
      private ToolTip ttpAideContextuelle;
      /// <summary>
      /// Procedure whose Variables dictionary supplies the names listed in the context menu.
      /// </summary>
      private ProcedureTraitement procedureTAI;
      private ToolTip ttpErreur;
      private CheckBox chkPagesImpaires;
      private CheckBox chkDernierePage;
      private CheckBox chkPremierePage;
      private TextBox txtPages;
      private Label lblPages;
      private CheckBox chkPagesPaires;
      private GroupBox gpbImage;
      private Label lblImage;
      private TextBox txtImage;
      private NumericUpDown nudImageX;
      private Label lblImageX;
      private Button btnImage;
      private NumericUpDown nudImageY;
      private Label lblImageY;
      private GroupBox gpbTexte;
      private TextBox txtTexte;
      private Label lblTexte;
      private NumericUpDown nudTexteY;
      private Label lblTexteY;
      private NumericUpDown nudTexteX;
      private Label lblTexteX;
      private NumericUpDown nudTexteOrientation;
      private Label lblTexteOrientation;
      private Label lblTextePolice;
      private FontDialog fdg;
      private TextBox txtTexteCouleurFond;
      private Label lblTexteCouleurFond;
      private Button btnTextePolice;
      private TextBox txtTextePolice;
      private Label lblTexteStyle;
      private ComboBox cboTexteStyle;
      private Button btnCouleurFond;
      private ColorDialog cdg;
      /// <summary>
      /// Stamp being edited: the instance passed in, or a new one when null was passed. The Tampon
      /// property exposes it.
      /// </summary>
      private Tampon tampon;
      private NumericUpDown nudImageHauteur;
      private Label lblImageHauteur;
      private NumericUpDown nudImageLargeur;
      private Label lblImageLargeur;
      private OpenFileDialog ofd;
      /// <summary>
      /// Font and text color chosen in the font dialog. They are kept here and copied into the
      /// stamp only on validation.
      /// </summary>
      private Font textePolice;
      private Color texteCouleur = Color.Black;
      private CheckBox chkPremierPlan;

      #endregion

      #region Constructeurs

      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="procedureTAI"></param>
      /// <param name="tampon"></param>
      public ConcepteurTampon(ProcedureTraitement procedureTAI,
                          Tampon tampon)
      {

         // The controls are created here, so this call must come before any of them is filled.
         InitializeComponent();

         //Procédure associée
         this.procedureTAI = procedureTAI;

         if (tampon != null)
         {
            // The caller's instance is edited in place, but its fields change only in
            // btnValider_Click. Cancelling leaves it untouched.
            this.tampon = tampon;
            Text = "Modification";
         }
         else
         {
            this.tampon = new Tampon();
            Text = "Création";
         }

         //Pages où placer le tampon
         chkPremierePage.Checked = this.tampon.PremierePage;
         chkDernierePage.Checked = this.tampon.DernierePage;
         chkPagesImpaires.Checked = this.tampon.PagesImpaires;
         chkPagesPaires.Checked = this.tampon.PagesPaires;
         txtPages.Text = this.tampon.Pages;
         chkPremierPlan.Checked = this.tampon.PremierPlan;

         //Image
         txtImage.Text = this.tampon.Image;
         // Stored values are hundredths of a unit, so 250 shows as 2.50. These controls keep the
         // default range of 0 to 100, and assigning a value outside it throws.
         nudImageX.Value = (decimal)this.tampon.ImageX / 100;
         nudImageY.Value = (decimal)this.tampon.ImageY / 100;
         nudImageLargeur.Value = (decimal)this.tampon.ImageLargeur / 100;
         nudImageHauteur.Value = (decimal)this.tampon.ImageHauteur / 100;

         //Texte
         txtTexte.Text = this.tampon.Texte;
         nudTexteX.Value = (decimal)this.tampon.TexteX / 100;
         nudTexteY.Value = (decimal)this.tampon.TexteY / 100;
         // Orientation is stored in whole degrees with no scaling. The control accepts 0 to 360.
         nudTexteOrientation.Value = (decimal)this.tampon.TexteOrientation;
         // Format "d" gives the enum's numeric value, which is used as the list position. A value
         // of 2 selects the third entry, so the list order must follow the enum values.
         cboTexteStyle.SelectedIndex = int.Parse(this.tampon.TexteStyle.ToString("d"));
         txtTextePolice.Text = this.tampon.TextePolice;

         // Converts the stored style flags into a FontStyle. For example, Gras and Italique give
         // Bold | Italic.
         FontStyle styleFonte = FontStyle.Regular;
         if ((this.tampon.TexteStylePolice & TamponStylePolice.Barre) > 0)
            styleFonte |= FontStyle.Strikeout;
         if ((this.tampon.TexteStylePolice & TamponStylePolice.Gras) > 0)
            styleFonte |= FontStyle.Bold;
         if ((this.tampon.TexteStylePolice & TamponStylePolice.Italique) > 0)
            styleFonte |= FontStyle.Italic;
         if ((this.tampon.TexteStylePolice & TamponStylePolice.Souligne) > 0)
            styleFonte |= FontStyle.Underline;

         // Rebuilt from the stored name and point size so the font dialog opens on the current
         // choice.
         this.textePolice = new Font(this.tampon.TextePolice,
                                this.tampon.TexteTaillePolice,
                                styleFonte);

         // Colors are stored as ARGB integers and converted back with FromArgb.
         texteCouleur = Color.FromArgb(this.tampon.TexteCouleur);
         txtTextePolice.ForeColor = texteCouleur;

         // Any exception is ignored, so the box keeps its previous background. Validation then
         // stores that background as the fill color.
         try
         {
            this.txtTexteCouleurFond.BackColor = Color.FromArgb(this.tampon.TexteCouleurFond);
         }
         catch
         {
         }

         //Charger la liste des variables
         foreach (Variable variable in this.procedureTAI.Variables.Values)
         {
            // One menu entry per variable. The entry's text is what cmsVariables_ItemClicked
            // inserts.
            cmsVariables.Items.Add(variable.Nom);
         }
         ActionSelectorForm.ActiverMenuVariables(this, cmsVariables);

      }

      #endregion

      #region Implémentation des événements

      /// <summary>
      /// Evénement : clic sur le bouton btnValider
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnValider_Click(object sender, EventArgs e)
      {

         bool controlesValides;

         //Contrôler les saisies
         controlesValides = true;
         // The trimmed text is written back into the box, so a value made only of spaces counts as
         // empty and is stored trimmed.
         txtImage.Text = txtImage.Text.Trim();
         txtTexte.Text = txtTexte.Text.Trim();

         // Either an image or a text is enough. Only when both are empty is the error shown, as a
         // red label and a warning tooltip.
         if (txtImage.Text == "" && txtTexte.Text == "")
         {
            lblImage.ForeColor = Color.Red;
            ttpErreur.SetToolTip(lblImage, "Une image ou un texte doivent être obligatoirement définis.");
            controlesValides = false;
         }
         else
         {
            // Clears a previous error state on a later attempt.
            lblImage.ForeColor = System.Drawing.SystemColors.ControlText;
            ttpErreur.SetToolTip(lblImage, "");
         }

         // Returning without setting DialogResult keeps the dialog open.
         if (!controlesValides)
         {
            Console.Beep();
            return;
         }

         //Enregistrer la saisie dans l'étape de procédure de traitement
         tampon.PremierePage = chkPremierePage.Checked;
         tampon.DernierePage = chkDernierePage.Checked;
         tampon.PagesImpaires = chkPagesImpaires.Checked;
         tampon.PagesPaires = chkPagesPaires.Checked;
         tampon.Pages = txtPages.Text;
         tampon.PremierPlan = chkPremierPlan.Checked;

         tampon.Image = txtImage.Text;
         // Reverses the /100 display scaling. 2.50 becomes 250; with two decimal places the
         // product is already whole.
         tampon.ImageX = decimal.ToInt32(nudImageX.Value * 100);
         tampon.ImageY = decimal.ToInt32(nudImageY.Value * 100);
         tampon.ImageLargeur = decimal.ToInt32(nudImageLargeur.Value * 100);
         tampon.ImageHauteur = decimal.ToInt32(nudImageHauteur.Value * 100);

         tampon.Texte = txtTexte.Text;
         tampon.TexteX = decimal.ToInt32(nudTexteX.Value * 100);
         tampon.TexteY = decimal.ToInt32(nudTexteY.Value * 100);
         tampon.TexteOrientation = decimal.ToInt16(nudTexteOrientation.Value);
         // Reverse of the constructor mapping: list position 1 becomes the enum value 1.
         tampon.TexteStyle = (TamponStyleTexte)Enum.ToObject(typeof(TamponStyleTexte), cboTexteStyle.SelectedIndex); ;
         tampon.TextePolice = this.textePolice.Name;
         // SizeInPoints is used so the constructor can rebuild the font from the same number.
         tampon.TexteTaillePolice = this.textePolice.SizeInPoints;
         // Reset before the flags are ORed in, so styles from the earlier font do not remain.
         tampon.TexteStylePolice = TamponStylePolice.Aucun;
         if (this.textePolice.Bold)
            tampon.TexteStylePolice |= TamponStylePolice.Gras;
         if (this.textePolice.Italic)
            tampon.TexteStylePolice |= TamponStylePolice.Italique;
         if (this.textePolice.Strikeout)
            tampon.TexteStylePolice |= TamponStylePolice.Barre;
         if (this.textePolice.Underline)
            tampon.TexteStylePolice |= TamponStylePolice.Souligne;

         // A color picked but not applied in the font dialog is not stored, because texteCouleur
         // changes only on OK.
         tampon.TexteCouleur = this.texteCouleur.ToArgb();
         tampon.TexteCouleurFond = this.txtTexteCouleurFond.BackColor.ToArgb();

         // Setting DialogResult closes the modal dialog with OK. The Annuler button returns Cancel
         // through its own DialogResult without writing anything.
         this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }

      /// <summary>
      /// Evénement : sélection d'un texte à coller sur un des contrôles textes
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void cmsVariables_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
      {
         // Acts only when the menu was opened over a text box, which then receives the insertion.
         if (((ContextMenuStrip)sender).SourceControl as TextBoxBase != null)
         {
            // Goes through the clipboard, replacing its contents. The braced name, for example
            // "{Nom}", is then pasted at the caret over any selection.
            Clipboard.SetText("{" + e.ClickedItem.Text + "}");
            ((TextBoxBase)((ContextMenuStrip)sender).SourceControl).Paste();
         }
      }

      /// <summary>
      /// Evénement : clic sur le bouton btnImage
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnImage_Click(object sender, EventArgs e)
      {
         // Opens the file dialog on the current path. The path is replaced only when OK is chosen.
         ofd.FileName = txtImage.Text;
         if (ofd.ShowDialog() == DialogResult.OK)
            txtImage.Text = ofd.FileName;
      }

      /// <summary>
      /// Evénement : clic sur le bouton btnTextePolice
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnTextePolice_Click(object sender, EventArgs e)
      {
         // Preloads the dialog with the current font and color. The dialog shows a color choice as
         // well.
         fdg.Font = textePolice;
         fdg.Color = texteCouleur;

         if (fdg.ShowDialog() == DialogResult.OK)
         {
            //Police de caractères
            textePolice = fdg.Font;
            // The font and color are both kept only when the dialog returns OK. The read-only text
            // box shows the font name drawn in the chosen color.
            texteCouleur = fdg.Color;
            txtTextePolice.Text = textePolice.Name;
            txtTextePolice.ForeColor = texteCouleur;

         }
      }

      /// <summary>
      /// Evénement : clic sur le bouton btnCouleurFond
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnCouleurFond_Click(object sender, EventArgs e)
      {
         // Starts from the color currently shown. That shown color is the value stored on
         // validation.
         cdg.Color = this.txtTexteCouleurFond.BackColor;

         if (cdg.ShowDialog() == DialogResult.OK)
         {
            //Couleur de fond
            try
            {
               // A color the text box refuses is ignored, leaving the previous fill color in
               // place.
               this.txtTexteCouleurFond.BackColor = cdg.Color;
            }
            catch
            {
            }
         }
      }

      #endregion

      #region Méthodes internes

      protected override void Dispose(bool disposing)
      {
         // components owns the context menu and the two tooltips created with it.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcepteurTampon));
         this.btnAnnuler = new System.Windows.Forms.Button();
         this.btnValider = new System.Windows.Forms.Button();
         this.pnlBandeau = new System.Windows.Forms.Panel();
         this.lblDescriptionEtape = new System.Windows.Forms.Label();
         this.lblTitreAction = new System.Windows.Forms.Label();
         this.picLogo = new System.Windows.Forms.PictureBox();
         this.lblTrait = new System.Windows.Forms.Label();
         this.gpbPages = new System.Windows.Forms.GroupBox();
         this.chkPremierPlan = new System.Windows.Forms.CheckBox();
         this.txtPages = new System.Windows.Forms.TextBox();
         this.lblPages = new System.Windows.Forms.Label();
         this.chkPagesPaires = new System.Windows.Forms.CheckBox();
         this.chkPagesImpaires = new System.Windows.Forms.CheckBox();
         this.chkDernierePage = new System.Windows.Forms.CheckBox();
         this.chkPremierePage = new System.Windows.Forms.CheckBox();
         this.cmsVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
         this.txtImage = new System.Windows.Forms.TextBox();
         this.nudImageX = new System.Windows.Forms.NumericUpDown();
         this.nudImageY = new System.Windows.Forms.NumericUpDown();
         this.nudTexteY = new System.Windows.Forms.NumericUpDown();
         this.nudTexteX = new System.Windows.Forms.NumericUpDown();
         this.nudTexteOrientation = new System.Windows.Forms.NumericUpDown();
         this.nudImageHauteur = new System.Windows.Forms.NumericUpDown();
         this.nudImageLargeur = new System.Windows.Forms.NumericUpDown();
         this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
         this.gpbImage = new System.Windows.Forms.GroupBox();
         this.lblImageHauteur = new System.Windows.Forms.Label();
         this.lblImageLargeur = new System.Windows.Forms.Label();
         this.lblImageY = new System.Windows.Forms.Label();
         this.lblImageX = new System.Windows.Forms.Label();
         this.btnImage = new System.Windows.Forms.Button();
         this.lblImage = new System.Windows.Forms.Label();
         this.gpbTexte = new System.Windows.Forms.GroupBox();
         this.btnCouleurFond = new System.Windows.Forms.Button();
         this.lblTexteStyle = new System.Windows.Forms.Label();
         this.cboTexteStyle = new System.Windows.Forms.ComboBox();
         this.lblTexteOrientation = new System.Windows.Forms.Label();
         this.lblTexteY = new System.Windows.Forms.Label();
         this.lblTexteX = new System.Windows.Forms.Label();
         this.txtTexteCouleurFond = new System.Windows.Forms.TextBox();
         this.lblTexteCouleurFond = new System.Windows.Forms.Label();
         this.btnTextePolice = new System.Windows.Forms.Button();
         this.txtTextePolice = new System.Windows.Forms.TextBox();
         this.lblTextePolice = new System.Windows.Forms.Label();
         this.txtTexte = new System.Windows.Forms.TextBox();
         this.lblTexte = new System.Windows.Forms.Label();
         this.fdg = new System.Windows.Forms.FontDialog();
         this.cdg = new System.Windows.Forms.ColorDialog();
         this.ofd = new System.Windows.Forms.OpenFileDialog();
         this.pnlBandeau.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
         this.gpbPages.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudImageX)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudImageY)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudTexteY)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudTexteX)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudTexteOrientation)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudImageHauteur)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudImageLargeur)).BeginInit();
         this.gpbImage.SuspendLayout();
         this.gpbTexte.SuspendLayout();
         this.SuspendLayout();
         //
         //btnAnnuler
         //
         this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.btnAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnuler.Image")));
         this.btnAnnuler.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
         this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnAnnuler.Location = new System.Drawing.Point(402, 449);
         this.btnAnnuler.Name = "btnAnnuler";
         this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
         this.btnAnnuler.TabIndex = 5;
         this.btnAnnuler.Text = "Annuler";
         this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnAnnuler.UseVisualStyleBackColor = true;
         //
         //btnValider
         //
         this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
         this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
         this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnValider.Location = new System.Drawing.Point(328, 449);
         this.btnValider.Name = "btnValider";
         this.btnValider.Size = new System.Drawing.Size(68, 24);
         this.btnValider.TabIndex = 4;
         this.btnValider.Text = "Valider";
         this.btnValider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnValider.UseVisualStyleBackColor = true;
         this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
         //
         //pnlBandeau
         //
         this.pnlBandeau.BackColor = System.Drawing.SystemColors.Window;
         this.pnlBandeau.Controls.Add(this.lblDescriptionEtape);
         this.pnlBandeau.Controls.Add(this.lblTitreAction);
         this.pnlBandeau.Controls.Add(this.picLogo);
         this.pnlBandeau.Controls.Add(this.lblTrait);
         this.pnlBandeau.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlBandeau.Location = new System.Drawing.Point(0, 0);
         this.pnlBandeau.Name = "pnlBandeau";
         this.pnlBandeau.Size = new System.Drawing.Size(482, 88);
         this.pnlBandeau.TabIndex = 0;
         //
         //lblDescriptionEtape
         //
         this.lblDescriptionEtape.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
         this.lblDescriptionEtape.AutoEllipsis = true;
         this.lblDescriptionEtape.Location = new System.Drawing.Point(12, 22);
         this.lblDescriptionEtape.Name = "lblDescriptionEtape";
         this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
         this.lblDescriptionEtape.Size = new System.Drawing.Size(404, 63);
         this.lblDescriptionEtape.TabIndex = 1;
         this.lblDescriptionEtape.Text = resources.GetString("lblDescriptionEtape.Text");
         //
         //lblTitreAction
         //
         this.lblTitreAction.AutoSize = true;
         this.lblTitreAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblTitreAction.Location = new System.Drawing.Point(12, 9);
         this.lblTitreAction.Name = "lblTitreAction";
         this.lblTitreAction.Size = new System.Drawing.Size(52, 13);
         this.lblTitreAction.TabIndex = 0;
         this.lblTitreAction.Text = "Tampon";
         //
         //picLogo
         //
         this.picLogo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
         this.picLogo.Location = new System.Drawing.Point(422, 12);
         this.picLogo.Name = "picLogo";
         this.picLogo.Size = new System.Drawing.Size(48, 48);
         this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this.picLogo.TabIndex = 8;
         this.picLogo.TabStop = false;
         //
         //lblTrait
         //
         this.lblTrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblTrait.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.lblTrait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lblTrait.Location = new System.Drawing.Point(0, 87);
         this.lblTrait.Name = "lblTrait";
         this.lblTrait.Size = new System.Drawing.Size(482, 1);
         this.lblTrait.TabIndex = 0;
         //
         //gpbPages
         //
         this.gpbPages.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
         this.gpbPages.Controls.Add(this.chkPremierPlan);
         this.gpbPages.Controls.Add(this.txtPages);
         this.gpbPages.Controls.Add(this.lblPages);
         this.gpbPages.Controls.Add(this.chkPagesPaires);
         this.gpbPages.Controls.Add(this.chkPagesImpaires);
         this.gpbPages.Controls.Add(this.chkDernierePage);
         this.gpbPages.Controls.Add(this.chkPremierePage);
         this.gpbPages.Location = new System.Drawing.Point(12, 94);
         this.gpbPages.Name = "gpbPages";
         this.gpbPages.Size = new System.Drawing.Size(458, 90);
         this.gpbPages.TabIndex = 1;
         this.gpbPages.TabStop = false;
         this.gpbPages.Text = "Pages où appliquer le tampon :";
         //
         //chkPremierPlan
         //
         this.chkPremierPlan.AutoSize = true;
         this.chkPremierPlan.Location = new System.Drawing.Point(6, 68);
         this.chkPremierPlan.Name = "chkPremierPlan";
         this.chkPremierPlan.Size = new System.Drawing.Size(416, 17);
         this.chkPremierPlan.TabIndex = 6;
         this.chkPremierPlan.Text = "Positionnement au premier plan (par défaut les tampons sont placés en arrière pla" + "n)";
         this.chkPremierPlan.UseVisualStyleBackColor = true;
         //
         //txtPages
         //
         this.txtPages.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
         this.txtPages.Location = new System.Drawing.Point(288, 42);
         this.txtPages.Name = "txtPages";
         this.txtPages.Size = new System.Drawing.Size(164, 20);
         this.txtPages.TabIndex = 5;
         //
         //lblPages
         //
         this.lblPages.AutoSize = true;
         this.lblPages.Location = new System.Drawing.Point(6, 45);
         this.lblPages.Name = "lblPages";
         this.lblPages.Size = new System.Drawing.Size(276, 13);
         this.lblPages.TabIndex = 4;
         this.lblPages.Text = "Les pages (numéros des pages séparés par une virgule) :";
         //
         //chkPagesPaires
         //
         this.chkPagesPaires.AutoSize = true;
         this.chkPagesPaires.Location = new System.Drawing.Point(311, 19);
         this.chkPagesPaires.Name = "chkPagesPaires";
         this.chkPagesPaires.Size = new System.Drawing.Size(87, 17);
         this.chkPagesPaires.TabIndex = 3;
         this.chkPagesPaires.Text = "Pages paires";
         this.chkPagesPaires.UseVisualStyleBackColor = true;
         //
         //chkPagesImpaires
         //
         this.chkPagesImpaires.AutoSize = true;
         this.chkPagesImpaires.Location = new System.Drawing.Point(208, 19);
         this.chkPagesImpaires.Name = "chkPagesImpaires";
         this.chkPagesImpaires.Size = new System.Drawing.Size(97, 17);
         this.chkPagesImpaires.TabIndex = 2;
         this.chkPagesImpaires.Text = "Pages impaires";
         this.chkPagesImpaires.UseVisualStyleBackColor = true;
         //
         //chkDernierePage
         //
         this.chkDernierePage.AutoSize = true;
         this.chkDernierePage.Location = new System.Drawing.Point(109, 19);
         this.chkDernierePage.Name = "chkDernierePage";
         this.chkDernierePage.Size = new System.Drawing.Size(93, 17);
         this.chkDernierePage.TabIndex = 1;
         this.chkDernierePage.Text = "Dernière page";
         this.chkDernierePage.UseVisualStyleBackColor = true;
         //
         //chkPremierePage
         //
         this.chkPremierePage.AutoSize = true;
         this.chkPremierePage.Location = new System.Drawing.Point(6, 19);
         this.chkPremierePage.Name = "chkPremierePage";
         this.chkPremierePage.Size = new System.Drawing.Size(94, 17);
         this.chkPremierePage.TabIndex = 0;
         this.chkPremierePage.Text = "Première page";
         this.chkPremierePage.UseVisualStyleBackColor = true;
         //
         //cmsVariables
         //
         this.cmsVariables.Name = "cmsVariables";
         this.cmsVariables.Size = new System.Drawing.Size(61, 4);
         this.cmsVariables.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsVariables_ItemClicked);
         //
         //txtImage
         //
         this.txtImage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
         this.txtImage.ContextMenuStrip = this.cmsVariables;
         this.txtImage.Location = new System.Drawing.Point(56, 19);
         this.txtImage.Name = "txtImage";
         this.txtImage.Size = new System.Drawing.Size(366, 20);
         this.txtImage.TabIndex = 1;
         this.ttpAideContextuelle.SetToolTip(this.txtImage, "Chemin d\'accès complet et nom du fichier image.");
         //
         //nudImageX
         //
         this.nudImageX.DecimalPlaces = 2;
         this.nudImageX.Location = new System.Drawing.Point(98, 45);
         this.nudImageX.Name = "nudImageX";
         this.nudImageX.Size = new System.Drawing.Size(56, 20);
         this.nudImageX.TabIndex = 5;
         this.ttpAideContextuelle.SetToolTip(this.nudImageX, "Position horizontale de l\'image sur la page depuis le bord gauche.");
         //
         //nudImageY
         //
         this.nudImageY.DecimalPlaces = 2;
         this.nudImageY.Location = new System.Drawing.Point(252, 45);
         this.nudImageY.Name = "nudImageY";
         this.nudImageY.Size = new System.Drawing.Size(56, 20);
         this.nudImageY.TabIndex = 7;
         this.ttpAideContextuelle.SetToolTip(this.nudImageY, "Position verticale de l\'image sur la page depuis le haut.");
         //
         //nudTexteY
         //
         this.nudTexteY.DecimalPlaces = 2;
         this.nudTexteY.Location = new System.Drawing.Point(252, 45);
         this.nudTexteY.Name = "nudTexteY";
         this.nudTexteY.Size = new System.Drawing.Size(56, 20);
         this.nudTexteY.TabIndex = 5;
         this.ttpAideContextuelle.SetToolTip(this.nudTexteY, "Position verticale du texte sur la page depuis le haut.");
         //
         //nudTexteX
         //
         this.nudTexteX.DecimalPlaces = 2;
         this.nudTexteX.Location = new System.Drawing.Point(98, 45);
         this.nudTexteX.Name = "nudTexteX";
         this.nudTexteX.Size = new System.Drawing.Size(56, 20);
         this.nudTexteX.TabIndex = 3;
         this.ttpAideContextuelle.SetToolTip(this.nudTexteX, "Position horizontale du texte sur la page depuis le bord gauche.");
         //
         //nudTexteOrientation
         //
         this.nudTexteOrientation.Location = new System.Drawing.Point(397, 45);
         this.nudTexteOrientation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
         this.nudTexteOrientation.Name = "nudTexteOrientation";
         this.nudTexteOrientation.Size = new System.Drawing.Size(42, 20);
         this.nudTexteOrientation.TabIndex = 7;
         this.ttpAideContextuelle.SetToolTip(this.nudTexteOrientation, "Orientation du texte sur la page.");
         //
         //nudImageHauteur
         //
         this.nudImageHauteur.DecimalPlaces = 2;
         this.nudImageHauteur.Location = new System.Drawing.Point(252, 71);
         this.nudImageHauteur.Name = "nudImageHauteur";
         this.nudImageHauteur.Size = new System.Drawing.Size(56, 20);
         this.nudImageHauteur.TabIndex = 11;
         this.ttpAideContextuelle.SetToolTip(this.nudImageHauteur, "Hauteur de l\'image sur la page. L\'image sera adaptée à cette hauteur : étirée ou r" + "étrécie.");
         //
         //nudImageLargeur
         //
         this.nudImageLargeur.DecimalPlaces = 2;
         this.nudImageLargeur.Location = new System.Drawing.Point(98, 71);
         this.nudImageLargeur.Name = "nudImageLargeur";
         this.nudImageLargeur.Size = new System.Drawing.Size(56, 20);
         this.nudImageLargeur.TabIndex = 9;
         this.ttpAideContextuelle.SetToolTip(this.nudImageLargeur, "Largeur de l\'image sur la page. L\'image sera adaptée à cette largeur : étirée ou r" + "étrécie.");
         //
         //ttpErreur
         //
         this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
         //
         //gpbImage
         //
         this.gpbImage.Controls.Add(this.nudImageHauteur);
         this.gpbImage.Controls.Add(this.lblImageHauteur);
         this.gpbImage.Controls.Add(this.nudImageLargeur);
         this.gpbImage.Controls.Add(this.lblImageLargeur);
         this.gpbImage.Controls.Add(this.nudImageY);
         this.gpbImage.Controls.Add(this.lblImageY);
         this.gpbImage.Controls.Add(this.nudImageX);
         this.gpbImage.Controls.Add(this.lblImageX);
         this.gpbImage.Controls.Add(this.btnImage);
         this.gpbImage.Controls.Add(this.txtImage);
         this.gpbImage.Controls.Add(this.lblImage);
         this.gpbImage.Location = new System.Drawing.Point(12, 190);
         this.gpbImage.Name = "gpbImage";
         this.gpbImage.Size = new System.Drawing.Size(458, 97);
         this.gpbImage.TabIndex = 2;
         this.gpbImage.TabStop = false;
         this.gpbImage.Text = "Image :";
         //
         //lblImageHauteur
         //
         this.lblImageHauteur.AutoSize = true;
         this.lblImageHauteur.Location = new System.Drawing.Point(160, 73);
         this.lblImageHauteur.Name = "lblImageHauteur";
         this.lblImageHauteur.Size = new System.Drawing.Size(74, 13);
         this.lblImageHauteur.TabIndex = 10;
         this.lblImageHauteur.Text = "Hauteur (cm) :";
         //
         //lblImageLargeur
         //
         this.lblImageLargeur.AutoSize = true;
         this.lblImageLargeur.Location = new System.Drawing.Point(6, 73);
         this.lblImageLargeur.Name = "lblImageLargeur";
         this.lblImageLargeur.Size = new System.Drawing.Size(72, 13);
         this.lblImageLargeur.TabIndex = 8;
         this.lblImageLargeur.Text = "Largeur (cm) :";
         //
         //lblImageY
         //
         this.lblImageY.AutoSize = true;
         this.lblImageY.Location = new System.Drawing.Point(160, 47);
         this.lblImageY.Name = "lblImageY";
         this.lblImageY.Size = new System.Drawing.Size(86, 13);
         this.lblImageY.TabIndex = 6;
         this.lblImageY.Text = "Position, Y (cm) :";
         //
         //lblImageX
         //
         this.lblImageX.AutoSize = true;
         this.lblImageX.Location = new System.Drawing.Point(6, 47);
         this.lblImageX.Name = "lblImageX";
         this.lblImageX.Size = new System.Drawing.Size(86, 13);
         this.lblImageX.TabIndex = 4;
         this.lblImageX.Text = "Position, X (cm) :";
         //
         //btnImage
         //
         this.btnImage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         this.btnImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.btnImage.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
         this.btnImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnImage.Location = new System.Drawing.Point(428, 19);
         this.btnImage.Name = "btnImage";
         this.btnImage.Size = new System.Drawing.Size(24, 20);
         this.btnImage.TabIndex = 3;
         this.btnImage.Text = "...";
         this.btnImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnImage.UseVisualStyleBackColor = true;
         this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
         //
         //lblImage
         //
         this.lblImage.AutoSize = true;
         this.lblImage.Location = new System.Drawing.Point(6, 22);
         this.lblImage.Name = "lblImage";
         this.lblImage.Size = new System.Drawing.Size(44, 13);
         this.lblImage.TabIndex = 0;
         this.lblImage.Text = "Fichier :";
         //
         //gpbTexte
         //
         this.gpbTexte.Controls.Add(this.btnCouleurFond);
         this.gpbTexte.Controls.Add(this.lblTexteStyle);
         this.gpbTexte.Controls.Add(this.cboTexteStyle);
         this.gpbTexte.Controls.Add(this.txtTexteCouleurFond);
         this.gpbTexte.Controls.Add(this.lblTexteCouleurFond);
         this.gpbTexte.Controls.Add(this.btnTextePolice);
         this.gpbTexte.Controls.Add(this.txtTextePolice);
         this.gpbTexte.Controls.Add(this.lblTextePolice);
         this.gpbTexte.Controls.Add(this.nudTexteOrientation);
         this.gpbTexte.Controls.Add(this.lblTexteOrientation);
         this.gpbTexte.Controls.Add(this.nudTexteY);
         this.gpbTexte.Controls.Add(this.lblTexteY);
         this.gpbTexte.Controls.Add(this.nudTexteX);
         this.gpbTexte.Controls.Add(this.lblTexteX);
         this.gpbTexte.Controls.Add(this.txtTexte);
         this.gpbTexte.Controls.Add(this.lblTexte);
         this.gpbTexte.Location = new System.Drawing.Point(12, 293);
         this.gpbTexte.Name = "gpbTexte";
         this.gpbTexte.Size = new System.Drawing.Size(458, 150);
         this.gpbTexte.TabIndex = 3;
         this.gpbTexte.TabStop = false;
         this.gpbTexte.Text = "Texte :";
         //
         //btnCouleurFond
         //
         this.btnCouleurFond.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         this.btnCouleurFond.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.btnCouleurFond.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
         this.btnCouleurFond.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnCouleurFond.Location = new System.Drawing.Point(158, 124);
         this.btnCouleurFond.Name = "btnCouleurFond";
         this.btnCouleurFond.Size = new System.Drawing.Size(24, 20);
         this.btnCouleurFond.TabIndex = 15;
         this.btnCouleurFond.Text = "...";
         this.btnCouleurFond.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnCouleurFond.UseVisualStyleBackColor = true;
         this.btnCouleurFond.Click += new System.EventHandler(this.btnCouleurFond_Click);
         //
         //lblTexteStyle
         //
         this.lblTexteStyle.AutoSize = true;
         this.lblTexteStyle.Location = new System.Drawing.Point(6, 74);
         this.lblTexteStyle.Name = "lblTexteStyle";
         this.lblTexteStyle.Size = new System.Drawing.Size(36, 13);
         this.lblTexteStyle.TabIndex = 8;
         this.lblTexteStyle.Text = "Style :";
         //
         //cboTexteStyle
         //
         this.cboTexteStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboTexteStyle.FormattingEnabled = true;
         this.cboTexteStyle.Items.AddRange(new object[] {
            "Normal",
            "Contour",
            "Contour et remplissage"});
         this.cboTexteStyle.Location = new System.Drawing.Point(52, 71);
         this.cboTexteStyle.MaxDropDownItems = 3;
         this.cboTexteStyle.Name = "cboTexteStyle";
         this.cboTexteStyle.Size = new System.Drawing.Size(136, 21);
         this.cboTexteStyle.TabIndex = 9;
         //
         //lblTexteOrientation
         //
         this.lblTexteOrientation.AutoSize = true;
         this.lblTexteOrientation.Location = new System.Drawing.Point(314, 47);
         this.lblTexteOrientation.Name = "lblTexteOrientation";
         this.lblTexteOrientation.Size = new System.Drawing.Size(77, 13);
         this.lblTexteOrientation.TabIndex = 6;
         this.lblTexteOrientation.Text = "Orientation (°) :";
         //
         //lblTexteY
         //
         this.lblTexteY.AutoSize = true;
         this.lblTexteY.Location = new System.Drawing.Point(160, 47);
         this.lblTexteY.Name = "lblTexteY";
         this.lblTexteY.Size = new System.Drawing.Size(86, 13);
         this.lblTexteY.TabIndex = 4;
         this.lblTexteY.Text = "Position, Y (cm) :";
         //
         //lblTexteX
         //
         this.lblTexteX.AutoSize = true;
         this.lblTexteX.Location = new System.Drawing.Point(6, 47);
         this.lblTexteX.Name = "lblTexteX";
         this.lblTexteX.Size = new System.Drawing.Size(86, 13);
         this.lblTexteX.TabIndex = 2;
         this.lblTexteX.Text = "Position, X (cm) :";
         //
         //txtTexteCouleurFond
         //
         this.txtTexteCouleurFond.Enabled = false;
         this.txtTexteCouleurFond.Location = new System.Drawing.Point(122, 124);
         this.txtTexteCouleurFond.Name = "txtTexteCouleurFond";
         this.txtTexteCouleurFond.Size = new System.Drawing.Size(30, 20);
         this.txtTexteCouleurFond.TabIndex = 14;
         //
         //lblTexteCouleurFond
         //
         this.lblTexteCouleurFond.AutoSize = true;
         this.lblTexteCouleurFond.Location = new System.Drawing.Point(6, 127);
         this.lblTexteCouleurFond.Name = "lblTexteCouleurFond";
         this.lblTexteCouleurFond.Size = new System.Drawing.Size(88, 13);
         this.lblTexteCouleurFond.TabIndex = 13;
         this.lblTexteCouleurFond.Text = "Couleur de fond :";
         //
         //btnTextePolice
         //
         this.btnTextePolice.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         this.btnTextePolice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.btnTextePolice.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
         this.btnTextePolice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnTextePolice.Location = new System.Drawing.Point(428, 98);
         this.btnTextePolice.Name = "btnTextePolice";
         this.btnTextePolice.Size = new System.Drawing.Size(24, 20);
         this.btnTextePolice.TabIndex = 12;
         this.btnTextePolice.Text = "...";
         this.btnTextePolice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnTextePolice.UseVisualStyleBackColor = true;
         this.btnTextePolice.Click += new System.EventHandler(this.btnTextePolice_Click);
         //
         //txtTextePolice
         //
         this.txtTextePolice.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
         this.txtTextePolice.Enabled = false;
         this.txtTextePolice.Location = new System.Drawing.Point(122, 98);
         this.txtTextePolice.Name = "txtTextePolice";
         this.txtTextePolice.Size = new System.Drawing.Size(300, 20);
         this.txtTextePolice.TabIndex = 11;
         //
         //lblTextePolice
         //
         this.lblTextePolice.AutoSize = true;
         this.lblTextePolice.Location = new System.Drawing.Point(6, 101);
         this.lblTextePolice.Name = "lblTextePolice";
         this.lblTextePolice.Size = new System.Drawing.Size(110, 13);
         this.lblTextePolice.TabIndex = 10;
         this.lblTextePolice.Text = "Police de caractères :";
         //
         //txtTexte
         //
         this.txtTexte.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
         this.txtTexte.ContextMenuStrip = this.cmsVariables;
         this.txtTexte.Location = new System.Drawing.Point(52, 19);
         this.txtTexte.Name = "txtTexte";
         this.txtTexte.Size = new System.Drawing.Size(400, 20);
         this.txtTexte.TabIndex = 1;
         //
         //lblTexte
         //
         this.lblTexte.AutoSize = true;
         this.lblTexte.Location = new System.Drawing.Point(6, 22);
         this.lblTexte.Name = "lblTexte";
         this.lblTexte.Size = new System.Drawing.Size(40, 13);
         this.lblTexte.TabIndex = 0;
         this.lblTexte.Text = "Texte :";
         //
         //fdg
         //
         this.fdg.AllowVerticalFonts = false;
         this.fdg.ShowColor = true;
         //
         //cdg
         //
         this.cdg.Color = System.Drawing.Color.Transparent;
         //
         //ofd
         //
         this.ofd.Filter = "Fichiers BMP|*.bmp|Fichiers GIF|*.gif|Fichiers PNG|*.png";
         this.ofd.Title = "Sélectionner une image";
         //
         //ConcepteurTampon
         //
         this.AcceptButton = this.btnValider;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btnAnnuler;
         this.ClientSize = new System.Drawing.Size(482, 485);
         this.ControlBox = false;
         this.Controls.Add(this.gpbPages);
         this.Controls.Add(this.pnlBandeau);
         this.Controls.Add(this.gpbImage);
         this.Controls.Add(this.btnAnnuler);
         this.Controls.Add(this.btnValider);
         this.Controls.Add(this.gpbTexte);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = Properties.Resources.ValvavikTAI;
         this.Name = "ConcepteurTampon";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "...";
         this.pnlBandeau.ResumeLayout(false);
         this.pnlBandeau.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
         this.gpbPages.ResumeLayout(false);
         this.gpbPages.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudImageX)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudImageY)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudTexteY)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudTexteX)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudTexteOrientation)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudImageHauteur)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudImageLargeur)).EndInit();
         this.gpbImage.ResumeLayout(false);
         this.gpbImage.PerformLayout();
         this.gpbTexte.ResumeLayout(false);
         this.gpbTexte.PerformLayout();
         this.ResumeLayout(false);

      }

      /// <summary>
      /// Accesseur
      /// </summary>
      public CALRITRA.Belraren.TAI.ProceduresTraitement.Tampon Tampon
      {
         // The stamp edited by the dialog. Its fields hold the input only after Valider succeeded.
         get
         {
            return tampon;
         }
      }
      #endregion

   }

}
