/*
 * Shows a modal settings dialog with two tab pages. The first page toggles the main menu and the
 * status bar and opens an about box. The second page picks the operator language (1 to 6) and the
 * help-text language (1 to 7). The constructor keeps the shared BASIS_GLOBALS object, and OnLoad
 * translates every caption from the nested text tables using the current operator language, then
 * sets the controls from the globals. Only a close with OK makes OnClosed call DialogResultOK,
 * which writes the choices back, shows or hides the status bar and menu at once, and rebuilds the
 * menus in the new language. The help button opens an HTML page chosen by the saved help language
 * and the current tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

namespace zenraTra
{
	/// <summary>
	/// Form that edits a BASIS_GLOBALS instance passed to its constructor. The caller must set
	/// Owner before showing it, because OnLoad copies Owner.Icon and the about box copies
	/// Owner.Text, and both dereference Owner without a check.
	/// </summary>
	[CLSCompliant(true)]
	public class BASIS_DIALOG : System.Windows.Forms.Form
	{
		#region (VISUAL) NICHT GENERATED CODE

		/// <summary>
		/// Creates and places all controls with German default captions, which OnLoad overwrites
		/// from the text tables. OK and Abbrechen carry DialogResult values, so a click on either
		/// ends ShowDialog with OK or Cancel. Hilfe has no DialogResult, so it runs its handler and
		/// leaves the dialog open. SuspendLayout and ResumeLayout(false) wrap the setup so layout
		/// is not recomputed after every single property change.
		/// </summary>
		private void InitializeComponent()
		{
            OK = new System.Windows.Forms.Button();
            Abbrechen = new System.Windows.Forms.Button();
            Hilfe = new System.Windows.Forms.Button();
            Bedienersprache_groupBox = new System.Windows.Forms.Panel();
            Bedienersprache_Label = new System.Windows.Forms.Label();
            RB_BDS_Deutsch = new System.Windows.Forms.RadioButton();
            RB_BDS_Portuguese = new System.Windows.Forms.RadioButton();
            RB_BDS_Spanish = new System.Windows.Forms.RadioButton();
            RB_BDS_English = new System.Windows.Forms.RadioButton();
            RB_BDS_Italian = new System.Windows.Forms.RadioButton();
            RB_BDS_French = new System.Windows.Forms.RadioButton();
            Hilfetextsprache_groupBox = new System.Windows.Forms.Panel();
            Hilfetextsprache_Label = new System.Windows.Forms.Label();
            RB_HTS_Deutsch = new System.Windows.Forms.RadioButton();
            RB_HTS_Portuguese = new System.Windows.Forms.RadioButton();
            RB_HTS_other = new System.Windows.Forms.RadioButton();
            RB_HTS_English = new System.Windows.Forms.RadioButton();
            RB_HTS_Spanish = new System.Windows.Forms.RadioButton();
            RB_HTS_Italian = new System.Windows.Forms.RadioButton();
            RB_HTS_French = new System.Windows.Forms.RadioButton();
            tabPage1 = new System.Windows.Forms.TabPage();
            InfoButton = new System.Windows.Forms.Button();
            checkBoxStatusBar = new System.Windows.Forms.CheckBox();
            checkBoxHauptMenue = new System.Windows.Forms.CheckBox();
            tabPage3 = new System.Windows.Forms.TabPage();
            tabControl1 = new System.Windows.Forms.TabControl();
            Bedienersprache_groupBox.SuspendLayout();
            Hilfetextsprache_groupBox.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage3.SuspendLayout();
            tabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // OK
            // 
            OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            OK.Location = new System.Drawing.Point(10, 248);
            OK.Name = "OK";
            OK.Size = new System.Drawing.Size(70, 23);
            OK.TabIndex = 20;
            OK.Text = "OK";
            // 
            // Abbrechen
            // 
            Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Abbrechen.Location = new System.Drawing.Point(90, 248);
            Abbrechen.Name = "Abbrechen";
            Abbrechen.Size = new System.Drawing.Size(70, 23);
            Abbrechen.TabIndex = 21;
            Abbrechen.Text = "Abbr.";
            // 
            // Hilfe
            // 
            Hilfe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            Hilfe.Location = new System.Drawing.Point(170, 248);
            Hilfe.Name = "Hilfe";
            Hilfe.Size = new System.Drawing.Size(70, 23);
            Hilfe.TabIndex = 22;
            Hilfe.Text = "Hilfe";
            Hilfe.Click += new System.EventHandler(this.HilfeButton_Click);
            // 
            // Bedienersprache_groupBox
            // 
            Bedienersprache_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            Bedienersprache_groupBox.AutoScroll = true;
            Bedienersprache_groupBox.Controls.Add(Bedienersprache_Label);
            Bedienersprache_groupBox.Controls.Add(RB_BDS_Deutsch);
            Bedienersprache_groupBox.Controls.Add(RB_BDS_Portuguese);
            Bedienersprache_groupBox.Controls.Add(RB_BDS_Spanish);
            Bedienersprache_groupBox.Controls.Add(RB_BDS_English);
            Bedienersprache_groupBox.Controls.Add(RB_BDS_Italian);
            Bedienersprache_groupBox.Controls.Add(RB_BDS_French);
            Bedienersprache_groupBox.Location = new System.Drawing.Point(8, 8);
            Bedienersprache_groupBox.Name = "Bedienersprache_groupBox";
            Bedienersprache_groupBox.Size = new System.Drawing.Size(243, 90);
            // 
            // Bedienersprache_Label
            // 
            Bedienersprache_Label.Location = new System.Drawing.Point(36, 0);
            Bedienersprache_Label.Name = "Bedienersprache_Label";
            Bedienersprache_Label.Size = new System.Drawing.Size(157, 20);
            Bedienersprache_Label.Text = "Bedienersprache";
            Bedienersprache_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // RB_BDS_Deutsch
            // 
            RB_BDS_Deutsch.Location = new System.Drawing.Point(16, 16);
            RB_BDS_Deutsch.Name = "RB_BDS_Deutsch";
            RB_BDS_Deutsch.Size = new System.Drawing.Size(98, 24);
            RB_BDS_Deutsch.TabIndex = 0;
            RB_BDS_Deutsch.Tag = "";
            RB_BDS_Deutsch.Text = "Deutsch";
            // 
            // RB_BDS_Portuguese
            // 
            RB_BDS_Portuguese.Location = new System.Drawing.Point(120, 64);
            RB_BDS_Portuguese.Name = "RB_BDS_Portuguese";
            RB_BDS_Portuguese.Size = new System.Drawing.Size(100, 24);
            RB_BDS_Portuguese.TabIndex = 5;
            RB_BDS_Portuguese.Text = "Portugies.";
            // 
            // RB_BDS_Spanish
            // 
            RB_BDS_Spanish.Location = new System.Drawing.Point(18, 64);
            RB_BDS_Spanish.Name = "RB_BDS_Spanish";
            RB_BDS_Spanish.Size = new System.Drawing.Size(98, 24);
            RB_BDS_Spanish.TabIndex = 4;
            RB_BDS_Spanish.Text = "Spanisch";
            // 
            // RB_BDS_English
            // 
            RB_BDS_English.Location = new System.Drawing.Point(120, 16);
            RB_BDS_English.Name = "RB_BDS_English";
            RB_BDS_English.Size = new System.Drawing.Size(100, 24);
            RB_BDS_English.TabIndex = 1;
            RB_BDS_English.Text = "Englisch";
            // 
            // RB_BDS_Italian
            // 
            RB_BDS_Italian.Location = new System.Drawing.Point(120, 40);
            RB_BDS_Italian.Name = "RB_BDS_Italian";
            RB_BDS_Italian.Size = new System.Drawing.Size(100, 24);
            RB_BDS_Italian.TabIndex = 3;
            RB_BDS_Italian.Text = "Italienisch";
            // 
            // RB_BDS_French
            // 
            RB_BDS_French.Location = new System.Drawing.Point(16, 40);
            RB_BDS_French.Name = "RB_BDS_French";
            RB_BDS_French.Size = new System.Drawing.Size(98, 24);
            RB_BDS_French.TabIndex = 2;
            RB_BDS_French.Text = "Französisch";
            // 
            // Hilfetextsprache_groupBox
            // 
            Hilfetextsprache_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            Hilfetextsprache_groupBox.AutoScroll = true;
            Hilfetextsprache_groupBox.Controls.Add(Hilfetextsprache_Label);
            Hilfetextsprache_groupBox.Controls.Add(RB_HTS_Deutsch);
            Hilfetextsprache_groupBox.Controls.Add(RB_HTS_Portuguese);
            Hilfetextsprache_groupBox.Controls.Add(RB_HTS_other);
            Hilfetextsprache_groupBox.Controls.Add(RB_HTS_English);
            Hilfetextsprache_groupBox.Controls.Add(RB_HTS_Spanish);
            Hilfetextsprache_groupBox.Controls.Add(RB_HTS_Italian);
            Hilfetextsprache_groupBox.Controls.Add(RB_HTS_French);
            Hilfetextsprache_groupBox.Location = new System.Drawing.Point(7, 110);
            Hilfetextsprache_groupBox.Name = "Hilfetextsprache_groupBox";
            Hilfetextsprache_groupBox.Size = new System.Drawing.Size(243, 90);
            // 
            // Hilfetextsprache_Label
            // 
            Hilfetextsprache_Label.Location = new System.Drawing.Point(36, 0);
            Hilfetextsprache_Label.Name = "Hilfetextsprache_Label";
            Hilfetextsprache_Label.Size = new System.Drawing.Size(157, 20);
            Hilfetextsprache_Label.Text = "Hilfetextsprache";
            Hilfetextsprache_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // RB_HTS_Deutsch
            // 
            RB_HTS_Deutsch.Location = new System.Drawing.Point(16, 16);
            RB_HTS_Deutsch.Name = "RB_HTS_Deutsch";
            RB_HTS_Deutsch.Size = new System.Drawing.Size(98, 24);
            RB_HTS_Deutsch.TabIndex = 0;
            RB_HTS_Deutsch.Text = "Deutsch";
            // 
            // RB_HTS_Portuguese
            // 
            RB_HTS_Portuguese.Location = new System.Drawing.Point(120, 64);
            RB_HTS_Portuguese.Name = "RB_HTS_Portuguese";
            RB_HTS_Portuguese.Size = new System.Drawing.Size(100, 24);
            RB_HTS_Portuguese.TabIndex = 5;
            RB_HTS_Portuguese.Text = "Portugies.";
            // 
            // RB_HTS_other
            // 
            RB_HTS_other.Checked = true;
            RB_HTS_other.Location = new System.Drawing.Point(16, 88);
            RB_HTS_other.Name = "RB_HTS_other";
            RB_HTS_other.Size = new System.Drawing.Size(98, 24);
            RB_HTS_other.TabIndex = 6;
            RB_HTS_other.Text = "andere";
            // 
            // RB_HTS_English
            // 
            RB_HTS_English.Location = new System.Drawing.Point(120, 16);
            RB_HTS_English.Name = "RB_HTS_English";
            RB_HTS_English.Size = new System.Drawing.Size(100, 24);
            RB_HTS_English.TabIndex = 1;
            RB_HTS_English.Text = "Englisch";
            // 
            // RB_HTS_Spanish
            // 
            RB_HTS_Spanish.Location = new System.Drawing.Point(16, 64);
            RB_HTS_Spanish.Name = "RB_HTS_Spanish";
            RB_HTS_Spanish.Size = new System.Drawing.Size(98, 24);
            RB_HTS_Spanish.TabIndex = 4;
            RB_HTS_Spanish.Text = "Spanisch";
            // 
            // RB_HTS_Italian
            // 
            RB_HTS_Italian.Location = new System.Drawing.Point(120, 40);
            RB_HTS_Italian.Name = "RB_HTS_Italian";
            RB_HTS_Italian.Size = new System.Drawing.Size(100, 24);
            RB_HTS_Italian.TabIndex = 3;
            RB_HTS_Italian.Text = "Italienisch";
            // 
            // RB_HTS_French
            // 
            RB_HTS_French.Location = new System.Drawing.Point(16, 40);
            RB_HTS_French.Name = "RB_HTS_French";
            RB_HTS_French.Size = new System.Drawing.Size(98, 24);
            RB_HTS_French.TabIndex = 2;
            RB_HTS_French.Text = "Französisch";
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(InfoButton);
            tabPage1.Controls.Add(checkBoxStatusBar);
            tabPage1.Controls.Add(checkBoxHauptMenue);
            tabPage1.Location = new System.Drawing.Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(265, 211);
            tabPage1.Text = "Basis";
            // 
            // InfoButton
            // 
            InfoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            InfoButton.Location = new System.Drawing.Point(160, 172);
            InfoButton.Name = "InfoButton";
            InfoButton.Size = new System.Drawing.Size(82, 23);
            InfoButton.TabIndex = 10;
            InfoButton.Text = "über...";
            InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
            // 
            // checkBoxStatusBar
            // 
            checkBoxStatusBar.Checked = true;
            checkBoxStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxStatusBar.Location = new System.Drawing.Point(16, 32);
            checkBoxStatusBar.Name = "checkBoxStatusBar";
            checkBoxStatusBar.Size = new System.Drawing.Size(128, 24);
            checkBoxStatusBar.TabIndex = 1;
            checkBoxStatusBar.Text = "Statusbar";
            // 
            // checkBoxHauptMenue
            // 
            checkBoxHauptMenue.Checked = true;
            checkBoxHauptMenue.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxHauptMenue.Location = new System.Drawing.Point(16, 8);
            checkBoxHauptMenue.Name = "checkBoxHauptMenue";
            checkBoxHauptMenue.Size = new System.Drawing.Size(128, 24);
            checkBoxHauptMenue.TabIndex = 0;
            checkBoxHauptMenue.Text = "Hauptmenü";
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(Bedienersprache_groupBox);
            tabPage3.Controls.Add(Hilfetextsprache_groupBox);
            tabPage3.Location = new System.Drawing.Point(4, 25);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(265, 211);
            tabPage3.Text = "Sprache";
            // 
            // tabControl1
            // 
            tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(273, 240);
            tabControl1.TabIndex = 23;
            // 
            // BASIS_DIALOG
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            ClientSize = new System.Drawing.Size(273, 281);
            Controls.Add(Hilfe);
            Controls.Add(tabControl1);
            Controls.Add(OK);
            Controls.Add(Abbrechen);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BASIS_DIALOG";
            Text = "Basis-Einstellungen";
            Bedienersprache_groupBox.ResumeLayout(false);
            Hilfetextsprache_groupBox.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
		}

        /// <summary>
        /// Opens the about box modally on top of this dialog. The body lists a text for the
        /// operator language, the assembly identity, the runtime and OS versions, and whether the
        /// process runs as 32 or 64 bit.
        /// </summary>
        private void InfoButton_Click(object sender, EventArgs e)
        {
            UEBERDIALOG Diag;
            // GetExecutingAssembly returns the assembly holding this code; its GetName() result,
            // when concatenated, appears as the display name including version and culture.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            // The about box receives the operator language number, 1 to 6, as stored in the
            // globals.
            Diag = new UEBERDIALOG(this.BGlobals.User_Language);
            Diag.Owner = this;
            // The caption is copied from this dialog's owner, usually the main window, so Owner
            // must be non-null here as well.
            Diag.Text = this.Owner.Text;
            // IntPtr.Size is 4 bytes in a 32-bit process and 8 in a 64-bit one, so Bits comes out
            // as 32 or 64.
            int Bits = IntPtr.Size * 8;

            // The first line uses row User_Language - 1, column 1 of BASIS_TEXTE.BasisTexte, so a
            // language outside 1 to 6 throws IndexOutOfRangeException here before the box appears.
            Diag.Ueber_TextBox.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 1] + Environment.NewLine
            + Environment.NewLine + assembly.GetName() + Environment.NewLine + Environment.NewLine
            + "CLR " + Environment.Version.ToString() + Environment.NewLine + Environment.OSVersion.ToString() + Environment.NewLine
            + ".Net-Platform: " + Bits.ToString() + " Bit" + Environment.NewLine;

            // ShowDialog blocks until the about box closes. A form shown modally is not disposed
            // when it closes, so the explicit Dispose releases its window resources.
            Diag.ShowDialog();
            Diag.Dispose();
        }

		#endregion

		#region (VISUAL) GENERATED CODE

        /// <summary>
        /// Closes the dialog with DialogResult.OK, which OnClosed turns into the write-back in
        /// DialogResultOK.
        /// </summary>
        System.Windows.Forms.Button OK;
        /// <summary>
        /// Closes with DialogResult.Cancel, so OnClosed skips the write-back and the globals stay
        /// unchanged.
        /// </summary>
        System.Windows.Forms.Button Abbrechen;
        System.Windows.Forms.Button Hilfe;
        /// <summary>
        /// Tab 0 is the Basis page and tab 1 the language page. The selected index is saved to
        /// DialogSeite on OK and also picks which help page opens.
        /// </summary>
        System.Windows.Forms.TabControl tabControl1;
        System.Windows.Forms.TabPage tabPage1;
        System.Windows.Forms.TabPage tabPage3;
        System.Windows.Forms.CheckBox checkBoxStatusBar;
        System.Windows.Forms.CheckBox checkBoxHauptMenue;
        System.Windows.Forms.Button InfoButton;
        /// <summary>
        /// A Panel despite the name. Being its own container is what separates its six radio
        /// buttons from the help-language ones, so each panel keeps its own single selection.
        /// </summary>
        System.Windows.Forms.Panel Bedienersprache_groupBox;
        System.Windows.Forms.RadioButton RB_BDS_Deutsch;
        System.Windows.Forms.RadioButton RB_BDS_English;
        System.Windows.Forms.RadioButton RB_BDS_Spanish;
        System.Windows.Forms.RadioButton RB_BDS_Italian;
        System.Windows.Forms.RadioButton RB_BDS_Portuguese;
        System.Windows.Forms.RadioButton RB_BDS_French;
        /// <summary>
        /// Container for the seven help-language radio buttons, which form a group independent of
        /// the operator-language panel.
        /// </summary>
        System.Windows.Forms.Panel Hilfetextsprache_groupBox;
        System.Windows.Forms.RadioButton RB_HTS_Deutsch;
        System.Windows.Forms.RadioButton RB_HTS_English;
        System.Windows.Forms.RadioButton RB_HTS_Spanish;
        System.Windows.Forms.RadioButton RB_HTS_Italian;
        System.Windows.Forms.RadioButton RB_HTS_Portuguese;
        System.Windows.Forms.RadioButton RB_HTS_French;
        /// <summary>
        /// Checked at design time, so the help group has a selection even when Help_Language
        /// matches no case in OnLoad. It sits at y 88 in a 90-pixel-high panel, so it lies below
        /// the visible area and is reached through the panel's AutoScroll.
        /// </summary>
        System.Windows.Forms.RadioButton RB_HTS_other;
        /// <summary>
        /// Shared settings object. OnLoad, InfoButton_Click and HilfeButton_Click read it, and only
        /// DialogResultOK writes to it.
        /// </summary>
        private BASIS_GLOBALS BGlobals;
        private System.Windows.Forms.Label Bedienersprache_Label;
        private System.Windows.Forms.Label Hilfetextsprache_Label;

		#endregion

        #region (BASIS-) DIALOG_TEXTE Klasse

        /// <summary>
        /// Caption tables whose first index is the operator language minus one: row 0 is German, 1
        /// English, 2 Spanish, 3 Portuguese, 4 Italian, and 5 holds "xxx" everywhere. Every read in
        /// this dialog uses 0 as the last index, so the second variant of each pair is never shown
        /// here.
        /// </summary>
        private class BASIS_DIALOG_TEXTE
        {
            /// <summary>
            /// Per language, column 0 is the window title, column 1 the Basis tab caption and
            /// column 3 the language tab caption. OnLoad does not read the other columns.
            /// </summary>
            public string[,] Dialogtexte = { { "Basis-Einstellungen", "Basis-Dialogseite - Einstellungen", "xxx", "Sprache-Dialogseite - Einstellungen", "xxx", "xxx", "xxx", "xxx" }, 
                                             { "Basic Settings", "Basic Settings", "xxx", "Language Dialog page - Settings", "xxx", "xxx", "xxx", "xxx" }, 
                                             { "Configuración Básica", "Configuración Básica", "xxx", "Diálogo Idioma - Settings", "xxx", "xxx", "xxx", "xxx" }, 
                                             { "Definições Basic", "Definições Basic - Diálogo", "xxx", "página de Definições da língua - Diálogo", "xxx", "xxx", "xxx", "xxx" }, 
                                             { "Impostazioni di base", "-", "xxx", "Lingua - Pagina di dialogo - Impostazioni", "xxx", "xxx", "xxx", "xxx" }, 
                                             { "xxx", "xxx", "xxx", "xxx", "xxx", "xxx", "xxx", "xxx" } 
                                           };

            /// <summary>
            /// Indexed [language, button, variant] with buttons 0 = OK, 1 = cancel and 2 = help.
            /// For example, row 2 gives "Anular" because OnLoad takes variant 0, not "Cancelar".
            /// </summary>
            public string[, ,] Basistexte = { { { "OK", "OK" },
                                                { "Abbrechen", "Abbr." },
                                                { "Hilfe", "Hilfe" } },
                                              { { "OK", "OK" },
                                                { "Cancel", "Cancel" },
                                                { "Help", "Help" } },
                                              { { "OK", "OK" },
                                                { "Anular", "Cancelar" },
                                                { "Ayuda", "Ayuda" } },
                                              { { "OK", "OK" },
                                                { "Abortar", "Cancelar" },
                                                { "Inform~ação", "Ajuda" } },
                                              { { "OK", "OK" },
                                                { "Cancel", "Annulla" },
                                                { "Guida", "Aiuto" } },
                                              { { "xxx", "xxx" },
                                                { "xxx", "xxx" },
                                                { "xxx", "xxx" } }
                                            };                                            
                                                     
            /// <summary>
            /// Indexed [language, slot, variant]. OnLoad reads slot 0 for the main-menu checkbox,
            /// slot 1 for the status-bar checkbox and slot 5 for the about button. The other slots
            /// are not read here.
            /// </summary>
            public string[, ,] Seite_1_Texte = { { { "Hauptmenü", "Hauptmenü" },
                                                   { "Statusbar", "Statusbar" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "über...", "über..." },
                                                   { "xxx", "xxx" },                                                                 
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" }
                                                 },
                                                 { { "Main Menu", "Main Menu" },
                                                   { "Status bar", "Status bar" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "about...", "about..." },                                                                     
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" }
                                                 },
                                                 { { "Menú principal", "Menú principal" },
                                                   { "Barra de estado", "Barra de estado" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "acerca de...", "acerca de..." },                                                                     
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" }
                                                 },
                                                 { { "Menu principal", "Menu principal" },
                                                   { "Barra de status", "Barra de Status" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "sobre...", "sobre..." },                                                                     
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" }
                                                 },
                                                 { { "Men~ù Principale", "Men~ù Principale" },
                                                   { "Barra Stato", "Barra Stato" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "su...", "su..." },                                                                     
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" }
                                                 },
                                                 { { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },                                                                       
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" }
                                                 }
                                               };                                            
                                                     
            /// <summary>
            /// OnLoad reads slot 1 and slots 2..7 for the operator language heading and buttons,
            /// slot 8 and slots 9..15 for the help language heading and buttons, in the order
            /// Deutsch, English, Spanish, Portuguese, Italian, French, other.
            /// </summary>
            public string[, ,] Seite_3_Texte = { { { "xxx", "xxx" },   //  0
                                                   { "Bedienersprache", "Bedienersprache" },
                                                   { "Deutsch", "Deutsch" },
                                                   { "Englisch", "Englisch" },
                                                   { "Spanisch", "Spanisch" },
                                                   { "Portugies.", "Portugies." },
                                                   { "Italienisch", "Italienisch" },                                                                 
                                                   { "Französisch", "Französisch" },
                                                   { "Hilfetextsprache", "Hilfetextsprache" },   //  8
                                                   { "Deutsch", "Deutsch" },
                                                   { "Englisch", "Englisch" },
                                                   { "Spanisch", "Spanisch" },
                                                   { "Portugies.", "Portugies." },
                                                   { "Italienisch", "Italienisch" },                                                                   
                                                   { "Französisch", "Französisch" },
                                                   { "andere", "andere" }
                                                 },
                                                 { { "xxx", "xxx" },
                                                   { "Operator language", "Operator language" },
                                                   { "German", "German" },
                                                   { "English", "English" },
                                                   { "Spanish", "Spanish" },
                                                   { "Portug.", "Portug." },
                                                   { "Italian", "Italian" },
                                                   { "French", "French" },
                                                   { "Help language", "Help language" },
                                                   { "German", "German" },
                                                   { "English", "English" },
                                                   { "Spanish", "Spanish" },
                                                   { "Portug.", "Portug." },
                                                   { "Italian", "Italian" },
                                                   { "French", "French" },
                                                   { "others", "others" }
                                                 },
                                                 { { "xxx", "xxx" },
                                                   { "Idioma del usuario", "Idioma del usuario" },
                                                   { "Alemania", "Alemania" },
                                                   { "Inglés", "Inglés" },
                                                   { "Español", "Español" },
                                                   { "Portug.", "Portug." },
                                                   { "Italiano", "Italiano" },
                                                   { "Francés", "Francés" },
                                                   { "idioma de ayuda", "idioma de ayuda" },
                                                   { "Alemania", "Alemania" },
                                                   { "Inglés", "Inglés" },
                                                   { "Español", "Español" },
                                                   { "Portug.", "Portug." },
                                                   { "Italiano", "Italiano" },
                                                   { "Francés", "Francés" },
                                                   { "otros", "otros" }
                                                 },
                                                 { { "xxx", "xxx" },
                                                   { "Linguagem do Operador", "Linguagem do Operador" },
                                                   { "Germânico", "Germânico" },
                                                   { "Inglês", "Inglês" },
                                                   { "Espanholbr", "Espanholbr" },
                                                   { "Portug.", "Portug." },
                                                   { "Italiano", "Italianobrbr" },
                                                   { "Francês", "Francêsbr" },                          
                                                   { "idiomas ajuda", "idiomas ajuda" },
                                                   { "Germânico", "Germânico" },
                                                   { "Inglês", "Inglês" },
                                                   { "Espanholbr", "Espanholbr" },
                                                   { "Portug.", "Portug." },
                                                   { "Italiano", "Italianobrbr" },
                                                   { "Francês", "Francêsbr" },
                                                   { "outros", "outros" }	                                                   
                                                 },
                                                 { { "xxx", "xxx" },
                                                   { "Linguaggio operatore", "Linguaggio operatore" },
                                                   { "Tedesco", "Tedesco" },
                                                   { "Inglese", "Inglese" },
                                                   { "Spagnolo", "Spagnolo" },
                                                   { "Portug.", "Portug." },
                                                   { "Italiano", "Italiano" },
                                                   { "Francese", "Francese" },                          
                                                   { "Lingua di aiuto", "Lingua di aiuto" },
                                                   { "Tedesco", "Tedesco" },
                                                   { "Inglese", "Inglese" },
                                                   { "Spagnolo", "Spagnolo" },
                                                   { "Portug.", "Portug." },
                                                   { "Italiano", "Italiano" },
                                                   { "Francese", "Francese" },
                                                   { "altri", "altri" }	                                                   
                                                 },
                                                 { { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },                          
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" },
                                                   { "xxx", "xxx" }	                                                   
                                                 }
                                               };                                            
                                                     
                                     
        }
        #endregion

        /// <summary>
        /// BasisGlobals must not be null, because OnLoad and every handler dereference it without a
        /// check. Each dialog instance builds its own copy of the text tables.
        /// </summary>
        public BASIS_DIALOG(BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
            BDTexte = new BASIS_DIALOG_TEXTE();

			InitializeComponent();
		}
        /// <summary>
        /// Caption tables read only by OnLoad.
        /// </summary>
        private BASIS_DIALOG_TEXTE BDTexte;

        /// <summary>
        /// Runs before the dialog is first shown. It translates captions, restores the saved tab
        /// and checkbox states, and checks the radio buttons that match the stored language
        /// numbers.
        /// </summary>
        protected override void OnLoad(EventArgs ea)
        {
            // Converts the 1-based language number to a table row. For example, User_Language 2
            // gives row 1, the English texts. A value outside 1 to 6 throws
            // IndexOutOfRangeException at the first table lookup below.
            int AnzeigeSprache = BGlobals.User_Language - 1;
            int HilfeSprache   = BGlobals.Help_Language - 1;

            if (HilfeSprache > 5)
            {
                HilfeSprache = AnzeigeSprache;
            }

            // Copies the owner's icon so the dialog looks like part of the main window; a null
            // Owner throws NullReferenceException here.
            Icon = Owner.Icon;       // Icon beibehalten

            // Title and tab captions come from columns 0, 1 and 3 of Dialogtexte.
            this.Text           = BDTexte.Dialogtexte[AnzeigeSprache, 0];
            tabPage1.Text       = BDTexte.Dialogtexte[AnzeigeSprache, 1];
            tabPage3.Text       = BDTexte.Dialogtexte[AnzeigeSprache, 3];

            // Button captions use variant 0 of Basistexte for the current operator language.
            OK.Text             = BDTexte.Basistexte[AnzeigeSprache, 0, 0];
            Abbrechen.Text      = BDTexte.Basistexte[AnzeigeSprache, 1, 0];
            Hilfe.Text          = BDTexte.Basistexte[AnzeigeSprache, 2, 0];

            // Checkbox and about-button captions come from slots 0, 1 and 5 of Seite_1_Texte.
            checkBoxHauptMenue.Text         = BDTexte.Seite_1_Texte[AnzeigeSprache, 0, 0];
            checkBoxStatusBar.Text          = BDTexte.Seite_1_Texte[AnzeigeSprache, 1, 0];
            InfoButton.Text                 = BDTexte.Seite_1_Texte[AnzeigeSprache, 5, 0];

            // Slots 1 to 7 label the operator-language group and slots 8 to 15 the help-language
            // group. The row is always the operator language, so both groups are labelled in the
            // operator language, whatever the help language is.
            Bedienersprache_Label.Text      = BDTexte.Seite_3_Texte[AnzeigeSprache, 1, 0];
            RB_BDS_Deutsch.Text             = BDTexte.Seite_3_Texte[AnzeigeSprache, 2, 0];
            RB_BDS_English.Text             = BDTexte.Seite_3_Texte[AnzeigeSprache, 3, 0];
            RB_BDS_Spanish.Text             = BDTexte.Seite_3_Texte[AnzeigeSprache, 4, 0];
            RB_BDS_Portuguese.Text          = BDTexte.Seite_3_Texte[AnzeigeSprache, 5, 0];
            RB_BDS_Italian.Text             = BDTexte.Seite_3_Texte[AnzeigeSprache, 6, 0];
            RB_BDS_French.Text              = BDTexte.Seite_3_Texte[AnzeigeSprache, 7, 0];

            Hilfetextsprache_Label.Text     = BDTexte.Seite_3_Texte[AnzeigeSprache, 8, 0];
            RB_HTS_Deutsch.Text             = BDTexte.Seite_3_Texte[AnzeigeSprache, 9, 0];
            RB_HTS_English.Text             = BDTexte.Seite_3_Texte[AnzeigeSprache, 10, 0];
            RB_HTS_Spanish.Text             = BDTexte.Seite_3_Texte[AnzeigeSprache, 11, 0];
            RB_HTS_Portuguese.Text          = BDTexte.Seite_3_Texte[AnzeigeSprache, 12, 0];
            RB_HTS_Italian.Text             = BDTexte.Seite_3_Texte[AnzeigeSprache, 13, 0];
            RB_HTS_French.Text              = BDTexte.Seite_3_Texte[AnzeigeSprache, 14, 0];
            RB_HTS_other.Text               = BDTexte.Seite_3_Texte[AnzeigeSprache, 15, 0];

            // Reopens on the tab that was active when the dialog last closed with OK.
            tabControl1.SelectedIndex = BGlobals.DialogSeite;
            // The checkboxes reflect the stored flags, which override the Checked = true set in
            // InitializeComponent.
            checkBoxStatusBar.Checked = BGlobals.StBarAnzeige;
            checkBoxHauptMenue.Checked = BGlobals.BasisHauptMenueAnzeige;

            // Numbers 1 to 6 check the matching operator-language button. Checking one clears the
            // others in the same panel, so at most one stays selected.
            switch (BGlobals.User_Language)
            {
                case 1:
                    RB_BDS_Deutsch.Checked = true;
                    break;
                case 2:
                    RB_BDS_English.Checked = true;
                    break;
                case 3:
                    RB_BDS_Spanish.Checked = true;
                    break;
                case 4:
                    RB_BDS_Portuguese.Checked = true;
                    break;
                case 5:
                    RB_BDS_Italian.Checked = true;
                    break;
                case 6:
                    RB_BDS_French.Checked = true;
                    break;
            }
            // Numbers 1 to 7 check the matching help-language button. Any other value leaves the
            // design-time selection "other" in place.
            switch (BGlobals.Help_Language)
            {
                case 1:
                    RB_HTS_Deutsch.Checked = true;
                    break;
                case 2:
                    RB_HTS_English.Checked = true;
                    break;
                case 3:
                    RB_HTS_Spanish.Checked = true;
                    break;
                case 4:
                    RB_HTS_Portuguese.Checked = true;
                    break;
                case 5:
                    RB_HTS_Italian.Checked = true;
                    break;
                case 6:
                    RB_HTS_French.Checked = true;
                    break;
                case 7:
                    RB_HTS_other.Checked = true;
                    break;
            }
        }
    
        /// <summary>
        /// The write-back happens only for DialogResult.OK. Cancel, or closing through the title
        /// bar, leaves BGlobals exactly as it was.
        /// </summary>
        protected override void OnClosed(EventArgs ea)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                this.DialogResultOK();
            }
        }	

        /// <summary>
        /// Copies the dialog state into BGlobals and applies it to the running program. Status bar
        /// and main menu change immediately, then the languages are updated and the menus are
        /// rebuilt in the new operator language.
        /// </summary>
        private void DialogResultOK()
        {
            // Saved so that OnLoad restores this tab the next time the dialog opens.
            BGlobals.DialogSeite = tabControl1.SelectedIndex;

            // The chained assignment updates the stored flag and the live status bar's Visible
            // property together, so the change is visible without a restart.
            if (checkBoxStatusBar.Checked == true)
            {
                BGlobals.StBarAnzeige = BGlobals.StBar.Visible = true;
            }
            else
            {
                BGlobals.StBarAnzeige = BGlobals.StBar.Visible = false;
            }

            // Showing the menu attaches the stored BasisHauptMenue to BPrj.Menu, and hiding it
            // sets BPrj.Menu to null. The flag keeps the choice for the next OnLoad.
            if (checkBoxHauptMenue.Checked == true)
            {
                BGlobals.BasisHauptMenueAnzeige = true;
                BGlobals.BPrj.Menu = BGlobals.BasisHauptMenue;
            }
            else
            {
                BGlobals.BasisHauptMenueAnzeige = false;
                BGlobals.BPrj.Menu = null;
            }

            // The values from before the dialog are kept for the comparison further down, which
            // decides whether the help language follows a new operator language.
            int UserSprache = BGlobals.User_Language;
            int HilfeSprache = BGlobals.Help_Language;
            
            // The buttons share one panel, so at most one is checked. If none is checked,
            // User_Language keeps its old value.
            if (RB_BDS_Deutsch.Checked == true)
            {
                BGlobals.User_Language = 1;
            }
            else if (RB_BDS_English.Checked == true)
            {
                BGlobals.User_Language = 2;
            }
            else if (RB_BDS_Spanish.Checked == true)
            {
                BGlobals.User_Language = 3;
            }
            else if (RB_BDS_Portuguese.Checked == true)
            {
            	BGlobals.User_Language = 4;
            }
            else if (RB_BDS_Italian.Checked == true)
            {
            	BGlobals.User_Language = 5;
            }
            else if (RB_BDS_French.Checked == true)
            {
            	BGlobals.User_Language = 6;
            }
            
            // The numbering here, 1 German to 6 French and 7 other, must match the switch in
            // OnLoad and the cases in HilfeButton_Click.
            if (RB_HTS_Deutsch.Checked == true)
            {
                BGlobals.Help_Language = 1;
            }
            else if (RB_HTS_English.Checked == true)
            {
                BGlobals.Help_Language = 2;
            }
            else if (RB_HTS_Spanish.Checked == true)
            {
                BGlobals.Help_Language = 3;
            }
            else if (RB_HTS_Portuguese.Checked == true)
            {
                BGlobals.Help_Language = 4;
            }
            else if (RB_HTS_Italian.Checked == true)
            {
                BGlobals.Help_Language = 5;
            }
            else if (RB_HTS_French.Checked == true)
            {
                BGlobals.Help_Language = 6;
            }
            else if (RB_HTS_other.Checked == true)
            {
                BGlobals.Help_Language = 7;
            }

            // The help language follows the operator language only when the operator language
            // changed and the help choice was left as it was. For example, with old values 3 and
            // 3, picking English (2) for the operator and leaving help on Spanish makes both 2. If
            // help was changed in the dialog as well, that explicit choice is kept.
            if (    UserSprache != BGlobals.User_Language && 
                    HilfeSprache == BGlobals.Help_Language
               )
            {
                // Z.B.:   3->3       3->2    //
                BGlobals.Help_Language = BGlobals.User_Language;
            }
                
            // Runs last, so the menus are built with the final User_Language. Both menu fields are
            // passed by ref, so the call can replace the objects stored in BGlobals.
            BGlobals.BPrj.ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
        }

        private void HilfeButton_Click(object sender, System.EventArgs e)
        {
            // 0 is the Basis page and 1 the language page. The TabControl holds only these two
            // pages.
            int Seite = tabControl1.SelectedIndex;
            // Uses the help language stored in BGlobals, not the radio button currently selected.
            // A new choice therefore takes effect only after closing the dialog with OK and
            // reopening help.
            switch (BGlobals.Help_Language)
            {
                case 1:
                    switch (Seite)
                    {
                        case 0:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Deutsch\Basis_Dialogseite.htm");
                            break;
                        case 1:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Deutsch\Sprache_Dialogseite.htm");
                            break;
                        case 2:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Deutsch\Dialogseite3.htm");
                            break;
                        // A tab index outside the listed cases opens nothing.
                        default :
                            return;
                    } 
                    break;
                // Same three pages, taken from the English folder.
                case 2:
                    switch (Seite)
                    {
                        case 0:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\English\Basis_Dialogseite.htm");
                            break;
                        case 1:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\English\Sprache_Dialogseite.htm");
                            break;
                        case 2:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\English\Dialogseite3.htm");
                            break;
                        default :
                            return;
                    } 
                    break;
                // Same pages from the Spanish folder.
                case 3:
                    switch (Seite)
                    {
                        case 0:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Spanish\Basis_Dialogseite.htm");
                            break;
                        case 1:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Spanish\Sprache_Dialogseite.htm");
                            break;
                        case 2:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Spanish\Dialogseite3.htm");
                            break;
                        default :
                            return;
                    } 
                    break;
                // Same pages from the Portuguese folder.
                case 4:
                    switch (Seite)
                    {
                        case 0:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Portuguese\Basis_Dialogseite.htm");
                            break;
                        case 1:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Portuguese\Sprache_Dialogseite.htm");
                            break;
                        case 2:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Portuguese\Dialogseite3.htm");
                            break;
                        default :
                            return;
                    } 
                    break;
                // Same pages from the Italian folder.
                case 5:
                    switch (Seite)
                    {
                        case 0:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Italian\Basis_Dialogseite.htm");
                            break;
                        case 1:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Italian\Sprache_Dialogseite.htm");
                            break;
                        case 2:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\Italian\Dialogseite3.htm");
                            break;
                        default :
                            return;
                    } 
                    break;
                // Same pages from the French folder.
                case 6:
                    switch (Seite)
                    {
                        case 0:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\French\Basis_Dialogseite.htm");
                            break;
                        case 1:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\French\Sprache_Dialogseite.htm");
                            break;
                        case 2:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\French\Dialogseite3.htm");
                            break;
                        default :
                            return;
                    } 
                    break;
                // Help language 7 reads from the folder "other". A Help_Language outside 1 to 7
                // matches no case, and the button then does nothing.
                case 7:
                    switch (Seite)
                    {
                        case 0:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\other\Basis_Dialogseite.htm");
                            break;
                        case 1:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\other\Sprache_Dialogseite.htm");
                            break;
                        case 2:
                            System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + @"\HTMLHelp\Basis\other\Dialogseite3.htm");
                            break;
                        default :
                            return;
                    } 
                    break;
            }
        }
    }
}
