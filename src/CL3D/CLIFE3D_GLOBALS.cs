/*
 * Holds the program-wide settings and lookup data as one object. It derives from CLIFE3D_TEXTE and
 * receives the COLOR_3D_LIFE instance in its constructor. The constructor sets the defaults, fills
 * nine built-in colour palettes and the table RRAdr of 25 rule texts, then copies those texts as
 * strings into AbbrRRAdr. Several properties do more than store a value: RRIndex, Grafikmodus and
 * Raumgrafik replace values outside their range; GenNull and AktGen mirror their value into menu
 * check marks reached through Color3DLIFE.BGlobals; Ausgabezwang can set a pause flag there; and
 * PalettenListenIndex points ZellenPal at the chosen palette. Color3DLIFE must be assigned before
 * any of these setters run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace CL3D
{
	/// <summary>
	/// Globale Variable, Prozeduren und Funktionen:
	/// Emulation Win-32-API-Methoden
	/// </summary>
	/// 
	[System.CLSCompliant (true)]
	public class CLIFE3D_GLOBALS : CLIFE3D_TEXTE
	{
		#region Konstanten

		//
		// Konstanten
		//

		public const float GRAFIKFAKTOR = 0.5f;

		/// <summary>
		/// 26 equals 3·3·3 − 1, and the rule texts in RR1 to RR17 use counts from 0 up to 26.
		/// </summary>
		public const int MAXNACHBARN = 26;		  // maximale Anzahl der Nachbarn

		/// <summary>
		/// RRAdr and AbbrRRAdr get MAXRRINDEX + 1 = 25 entries (RR1 to RR25), and the RRIndex
		/// setter accepts exactly 0 to 24.
		/// </summary>
		public const int MAXRRINDEX = 24;		  // maximaler Index der Regelbasis
		public const int MAXRRTEXTL = 125;		  // maximale Länge des RR-Titels
		/// <summary>
		/// Used as the starting capacity of the file-name StringBuilders below. A StringBuilder
		/// grows past its capacity, so this value does not cap the length.
		/// </summary>
		public const int MAXDATEIL = 256;

		// 0 <= ZELLEN_D_MIN <= ZELLEN_D_MAX <= 30;
		public const int ZELLEN_D_MAX = 30;
		public const int ZELLEN_D_MIN = 8;
		/// <summary>
		/// The 40 values are 9 fractional steps (1/10, 1/9, … 1/2) plus the whole numbers 1 to 31.
		/// This is the length of Z_D_EINF, ZPGR_EINF and EDITANZ_EINF, which are read with the same
		/// index.
		/// </summary>
		public const int Z_D_ANZ_EINF = 40;  //   40 Werte bei Einstufung
		/// <summary>
		/// 67 = 14 steps below 1, 20 tenths from 1.0 to 2.9, 3.0, four steps from 3.2 to 3.8, and
		/// the 28 whole numbers from 4 to 31. This is the shared length of Z_D_DEZI, ZPGR_DEZI and
		/// EDITANZ_DEZI.
		/// </summary>
		public const int Z_D_ANZ_DEZI = 67;  //   67 Werte bei Dezimalstufung
		/// <summary>
		/// The ZPGR tables are written as an offset plus Z_DMIN, so their smallest entry is −10 and
		/// an offset of 11 gives 1.
		/// </summary>
		public const int Z_DMIN = -10;      // Werte innerhalb Zellpalette

		public const int ZELLEN_D_DEZ = 4;		// Ausgabeformat für DezimalZellen

		public const int ZD_LINIENFORM_MIN = 2;	//kleinster Wert bei ZDPunkte

		public const int RRDLG_UD_MAX = 1000;	 // Bereich der UpDowns im
		// Dialog Regelbasen/Gestalten
		public const int GESTDLG_UD_MAX = 1000;
		/// <summary>
		/// The value has 27 low bits set, which is MAXNACHBARN + 1; SCHRW_NEUE_MAX has one bit
		/// fewer.
		/// </summary>
		public const int SCHRW_LEBEN_MAX = 134217727;  // = 2^27 - 1
		public const int SCHRW_NEUE_MAX = 67108863;  // = 2^26 - 1
		public const int GEN_0_KOORDMAX = 100;
		public const int FARBWECHSELMAX = 32;
		public const int FARBWECHSELANF = 1;
		public const int FARBSCHRWMAX = 17;		 // maximaler Wert der
		// Schrittweite der Farben
		public const int FARBSCHRWANF = 12;		 // minimaler Wert der
		// Schrittweite der Farben
		public const int BLINKERZEIT = 1000;		//Zeit des Umschaltens
		//zwischen Reset/Learn bei CLifeInit

		public const int CLTRACKMINX = 140;		// Mindestbreite Formular für
		public const int CLTRACKMINY = 220;		// Mindesthöhe	   CliveTrack

		public const int CLJOYTHRESHOLD = 32;	   // Grenzwert für Steuerung
		// der virtuellen Zelle mit
		// dem Rolli

		public const int ZELLFARBANF = 3;		   // Anfangswert der Zellen-
		// paletten
		public const int ZELLENFARBEN = 259;
		public const int FARBANZAHLMAX = 256;	// max. Anzahl vordefinierter
		// Farben
		public const int ZUSATZGROESSE = 8;	  // Hintergrund- und Raumboden-
		// -beschriftung
		public const int RBMIN = 3;			  // Mindestabstand zweier Rechtecke
		public const int RBMAX = 2;			  // Maximalabstand zweier Rechtecke
		public const int UMRBREITE = 4;		  // Breite des Umrandung
		public const int TEXTABSTANDX = 4;	  // Abstand im Dialogfeld
		public const int TEXTABSTANDY = 2;

		// Konstante für Einstellungsdialog Zellformen
		public const int IDD_ZELLENFORM = 202;
		/// <summary>
		/// The three values 202, 203 and 204 are the only ones the Grafikmodus setter keeps; any
		/// other value becomes IDD_ZELLENFORM.
		/// </summary>
		public const int IDD_LINIENFORM = 203;
		public const int IDD_BEIDE_MODI = 204;

		// Konstanten für Farbeinstellungen
		public const int IDD_WEISS = 0;
		/// <summary>
		/// The values 0 to 8 match the cases of the PalettenListenIndex setter: 0 white, 1 green, 2
		/// light grey, 3 black, 4 ZPalAnwender, 5 to 8 ZSPal1 to ZSPal4. Index 9 and above address
		/// ZPal_Palettenordner.
		/// </summary>
		public const int IDD_GRUEN = 1;
		public const int IDD_HELLGRAU = 2;
		public const int IDD_SCHWARZ = 3;
		public const int IDD_SELBSTDEFINIERT = 4;
		public const int IDD_ZSPAL1 = 5;
		public const int IDD_ZSPAL2 = 6;
		public const int IDD_ZSPAL3 = 7;
		public const int IDD_ZSPAL4 = 8;

		/// <summary>
		/// IDD_ZELLENALTER is the Farbmodus that the constructor sets.
		/// </summary>
		public const int IDD_ZELLENALTER = 403;
		public const int IDD_GENERATION = 404;

		public const int IDH_GRUNDFARBENDIALOG = 300;
		public const int IDH_HINTERGRUNDDIALOG = 305;
		public const int IDH_PALETTENDIALOG = 310;

		#endregion

		#region GLOBALE Variable

		// Globale Variablen
		//
		public COLOR_3D_LIFE Color3DLIFE;

		// Variablen:
		public string CL3D_Daten_FilenamePath;
		public int Zellenausgabemodus;

		public int Gr_Init;
		public int AblaufDialogSeite;
		public bool Ablaufdialog_Init;
		public int DarstellungDialogSeite;
		public bool Darstellungdialog_Init;

		// für die Statuszeile
		public StatusBar CLife3D_StBar;
		public float MinStatustextPixel;  // = CLife3D_StBar.Width / STATUSZAHLSTA;
											// darf nicht zu klein, da sich sonst der
											// Text mehrzeilig verteilt - und die
											// Statusleiste entsprechend vergrößert
		public string ProgOrdnerpfad;

		#region Arrays (9 Standardpaletten, dazu n Paletten aus dem Ordner).

		// Farbpaletten aus dem Ordner Paletten.
		public Color[][] ZPal_Palettenordner = null;

		#endregion

		/// <summary>
		/// Written only through the RRIndex setter, so it stays within 0 to MAXRRINDEX.
		/// </summary>
		private int RRIndex_Privat;
		private bool GenNull_Privat;
		public bool HzGenNull;
		private bool AktGen_Privat;
		public bool Ende;
		private bool Ausgabezwang_Privat;

		public int Ebenen_Darstellung;
		public bool nur_Konturen;
		public int Ebenen_Mindestzeit;
		public int Ebenen_Schrittweite;
		public int AbbrEbenen_Darst;
		public int AbbrEbenen_MZ;
		public int AbbrEbenen_SW;
		public bool Abbrnur_Konturen;
		public int Mindestzeit;
		public int Schrittweite;
		public int RRLeben;
		public int RRNeue;
		public int AbbrRRLeben;
		public int AbbrRRNeue;
		public int AbbrRRIndex;
		public int AbbrMindestzeit;
		public int AbbrSchrittweite;

		public bool Gestalten;
		public bool ausRRListe;
		public int Gen0_RRLeben;
		public int Gen0_RRNeue;
		public int Gen_Wechsel;
		public int Gen_Ende;
		public int Schrw_Leben;
		public int Schrw_Neue;
		public bool Schrw_Zufall;
		public bool Gen0_Nachfrage;

		public bool AbbrGestalten;
		public bool AbbrausRRListe;
		public bool AbbrSchrw_Zufall;
		public bool AbbrGen0_Nachfrage;
		public int AbbrSchrw_Leben;
		public int AbbrSchrw_Neue;
		public int AbbrGen_Wechsel;
		public int AbbrGen_Ende;

		/// <summary>
		/// Written only through the Grafikmodus setter, so it always holds 202, 203 or 204.
		/// </summary>
		private int Grafikmodus_Privat;
		public int ClHalbe2;    // 2 * (CLHalbe - UMRBREITE)
		public bool Dezimaler_Z_d;
		public int Z_d_Einf_Index;
		public int Z_d_Dezi_Index;
		public float Z_d_EditMin;
		public float Z_d_EditMax;
		/// <summary>
		/// The constructor takes this from Z_D_EINF at Z_d_Einf_Index. Z_d_Einf_Index and
		/// Z_d_Dezi_Index keep separate positions, one for each of the two step tables.
		/// </summary>
		public float Zellen_d;
		/// <summary>
		/// The constructor looks this up in ZPGR_EINF at the same index as Zellen_d, which gives 20
		/// for the default d = 16.
		/// </summary>
		public int ZPGr; // Zellpalettengröße = Mindestlinienbreite bei ZELLEN_D_MIN
		public bool ZPGrvar;
		public bool ZPGrkleiner1;

		private int PalettenListenIndex_Privat;
		public int AbbrPalettenListenIndex;

		public int AbbrGrafikmodus;
		public float AbbrZellen_d;
		public bool AbbrDezimaler_Z_d;
		public bool AbbrZPGrvar;
		public bool AbbrZPGrkleiner1;

		private int Raumgrafik_Privat;
		/// <summary>
		/// Inside this class, PointF names the nested struct declared at the end, not
		/// System.Drawing.PointF. The qualified name makes that visible.
		/// </summary>
		public CLIFE3D_GLOBALS.PointF Raumfaktor;
		public System.Drawing.Rectangle RaumbodenRect;
		public int AbbrRaumgrafik;

		public int Farbmodus;
		public int Farbanzahl;
		public int Farbmischung;
		public bool bunte_Generationen;
		public int Farbwechsel;

		public int AbbrFarbmodus;
		public int AbbrFarbanzahl;
		public int AbbrFarbmischung;
		public int AbbrFarbwechsel;
		public bool Abbrbunte_Generationen;

		public bool eine_Grundfarbe;
		public bool Grundfarben_fortlaufend;
		public int Grundfarbenzuwachs;
		public int Farbschrw_rot;
		public int Farbschrw_gruen;
		public int Farbschrw_blau;
		public int Farbendialog;
		public bool WindowsFarbendialog;
		public int Farbfeldindex;
		public int Farbfeldanzeige;

		public int AbbrFarbschrw_rot;
		public int AbbrFarbschrw_gruen;
		public int AbbrFarbschrw_blau;
		public bool Abbreine_Grundfarbe;
		public bool AbbrGrundfarben_fortlaufend;
		public bool AbbrWindowsFarbendialog;

		// Grafik-Klang
		public int ClGrafikklangInit;

		// Statische Variablen:
		public Point FensterGr;   // aktuelle Bildschirmgröße
		public int Z_dDef;
		public Point MatrAusgNp;
		public Point MausZellenPos;
		public bool LMTaste;
		public Point CursorPos;
		public bool Blinker;
		public int Tonsignal;
		public int Aktion;
		public bool konstant;
		public bool ausgestorben;
		public bool alternierend;
		public int Generation;
		public int Ebenen_Ausgaben;

		public float Matrix_Speicherbedarf;
		public long ZellenAnz;


		#endregion

		#region Eigenschaften

		/// <summary>
		/// Any value outside 0 to MAXRRINDEX, for example 25 or −1, is stored as 0. A caller must
		/// therefore read the property back to learn which rule index is actually in effect.
		/// </summary>
		public int RRIndex
		{
			get
			{
				return RRIndex_Privat;
			}
			set
			{
				if (value >= 0 && value <= MAXRRINDEX)
				{
					RRIndex_Privat = value;
				}

				else   // im (sehr seltenen) Zweifelsfall Rechenregel 0 festlegen
				{
					RRIndex_Privat = 0;
				}
			}
		}

		/// <summary>
		/// Stores the flag and, once both menus exist, sets item 4 of the main menu's first submenu
		/// and item 8 of the context menu to match. While either menu is null, only the field
		/// changes, so the check marks are not updated until the next assignment.
		/// </summary>
		public bool GenNull
		{
			get
			{
				return GenNull_Privat;
			}
			set
			{
				GenNull_Privat = value;

				if (Color3DLIFE.BGlobals.BasisHauptMenue != null &&
					Color3DLIFE.BGlobals.BasisKontextMenue != null)
				{
					((Menu)((Menu)Color3DLIFE.BGlobals.BasisHauptMenue).MenuItems[0]).MenuItems[
						4].Checked = value;
					((Menu)Color3DLIFE.BGlobals.BasisKontextMenue).MenuItems[8].Checked
						= value;
				}
			}
		}
		/// <summary>
		/// Works like GenNull, but updates item 2 of the main menu's first submenu and item 6 of
		/// the context menu. Changing the menu layout means changing these fixed positions.
		/// </summary>
		public bool AktGen
		{
			get
			{
				return AktGen_Privat;
			}
			set
			{
				AktGen_Privat = value;

				if (Color3DLIFE.BGlobals.BasisHauptMenue != null &&
					Color3DLIFE.BGlobals.BasisKontextMenue != null)
				{
					((Menu)((Menu)Color3DLIFE.BGlobals.BasisHauptMenue).MenuItems[0]).MenuItems[
						2].Checked = value;
					((Menu)Color3DLIFE.BGlobals.BasisKontextMenue).MenuItems[6].Checked
						= value;
				}
			}
		}

		/// <summary>
		/// Setting true also sets BGlobals.Pause_Aussetzen. Setting false leaves that flag as it
		/// is, so clearing it is left to other code.
		/// </summary>
		public bool Ausgabezwang
		{
			get
			{
				return Ausgabezwang_Privat;
			}
			set
			{
				Ausgabezwang_Privat = value;
				// Read from the field just assigned, so the check sees the new value.
				if (Ausgabezwang_Privat)
				{
					Color3DLIFE.BGlobals.Pause_Aussetzen = true;
				}
			}
		}

		/// <summary>
		/// Keeps only the three form identifiers. Any other number, such as 0, falls back to
		/// IDD_ZELLENFORM (202).
		/// </summary>
		public int Grafikmodus
		{
			get
			{
				return Grafikmodus_Privat;
			}
			set
			{

				if (value == IDD_ZELLENFORM || value == IDD_LINIENFORM
						|| value == IDD_BEIDE_MODI)
				{
					Grafikmodus_Privat = value;
				}
				else  // bei unzulässigen Zuweisungen wird Zellenform angenommen
				{
					Grafikmodus_Privat = IDD_ZELLENFORM;
				}
			}
		}

		/// <summary>
		/// Stores the index first and then points ZellenPal at the matching palette. Indices 0 to 8
		/// pick the built-in arrays, and higher indices pick from ZPal_Palettenordner.
		/// </summary>
		public int PalettenListenIndex
		{
			get
			{
				return PalettenListenIndex_Privat;
			}

			set
			{
				PalettenListenIndex_Privat = value;

				switch (PalettenListenIndex_Privat)
				{
					case 0:
						// Assigns the array reference, so ZellenPal and the named palette are then
						// the same array, and a change through either one is seen through both.
						ZellenPal = ZPalHgrweiss;
						break;

					case 1:
						ZellenPal = ZPalHgrgruen;
						break;

					case 2:
						ZellenPal = ZPalHgrhellgrau;
						break;

					case 3:
						ZellenPal = ZPalHgrschwarz;
						break;

					case 4:
						ZellenPal = ZPalAnwender;
						break;

					case 5:
						ZellenPal = ZSPal1;
						break;

					case 6:
						ZellenPal = ZSPal2;
						break;

					case 7:
						ZellenPal = ZSPal3;
						break;

					case 8:
						ZellenPal = ZSPal4;
						break;

					// Index 9 maps to the first folder palette. With 3 folder palettes, index 11
					// passes the test (3 >= 3) and reads element 2, while index 12 fails it (3 >=
					// 4).
					default:
						// Paletten aus dem Palettenordner ab Index 9
						if (ZPal_Palettenordner != null &&
							ZPal_Palettenordner.GetLength(0) >= PalettenListenIndex_Privat - 8)
						{
							ZellenPal = ZPal_Palettenordner[PalettenListenIndex_Privat - 8 - 1];
						}
						else if (ZPal_Palettenordner != null)
						{
							// Zwang zur Auswahl einer anderen Farbpalette

							System.Media.SystemSounds.Hand.Play();
							// The assignment goes through the property again and lands in case 2.
							// The stored index ends up as 2 and ZellenPal as ZPalHgrhellgrau.
							PalettenListenIndex = 2;
						}
						else
						{
							// Without folder palettes, the light grey palette is used, but the
							// requested index stays stored in PalettenListenIndex_Privat.
							ZellenPal = ZPalHgrhellgrau;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Only the upper limit is checked: a value above 4 is stored as 0 and any value up to 4 is
		/// kept.
		/// </summary>
		public int Raumgrafik
		{
			get
			{
				return Raumgrafik_Privat;
			}
			set
			{
				if (value <= 4)
				{
					Raumgrafik_Privat = value;
				}
				else  // bei unzulässigen Zuweisungen wird Default
				{
					Raumgrafik_Privat = 0;
				}
			}
		}

		#endregion

		#region Texte

		public StringBuilder BmDateiname = // vorgegebenes Verzeichnis sowie den aufrufenden Namen
			// als C#-Bitmapdateinamen einlesen, falls Programm ohne
			// einen Dateinamen aufgerufen wird
			new StringBuilder(MAXDATEIL);

		/// <summary>
		/// The constructor inserts the start path at position 0 while the builder is still empty,
		/// which amounts to appending it.
		/// </summary>
		public StringBuilder RRDateiname = new StringBuilder(MAXDATEIL);
		public StringBuilder RRDateititel = new StringBuilder(MAXDATEIL);
		public StringBuilder Pal_Dateiname = new StringBuilder(MAXDATEIL);
		public StringBuilder Pal_Dateititel = new StringBuilder(MAXDATEIL);
		public StringBuilder Gen_Dateiname = new StringBuilder(MAXDATEIL);

		#endregion

		// ***************************************************************************************

		#region AdditiveKonstante

		/// <summary>
		/// Für Rechenregeldialog
		/// </summary>
		public readonly float[] Z_D_EINF =
		{
									   0.1F, 0.111111111F, 0.125F, 0.142857150F, 0.166666670F, 0.2F, 0.25F,
									   0.33333334F, 0.5F, 1.0F, 2.0F, 3.0F, 4.0F, 5.0F, 6.0F, 7.0F, 8.0F,
									   9.0F, 10.0F, 11.0F, 12.0F, 13.0F, 14.0F, 15.0F, 16.0F, 17.0F, 18.0F,
									   19.0F, 20.0F, 21.0F, 22.0F, 23.0F, 24.0F, 25.0F, 26.0F, 27.0F, 28.0F,
									   29.0F, 30.0F, 31.0F
									      };

		/// <summary>
		///  Initialisierungswerte ZPGR_EINF, Einstufung
		/// </summary>

		public readonly int[] ZPGR_EINF =
		{
			Z_DMIN, // -10 für d = 0.1
			1 + Z_DMIN, //  -9 für d = 0.111111111
			2 + Z_DMIN, //  -8 für d = 0.125
			3 + Z_DMIN, //  -7 für d = 0.142857150
			4 + Z_DMIN, //  -6 für d = 0.166666670
			5 + Z_DMIN, //  -5 für d = 0.2
			6 + Z_DMIN, //  -4 für d = 0.25
			7 + Z_DMIN, //  -3 für d = 0.33333334
			8 + Z_DMIN, //  -2 für d = 0.5
			11 + Z_DMIN, //   1 für d = 1.0
			12 + Z_DMIN, //   2 für d = 2
			13 + Z_DMIN, //   3 für d = 3
			15 + Z_DMIN, //   5 für d = 4
			16 + Z_DMIN, //   6 für d = 5
			17 + Z_DMIN, //   7 für d = 6
			18 + Z_DMIN, //   8 für d = 7
			20 + Z_DMIN, //  10 für d = 8
			21 + Z_DMIN, //  11 für d = 9
			22 + Z_DMIN, //  12 für d = 10
			23 + Z_DMIN, //  13 für d = 11
			25 + Z_DMIN, //  15 für d = 12
			26 + Z_DMIN, //  16 für d = 13
			27 + Z_DMIN, //  17 für d = 14
			28 + Z_DMIN, //  18 für d = 15
			30 + Z_DMIN, //  20 für d = 16
			31 + Z_DMIN, //  21 für d = 17
			32 + Z_DMIN, //  22 für d = 18
			33 + Z_DMIN, //  23 für d = 19
			35 + Z_DMIN, //  25 für d = 20
			36 + Z_DMIN, //  26 für d = 21
			37 + Z_DMIN, //  27 für d = 22
			38 + Z_DMIN, //  28 für d = 23
			40 + Z_DMIN, //  30 für d = 24
			41 + Z_DMIN, //  31 für d = 25
			42 + Z_DMIN, //  32 für d = 26
			43 + Z_DMIN, //  33 für d = 27
			45 + Z_DMIN, //  35 für d = 28
			46 + Z_DMIN, //  36 für d = 29
			47 + Z_DMIN, //  37 für d = 30
			48 + Z_DMIN  //  38 für d = 31
		};

		/// <summary>
		/// Rounds each Z_D_EINF value to three decimals, index for index. For whole numbers from 1
		/// up, ZPGR_EINF follows d + d/4 in integer division: d = 4 gives 5, d = 8 gives 10 and d =
		/// 31 gives 38, so 4, 9, 14 and so on never occur.
		/// </summary>
		public readonly float[] EDITANZ_EINF =
		{
			0.1F, 0.111F, 0.125F, 0.143F, 0.167F, 0.2F, 0.25F, 0.333F, 0.5F, 1.0F, 2.0F,
			3.0F, 4.0F, 5.0F, 6.0F, 7.0F, 8.0F, 9.0F, 10.0F, 11.0F, 12.0F, 13.0F,
			14.0F, 15.0F, 16.0F, 17.0F, 18.0F, 19.0F, 20.0F, 21.0F, 22.0F, 23.0F,
			24.0F, 25.0F, 26.0F, 27.0F, 28.0F, 29.0F, 30.0F, 31.0F
		};

		/// <summary>
		/// Für Rechenregeldialog
		/// </summary>
		public readonly float[] Z_D_DEZI =
		{
									   0.1F, 0.111111111F, 0.125F, 0.142857150F, 0.166666670F, 0.2F,
									   0.25F, 0.33333334F, 0.4167F, 0.5F, 0.6F, 0.7F, 0.8F, 0.9F,
									   1.0F, 1.1F, 1.2F, 1.3F, 1.4F, 1.5F, 1.6F, 1.7F, 1.8F, 1.9F,
									   2.0F, 2.1F, 2.2F, 2.3F, 2.4F, 2.5F, 2.6F, 2.7F, 2.8F, 2.9F,
									   3.0F, 3.2F, 3.4F, 3.6F, 3.8F, 4.0F, 5.0F, 6.0F, 7.0F, 8.0F,
									   9.0F, 10.0F, 11.0F, 12.0F, 13.0F, 14.0F, 15.0F, 16.0F,
									   17.0F, 18.0F, 19.0F, 20.0F, 21.0F, 22.0F, 23.0F, 24.0F,
									   25.0F, 26.0F, 27.0F, 28.0F, 29.0F, 30.0F, 31.0F
									      };

		/// <summary>
		/// Initialisierungswerte ZPGR_NORM, Dezimalstufung
		/// </summary>

		public readonly int[] ZPGR_DEZI =
		{
			Z_DMIN, // -10 für d = 0.1
			1 + Z_DMIN, //  -9 für d = 0.111111111
			2 + Z_DMIN, //  -8 für d = 0.125
			3 + Z_DMIN, //  -7 für d = 0.142857150
			4 + Z_DMIN, //  -6 für d = 0.166666670
			5 + Z_DMIN, //  -5 für d = 0.2
			6 + Z_DMIN, //  -4 für d = 0.25
			7 + Z_DMIN, //  -3 für d = 0.33333334
			8 + Z_DMIN, //  -2 für d = 0.4167
			8 + Z_DMIN, //  -2 für d = 0.5
			9 + Z_DMIN, //  -1 für d = 0.6
			9 + Z_DMIN, //  -1 für d = 0.7
			9 + Z_DMIN, //  -1 für d = 0.8
			9 + Z_DMIN, //  -1 für d = 0.9
			11 + Z_DMIN, //  1     d = 1.0
			11 + Z_DMIN, //  1     d = 1.1
			11 + Z_DMIN, //  1     d = 1.2
			11 + Z_DMIN, //  1     d = 1.3
			11 + Z_DMIN, //  1     d = 1.4
			11 + Z_DMIN, //  1     d = 1.5
			11 + Z_DMIN, //  1     d = 1.6
			11 + Z_DMIN, //  1     d = 1.7
			11 + Z_DMIN, //  1     d = 1.8
			11 + Z_DMIN, //  1     d = 1.9
			12 + Z_DMIN, //  2     d = 2.0
			13 + Z_DMIN, //  3     d = 2.1
			13 + Z_DMIN, //  3     d = 2.2
			13 + Z_DMIN, //  3     d = 2.3
			13 + Z_DMIN, //  3     d = 2.4
			13 + Z_DMIN, //  3     d = 2.5
			13 + Z_DMIN, //  3     d = 2.6
			13 + Z_DMIN, //  3     d = 2.7
			13 + Z_DMIN, //  3     d = 2.8
			13 + Z_DMIN, //  3     d = 2.9
			13 + Z_DMIN, //  3     d = 3.0
			14 + Z_DMIN, //  4     d = 3.2
			14 + Z_DMIN, //  4     d = 3.4
			14 + Z_DMIN, //  4     d = 3.6
			14 + Z_DMIN, //  4     d = 3.8
			15 + Z_DMIN, //  5     d = 4
			16 + Z_DMIN, //  6 für d = 5
			17 + Z_DMIN, //  7 für d = 6
			18 + Z_DMIN, //  8 für d = 7
			20 + Z_DMIN, // 10 für d = 8
			21 + Z_DMIN, // 11 für d = 9
			22 + Z_DMIN, // 12 für d = 10
			23 + Z_DMIN, // 13 für d = 11
			25 + Z_DMIN, // 15 für d = 12
			26 + Z_DMIN, // 16 für d = 13
			27 + Z_DMIN, // 17 für d = 14
			28 + Z_DMIN, // 18 für d = 15
			30 + Z_DMIN, // 20 für d = 16
			31 + Z_DMIN, // 21 für d = 17
			32 + Z_DMIN, // 22 für d = 18
			33 + Z_DMIN, // 23 für d = 19
			35 + Z_DMIN, // 25 für d = 20
			36 + Z_DMIN, // 26 für d = 21
			37 + Z_DMIN, // 27 für d = 22
			38 + Z_DMIN, // 28 für d = 23
			40 + Z_DMIN, // 30 für d = 24
			41 + Z_DMIN, // 31 für d = 25
			42 + Z_DMIN, // 32 für d = 26
			43 + Z_DMIN, // 33 für d = 27
			45 + Z_DMIN, // 35 für d = 28
			46 + Z_DMIN, // 36 für d = 29
			47 + Z_DMIN, // 37 für d = 30
			48 + Z_DMIN  // 38 für d = 31
		};

		/// <summary>
		/// Rounded display values for Z_D_DEZI, index for index. In ZPGR_DEZI, neighbouring steps
		/// share one entry: 0.6 to 0.9 all give −1, 1.0 to 1.9 give 1, and 2.1 to 3.0 give 3.
		/// </summary>
		public readonly float[] EDITANZ_DEZI =
		{
			0.1F, 0.111F, 0.125F, 0.143F, 0.167F, 0.2F, 0.25F, 0.333F, 0.417F, 0.5F,
			0.6F, 0.7F, 0.8F, 0.9F, 1.0F, 1.1F, 1.2F, 1.3F, 1.4F, 1.5F, 1.6F, 1.7F,
			1.8F, 1.9F, 2.0F, 2.1F, 2.2F, 2.3F, 2.4F, 2.5F, 2.6F, 2.7F, 2.8F, 2.9F,
			3.0F, 3.2F, 3.4F, 3.6F, 3.8F, 4.0F, 5.0F, 6.0F, 7.0F, 8.0F, 9.0F, 10.0F,
			11.0F, 12.0F, 13.0F, 14.0F, 15.0F, 16.0F, 17.0F, 18.0F, 19.0F, 20.0F,
			21.0F, 22.0F, 23.0F, 24.0F, 25.0F, 26.0F, 27.0F, 28.0F, 29.0F, 30.0F,
			31.0F
		};

		/// <summary>
		/// hell-grau
		/// </summary>
		public Color[] ZPalHgrhellgrau = new Color[ZELLENFARBEN];

		/// <summary>
		/// schwarz
		/// </summary>
		public Color[] ZPalHgrschwarz = new Color[ZELLENFARBEN];

		/// <summary>
		/// weiss
		/// </summary>
		public Color[] ZPalHgrweiss = new Color[ZELLENFARBEN];

		/// <summary>
		/// gruen
		/// </summary>
		public Color[] ZPalHgrgruen = new Color[ZELLENFARBEN];

		/// <summary>
		/// anwender
		/// </summary>
		public Color[] ZPalAnwender = new Color[ZELLENFARBEN];
		/// <summary>
		/// Each palette has ZELLENFARBEN = 259 entries, and the constructor sets only entries 0, 1,
		/// 2 and 3, 19, … 243 (3 + 16·k for k from 0 to 15). The entries in between keep the
		/// default Color value as far as this class is concerned.
		/// </summary>
		public Color[] ZSPal1 = new Color[ZELLENFARBEN];
		public Color[] ZSPal2 = new Color[ZELLENFARBEN];
		public Color[] ZSPal3 = new Color[ZELLENFARBEN];
		public Color[] ZSPal4 = new Color[ZELLENFARBEN];
		/// <summary>
		/// Starts as a one-element array and is replaced by a palette reference as soon as the
		/// constructor assigns PalettenListenIndex.
		/// </summary>
		public Color[] ZellenPal = new Color[1];

		/// <summary>
		/// Each text holds the "Leben" counts, then the "Neue" counts as single numbers, comma
		/// lists or ranges, then a title after the semicolon. The capacity of 127 leaves room for
		/// MAXRRTEXTL = 125 characters.
		/// </summary>
		public StringBuilder RR1 = new StringBuilder("Leben2-8 Neue3                         ;Standard Rechenregel", 127);
		public StringBuilder RR2 = new StringBuilder("Leben1-26 Neue4,5                    ;mehrgestaltige Formen 1", 127);
		public StringBuilder RR3 = new StringBuilder("Leben1-26 Neue4                       ;mehrgestaltige Formen 2", 127);
		public StringBuilder RR4 = new StringBuilder("Leben0,2,4,6-26 Neue3,5,7-26       ;runde Formen 1", 127);
		public StringBuilder RR5 = new StringBuilder("Leben1-26 Neue3,6-10,12-13         ;runde Formen 2", 127);
		public StringBuilder RR6 = new StringBuilder("Leben3-26 Neue1-3,5-26            ;Raumformen 1", 127);
		public StringBuilder RR7 = new StringBuilder("Leben1-26 Neue1-4,6-9,14         ;Raumformen 2", 127);
		public StringBuilder RR8 = new StringBuilder("Leben0-8 Neue1                             ;Mosaikformen 1", 127);
		public StringBuilder RR9 = new StringBuilder("Leben2-4,6-26 Neue1-2,4-5,7-26    ;Mosaikformen 2", 127);
		public StringBuilder RR10 = new StringBuilder("Leben1-26 Neue2-9                    ;geometrische Formen 1", 127);
		public StringBuilder RR11 = new StringBuilder("Leben5-26 Neue2-5                    ;geometrische Formen 2", 127);
		public StringBuilder RR12 = new StringBuilder("Leben2-6 Neue3                         ;2D-Schmetterlingsmuster 1", 127);
		public StringBuilder RR13 = new StringBuilder("Leben1-26 Neue3-10                  ;Achteckbälle 1", 127);
		public StringBuilder RR14 = new StringBuilder("Leben0,2-26 Neue3-26               ;Achteckbälle 2", 127);
		public StringBuilder RR15 = new StringBuilder("Leben1-26 Neue5-13                  ;Doppelpyramiden 1", 127);
		public StringBuilder RR16 = new StringBuilder("Leben1-26 Neue4-10                  ;Doppelpyramiden 2", 127);
		public StringBuilder RR17 = new StringBuilder("Leben1-5 Neue3                         ;2D-Schmetterlingsmuster 2", 127);
		/// <summary>
		/// RR18 to RR25 carry the keywords without any counts, and only RR18 has a title.
		/// </summary>
		public StringBuilder RR18 = new StringBuilder("Leben Neue           ;Platz für Ihre neuen Rechenregeln", 127);
		public StringBuilder RR19 = new StringBuilder("Leben Neue", 127);
		public StringBuilder RR20 = new StringBuilder("Leben Neue", 127);
		public StringBuilder RR21 = new StringBuilder("Leben Neue", 127);
		public StringBuilder RR22 = new StringBuilder("Leben Neue", 127);
		public StringBuilder RR23 = new StringBuilder("Leben Neue", 127);
		public StringBuilder RR24 = new StringBuilder("Leben Neue", 127);
		public StringBuilder RR25 = new StringBuilder("Leben Neue", 127);

		/// <summary>
		/// Not part of RRAdr. Unlike the table entries, it puts spaces after the keywords.
		/// </summary>
		public StringBuilder Gen_0_RR = new StringBuilder("Leben 2,3 Neue 3", 127);

		/// <summary>
		/// Filled in the constructor with references to RR1 to RR25, so editing RRAdr[i] edits the
		/// matching field and the reverse.
		/// </summary>
		public StringBuilder[] RRAdr = new StringBuilder[MAXRRINDEX + 1];
		/// <summary>
		/// Holds string copies taken at the end of the constructor. Later changes to the
		/// StringBuilders do not reach these strings.
		/// </summary>
		public string[] AbbrRRAdr = new string[MAXRRINDEX + 1];
		public Color[] AbbrGesamtZPalAnwender = new Color[ZELLENFARBEN];
		/// <summary>
		/// The constructor sets only the first element (all three coordinates to −1). The other 99
		/// elements start at 0, since the elements are structs.
		/// </summary>
		public Point3D[] Gen_0_Koord = new Point3D[GEN_0_KOORDMAX];

		#endregion

		/// <summary>
		///  Konstruktor: Konstanten nach Art der Windows-Programmierung vorausbelegt
		/// </summary>

		public CLIFE3D_GLOBALS(COLOR_3D_LIFE Color_3D_LIFE)
		{
			// Must come first: the GenNull assignment a few lines down runs a setter that reads
			// Color3DLIFE.BGlobals.
			Color3DLIFE = Color_3D_LIFE;

			Ablaufdialog_Init = false;
			Darstellungdialog_Init = false;
			Zellenausgabemodus = 1; // Zellausgabe anstelle Dezimalzahlenausgabe

			// Goes through the property, so the menu check marks are updated when both menus
			// already exist, and otherwise only the field is set.
			GenNull = true;
			HzGenNull = true;
			// Where the constructor sets a setting together with its Abbr counterpart, both start
			// equal. Abbr fields it does not name, such as AbbrGen_Wechsel, start at 0 or false.
			RRLeben = AbbrRRLeben = 12;
			RRNeue = AbbrRRNeue = 8;
			RRDateiname.Insert(0, "\\Rechnen\\Start.RR");

			Gen0_RRLeben = 12;
			Gen0_RRNeue = 8;
			Mindestzeit = AbbrMindestzeit = 100;
			Schrittweite = AbbrSchrittweite = 1;
			Ebenen_Darstellung = AbbrEbenen_Darst = 1;
			nur_Konturen = Abbrnur_Konturen = false;
			Ebenen_Mindestzeit = AbbrEbenen_MZ = 5;
			Ebenen_Schrittweite = AbbrEbenen_SW = 1;
			Gen_Wechsel = 30;
			Gen_Ende = 300;
			Schrw_Leben = 2;
			Schrw_Neue = 2;
			Schrw_Zufall = true;
			Gestalten = false;
			ausRRListe = false;
			Gen0_Nachfrage = false;
			Grafikmodus = IDD_ZELLENFORM;
			ZPGrkleiner1 = false;
			Dezimaler_Z_d = false;
			// Index 24 is the 16th whole-number step, after the 9 fractional entries. Zellen_d
			// then becomes 16.0, Z_dDef 16 and ZPGr = 30 + Z_DMIN = 20.
			Z_d_Einf_Index = 24;    // 16.0
			Zellen_d = Z_D_EINF[Z_d_Einf_Index];
			// Kept only as the position for the decimal table. Since Dezimaler_Z_d is false,
			// Zellen_d and ZPGr are taken from the EINF tables here.
			Z_d_Dezi_Index = 47;				// 12.0
			// The cast drops the fractional part, so a fractional step such as 0.5 would give 0.
			Z_dDef = (int)Zellen_d;
			ZPGr = ZPGR_EINF[Z_d_Einf_Index];
			ZPGrvar = true;
			// ZellenPal takes the reference to ZPalHgrhellgrau before that array gets its colours
			// below. It still shows those colours, because both names refer to the same array.
			PalettenListenIndex = 2;

			// Sets the nested PointF's fields directly; the struct has no constructor.
			Raumfaktor.X = Raumfaktor.Y = 2;

			Farbmodus = IDD_ZELLENALTER;
			bunte_Generationen = Abbrbunte_Generationen = false;
			Farbanzahl = 16;
			eine_Grundfarbe = false;
			Grundfarben_fortlaufend = false;
			// 12 equals FARBSCHRWANF, the lower limit of the colour step width.
			Farbschrw_rot = Farbschrw_gruen = Farbschrw_blau = 12;
			Farbwechsel = 1;
			WindowsFarbendialog = false;
			Farbfeldanzeige = 1;
			Farbfeldindex = 1;
			FensterGr.X = FensterGr.Y = 0;       // unbelegt, da Eigenschaft des Grafikdesktops
			MatrAusgNp.X = MatrAusgNp.Y = 3;
			Aktion = CLIFE_AKTION.GEN_ANWENDUNG;

			Gen_0_Koord[0].X = Gen_0_Koord[0].Y = Gen_0_Koord[0].Z = -1;

			// Definition der Farbpaletten

			// Paletten
			// hell-grau
			ZPalHgrhellgrau[0] = Color.FromArgb(191, 191, 191);
			// In every palette, entry 1 is black and entry 2 is white, while entry 0 varies. For
			// example, entry 0 is 191,191,191 here, 0,0,0 in ZPalHgrschwarz and 255,255,255 in
			// ZPalHgrweiss.
			ZPalHgrhellgrau[1] = Color.FromArgb(0, 0, 0);
			ZPalHgrhellgrau[2] = Color.FromArgb(255, 255, 255);
			ZPalHgrhellgrau[3] = Color.FromArgb(0, 255, 255);
			ZPalHgrhellgrau[19] = Color.FromArgb(255, 0, 255);
			ZPalHgrhellgrau[35] = Color.FromArgb(127, 0, 127);
			ZPalHgrhellgrau[51] = Color.FromArgb(0, 0, 159);
			ZPalHgrhellgrau[67] = Color.FromArgb(0, 0, 255);
			ZPalHgrhellgrau[83] = Color.FromArgb(255, 255, 127);
			ZPalHgrhellgrau[99] = Color.FromArgb(255, 255, 0);
			ZPalHgrhellgrau[115] = Color.FromArgb(255, 0, 0);
			ZPalHgrhellgrau[131] = Color.FromArgb(191, 0, 63);
			ZPalHgrhellgrau[147] = Color.FromArgb(127, 255, 127);
			ZPalHgrhellgrau[163] = Color.FromArgb(0, 127, 0);
			ZPalHgrhellgrau[179] = Color.FromArgb(0, 127, 127);
			ZPalHgrhellgrau[195] = Color.FromArgb(0, 127, 63);
			ZPalHgrhellgrau[211] = Color.FromArgb(0, 63, 0);
			ZPalHgrhellgrau[227] = Color.FromArgb(191, 191, 255);
			ZPalHgrhellgrau[243] = Color.FromArgb(255, 255, 255);

			// schwarz
			ZPalHgrschwarz[0] = Color.FromArgb(0, 0, 0);
			ZPalHgrschwarz[1] = Color.FromArgb(0, 0, 0);
			ZPalHgrschwarz[2] = Color.FromArgb(255, 255, 255);
			ZPalHgrschwarz[3] = Color.FromArgb(255, 255, 255);
			ZPalHgrschwarz[19] = Color.FromArgb(255, 0, 127);
			ZPalHgrschwarz[35] = Color.FromArgb(191, 0, 63);
			ZPalHgrschwarz[51] = Color.FromArgb(255, 0, 255);
			ZPalHgrschwarz[67] = Color.FromArgb(255, 127, 191);
			ZPalHgrschwarz[83] = Color.FromArgb(127, 0, 127);
			ZPalHgrschwarz[99] = Color.FromArgb(191, 255, 255);
			ZPalHgrschwarz[115] = Color.FromArgb(0, 255, 255);
			ZPalHgrschwarz[131] = Color.FromArgb(0, 0, 255);
			ZPalHgrschwarz[147] = Color.FromArgb(63, 0, 191);
			ZPalHgrschwarz[163] = Color.FromArgb(127, 127, 63);
			ZPalHgrschwarz[179] = Color.FromArgb(255, 255, 0);
			ZPalHgrschwarz[195] = Color.FromArgb(0, 191, 0);
			ZPalHgrschwarz[211] = Color.FromArgb(0, 127, 0);
			ZPalHgrschwarz[227] = Color.FromArgb(0, 127, 127);
			ZPalHgrschwarz[243] = Color.FromArgb(191, 191, 191);

			// weiss
			ZPalHgrweiss[0] = Color.FromArgb(255, 255, 255);
			ZPalHgrweiss[1] = Color.FromArgb(0, 0, 0);
			ZPalHgrweiss[2] = Color.FromArgb(255, 255, 255);
			ZPalHgrweiss[3] = Color.FromArgb(0, 0, 255);
			ZPalHgrweiss[19] = Color.FromArgb(0, 255, 255);
			ZPalHgrweiss[35] = Color.FromArgb(255, 255, 127);
			ZPalHgrweiss[51] = Color.FromArgb(255, 255, 0);
			ZPalHgrweiss[67] = Color.FromArgb(255, 127, 63);
			ZPalHgrweiss[83] = Color.FromArgb(255, 0, 0);
			ZPalHgrweiss[99] = Color.FromArgb(191, 0, 63);
			ZPalHgrweiss[115] = Color.FromArgb(255, 63, 255);
			ZPalHgrweiss[131] = Color.FromArgb(127, 0, 127);
			ZPalHgrweiss[147] = Color.FromArgb(63, 63, 255);
			ZPalHgrweiss[163] = Color.FromArgb(0, 0, 159);
			ZPalHgrweiss[179] = Color.FromArgb(0, 255, 0);
			ZPalHgrweiss[195] = Color.FromArgb(191, 191, 191);
			ZPalHgrweiss[211] = Color.FromArgb(0, 127, 127);
			ZPalHgrweiss[227] = Color.FromArgb(0, 127, 0);
			ZPalHgrweiss[243] = Color.FromArgb(0, 0, 0);

			// gruen
			ZPalHgrgruen[0] = Color.FromArgb(0, 63, 63);
			ZPalHgrgruen[1] = Color.FromArgb(0, 0, 0);
			ZPalHgrgruen[2] = Color.FromArgb(255, 255, 255);
			ZPalHgrgruen[3] = Color.FromArgb(255, 0, 255);
			ZPalHgrgruen[19] = Color.FromArgb(191, 255, 191);
			ZPalHgrgruen[35] = Color.FromArgb(255, 255, 0);
			ZPalHgrgruen[51] = Color.FromArgb(127, 127, 0);
			ZPalHgrgruen[67] = Color.FromArgb(0, 127, 0);
			ZPalHgrgruen[83] = Color.FromArgb(0, 255, 127);
			ZPalHgrgruen[99] = Color.FromArgb(0, 255, 255);
			ZPalHgrgruen[115] = Color.FromArgb(127, 255, 255);
			ZPalHgrgruen[131] = Color.FromArgb(0, 0, 255);
			ZPalHgrgruen[147] = Color.FromArgb(0, 63, 127);
			ZPalHgrgruen[163] = Color.FromArgb(255, 0, 0);
			ZPalHgrgruen[179] = Color.FromArgb(127, 63, 0);
			ZPalHgrgruen[195] = Color.FromArgb(127, 63, 127);
			ZPalHgrgruen[211] = Color.FromArgb(255, 255, 255);
			ZPalHgrgruen[227] = Color.FromArgb(191, 191, 191);
			ZPalHgrgruen[243] = Color.FromArgb(0, 0, 0);

			// anwender
			ZPalAnwender[0] = Color.FromArgb(63, 0, 127);
			ZPalAnwender[1] = Color.FromArgb(0, 0, 0);
			ZPalAnwender[2] = Color.FromArgb(255, 255, 255);
			ZPalAnwender[3] = Color.FromArgb(255, 255, 255);
			ZPalAnwender[19] = Color.FromArgb(255, 255, 0);
			ZPalAnwender[35] = Color.FromArgb(0, 255, 0);
			ZPalAnwender[51] = Color.FromArgb(0, 191, 0);
			ZPalAnwender[67] = Color.FromArgb(127, 191, 191);
			ZPalAnwender[83] = Color.FromArgb(191, 191, 191);
			ZPalAnwender[99] = Color.FromArgb(127, 255, 255);
			ZPalAnwender[115] = Color.FromArgb(0, 255, 255);
			ZPalAnwender[131] = Color.FromArgb(0, 0, 255);
			ZPalAnwender[147] = Color.FromArgb(0, 127, 127);
			ZPalAnwender[163] = Color.FromArgb(0, 0, 127);
			ZPalAnwender[179] = Color.FromArgb(127, 0, 127);
			ZPalAnwender[195] = Color.FromArgb(255, 63, 255);
			ZPalAnwender[211] = Color.FromArgb(255, 0, 0);
			ZPalAnwender[227] = Color.FromArgb(191, 0, 63);
			ZPalAnwender[243] = Color.FromArgb(127, 127, 0);

			// Zusatzpalette 1
			ZSPal1[0] = Color.FromArgb(0, 0, 128);
			ZSPal1[1] = Color.FromArgb(0, 0, 0);
			ZSPal1[2] = Color.FromArgb(255, 255, 255);
			ZSPal1[3] = Color.FromArgb(205, 118, 114);
			ZSPal1[19] = Color.FromArgb(253, 230, 162);
			ZSPal1[35] = Color.FromArgb(205, 160, 210);
			ZSPal1[51] = Color.FromArgb(157, 48, 252);
			ZSPal1[67] = Color.FromArgb(109, 76, 204);
			ZSPal1[83] = Color.FromArgb(61, 188, 156);
			ZSPal1[99] = Color.FromArgb(13, 202, 108);
			ZSPal1[115] = Color.FromArgb(37, 90, 59);
			ZSPal1[131] = Color.FromArgb(85, 34, 12);
			ZSPal1[147] = Color.FromArgb(133, 146, 36);
			ZSPal1[163] = Color.FromArgb(181, 244, 84);
			ZSPal1[179] = Color.FromArgb(129, 132, 132);
			ZSPal1[195] = Color.FromArgb(129, 20, 180);
			ZSPal1[211] = Color.FromArgb(181, 104, 128);
			ZSPal1[227] = Color.FromArgb(133, 216, 234);
			ZSPal1[243] = Color.FromArgb(85, 174, 186);

			// OrangenTon
			ZSPal2[0] = Color.FromArgb(255, 128, 64);
			ZSPal2[1] = Color.FromArgb(0, 0, 0);
			ZSPal2[2] = Color.FromArgb(255, 255, 255);
			ZSPal2[3] = Color.FromArgb(0, 0, 255);
			ZSPal2[19] = Color.FromArgb(64, 64, 191);
			ZSPal2[35] = Color.FromArgb(128, 128, 127);
			ZSPal2[51] = Color.FromArgb(192, 192, 63);
			ZSPal2[67] = Color.FromArgb(248, 248, 7);
			ZSPal2[83] = Color.FromArgb(71, 184, 71);
			ZSPal2[99] = Color.FromArgb(120, 120, 135);
			ZSPal2[115] = Color.FromArgb(56, 56, 199);
			ZSPal2[131] = Color.FromArgb(8, 8, 247);
			ZSPal2[147] = Color.FromArgb(72, 72, 183);
			ZSPal2[163] = Color.FromArgb(136, 136, 119);
			ZSPal2[179] = Color.FromArgb(200, 200, 55);
			ZSPal2[195] = Color.FromArgb(240, 240, 15);
			ZSPal2[211] = Color.FromArgb(176, 176, 79);
			ZSPal2[227] = Color.FromArgb(112, 112, 143);
			ZSPal2[243] = Color.FromArgb(48, 48, 207);

			// RotPalette
			ZSPal3[0] = Color.FromArgb(192, 0, 0);
			ZSPal3[1] = Color.FromArgb(0, 0, 0);
			ZSPal3[2] = Color.FromArgb(255, 255, 255);
			ZSPal3[3] = Color.FromArgb(255, 255, 255);
			ZSPal3[19] = Color.FromArgb(223, 191, 17);
			ZSPal3[35] = Color.FromArgb(191, 127, 221);
			ZSPal3[51] = Color.FromArgb(159, 63, 51);
			ZSPal3[67] = Color.FromArgb(127, 7, 187);
			ZSPal3[83] = Color.FromArgb(95, 71, 85);
			ZSPal3[99] = Color.FromArgb(63, 135, 153);
			ZSPal3[115] = Color.FromArgb(31, 199, 119);
			ZSPal3[131] = Color.FromArgb(3, 247, 119);
			ZSPal3[147] = Color.FromArgb(35, 183, 153);
			ZSPal3[163] = Color.FromArgb(67, 119, 85);
			ZSPal3[179] = Color.FromArgb(99, 55, 187);
			ZSPal3[195] = Color.FromArgb(131, 15, 51);
			ZSPal3[211] = Color.FromArgb(163, 79, 221);
			ZSPal3[227] = Color.FromArgb(195, 143, 17);
			ZSPal3[243] = Color.FromArgb(180, 207, 255);

			// Zusatzpalette 4
			ZSPal4[0] = Color.FromArgb(128, 64, 0);
			ZSPal4[1] = Color.FromArgb(0, 0, 0);
			ZSPal4[2] = Color.FromArgb(255, 255, 255);
			ZSPal4[3] = Color.FromArgb(0, 255, 255);
			ZSPal4[19] = Color.FromArgb(128, 96, 240);
			ZSPal4[35] = Color.FromArgb(240, 192, 144);
			ZSPal4[51] = Color.FromArgb(112, 216, 48);
			ZSPal4[67] = Color.FromArgb(16, 120, 48);
			ZSPal4[83] = Color.FromArgb(144, 24, 144);
			ZSPal4[99] = Color.FromArgb(224, 72, 240);
			ZSPal4[115] = Color.FromArgb(96, 168, 168);
			ZSPal4[131] = Color.FromArgb(32, 240, 72);
			ZSPal4[147] = Color.FromArgb(160, 144, 24);
			ZSPal4[163] = Color.FromArgb(208, 48, 120);
			ZSPal4[179] = Color.FromArgb(80, 48, 216);
			ZSPal4[195] = Color.FromArgb(48, 144, 192);
			ZSPal4[211] = Color.FromArgb(176, 240, 96);
			ZSPal4[227] = Color.FromArgb(192, 168, 0);
			ZSPal4[243] = Color.FromArgb(64, 72, 96);

			// The order fixes the meaning of RRIndex: index 0 is RR1, the "Standard" rule, which
			// is also the fallback of the RRIndex setter.
			RRAdr[0] = RR1;
			RRAdr[1] = RR2;
			RRAdr[2] = RR3;
			RRAdr[3] = RR4;
			RRAdr[4] = RR5;
			RRAdr[5] = RR6;
			RRAdr[6] = RR7;
			RRAdr[7] = RR8;
			RRAdr[8] = RR9;
			RRAdr[9] = RR10;
			RRAdr[10] = RR11;
			RRAdr[11] = RR12;
			RRAdr[12] = RR13;
			RRAdr[13] = RR14;
			RRAdr[14] = RR15;
			RRAdr[15] = RR16;
			RRAdr[16] = RR17;
			RRAdr[17] = RR18;
			RRAdr[18] = RR19;
			RRAdr[19] = RR20;
			RRAdr[20] = RR21;
			RRAdr[21] = RR22;
			RRAdr[22] = RR23;
			RRAdr[23] = RR24;
			RRAdr[24] = RR25;

			// Runs after RRAdr is complete; an unfilled entry would throw on ToString.
			for (int i = 0; i <= MAXRRINDEX; i++)
			{
				AbbrRRAdr[i] = RRAdr[i].ToString();
			}
		}
		/// <summary>
		/// A plain value type with integer coordinates. Copies of a Point3D are independent, so
		/// elements of Gen_0_Koord must be changed in place.
		/// </summary>
		public struct Point3D
		{
			public int X;
			public int Y;
			public int Z;
		}
		/// <summary>
		/// A minimal float pair used for Raumfaktor. Within this class it takes precedence over
		/// System.Drawing.PointF.
		/// </summary>
		public struct PointF
		{
			public float X;
			public float Y;
		}
	}
}
