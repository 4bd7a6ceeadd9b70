/*
 * Shows a four-page settings window (Programm, Generationen, Ebenen, Gestalten) for the running
 * generation sequence and writes each user edit straight into the shared CLIFE3D_GLOBALS object as
 * it is made, so the running program sees changes while the window is still open. On Load, the
 * window takes its texts from ABLAUF_DIALOG_TEXTE using the user language and fills every page
 * through that page's *_Init method. On the first Load after OK or Abbrechen, those methods also
 * copy the current values into the Abbr* fields of the globals. Abbrechen writes those copies
 * back, while OK keeps the edited values and only stores the active tab page; both clear
 * Ablaufdialog_Init so the next Load takes a fresh copy. Each numeric setting is a text box paired
 * with a scroll bar: the text box is parsed and checked when it loses focus, the bar writes its
 * value on every change, and a per-page init flag stops the two from feeding back into each other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CL3D;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// A form that keeps no copy of the settings itself: every handler reads and writes CL3DGlobals
    /// directly. Its only per-instance state is the two language indexes, the four page-init flags
    /// and the one-second timer of the Programm page.
    /// </summary>
    [CLSCompliant(true)]
    public class ABLAUF_DIALOG : Form
    {
        // globale Variablen
        public BASIS_GLOBALS BGlobals;
        /// <summary>
        /// Shared settings object that the dialog edits in place. It also holds the Abbr* copies,
        /// the Ablaufdialog_Init flag that decides when those copies are taken, and the Color3DLIFE
        /// reference used to reach the conversion and file procedures.
        /// </summary>
        public CLIFE3D_GLOBALS CL3DGlobals;
        /// <summary>
        /// Every table in it is indexed first by userlang, so userlang must lie within the tables'
        /// language rows or each text lookup throws.
        /// </summary>
        private ABLAUF_DIALOG_TEXTE AD_Texte;             // Die Texte im Dialog
        /// <summary>
        /// Zero-based row into the text tables, set in LoadHandler as User_Language minus one; for
        /// example, User_Language 2 selects row 1.
        /// </summary>
        private int userlang;                           // aktuelle Sprache im Programm
        /// <summary>
        /// Zero-based help-language index derived in LoadHandler.
        /// </summary>
        private int helplang;                             // aktuelle Sprache im Hilfe-System

        private bool ProgrammInit;                        // Dialogseite Programm wird initialisiert
        /// <summary>
        /// True while Generationen_Init or a Generationen text-box handler sets a scroll bar's
        /// Value, which makes the scroll-bar handlers return at once. Without it, a value capped
        /// for display would be copied back into the globals: a stored 2500 would become 1000.
        /// </summary>
        private bool GenerationenInit;                    // Dialogseite Generationen wird initialisiert
        /// <summary>
        /// Same guard for the Ebenen page, covering its step-width and minimum-time bars while they
        /// are set from code.
        /// </summary>
        private bool EbenenInit;                          // Dialogseite Ebenen wird initialisiert
        /// <summary>
        /// Same guard for the Gestalten page. Here it also keeps the wrap-around in the Leben,
        /// Neue, Wechsel and Ende bar handlers from running while values are loaded or typed.
        /// </summary>
        private bool GestaltenInit;                       // Dialogseite Gestalten wird initialisiert

        // Kontrollvariablen
        private Button OK;
        private Button Abbrechen;
        private Button Hilfe;
        private TabControl tabControl1;
        private TabPage Programm_TabPage;
        private TabPage Generationen_TabPage;
        private TabPage Ebenen_TabPage;
        private TabPage Gestalten_TabPage;

        // Dialogseite Programm
        private Button PauseButton;
        private Button InfoButton;
        private Panel AufrufeGroupBox_Panel;
        private Label AufrufeGroupBox;
        private Label AufrufeLabel;
        private Panel SpeicherbedarfGroupBox_Panel;
        private Label SpeicherbedarfGroupBox;
        private Label SpeicherbedarfLabel;
        private Panel EbenenGroupBox_Panel;
        private Label EbenenLabel;
        private Label EbenenGroupBox;
        /// <summary>
        /// Created in Programm_Init only when null; OnClosed stops it, detaches it, disposes it and
        /// sets it back to null.
        /// </summary>
        private System.Windows.Forms.Timer CLifeSDlgSekTimer; // für die Sekundenwiederholung im Dialog

        // Dialogseite Generationen
        private Panel Schrittweite_GroupBox;
        private Panel Mindestzeit_GroupBox;
        private Panel Rechenregel_GroupBox;
        private Label Rechenregel_Label;
        private Label Schrittweite_Label;
        private Label Mindestzeit_Label;
        /// <summary>
        /// Shows CL3DGlobals.RRDateititel, centred, each time Generationen_Init runs with
        /// Kontrollen_Init set.
        /// </summary>
        public Label RRDateiname_Label;
        /// <summary>
        /// Filled with the StringBuilder objects of CL3DGlobals.RRAdr as items. After a successful
        /// edit in Rechenregel_ComboBox_LostFocus, the entry at RRIndex is a plain string instead.
        /// </summary>
        public ComboBox Rechenregel_ComboBox;
        private Button RR_Laden_Button;
        private Button RR_Speichern_Button;
        private TextBox Schrittweite_TextBox;
        private TextBox Mindestzeit_TextBox;
        private VScrollBar Schrittweite_ScrollBar;
        private VScrollBar Mindestzeit_ScrollBar;

        // Dialogseite Ebenen
        private Panel Darstellung_GroupBox;
        private Label Darstellung_Label;
        private RadioButton Ebenen_2D_RadioButton;
        private RadioButton Ansicht_2D_RadioButton;
        private RadioButton Ebenen_3D_RadioButton;
        private RadioButton Ansicht_3D_RadioButton;
        private RadioButton Form1_3D_RadioButton;
        private RadioButton Form2_3D_RadioButton;
        private CheckBox nur_Konturen_CheckBox;
        private TextBox Gest_Ende_TextBox;
        private Panel Ebenen_SW_GroupBox;
        private Label Ebenen_SW_Label;
        private VScrollBar Ebenen_SW_ScrollBar;
        private TextBox Ebenen_SW_TextBox;
        private Panel Ebenen_MZ_GroupBox;
        private Label Ebenen_MZ_Label;
        private VScrollBar Ebenen_MZ_ScrollBar;
        private TextBox Ebenen_MZ_TextBox;

        // Dialogseite Gestalten
        private CheckBox Gest_aktivieren_CheckBox;
        private CheckBox Gest_RR_Liste_CheckBox;
        private CheckBox Gest_Nachfrage_CheckBox;
        private Button Gest_Speichern_Button;
        private Button Gest_Laden_Button;
        private Panel Generation_GroupBox;
        private Panel Gest_Wechsel_GroupBox;
        private VScrollBar Gest_Wechsel_ScrollBar;
        private TextBox Gest_Wechsel_TextBox;
        private Panel Gest_Ende_GroupBox;
        private VScrollBar Gest_Ende_ScrollBar;
        private Label Generation_Label;
        private Label Gest_Ende_Label;
        private Panel Schrittweiten_GroupBox;
        private Label Schrittweiten_Label;
        private CheckBox Gest_zufaellig_CheckBox;
        private Panel Gest_Neue_GroupBox;
        private Label Gest_Neue_Label;
        private VScrollBar Gest_Neue_ScrollBar;
        private TextBox Gest_Neue_TextBox;
        private Panel Gest_Leben_GroupBox;
        private Label Gest_Leben_Label;
        private VScrollBar Gest_Leben_ScrollBar;
        private TextBox Gest_Leben_TextBox;
        private Label Gest_Wechsel_Label;

        /* Konstruktor */
        public ABLAUF_DIALOG(CLIFE3D_GLOBALS CLife3DGlobals, BASIS_GLOBALS BasisGlobals)
        {
            CL3DGlobals = CLife3DGlobals;
            BGlobals = BasisGlobals;

            // The text tables exist before the controls are built, but no text is applied until
            // LoadHandler, where the language settings are read.
            AD_Texte = new ABLAUF_DIALOG_TEXTE();
            InitializeComponent();

            // Control values and texts are filled only on Load. LoadHandler reads Owner.Text (and
            // Owner.Icon on the first opening), so the form needs an owner when shown. Without
            // one, the NullReferenceException is logged and the remaining load steps are skipped.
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
            Programm_TabPage = new TabPage();
            PauseButton = new Button();
            InfoButton = new Button();
            SpeicherbedarfGroupBox_Panel = new Panel();
            SpeicherbedarfLabel = new Label();
            SpeicherbedarfGroupBox = new Label();
            EbenenGroupBox_Panel = new Panel();
            EbenenLabel = new Label();
            EbenenGroupBox = new Label();
            AufrufeGroupBox_Panel = new Panel();
            AufrufeLabel = new Label();
            AufrufeGroupBox = new Label();
            Generationen_TabPage = new TabPage();
            Rechenregel_GroupBox = new Panel();
            RRDateiname_Label = new Label();
            Rechenregel_Label = new Label();
            RR_Laden_Button = new Button();
            RR_Speichern_Button = new Button();
            Rechenregel_ComboBox = new ComboBox();
            Schrittweite_GroupBox = new Panel();
            Schrittweite_Label = new Label();
            Schrittweite_ScrollBar = new VScrollBar();
            Schrittweite_TextBox = new TextBox();
            Mindestzeit_GroupBox = new Panel();
            Mindestzeit_Label = new Label();
            Mindestzeit_ScrollBar = new VScrollBar();
            Mindestzeit_TextBox = new TextBox();
            Ebenen_TabPage = new TabPage();
            Darstellung_GroupBox = new Panel();
            Darstellung_Label = new Label();
            Ebenen_2D_RadioButton = new RadioButton();
            Form2_3D_RadioButton = new RadioButton();
            Form1_3D_RadioButton = new RadioButton();
            Ansicht_3D_RadioButton = new RadioButton();
            Ansicht_2D_RadioButton = new RadioButton();
            Ebenen_3D_RadioButton = new RadioButton();
            Ebenen_SW_GroupBox = new Panel();
            Ebenen_SW_Label = new Label();
            Ebenen_SW_ScrollBar = new VScrollBar();
            Ebenen_SW_TextBox = new TextBox();
            Ebenen_MZ_GroupBox = new Panel();
            Ebenen_MZ_Label = new Label();
            Ebenen_MZ_ScrollBar = new VScrollBar();
            Ebenen_MZ_TextBox = new TextBox();
            Gestalten_TabPage = new TabPage();
            Generation_GroupBox = new Panel();
            Generation_Label = new Label();
            Gest_Nachfrage_CheckBox = new CheckBox();
            Gest_Ende_GroupBox = new Panel();
            Gest_Ende_Label = new Label();
            Gest_Ende_ScrollBar = new VScrollBar();
            Gest_Ende_TextBox = new TextBox();
            Gest_Wechsel_GroupBox = new Panel();
            Gest_Wechsel_Label = new Label();
            Gest_Wechsel_ScrollBar = new VScrollBar();
            Gest_Wechsel_TextBox = new TextBox();
            Schrittweiten_GroupBox = new Panel();
            Schrittweiten_Label = new Label();
            Gest_zufaellig_CheckBox = new CheckBox();
            Gest_Neue_GroupBox = new Panel();
            Gest_Neue_Label = new Label();
            Gest_Neue_ScrollBar = new VScrollBar();
            Gest_Neue_TextBox = new TextBox();
            Gest_Leben_GroupBox = new Panel();
            Gest_Leben_Label = new Label();
            Gest_Leben_ScrollBar = new VScrollBar();
            Gest_Leben_TextBox = new TextBox();
            Gest_Speichern_Button = new Button();
            Gest_Laden_Button = new Button();
            Gest_RR_Liste_CheckBox = new CheckBox();
            Gest_aktivieren_CheckBox = new CheckBox();
            nur_Konturen_CheckBox = new CheckBox();
            tabControl1.SuspendLayout();
            Programm_TabPage.SuspendLayout();
            SpeicherbedarfGroupBox_Panel.SuspendLayout();
            EbenenGroupBox_Panel.SuspendLayout();
            AufrufeGroupBox_Panel.SuspendLayout();
            Generationen_TabPage.SuspendLayout();
            Rechenregel_GroupBox.SuspendLayout();
            Schrittweite_GroupBox.SuspendLayout();
            Mindestzeit_GroupBox.SuspendLayout();
            Ebenen_TabPage.SuspendLayout();
            Darstellung_GroupBox.SuspendLayout();
            Ebenen_SW_GroupBox.SuspendLayout();
            Ebenen_MZ_GroupBox.SuspendLayout();
            Gestalten_TabPage.SuspendLayout();
            Generation_GroupBox.SuspendLayout();
            Gest_Ende_GroupBox.SuspendLayout();
            Gest_Wechsel_GroupBox.SuspendLayout();
            Schrittweiten_GroupBox.SuspendLayout();
            Gest_Neue_GroupBox.SuspendLayout();
            Gest_Leben_GroupBox.SuspendLayout();
            SuspendLayout();

            // OK
            OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            OK.DialogResult = DialogResult.OK;
            OK.Location = new Point(12, 264);
            OK.Name = "OK";
            OK.Size = new Size(75, 23);
            OK.TabIndex = 20;
            OK.Text = "OK";
            OK.Click += OKButton_Click;

            // Abbrechen
            Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Abbrechen.DialogResult = DialogResult.Cancel;
            Abbrechen.Location = new Point(102, 264);
            Abbrechen.Name = "Abbrechen";
            Abbrechen.Size = new Size(75, 23);
            Abbrechen.TabIndex = 21;
            Abbrechen.Text = "Abbrechen";
            Abbrechen.Click += AbbrechenButton_Click;

            // Hilfe
            Hilfe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Hilfe.Location = new Point(192, 264);
            Hilfe.Name = "Hilfe";
            Hilfe.Size = new Size(75, 23);
            Hilfe.TabIndex = 22;
            Hilfe.Text = "Hilfe";
            Hilfe.Click += HilfeButton_Click;

            // tabControl1
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(Programm_TabPage);
            tabControl1.Controls.Add(Generationen_TabPage);
            tabControl1.Controls.Add(Ebenen_TabPage);
            tabControl1.Controls.Add(Gestalten_TabPage);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(341, 256);
            tabControl1.TabIndex = 23;

            // Programm_TabPage
            Programm_TabPage.Controls.Add(PauseButton);
            Programm_TabPage.Controls.Add(InfoButton);
            Programm_TabPage.Controls.Add(SpeicherbedarfGroupBox_Panel);
            Programm_TabPage.Controls.Add(EbenenGroupBox_Panel);
            Programm_TabPage.Controls.Add(AufrufeGroupBox_Panel);
            Programm_TabPage.Location = new Point(4, 25);
            Programm_TabPage.Name = "Programm_TabPage";
            Programm_TabPage.Size = new Size(333, 227);
            Programm_TabPage.Text = "Programm";

            // PauseButton
            PauseButton.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            PauseButton.Location = new Point(20, 27);
            PauseButton.Name = "PauseButton";
            PauseButton.Size = new Size(88, 23);
            PauseButton.TabIndex = 0;
            PauseButton.Text = "Pause / Start";
            PauseButton.Click += PauseButton_Click;

            // InfoButton
            InfoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            InfoButton.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            InfoButton.Location = new Point(243, 191);
            InfoButton.Name = "InfoButton";
            InfoButton.Size = new Size(75, 23);
            InfoButton.TabIndex = 10;
            InfoButton.Text = "über...";
            InfoButton.Click += InfoButton_Click;

            // SpeicherbedarfGroupBox_Panel
            SpeicherbedarfGroupBox_Panel.Controls.Add(SpeicherbedarfLabel);
            SpeicherbedarfGroupBox_Panel.Controls.Add(SpeicherbedarfGroupBox);
            SpeicherbedarfGroupBox_Panel.Location = new Point(130, 90);
            SpeicherbedarfGroupBox_Panel.Name = "SpeicherbedarfGroupBox_Panel";
            SpeicherbedarfGroupBox_Panel.Size = new Size(124, 60);

            // SpeicherbedarfLabel
            SpeicherbedarfLabel.Location = new Point(9, 24);
            SpeicherbedarfLabel.Name = "SpeicherbedarfLabel";
            SpeicherbedarfLabel.Size = new Size(88, 24);
            SpeicherbedarfLabel.TextAlign = ContentAlignment.TopCenter;

            // SpeicherbedarfGroupBox
            SpeicherbedarfGroupBox.Location = new Point(8, 4);
            SpeicherbedarfGroupBox.Name = "SpeicherbedarfGroupBox";
            SpeicherbedarfGroupBox.Size = new Size(110, 20);
            SpeicherbedarfGroupBox.Text = "Speicherbedarf";
            SpeicherbedarfGroupBox.TextAlign = ContentAlignment.TopCenter;

            // EbenenGroupBox_Panel
            EbenenGroupBox_Panel.Controls.Add(EbenenLabel);
            EbenenGroupBox_Panel.Controls.Add(EbenenGroupBox);
            EbenenGroupBox_Panel.Location = new Point(12, 90);
            EbenenGroupBox_Panel.Name = "EbenenGroupBox_Panel";
            EbenenGroupBox_Panel.Size = new Size(100, 60);

            // EbenenLabel
            EbenenLabel.Location = new Point(9, 24);
            EbenenLabel.Name = "EbenenLabel";
            EbenenLabel.Size = new Size(80, 24);
            EbenenLabel.TextAlign = ContentAlignment.TopCenter;

            // EbenenGroupBox
            EbenenGroupBox.Location = new Point(3, 4);
            EbenenGroupBox.Name = "EbenenGroupBox";
            EbenenGroupBox.Size = new Size(94, 20);
            EbenenGroupBox.Text = "Ebenen";
            EbenenGroupBox.TextAlign = ContentAlignment.TopCenter;

            // AufrufeGroupBox_Panel
            AufrufeGroupBox_Panel.Controls.Add(AufrufeLabel);
            AufrufeGroupBox_Panel.Controls.Add(AufrufeGroupBox);
            AufrufeGroupBox_Panel.Location = new Point(130, 13);
            AufrufeGroupBox_Panel.Name = "AufrufeGroupBox_Panel";
            AufrufeGroupBox_Panel.Size = new Size(100, 60);

            // AufrufeLabel
            AufrufeLabel.Location = new Point(9, 24);
            AufrufeLabel.Name = "AufrufeLabel";
            AufrufeLabel.Size = new Size(80, 24);
            AufrufeLabel.TextAlign = ContentAlignment.TopCenter;

            // AufrufeGroupBox
            AufrufeGroupBox.Location = new Point(3, 4);
            AufrufeGroupBox.Name = "AufrufeGroupBox";
            AufrufeGroupBox.Size = new Size(94, 20);
            AufrufeGroupBox.Text = "Ebenen / s";
            AufrufeGroupBox.TextAlign = ContentAlignment.TopCenter;

            // Generationen_TabPage
            Generationen_TabPage.Controls.Add(Rechenregel_GroupBox);
            Generationen_TabPage.Controls.Add(Schrittweite_GroupBox);
            Generationen_TabPage.Controls.Add(Mindestzeit_GroupBox);
            Generationen_TabPage.Location = new Point(4, 25);
            Generationen_TabPage.Name = "Generationen_TabPage";
            Generationen_TabPage.Size = new Size(333, 227);
            Generationen_TabPage.Text = "Generationen";

            // Rechenregel_GroupBox
            Rechenregel_GroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Rechenregel_GroupBox.Controls.Add(RRDateiname_Label);
            Rechenregel_GroupBox.Controls.Add(Rechenregel_Label);
            Rechenregel_GroupBox.Controls.Add(RR_Laden_Button);
            Rechenregel_GroupBox.Controls.Add(RR_Speichern_Button);
            Rechenregel_GroupBox.Controls.Add(Rechenregel_ComboBox);
            Rechenregel_GroupBox.Location = new Point(12, 6);
            Rechenregel_GroupBox.Name = "Rechenregel_GroupBox";
            Rechenregel_GroupBox.Size = new Size(313, 155);

            // RRDateiname_Label
            RRDateiname_Label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            RRDateiname_Label.Location = new Point(7, 104);
            RRDateiname_Label.Name = "RRDateiname_Label";
            RRDateiname_Label.Size = new Size(289, 24);

            // Rechenregel_Label
            Rechenregel_Label.Location = new Point(7, 0);
            Rechenregel_Label.Name = "Rechenregel_Label";
            Rechenregel_Label.Size = new Size(300, 20);
            Rechenregel_Label.Text = "Rechenregel";

            // RR_Laden_Button
            RR_Laden_Button.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            RR_Laden_Button.Location = new Point(115, 64);
            RR_Laden_Button.Name = "RR_Laden_Button";
            RR_Laden_Button.Size = new Size(95, 23);
            RR_Laden_Button.TabIndex = 2;
            RR_Laden_Button.Text = "Laden...";
            RR_Laden_Button.Click += RR_Laden_Button_Click;

            // RR_Speichern_Button
            RR_Speichern_Button.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            RR_Speichern_Button.Location = new Point(7, 64);
            RR_Speichern_Button.Name = "RR_Speichern_Button";
            RR_Speichern_Button.Size = new Size(95, 23);
            RR_Speichern_Button.TabIndex = 1;
            RR_Speichern_Button.Text = "Speichern...";
            RR_Speichern_Button.Click += RR_Speichern_Button_Click;

            // Rechenregel_ComboBox
            Rechenregel_ComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Rechenregel_ComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            Rechenregel_ComboBox.Location = new Point(7, 20);
            Rechenregel_ComboBox.Name = "Rechenregel_ComboBox";
            Rechenregel_ComboBox.Size = new Size(300, 23);
            Rechenregel_ComboBox.TabIndex = 0;
            Rechenregel_ComboBox.LostFocus += Rechenregel_ComboBox_LostFocus;
            Rechenregel_ComboBox.SelectedIndexChanged += Rechenregel_ComboBox_SelectedIndexChanged;

            // Schrittweite_GroupBox
            Schrittweite_GroupBox.Controls.Add(Schrittweite_Label);
            Schrittweite_GroupBox.Controls.Add(Schrittweite_ScrollBar);
            Schrittweite_GroupBox.Controls.Add(Schrittweite_TextBox);
            Schrittweite_GroupBox.Location = new Point(127, 167);
            Schrittweite_GroupBox.Name = "Schrittweite_GroupBox";
            Schrittweite_GroupBox.Size = new Size(152, 50);

            // Schrittweite_Label
            Schrittweite_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Schrittweite_Label.Location = new Point(7, 0);
            Schrittweite_Label.Name = "Schrittweite_Label";
            Schrittweite_Label.Size = new Size(139, 16);
            Schrittweite_Label.Text = "Schrittweite";

            // Schrittweite_ScrollBar
            Schrittweite_ScrollBar.LargeChange = 1;
            Schrittweite_ScrollBar.Location = new Point(55, 20);
            Schrittweite_ScrollBar.Maximum = 1000;
            Schrittweite_ScrollBar.Name = "Schrittweite_ScrollBar";
            Schrittweite_ScrollBar.Size = new Size(16, 24);
            Schrittweite_ScrollBar.TabIndex = 1;
            Schrittweite_ScrollBar.Value = 1;
            Schrittweite_ScrollBar.ValueChanged += Schrittweite_ScrollBar_ValueChanged;

            // Schrittweite_TextBox
            Schrittweite_TextBox.Location = new Point(7, 21);
            Schrittweite_TextBox.MaxLength = 5;
            Schrittweite_TextBox.Name = "Schrittweite_TextBox";
            Schrittweite_TextBox.Size = new Size(64, 23);
            Schrittweite_TextBox.TabIndex = 4;
            Schrittweite_TextBox.LostFocus += Schrittweite_TextBox_LostFocus;

            // Mindestzeit_GroupBox
            Mindestzeit_GroupBox.Controls.Add(Mindestzeit_Label);
            Mindestzeit_GroupBox.Controls.Add(Mindestzeit_ScrollBar);
            Mindestzeit_GroupBox.Controls.Add(Mindestzeit_TextBox);
            Mindestzeit_GroupBox.Location = new Point(12, 167);
            Mindestzeit_GroupBox.Name = "Mindestzeit_GroupBox";
            Mindestzeit_GroupBox.Size = new Size(102, 50);

            // Mindestzeit_Label
            Mindestzeit_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Mindestzeit_Label.Location = new Point(7, 0);
            Mindestzeit_Label.Name = "Mindestzeit_Label";
            Mindestzeit_Label.Size = new Size(92, 16);
            Mindestzeit_Label.Text = "Mindestzeit";

            // Mindestzeit_ScrollBar
            Mindestzeit_ScrollBar.LargeChange = 1;
            Mindestzeit_ScrollBar.Location = new Point(55, 20);
            Mindestzeit_ScrollBar.Maximum = 1000;
            Mindestzeit_ScrollBar.Name = "Mindestzeit_ScrollBar";
            Mindestzeit_ScrollBar.Size = new Size(16, 24);
            Mindestzeit_ScrollBar.TabIndex = 1;
            Mindestzeit_ScrollBar.Value = 5;
            Mindestzeit_ScrollBar.ValueChanged += Mindestzeit_ScrollBar_ValueChanged;

            // Mindestzeit_TextBox
            Mindestzeit_TextBox.Location = new Point(7, 21);
            Mindestzeit_TextBox.MaxLength = 5;
            Mindestzeit_TextBox.Name = "Mindestzeit_TextBox";
            Mindestzeit_TextBox.Size = new Size(64, 23);
            Mindestzeit_TextBox.TabIndex = 3;
            Mindestzeit_TextBox.LostFocus += Mindestzeit_TextBox_LostFocus;

            // Ebenen_TabPage
            Ebenen_TabPage.Controls.Add(Darstellung_GroupBox);
            Ebenen_TabPage.Controls.Add(Ebenen_SW_GroupBox);
            Ebenen_TabPage.Controls.Add(Ebenen_MZ_GroupBox);
            Ebenen_TabPage.Location = new Point(4, 25);
            Ebenen_TabPage.Name = "Ebenen_TabPage";
            Ebenen_TabPage.Size = new Size(333, 227);
            Ebenen_TabPage.Text = "Ebenen";

            // Darstellung_GroupBox
            Darstellung_GroupBox.Controls.Add(nur_Konturen_CheckBox);
            Darstellung_GroupBox.Controls.Add(Darstellung_Label);
            Darstellung_GroupBox.Controls.Add(Ebenen_2D_RadioButton);
            Darstellung_GroupBox.Controls.Add(Form2_3D_RadioButton);
            Darstellung_GroupBox.Controls.Add(Form1_3D_RadioButton);
            Darstellung_GroupBox.Controls.Add(Ansicht_3D_RadioButton);
            Darstellung_GroupBox.Controls.Add(Ansicht_2D_RadioButton);
            Darstellung_GroupBox.Controls.Add(Ebenen_3D_RadioButton);
            Darstellung_GroupBox.Location = new Point(12, 12);
            Darstellung_GroupBox.Name = "Darstellung_GroupBox";
            Darstellung_GroupBox.Size = new Size(267, 106);

            // Darstellung_Label
            Darstellung_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Darstellung_Label.Location = new Point(10, 0);
            Darstellung_Label.Name = "Darstellung_Label";
            Darstellung_Label.Size = new Size(121, 16);
            Darstellung_Label.Text = "Darstellung";

            // Ebenen_2D_RadioButton
            Ebenen_2D_RadioButton.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Ebenen_2D_RadioButton.Location = new Point(10, 14);
            Ebenen_2D_RadioButton.Name = "Ebenen_2D_RadioButton";
            Ebenen_2D_RadioButton.Size = new Size(121, 24);
            Ebenen_2D_RadioButton.TabIndex = 11;
            Ebenen_2D_RadioButton.Text = "&2D-Ebenen";
            Ebenen_2D_RadioButton.Click += Ebenen_Darstellung_RadioButton_Click;

            // Form2_3D_RadioButton
            Form2_3D_RadioButton.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Form2_3D_RadioButton.Location = new Point(140, 34);
            Form2_3D_RadioButton.Name = "Form2_3D_RadioButton";
            Form2_3D_RadioButton.Size = new Size(121, 24);
            Form2_3D_RadioButton.TabIndex = 15;
            Form2_3D_RadioButton.Text = "3D-&Form 2";
            Form2_3D_RadioButton.Click += Ebenen_Darstellung_RadioButton_Click;

            // Form1_3D_RadioButton
            Form1_3D_RadioButton.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Form1_3D_RadioButton.Location = new Point(140, 14);
            Form1_3D_RadioButton.Name = "Form1_3D_RadioButton";
            Form1_3D_RadioButton.Size = new Size(121, 24);
            Form1_3D_RadioButton.TabIndex = 15;
            Form1_3D_RadioButton.Text = "3D-&Form 1";
            Form1_3D_RadioButton.Click += Ebenen_Darstellung_RadioButton_Click;

            // Ansicht_3D_RadioButton
            Ansicht_3D_RadioButton.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Ansicht_3D_RadioButton.Location = new Point(10, 74);
            Ansicht_3D_RadioButton.Name = "Ansicht_3D_RadioButton";
            Ansicht_3D_RadioButton.Size = new Size(121, 24);
            Ansicht_3D_RadioButton.TabIndex = 14;
            Ansicht_3D_RadioButton.Text = "3D-&Ansicht";
            Ansicht_3D_RadioButton.Click += Ebenen_Darstellung_RadioButton_Click;

            // Ansicht_2D_RadioButton
            Ansicht_2D_RadioButton.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Ansicht_2D_RadioButton.Location = new Point(10, 34);
            Ansicht_2D_RadioButton.Name = "Ansicht_2D_RadioButton";
            Ansicht_2D_RadioButton.Size = new Size(121, 24);
            Ansicht_2D_RadioButton.TabIndex = 12;
            Ansicht_2D_RadioButton.Text = "2&D-Ansicht";
            Ansicht_2D_RadioButton.Click += Ebenen_Darstellung_RadioButton_Click;

            // Ebenen_3D_RadioButton
            Ebenen_3D_RadioButton.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Ebenen_3D_RadioButton.Location = new Point(10, 54);
            Ebenen_3D_RadioButton.Name = "Ebenen_3D_RadioButton";
            Ebenen_3D_RadioButton.Size = new Size(121, 24);
            Ebenen_3D_RadioButton.TabIndex = 13;
            Ebenen_3D_RadioButton.Text = "&3D-Ebenen";
            Ebenen_3D_RadioButton.Click += Ebenen_Darstellung_RadioButton_Click;

            // Ebenen_SW_GroupBox
            Ebenen_SW_GroupBox.Controls.Add(Ebenen_SW_Label);
            Ebenen_SW_GroupBox.Controls.Add(Ebenen_SW_ScrollBar);
            Ebenen_SW_GroupBox.Controls.Add(Ebenen_SW_TextBox);
            Ebenen_SW_GroupBox.Location = new Point(127, 160);
            Ebenen_SW_GroupBox.Name = "Ebenen_SW_GroupBox";
            Ebenen_SW_GroupBox.Size = new Size(152, 50);

            // Ebenen_SW_Label
            Ebenen_SW_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Ebenen_SW_Label.Location = new Point(7, 0);
            Ebenen_SW_Label.Name = "Ebenen_SW_Label";
            Ebenen_SW_Label.Size = new Size(139, 16);
            Ebenen_SW_Label.Text = "Schrittweite";

            // Ebenen_SW_ScrollBar
            Ebenen_SW_ScrollBar.LargeChange = 1;
            Ebenen_SW_ScrollBar.Location = new Point(55, 20);
            Ebenen_SW_ScrollBar.Maximum = 1000;
            Ebenen_SW_ScrollBar.Name = "Ebenen_SW_ScrollBar";
            Ebenen_SW_ScrollBar.Size = new Size(16, 24);
            Ebenen_SW_ScrollBar.TabIndex = 1;
            Ebenen_SW_ScrollBar.Value = 1;
            Ebenen_SW_ScrollBar.ValueChanged += Ebenen_SW_ScrollBar_ValueChanged;

            // Ebenen_SW_TextBox
            Ebenen_SW_TextBox.Location = new Point(7, 21);
            Ebenen_SW_TextBox.MaxLength = 5;
            Ebenen_SW_TextBox.Name = "Ebenen_SW_TextBox";
            Ebenen_SW_TextBox.Size = new Size(64, 23);
            Ebenen_SW_TextBox.TabIndex = 4;
            Ebenen_SW_TextBox.LostFocus += Ebenen_SW_TextBox_LostFocus;

            // Ebenen_MZ_GroupBox
            Ebenen_MZ_GroupBox.Controls.Add(Ebenen_MZ_Label);
            Ebenen_MZ_GroupBox.Controls.Add(Ebenen_MZ_ScrollBar);
            Ebenen_MZ_GroupBox.Controls.Add(Ebenen_MZ_TextBox);
            Ebenen_MZ_GroupBox.Location = new Point(12, 160);
            Ebenen_MZ_GroupBox.Name = "Ebenen_MZ_GroupBox";
            Ebenen_MZ_GroupBox.Size = new Size(102, 50);

            // Ebenen_MZ_Label
            Ebenen_MZ_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Ebenen_MZ_Label.Location = new Point(7, 0);
            Ebenen_MZ_Label.Name = "Ebenen_MZ_Label";
            Ebenen_MZ_Label.Size = new Size(92, 16);
            Ebenen_MZ_Label.Text = "Mindestzeit";

            // Ebenen_MZ_ScrollBar
            Ebenen_MZ_ScrollBar.LargeChange = 1;
            Ebenen_MZ_ScrollBar.Location = new Point(55, 20);
            Ebenen_MZ_ScrollBar.Maximum = 1000;
            Ebenen_MZ_ScrollBar.Name = "Ebenen_MZ_ScrollBar";
            Ebenen_MZ_ScrollBar.Size = new Size(16, 24);
            Ebenen_MZ_ScrollBar.TabIndex = 1;
            Ebenen_MZ_ScrollBar.Value = 5;
            Ebenen_MZ_ScrollBar.ValueChanged += Ebenen_MZ_ScrollBar_ValueChanged;

            // Ebenen_MZ_TextBox
            Ebenen_MZ_TextBox.Location = new Point(7, 21);
            Ebenen_MZ_TextBox.MaxLength = 5;
            Ebenen_MZ_TextBox.Name = "Ebenen_MZ_TextBox";
            Ebenen_MZ_TextBox.Size = new Size(64, 23);
            Ebenen_MZ_TextBox.TabIndex = 3;
            Ebenen_MZ_TextBox.LostFocus += Ebenen_MZ_TextBox_LostFocus;

            // Gestalten_TabPage
            Gestalten_TabPage.Controls.Add(Generation_GroupBox);
            Gestalten_TabPage.Controls.Add(Schrittweiten_GroupBox);
            Gestalten_TabPage.Controls.Add(Gest_Speichern_Button);
            Gestalten_TabPage.Controls.Add(Gest_Laden_Button);
            Gestalten_TabPage.Controls.Add(Gest_RR_Liste_CheckBox);
            Gestalten_TabPage.Controls.Add(Gest_aktivieren_CheckBox);
            Gestalten_TabPage.Location = new Point(4, 25);
            Gestalten_TabPage.Name = "Gestalten_TabPage";
            Gestalten_TabPage.Size = new Size(333, 227);
            Gestalten_TabPage.Text = "Gestalten";

            // Generation_GroupBox
            Generation_GroupBox.Controls.Add(Generation_Label);
            Generation_GroupBox.Controls.Add(Gest_Nachfrage_CheckBox);
            Generation_GroupBox.Controls.Add(Gest_Ende_GroupBox);
            Generation_GroupBox.Controls.Add(Gest_Wechsel_GroupBox);
            Generation_GroupBox.Location = new Point(120, 116);
            Generation_GroupBox.Name = "Generation_GroupBox";
            Generation_GroupBox.Size = new Size(190, 100);

            // Generation_Label
            Generation_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Generation_Label.Location = new Point(4, 0);
            Generation_Label.Name = "Generation_Label";
            Generation_Label.Size = new Size(173, 18);
            Generation_Label.Text = "Generation";

            // Gest_Nachfrage_CheckBox
            Gest_Nachfrage_CheckBox.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            Gest_Nachfrage_CheckBox.Location = new Point(10, 72);
            Gest_Nachfrage_CheckBox.Name = "Gest_Nachfrage_CheckBox";
            Gest_Nachfrage_CheckBox.Size = new Size(170, 24);
            Gest_Nachfrage_CheckBox.TabIndex = 18;
            Gest_Nachfrage_CheckBox.Text = "Nachfrage vor Generation 0";
            Gest_Nachfrage_CheckBox.Click += GestaltenDialogseite_CheckBox_Click;

            // Gest_Ende_GroupBox
            Gest_Ende_GroupBox.Controls.Add(Gest_Ende_Label);
            Gest_Ende_GroupBox.Controls.Add(Gest_Ende_ScrollBar);
            Gest_Ende_GroupBox.Controls.Add(Gest_Ende_TextBox);
            Gest_Ende_GroupBox.Location = new Point(100, 20);
            Gest_Ende_GroupBox.Name = "Gest_Ende_GroupBox";
            Gest_Ende_GroupBox.Size = new Size(80, 47);

            // Gest_Ende_Label
            Gest_Ende_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Gest_Ende_Label.Location = new Point(3, -1);
            Gest_Ende_Label.Name = "Gest_Ende_Label";
            Gest_Ende_Label.Size = new Size(74, 16);
            Gest_Ende_Label.Text = "Ende";

            // Gest_Ende_ScrollBar
            Gest_Ende_ScrollBar.LargeChange = 1;
            Gest_Ende_ScrollBar.Location = new Point(52, 17);
            Gest_Ende_ScrollBar.Maximum = 1001;
            Gest_Ende_ScrollBar.Name = "Gest_Ende_ScrollBar";
            Gest_Ende_ScrollBar.Size = new Size(16, 24);
            Gest_Ende_ScrollBar.TabIndex = 17;
            Gest_Ende_ScrollBar.Value = 320;
            Gest_Ende_ScrollBar.ValueChanged += Gest_Ende_ScrollBar_ValueChanged;

            // Gest_Ende_TextBox
            Gest_Ende_TextBox.Location = new Point(12, 18);
            Gest_Ende_TextBox.MaxLength = 5;
            Gest_Ende_TextBox.Name = "Gest_Ende_TextBox";
            Gest_Ende_TextBox.Size = new Size(56, 23);
            Gest_Ende_TextBox.TabIndex = 16;
            Gest_Ende_TextBox.LostFocus += Gest_Ende_TextBox_LostFocus;

            // Gest_Wechsel_GroupBox
            Gest_Wechsel_GroupBox.Controls.Add(Gest_Wechsel_Label);
            Gest_Wechsel_GroupBox.Controls.Add(Gest_Wechsel_ScrollBar);
            Gest_Wechsel_GroupBox.Controls.Add(Gest_Wechsel_TextBox);
            Gest_Wechsel_GroupBox.Location = new Point(10, 20);
            Gest_Wechsel_GroupBox.Name = "Gest_Wechsel_GroupBox";
            Gest_Wechsel_GroupBox.Size = new Size(80, 47);

            // Gest_Wechsel_Label
            Gest_Wechsel_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Gest_Wechsel_Label.Location = new Point(3, -1);
            Gest_Wechsel_Label.Name = "Gest_Wechsel_Label";
            Gest_Wechsel_Label.Size = new Size(74, 16);
            Gest_Wechsel_Label.Text = "Wechsel";

            // Gest_Wechsel_ScrollBar
            Gest_Wechsel_ScrollBar.LargeChange = 1;
            Gest_Wechsel_ScrollBar.Location = new Point(52, 17);
            Gest_Wechsel_ScrollBar.Maximum = 1001;
            Gest_Wechsel_ScrollBar.Name = "Gest_Wechsel_ScrollBar";
            Gest_Wechsel_ScrollBar.Size = new Size(16, 24);
            Gest_Wechsel_ScrollBar.TabIndex = 13;
            Gest_Wechsel_ScrollBar.Value = 32;
            Gest_Wechsel_ScrollBar.ValueChanged += Gest_Wechsel_ScrollBar_ValueChanged;

            // Gest_Wechsel_TextBox
            Gest_Wechsel_TextBox.Location = new Point(12, 18);
            Gest_Wechsel_TextBox.MaxLength = 5;
            Gest_Wechsel_TextBox.Name = "Gest_Wechsel_TextBox";
            Gest_Wechsel_TextBox.Size = new Size(56, 23);
            Gest_Wechsel_TextBox.TabIndex = 12;
            Gest_Wechsel_TextBox.LostFocus += Gest_Wechsel_TextBox_LostFocus;

            // Schrittweiten_GroupBox
            Schrittweiten_GroupBox.Controls.Add(Schrittweiten_Label);
            Schrittweiten_GroupBox.Controls.Add(Gest_zufaellig_CheckBox);
            Schrittweiten_GroupBox.Controls.Add(Gest_Neue_GroupBox);
            Schrittweiten_GroupBox.Controls.Add(Gest_Leben_GroupBox);
            Schrittweiten_GroupBox.Location = new Point(120, 10);
            Schrittweiten_GroupBox.Name = "Schrittweiten_GroupBox";
            Schrittweiten_GroupBox.Size = new Size(190, 100);

            // Schrittweiten_Label
            Schrittweiten_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Schrittweiten_Label.Location = new Point(4, 0);
            Schrittweiten_Label.Name = "Schrittweiten_Label";
            Schrittweiten_Label.Size = new Size(176, 18);
            Schrittweiten_Label.Text = "Schrittweiten";

            // Gest_zufaellig_CheckBox
            Gest_zufaellig_CheckBox.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            Gest_zufaellig_CheckBox.Location = new Point(10, 72);
            Gest_zufaellig_CheckBox.Name = "Gest_zufaellig_CheckBox";
            Gest_zufaellig_CheckBox.Size = new Size(170, 24);
            Gest_zufaellig_CheckBox.TabIndex = 18;
            Gest_zufaellig_CheckBox.Text = "zufällig in diesem Bereich";
            Gest_zufaellig_CheckBox.Click += GestaltenDialogseite_CheckBox_Click;

            // Gest_Neue_GroupBox
            Gest_Neue_GroupBox.Controls.Add(Gest_Neue_Label);
            Gest_Neue_GroupBox.Controls.Add(Gest_Neue_ScrollBar);
            Gest_Neue_GroupBox.Controls.Add(Gest_Neue_TextBox);
            Gest_Neue_GroupBox.Location = new Point(98, 20);
            Gest_Neue_GroupBox.Name = "Gest_Neue_GroupBox";
            Gest_Neue_GroupBox.Size = new Size(87, 47);

            // Gest_Neue_Label
            Gest_Neue_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Gest_Neue_Label.Location = new Point(3, 0);
            Gest_Neue_Label.Name = "Gest_Neue_Label";
            Gest_Neue_Label.Size = new Size(74, 16);
            Gest_Neue_Label.Text = "Neue";

            // Gest_Neue_ScrollBar
            Gest_Neue_ScrollBar.LargeChange = 1;
            Gest_Neue_ScrollBar.Location = new Point(69, 17);
            Gest_Neue_ScrollBar.Maximum = 67108864;
            Gest_Neue_ScrollBar.Minimum = -1;
            Gest_Neue_ScrollBar.Name = "Gest_Neue_ScrollBar";
            Gest_Neue_ScrollBar.Size = new Size(16, 24);
            Gest_Neue_ScrollBar.TabIndex = 17;
            Gest_Neue_ScrollBar.Value = 2;
            Gest_Neue_ScrollBar.ValueChanged += Gest_Neue_ScrollBar_ValueChanged;

            // Gest_Neue_TextBox
            Gest_Neue_TextBox.Location = new Point(3, 18);
            Gest_Neue_TextBox.MaxLength = 8;
            Gest_Neue_TextBox.Name = "Gest_Neue_TextBox";
            Gest_Neue_TextBox.Size = new Size(82, 23);
            Gest_Neue_TextBox.TabIndex = 16;
            Gest_Neue_TextBox.LostFocus += Gest_Neue_TextBox_LostFocus;

            // Gest_Leben_GroupBox
            Gest_Leben_GroupBox.Controls.Add(Gest_Leben_Label);
            Gest_Leben_GroupBox.Controls.Add(Gest_Leben_ScrollBar);
            Gest_Leben_GroupBox.Controls.Add(Gest_Leben_TextBox);
            Gest_Leben_GroupBox.Location = new Point(3, 20);
            Gest_Leben_GroupBox.Name = "Gest_Leben_GroupBox";
            Gest_Leben_GroupBox.Size = new Size(92, 47);

            // Gest_Leben_Label
            Gest_Leben_Label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Gest_Leben_Label.Location = new Point(3, 0);
            Gest_Leben_Label.Name = "Gest_Leben_Label";
            Gest_Leben_Label.Size = new Size(74, 16);
            Gest_Leben_Label.Text = "Leben";

            // Gest_Leben_ScrollBar
            Gest_Leben_ScrollBar.LargeChange = 1;
            Gest_Leben_ScrollBar.Location = new Point(73, 17);
            Gest_Leben_ScrollBar.Maximum = 134217728;
            Gest_Leben_ScrollBar.Minimum = -1;
            Gest_Leben_ScrollBar.Name = "Gest_Leben_ScrollBar";
            Gest_Leben_ScrollBar.Size = new Size(16, 24);
            Gest_Leben_ScrollBar.TabIndex = 13;
            Gest_Leben_ScrollBar.Value = 1;
            Gest_Leben_ScrollBar.ValueChanged += Gest_Leben_ScrollBar_ValueChanged;

            // Gest_Leben_TextBox
            Gest_Leben_TextBox.Location = new Point(4, 18);
            Gest_Leben_TextBox.MaxLength = 9;
            Gest_Leben_TextBox.Name = "Gest_Leben_TextBox";
            Gest_Leben_TextBox.Size = new Size(84, 23);
            Gest_Leben_TextBox.TabIndex = 12;
            Gest_Leben_TextBox.LostFocus += Gest_Leben_TextBox_LostFocus;

            // Gest_Speichern_Button
            Gest_Speichern_Button.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Gest_Speichern_Button.Location = new Point(8, 172);
            Gest_Speichern_Button.Name = "Gest_Speichern_Button";
            Gest_Speichern_Button.Size = new Size(86, 23);
            Gest_Speichern_Button.TabIndex = 6;
            Gest_Speichern_Button.Text = "Speichern...";
            Gest_Speichern_Button.Click += Gest_Speichern_Button_Click;

            // Gest_Laden_Button
            Gest_Laden_Button.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Gest_Laden_Button.Location = new Point(8, 126);
            Gest_Laden_Button.Name = "Gest_Laden_Button";
            Gest_Laden_Button.Size = new Size(86, 23);
            Gest_Laden_Button.TabIndex = 5;
            Gest_Laden_Button.Text = "Laden...";
            Gest_Laden_Button.Click += Gest_Laden_Button_Click;

            // Gest_RR_Liste_CheckBox
            Gest_RR_Liste_CheckBox.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Gest_RR_Liste_CheckBox.Location = new Point(10, 60);
            Gest_RR_Liste_CheckBox.Name = "Gest_RR_Liste_CheckBox";
            Gest_RR_Liste_CheckBox.Size = new Size(102, 17);
            Gest_RR_Liste_CheckBox.TabIndex = 1;
            Gest_RR_Liste_CheckBox.Text = "aus RR-Liste";
            Gest_RR_Liste_CheckBox.Click += GestaltenDialogseite_CheckBox_Click;

            // Gest_aktivieren_CheckBox
            Gest_aktivieren_CheckBox.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Gest_aktivieren_CheckBox.Location = new Point(10, 20);
            Gest_aktivieren_CheckBox.Name = "Gest_aktivieren_CheckBox";
            Gest_aktivieren_CheckBox.Size = new Size(102, 17);
            Gest_aktivieren_CheckBox.TabIndex = 0;
            Gest_aktivieren_CheckBox.Text = "aktivieren";
            Gest_aktivieren_CheckBox.Click += GestaltenDialogseite_CheckBox_Click;

            // nur_Konturen_CheckBox
            nur_Konturen_CheckBox.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            nur_Konturen_CheckBox.Location = new Point(140, 60);
            nur_Konturen_CheckBox.Name = "nur_Konturen_CheckBox";
            nur_Konturen_CheckBox.Size = new Size(168, 29);
            nur_Konturen_CheckBox.TabIndex = 16;
            nur_Konturen_CheckBox.Text = "nur die Konturen";
            nur_Konturen_CheckBox.Click += EbenenDialogseite_CheckBox_Click;

            // ABLAUF_DIALOG
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new Size(341, 297);
            Controls.Add(tabControl1);
            Controls.Add(OK);
            Controls.Add(Hilfe);
            Controls.Add(Abbrechen);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ABLAUF_DIALOG";
            Text = "Ablauf Color 3D LIFE";
            tabControl1.ResumeLayout(false);
            Programm_TabPage.ResumeLayout(false);
            SpeicherbedarfGroupBox_Panel.ResumeLayout(false);
            EbenenGroupBox_Panel.ResumeLayout(false);
            AufrufeGroupBox_Panel.ResumeLayout(false);
            Generationen_TabPage.ResumeLayout(false);
            Rechenregel_GroupBox.ResumeLayout(false);
            Schrittweite_GroupBox.ResumeLayout(false);
            Mindestzeit_GroupBox.ResumeLayout(false);
            Ebenen_TabPage.ResumeLayout(false);
            Darstellung_GroupBox.ResumeLayout(false);
            Ebenen_SW_GroupBox.ResumeLayout(false);
            Ebenen_MZ_GroupBox.ResumeLayout(false);
            Gestalten_TabPage.ResumeLayout(false);
            Generation_GroupBox.ResumeLayout(false);
            Gest_Ende_GroupBox.ResumeLayout(false);
            Gest_Wechsel_GroupBox.ResumeLayout(false);
            Schrittweiten_GroupBox.ResumeLayout(false);
            Gest_Neue_GroupBox.ResumeLayout(false);
            Gest_Leben_GroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }

        /* ********** EREIGNISPROZEDUREN ********** */

        /* ********** Prozedur: LoadHandler ********** */
        /* Beschreibung: Prozedur für das Ladeereignis des Dialogfensters */
        public void LoadHandler(Object obj, EventArgs ea)
        {
            try
            {
                userlang = BGlobals.User_Language - 1;
                helplang = BGlobals.Help_Language - 1;
                // After the subtraction, only Help_Language values of 7 or more exceed 5; they
                // fall back to the user-language row. Example: Help_Language 7 gives 6, so
                // helplang becomes userlang.
                if (helplang > 5)
                {
                    helplang = userlang;
                }

                // Only on the first Load after OK or Abbrechen (flag false) is the tab page saved
                // by OKButton_Click selected again and the owner's icon copied. On a Load with the
                // flag still true, the current tab is kept.
                if (!CL3DGlobals.Ablaufdialog_Init)
                {
                    tabControl1.SelectedIndex = CL3DGlobals.AblaufDialogSeite;
                    Icon = Owner.Icon;
                }

                // The window title is the language-specific prefix followed by the owner window's
                // title.
                Text = AD_Texte.Dialogtexte[userlang, 0] + Owner.Text;
                Programm_TabPage.Text = AD_Texte.Dialogtexte[userlang, 1];
                Generationen_TabPage.Text = AD_Texte.Dialogtexte[userlang, 2];
                Ebenen_TabPage.Text = AD_Texte.Dialogtexte[userlang, 3];
                Gestalten_TabPage.Text = AD_Texte.Dialogtexte[userlang, 4];
                // Basistexte rows 0, 1 and 2 hold the OK, Abbrechen and Hilfe captions.
                OK.Text = AD_Texte.Basistexte[userlang, 0, 0];
                Abbrechen.Text = AD_Texte.Basistexte[userlang, 1, 0];
                Hilfe.Text = AD_Texte.Basistexte[userlang, 2, 0];

                // Dialogseiten
                Programm_Init(true, true);
                // Each page init reads Ablaufdialog_Init, which is still false on the first Load
                // after OK or Abbrechen, so all four pages take their Abbr* copy before the flag
                // is set true below. Moving that assignment above these calls would skip the
                // copies. Each init has its own try block, so a failure in one page does not stop
                // the others from being filled.
                Generationen_Init(true, true);
                Ebenen_Init(true, true);
                Gestalten_Init(true, true);

                //---
                CL3DGlobals.Ablaufdialog_Init = true;
            }
            catch (Exception e)
            {
                // A failure in the load itself, such as a missing owner or a language index
                // outside the tables, is logged, and the steps after it are skipped.
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* ********** Prozedur: OnClosed ********** */
        /* Beschreibung: Prozedur für das Schließen-Ereignis des Dialogfensters */
        protected override void OnClosed(EventArgs ea)
        {
            try
            {
                /* Timer deaktivieren */
                CLifeSDlgSekTimer.Enabled = false;
                // The timer is stopped and its handler detached before disposing, so no Tick
                // reaches AufrufeSekTimer after the Dispose call below has disposed the labels it
                // writes to.
                CLifeSDlgSekTimer.Tick -= AufrufeSekTimer;
                CLifeSDlgSekTimer.Dispose();
                // Null marks the timer as gone, so a later Programm_Init on this object would
                // create a new one.
                CLifeSDlgSekTimer = null;

                // Letzte Bereinigungen im Dialogfenster durchführen
                Dispose();

                /* Zeiger auf den Dialog ungültig machen */
                CL3DGlobals.Color3DLIFE.Ablauf_Dialog = null;
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* ********** EREIGNISPROZEDUREN ********** */

        /* Prozedur: OKButton_Click */
        /* Diese Ereignisprozedur wird beim Klick auf den OK-Button aktiviert. */
        private void OKButton_Click(Object sender, EventArgs e)
        {
            try
            {
                // Edits were already written to the globals as they were made, so OK only
                // remembers the active tab for the next opening. It also clears the flag so the
                // next Load takes new Abbr* copies.
                CL3DGlobals.AblaufDialogSeite = tabControl1.SelectedIndex;
                CL3DGlobals.Ablaufdialog_Init = false;
                Close();
            }
            catch (Exception er)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(er, true);
            }
        }

        /* Prozedur: AbbrechenButton_Click */
        /* Diese Ereignisprozedur wird beim Klick auf den Abbrechen-Button aktiviert. */
        private void AbbrechenButton_Click(Object sender, EventArgs e)
        {
            // Undoes every change made since the copies were taken by writing each Abbr* field
            // back into its live setting. This covers edits on all four pages, not only the page
            // currently shown.
            try
            {
                // Rechenregeln
                CL3DGlobals.RRLeben = CL3DGlobals.AbbrRRLeben;          // Betrag des Automaten kopieren
                CL3DGlobals.RRNeue = CL3DGlobals.AbbrRRNeue;            // Betrag des Automaten kopieren
                CL3DGlobals.Mindestzeit = CL3DGlobals.AbbrMindestzeit;  // Mindestzeit
                CL3DGlobals.Schrittweite = CL3DGlobals.AbbrSchrittweite;// Schrittweite
                CL3DGlobals.RRIndex = CL3DGlobals.AbbrRRIndex;          // Positionsmarke setzen
                // The loop bound is inclusive, so RRAdr and AbbrRRAdr need MAXRRINDEX + 1 entries.
                // Each builder is emptied and refilled in place rather than replaced, so the same
                // StringBuilder objects, including those held as combo-box items, carry the
                // restored text.
                for (int i = 0; i <= CLIFE3D_GLOBALS.MAXRRINDEX; i++)
                {
                    CL3DGlobals.RRAdr[i].Remove(0, CL3DGlobals.RRAdr[i].Length);
                    CL3DGlobals.RRAdr[i].Insert(0, CL3DGlobals.AbbrRRAdr[i]);
                }

                // Ebenen
                CL3DGlobals.Ebenen_Darstellung = CL3DGlobals.AbbrEbenen_Darst;
                CL3DGlobals.nur_Konturen = CL3DGlobals.Abbrnur_Konturen;
                CL3DGlobals.Ebenen_Mindestzeit = CL3DGlobals.AbbrEbenen_MZ;
                CL3DGlobals.Ebenen_Schrittweite = CL3DGlobals.AbbrEbenen_SW;

                // Gestalten
                CL3DGlobals.Gestalten = CL3DGlobals.AbbrGestalten;
                CL3DGlobals.ausRRListe = CL3DGlobals.AbbrausRRListe;
                CL3DGlobals.Schrw_Leben = CL3DGlobals.AbbrSchrw_Leben;
                CL3DGlobals.Schrw_Neue = CL3DGlobals.AbbrSchrw_Neue;
                CL3DGlobals.Schrw_Zufall = CL3DGlobals.AbbrSchrw_Zufall;
                CL3DGlobals.Gen_Wechsel = CL3DGlobals.AbbrGen_Wechsel;
                CL3DGlobals.Gen_Ende = CL3DGlobals.AbbrGen_Ende;
                CL3DGlobals.Gen0_Nachfrage = CL3DGlobals.AbbrGen0_Nachfrage;

                CL3DGlobals.Ablaufdialog_Init = false;
                Close();
            }
            catch (Exception er)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(er, true);
            }
        }

        /* Prozedur: HilfeButton_Click */
        /* Diese Ereignisprozedur wird beim Klick auf den Hilfe-Button aktiviert. */
        private void HilfeButton_Click(Object sender, EventArgs e)
        {
            // Picks the help page from the active tab (0 Programm, 1 Generationen, 2 Ebenen, 3
            // Gestalten) and the language folder from Help_Language (1 Deutsch, 2 English, 3
            // Spanish, 4 Portuguese, 5 Italian, 6 French, 7 other). Any other tab index or
            // language number opens nothing.
            int aktseite = tabControl1.SelectedIndex;

            if (aktseite == 0)  // Dialogseite Programm
            {
                switch (BGlobals.Help_Language)
                {
                    case 1:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Deutsch\\clifprogramm.htm");
                        break;
                    case 2:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\English\\clifprogramm.htm");
                        break;
                    case 3:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Spanish\\clifprogramm.htm");
                        break;
                    case 4:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Portuguese\\clifprogramm.htm");
                        break;
                    case 5:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Italian\\clifprogramm.htm");
                        break;
                    case 6:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\French\\clifprogramm.htm");
                        break;
                    case 7:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\other\\clifprogramm.htm");
                        break;
                }
            }
            else if (aktseite == 1)  // Dialogseite Generationen
            {
                // The Generationen page uses clif4egc.htm in the same seven language folders.
                switch (BGlobals.Help_Language)
                {
                    case 1:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Deutsch\\clif4egc.htm");
                        break;
                    case 2:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\English\\clif4egc.htm");
                        break;
                    case 3:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Spanish\\clif4egc.htm");
                        break;
                    case 4:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Portuguese\\clif4egc.htm");
                        break;
                    case 5:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Italian\\clif4egc.htm");
                        break;
                    case 6:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\French\\clif4egc.htm");
                        break;
                    case 7:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\other\\clif4egc.htm");
                        break;
                }
            }
            else if (aktseite == 2)  // Dialogseite Ebenen
            {
                // The Ebenen page uses clifebenen.htm in the same seven language folders.
                switch (BGlobals.Help_Language)
                {
                    case 1:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Deutsch\\clifebenen.htm");
                        break;
                    case 2:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\English\\clifebenen.htm");
                        break;
                    case 3:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Spanish\\clifebenen.htm");
                        break;
                    case 4:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Portuguese\\clifebenen.htm");
                        break;
                    case 5:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Italian\\clifebenen.htm");
                        break;
                    case 6:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\French\\clifebenen.htm");
                        break;
                    case 7:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\other\\clifebenen.htm");
                        break;
                }
            }
            else if (aktseite == 3)  // Dialogseite Gestalten
            {
                // The Gestalten page uses clif66cu.htm in the same seven language folders.
                switch (BGlobals.Help_Language)
                {
                    case 1:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Deutsch\\clif66cu.htm");
                        break;
                    case 2:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\English\\clif66cu.htm");
                        break;
                    case 3:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Spanish\\clif66cu.htm");
                        break;
                    case 4:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Portuguese\\clif66cu.htm");
                        break;
                    case 5:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\Italian\\clif66cu.htm");
                        break;
                    case 6:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\French\\clif66cu.htm");
                        break;
                    case 7:
                        System.Diagnostics.Process.Start("IExplore.exe", "File://" + BGlobals.BPrj.DirectoryPath + "\\HTMLHelp\\other\\clif66cu.htm");
                        break;
                }
            }
        }

        /* ********** PROZEDUREN ZUR FORMULIERUNG DER DIALOGSEITEN ********** */

        /* Prozedur: Programm_Init */
        /* Diese Prozedur stellt die Seite "Programm" des Ablaufdialoges dar bzw. fragt die Eingaben ab. */
        public void Programm_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                ProgrammInit = true;

                /* Timer Initialisieren: */
                if (CLifeSDlgSekTimer == null)
                {
                    // Created only while no timer exists, so repeated calls of Programm_Init keep
                    // the running timer instead of attaching a second Tick handler.
                    CLifeSDlgSekTimer = new System.Windows.Forms.Timer();
                    // The 1000 ms interval makes the Aufrufe label a per-second count, because
                    // AufrufeSekTimer resets the counter on each tick.
                    CLifeSDlgSekTimer.Interval = 1000;
                    CLifeSDlgSekTimer.Tick += AufrufeSekTimer;
                    CLifeSDlgSekTimer.Enabled = true;
                }

                /* Texte */
                if (Text_Init)
                {
                    // ProgrammDlg_Texte rows: 0 is the Pause button, 7 the Info button, and 1 to 3
                    // the three display headings.
                    PauseButton.Text = AD_Texte.ProgrammDlg_Texte[userlang, 0, 0];
                    InfoButton.Text = AD_Texte.ProgrammDlg_Texte[userlang, 7, 0];
                    AufrufeGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 1, 0];
                    EbenenGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 2, 0];
                    SpeicherbedarfGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 3, 0];
                }

                if (ProgrammInit)
                {
                    ProgrammInit = false;
                }
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* Prozedur: AufrufeSekTimer */
        /* Diese Ereignisprozedur erneuert kontinuierlich den Text des Aufruflabels.  */
        private void AufrufeSekTimer(Object obj, EventArgs ea)
        {
            /* Aufrufe im Dialog ins Label schreiben */
            AufrufeLabel.Text = CL3DGlobals.Ebenen_Ausgaben.ToString();
            // Reading and then zeroing the counter makes the label show the outputs since the
            // previous tick. If 12 layer outputs were counted in the last second, the label reads
            // 12 and counting restarts from 0.
            CL3DGlobals.Ebenen_Ausgaben = 0;
            // Shows the current number of matrix layers held by the CLife3D object.
            EbenenLabel.Text = CL3DGlobals.Color3DLIFE.CLife3D.MatrixEbenen.ToString();
            // F1 gives one decimal place in the current culture; for example, 12.34 shows as 12.3
            // MB, or 12,3 MB under a German culture.
            SpeicherbedarfLabel.Text = CL3DGlobals.Matrix_Speicherbedarf.ToString("F1") + " MB";
        }

        /* Prozedur: PauseButton_Click */
        /* Mit dieser Prozedur wird die Generationenfolge an- bzw. unterbrochen. */
        private void PauseButton_Click(Object sender, EventArgs e)
        {
            // Calls the program-menu handler with the first item of the first main-menu menu:
            // twice in a row when Aktion is GEN_ANWENDUNG, once otherwise. The button therefore
            // depends on that menu item staying at index 0 of menu 0.
            if (CL3DGlobals.Aktion == CLIFE_AKTION.GEN_ANWENDUNG)
            {
                CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0], EventArgs.Empty);
            }
            CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0], EventArgs.Empty);
        }

        /* Prozedur: InfoButton_Click */
        /* Diese Ereignisprozedur wird beim Klick auf den Infobutton aktiviert. */
        private void InfoButton_Click(Object sender, EventArgs e)
        {
            // Reuses the help-menu handler with the sixth item of the third main-menu menu, so
            // moving that menu item changes what this button does.
            CL3DGlobals.Color3DLIFE.HilfeMenueOnClick(BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[5], EventArgs.Empty);
        }

        /* Prozedur: Generationen_Init */
        /* Diese Prozedur stellt die Seite "Generationen" des Ablaufdialoges dar bzw. fragt die Eingaben ab. */
        public void Generationen_Init(bool Kontrollen_Init, bool Text_Init)
        {
            int i;

            try
            {
                GenerationenInit = true;

                // In the test version, both rule file buttons are disabled and the combo box
                // becomes a drop-down list, so only listed rules can be chosen and no rule text
                // can be typed.
                if (BGlobals.TESTVERSION == true)
                {
                    RR_Laden_Button.Enabled = RR_Speichern_Button.Enabled = false;
                    Rechenregel_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                }

                /* Kontrollvariablen */
                if (Kontrollen_Init)
                {
                    // The text boxes show the exact stored values, while the bars (range 0 to
                    // 1000) are capped at their Maximum. Example: Schrittweite 2500 shows "2500"
                    // with the bar at 1000. A negative stored value would make the Value setter
                    // throw, which the catch below logs.
                    Schrittweite_TextBox.Text = CL3DGlobals.Schrittweite.ToString();
                    Mindestzeit_TextBox.Text = CL3DGlobals.Mindestzeit.ToString();

                    // GenerationenInit is true here, so the ValueChanged events raised by these
                    // assignments return early and the capped bar value is not copied back.
                    if (CL3DGlobals.Schrittweite <= Schrittweite_ScrollBar.Maximum)
                    {
                        Schrittweite_ScrollBar.Value = CL3DGlobals.Schrittweite;
                    }
                    else
                    {
                        Schrittweite_ScrollBar.Value = Schrittweite_ScrollBar.Maximum;
                    }

                    if (CL3DGlobals.Mindestzeit <= Mindestzeit_ScrollBar.Maximum)
                    {
                        Mindestzeit_ScrollBar.Value = CL3DGlobals.Mindestzeit;
                    }
                    else
                    {
                        Mindestzeit_ScrollBar.Value = Mindestzeit_ScrollBar.Maximum;
                    }

                    // The list is rebuilt from RRAdr on each call, and then the edit field is set
                    // to the rule at RRIndex, which must be a valid index of RRAdr.
                    Rechenregel_ComboBox.Items.Clear();
                    // The items are the StringBuilder objects themselves; the combo box gets their
                    // display text through ToString.
                    foreach (System.Text.StringBuilder adr in CL3DGlobals.RRAdr)
                    {
                        Rechenregel_ComboBox.Items.Add(adr);
                    }
                    Rechenregel_ComboBox.Text = CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString();

                    RRDateiname_Label.TextAlign = ContentAlignment.TopCenter;
                    RRDateiname_Label.Text = CL3DGlobals.RRDateititel.ToString();
                }

                /* Texte */
                if (Text_Init)
                {
                    // Row 0 of GenerationenDlg_Texte is the rule heading. Gestalten_Init reuses it
                    // as the step-width heading when rule-list mode is on.
                    Rechenregel_Label.Text = AD_Texte.GenerationenDlg_Texte[userlang, 0, 0];
                    Schrittweite_Label.Text = AD_Texte.GenerationenDlg_Texte[userlang, 1, 0];
                    Mindestzeit_Label.Text = AD_Texte.GenerationenDlg_Texte[userlang, 2, 0];

                    RR_Speichern_Button.Text = AD_Texte.GenerationenDlg_Texte[userlang, 3, 0];
                    RR_Laden_Button.Text = AD_Texte.GenerationenDlg_Texte[userlang, 4, 0];
                }

                /* Variablen */
                if (CL3DGlobals.Ablaufdialog_Init == false) // beim ersten Aufrufen des Dialogs
                {
                    // Taken only when Ablaufdialog_Init is false, that is, on the first Load after
                    // OK or Abbrechen. A Load with the flag still true keeps the earlier copy, so
                    // Abbrechen returns to the values from that first Load.
                    CL3DGlobals.AbbrRRLeben = CL3DGlobals.RRLeben;          // Betrag des Automaten sichern
                    CL3DGlobals.AbbrRRNeue = CL3DGlobals.RRNeue;            // Betrag des Automaten sichern
                    CL3DGlobals.AbbrMindestzeit = CL3DGlobals.Mindestzeit;  // Mindestzeit sichern
                    CL3DGlobals.AbbrSchrittweite = CL3DGlobals.Schrittweite;// Schrittweite sichern
                    CL3DGlobals.AbbrRRIndex = CL3DGlobals.RRIndex;          // Positionsmarke sichern

                    for (i = 0; i <= CLIFE3D_GLOBALS.MAXRRINDEX; i++)
                    {
                        // ToString makes a separate string, so later in-place edits of the RRAdr
                        // builders by LostFocus do not change the copy that Abbrechen restores.
                        CL3DGlobals.AbbrRRAdr[i] = CL3DGlobals.RRAdr[i].ToString();
                    }
                }

                /* Sonstiges: */

                GenerationenInit = false;
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* Prozedur: Rechenregel_ComboBox_SelectedIndexChanged */
        /* Diese Ereignisprozedur wird beim Klick auf eine Zeile der Rechenregelliste aktiviert. */
        private void Rechenregel_ComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            string raktadresse;

            // The guard stops the write-back at the end of the failure branch from running the
            // conversion a second time. Index -1 (no selection, e.g. while LostFocus removes and
            // inserts the item at RRIndex) is left alone.
            if (Rechenregel_ComboBox.SelectedIndex >= 0 && CL3DGlobals.RRIndex != Rechenregel_ComboBox.SelectedIndex)
            {
                raktadresse = Rechenregel_ComboBox.SelectedItem.ToString();

                // RREingUmw parses the selected rule text into RRLeben and RRNeue through the ref
                // parameters and reports success. Only on success does the selection become the
                // current rule index.
                if (CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, raktadresse))
                {
                    CL3DGlobals.RRIndex = Rechenregel_ComboBox.SelectedIndex;
                    // A newly chosen rule clears the Ende, konstant and alternierend flags held in
                    // the globals.
                    CL3DGlobals.Ende = false;
                    CL3DGlobals.konstant = false;
                    CL3DGlobals.alternierend = false;
                }
                else
                {
                    Rechenregel_ComboBox.SelectedIndex = CL3DGlobals.RRIndex;
                }
            }
        }

        /* Prozedur: Rechenregel_ComboBox_LostFocus */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die Rechenregelliste den Focus verliert. */
        private void Rechenregel_ComboBox_LostFocus(Object sender, EventArgs e)
        {
            string raktadresse;

            // Die Rechenregel wird bei jedem Verlieren des Fokus aktualisiert!!
            raktadresse = Rechenregel_ComboBox.Text;

            // Runs the same conversion on whatever is in the edit field, typed or picked. For a
            // list pick, this repeats the conversion already done in SelectedIndexChanged.
            if (CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, raktadresse))
            {
                // The entry at RRIndex becomes a plain string holding the new rule text, so the
                // list shows the edit at the position of the current rule.
                Rechenregel_ComboBox.Items.RemoveAt(CL3DGlobals.RRIndex);
                Rechenregel_ComboBox.Items.Insert(CL3DGlobals.RRIndex, raktadresse);
                Rechenregel_ComboBox.Text = raktadresse;
                // The builder at RRIndex is emptied and refilled in place, keeping the same
                // StringBuilder object. AbbrRRAdr holds a separate string, so Abbrechen can still
                // bring back the old rule.
                CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Remove(0, (CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Length));
                CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Insert(0, raktadresse);
                CL3DGlobals.Ende = false;
                CL3DGlobals.konstant = false;
                CL3DGlobals.alternierend = false;
            }
            else
            {
                // Rule text that RREingUmw rejects causes a beep and puts back the text of the
                // list entry at RRIndex. The stored rule in RRAdr is not touched.
                System.Media.SystemSounds.Hand.Play();
                Rechenregel_ComboBox.Text = Rechenregel_ComboBox.Items[CL3DGlobals.RRIndex].ToString();
            }
        }

        /* Prozedur: RR_Speichern_Button_Click */
        /* Hiermit werden die RR-Parameter gespeichert. */
        private void RR_Speichern_Button_Click(Object sender, EventArgs e)
        {
            bool save_aktiv = true;
            // RR_Datei is called with false here to save; the flag passed by reference starts
            // true.
            CL3DGlobals.Color3DLIFE.CL3DProcs.RR_Datei(false, ref save_aktiv);
        }

        /* Prozedur: RR_Laden_Button_Click */
        /* Hiermit werden die RR-Parameter geladen. */
        private void RR_Laden_Button_Click(Object sender, EventArgs e)
        {
            bool altindex_aktiv = true;
            // RR_Datei is called with true to load. If it comes back with the flag cleared, the
            // edit field is reset to the list entry at RRIndex.
            CL3DGlobals.Color3DLIFE.CL3DProcs.RR_Datei(true, ref altindex_aktiv);
            if (altindex_aktiv == false)
            {
                Rechenregel_ComboBox.Text = Rechenregel_ComboBox.Items[CL3DGlobals.RRIndex].ToString();
            }
        }

        /* Prozedur: Mindestzeit_TextBox_LostFocus */
        /* Diese Prozedur wird immer dann aktiviert, wenn die Mindestzeit-TextBox den Focus verliert. */
        private void Mindestzeit_TextBox_LostFocus(Object sender, EventArgs e)
        {
            int altmindestzeit;

            /* Eingabe übernehmen: */
            altmindestzeit = CL3DGlobals.Mindestzeit;
            // The new value is written into the global before it is checked, so every failure must
            // restore altmindestzeit. The catch does that for a parse error, an overflow and a
            // negative number alike. Example: "abc" or "-3" beeps and shows the old value again.
            try
            {
                Mindestzeit_TextBox.Text.Trim();
                // Convert.ToInt32 on text throws for empty or non-numeric input and for numbers
                // outside the int range; 0 is accepted.
                CL3DGlobals.Mindestzeit = Convert.ToInt32(Mindestzeit_TextBox.Text);
                if (CL3DGlobals.Mindestzeit < 0)
                {
                    throw new Exception();
                }
                // The guard makes Mindestzeit_ScrollBar_ValueChanged return at once. A value above
                // 1000 stays in the global while the bar stops at its Maximum: typing 1500 leaves
                // Mindestzeit at 1500 and the bar at 1000.
                GenerationenInit = true;
                if (CL3DGlobals.Mindestzeit <= Mindestzeit_ScrollBar.Maximum)
                {
                    Mindestzeit_ScrollBar.Value = CL3DGlobals.Mindestzeit;
                }
                else
                {
                    Mindestzeit_ScrollBar.Value = Mindestzeit_ScrollBar.Maximum;
                }
                GenerationenInit = false;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
                CL3DGlobals.Mindestzeit = altmindestzeit;
                Mindestzeit_TextBox.Text = altmindestzeit.ToString();
            }
        }

        /* Prozedur: Mindestzeit_ScrollBar_ValueChanged */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die Mindestzeit-Scrollbar bewegt wird. */
        private void Mindestzeit_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // Returns during guarded updates and when the bar already matches the global. With
            // LargeChange 1, the user can reach the whole 0 to 1000 range with the arrows.
            if (GenerationenInit == true || CL3DGlobals.Mindestzeit == Mindestzeit_ScrollBar.Value)
            {
                return;
            }

            if (Mindestzeit_ScrollBar.Value >= 0)
            {
                CL3DGlobals.Mindestzeit = Mindestzeit_ScrollBar.Value;
            }

            // The value follows the bar, so a stored value above 1000 is replaced as soon as the
            // bar moves. With 1500 stored and the bar at 1000, a step to 999 stores 999.
            Mindestzeit_TextBox.Text = CL3DGlobals.Mindestzeit.ToString();
        }

        /* Prozedur: Schrittweite_TextBox_LostFocus */
        /* Diese Prozedur wird immer dann aktiviert, wenn die Schrittweite-TextBox den Focus verliert. */
        private void Schrittweite_TextBox_LostFocus(Object sender, EventArgs e)
        {
            int altschrittweite;

            /* Eingabe übernehmen: */
            altschrittweite = CL3DGlobals.Schrittweite;
            // Same scheme as Mindestzeit: the parsed value is stored first and restored in the
            // catch when parsing fails or it is negative.
            try
            {
                Schrittweite_TextBox.Text.Trim();
                CL3DGlobals.Schrittweite = Convert.ToInt32(Schrittweite_TextBox.Text);
                if (CL3DGlobals.Schrittweite < 0)
                {
                    throw new Exception();
                }

                // The guard keeps Schrittweite_ScrollBar_ValueChanged from copying the capped bar
                // value (at most 1000) back over a larger typed value.
                GenerationenInit = true;
                if (CL3DGlobals.Schrittweite <= Schrittweite_ScrollBar.Maximum)
                {
                    Schrittweite_ScrollBar.Value = CL3DGlobals.Schrittweite;
                }
                else
                {
                    Schrittweite_ScrollBar.Value = Schrittweite_ScrollBar.Maximum;
                }
                GenerationenInit = false;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
                CL3DGlobals.Schrittweite = altschrittweite;
                Schrittweite_TextBox.Text = altschrittweite.ToString();
            }

        }

        /* Prozedur: Schrittweite_ScrollBar_ValueChanged */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die Schrittweite-Scrollbar bewegt wird. */
        private void Schrittweite_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // Skips guarded updates and unchanged values; otherwise the bar value becomes the step
            // width and the text box is refreshed to match.
            if (GenerationenInit == true || CL3DGlobals.Schrittweite == Schrittweite_ScrollBar.Value)
            {
                return;
            }

            if (Schrittweite_ScrollBar.Value >= 0)
            {
                CL3DGlobals.Schrittweite = Schrittweite_ScrollBar.Value;
            }

            Schrittweite_TextBox.Text = CL3DGlobals.Schrittweite.ToString();
        }

        /* Prozedur: Ebenen_Init */
        /* Diese Prozedur stellt die Seite "Ebenen" des Ablaufdialoges dar bzw. fragt die Eingaben ab. */
        public void Ebenen_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                EbenenInit = true;

                // In the test version, both 3D-Form modes and contour-only drawing are switched
                // off, and modes 5 and 6 are lowered to 4. This happens before the controls are
                // filled and before the Abbr* copy is taken, so neither the radio buttons nor
                // Abbrechen can bring them back.
                if (BGlobals.TESTVERSION == true)
                {
                    Form1_3D_RadioButton.Enabled = false;
                    Form2_3D_RadioButton.Enabled = false;
                    nur_Konturen_CheckBox.Enabled = false;
                    CL3DGlobals.nur_Konturen = false;
                    if (CL3DGlobals.Ebenen_Darstellung > 4)
                    {
                        CL3DGlobals.Ebenen_Darstellung = 4;
                    }
                }

                /* Kontrollvariablen */
                if (Kontrollen_Init)
                {
                    // Same capping as on the Generationen page: exact values go in the text boxes,
                    // the bars stop at 1000, and EbenenInit keeps their ValueChanged handlers
                    // quiet.
                    Ebenen_SW_TextBox.Text = CL3DGlobals.Ebenen_Schrittweite.ToString();
                    Ebenen_MZ_TextBox.Text = CL3DGlobals.Ebenen_Mindestzeit.ToString();

                    if (CL3DGlobals.Ebenen_Schrittweite <= Ebenen_SW_ScrollBar.Maximum)
                    {
                        Ebenen_SW_ScrollBar.Value = CL3DGlobals.Ebenen_Schrittweite;
                    }
                    else
                    {
                        Ebenen_SW_ScrollBar.Value = Ebenen_SW_ScrollBar.Maximum;
                    }

                    if (CL3DGlobals.Ebenen_Mindestzeit <= Ebenen_MZ_ScrollBar.Maximum)
                    {
                        Ebenen_MZ_ScrollBar.Value = CL3DGlobals.Ebenen_Mindestzeit;
                    }
                    else
                    {
                        Ebenen_MZ_ScrollBar.Value = Ebenen_MZ_ScrollBar.Maximum;
                    }

                    // Display codes 1 to 6 map to the six radio buttons in this order; any other
                    // value leaves all of them unchecked. Setting Checked from code does not raise
                    // Click, so Ebenen_Darstellung_RadioButton_Click and the checkbox handler do
                    // not run here.
                    switch (CL3DGlobals.Ebenen_Darstellung)
                    {
                        case 1: Ebenen_2D_RadioButton.Checked = true; break;
                        case 2: Ansicht_2D_RadioButton.Checked = true; break;
                        case 3: Ebenen_3D_RadioButton.Checked = true; break;
                        case 4: Ansicht_3D_RadioButton.Checked = true; break;
                        case 5: Form1_3D_RadioButton.Checked = true; break;
                        case 6: Form2_3D_RadioButton.Checked = true; break;
                    }

                    nur_Konturen_CheckBox.Checked = CL3DGlobals.nur_Konturen;
                }

                /* Texte */
                if (Text_Init)
                {
                    // Rows 1 to 6 of EbenenDlg_Texte follow the display codes 1 to 6. Row 0 is the
                    // heading, and rows 7 to 9 are the step-width, minimum-time and contour
                    // captions.
                    Darstellung_Label.Text = AD_Texte.EbenenDlg_Texte[userlang, 0, 0];
                    Ebenen_2D_RadioButton.Text = AD_Texte.EbenenDlg_Texte[userlang, 1, 0];
                    Ansicht_2D_RadioButton.Text = AD_Texte.EbenenDlg_Texte[userlang, 2, 0];
                    Ebenen_3D_RadioButton.Text = AD_Texte.EbenenDlg_Texte[userlang, 3, 0];
                    Ansicht_3D_RadioButton.Text = AD_Texte.EbenenDlg_Texte[userlang, 4, 0];
                    Form1_3D_RadioButton.Text = AD_Texte.EbenenDlg_Texte[userlang, 5, 0];
                    Form2_3D_RadioButton.Text = AD_Texte.EbenenDlg_Texte[userlang, 6, 0];
                    Ebenen_SW_Label.Text = AD_Texte.EbenenDlg_Texte[userlang, 7, 0];
                    Ebenen_MZ_Label.Text = AD_Texte.EbenenDlg_Texte[userlang, 8, 0];
                    nur_Konturen_CheckBox.Text = AD_Texte.EbenenDlg_Texte[userlang, 9, 0];
                }

                /* Variablen */
                if (CL3DGlobals.Ablaufdialog_Init == false) // beim ersten Aufrufen des Dialogs
                {
                    // Copied once per OK or Abbrechen cycle, like the Generationen values, with
                    // the test-version limits already applied.
                    CL3DGlobals.AbbrEbenen_Darst = CL3DGlobals.Ebenen_Darstellung;
                    CL3DGlobals.Abbrnur_Konturen = CL3DGlobals.nur_Konturen;
                    CL3DGlobals.AbbrEbenen_MZ = CL3DGlobals.Ebenen_Mindestzeit;
                    CL3DGlobals.AbbrEbenen_SW = CL3DGlobals.Ebenen_Schrittweite;
                }

                /* Sonstiges: */

                EbenenInit = false;
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* Prozedur: Ebenen_Darstellung_RadioButton_Click */
        /* Diese Ereignisprozedur wird beim Klick auf irgendwelche Radiobutton aktiviert. */
        private void Ebenen_Darstellung_RadioButton_Click(Object sender, EventArgs e)
        {
            // All six buttons share Darstellung_GroupBox, so at most one is checked. Because they
            // check themselves before Click is raised, the clicked one is already checked here,
            // and the first checked button in this chain gives the code from 1 to 6.
            if (Ebenen_2D_RadioButton.Checked)
            {
                CL3DGlobals.Ebenen_Darstellung = 1;
            }
            else if (Ansicht_2D_RadioButton.Checked)
            {
                CL3DGlobals.Ebenen_Darstellung = 2;
            }
            else if (Ebenen_3D_RadioButton.Checked)
            {
                CL3DGlobals.Ebenen_Darstellung = 3;
            }
            else if (Ansicht_3D_RadioButton.Checked)
            {
                CL3DGlobals.Ebenen_Darstellung = 4;
            }
            else if (Form1_3D_RadioButton.Checked)
            {
                CL3DGlobals.Ebenen_Darstellung = 5;
            }
            else if (Form2_3D_RadioButton.Checked)
            {
                CL3DGlobals.Ebenen_Darstellung = 6;
            }
            // Ausgabezwang is raised after every click, whether or not the code changed.
            CL3DGlobals.Ausgabezwang = true;
        }

        /* Prozedur: Ebenen_MZ_TextBox_LostFocus */
        /* Diese Prozedur wird immer dann aktiviert, wenn die Mindestzeit-TextBox den Focus verliert. */
        private void Ebenen_MZ_TextBox_LostFocus(Object sender, EventArgs e)
        {
            int altmindestzeit;

            /* Eingabe übernehmen: */
            altmindestzeit = CL3DGlobals.Ebenen_Mindestzeit;
            // Same parse, check and restore scheme as Mindestzeit_TextBox_LostFocus, applied to
            // Ebenen_Mindestzeit, with EbenenInit as the guard while the bar is set.
            try
            {
                Ebenen_MZ_TextBox.Text.Trim();
                CL3DGlobals.Ebenen_Mindestzeit = Convert.ToInt32(Ebenen_MZ_TextBox.Text);
                if (CL3DGlobals.Ebenen_Mindestzeit < 0)
                {
                    throw new Exception();
                }
                EbenenInit = true;
                if (CL3DGlobals.Ebenen_Mindestzeit <= Ebenen_MZ_ScrollBar.Maximum)
                {
                    Ebenen_MZ_ScrollBar.Value = CL3DGlobals.Ebenen_Mindestzeit;
                }
                else
                {
                    Ebenen_MZ_ScrollBar.Value = Ebenen_MZ_ScrollBar.Maximum;
                }
                EbenenInit = false;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
                CL3DGlobals.Ebenen_Mindestzeit = altmindestzeit;
                Ebenen_MZ_TextBox.Text = altmindestzeit.ToString();
            }
        }

        /* Prozedur: Ebenen_MZ_ScrollBar_ValueChanged */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die Mindestzeit-Scrollbar bewegt wird. */
        private void Ebenen_MZ_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // Returns during guarded updates or when unchanged; otherwise the bar value (0 to
            // 1000) becomes Ebenen_Mindestzeit and is shown in the text box.
            if (EbenenInit == true || CL3DGlobals.Ebenen_Mindestzeit == Ebenen_MZ_ScrollBar.Value)
            {
                return;
            }

            if (Ebenen_MZ_ScrollBar.Value >= 0)
            {
                CL3DGlobals.Ebenen_Mindestzeit = Ebenen_MZ_ScrollBar.Value;
            }

            Ebenen_MZ_TextBox.Text = CL3DGlobals.Ebenen_Mindestzeit.ToString();
        }

        /* Prozedur: Ebenen_SW_TextBox_LostFocus */
        /* Diese Prozedur wird immer dann aktiviert, wenn die Schrittweite-TextBox den Focus verliert. */
        private void Ebenen_SW_TextBox_LostFocus(Object sender, EventArgs e)
        {
            int altschrittweite;

            /* Eingabe übernehmen: */
            altschrittweite = CL3DGlobals.Ebenen_Schrittweite;
            // Same scheme for Ebenen_Schrittweite: negative or unparsable input beeps and
            // restores, and larger values are kept while the bar stops at 1000.
            try
            {
                Ebenen_SW_TextBox.Text.Trim();
                CL3DGlobals.Ebenen_Schrittweite = Convert.ToInt32(Ebenen_SW_TextBox.Text);
                if (CL3DGlobals.Ebenen_Schrittweite < 0)
                {
                    throw new Exception();
                }

                EbenenInit = true;
                if (CL3DGlobals.Ebenen_Schrittweite <= Ebenen_SW_ScrollBar.Maximum)
                {
                    Ebenen_SW_ScrollBar.Value = CL3DGlobals.Ebenen_Schrittweite;
                }
                else
                {
                    Ebenen_SW_ScrollBar.Value = Ebenen_SW_ScrollBar.Maximum;
                }
                EbenenInit = false;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
                CL3DGlobals.Ebenen_Schrittweite = altschrittweite;
                Ebenen_SW_TextBox.Text = altschrittweite.ToString();
            }
        }

        /* Prozedur: Ebenen_SW_ScrollBar_ValueChanged */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die Schrittweite-Scrollbar bewegt wird. */
        private void Ebenen_SW_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // Returns during guarded updates or when unchanged; otherwise the bar value becomes
            // Ebenen_Schrittweite.
            if (EbenenInit == true || CL3DGlobals.Ebenen_Schrittweite == Ebenen_SW_ScrollBar.Value)
            {
                return;
            }

            if (Ebenen_SW_ScrollBar.Value >= 0)
            {
                CL3DGlobals.Ebenen_Schrittweite = Ebenen_SW_ScrollBar.Value;
            }

            Ebenen_SW_TextBox.Text = CL3DGlobals.Ebenen_Schrittweite.ToString();
        }

        /* Prozedur: EbenenDialogseite_CheckBox */
        /* Diese Ereignisprozedur wird beim Klick auf irgendwelche Checkbox aktiviert. */
        private void EbenenDialogseite_CheckBox_Click(Object sender, EventArgs e)
        {
            try
            {
                // Only nur_Konturen_CheckBox is wired to this handler. A sender that is not a
                // CheckBox makes the cast throw, and the catch beeps and logs it.
                CheckBox thisCheckBox = (CheckBox)sender;

                if (thisCheckBox == nur_Konturen_CheckBox)
                {
                    if (nur_Konturen_CheckBox.Checked)
                    {
                        CL3DGlobals.nur_Konturen = true;
                    }
                    else
                    {
                        CL3DGlobals.nur_Konturen = false;
                    }
                }

                // Raised for every click that reaches this point, as on the radio buttons.
                CL3DGlobals.Ausgabezwang = true;
            }
            catch (Exception er)
            {
                System.Media.SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(er, true);
            }
        }

        /* Prozedur: Gestalten_Init */
        /* Diese Prozedur stellt die Seite "Gestalten" des Ablaufdialoges dar bzw. fragt die Eingaben ab. */
        public void Gestalten_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                GestaltenInit = true;
                // The test version forces Gestalten off and disables its checkbox and file buttons
                // before anything is shown or copied.
                if (BGlobals.TESTVERSION == true)
                {
                    Gest_aktivieren_CheckBox.Enabled = false;
                    Gest_Laden_Button.Enabled = Gest_Speichern_Button.Enabled = false;
                    CL3DGlobals.Gestalten = false;
                }

                /* Kontrollvariablen */
                if (Kontrollen_Init)
                {
                    /* Checkboxen */
                    Gest_aktivieren_CheckBox.Checked = CL3DGlobals.Gestalten;
                    // Setting Checked from code does not raise Click, so
                    // GestaltenDialogseite_CheckBox_Click does not run while the page is filled.
                    Gest_RR_Liste_CheckBox.Checked = CL3DGlobals.ausRRListe;
                    Gest_zufaellig_CheckBox.Checked = CL3DGlobals.Schrw_Zufall;
                    Gest_Nachfrage_CheckBox.Checked = CL3DGlobals.Gen0_Nachfrage;

                    /* Textfelder */
                    Gest_Leben_TextBox.Text = CL3DGlobals.Schrw_Leben.ToString();
                    Gest_Neue_TextBox.Text = CL3DGlobals.Schrw_Neue.ToString();
                    Gest_Ende_TextBox.Text = CL3DGlobals.Gen_Ende.ToString();
                    Gest_Wechsel_TextBox.Text = CL3DGlobals.Gen_Wechsel.ToString();

                    /* Scrollbalken */
                    if (CL3DGlobals.Schrw_Leben <= Gest_Leben_ScrollBar.Maximum)
                    {
                        // The Leben bar runs from -1 to 134217728. With GestaltenInit set, loading
                        // a stored value does not trigger the wrap-around in its handler.
                        Gest_Leben_ScrollBar.Value = CL3DGlobals.Schrw_Leben;
                    }
                    else
                    {
                        Gest_Leben_ScrollBar.Value = Gest_Leben_ScrollBar.Maximum;
                    }

                    if (CL3DGlobals.Schrw_Neue <= Gest_Neue_ScrollBar.Maximum)
                    {
                        Gest_Neue_ScrollBar.Value = CL3DGlobals.Schrw_Neue;
                    }
                    else
                    {
                        Gest_Neue_ScrollBar.Value = Gest_Neue_ScrollBar.Maximum;
                    }

                    if (CL3DGlobals.Gen_Ende <= Gest_Ende_ScrollBar.Maximum)
                    {
                        Gest_Ende_ScrollBar.Value = CL3DGlobals.Gen_Ende;
                    }
                    else
                    {
                        // Maximum minus one keeps the bar off position 1001, which the Ende
                        // handler treats as a wrap point. A stored value above 1001 puts the bar
                        // at 1000, while exactly 1001 is placed at 1001.
                        Gest_Ende_ScrollBar.Value = Gest_Ende_ScrollBar.Maximum - 1;
                    }

                    if (CL3DGlobals.Gen_Wechsel <= Gest_Wechsel_ScrollBar.Maximum)
                    {
                        Gest_Wechsel_ScrollBar.Value = CL3DGlobals.Gen_Wechsel;
                    }
                    else
                    {
                        Gest_Wechsel_ScrollBar.Value = Gest_Wechsel_ScrollBar.Maximum - 1;
                    }
                }

                /* Texte */
                if (Text_Init)
                {
                    Gest_aktivieren_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 0, 0];
                    Gest_RR_Liste_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 1, 0];
                    Gest_Speichern_Button.Text = AD_Texte.GestaltenDlg_Texte[userlang, 2, 0];
                    Gest_Laden_Button.Text = AD_Texte.GestaltenDlg_Texte[userlang, 3, 0];

                    // The step-width heading and the two captions depend on ausRRListe. With it
                    // on, the Generationen rule heading and rows 12 and 13 are used; otherwise
                    // rows 4 to 6. GestaltenDialogseite_CheckBox_Click repeats this choice, so
                    // both places must stay alike.
                    if (CL3DGlobals.ausRRListe)
                    {
                        Schrittweiten_Label.Text = AD_Texte.GenerationenDlg_Texte[userlang, 0, 0];
                        Gest_Leben_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 12, 0];
                        Gest_Neue_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 13, 0];
                    }
                    else
                    {
                        Schrittweiten_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 4, 0];
                        Gest_Leben_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 5, 0];
                        Gest_Neue_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 6, 0];
                    }

                    Gest_zufaellig_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 7, 0];
                    Generation_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 8, 0];
                    Gest_Wechsel_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 9, 0];
                    Gest_Ende_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 10, 0];
                    Gest_Nachfrage_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 11, 0];
                }

                /* Variablen */
                if (CL3DGlobals.Ablaufdialog_Init == false) // beim ersten Aufrufen des Dialogs
                {
                    /* Globale Gestaltenparameter */
                    CL3DGlobals.AbbrGestalten = CL3DGlobals.Gestalten;
                    // Copied on the first Load after OK or Abbrechen; in the test version,
                    // Gestalten is already false at this point.
                    CL3DGlobals.AbbrausRRListe = CL3DGlobals.ausRRListe;
                    CL3DGlobals.AbbrSchrw_Leben = CL3DGlobals.Schrw_Leben;
                    CL3DGlobals.AbbrSchrw_Neue = CL3DGlobals.Schrw_Neue;
                    CL3DGlobals.AbbrSchrw_Zufall = CL3DGlobals.Schrw_Zufall;
                    CL3DGlobals.AbbrGen_Wechsel = CL3DGlobals.Gen_Wechsel;
                    CL3DGlobals.AbbrGen_Ende = CL3DGlobals.Gen_Ende;
                    CL3DGlobals.AbbrGen0_Nachfrage = CL3DGlobals.Gen0_Nachfrage;
                }

                /* Sonstiges: */
                GestaltenInit = false;
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /* Prozedur: GestaltenDialogseite_CheckBox */
        /* Diese Ereignisprozedur wird beim Klick auf irgendwelche Checkbox aktiviert. */
        private void GestaltenDialogseite_CheckBox_Click(Object sender, EventArgs e)
        {
            try
            {
                // Each of the four Gestalten checkboxes copies its Checked state into the matching
                // global. The rule-list box also swaps the captions the same way Gestalten_Init
                // does.
                CheckBox thisCheckBox = (CheckBox)sender;

                if (thisCheckBox == Gest_aktivieren_CheckBox)
                {
                    CL3DGlobals.Gestalten = Gest_aktivieren_CheckBox.Checked;
                }
                else if (thisCheckBox == Gest_RR_Liste_CheckBox)
                {
                    CL3DGlobals.ausRRListe = Gest_RR_Liste_CheckBox.Checked;
                    if (CL3DGlobals.ausRRListe)
                    {
                        Schrittweiten_Label.Text = AD_Texte.GenerationenDlg_Texte[userlang, 0, 0];
                        Gest_Leben_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 12, 0];
                        Gest_Neue_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 13, 0];
                    }
                    else
                    {
                        Schrittweiten_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 4, 0];
                        Gest_Leben_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 5, 0];
                        Gest_Neue_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 6, 0];
                    }
                }
                else if (thisCheckBox == Gest_zufaellig_CheckBox)
                {
                    CL3DGlobals.Schrw_Zufall = Gest_zufaellig_CheckBox.Checked;
                }
                else if (thisCheckBox == Gest_Nachfrage_CheckBox)
                {
                    CL3DGlobals.Gen0_Nachfrage = Gest_Nachfrage_CheckBox.Checked;
                }
            }
            catch (Exception er)
            {
                System.Media.SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(er, true);
            }
        }

        /* Prozedur: Gest_Speichern_Button_Click */
        /* Hiermit werden die Gestaltenparameter gespeichert. */
        private void Gest_Speichern_Button_Click(Object sender, EventArgs e)
        {
            bool save_aktiv = true;
            // Gen_Datei is called with false here to save; the flag passed by reference starts
            // true.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(false, ref save_aktiv);
        }

        /* Prozedur: Gest_Laden_Button_Click */
        /* Hiermit werden die Gestaltenparameter geladen. */
        private void Gest_Laden_Button_Click(Object sender, EventArgs e)
        {
            bool save_aktiv = true;
            // Gen_Datei is called with true to load the Gestalten parameters, again with the
            // reference flag starting true.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(true, ref save_aktiv);
        }

        /* Prozedur: Gest_Leben_TextBox_LostFocus */
        /* Diese Prozedur wird immer dann aktiviert, wenn die Leben-TextBox den Focus verliert. */
        private void Gest_Leben_TextBox_LostFocus(Object sender, EventArgs e)
        {
            int aktwert;

            /* Eingabe übernehmen: */
            aktwert = CL3DGlobals.Schrw_Leben;
            // Accepts 0 to 134217727, one below the bar's Maximum, and restores the old value with
            // a beep for anything else. Example: "134217728" is rejected, while "500" is stored
            // and the bar is set to 500.
            try
            {
                Gest_Leben_TextBox.Text.Trim();
                CL3DGlobals.Schrw_Leben = Convert.ToInt32(Gest_Leben_TextBox.Text);
                if (CL3DGlobals.Schrw_Leben < 0 || CL3DGlobals.Schrw_Leben > 134217727)
                {
                    throw new Exception();
                }

                // The guard stops Gest_Leben_ScrollBar_ValueChanged, so setting the bar does not
                // wrap or rewrite the value just typed.
                GestaltenInit = true;
                // Every accepted value lies below the Maximum, so the bar takes the typed value
                // itself.
                if (CL3DGlobals.Schrw_Leben < Gest_Leben_ScrollBar.Maximum)
                {
                    Gest_Leben_ScrollBar.Value = CL3DGlobals.Schrw_Leben;
                }
                else
                {
                    Gest_Leben_ScrollBar.Value = Gest_Leben_ScrollBar.Maximum;
                }
                GestaltenInit = false;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
                CL3DGlobals.Schrw_Leben = aktwert;
                Gest_Leben_TextBox.Text = aktwert.ToString();
            }
        }

        /* Prozedur: Gest_Leben_ScrollBar_ValueChanged */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die Leben-Scrollbar bewegt wird. */
        private void Gest_Leben_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // The extra bar positions -1 and 134217728 act as wrap points: stepping below 0 gives
            // 134217727, and stepping above 134217727 gives 0. Example: at 0, a step to -1 stores
            // 134217727.
            if (GestaltenInit == true || CL3DGlobals.Schrw_Leben == Gest_Leben_ScrollBar.Value)
            {
                return;
            }

            CL3DGlobals.Schrw_Leben = Gest_Leben_ScrollBar.Value;
            if (CL3DGlobals.Schrw_Leben < 0)
            {
                CL3DGlobals.Schrw_Leben = 134217727;
            }
            else if (CL3DGlobals.Schrw_Leben > 134217727)
            {
                CL3DGlobals.Schrw_Leben = 0;
            }

            Gest_Leben_TextBox.Text = CL3DGlobals.Schrw_Leben.ToString();
            // Writing the wrapped value back into the bar raises ValueChanged again, which returns
            // at once because the global already matches.
            Gest_Leben_ScrollBar.Value = CL3DGlobals.Schrw_Leben;
        }

        /* Prozedur: Gest_Neue_TextBox_LostFocus */
        /* Diese Prozedur wird immer dann aktiviert, wenn die Neue-TextBox den Focus verliert. */
        private void Gest_Neue_TextBox_LostFocus(Object sender, EventArgs e)
        {
            int aktwert;

            /* Eingabe übernehmen: */
            aktwert = CL3DGlobals.Schrw_Neue;
            // Neue uses the same scheme with a range of 0 to 67108863. The 8-character text limit
            // fits 67108863, as the 9-character limit of the Leben box fits 134217727.
            try
            {
                Gest_Neue_TextBox.Text.Trim();
                CL3DGlobals.Schrw_Neue = Convert.ToInt32(Gest_Neue_TextBox.Text);
                if (CL3DGlobals.Schrw_Neue < 0 || CL3DGlobals.Schrw_Neue > 67108863)
                {
                    throw new Exception();
                }

                GestaltenInit = true;
                // Every accepted value lies below the Maximum, so the bar takes the typed value
                // itself.
                if (CL3DGlobals.Schrw_Neue < Gest_Neue_ScrollBar.Maximum)
                {
                    Gest_Neue_ScrollBar.Value = CL3DGlobals.Schrw_Neue;
                }
                else
                {
                    Gest_Neue_ScrollBar.Value = Gest_Neue_ScrollBar.Maximum;
                }
                GestaltenInit = false;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
                CL3DGlobals.Schrw_Neue = aktwert;
                Gest_Neue_TextBox.Text = aktwert.ToString();
            }
        }

        /* Prozedur: Gest_Neue_ScrollBar_ValueChanged */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die Neue-Scrollbar bewegt wird. */
        private void Gest_Neue_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            if (GestaltenInit == true || CL3DGlobals.Schrw_Neue == Gest_Neue_ScrollBar.Value)
            {
                return;
            }

            // Same wrap as Leben: -1 becomes 67108863 and 67108864 becomes 0, and then the bar is
            // set to the wrapped value.
            CL3DGlobals.Schrw_Neue = Gest_Neue_ScrollBar.Value;
            if (CL3DGlobals.Schrw_Neue < 0)
            {
                CL3DGlobals.Schrw_Neue = 67108863;
            }
            else if (CL3DGlobals.Schrw_Neue > 67108863)
            {
                CL3DGlobals.Schrw_Neue = 0;
            }

            Gest_Neue_TextBox.Text = CL3DGlobals.Schrw_Neue.ToString();
            Gest_Neue_ScrollBar.Value = CL3DGlobals.Schrw_Neue;
        }

        /* Prozedur: Gest_Wechsel_TextBox_LostFocus */
        /* Diese Prozedur wird immer dann aktiviert, wenn die Gen-Wechsel-TextBox den Focus verliert. */
        private void Gest_Wechsel_TextBox_LostFocus(Object sender, EventArgs e)
        {
            int aktwert;

            /* Eingabe übernehmen: */
            aktwert = CL3DGlobals.Gen_Wechsel;
            // Any whole number of at least 1 is accepted and kept in Gen_Wechsel, but the bar only
            // goes up to 1000: typing "5000" stores 5000 with the bar at 1000.
            try
            {
                Gest_Wechsel_TextBox.Text.Trim();
                CL3DGlobals.Gen_Wechsel = Convert.ToInt32(Gest_Wechsel_TextBox.Text);
                if (CL3DGlobals.Gen_Wechsel < 1)
                {
                    throw new Exception();
                }

                GestaltenInit = true;
                // The comparison uses less-than, so 1001 and above put the bar at 1000 rather than
                // at the wrap point 1001.
                if (CL3DGlobals.Gen_Wechsel < Gest_Wechsel_ScrollBar.Maximum)
                {
                    Gest_Wechsel_ScrollBar.Value = CL3DGlobals.Gen_Wechsel;
                }
                else
                {
                    Gest_Wechsel_ScrollBar.Value = Gest_Wechsel_ScrollBar.Maximum - 1;
                }
                GestaltenInit = false;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
                CL3DGlobals.Gen_Wechsel = aktwert;
                Gest_Wechsel_TextBox.Text = aktwert.ToString();
            }
        }

        /* Prozedur: Gest_Wechsel_ScrollBar_ValueChanged */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die GenWechsel-Scrollbar bewegt wird. */
        private void Gest_Wechsel_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // The bar ranges from 0 to 1001, with 1 to 1000 in use: 0 wraps to 1000 and 1001 wraps
            // to 1. Moving the bar after a typed 5000 replaces it; a step to 1001 stores 1.
            if (GestaltenInit == true || CL3DGlobals.Gen_Wechsel == Gest_Wechsel_ScrollBar.Value)
            {
                return;
            }

            CL3DGlobals.Gen_Wechsel = Gest_Wechsel_ScrollBar.Value;
            if (CL3DGlobals.Gen_Wechsel < 1)
            {
                CL3DGlobals.Gen_Wechsel = Gest_Wechsel_ScrollBar.Maximum - 1;
            }
            else if (CL3DGlobals.Gen_Wechsel >= Gest_Wechsel_ScrollBar.Maximum)
            {
                CL3DGlobals.Gen_Wechsel = 1;
            }

            Gest_Wechsel_TextBox.Text = CL3DGlobals.Gen_Wechsel.ToString();
            Gest_Wechsel_ScrollBar.Value = CL3DGlobals.Gen_Wechsel;
        }

        /* Prozedur: Gest_Ende_TextBox_LostFocus */
        /* Diese Prozedur wird immer dann aktiviert, wenn die Gen-Ende-TextBox den Focus verliert. */
        private void Gest_Ende_TextBox_LostFocus(Object sender, EventArgs e)
        {
            int aktwert;

            /* Eingabe übernehmen: */
            aktwert = CL3DGlobals.Gen_Ende;
            // Same as Gest_Wechsel_TextBox_LostFocus for Gen_Ende: the value must be at least 1,
            // there is no upper bound, and the bar stays at 1000 for larger values.
            try
            {
                Gest_Ende_TextBox.Text.Trim();
                CL3DGlobals.Gen_Ende = Convert.ToInt32(Gest_Ende_TextBox.Text);
                if (CL3DGlobals.Gen_Ende < 1)
                {
                    throw new Exception();
                }

                GestaltenInit = true;
                if (CL3DGlobals.Gen_Ende < Gest_Ende_ScrollBar.Maximum)
                {
                    Gest_Ende_ScrollBar.Value = CL3DGlobals.Gen_Ende;
                }
                else
                {
                    Gest_Ende_ScrollBar.Value = Gest_Ende_ScrollBar.Maximum - 1;
                }
                GestaltenInit = false;
            }
            catch
            {
                System.Media.SystemSounds.Hand.Play();
                CL3DGlobals.Gen_Ende = aktwert;
                Gest_Ende_TextBox.Text = aktwert.ToString();
            }
        }

        /* Prozedur: Gest_Ende_ScrollBar_ValueChanged */
        /* Diese Ereignisprozedur wird immer dann aktiviert, wenn die GenEnde-Scrollbar bewegt wird. */
        private void Gest_Ende_ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // Same wrap as the Wechsel bar: 0 becomes 1000 and 1001 becomes 1. The designer start
            // value of 320 is replaced when Gestalten_Init runs.
            if (GestaltenInit == true || CL3DGlobals.Gen_Ende == Gest_Ende_ScrollBar.Value)
            {
                return;
            }

            CL3DGlobals.Gen_Ende = Gest_Ende_ScrollBar.Value;
            if (CL3DGlobals.Gen_Ende < 1)
            {
                CL3DGlobals.Gen_Ende = Gest_Ende_ScrollBar.Maximum - 1;
            }
            else if (CL3DGlobals.Gen_Ende >= Gest_Ende_ScrollBar.Maximum)
            {
                CL3DGlobals.Gen_Ende = 1;
            }

            Gest_Ende_TextBox.Text = CL3DGlobals.Gen_Ende.ToString();
            Gest_Ende_ScrollBar.Value = CL3DGlobals.Gen_Ende;
        }

        private void AusgabemodusRadioButton_Click(object sender, EventArgs e)
        {
        }

    }
}
