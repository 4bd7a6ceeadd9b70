/*
 * Holds a settings dialog whose controls read and write the display values in the shared
 * CL3DGlobals object while it is open. LoadHandler fills the three pages through Grafik_Init,
 * Palette_Init and Farben_Init. Each of them copies the current values into Abbr* fields only
 * while Darstellungdialog_Init is false, and LoadHandler sets that flag afterwards, so a later
 * load keeps the first snapshot. OK and Cancel both clear the flag, so the next open snapshots
 * again. The Init field is raised whenever code sets control values, and the ValueChanged and
 * SelectedIndexChanged handlers return at once while it is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CL3D;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Settings dialog for the display: graphics mode, cell size and room graphic, the cell
    /// palettes and the colours. Like ABLAUF_DIALOG it writes every change straight into
    /// CL3DGlobals and forces an output; Cancel copies back the Abbr* snapshot values taken when
    /// the dialog first opens.
    /// </summary>
    [CLSCompliant(true)]
    public class DARSTELLUNG_DIALOG : Form
    {
        // globale Variablen
        public BASIS_GLOBALS BGlobals;
        /// <summary>
        /// Shared settings object; every handler reads from and writes into it, and Cancel restores
        /// it from its own Abbr* fields.
        /// </summary>
        public CLIFE3D_GLOBALS CL3DGlobals;
        /// <summary>
        /// Text tables are indexed by userlang first, then by the entry row.
        /// </summary>
        private DARSTELLUNG_DIALOG_TEXTE DD_Texte;        // Die Texte im Dialog
        /// <summary>
        /// Zero-based row into the DD_Texte tables, taken in LoadHandler as BGlobals.User_Language
        /// - 1.
        /// </summary>
        private int userlang;                           // aktuelle Sprache im Programm

        /// <summary>
        /// Set while code, rather than the user, sets control values; the change handlers then
        /// return at once.
        /// </summary>
        private bool Init;

        // Kontrollvariablen
        private Button OK;
        private Button Abbrechen;
        private Button Hilfe;
        private TabControl tabControl1;
        private TabPage Grafik_TabPage;
        private TabPage Palette_TabPage;
        private TabPage Farben_TabPage;

        // Dialogseite Grafik
        private Panel Grafikmodus_GroupBox;
        private Label Grafikmodus_Label;
        private RadioButton Zellenform_RadioButton;
        private RadioButton Linienform_RadioButton;
        private RadioButton Beide_Modi_RadioButton;
        private Panel Zellengroesse_GroupBox;
        private Label Zellengroesse_Label;
        private TextBox Zellengroesse_TextBox;
        private VScrollBar Zellengroesse_ScrollBar;
        private CheckBox Dezimal_CheckBox;
        private CheckBox ZPGrvar_CheckBox;
        private CheckBox ZPGrkleiner1_CheckBox;
        private Panel Raumgrafik_GroupBox;
        private Label Raumgrafik_Label;
        /// <summary>
        /// The position of a button in this array is the Raumgrafik value: Grafik_Init checks
        /// Raumgrafik_RadioButton[Raumgrafik], and the click handler stores Array.IndexOf of the
        /// sender.
        /// </summary>
        private RadioButton[] Raumgrafik_RadioButton = new RadioButton[5];

        // Dialogseite Paletten
        private Label Paletten_Label;
        private ComboBox Palette_ComboBox;
        /// <summary>
        /// Shows Pal_Dateititel; Palette_Init sets it whenever the controls are initialised.
        /// </summary>
        public Label Palette_Label;
        private Panel Farbfeld_Panel;
        private Label Grundfarben_Label;
        /// <summary>
        /// Index 0, 1 and 2 label the red, green and blue boxes of the chosen palette field.
        /// </summary>
        private Label[] Farbe_Label = new Label[3];
        /// <summary>
        /// Red, green and blue of the chosen field, each limited to 0 to 255; editable only for the
        /// user palette.
        /// </summary>
        private NumericUpDown[] Farbe_UpDown = new NumericUpDown[3];
        private CheckBox WindowsFarbendialog_CheckBox;
        private CheckBox eine_Grundfarbe_CheckBox;
        private CheckBox fortlaufend_CheckBox;
        private Label Zuwachs_Label;
        private TextBox Zuwachs_TextBox;
        private Label Farbschrw_Label;
        /// <summary>
        /// Step widths for red, green and blue in that order, limited to FARBSCHRWANF to
        /// FARBSCHRWMAX and fed to Schattierungen.
        /// </summary>
        private NumericUpDown[] Farbschrw_UpDown = new NumericUpDown[3];
        private Button Pal_Laden_Button;
        private Button Pal_Speichern_Button;

        // Dialogseite Farben
        private Label Farbmodus_Label;
        private RadioButton Zellenalter_RadioButton;
        private RadioButton Generation_RadioButton;
        private Label Farbanzahl_Label;
        private NumericUpDown Farbanzahl_UpDown;
        private Label Farbwechsel_Label;
        private NumericUpDown Farbwechsel_UpDown;
        private CheckBox bunte_Generationen_CheckBox;
        private CheckBox Farbmischung_CheckBox;

        /* Konstruktor */
        public DARSTELLUNG_DIALOG(CLIFE3D_GLOBALS CLife3DGlobals, BASIS_GLOBALS BasisGlobals)
        {
            // The dialog keeps references to the shared objects, so no value is copied here.
            CL3DGlobals = CLife3DGlobals;
            BGlobals = BasisGlobals;

            DD_Texte = new DARSTELLUNG_DIALOG_TEXTE();
            // Builds the controls with their German default texts; the localised texts replace
            // them in LoadHandler.
            InitializeComponent();

            // Texts and values are filled in Load, because they use Owner.Text and Owner.Icon.
            Load += LoadHandler;
        }

        /* ********** Prozedur: InitializeComponent ********** */
        /* Beschreibung: Aufbau der Kontrollelemente des Dialogfensters */
        private void InitializeComponent()
        {
            OK = new Button();
            Abbrechen = new Button();
            Hilfe = new Button();
            tabControl1 = new TabControl();
            Grafik_TabPage = new TabPage();
            Palette_TabPage = new TabPage();
            Farben_TabPage = new TabPage();
            SuspendLayout();

            // OK, Abbrechen, Hilfe
            OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            OK.DialogResult = DialogResult.OK;
            OK.Location = new Point(12, 300);
            OK.Name = "OK";
            OK.Size = new Size(75, 23);
            OK.TabIndex = 20;
            OK.Text = "OK";
            OK.Click += OKButton_Click;

            Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Abbrechen.DialogResult = DialogResult.Cancel;
            Abbrechen.Location = new Point(102, 300);
            Abbrechen.Name = "Abbrechen";
            Abbrechen.Size = new Size(75, 23);
            Abbrechen.TabIndex = 21;
            Abbrechen.Text = "Abbrechen";
            Abbrechen.Click += AbbrechenButton_Click;

            Hilfe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Hilfe.Location = new Point(192, 300);
            Hilfe.Name = "Hilfe";
            Hilfe.Size = new Size(75, 23);
            Hilfe.TabIndex = 22;
            Hilfe.Text = "Hilfe";
            Hilfe.Click += HilfeButton_Click;

            // tabControl1
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(Grafik_TabPage);
            tabControl1.Controls.Add(Palette_TabPage);
            tabControl1.Controls.Add(Farben_TabPage);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.Size = new Size(370, 292);
            tabControl1.TabIndex = 23;

            // Dialogseite Grafik
            Grafik_TabPage.Name = "Grafik_TabPage";
            Grafik_TabPage.Text = "Grafik";
            Grafikmodus_GroupBox = Gruppe(Grafik_TabPage, new Point(12, 6), new Size(160, 96), out Grafikmodus_Label, "Grafikmodus");
            Zellenform_RadioButton = Optionsfeld(Grafikmodus_GroupBox, "Zellenform_RadioButton", 18, Grafikmodus_RadioButton_Click);
            Linienform_RadioButton = Optionsfeld(Grafikmodus_GroupBox, "Linienform_RadioButton", 42, Grafikmodus_RadioButton_Click);
            Beide_Modi_RadioButton = Optionsfeld(Grafikmodus_GroupBox, "Beide_Modi_RadioButton", 66, Grafikmodus_RadioButton_Click);

            Zellengroesse_GroupBox = Gruppe(Grafik_TabPage, new Point(12, 110), new Size(160, 140), out Zellengroesse_Label, "Zellengröße");
            Zellengroesse_TextBox = new TextBox();
            Zellengroesse_TextBox.Location = new Point(7, 21);
            Zellengroesse_TextBox.Name = "Zellengroesse_TextBox";
            Zellengroesse_TextBox.Size = new Size(64, 23);
            Zellengroesse_TextBox.LostFocus += Zellengroesse_TextBox_LostFocus;
            Zellengroesse_ScrollBar = new VScrollBar();
            Zellengroesse_ScrollBar.LargeChange = 1;
            Zellengroesse_ScrollBar.Location = new Point(71, 20);
            Zellengroesse_ScrollBar.Name = "Zellengroesse_ScrollBar";
            Zellengroesse_ScrollBar.Size = new Size(16, 24);
            Zellengroesse_ScrollBar.ValueChanged += Zellengroesse_ScrollBar_ValueChanged;
            Zellengroesse_GroupBox.Controls.Add(Zellengroesse_TextBox);
            Zellengroesse_GroupBox.Controls.Add(Zellengroesse_ScrollBar);
            Dezimal_CheckBox = Kontrollfeld(Zellengroesse_GroupBox, "Dezimal_CheckBox", new Point(7, 50), Grafik_CheckBox_Click);
            ZPGrvar_CheckBox = Kontrollfeld(Zellengroesse_GroupBox, "ZPGrvar_CheckBox", new Point(7, 74), Grafik_CheckBox_Click);
            ZPGrkleiner1_CheckBox = Kontrollfeld(Zellengroesse_GroupBox, "ZPGrkleiner1_CheckBox", new Point(7, 98), Grafik_CheckBox_Click);

            Raumgrafik_GroupBox = Gruppe(Grafik_TabPage, new Point(190, 6), new Size(160, 140), out Raumgrafik_Label, "Raumgrafik");
            for (int i = 0; i < 5; i++)
            {
                Raumgrafik_RadioButton[i] = Optionsfeld(Raumgrafik_GroupBox, "Raumgrafik_RadioButton" + i, 18 + 24 * i, Raumgrafik_RadioButton_Click);
            }

            // Dialogseite Paletten
            Palette_TabPage.Name = "Palette_TabPage";
            Palette_TabPage.Text = "Paletten";
            Paletten_Label = Beschriftung(Palette_TabPage, new Point(12, 11), new Size(58, 20));
            Palette_ComboBox = new ComboBox();
            Palette_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Palette_ComboBox.Location = new Point(72, 8);
            Palette_ComboBox.Name = "Palette_ComboBox";
            Palette_ComboBox.Size = new Size(150, 23);
            Palette_ComboBox.SelectedIndexChanged += Palette_ComboBox_SelectedIndexChanged;
            Palette_Label = new Label();
            Palette_Label.Location = new Point(228, 11);
            Palette_Label.Name = "Palette_Label";
            Palette_Label.Size = new Size(126, 20);
            Farbfeld_Panel = new Panel();
            Farbfeld_Panel.BorderStyle = BorderStyle.FixedSingle;
            Farbfeld_Panel.Location = new Point(12, 38);
            Farbfeld_Panel.Name = "Farbfeld_Panel";
            Farbfeld_Panel.Size = new Size(344, 46);
            Farbfeld_Panel.Paint += Farbfeld_Panel_Paint;
            Farbfeld_Panel.MouseDown += Farbfeld_Panel_MouseDown;
            Grundfarben_Label = Beschriftung(Palette_TabPage, new Point(12, 92), new Size(90, 20));
            for (int i = 0; i < 3; i++)
            {
                Farbe_Label[i] = Beschriftung(Palette_TabPage, new Point(105 + 72 * i, 92), new Size(14, 20));
                Farbe_UpDown[i] = Zahlenfeld(Palette_TabPage, "Farbe_UpDown" + i, new Point(119 + 72 * i, 90), 0, 255, Farbe_UpDown_ValueChanged);
            }
            WindowsFarbendialog_CheckBox = Kontrollfeld(Palette_TabPage, "WindowsFarbendialog_CheckBox", new Point(12, 118), Palette_CheckBox_Click);
            WindowsFarbendialog_CheckBox.Size = new Size(250, 24);
            eine_Grundfarbe_CheckBox = Kontrollfeld(Palette_TabPage, "eine_Grundfarbe_CheckBox", new Point(12, 142), Palette_CheckBox_Click);
            eine_Grundfarbe_CheckBox.Size = new Size(250, 24);
            fortlaufend_CheckBox = Kontrollfeld(Palette_TabPage, "fortlaufend_CheckBox", new Point(12, 166), Palette_CheckBox_Click);
            fortlaufend_CheckBox.Size = new Size(200, 24);
            Zuwachs_Label = Beschriftung(Palette_TabPage, new Point(215, 170), new Size(70, 20));
            Zuwachs_TextBox = new TextBox();
            Zuwachs_TextBox.Location = new Point(288, 167);
            Zuwachs_TextBox.MaxLength = 6;
            Zuwachs_TextBox.Name = "Zuwachs_TextBox";
            Zuwachs_TextBox.Size = new Size(64, 23);
            Zuwachs_TextBox.LostFocus += Zuwachs_TextBox_LostFocus;
            Farbschrw_Label = Beschriftung(Palette_TabPage, new Point(12, 200), new Size(120, 20));
            for (int i = 0; i < 3; i++)
            {
                Farbschrw_UpDown[i] = Zahlenfeld(Palette_TabPage, "Farbschrw_UpDown" + i, new Point(140 + 60 * i, 198),
                    CLIFE3D_GLOBALS.FARBSCHRWANF, CLIFE3D_GLOBALS.FARBSCHRWMAX, Farbschrw_UpDown_ValueChanged);
            }
            Pal_Laden_Button = Knopf(Palette_TabPage, "Pal_Laden_Button", new Point(12, 230), Pal_Laden_Button_Click);
            Pal_Speichern_Button = Knopf(Palette_TabPage, "Pal_Speichern_Button", new Point(122, 230), Pal_Speichern_Button_Click);
            Palette_TabPage.Controls.Add(Palette_ComboBox);
            Palette_TabPage.Controls.Add(Palette_Label);
            Palette_TabPage.Controls.Add(Farbfeld_Panel);
            Palette_TabPage.Controls.Add(Zuwachs_TextBox);

            // Dialogseite Farben
            Farben_TabPage.Name = "Farben_TabPage";
            Farben_TabPage.Text = "Farben";
            Farbmodus_Label = Beschriftung(Farben_TabPage, new Point(12, 8), new Size(150, 20));
            Zellenalter_RadioButton = Optionsfeld(Farben_TabPage, "Zellenalter_RadioButton", 28, Farbmodus_RadioButton_Click);
            Generation_RadioButton = Optionsfeld(Farben_TabPage, "Generation_RadioButton", 52, Farbmodus_RadioButton_Click);
            Farbanzahl_Label = Beschriftung(Farben_TabPage, new Point(12, 92), new Size(150, 20));
            Farbanzahl_UpDown = Zahlenfeld(Farben_TabPage, "Farbanzahl_UpDown", new Point(170, 90), 1, CLIFE3D_GLOBALS.FARBANZAHLMAX, Farben_UpDown_ValueChanged);
            Farbwechsel_Label = Beschriftung(Farben_TabPage, new Point(12, 122), new Size(150, 20));
            Farbwechsel_UpDown = Zahlenfeld(Farben_TabPage, "Farbwechsel_UpDown", new Point(170, 120),
                CLIFE3D_GLOBALS.FARBWECHSELANF, CLIFE3D_GLOBALS.FARBWECHSELMAX, Farben_UpDown_ValueChanged);
            bunte_Generationen_CheckBox = Kontrollfeld(Farben_TabPage, "bunte_Generationen_CheckBox", new Point(12, 156), Farben_CheckBox_Click);
            bunte_Generationen_CheckBox.Size = new Size(250, 24);
            Farbmischung_CheckBox = Kontrollfeld(Farben_TabPage, "Farbmischung_CheckBox", new Point(12, 180), Farben_CheckBox_Click);
            Farbmischung_CheckBox.Size = new Size(250, 24);

            // DARSTELLUNG_DIALOG
            ClientSize = new Size(370, 333);
            Controls.Add(tabControl1);
            Controls.Add(OK);
            Controls.Add(Hilfe);
            Controls.Add(Abbrechen);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DARSTELLUNG_DIALOG";
            Text = "Darstellung Color 3D LIFE";
            ResumeLayout(false);
        }

        /* Hilfsprozeduren für den Aufbau: Gruppe mit Überschrift, Optionsfeld, Kontrollfeld,
           Zahlenfeld, Beschriftung und Knopf */
        private static Panel Gruppe(Control Eltern, Point Ort, Size Groesse, out Label Ueberschrift, string Name)
        {
            // A plain Panel serves as the group, with a label as its heading, rather than a
            // GroupBox.
            Panel Gruppe = new Panel();
            Gruppe.Location = Ort;
            Gruppe.Name = Name + "_GroupBox";
            Gruppe.Size = Groesse;
            // The heading is inset by 7 pixels and is 10 pixels narrower than the group, so a 160
            // wide group gets a 150 wide heading.
            Ueberschrift = Beschriftung(Gruppe, new Point(7, 0), new Size(Groesse.Width - 10, 16));
            Eltern.Controls.Add(Gruppe);
            return Gruppe;
        }

        /// <summary>
        /// Every radio button sits at x = 10 and only Y varies; callers stack them 24 pixels apart
        /// (18, 42, 66, ...).
        /// </summary>
        private static RadioButton Optionsfeld(Control Eltern, string Name, int Y, EventHandler Klick)
        {
            RadioButton Feld = new RadioButton();
            Feld.Location = new Point(10, Y);
            Feld.Name = Name;
            Feld.Size = new Size(140, 24);
            // Wired to Click, not CheckedChanged: setting Checked from code in the Init methods
            // does not raise Click, so these handlers need no Init check.
            Feld.Click += Klick;
            Eltern.Controls.Add(Feld);
            return Feld;
        }

        /// <summary>
        /// Wired to Click like the radio buttons, so programmatic Checked changes do not reach the
        /// handlers.
        /// </summary>
        private static CheckBox Kontrollfeld(Control Eltern, string Name, Point Ort, EventHandler Klick)
        {
            CheckBox Feld = new CheckBox();
            Feld.Location = Ort;
            Feld.Name = Name;
            Feld.Size = new Size(145, 24);
            Feld.Click += Klick;
            Eltern.Controls.Add(Feld);
            return Feld;
        }

        /// <summary>
        /// Unlike Click, ValueChanged also fires when code sets Value, which is why every handler
        /// attached here returns while Init is set.
        /// </summary>
        private static NumericUpDown Zahlenfeld(Control Eltern, string Name, Point Ort, int Minimum, int Maximum, EventHandler Wert)
        {
            NumericUpDown Feld = new NumericUpDown();
            Feld.Location = Ort;
            Feld.Name = Name;
            Feld.Size = new Size(55, 23);
            // Minimum and Maximum come from the caller; the Init methods clamp the stored values
            // into this range before assigning Value.
            Feld.Minimum = Minimum;
            Feld.Maximum = Maximum;
            Feld.ValueChanged += Wert;
            Eltern.Controls.Add(Feld);
            return Feld;
        }

        /// <summary>
        /// The label gets neither a name nor a text; its text is set by the Text_Init branches of
        /// the page methods.
        /// </summary>
        private static Label Beschriftung(Control Eltern, Point Ort, Size Groesse)
        {
            Label Text = new Label();
            Text.Location = Ort;
            Text.Size = Groesse;
            Eltern.Controls.Add(Text);
            return Text;
        }

        private static Button Knopf(Control Eltern, string Name, Point Ort, EventHandler Klick)
        {
            Button Feld = new Button();
            Feld.Location = Ort;
            Feld.Name = Name;
            Feld.Size = new Size(100, 23);
            Feld.Click += Klick;
            Eltern.Controls.Add(Feld);
            return Feld;
        }

        /* ********** EREIGNISPROZEDUREN ********** */

        /* ********** Prozedur: LoadHandler ********** */
        /* Beschreibung: Prozedur für das Ladeereignis des Dialogfensters, auch nach einem Sprachwechsel */
        public void LoadHandler(Object obj, EventArgs ea)
        {
            try
            {
                // User_Language counts from 1, and the text tables from 0.
                userlang = BGlobals.User_Language - 1;

                // Only on the first open after OK or Cancel: last used tab and the owner's icon.
                if (!CL3DGlobals.Darstellungdialog_Init)
                {
                    // Restores the tab that was open when OK was last pressed; Cancel does not
                    // store it.
                    tabControl1.SelectedIndex = CL3DGlobals.DarstellungDialogSeite;
                    // Needs an Owner; without one the exception goes to the catch below and is
                    // logged.
                    Icon = Owner.Icon;
                }

                // The title is a localised prefix followed by the main window's title.
                Text = DD_Texte.Dialogtexte[userlang, 0] + Owner.Text;
                Grafik_TabPage.Text = DD_Texte.Dialogtexte[userlang, 1];
                Palette_TabPage.Text = DD_Texte.Dialogtexte[userlang, 2];
                Farben_TabPage.Text = DD_Texte.Dialogtexte[userlang, 3];
                OK.Text = DD_Texte.Basistexte[userlang, 0, 0];
                Abbrechen.Text = DD_Texte.Basistexte[userlang, 1, 0];
                Hilfe.Text = DD_Texte.Basistexte[userlang, 2, 0];

                // Dialogseiten; each takes its Abbr* snapshot while Darstellungdialog_Init is
                // still false.
                Grafik_Init(true, true);
                // All three flags true: the list, controls, colour field and texts are filled, and
                // the palette snapshot is taken.
                Palette_Init(true, true, true);
                Farben_Init(true, true);

                // Set only after all three pages have taken their snapshots, so a repeated load
                // (for example after a language change) refreshes texts and controls but keeps the
                // values Cancel will return to.
                CL3DGlobals.Darstellungdialog_Init = true;
            }
            catch (Exception e)
            {
                // Any exception during loading is passed to the project's logging routine instead
                // of propagating to WinForms.
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* ********** Prozedur: OnClosed ********** */
        protected override void OnClosed(EventArgs ea)
        {
            // Exceptions during teardown are logged like those in the other handlers.
            try
            {
                // After disposing, the reference held by Color3DLIFE is cleared, so that object no
                // longer points to this closed dialog.
                Dispose();

                /* Zeiger auf den Dialog ungültig machen */
                CL3DGlobals.Color3DLIFE.Darstellung_Dialog = null;
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* Prozedur: OKButton_Click */
        private void OKButton_Click(Object sender, EventArgs e)
        {
            // The tab is remembered, and the next open takes a new snapshot.
            CL3DGlobals.DarstellungDialogSeite = tabControl1.SelectedIndex;
            // With the flag cleared, the next open snapshots the values accepted here, so a later
            // Cancel returns to them.
            CL3DGlobals.Darstellungdialog_Init = false;
            // The button's DialogResult is OK as well; Close is called explicitly after the
            // globals have been updated.
            Close();
        }

        /* Prozedur: AbbrechenButton_Click */
        /* Stellt alle Werte wieder her, die Grafik_Init, Palette_Init und Farben_Init gesichert haben. */
        private void AbbrechenButton_Click(Object sender, EventArgs e)
        {
            // The restore happens before Close, so the redraw forced below already sees the old
            // values.
            try
            {
                // Grafik
                CL3DGlobals.Grafikmodus = CL3DGlobals.AbbrGrafikmodus;
                // Restores the graphics settings in the reverse direction of the snapshot in
                // Grafik_Init.
                CL3DGlobals.Dezimaler_Z_d = CL3DGlobals.AbbrDezimaler_Z_d;
                CL3DGlobals.ZPGrvar = CL3DGlobals.AbbrZPGrvar;
                CL3DGlobals.ZPGrkleiner1 = CL3DGlobals.AbbrZPGrkleiner1;
                // The size is restored first, then Zellen_d_Array_Index is run on it, as
                // Zellengroesse_Setzen does, so the table indices follow the restored size.
                CL3DGlobals.Zellen_d = CL3DGlobals.AbbrZellen_d;
                CL3DGlobals.Color3DLIFE.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, 0);
                CL3DGlobals.Raumgrafik = CL3DGlobals.AbbrRaumgrafik;

                // Paletten
                Array.Copy(CL3DGlobals.AbbrGesamtZPalAnwender, CL3DGlobals.ZPalAnwender, CLIFE3D_GLOBALS.ZELLENFARBEN);
                // The palette array itself was restored by the Array.Copy above; this restores the
                // chosen list entry.
                CL3DGlobals.PalettenListenIndex = CL3DGlobals.AbbrPalettenListenIndex;
                CL3DGlobals.Farbschrw_rot = CL3DGlobals.AbbrFarbschrw_rot;
                CL3DGlobals.Farbschrw_gruen = CL3DGlobals.AbbrFarbschrw_gruen;
                CL3DGlobals.Farbschrw_blau = CL3DGlobals.AbbrFarbschrw_blau;
                CL3DGlobals.eine_Grundfarbe = CL3DGlobals.Abbreine_Grundfarbe;
                CL3DGlobals.Grundfarben_fortlaufend = CL3DGlobals.AbbrGrundfarben_fortlaufend;
                CL3DGlobals.WindowsFarbendialog = CL3DGlobals.AbbrWindowsFarbendialog;

                // Farben
                CL3DGlobals.Farbmodus = CL3DGlobals.AbbrFarbmodus;
                // Restores the colour page values snapshotted in Farben_Init.
                CL3DGlobals.Farbanzahl = CL3DGlobals.AbbrFarbanzahl;
                CL3DGlobals.Farbmischung = CL3DGlobals.AbbrFarbmischung;
                CL3DGlobals.Farbwechsel = CL3DGlobals.AbbrFarbwechsel;
                CL3DGlobals.bunte_Generationen = CL3DGlobals.Abbrbunte_Generationen;

                // Forces a new output so the restored values are drawn at once.
                CL3DGlobals.Ausgabezwang = true;
                // Clearing the flag makes the next open take a fresh snapshot.
                CL3DGlobals.Darstellungdialog_Init = false;
                Close();
            }
            catch (Exception er)
            {
                // A failure is logged; in that case the dialog stays open.
                BGlobals.BPrj.Ausnahmeprotokollierung(er, true);
            }
        }

        /* Prozedur: HilfeButton_Click */
        /* Öffnet die Hilfeseite der gewählten Dialogseite in der Hilfesprache (7: andere). */
        private void HilfeButton_Click(Object sender, EventArgs e)
        {
            // Folders indexed by Help_Language - 1; language 7 uses the folder "other".
            string[] Ordner = { "Deutsch", "English", "Spanish", "Portuguese", "Italian", "French", "other" };
            // Pages in tab order, so the selected tab index picks the page.
            string[] Seite = { "clifgrafik.htm", "clifpaletten.htm", "cliffarben.htm" };

            // A help language outside 1 to 7 opens nothing.
            if (BGlobals.Help_Language >= 1 && BGlobals.Help_Language <= 7)
            {
                System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\" +
                    Ordner[BGlobals.Help_Language - 1] + "\\" + Seite[tabControl1.SelectedIndex]);
            }
        }

        /* ********** PROZEDUREN ZUR FORMULIERUNG DER DIALOGSEITEN ********** */

        /* Prozedur: Grafik_Init */
        /* Stellt die Seite "Grafik" dar; nach Generation 0 auch vom Programm aufgerufen. */
        public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
        {
            // Kontrollen_Init loads control states from the globals, and Text_Init loads the
            // localised texts; each can be refreshed alone.
            try
            {
                // Raised first, so scroll bar value changes made below do not write back into the
                // globals.
                Init = true;

                // The test version has whole cell sizes only.
                if (BGlobals.TESTVERSION)
                {
                    // In the test version the decimal size table is switched off, both in the
                    // control and in the setting.
                    Dezimal_CheckBox.Enabled = false;
                    CL3DGlobals.Dezimaler_Z_d = false;
                }

                // Zellengroesse_Anzeigen runs before the check boxes are set; it reads
                // Dezimaler_Z_d and ZPGrkleiner1 directly from the globals.
                if (Kontrollen_Init)
                {
                    // Exactly one button is checked when Grafikmodus equals one of the three IDD
                    // constants.
                    Zellenform_RadioButton.Checked = CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_ZELLENFORM;
                    Linienform_RadioButton.Checked = CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_LINIENFORM;
                    Beide_Modi_RadioButton.Checked = CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_BEIDE_MODI;
                    Zellengroesse_Anzeigen();
                    Dezimal_CheckBox.Checked = CL3DGlobals.Dezimaler_Z_d;
                    ZPGrvar_CheckBox.Checked = CL3DGlobals.ZPGrvar;
                    ZPGrkleiner1_CheckBox.Checked = CL3DGlobals.ZPGrkleiner1;
                    // Raumgrafik is used as an array index here, so it must be 0 to 4.
                    Raumgrafik_RadioButton[CL3DGlobals.Raumgrafik].Checked = true;
                }

                if (Text_Init)
                {
                    Grafikmodus_Label.Text = DD_Texte.GrafikDlg_Texte[userlang, 0, 0];
                    Zellenform_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 1, 0];
                    Linienform_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 2, 0];
                    Beide_Modi_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 3, 0];
                    Zellengroesse_Label.Text = DD_Texte.GrafikDlg_Texte[userlang, 4, 0];
                    Dezimal_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 5, 0];
                    ZPGrvar_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 6, 0];
                    ZPGrkleiner1_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 7, 0];
                    Raumgrafik_Label.Text = DD_Texte.GrafikDlg_Texte[userlang, 8, 0];
                    for (int i = 0; i < 5; i++)
                    {
                        // Texts 9 to 13 label the five spatial graphics buttons.
                        Raumgrafik_RadioButton[i].Text = DD_Texte.GrafikDlg_Texte[userlang, 9 + i, 0];
                    }
                }

                // Only the first call after opening records the Cancel values; later calls with
                // the flag set leave them alone.
                if (CL3DGlobals.Darstellungdialog_Init == false) // beim ersten Aufrufen des Dialogs
                {
                    CL3DGlobals.AbbrGrafikmodus = CL3DGlobals.Grafikmodus;
                    CL3DGlobals.AbbrZellen_d = CL3DGlobals.Zellen_d;
                    CL3DGlobals.AbbrDezimaler_Z_d = CL3DGlobals.Dezimaler_Z_d;
                    CL3DGlobals.AbbrZPGrvar = CL3DGlobals.ZPGrvar;
                    CL3DGlobals.AbbrZPGrkleiner1 = CL3DGlobals.ZPGrkleiner1;
                    CL3DGlobals.AbbrRaumgrafik = CL3DGlobals.Raumgrafik;
                }

                // Lowered again, so the change handlers react to user input.
                Init = false;
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>
        /// Shows the cell size: the scroll bar runs through the indices of the whole or decimal
        /// size table, from the index of 1.0 on when sizes below 1 are not allowed; the box shows
        /// the display value of the current index.
        /// </summary>
        private void Zellengroesse_Anzeigen()
        {
            // Saves the caller's Init state and restores it at the end, so calls from inside an
            // Init block keep suppressing the handlers.
            bool Vorher = Init;
            Init = true;
            // The maximum is the last index of the decimal or the whole size table, depending on
            // Dezimaler_Z_d.
            Zellengroesse_ScrollBar.Maximum = CL3DGlobals.Dezimaler_Z_d ? CLIFE3D_GLOBALS.Z_D_ANZ_DEZI - 1 : CLIFE3D_GLOBALS.Z_D_ANZ_EINF - 1;
            // When sizes below 1 are not allowed, the lowest index is the position of 1.0 in the
            // current table, so the scroll bar cannot go below size 1.
            Zellengroesse_ScrollBar.Minimum = CL3DGlobals.ZPGrkleiner1 ? 0 : Array.IndexOf(CL3DGlobals.Dezimaler_Z_d ? CL3DGlobals.Z_D_DEZI : CL3DGlobals.Z_D_EINF, 1.0F);
            // Maximum and Minimum are set before Value, so the stored index is checked against the
            // range of the current table.
            Zellengroesse_ScrollBar.Value = CL3DGlobals.Dezimaler_Z_d ? CL3DGlobals.Z_d_Dezi_Index : CL3DGlobals.Z_d_Einf_Index;
            // The box shows the EDITANZ entry for the index, a display table kept apart from the
            // Z_D size tables.
            Zellengroesse_TextBox.Text = (CL3DGlobals.Dezimaler_Z_d ? CL3DGlobals.EDITANZ_DEZI[CL3DGlobals.Z_d_Dezi_Index] : CL3DGlobals.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index]).ToString();
            Init = Vorher;
        }

        /// <summary>
        /// A new cell size: fixed from now on (like the digit keys), rounded to the table by
        /// Zellen_d_Array_Index, and drawn at once.
        /// </summary>
        private void Zellengroesse_Setzen(float Zellen_d)
        {
            // Zellen_d is passed by ref, so Zellen_d_Array_Index can adjust the stored size to the
            // table as well as setting the indices.
            CL3DGlobals.Zellen_d = Zellen_d;
            CL3DGlobals.Color3DLIFE.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, 0);
            // A size chosen by hand turns off the variable size, and the box is unchecked under
            // Init like any other change made from code.
            CL3DGlobals.ZPGrvar = false;
            Init = true;
            ZPGrvar_CheckBox.Checked = false;
            Init = false;
            // Redisplays from the new index, so a typed value shows as the table entry it was
            // rounded to.
            Zellengroesse_Anzeigen();
            // Every accepted size is drawn at once.
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Grafikmodus_RadioButton_Click */
        private void Grafikmodus_RadioButton_Click(Object sender, EventArgs e)
        {
            // Click reaches this handler after the clicked button is already checked; the else
            // branch covers Beide_Modi.
            if (Zellenform_RadioButton.Checked)
            {
                CL3DGlobals.Grafikmodus = CLIFE3D_GLOBALS.IDD_ZELLENFORM;
            }
            else if (Linienform_RadioButton.Checked)
            {
                CL3DGlobals.Grafikmodus = CLIFE3D_GLOBALS.IDD_LINIENFORM;
            }
            else
            {
                CL3DGlobals.Grafikmodus = CLIFE3D_GLOBALS.IDD_BEIDE_MODI;
            }
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Zellengroesse_ScrollBar_ValueChanged */
        private void Zellengroesse_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // Zellengroesse_Anzeigen sets Value under Init, and that must not be taken as a new
            // size.
            if (Init)
            {
                return;
            }
            // The scroll value is an index into the current table; with whole sizes, a value of 3
            // selects Z_D_EINF[3].
            Zellengroesse_Setzen(CL3DGlobals.Dezimaler_Z_d ? CL3DGlobals.Z_D_DEZI[Zellengroesse_ScrollBar.Value] : CL3DGlobals.Z_D_EINF[Zellengroesse_ScrollBar.Value]);
        }

        /* Prozedur: Zellengroesse_TextBox_LostFocus */
        /* Werte außerhalb von Z_d_EditMin bis Z_d_EditMax werden mit einem Signal zurückgewiesen. */
        /* Nur ein eingetippter Wert wird übernommen; ohne Eingabe bleibt alles, wie es war. */
        private void Zellengroesse_TextBox_LostFocus(Object sender, EventArgs e)
        {
            // Modified is set only by typing; setting Text from code clears it, so losing focus
            // after a mere display change does nothing.
            if (!Zellengroesse_TextBox.Modified)
            {
                return;
            }
            // Cleared at once, so the next focus loss without new typing is ignored.
            Zellengroesse_TextBox.Modified = false;
            try
            {
                // Convert.ToSingle follows the current culture, so the decimal separator is the
                // one of the user's locale.
                float Wert = Convert.ToSingle(Zellengroesse_TextBox.Text.Trim());
                // The lower bound gets a 0.0005 tolerance: with a minimum of 0.5, 0.4996 passes
                // and 0.499 is rejected. The upper bound is exact.
                if (Wert < CL3DGlobals.Z_d_EditMin - 0.0005F || Wert > CL3DGlobals.Z_d_EditMax)
                {
                    // Throwing sends range errors down the same path as parse errors.
                    throw new Exception();
                }
                Zellengroesse_Setzen(Wert);
            }
            catch
            {
                // A rejected entry beeps, and the box returns to the current size.
                System.Media.SystemSounds.Hand.Play();
                Zellengroesse_Anzeigen();
            }
        }

        /* Prozedur: Grafik_CheckBox_Click */
        private void Grafik_CheckBox_Click(Object sender, EventArgs e)
        {
            // The variable-size flag alone changes no table, so it is only stored.
            if (sender == ZPGrvar_CheckBox)
            {
                CL3DGlobals.ZPGrvar = ZPGrvar_CheckBox.Checked;
            }
            else
            {
                // The decimal and below-1 flags change the table or its range, so the index is
                // recomputed from Zellen_d and the scroll bar is rebuilt.
                CL3DGlobals.Dezimaler_Z_d = Dezimal_CheckBox.Checked;
                CL3DGlobals.ZPGrkleiner1 = ZPGrkleiner1_CheckBox.Checked;
                CL3DGlobals.Color3DLIFE.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, 0);
                Zellengroesse_Anzeigen();
            }
            // Any of the three boxes forces a redraw.
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Raumgrafik_RadioButton_Click */
        private void Raumgrafik_RadioButton_Click(Object sender, EventArgs e)
        {
            // The sender's position in the array becomes the Raumgrafik value, 0 to 4.
            CL3DGlobals.Raumgrafik = Array.IndexOf(Raumgrafik_RadioButton, sender);
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Palette_Init */
        /* Stellt die Seite "Paletten" dar; Farben_Init zeichnet das Farbfeld neu, auch nachdem das
           Programm die Grundfarben fortgesetzt hat. */
        public void Palette_Init(bool Kontrollen_Init, bool Text_Init, bool Farben_Init)
        {
            // The parameter Farben_Init hides the method of the same name inside this method and
            // only selects the colour refresh.
            try
            {
                Init = true;

                // The test version has no Windows colour dialog and no palettes from the folder.
                if (BGlobals.TESTVERSION)
                {
                    // In the test version only the nine standard entries (indices 0 to 8) are
                    // allowed, so a folder palette index falls back to 0.
                    WindowsFarbendialog_CheckBox.Enabled = false;
                    CL3DGlobals.WindowsFarbendialog = false;
                    if (CL3DGlobals.PalettenListenIndex > 8)
                    {
                        CL3DGlobals.PalettenListenIndex = 0;
                    }
                }

                // The list holds localised names, so it is rebuilt whenever texts or controls are
                // initialised.
                if (Text_Init || Kontrollen_Init)
                {
                    // 9 Standardpaletten, dazu (Vollversion) die Paletten aus dem Ordner
                    Palette_ComboBox.Items.Clear();
                    // Text rows 1 to 9 name the standard palettes; row 0 is the page label.
                    for (int i = 1; i <= 9; i++)
                    {
                        Palette_ComboBox.Items.Add(DD_Texte.PaletteDlg_Texte[userlang, i, 0]);
                    }
                    // Folder palettes are added in the order GetFiles returns them, and only in
                    // the full version when ZPal_Palettenordner is set.
                    if (CL3DGlobals.ZPal_Palettenordner != null && !BGlobals.TESTVERSION)
                    {
                        // Every *.pal file in the Paletten_Grafikliste subfolder of the program
                        // folder becomes an entry named by its file name without extension.
                        foreach (FileInfo Datei in new DirectoryInfo(CL3DGlobals.ProgOrdnerpfad + @"\Paletten_Grafikliste").GetFiles("*.pal"))
                        {
                            Palette_ComboBox.Items.Add(Path.GetFileNameWithoutExtension(Datei.Name));
                        }
                    }
                    // Clamped to the last entry, so index 12 with 11 entries selects 10; Init is
                    // set, so the selection change is not written back.
                    Palette_ComboBox.SelectedIndex = Math.Min(CL3DGlobals.PalettenListenIndex, Palette_ComboBox.Items.Count - 1);
                }

                if (Kontrollen_Init)
                {
                    WindowsFarbendialog_CheckBox.Checked = CL3DGlobals.WindowsFarbendialog;
                    eine_Grundfarbe_CheckBox.Checked = CL3DGlobals.eine_Grundfarbe;
                    fortlaufend_CheckBox.Checked = CL3DGlobals.Grundfarben_fortlaufend;
                    // Shown as six hex digits, for example 0x010203 as "010203".
                    Zuwachs_TextBox.Text = CL3DGlobals.Grundfarbenzuwachs.ToString("X6");
                    // Each stored step width is clamped into the box's range first, because
                    // assigning a Value outside Minimum to Maximum throws.
                    Farbschrw_UpDown[0].Value = Math.Max(CLIFE3D_GLOBALS.FARBSCHRWANF, Math.Min(CLIFE3D_GLOBALS.FARBSCHRWMAX, CL3DGlobals.Farbschrw_rot));
                    Farbschrw_UpDown[1].Value = Math.Max(CLIFE3D_GLOBALS.FARBSCHRWANF, Math.Min(CLIFE3D_GLOBALS.FARBSCHRWMAX, CL3DGlobals.Farbschrw_gruen));
                    Farbschrw_UpDown[2].Value = Math.Max(CLIFE3D_GLOBALS.FARBSCHRWANF, Math.Min(CLIFE3D_GLOBALS.FARBSCHRWMAX, CL3DGlobals.Farbschrw_blau));
                    // Shows the title of the current palette file.
                    Palette_Label.Text = CL3DGlobals.Pal_Dateititel.ToString();
                }

                if (Farben_Init)
                {
                    // Nur die selbstdefinierte Palette lässt sich ändern.
                    for (int i = 0; i < 3; i++)
                    {
                        // A reference comparison: the boxes are enabled only while ZellenPal is
                        // the same array object as ZPalAnwender.
                        Farbe_UpDown[i].Enabled = CL3DGlobals.ZellenPal == CL3DGlobals.ZPalAnwender;
                    }
                    // The boxes show the red, green and blue of the chosen field in the active
                    // palette; the ValueChanged events this raises are ignored under Init.
                    Color Farbe = CL3DGlobals.ZellenPal[CL3DGlobals.Farbfeldindex];
                    Farbe_UpDown[0].Value = Farbe.R;
                    Farbe_UpDown[1].Value = Farbe.G;
                    Farbe_UpDown[2].Value = Farbe.B;
                    // Invalidate makes the panel repaint through Farbfeld_Panel_Paint.
                    Farbfeld_Panel.Invalidate();
                }

                if (Text_Init)
                {
                    Paletten_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 0, 0];
                    // Rows 10 to 20 hold the texts of the remaining labels, boxes and buttons.
                    Grundfarben_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 10, 0];
                    for (int i = 0; i < 3; i++)
                    {
                        Farbe_Label[i].Text = DD_Texte.PaletteDlg_Texte[userlang, 11 + i, 0];
                    }
                    WindowsFarbendialog_CheckBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 14, 0];
                    eine_Grundfarbe_CheckBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 15, 0];
                    fortlaufend_CheckBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 16, 0];
                    Zuwachs_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 17, 0];
                    Farbschrw_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 18, 0];
                    Pal_Laden_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 19, 0];
                    Pal_Speichern_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 20, 0];
                }

                // The user palette is copied entry by entry, so later edits to ZPalAnwender do not
                // reach the Cancel copy.
                if (CL3DGlobals.Darstellungdialog_Init == false) // beim ersten Aufrufen des Dialogs
                {
                    CL3DGlobals.AbbrPalettenListenIndex = CL3DGlobals.PalettenListenIndex;
                    Array.Copy(CL3DGlobals.ZPalAnwender, CL3DGlobals.AbbrGesamtZPalAnwender, CLIFE3D_GLOBALS.ZELLENFARBEN);
                    CL3DGlobals.AbbrFarbschrw_rot = CL3DGlobals.Farbschrw_rot;
                    CL3DGlobals.AbbrFarbschrw_gruen = CL3DGlobals.Farbschrw_gruen;
                    CL3DGlobals.AbbrFarbschrw_blau = CL3DGlobals.Farbschrw_blau;
                    CL3DGlobals.Abbreine_Grundfarbe = CL3DGlobals.eine_Grundfarbe;
                    CL3DGlobals.AbbrGrundfarben_fortlaufend = CL3DGlobals.Grundfarben_fortlaufend;
                    CL3DGlobals.AbbrWindowsFarbendialog = CL3DGlobals.WindowsFarbendialog;
                }

                Init = false;
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* Prozedur: Farbfeld_Panel_Paint */
        /* Oben der Hintergrund und die 16 Grundfarben, unten die Schattierungen des gewählten Blocks;
           das gewählte Farbfeld ist umrandet. */
        private void Farbfeld_Panel_Paint(Object sender, PaintEventArgs pea)
        {
            // 34 fields in two rows of 17; Farbfeld_Index maps each position to a palette index.
            for (int i = 0; i < 34; i++)
            {
                int Index = Farbfeld_Index(i);
                // The brush is disposed after each field.
                using (SolidBrush Pinsel = new SolidBrush(CL3DGlobals.ZellenPal[Index]))
                {
                    // Fields are 18 by 18 with a 2 pixel gap; for example, i = 20 is column 3 of
                    // row 1, at x = 62 and y = 24.
                    Rectangle Feld = new Rectangle(2 + 20 * (i % 17), 2 + 22 * (i / 17), 18, 18);
                    pea.Graphics.FillRectangle(Pinsel, Feld);
                    if (Index == CL3DGlobals.Farbfeldindex)
                    {
                        // The chosen field is outlined in black.
                        pea.Graphics.DrawRectangle(Pens.Black, Feld);
                    }
                }
            }
        }

        /// <summary>
        /// Palette index of field i: 0 background, 1 to 16 the base colours 3, 19, ..., 243; the
        /// second row the background and the shades of the block of the chosen field.
        /// </summary>
        private int Farbfeld_Index(int i)
        {
            // Column 0 of either row (i = 0 or 17) is the background, index 0.
            if (i % 17 == 0)
            {
                return 0;
            }
            // First row: field 1 is ZELLFARBANF, field 2 is ZELLFARBANF + 16, and so on, one base
            // colour per block of 16.
            if (i < 17)
            {
                return CLIFE3D_GLOBALS.ZELLFARBANF + 16 * (i - 1);
            }
            // The block comes from the chosen field; Math.Max maps the background and any index
            // below ZELLFARBANF to block 0.
            int Block = Math.Max(0, CL3DGlobals.Farbfeldindex - CLIFE3D_GLOBALS.ZELLFARBANF) / 16;
            // Second row fields 18 to 33 give the 16 entries of that block; with Farbfeldindex =
            // ZELLFARBANF + 37 the block is 2, and the row runs from ZELLFARBANF + 32 to
            // ZELLFARBANF + 47.
            return CLIFE3D_GLOBALS.ZELLFARBANF + 16 * Block + i - 18;
        }

        /* Prozedur: Farbfeld_Panel_MouseDown */
        /* Wählt ein Farbfeld; mit dem Windows-Farbendialog (Vollversion) wird die Farbe gleich gewählt. */
        private void Farbfeld_Panel_MouseDown(Object sender, MouseEventArgs mea)
        {
            // Inverts the layout of the Paint handler; X = 45 and Y = 30 give column 2, row 1. A
            // click in a gap belongs to the field to its left or above.
            int Spalte = (mea.X - 2) / 20, Zeile = (mea.Y - 2) / 22;
            // The X and Y checks are needed because integer division truncates toward zero: X = 1
            // would otherwise give column 0.
            if (mea.X < 2 || mea.Y < 2 || Spalte > 16 || Zeile > 1)
            {
                return;
            }
            // 17 * row + column is the field position i used by Farbfeld_Index and the Paint
            // handler.
            CL3DGlobals.Farbfeldindex = Farbfeld_Index(17 * Zeile + Spalte);
            // The Windows colour dialog opens only when the option is on and the user palette is
            // active.
            if (CL3DGlobals.WindowsFarbendialog && CL3DGlobals.ZellenPal == CL3DGlobals.ZPalAnwender)
            {
                ColorDialog Farbendialog = new ColorDialog();
                Farbendialog.Color = CL3DGlobals.ZPalAnwender[CL3DGlobals.Farbfeldindex];
                // Only OK applies the chosen colour; a cancelled dialog leaves the field
                // unchanged.
                if (Farbendialog.ShowDialog() == DialogResult.OK)
                {
                    Farbe_Setzen(Farbendialog.Color);
                }
                Farbendialog.Dispose();
            }
            // Refreshes the boxes and the panel for the newly chosen field; Init keeps the box
            // updates from setting the colour again.
            Palette_Init(false, false, true);
        }

        /// <summary>
        /// New colour of the chosen field of the user palette; a base colour gets its shades anew,
        /// a shade or the background keeps the colour it was given.
        /// </summary>
        private void Farbe_Setzen(Color Farbe)
        {
            // Color.FromArgb with three values gives an opaque colour, so any alpha of the picked
            // colour is dropped.
            CL3DGlobals.ZPalAnwender[CL3DGlobals.Farbfeldindex] = Color.FromArgb(Farbe.R, Farbe.G, Farbe.B);
            // Base colours sit at ZELLFARBANF plus a multiple of 16; for example ZELLFARBANF + 32
            // is the base of block 2, so its shades are recomputed.
            if ((CL3DGlobals.Farbfeldindex - CLIFE3D_GLOBALS.ZELLFARBANF) % 16 == 0)
            {
                Schattierungen_Neu();
            }
            else
            {
                // A shade or the background changes alone; only the panel and the output are
                // refreshed.
                Farbfeld_Panel.Invalidate();
                CL3DGlobals.Ausgabezwang = true;
            }
        }

        private void Schattierungen_Neu()
        {
            // Recomputes the shades of the user palette in place from its base colours, the
            // single-base-colour flag and the three step widths; the colour, check box and step
            // width handlers all end here.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, CL3DGlobals.eine_Grundfarbe,
                CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
            Farbfeld_Panel.Invalidate();
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Farbe_UpDown_ValueChanged */
        private void Farbe_UpDown_ValueChanged(Object sender, EventArgs e)
        {
            // Ignores values set by code and any change while a standard palette is active.
            if (Init || CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender)
            {
                return;
            }
            // All three boxes are read together, so changing one channel writes the full colour.
            Farbe_Setzen(Color.FromArgb((int)Farbe_UpDown[0].Value, (int)Farbe_UpDown[1].Value, (int)Farbe_UpDown[2].Value));
        }

        /* Prozedur: Palette_ComboBox_SelectedIndexChanged */
        private void Palette_ComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Palette_Init sets SelectedIndex under Init while rebuilding the list, and that must
            // not change the setting.
            if (Init)
            {
                return;
            }
            // The list position is stored as the palette index: 0 to 8 are the standard palettes,
            // and higher indices are folder files.
            CL3DGlobals.PalettenListenIndex = Palette_ComboBox.SelectedIndex;
            // Only the colour part is refreshed, from whatever ZellenPal now holds.
            Palette_Init(false, false, true);
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Palette_CheckBox_Click */
        private void Palette_CheckBox_Click(Object sender, EventArgs e)
        {
            // One handler serves all three boxes and stores each of them.
            CL3DGlobals.WindowsFarbendialog = WindowsFarbendialog_CheckBox.Checked;
            CL3DGlobals.Grundfarben_fortlaufend = fortlaufend_CheckBox.Checked;
            // Shades are recomputed only when the single-base-colour flag really changes.
            if (CL3DGlobals.eine_Grundfarbe != eine_Grundfarbe_CheckBox.Checked)
            {
                CL3DGlobals.eine_Grundfarbe = eine_Grundfarbe_CheckBox.Checked;
                Schattierungen_Neu();
            }
        }

        /* Prozedur: Zuwachs_TextBox_LostFocus */
        /* Zuwachs der Grundfarben je Ausgabe als RRGGBB (hexadezimal). */
        private void Zuwachs_TextBox_LostFocus(Object sender, EventArgs e)
        {
            try
            {
                // Read as hex and cut to 24 bits; "1FF00FF" would give 0x0F00FF, and anything that
                // does not parse beeps and keeps the old value.
                CL3DGlobals.Grundfarbenzuwachs = Convert.ToInt32(Zuwachs_TextBox.Text.Trim(), 16) & 0xFFFFFF;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
            }
            // The box is always rewritten from the stored value, so "ff" shows as "0000FF" and a
            // rejected entry is replaced.
            Zuwachs_TextBox.Text = CL3DGlobals.Grundfarbenzuwachs.ToString("X6");
        }

        /* Prozedur: Farbschrw_UpDown_ValueChanged */
        private void Farbschrw_UpDown_ValueChanged(Object sender, EventArgs e)
        {
            // Palette_Init sets these boxes under Init, and that must not recompute the shades.
            if (Init)
            {
                return;
            }
            // All three widths are stored together, whichever box changed.
            CL3DGlobals.Farbschrw_rot = (int)Farbschrw_UpDown[0].Value;
            CL3DGlobals.Farbschrw_gruen = (int)Farbschrw_UpDown[1].Value;
            CL3DGlobals.Farbschrw_blau = (int)Farbschrw_UpDown[2].Value;
            Schattierungen_Neu();
        }

        /* Prozedur: Pal_Laden_Button_Click */
        /* Eine geladene Palettendatei wird die selbstdefinierte Palette. */
        private void Pal_Laden_Button_Click(Object sender, EventArgs e)
        {
            bool Fehler = false;
            // true selects loading; Fehler reports a failure, and nothing below runs then.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Pal_Datei(true, ref Fehler);
            if (!Fehler)
            {
                // A loaded file becomes the user palette, so the list switches to the user-defined
                // entry.
                CL3DGlobals.PalettenListenIndex = CLIFE3D_GLOBALS.IDD_SELBSTDEFINIERT;
                // Controls and colours are refreshed, which rebuilds the list and selects the new
                // index; texts stay as they are.
                Palette_Init(true, false, true);
                CL3DGlobals.Ausgabezwang = true;
            }
        }

        /* Prozedur: Pal_Speichern_Button_Click */
        private void Pal_Speichern_Button_Click(Object sender, EventArgs e)
        {
            bool Fehler = false;
            // false selects saving; the error flag is not examined afterwards.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Pal_Datei(false, ref Fehler);
        }

        /* Prozedur: Farben_Init */
        /* Stellt die Seite "Farben" dar. */
        public void Farben_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                Init = true;

                // The test version has no colour mixing.
                if (BGlobals.TESTVERSION)
                {
                    // In the test version colour mixing is switched off, both in the control and
                    // in the setting.
                    Farbmischung_CheckBox.Enabled = false;
                    CL3DGlobals.Farbmischung = 0;
                }

                if (Kontrollen_Init)
                {
                    // Any mode other than IDD_GENERATION is shown as cell age.
                    Zellenalter_RadioButton.Checked = CL3DGlobals.Farbmodus != CLIFE3D_GLOBALS.IDD_GENERATION;
                    Generation_RadioButton.Checked = CL3DGlobals.Farbmodus == CLIFE3D_GLOBALS.IDD_GENERATION;
                    // Both counts are clamped into their box ranges before assignment, because an
                    // out-of-range Value throws.
                    Farbanzahl_UpDown.Value = Math.Max(1, Math.Min(CLIFE3D_GLOBALS.FARBANZAHLMAX, CL3DGlobals.Farbanzahl));
                    Farbwechsel_UpDown.Value = Math.Max(CLIFE3D_GLOBALS.FARBWECHSELANF, Math.Min(CLIFE3D_GLOBALS.FARBWECHSELMAX, CL3DGlobals.Farbwechsel));
                    bunte_Generationen_CheckBox.Checked = CL3DGlobals.bunte_Generationen;
                    // Farbmischung is stored as an int; any nonzero value shows as checked.
                    Farbmischung_CheckBox.Checked = CL3DGlobals.Farbmischung != 0;
                }

                if (Text_Init)
                {
                    Farbmodus_Label.Text = DD_Texte.FarbenDlg_Texte[userlang, 0, 0];
                    Zellenalter_RadioButton.Text = DD_Texte.FarbenDlg_Texte[userlang, 1, 0];
                    Generation_RadioButton.Text = DD_Texte.FarbenDlg_Texte[userlang, 2, 0];
                    Farbanzahl_Label.Text = DD_Texte.FarbenDlg_Texte[userlang, 3, 0];
                    Farbwechsel_Label.Text = DD_Texte.FarbenDlg_Texte[userlang, 4, 0];
                    bunte_Generationen_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 5, 0];
                    Farbmischung_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 6, 0];
                }

                // Snapshot of the colour page for Cancel, taken only on the first call after
                // opening.
                if (CL3DGlobals.Darstellungdialog_Init == false) // beim ersten Aufrufen des Dialogs
                {
                    CL3DGlobals.AbbrFarbmodus = CL3DGlobals.Farbmodus;
                    CL3DGlobals.AbbrFarbanzahl = CL3DGlobals.Farbanzahl;
                    CL3DGlobals.AbbrFarbmischung = CL3DGlobals.Farbmischung;
                    CL3DGlobals.AbbrFarbwechsel = CL3DGlobals.Farbwechsel;
                    CL3DGlobals.Abbrbunte_Generationen = CL3DGlobals.bunte_Generationen;
                }

                Init = false;
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* Prozedur: Farbmodus_RadioButton_Click */
        private void Farbmodus_RadioButton_Click(Object sender, EventArgs e)
        {
            // Either radio button leads here; the mode follows the Generation button.
            CL3DGlobals.Farbmodus = Generation_RadioButton.Checked ? CLIFE3D_GLOBALS.IDD_GENERATION : CLIFE3D_GLOBALS.IDD_ZELLENALTER;
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Farben_UpDown_ValueChanged */
        private void Farben_UpDown_ValueChanged(Object sender, EventArgs e)
        {
            if (Init)
            {
                return;
            }
            // Both up/downs share this handler, so both values are stored on every change.
            CL3DGlobals.Farbanzahl = (int)Farbanzahl_UpDown.Value;
            CL3DGlobals.Farbwechsel = (int)Farbwechsel_UpDown.Value;
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Farben_CheckBox_Click */
        private void Farben_CheckBox_Click(Object sender, EventArgs e)
        {
            CL3DGlobals.bunte_Generationen = bunte_Generationen_CheckBox.Checked;
            // The check box maps to 1 or 0 in the int setting.
            CL3DGlobals.Farbmischung = Farbmischung_CheckBox.Checked ? 1 : 0;
            CL3DGlobals.Ausgabezwang = true;
        }
    }
}
