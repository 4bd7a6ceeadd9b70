/*
 * Hosts a 3D colour Game of Life as a Windows Forms window built on BASISPROJEKT, and routes the
 * base class's hooks to the simulation objects. The constructor wires one shared CLIFE3D_GLOBALS
 * instance into the procedures object, the engine and, later, the two dialogs, so all of them read
 * and change the same settings and run flags. Programm_Init reads or writes this project's
 * settings record in the same file the base class uses. Keyboard, mouse and menu events mostly
 * just set flags in the globals, such as Pause, AktGen, GenNull and Ausgabezwang. The simulation
 * started by Programm then reacts to those flags.
 */
using  System;
using  System.Windows.Forms;
using  System.Drawing;
using  System.ComponentModel;
using  System.Diagnostics;
using  System.IO;
using  System.Reflection;
using  System.Resources;
using  System.Media;

using  zenraTra;

namespace CL3D
{
	/// <summary>
	/// Universum des Lebens in 3D-Darstellung (alle Ausgabegeräte).
	/// </summary>
  [CLSCompliant(true)]
	public class COLOR_3D_LIFE : BASISPROJEKT
	{
		/// <summary>
		/// Erforderlich für den Designer-Support.
		/// </summary>
		private Container components = null;
		/// <summary>
		/// Shared settings and run state; this instance is passed to CLIFE3D_PROCS, CLIFE3D and
		/// both dialogs, so a change made through any of them is seen by all.
		/// </summary>
		public CLIFE3D_GLOBALS    CL3DGlobals;
		public CLIFE3D            CLife3D;
    public CLIFE3D_PROCS      CL3DProcs;
    /// <summary>
    /// Stays null until the matching menu entry first creates the dialog; after that the menu only
    /// activates it, and ErzeugeFormMenues reloads it only when it is not null.
    /// </summary>
    public ABLAUF_DIALOG      Ablauf_Dialog;
    public DARSTELLUNG_DIALOG Darstellung_Dialog;
    /// <summary>
    /// Latched true by OnResize while BGlobals.SymbolSize is set. While true it stops OnResize from
    /// rebuilding the status bar and PanelOnResize from forcing output. The next PanelOnPaint that
    /// reaches the bitmap branch copies the saved bitmap once and clears it.
    /// </summary>
    private Boolean Taskleiste;

    /// <summary>
    /// Passed only to the base constructor; nothing else in this class reads these entries.
    /// </summary>
    private static String[] Passwort = {"PASSWORD_1",
                                         "PASSWORD_2",
                                         "PASSWORD_3",
                                         "PASSWORD_4",
                                         "PASSWORD_5"};

    private static Int32 [] MehrfachLizenzen = {1, 5, 10, 20, 50};

    /// <summary>
    /// The leading backslash does not matter for the name check in Programm_Init, because
    /// Path.GetFileName returns only "CLife3D_Daten.bin".
    /// </summary>
    private    String Init_Dateiname = @"\CLife3D_Daten.bin";

    /// <summary>
    /// Order matters: CL3DProcs must exist before it is handed to CLife3D. The engine and
    /// procedures share the base class's BGlobals and the new CL3DGlobals.
    /// </summary>
    public COLOR_3D_LIFE() : base (Passwort, true)
		{
      this.CL3DGlobals    = new CLIFE3D_GLOBALS (this);
      this.CL3DProcs      = new CLIFE3D_PROCS (this.BGlobals, this.CL3DGlobals);

      this.CLife3D        = new CLIFE3D (this.BGlobals, this.CL3DGlobals);
      this.CLife3D.CL3DProcs = this.CL3DProcs;

      // All five of the engine's role references point at the same CLIFE3D object, so calls made
      // through any of them reach this one instance.
      this.CLife3D.CLife3D_SPVW    = this.CLife3D;
      this.CLife3D.CLife3D_RECHNEN = this.CLife3D;
      this.CLife3D.CLife3D_EINGABE = this.CLife3D;
      this.CLife3D.CLife3D_AUSGABE = this.CLife3D;
      this.CLife3D.CLife3D_ZELLAUSG= this.CLife3D;
		}
		/// <summary>
		/// Sets only the fixed client size of 490 by 520 pixels, the form name and the default
		/// caption; Titeltext later replaces the caption.
		/// </summary>
		public override void InitializeComponent()
    {
      this.SuspendLayout();
      this.ClientSize = new Size(490, 520);
      this.Name     = "COLOR_3D_LIFE";
      this.Text    = "Color 3D LIFE";
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Aktion 1 reads this project's settings record and Aktion 2 writes it. Any other value only
    /// runs the base step and returns the file name. The read and write orders below must stay
    /// identical field for field, because nothing in the record marks where one field ends and the
    /// next begins.
    /// </summary>
    public override String Programm_Init(Int32 Aktion, String Filename)
    {
      Boolean A;
      BinaryReader Daten_R = null;
      BinaryWriter Daten_W = null;
      String Dateiname;
      Int32 i, j, k, l;

			// Only bare file names are compared. For example, "D:\Data\CLife3D_Daten.bin" matches,
			// so the caller's full path is used. A name such as "other.bin" does not match, so the
			// default name is passed to the base class instead.
			if (Path.GetFileName(Filename)!=Path.GetFileName(Init_Dateiname))
	    {
		    Dateiname = base.Programm_Init(Aktion, this.Init_Dateiname);
			}
			else
			{
		    Dateiname = base.Programm_Init(Aktion, Filename);
			}

      // Whatever path the base step returns becomes the path stored for later use and the method's
      // return value in every branch.
      this.CL3DGlobals.CL3D_Daten_FilenamePath = Dateiname;

      this.CL3DGlobals.ProgOrdnerpfad = this.BGlobals.BPrj.DirectoryPath;

      FileStream Daten;
      try
      {
        switch (Aktion)
        {
          case 1 : Daten = new FileStream (Dateiname,
                                          FileMode.Open, FileAccess.Read);
                   // Reading starts at the offset kept in BGlobals.FileStreamPos rather than at
                   // zero.
                   Daten.Position = this.BGlobals.FileStreamPos;
                   break;
          // Append writes this record after the record that the base class has just written
          // to the front of the same file, where case 1 reads it.
          case 2 : Daten = new FileStream (Dateiname,
                                           FileMode.Append, FileAccess.Write);
                   break;

          // Without a read or write request the file is not opened at all.
          default: return Dateiname;
        }
      }
      catch
      {
        // Without a settings file the rule in force is checked as after a record read.
        if (Aktion == 1)
        {
          // Programm_Init_Kontrolle then runs on whatever values the globals already hold.
          this.CL3DProcs.Programm_Init_Kontrolle();
        }
        // An open failure, such as a missing file, ends the method quietly with the file name and
        // shows no message.
        return Dateiname;
      }
      try
      {
        switch (Aktion)
        {
          case 1 : Daten_R = new BinaryReader (Daten);

                   //Darstellung
                   this.CL3DGlobals.Grafikmodus= Daten_R.ReadInt32();
                   this.CL3DGlobals.PalettenListenIndex = Daten_R.ReadInt32();
                   this.CL3DGlobals.ZPGrkleiner1 = Daten_R.ReadBoolean();
                   this.CL3DGlobals.Dezimaler_Z_d = Daten_R.ReadBoolean();

                   this.CL3DGlobals.Mindestzeit = Daten_R.ReadInt32();
                   this.CL3DGlobals.Schrittweite = Daten_R.ReadInt32();

                   //Raumformen
                   this.CL3DGlobals.RRDateiname.Remove(0, this.CL3DGlobals.RRDateiname.Length);
                   // The StringBuilder is cleared and refilled rather than replaced, so every
                   // holder of the same builder sees the new name.
                   this.CL3DGlobals.RRDateiname.Insert(0, Daten_R.ReadString());
                   this.CL3DGlobals.RRIndex = Daten_R.ReadInt32();

                   this.CL3DGlobals.Ebenen_Darstellung = Daten_R.ReadInt32();
                   this.CL3DGlobals.nur_Konturen = Daten_R.ReadBoolean();
                   this.CL3DGlobals.Ebenen_Mindestzeit  = Daten_R.ReadInt32();
                   this.CL3DGlobals.Ebenen_Schrittweite = Daten_R.ReadInt32();

                   this.CL3DGlobals.Gestalten = Daten_R.ReadBoolean();
                   this.CL3DGlobals.ausRRListe= Daten_R.ReadBoolean();
                   this.CL3DGlobals.Schrw_Leben = Daten_R.ReadInt32();
                   this.CL3DGlobals.Schrw_Neue = Daten_R.ReadInt32();
                   this.CL3DGlobals.Schrw_Zufall = Daten_R.ReadBoolean();
                   this.CL3DGlobals.Gen_Wechsel = Daten_R.ReadInt32();
                   this.CL3DGlobals.Gen_Ende = Daten_R.ReadInt32();
                   this.CL3DGlobals.Gen0_Nachfrage = Daten_R.ReadBoolean();
                   // The Gestalten block is present in the record only when the flag just read is
                   // true, so this branch must follow the same condition as the writer.
                   if (this.CL3DGlobals.Gestalten)
                   {
                     this.CL3DGlobals.Gen_Dateiname.Remove(0, this.CL3DGlobals.Gen_Dateiname.Length);
                     this.CL3DGlobals.Gen_Dateiname.Insert(0, Daten_R.ReadString());
                     this.CL3DGlobals.Gen0_RRLeben = Daten_R.ReadInt32();
                     this.CL3DGlobals.Gen0_RRNeue = Daten_R.ReadInt32();
                     this.CL3DGlobals.Gen_0_RR.Remove(0, this.CL3DGlobals.Gen_0_RR.Length);
                     this.CL3DGlobals.Gen_0_RR.Insert(0, Daten_R.ReadString());
                     k = 0;
                     // Reads X, Y and Z triples until it has read one whose X is -1, or until
                     // GEN_0_KOORDMAX triples have been read. For example, with two cells and then
                     // the end mark, three triples are read, and the last one holds X = -1.
                     do
                     {
                       this.CL3DGlobals.Gen_0_Koord[k].X = Daten_R.ReadInt32();
                       this.CL3DGlobals.Gen_0_Koord[k].Y = Daten_R.ReadInt32();
                       this.CL3DGlobals.Gen_0_Koord[k].Z = Daten_R.ReadInt32();
                       k++;
                     }
                     while ((this.CL3DGlobals.Gen_0_Koord[k-1].X != -1) && (k < CLIFE3D_GLOBALS.GEN_0_KOORDMAX));

                     // Set to 0xff after a Gestalten block is loaded; the menu handlers that start
                     // generation zero reset it to 0.
                     this.CLife3D.Gestalten_Neu = 0xff;
                   }

                   //Farben
                   this.CL3DGlobals.Farbmodus = Daten_R.ReadInt32();
                   this.CL3DGlobals.Farbwechsel = Daten_R.ReadInt32();
                   this.CL3DGlobals.Farbanzahl = Daten_R.ReadInt32();
                   this.CL3DGlobals.Farbmischung = Daten_R.ReadInt32();
                   this.CL3DGlobals.bunte_Generationen = Daten_R.ReadBoolean();
                   this.CL3DGlobals.eine_Grundfarbe = Daten_R.ReadBoolean();
                   this.CL3DGlobals.Grundfarben_fortlaufend = Daten_R.ReadBoolean();
                   this.CL3DGlobals.WindowsFarbendialog = Daten_R.ReadBoolean();
                   this.CL3DGlobals.Grundfarbenzuwachs = Daten_R.ReadInt32();
                   this.CL3DGlobals.Farbschrw_rot = Daten_R.ReadInt32();
                   this.CL3DGlobals.Farbschrw_gruen = Daten_R.ReadInt32();
                   this.CL3DGlobals.Farbschrw_blau = Daten_R.ReadInt32();
                   // Reads exactly ZELLENFARBEN (259) colours as ARGB integers; this count must match
                   // the write loop, or every later field shifts.
                   for (j=0; j<CLIFE3D_GLOBALS.ZELLENFARBEN; j++)
                   {
                     // Color.FromArgb(Int32) restores each colour from the packed value that
                     // ToArgb wrote, alpha included.
                     CL3DGlobals.ZPalAnwender[j] = Color.FromArgb (Daten_R.ReadInt32());
                   }
                   this.CL3DGlobals.Pal_Dateiname.Remove(0, this.CL3DGlobals.Pal_Dateiname.Length);
                   this.CL3DGlobals.Pal_Dateiname.Insert(0, Daten_R.ReadString());
									 // A name of zero or one character is treated as no palette
									 // file and cleared to empty.
									 if (CL3DGlobals.Pal_Dateiname.Length <= 1)
										{
                     this.CL3DGlobals.Pal_Dateiname.Remove(0, CL3DGlobals.Pal_Dateiname.Length);
										}
                   this.CL3DGlobals.Pal_Dateititel.Remove(0, this.CL3DGlobals.Pal_Dateititel.Length);
                   this.CL3DGlobals.Pal_Dateititel.Insert(0, this.CL3DGlobals.Pal_Dateiname.ToString());
                   // Removing the program folder path from the title shows a file inside the
                   // program folder by its relative part only.
                   this.CL3DGlobals.Pal_Dateititel = this.CL3DGlobals.Pal_Dateititel.Replace(this.CL3DGlobals.ProgOrdnerpfad, "");
                   //Sonstiges
                   this.CL3DGlobals.Raumgrafik   = Daten_R.ReadInt32();
                   
                   // Skips padding up to absolute file offset 2800, the same point the writer pads
                   // to, so the record always ends there. If the fields already run past 2800
                   // bytes, nothing is skipped.
                   while (Daten.Position < 2800)
                   {
                     A = Daten_R.ReadBoolean();
                   }
                   // The loaded values are only checked after the whole record has been read.
                   this.CL3DProcs.Programm_Init_Kontrolle();
                   break;

          case 2 : Daten_W = new BinaryWriter (Daten);

                   //Darstellung
                   Daten_W.Write (this.CL3DGlobals.Grafikmodus);
                   Daten_W.Write (this.CL3DGlobals.PalettenListenIndex);
                   Daten_W.Write (this.CL3DGlobals.ZPGrkleiner1);
                   Daten_W.Write (this.CL3DGlobals.Dezimaler_Z_d);

                   Daten_W.Write (this.CL3DGlobals.Mindestzeit);
                   // A step width of 0 is saved as 1, and the in-memory value is changed too, so a
                   // saved record never carries a zero step width.
                   if (this.CL3DGlobals.Schrittweite == 0)
                   {
                     this.CL3DGlobals.Schrittweite = 1;
                   }
                   Daten_W.Write (this.CL3DGlobals.Schrittweite);

                   //Raumformen
                   Daten_W.Write (this.CL3DGlobals.RRDateiname.ToString());
                   Daten_W.Write (this.CL3DGlobals.RRIndex);

                   Daten_W.Write (this.CL3DGlobals.Ebenen_Darstellung);
                   Daten_W.Write (this.CL3DGlobals.nur_Konturen);
                   Daten_W.Write (this.CL3DGlobals.Ebenen_Mindestzeit);
                   Daten_W.Write (this.CL3DGlobals.Ebenen_Schrittweite);

                   // The Gestalten block that follows is written only when this flag is true,
                   // which is the same condition the reader tests after reading it.
                   Daten_W.Write (this.CL3DGlobals.Gestalten);
                   Daten_W.Write (this.CL3DGlobals.ausRRListe);
                   Daten_W.Write (this.CL3DGlobals.Schrw_Leben);
                   Daten_W.Write (this.CL3DGlobals.Schrw_Neue);
                   Daten_W.Write (this.CL3DGlobals.Schrw_Zufall);
                   Daten_W.Write (this.CL3DGlobals.Gen_Wechsel);
                   Daten_W.Write (this.CL3DGlobals.Gen_Ende);
                   Daten_W.Write (this.CL3DGlobals.Gen0_Nachfrage);
                   if (this.CL3DGlobals.Gestalten)
                   {
                     Daten_W.Write (this.CL3DGlobals.Gen_Dateiname.ToString());
                     Daten_W.Write (this.CL3DGlobals.Gen0_RRLeben);
                     Daten_W.Write (this.CL3DGlobals.Gen0_RRNeue);
                     Daten_W.Write (this.CL3DGlobals.RRAdr[this.CL3DGlobals.RRIndex].ToString());
                     k = 0;
                     // Writes triples up to and including the first one with X = -1, or
                     // GEN_0_KOORDMAX triples, which matches the reader's stop rule.
                     do
                     {
                       Daten_W.Write (this.CL3DGlobals.Gen_0_Koord[k].X);
                       Daten_W.Write (this.CL3DGlobals.Gen_0_Koord[k].Y);
                       Daten_W.Write (this.CL3DGlobals.Gen_0_Koord[k].Z);
                       k++;
                     }
                     while ((this.CL3DGlobals.Gen_0_Koord[k-1].X != -1) && (k < CLIFE3D_GLOBALS.GEN_0_KOORDMAX));
                   }

                   //Farben
                   Daten_W.Write (this.CL3DGlobals.Farbmodus);
                   Daten_W.Write (this.CL3DGlobals.Farbwechsel);
                   Daten_W.Write (this.CL3DGlobals.Farbanzahl);
                   Daten_W.Write (this.CL3DGlobals.Farbmischung);
                   Daten_W.Write (this.CL3DGlobals.bunte_Generationen);
                   Daten_W.Write (this.CL3DGlobals.eine_Grundfarbe);
                   Daten_W.Write (this.CL3DGlobals.Grundfarben_fortlaufend);
                   Daten_W.Write (this.CL3DGlobals.WindowsFarbendialog);
                   Daten_W.Write (this.CL3DGlobals.Grundfarbenzuwachs);
                   Daten_W.Write (this.CL3DGlobals.Farbschrw_rot);
                   Daten_W.Write (this.CL3DGlobals.Farbschrw_gruen);
                   Daten_W.Write (this.CL3DGlobals.Farbschrw_blau);
                   // Writes ZELLENFARBEN colours as packed ARGB integers, the same count the
                   // reader's loop expects.
                   for (l=0; l<CLIFE3D_GLOBALS.ZELLENFARBEN; l++)
                   {
                     Daten_W.Write (CL3DGlobals.ZPalAnwender[l].ToArgb());
                   }
                   Daten_W.Write (this.CL3DGlobals.Pal_Dateiname.ToString());
                   //Sonstiges
                   Daten_W.Write (this.CL3DGlobals.Raumgrafik);
                  
                   // Pads with one-byte true values until the file position reaches 2800. In
                   // Append mode the position starts at the end of the existing file, so the
                   // record ends at a fixed place in the file.
                   while (Daten.Position < 2800)
                   {
                     Daten_W.Write (true);
                   }
                   break;
        }
      }
      catch
      {
		    // Any failure while reading or writing fields shows a warning in the user's language.
		    // The rows are indexed with User_Language - 1, so language 1 uses row 0.
		    if (Aktion==1)
		    {
          MessageBox.Show (BASIS_TEXTE.MessageBoxTexte[this.BGlobals.User_Language-1, 2],
                           BASIS_TEXTE.BasisTexte[this.BGlobals.User_Language-1, 0],
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        else if (Aktion==2)
        {
          MessageBox.Show (BASIS_TEXTE.MessageBoxTexte[this.BGlobals.User_Language-1, 3],
                           BASIS_TEXTE.BasisTexte[this.BGlobals.User_Language-1, 0],
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
      finally
      {
        // The reader or writer is closed for Aktion 1 or 2; closing a BinaryReader or BinaryWriter
        // also closes the FileStream underneath it.
        if (Aktion == 1)           Daten_R.Close();
        else if (Aktion == 2)      Daten_W.Close();
      }
      return Dateiname;
    }

    /// <summary>
    /// The caption comes from column 3 of the project texts in a test version and from column 0
    /// otherwise, for the user's language row.
    /// </summary>
    public override void Titeltext()
    {
      String Temp1;
      
			if (this.BGlobals.TESTVERSION)
			{
				Temp1 = CLIFE3D_TEXTE.ProjektTexte[this.BGlobals.User_Language-1, 3];
			}
			else
			{
				Temp1 = CLIFE3D_TEXTE.ProjektTexte[this.BGlobals.User_Language-1, 0];
			}
      this.Text = Temp1;
    }

    /// <summary>
    /// Runs the simulation on the calling thread; any exception that leaves it is passed to
    /// Ausnahmeprotokollierung rather than ending the program.
    /// </summary>
    public override void Programm()
    {           
      try
      {
        this.CLife3D.CLife3D();
      }
      catch (Exception Ausnahme)
      {
        Ausnahmeprotokollierung (Ausnahme, true);
      }
    }

    private delegate void ErzeugeFormMenuesDelegate (ref MainMenu BasisHauptMenue,
                                                     ref ContextMenu BasisKontextMenue,
                                                     Int32 User_Language);

    /// <summary>
    /// The base menus are built first. This override then renames the first main menu entry and
    /// appends one item for each CLife3DMenueTexte column under it. All of these items share
    /// ProgrammMenueOnClick, which tells them apart only by their text.
    /// </summary>
    public override void ErzeugeFormMenues (ref MainMenu BasisHauptMenue,
                                            ref ContextMenu BasisKontextMenue,
                                            Int32 User_Language)
    {
      Int32 i;

      try
      {
        base.ErzeugeFormMenues (ref BasisHauptMenue, ref BasisKontextMenue, User_Language);

        Int32 Sprache = User_Language - 1;

        this.BGlobals.StBar.Text = CLIFE3D_TEXTE.ProjektTexte[User_Language - 1, 2];
        // The leading "&" makes the first letter of the name the menu's keyboard access key.
        BasisHauptMenue.MenuItems[0].Text = "&" + CLIFE3D_TEXTE.ProjektTexte[Sprache, 0];
        EventHandler Proc1 = new EventHandler (ProgrammMenueOnClick);

        MenuItem [] ProgrammMenue = new MenuItem [CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1)];
        for (i=0; i<CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1); i++)
        {
          ProgrammMenue [i]      = new MenuItem();
          ProgrammMenue [i].Text = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[Sprache, i, 0];
          ProgrammMenue [i].Click+= Proc1;
          BasisHauptMenue.MenuItems[0].MenuItems.Add (ProgrammMenue [i]);
        }

        if (!BGlobals.Pause)
        {
          CL3DGlobals.GenNull = CL3DGlobals.GenNull; 
          CL3DGlobals.AktGen = CL3DGlobals.AktGen;
        }
        // The first argument 0xffff is passed together with the current run state and cell counts,
        // so the status bar is rebuilt from the present state after a language change.
        CL3DProcs.StatusBarText (0xffff, CL3DGlobals.Aktion,
                                            CL3DGlobals.konstant,
                                            CL3DGlobals.alternierend,
                                            CL3DGlobals.ausgestorben,
                                            CL3DGlobals.Generation,
                                            CLife3D.AusgabeEbene,
                                            CL3DGlobals.ZellenAnz,
                                            CL3DGlobals.MausZellenPos,
                                            CLife3D.Gestalten_Neu);
        // Open dialogs rerun their load handlers so that they take on the new language texts.
        if (Darstellung_Dialog != null)
        {
          Darstellung_Dialog.LoadHandler (null, EventArgs.Empty);
        }
        if (Ablauf_Dialog != null)
        {
          Ablauf_Dialog.LoadHandler (null, EventArgs.Empty);
        }
        CL3DProcs.StatusBarText_Init (false);
      }
      catch (Exception Ausnahme)
      {
        Ausnahmeprotokollierung (Ausnahme, true);
      }
    }

    private delegate void ProgrammMenueOnClickDelegate (object obj, EventArgs ea);

    /// <summary>
    /// Adds all entries of CLife3DMenueTexte except the last one. For example, with 6 columns only
    /// the first 5 appear in the context menu.
    /// </summary>
    public override void ErzeugeKontextMenue (ref ContextMenu BasisKontextMenue,
                                              Int32 User_Language)
    {
      try
      {
        base.ErzeugeKontextMenue (ref BasisKontextMenue, User_Language);

        Int32 Sprache = User_Language - 1;
        EventHandler   Proc1 = new EventHandler (KontextMenueOnClick);
        Int32 Elemente = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1)-1;
        MenuItem [] KontextMenue = new MenuItem [Elemente];
        for (Int32 i=0; i<Elemente; i++)
        {
          KontextMenue [i] = new MenuItem();
          KontextMenue [i].Text = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[Sprache, i, 0];
          KontextMenue [i].Click+= Proc1;
          BasisKontextMenue.MenuItems.Add (KontextMenue [i]);
        }
      }
      catch (Exception Ausnahme)
      {
        Ausnahmeprotokollierung (Ausnahme, true);
      }
    }

    /// <summary>
    /// The base form is loaded first. The icon comes from the resource named
    /// "Universum_des_Lebens"; because of the "as" cast, a resource that is not an Icon leaves the
    /// icon null instead of throwing. Aufbauen runs last.
    /// </summary>
    protected override void OnLoad (EventArgs ea)
    {
      try
      {
        base.OnLoad (ea);
        CL3DProcs.StatusBarText_Init (false);
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COLOR_3D_LIFE));
        this.Icon = resources.GetObject("Universum_des_Lebens") as Icon;
        CL3DProcs.Aufbauen();
      }
      catch (Exception Ausnahme)
      {
        Ausnahmeprotokollierung (Ausnahme, true);
      }
    }

    protected override void OnResize (EventArgs ea)
    {
      try
      {
        // The SymbolSize check runs before base.OnResize so that the Taskleiste latch is already
        // set when the panel resize handling runs.
        if (BGlobals.SymbolSize)   {Taskleiste = true; Titeltext();}
        base.OnResize (ea);

        if (!BGlobals.SymbolSize && !Taskleiste)
        {
          CL3DProcs.ErzeugeCLife3DStatusBar (ref CL3DGlobals.CLife3D_StBar);
        }
        // A set Blinker flag is consumed by any resize and switches to pause.
        if (CL3DGlobals.Blinker)
        {
          CL3DGlobals.Blinker = false;
          BGlobals.Pause = true;
        }
      }
      catch (Exception Ausnahme)
      {
        Ausnahmeprotokollierung (Ausnahme, true);
      }
    }

    protected override void PanelOnResize (Object obj, EventArgs ea)
    {
      try
      {
        base.PanelOnResize (obj, ea);

        // ClHalbe2 rounds half the panel width down to a multiple of the cell size and then adds
        // one cell. For example, with a width of 490 and ZPGr = 4: 245 - 245 % 4 + 4 = 245 - 1 + 4
        // = 248. A negative ZPGr uses 245 + 1 = 246. A ZPGr of 0 throws DivideByZeroException, and
        // the catch below logs it.
        BGlobals.GDIPlusClientSize = BGlobals.FormPanel.ClientSize;

        if (CL3DGlobals.ZPGr < 0)      CL3DGlobals.ClHalbe2 = BGlobals.GDIPlusClientSize.Width / 2 + 1;
        else                           CL3DGlobals.ClHalbe2 = BGlobals.GDIPlusClientSize.Width / 2 -
                                                              BGlobals.GDIPlusClientSize.Width / 2 % CL3DGlobals.ZPGr +
                                                              CL3DGlobals.ZPGr;
        // Both values are reset after every panel resize, before any output is forced.
        CL3DGlobals.Gr_Init = 0xffff;
        CL3DGlobals.ClGrafikklangInit = 1;

        if (!Taskleiste)   CL3DGlobals.Ausgabezwang = true;
      }
      catch (Exception Ausnahme)
      {
        Ausnahmeprotokollierung (Ausnahme, true);
      }
    }

    /// <summary>
    /// Exactly one branch runs. Image display goes to the base class. A running or starting
    /// generation only requests a redraw through Ausgabezwang. Otherwise the saved BasisBitmap is
    /// copied, which happens when no output is pending and the window is not at symbol size, or
    /// once after Taskleiste was latched.
    /// </summary>
    protected override void PanelOnPaint (Object obj, PaintEventArgs pea)
    {
      if      (BGlobals.Image_Anzeige)
      {
        base.PanelOnPaint (obj, pea);
      }
      else if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
      {
        CL3DGlobals.Ausgabezwang = true;
      }
      else if ((!BGlobals.SymbolSize && !CL3DGlobals.Ausgabezwang) || Taskleiste)
      {
        BGlobals.GDIPlus.DrawImage (BGlobals.BasisBitmap, 0, 0);
        Taskleiste = false;
      }
    }

    /// <summary>
    /// The base handler runs first, then only the left or the right button is passed on; other
    /// buttons do nothing more here.
    /// </summary>
    protected override void PanelOnMouseDown (Object obj, MouseEventArgs mea)
    {
      base.PanelOnMouseDown (obj, mea);
      if (mea.Button == MouseButtons.Left)
      {
        CL3DProcs.LMausTaste (mea);
      }
      else if (mea.Button == MouseButtons.Right)
      {
        CL3DProcs.RMausTaste (mea);
      }
    }

    /// <summary>
    /// Movement goes straight to the procedures object without calling the base handler.
    /// </summary>
    protected override void PanelOnMouseMove (Object obj, MouseEventArgs mea)
    {
      CL3DProcs.Mausbewegung (mea);
    }

    /// <summary>
    /// Keys either move the view origin MatrAusgNp, change the shown layer during a run, or move
    /// the mouse cursor one cell where the view cannot scroll. FZGrNeu.X == 0 and FZGrNeu.Y == 0
    /// decide whether columns or rows can scroll.
    /// </summary>
    protected override void SmartDevice_KeyDown (Object sender, KeyEventArgs kea)
    {
      System.Drawing.Point MausPos;

      if (BGlobals.Image_Anzeige)      {base.SmartDevice_KeyDown (sender, kea); return;}

      MausPos = MousePosition;

      // Kept so that a change of the view origin by any key can be detected at the end and trigger
      // a redraw.
      Point MatrAusgNpAlt = this.CL3DGlobals.MatrAusgNp;
      // These points are used as ranges, not coordinates, from X to Y: Zeilenbereich for the
      // view origin's Y, from 3 to MatrixZeilen - FensterGr.Y - 2, and Spaltenbereich for its X,
      // from 3 to MatrixSpalten - FensterGr.X - 2.
      Point Zeilenbereich = new Point (3, this.CLife3D.MatrixZeilen - this.CL3DGlobals.FensterGr.Y - 2);
      // For example, with MatrixZeilen = 100 and FensterGr.Y = 40 the rows range from 3 to 58, so
      // Next moves MatrAusgNp.Y from 52 to 58, not to 62.
      Point Spaltenbereich = new Point (3, this.CLife3D.MatrixSpalten - this.CL3DGlobals.FensterGr.X - 2);
      Int32 ZPGr;

      // A negative cell size counts as 1 pixel when the cursor is moved.
      if (CL3DGlobals.ZPGr < 0) ZPGr = 1;
      else                      ZPGr = CL3DGlobals.ZPGr;
      switch (kea.KeyCode)
      {
        case Keys.Pause  : BGlobals.Pause = true;
                           break;

        case Keys.Home   : if (CLife3D.FZGrNeu.X == 0)  CL3DGlobals.MatrAusgNp.X = Spaltenbereich.X;
                           if (CLife3D.FZGrNeu.Y == 0)  CL3DGlobals.MatrAusgNp.Y = Zeilenbereich.X;
                           break;
        case Keys.End    : if (CLife3D.FZGrNeu.X == 0)  CL3DGlobals.MatrAusgNp.X = Spaltenbereich.Y;
                           if (CLife3D.FZGrNeu.Y == 0)  CL3DGlobals.MatrAusgNp.Y = Zeilenbereich.Y;
                           break;

        case Keys.Next   : if (CLife3D.FZGrNeu.Y == 0)  CL3DGlobals.MatrAusgNp.Y = Math.Min (Zeilenbereich.Y, CL3DGlobals.MatrAusgNp.Y + 10);
                           break;
        case Keys.Prior  : if (CLife3D.FZGrNeu.Y == 0)  CL3DGlobals.MatrAusgNp.Y = Math.Max (Zeilenbereich.X, CL3DGlobals.MatrAusgNp.Y - 10);
                           break;

        case Keys.Right  :
        case Keys.NumPad6: if (CLife3D.FZGrNeu.X == 0)
                           {
                             CL3DGlobals.MatrAusgNp.X = Math.Min (Spaltenbereich.Y, CL3DGlobals.MatrAusgNp.X + 1);
                           }
                           else
                           {
                             // Where columns cannot scroll, Right stops the run, clears all
                             // generation flags and opens the context menu about 30 pixels up and
                             // left of the panel centre.
                             BGlobals.Pause = true;
                             CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
                             CL3DGlobals.AktGen = CL3DGlobals.Ende   = false;
                             Size ClientGr = BGlobals.FormPanel.ClientSize;
                             ContextMenu.Show (BGlobals.FormPanel, new Point (ClientGr.Width/2-30, ClientGr.Height/2-30));
                           }
                           break;

        case Keys.Left   :
        case Keys.NumPad4: if (CLife3D.FZGrNeu.X == 0)  CL3DGlobals.MatrAusgNp.X = Math.Max (Spaltenbereich.X, CL3DGlobals.MatrAusgNp.X - 1);
                           else                        MausPos.X -= ZPGr;
                           break;

        case Keys.Down   :
        // While a generation runs or starts, Down lowers the shown layer and stops at 3. Otherwise
        // it scrolls or moves the cursor.
        case Keys.NumPad2: if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                           {
                             CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene -= 1;
                             CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene = Math.Max (CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene, 3);
                             CL3DGlobals.Ausgabezwang = true;
                           }
                           else if (CLife3D.FZGrNeu.Y == 0)  CL3DGlobals.MatrAusgNp.Y = Math.Min (Zeilenbereich.Y, CL3DGlobals.MatrAusgNp.Y + 1);
                           else
                             MausPos.Y += ZPGr;
                           break;

        case Keys.Up     :
        case Keys.NumPad8: if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                           {
                             CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene += 1;
                             // The upper limit is MatrixEbenen - 2. For example, 20 layers allow
                             // the shown layer to go up to 18.
                             CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene = Math.Min (CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene, CL3DGlobals.Color3DLIFE.CLife3D.MatrixEbenen-2);
                             CL3DGlobals.Ausgabezwang = true;
                           }
                           else if (CLife3D.FZGrNeu.Y == 0)  CL3DGlobals.MatrAusgNp.Y = Math.Max (Zeilenbereich.X, CL3DGlobals.MatrAusgNp.Y - 1);
                           else                        MausPos.Y -= ZPGr;
                           break;

        case Keys.Return :
        case Keys.Space  :
                           BGlobals.Pause = false;
                           // Acts as a click on the first item of the first main menu, with Pause
                           // cleared just before; Pause_Aussetzen is then set.
                           ProgrammMenueOnClick (BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0], EventArgs.Empty);
                           CL3DGlobals.Ausgabezwang = false;
                           BGlobals.Pause_Aussetzen = true;
                           break;

        case Keys.D0     :
        case Keys.D1     :
        case Keys.D2     :
        case Keys.D3     :
        case Keys.D4     :
        case Keys.D5     :
        case Keys.D6     :
        case Keys.D7     :
        case Keys.D8     :
        case Keys.D9     :
                           // Keys.D0 to Keys.D9 have codes 48 to 57, so subtracting 48 gives the
                           // digit; for example, D5 gives 5. D0 uses the default Z_dDef instead of
                           // 0.
                           CL3DGlobals.Zellen_d = (Int32)kea.KeyCode - 48;
                           if (kea.KeyCode == Keys.D0)  CL3DGlobals.Zellen_d = CL3DGlobals.Z_dDef;
                           CL3DGlobals.ZPGrvar = false;
                           CL3DGlobals.Ausgabezwang = true;
                           CL3DProcs.Zellen_d_Array_Index (ref CL3DGlobals.Zellen_d, 0);
                           break;

				// A and S change the shown layer like Up and Down, but only while a generation
				// runs or starts; otherwise they do nothing.
				case Keys.A     :
                           if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                           {
                             CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene += 1;
                             CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene = Math.Min (CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene, CL3DGlobals.Color3DLIFE.CLife3D.MatrixEbenen-2);
                             CL3DGlobals.Ausgabezwang = true;
                     }
                           break;
        case Keys.S     :
                           if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                           {
                             CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene -= 1;
                             CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene = Math.Max (CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene, 3);
                             CL3DGlobals.Ausgabezwang = true;
                           }
                           break;
                     }

      // Every key, Home and End included, ends with the origin clamped into both ranges, so no key
      // leaves it outside the matrix limits.
      if      (CL3DGlobals.MatrAusgNp.Y < Zeilenbereich.X)     CL3DGlobals.MatrAusgNp.Y = Zeilenbereich.X;
      if      (CL3DGlobals.MatrAusgNp.Y > Zeilenbereich.Y)     CL3DGlobals.MatrAusgNp.Y = Zeilenbereich.Y;
      if      (CL3DGlobals.MatrAusgNp.X < Spaltenbereich.X)    CL3DGlobals.MatrAusgNp.X = Spaltenbereich.X;
      if      (CL3DGlobals.MatrAusgNp.X > Spaltenbereich.Y)    CL3DGlobals.MatrAusgNp.X = Spaltenbereich.Y;

      if (CL3DGlobals.MatrAusgNp.X != MatrAusgNpAlt.X || CL3DGlobals.MatrAusgNp.Y != MatrAusgNpAlt.Y)
      {
        CL3DGlobals.Ausgabezwang = true;
      }
      // Where the view cannot scroll, the arrow keys move the mouse by one cell.
      if (MausPos != MousePosition)   Cursor.Position = MausPos;
    }
    /// <summary>
    /// The status bar is set to null after it is disposed, so a later call does not dispose it a
    /// second time.
    /// </summary>
    protected override void OnClosed(EventArgs ea)
    {
      base.OnClosed (ea);

      if (this.CL3DGlobals.CLife3D_StBar != null)
      {
        this.CL3DGlobals.CLife3D_StBar.Dispose();
        this.CL3DGlobals.CLife3D_StBar = null;
      }
    }

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      // The designer container is null unless something has filled it, so only the base resources
      // are released in that case.
      if (disposing && components != null)
        components.Dispose();

      base.Dispose (disposing);
    }

    /// <summary>
    /// A clicked item is identified by its text. First its index in the base program texts is
    /// looked up. If the text is not found there, the index in CLife3DMenueTexte plus the base
    /// count is used, so the case numbers below are these combined values. A text found in neither
    /// list gives the sum of both counts and falls to default.
    /// </summary>
    public override void ProgrammMenueOnClick (Object obj, EventArgs ea)
    {
      Int32 j;

      try
      {
        // In a test version these options are reset on every menu click, before anything else. The
        // layer display mode is capped at 4, and a palette index above 8 goes back to 0.
        if (BGlobals.TESTVERSION)
        {
          CL3DGlobals.Dezimaler_Z_d       = CL3DGlobals.Gestalten  = false;
          CL3DGlobals.WindowsFarbendialog = false;
          CL3DGlobals.Farbmischung        = 0;
          CL3DGlobals.nur_Konturen        = false;
          if (CL3DGlobals.Ebenen_Darstellung > 4)     CL3DGlobals.Ebenen_Darstellung = 4;
          if (CL3DGlobals.PalettenListenIndex > 8)    CL3DGlobals.PalettenListenIndex = 0;
        }
        MenuItem Punkt = (MenuItem)obj;
        Int32 Val = 0;

        for (j=0; j<BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1); j++)
        {
          if (Punkt.Text == BASIS_MENUE_TEXTE.ProgrammMenueTexte[BGlobals.User_Language-1, j, 0])
          {
            Val = j; break;
          }
        }
        // After a full loop without a match, j equals the base count; a break leaves it smaller.
        if (j == BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1))
        {
          for (j=0; j<CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1); j++)
          {
            if (Punkt.Text == CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[BGlobals.User_Language-1, j, 0])
            {
              break;
            }
          }
          Val = j + BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1);
        }
        if (Val < BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1))
        {
          base.ProgrammMenueOnClick (obj, ea);
          // Base menu actions that leave the program paused also clear all generation flags here.
          if (BGlobals.Pause)
          {
            CL3DGlobals.GenNull = false;
            CL3DGlobals.HzGenNull = false;
            CL3DGlobals.AktGen = false;
            CL3DGlobals.Ende = false;
          }
        }
        else
        {
          switch (Val)
          {
            // Zellen_d must be a whole number within 0.001 before a run can start. For example,
            // 2.5 pauses the run and shows a message; 3.0 passes.
            case 2 : if (CL3DGlobals.Zellen_d - (Int32)CL3DGlobals.Zellen_d > 0.001F)
                     {
                       BGlobals.Pause = true;
                       MessageBox.Show (CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language-1, 1],
                                        CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1, 0],
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                       break;
                     }
                     // The same entry stops a running or starting generation and otherwise starts
                     // a new run with a forced redraw.
                     if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                     {
                       CL3DGlobals.GenNull = false;
                       CL3DGlobals.HzGenNull = false;
                       CL3DGlobals.AktGen = false;
                       CL3DGlobals.Ende = false;
                     }
                     else
                     {
                       CL3DGlobals.GenNull = false;
                       CL3DGlobals.HzGenNull = false;
                       BGlobals.Pause = false;
                       CL3DGlobals.AktGen = true;
                       CL3DGlobals.Ausgabezwang = true;
                     }
                     break;

            case 3 : SystemSounds.Beep.Play();
                     break;

            // Stops generation zero only while it is active and the program is not paused.
            // Otherwise it starts generation zero, resets Gestalten_Neu to 0 and reinitialises the
            // graphics of an open display dialog.
            case 4 : if (CL3DGlobals.GenNull && !BGlobals.Pause)
                     {
                       CL3DGlobals.GenNull = false;
                       CL3DGlobals.HzGenNull = false;
                       CL3DGlobals.Ende   = false;
                       CL3DGlobals.AktGen = false;
                     }
                     else
                     {
                       CL3DGlobals.AktGen = false;
                       BGlobals.Pause   = false;
                       CL3DGlobals.GenNull = true;
                       CL3DGlobals.HzGenNull = true;
                       CLife3D.Gestalten_Neu = 0;
                       CL3DGlobals.ZPGrvar = true;
                       CL3DGlobals.Ausgabezwang = true;
                       if (this.Darstellung_Dialog != null)
                       {
                         this.Darstellung_Dialog.Grafik_Init (true, false);
                       }
                     }
                     break;

            // The dialog is created with the shared globals and owned by this form, so only one
            // instance is shown; a second click just activates it.
            case 6 : if (Ablauf_Dialog == null)
                     {
                       Ablauf_Dialog = new ABLAUF_DIALOG (CL3DGlobals, BGlobals);
                       Ablauf_Dialog.Owner = this;
                       Ablauf_Dialog.Show();
                     }
                     else
                     {
                       Ablauf_Dialog.Activate();
                     }
                     break;

            case 7 : if (Darstellung_Dialog == null)
                     {
                       Darstellung_Dialog = new DARSTELLUNG_DIALOG (CL3DGlobals, BGlobals);
                       Darstellung_Dialog.Owner = this;
                       Darstellung_Dialog.Show();
                     }
                     else
                     {
                       Darstellung_Dialog.Activate();
                     }
                     break;

            // Closes the form, then ends the application's message loops.
            case 9 : Close(); Application.Exit(); break;

            default: break;
          }
        }
      }
      catch (Exception Ausnahme)
      {
        Ausnahmeprotokollierung (Ausnahme, true);
      }
    }

    /// <summary>
    /// Same text lookup as ProgrammMenueOnClick, but against the base context menu texts, so the
    /// same actions have other combined numbers here. Unlike the program menu, base items do not
    /// clear the generation flags afterwards, and no case closes the form.
    /// </summary>
    protected override void KontextMenueOnClick (Object obj, EventArgs ea)
    {
      Int32 j;

      try
      {
        if (BGlobals.TESTVERSION)
        {
          CL3DGlobals.Dezimaler_Z_d       = CL3DGlobals.Gestalten  = false;
          CL3DGlobals.WindowsFarbendialog = false;
          CL3DGlobals.Farbmischung        = 0;
          CL3DGlobals.nur_Konturen        = false;
          if (CL3DGlobals.Ebenen_Darstellung > 4)     CL3DGlobals.Ebenen_Darstellung = 4;
          if (CL3DGlobals.PalettenListenIndex > 8)    CL3DGlobals.PalettenListenIndex = 0;
        }
        MenuItem Punkt = (MenuItem)obj;
        Int32 Val = 0;

        for (j=0; j<BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1); j++)
        {
          if (Punkt.Text == BASIS_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language-1, j, 0])
          {
            Val = j; break;
          }
        }
        if (j == BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1))
        {
          for (j=0; j<CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1); j++)
          {
            if (Punkt.Text == CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[BGlobals.User_Language-1, j, 0])
            {
              break;
            }
          }
          Val = j + BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
        }
        if (Val < BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1))
        {
          base.KontextMenueOnClick (obj, ea);
        }
        else
        {
          switch (Val)
          {
            case 6 : if (CL3DGlobals.Zellen_d - (Int32)CL3DGlobals.Zellen_d > 0.001F)
                     {
                       BGlobals.Pause = true;
                       MessageBox.Show (CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language-1, 1],
                                        CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1, 0],
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                       break;
                     }
                     if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                     {
                       CL3DGlobals.GenNull = false;
                       CL3DGlobals.HzGenNull = false;
                       CL3DGlobals.AktGen = false;
                       CL3DGlobals.Ende = false;
                     }
                     else
                     {
                       CL3DGlobals.GenNull = false;
                       CL3DGlobals.HzGenNull = false;
                       BGlobals.Pause = false;
                       CL3DGlobals.AktGen = true;
                       CL3DGlobals.Ausgabezwang = true;
                     }
                     break;

            case 7 : SystemSounds.Beep.Play();
                     break;

            // Unlike the program menu, this entry stops generation zero whenever GenNull is set,
            // even while the program is paused.
            case 8 : if (CL3DGlobals.GenNull)
                     {
                       CL3DGlobals.GenNull = false;
                       CL3DGlobals.HzGenNull = false;
                       CL3DGlobals.Ende   = false;
                       CL3DGlobals.AktGen = false;
                     }
                     else
                     {
                       CL3DGlobals.AktGen = false;
                       BGlobals.Pause   = false;
                       CL3DGlobals.GenNull = true;
                       CL3DGlobals.HzGenNull = true;
                       CLife3D.Gestalten_Neu = 0;
                       CL3DGlobals.ZPGrvar = true;
                       CL3DGlobals.Ausgabezwang = true;
                       if (this.Darstellung_Dialog != null)
                       {
                         this.Darstellung_Dialog.Grafik_Init (true, false);
                       }
                     }
                     break;

            case 10 : if (Ablauf_Dialog == null)
                      {
                        Ablauf_Dialog = new ABLAUF_DIALOG (CL3DGlobals, BGlobals);
                        Ablauf_Dialog.Owner = this;
                        Ablauf_Dialog.Show();
                      }
                      else
                      {
                        Ablauf_Dialog.Activate();
                      }
                      break;

            case 11 : if (Darstellung_Dialog == null)
                      {
                        Darstellung_Dialog = new DARSTELLUNG_DIALOG (CL3DGlobals, BGlobals);
                        Darstellung_Dialog.Owner = this;
                        Darstellung_Dialog.Show();
                      }
                      else
                      {
                        Darstellung_Dialog.Activate();
                      }
                      break;

            default : break;
          }
        }
      }
      catch (Exception Ausnahme)
      {
        Ausnahmeprotokollierung (Ausnahme, true);
      }
    }

    /// <summary>
    /// The clicked item's index in the help texts selects the action; text that matches no entry
    /// leaves i equal to the count and does nothing.
    /// </summary>
    public override void HilfeMenueOnClick (Object obj, EventArgs ea)
    {
      Int32 i;
      UEBERDIALOG UeberDialog;
      Assembly PrgAss;

      MenuItem Punkt = (MenuItem)obj;
      for (i=0; i<BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1); i++)
      {
        if (Punkt.Text == BASIS_MENUE_TEXTE.HilfeMenueTexte[BGlobals.User_Language-1, i, 0])
        {
          break;
        }
      }
      switch (i)
      {

        // Opens the language-specific HTML page through Process.Start with Internet Explorer; a
        // Help_Language outside 1 to 7 opens nothing.
        case 2 : switch (BGlobals.Help_Language)
                 {
                   case 1 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\Deutsch\\clif2huv.htm");        break;
                   case 2 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\English\\clif2huv.htm");        break;
                   case 3 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\Spanish\\clif2huv.htm");        break;
                   case 4 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\Portuguese\\clif2huv.htm");     break;
                   case 5 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\Italian\\clif2huv.htm");        break;
                   case 6 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\French\\clif2huv.htm");         break;
                   case 7 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\other\\clif2huv.htm");          break;
                   default : break;
                 } break;

        case 3 : switch (BGlobals.Help_Language)
                 {
                   case 1 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\Deutsch\\clif7011.htm");        break;
                   case 2 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\English\\clif7011.htm");        break;
                   case 3 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\Spanish\\clif7011.htm");        break;
                   case 4 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\Portuguese\\clif7011.htm");     break;
                   case 5 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\Italian\\clif7011.htm");        break;
                   case 6 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\French\\clif7011.htm");         break;
                   case 7 : Process.Start("IExplore.exe", "File://" + DirectoryPath + "\\HTMLHelp\\other\\clif7011.htm");          break;
                   default : break;
                 } break;

        case 5 : UeberDialog = new UEBERDIALOG (BGlobals.User_Language);
                 UeberDialog.Owner = this;
                 UeberDialog.Text = this.Text;
                 PrgAss = Assembly.GetExecutingAssembly();
                 // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so this shows 32 or
                 // 64 bit.
                 Int32 Bits = IntPtr.Size * 8;
                 UeberDialog.Ueber_TextBox.Text = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 1] +
                                                Environment.NewLine + Environment.NewLine + 
                                                PrgAss.GetName() +
                                                Environment.NewLine + Environment.NewLine +
                                                "CLR " + Environment.Version + Environment.NewLine +
                                                Environment.OSVersion + Environment.NewLine +
                                                ".Net-Platform: " + Bits + " Bit" + Environment.NewLine;
                 // ShowDialog blocks until the About dialog is closed, and the dialog is disposed
                 // right after that, since a modal form is not disposed on closing.
                 UeberDialog.ShowDialog();
                 UeberDialog.Dispose();               break;

        default : break;
      }
    }
  }
}
