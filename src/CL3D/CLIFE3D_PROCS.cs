	/*
	 * Holds the working procedures of the 3D cell simulation window. It fills color shade tables,
	 * loads palette files, parses rule texts of the form "Leben… Neue…" into bit masks, reads and
	 * writes rule, design and palette files, builds the status bar text, turns mouse positions
	 * into cell coordinates, picks the cell size from lookup tables and paints a room-like
	 * background of four walls and a floor. Nearly every method reads and writes the shared state
	 * in CL3DGlobals and BGlobals instead of returning values, so results appear in those objects
	 * and in the dialogs they reference. Aufbauen runs after the constructor and builds the status
	 * bar, then the shade tables, then the palette-folder array. File access goes through
	 * GetPPString, GetPPInt and WritePPString, which load a whole file as text, find a "[section]"
	 * header and a key inside it, and rewrite the whole file when writing.
	 */
	using System;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Text;
	using System.Security;
	using System.IO;

namespace CL3D
{
	/// <summary>
	/// Zusammenfassung für CLIFE3D_PROCS.
	/// </summary>
	
	[CLSCompliant(true)]
	public class CLIFE3D_PROCS
	{
		/// <summary>
		/// Taken from BasisGlobals.BPrj at construction. It supplies ClientSize for the status bar
		/// height, BackColor for the flat background and Ausnahmeprotokollierung for logging caught
		/// exceptions. Because the reference is copied once, a later change of BGlobals.BPrj is not
		/// seen here.
		/// </summary>
		private zenraTra.BASISPROJEKT BPrj;
		private zenraTra.BASIS_GLOBALS BGlobals;
		
		/// <summary>
		/// Shared state object. Palettes, rule masks and texts, file names, cell size and
		/// mouse/cursor positions are read and written through it, so the order in which callers
		/// invoke these methods decides what the next method sees.
		/// </summary>
		private CLIFE3D_GLOBALS CL3DGlobals;
		
		private int HatchStyle;
		
		/// <summary>
		/// Only stores references. The status bar, the shade tables and the palette-folder array
		/// are built later by Aufbauen.
		/// </summary>
		public CLIFE3D_PROCS(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			BPrj = BGlobals.BPrj;
			CL3DGlobals = CLife3DGlobals;
		}
		
		/// <summary>
		/// Builds the pieces in a fixed order. First comes the status bar, which already writes a
		/// first text through StatusBarText. Then come the derived shades of the fixed palettes,
		/// then the shades of the user palette when it is still empty, and last the array of
		/// palettes read from the palette folder.
		/// </summary>
		public void Aufbauen()
		{
			ErzeugeCLife3DStatusBar(ref CL3DGlobals.CLife3D_StBar);    // StatusBar initialisieren
			// Schattierungen reads the base colors already stored in these eight arrays and
			// overwrites the entries derived from them, so the base colors must be set before this
			// call.
			Init_Schattierungen(CL3DGlobals.ZPalHgrweiss, CL3DGlobals.ZPalHgrgruen, CL3DGlobals.ZPalHgrhellgrau, CL3DGlobals.ZPalHgrschwarz, CL3DGlobals.ZSPal1, CL3DGlobals.ZSPal2, CL3DGlobals.ZSPal3, CL3DGlobals.ZSPal4);
			// Ohne selbstdefinierte Palette aus den Einstellungen sind ihre Schattierungen leer
			// (durchsichtig): sie entstehen aus den Grundfarben wie die der anderen Paletten.
			if (CL3DGlobals.ZPalAnwender[CLIFE3D_GLOBALS.ZELLFARBANF + 1].A == 0)
				Schattierungen(CL3DGlobals.ZPalAnwender, CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
			// Runs last, so a failure while reading the palette folder, which is caught and logged
			// inside, leaves the status bar and shade tables already built.
			Paletten_Array_Init();
		}
		
		/// <summary>
		/// The argument sets decide how each array is shaded. The four background palettes use +12
		/// on all three channels with a separate base color per block of 16. ZSPal1 to ZSPal3 run
		/// one continuous chain from index 3 with their own steps. ZSPal4 uses per-block base
		/// colors with steps -12, -3 and +9.
		/// </summary>
		private void Init_Schattierungen(Color[] ZPalHgrweiss, Color[] ZPalHgrgruen, Color[] ZPalHgrhellgrau, Color[] ZPalHgrschwarz, Color[] ZSPal1, Color[] ZSPal2, Color[] ZSPal3, Color[] ZSPal4)
		{
			// Weiss
			Schattierungen(ZPalHgrweiss, false, 12, 12, 12);
			// Grün
			Schattierungen(ZPalHgrgruen, false, 12, 12, 12);
			// Hellgrau
			Schattierungen(ZPalHgrhellgrau, false, 12, 12, 12);
			// Schwarz
			Schattierungen(ZPalHgrschwarz, false, 12, 12, 12);
			Schattierungen(ZSPal1, true, 5, 10, 5);
			Schattierungen(ZSPal2, true, 8, 4, -6);
			Schattierungen(ZSPal3, true, -4, -7, -10);
			Schattierungen(ZSPal4, false, -12, -3, 9);
		}
		
		/// <summary>
		/// Fills indices 4 to 258 of ZellenPal with shades derived step by step from earlier
		/// entries, so the array needs at least 259 entries. With eine_Grundfarbe false the range
		/// from index 3 is split into 16 blocks of 16: the first entry of each block (3, 19, 35 …
		/// 243) is read as that block's base and the next 15 are derived from it. With
		/// eine_Grundfarbe true a single chain starts at index 3 and each later entry comes from
		/// its predecessor.
		/// </summary>
		public void Schattierungen(Color[] ZellenPal, bool eine_Grundfarbe, int Farbschrw_rot, int Farbschrw_gruen, int Farbschrw_blau) 
		{
			int Zellenindex, Pals;
			// The direction flags live outside both loops. A channel that reversed near 0 or 255
			// keeps going in that direction across block boundaries until it reaches the other
			// limit.
			bool PalSchrwChg_rot = false, PalSchrwChg_blau = false, PalSchrwChg_gruen = false;
			// In the per-block case the start index is one lower, because the outer loop first
			// advances it onto the block's base entry.
			if(!eine_Grundfarbe)
				Zellenindex = 2;
			else
				Zellenindex = 3;
			// Starting color of the single chain. In the per-block case it is replaced at the top
			// of each block.
			Color PalFarbe = ZellenPal[3];
			do
			{
				// Pals counts the entries of the current block. It starts at 1 in the first pass
				// of the single chain, so that block ends at index 18 like the others. In later
				// passes it starts at 0, because no base entry is consumed there.
				if (eine_Grundfarbe && Zellenindex == 3) //Jede Palette hat 16 Farbwerte + den ersten Staubkornwert ZellenIndex 3
					Pals = 1;
				else
					Pals = 0;
				// Per-block mode: step onto the block's base entry (index 3, 19, …) and take it as
				// the starting color.
				if(!eine_Grundfarbe)
				{
					Zellenindex+=1;
					Pals+=1;
					PalFarbe=ZellenPal[Zellenindex];
				}
				// Writes one derived entry per pass until Pals reaches a multiple of 16, which is
				// the end of the block.
				do																				
				{
					Zellenindex+=1;
					Pals+=1;
					byte Farbe_Rot=PalFarbe.R;
					byte Farbe_Gruen=PalFarbe.G;
					byte Farbe_Blau=PalFarbe.B;

					// Red bounces inside 0..255. When adding the step would leave the range the
					// channel switches to subtracting, and it switches back when subtracting would
					// leave the range. Example with step 12: 250 goes to 238 (250+12 exceeds 255),
					// then 226, 214 …; going down from 10, 10-12 is below 0, so it turns and
					// becomes 22.
					if (!PalSchrwChg_rot)
					{
						if (Farbe_Rot + Farbschrw_rot > 255 || Farbe_Rot + Farbschrw_rot < 0)
							PalSchrwChg_rot=true;
					}
					else
					{
						if (Farbe_Rot - Farbschrw_rot > 255 || Farbe_Rot - Farbschrw_rot < 0)
							PalSchrwChg_rot=false;
					}
					// The step is cast to byte and added with byte wrap-around. A negative step
					// such as -4 becomes 252, so the addition effectively subtracts 4; for example
					// 100 + 252 wraps to 96.
					if (PalSchrwChg_rot)
						Farbe_Rot-=(byte)Farbschrw_rot;
					else
						Farbe_Rot+=(byte)Farbschrw_rot;


					// Blue and then green follow the same bounce rule, each with its own step and
					// flag.
					if (!PalSchrwChg_blau)
					{
						if (Farbe_Blau + Farbschrw_blau > 255 || Farbe_Blau + Farbschrw_blau < 0)
							PalSchrwChg_blau=true;
					}
					else
					{
						if (Farbe_Blau - Farbschrw_blau > 255 || Farbe_Blau - Farbschrw_blau < 0)
							PalSchrwChg_blau=false;
					}
					if (PalSchrwChg_blau)
						Farbe_Blau-=(byte)Farbschrw_blau;
					else
						Farbe_Blau+=(byte)Farbschrw_blau;


					if (!PalSchrwChg_gruen)
					{
						if (Farbe_Gruen + Farbschrw_gruen > 255 || Farbe_Gruen + Farbschrw_gruen<0)
							PalSchrwChg_gruen=true;
					}
					else
					{
						if (Farbe_Gruen - Farbschrw_gruen > 255 || Farbe_Gruen - Farbschrw_gruen<0)
							PalSchrwChg_gruen=false;
					}
					if (PalSchrwChg_gruen)
						Farbe_Gruen-=(byte)Farbschrw_gruen;
					else
						Farbe_Gruen+=(byte)Farbschrw_gruen;
					
					// Color.FromArgb with three components makes the entry opaque (alpha 255).
					// That is how a filled user palette differs from an unfilled one in the check
					// in Aufbauen.
					PalFarbe=Color.FromArgb(Farbe_Rot,Farbe_Gruen,Farbe_Blau);
					// Each derived color becomes the starting point for the next, so the shades
					// form a running chain rather than fixed offsets from the block's base.
					ZellenPal[Zellenindex]=PalFarbe;
					
				} while (Pals % 16 != 0 );
			} while (Zellenindex < 258); //jede Palette hat 0 bis u. mit 258 Farbwerte
		}
		
		/// <summary>
		/// Builds CL3DGlobals.ZPal_Palettenordner with one color table per *.pal file in the
		/// program's Paletten_Grafikliste folder. The values come from the keys FW0, FW1, … of
		/// section "Color LIFE" through GetPPInt. When the folder is missing the array is left as
		/// it was and the palette count stays 8 for the index check at the end. Exceptions are
		/// logged, not passed on.
		/// </summary>
		private void Paletten_Array_Init() 
		{
			try 
			{
				string AnwPal_Ordnerpfad;
				bool Pal_Gueltig;
				int Paletten_Anz = 8, PalIndex, FormIndex, FormatPal;
				
				AnwPal_Ordnerpfad = CL3DGlobals.ProgOrdnerpfad + @"\Paletten_Grafikliste";
				DirectoryInfo Anw_Pal_Finfo = new DirectoryInfo(AnwPal_Ordnerpfad);
				if (Anw_Pal_Finfo.Exists) 
				{
					// The palette at position n of the GetFiles result becomes
					// ZPal_Palettenordner[n], so the table order follows the order GetFiles
					// returns.
					FileInfo [] Anw_Pal_Files = Anw_Pal_Finfo.GetFiles("*.pal");
					Paletten_Anz = Anw_Pal_Files.GetLength(0);
					// The jagged array is replaced on each call, so tables loaded earlier are
					// dropped. Each new table has ZELLENFARBEN entries of default color with alpha
					// 0 until they are filled.
					CL3DGlobals.ZPal_Palettenordner = new Color[Paletten_Anz][];
					for (PalIndex = 0; PalIndex < Paletten_Anz; PalIndex++) 
					{
						CL3DGlobals.ZPal_Palettenordner[PalIndex] = new Color[CLIFE3D_GLOBALS.ZELLENFARBEN];
					}
					for (FormIndex = 0; FormIndex < Paletten_Anz; FormIndex++) 
					{
						String Anw_PalDatei = Path.Combine(AnwPal_Ordnerpfad, Anw_Pal_Files[FormIndex].ToString()
							);
						// A file is read up to its first invalid or missing key. Entries before it
						// stay loaded, the rest keep their default values, and one message is
						// shown for that file.
						Pal_Gueltig = true;
						// Key number and table index differ. FW0 fills index 0, FW1 index 3, FW2
						// index 4 and so on, so indices 1 and 2 are not taken from the file.
						// Reading stops when the index reaches ZELLENFARBEN.
						PalIndex = FormatPal = 0;
						do
						{
							int PalFarbwert;
							String PalFWstr = "FW" + FormatPal.ToString();
							// -5 is the default returned when the key or the file cannot be read.
							// That value, or any value above 0xFFFFFF, marks the file invalid.
							PalFarbwert=GetPPInt("Color LIFE", PalFWstr, -5, Anw_PalDatei );
							if (PalFarbwert > 0xFFFFFF || PalFarbwert == (-5)) 
							{
								Pal_Gueltig = false;	
							}
							else 
							{
								// Stored values have the red and blue bytes swapped relative to
								// Color. The conversion swaps them back and adds alpha 255.
								Farbwert_Format_Umwandlung(ref PalFarbwert, false);
								CL3DGlobals.ZPal_Palettenordner[FormIndex][PalIndex] = System.Drawing.Color.FromArgb(PalFarbwert);
							}
							if (FormatPal == 0)
								PalIndex=3;
							else
								PalIndex+=1;
							FormatPal++;
						} while (PalIndex<CLIFE3D_GLOBALS.ZELLENFARBEN && Pal_Gueltig!=false);
						if (!Pal_Gueltig)
							System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language-1,7],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}
				// A saved list index beyond the number of folder palettes plus 8 is reset to 0.
				// Example: with 3 files found, index 12 is greater than 11 and becomes 0, while
				// index 11 is kept.
				if (CL3DGlobals.PalettenListenIndex > Paletten_Anz + 8) 
				{
					CL3DGlobals.PalettenListenIndex = 0;
				} 
				else 
				{
					CL3DGlobals.PalettenListenIndex=CL3DGlobals.PalettenListenIndex;
				}
			} //try
			catch (Exception Ausnahme)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
			}
		}
		
		/// <summary>
		/// Decides which rule file supplies the rule list at start-up and fills RRAdr, RRLeben and
		/// RRNeue from it. The configured RRDateiname is used when it exists. Otherwise the same
		/// file title, or Start.rr, is looked for under a fixed relative folder. The loading
		/// happens in the finally block, so it also runs when a file check throws and the empty
		/// catch swallows the exception.
		/// </summary>
		public void Programm_Init_Kontrolle()
		{
			bool Standard_Gefunden = false, Start_Gefunden = false, Dateititel_Gefunden = false;
			
			try
			{
				// Standard_Gefunden means the configured path exists. In TESTVERSION it stays
				// false, which sends start-up down the fallback path and suppresses the message at
				// the end.
				if ((File.Exists(CL3DGlobals.RRDateiname.ToString()))&&(!BGlobals.TESTVERSION))
					Standard_Gefunden=true;
				string inidateiname = Path.GetFileName(CL3DGlobals.RRDateiname.ToString());
				// Keeps the file-name part of the configured path as the title, so the fallback
				// can look for the same name in the fixed folder.
				if ((inidateiname != null) && (inidateiname != "") && (!BGlobals.TESTVERSION))
				{
					CL3DGlobals.RRDateititel.Remove(0,CL3DGlobals.RRDateititel.Length);
					CL3DGlobals.RRDateititel.Insert(0,inidateiname);
					Dateititel_Gefunden=true;
				}										
				if (Standard_Gefunden==false)
				{
					CL3DGlobals.RRDateiname.Remove(0,CL3DGlobals.RRDateiname.Length);
					// The fallback folder is a relative path, so File.Exists resolves it against
					// the process's current directory.
					CL3DGlobals.RRDateiname.Insert(0,@"My Documents\sollazo-ware\");
					if (Dateititel_Gefunden == false)
					{
						// With no usable title, Start.rr is looked for in the fallback folder.
						// This is the one case that can set Start_Gefunden.
						CL3DGlobals.RRDateiname.Append("Start.rr");
						CL3DGlobals.RRDateititel.Remove(0,CL3DGlobals.RRDateititel.Length);
						CL3DGlobals.RRDateititel.Insert(0,"Start.rr");
						if (File.Exists(CL3DGlobals.RRDateiname.ToString()))
							Start_Gefunden=true;
					}
					else
					{
						// A title was taken from the configured path, so the same file name is
						// tried in the fallback folder. Finding it there counts as
						// Standard_Gefunden.
						CL3DGlobals.RRDateiname.Append(CL3DGlobals.RRDateititel.ToString());
						if ((File.Exists(CL3DGlobals.RRDateiname.ToString()))&&(!BGlobals.TESTVERSION))
							Standard_Gefunden=true;															
					}				
				}
			}
			catch
			{
				//no action. Fehler im Init beheben
			}
			finally
			{
				if (Standard_Gefunden||Start_Gefunden) 
				{                         
					// Loads all RR keys of the chosen file into RRAdr, and the masks of entry
					// RRIndex into RRLeben and RRNeue.
					RRLesen(CL3DGlobals.RRDateiname, CL3DGlobals.RRIndex, CL3DGlobals.RRAdr,ref CL3DGlobals.RRLeben,ref CL3DGlobals.RRNeue);
					
				} 
				else 
				{
					// No file was found, so rule slot 0 is used and parsed from whatever text
					// RRAdr[0] already holds. The file name is cleared and the title shows
					// Start.rr.
					CL3DGlobals.RRIndex = 0;
					RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
					CL3DGlobals.RRDateiname.Remove(0,CL3DGlobals.RRDateiname.Length);
					CL3DGlobals.RRDateititel.Remove(0,CL3DGlobals.RRDateititel.Length);
					CL3DGlobals.RRDateititel.Insert(0,"Start.rr");
				}
				// When design data is active and its rule is not taken from a rule list, the
				// design's own rule Gen_0_RR replaces the loaded one. RREingUmw is evaluated last,
				// so it runs only when the other conditions hold, and it changes RRLeben and
				// RRNeue only if the text parses. In that case RRAdr[RRIndex] is overwritten with
				// the same text.
				if (CL3DGlobals.Gestalten && !CL3DGlobals.ausRRListe && CL3DGlobals.Gen_0_RR.Length>0 && !BGlobals.TESTVERSION &&
					RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, CL3DGlobals.Gen_0_RR.ToString()))
				{
					CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Remove(0,CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Length);
					CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Insert(0,CL3DGlobals.Gen_0_RR.ToString());
					
				}										
				// Without the configured file, the design flags and the design file name are reset
				// even when Start.rr was found. Outside TESTVERSION the user is told.
				if (Standard_Gefunden!=true) 
				{
					CL3DGlobals.ausRRListe = CL3DGlobals.Gestalten = false;
					CL3DGlobals.Gen_Dateiname.Remove(0,CL3DGlobals.Gen_Dateiname.Length);
					if (!BGlobals.TESTVERSION)
						System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language-1,10],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}
		
		/// <summary>
		/// Replaces the bar passed by ref, disposing the old bar and its font first, and sizes it
		/// from the project's client area. The height is min(width, height)/16 clamped to 16..36
		/// pixels; for 800×600 that gives 600/16 = 37, clamped to 36. The font is 0.6 × height
		/// (21.6 here), and MinStatustextPixel = 43 × font size (928.8) is the width below which
		/// StatusBarText uses short labels. Exceptions are logged.
		/// </summary>
		public void ErzeugeCLife3DStatusBar(ref StatusBar StBar)
		{
			try
			{
				if(StBar!=null)
				{
					StBar.Font.Dispose();
					StBar.Dispose();
				}
				StBar = new StatusBar ();
				// The bar stays invisible while parent, dock, size and font are set, and is shown
				// once the font is assigned.
				StBar.Visible=false;
				StBar.Parent = CL3DGlobals.Color3DLIFE;
				StBar.Dock = DockStyle.Top;
				int StBar_Hoehe = Math.Min(BPrj.ClientSize.Width, BPrj.ClientSize.Height); 
				StBar.Height = Math.Max(16, StBar_Hoehe/16);
				StBar.Height = Math.Min(36, StBar.Height);
				StBar.Width = BPrj.ClientSize.Width;
				StBar.Font = new Font("Arial", 0.6F * StBar.Height, FontStyle.Bold);
				StBar.Visible=true;
				CL3DGlobals.MinStatustextPixel = 43 * StBar.Font.Size ;  //ca. max /4 Breite der StatusBar, sonst werden Texte zu lang !
				// 0xFFFF has bit 128 set, so the mouse cell position is appended if the other
				// conditions in StatusBarText hold.
				StatusBarText( 0xFFFF, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
				              CL3DGlobals.Generation, CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene, CL3DGlobals.ZellenAnz, 
				              CL3DGlobals.MausZellenPos, CL3DGlobals.Color3DLIFE.CLife3D.Gestalten_Neu);
			}
			catch (Exception Ausnahme)
			{
				BPrj.Ausnahmeprotokollierung(Ausnahme, true);
			}
		}
		
		/// <summary>
		/// Builds the text for CL3DGlobals.CLife3D_StBar in this order: generation label and
		/// number, plane label and number when Ebene &gt; 0, a state phrase, the cell count with
		/// its label, and optionally the mouse cell X/Y. Long labels are used when the bar is wider
		/// than MinStatustextPixel, short ones otherwise. Example for language 2, a wide bar,
		/// Generation 12, Ebene 3, 40 cells and no special state: ProjektTexte[1,4] + "12 Plane 3
		/// with 40 cells. ". Without a bar it does nothing; exceptions, such as a User_Language
		/// outside the text tables, are logged.
		/// </summary>
		public void StatusBarText( int StBar_Paneltext, int Aktion, bool konstant, bool alternierend, bool ausgestorben,
		                          int Generation, int Ebene, long ZellenAnz, Point MausZellenPos, int Gestalten_Neu)
		{
			try
			{
				StatusBar StBar = CL3DGlobals.CLife3D_StBar;
				if (StBar==null)
					return;
				StringBuilder StatusBarStr = new StringBuilder (100);
				if (StBar.Width > CL3DGlobals.MinStatustextPixel)
				{
					StatusBarStr.Append(CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 4]);
				}
				else
				{
					StatusBarStr.Append(" G. ");
				}
			
				StatusBarStr.Append(Generation.ToString());  // Generation
			
				// Languages 1 to 6 have their own plane words; any other language falls back to
				// the English word in the long form and to " P. " in the short form.
				if(Ebene>0)
				{
					if (StBar.Width > CL3DGlobals.MinStatustextPixel)
					{
						switch (BGlobals.User_Language)
						{
							case 1:
								StatusBarStr.Append(" Ebene ");
								break;
							case 2:
								StatusBarStr.Append(" Plane ");
								break;
							case 3:
								StatusBarStr.Append(" Plano ");
								break;
							case 4:
								StatusBarStr.Append(" Plano ");
								break;
							case 5:
								StatusBarStr.Append(" Pianura ");
								break;
							case 6:
								StatusBarStr.Append(" Plaine ");
								break;
							default:
								StatusBarStr.Append(" Plane ");
								break;
						}
					}
					else
					{
						switch (BGlobals.User_Language)
						{
							case 1:
								StatusBarStr.Append(" E. ");
								break;
							default:
								StatusBarStr.Append(" P. ");
								break;
						}
					}
				}//if(Ebene>0)
				
				if(Ebene>0)
					StatusBarStr.Append(Ebene.ToString());    // Ebene
				// The state phrases exclude each other and are tested in this order: extinct (only
				// after generation 0), constant, alternating, then the plain connector. Constant
				// and alternating are skipped while Aktion is GEN_ANWENDUNG. For an unknown
				// language these phrases and the long cell label fall back to the German words.
				if (ausgestorben && Generation > 0)        // ausgestorben
				{
					switch (BGlobals.User_Language)
					{
						case 1:
							StatusBarStr.Append(" ausgestorben.");
							break;
						case 2:
							StatusBarStr.Append(" extinct.");
							break;
						case 3:
							StatusBarStr.Append(" extinto.");
							break;
						case 4:
							StatusBarStr.Append(" extinto.");
							break;
						case 5:
							StatusBarStr.Append(" estinto.");
							break;
						case 6:
							StatusBarStr.Append(" disparu.");
							break;
						default:
							StatusBarStr.Append(" ausgestorben.");
							break;
					}
				}
				else if( konstant && Aktion != CLIFE_AKTION.GEN_ANWENDUNG)     // konstant
				{
					switch (BGlobals.User_Language)
					{
						case 1:
							StatusBarStr.Append(" konstant mit ");
							break;
						case 2:
							StatusBarStr.Append(" constant with ");
							break;
						case 3:
							StatusBarStr.Append(" constante con ");
							break;
						case 4:
							StatusBarStr.Append(" constante com ");
							break;
						case 5:
							StatusBarStr.Append(" constante con ");
							break;
						case 6:
							StatusBarStr.Append(" constant avec ");
							break;
						default:
							StatusBarStr.Append(" konstant mit ");
							break;
					}
				}
				else if( alternierend && Aktion != CLIFE_AKTION.GEN_ANWENDUNG)   // alternierend
				{
					switch (BGlobals.User_Language)
					{
						case 1:
							StatusBarStr.Append(" alternierend mit ");
							break;
						case 2:
							StatusBarStr.Append(" alternating with ");
							break;
						case 3:
							StatusBarStr.Append(" alternando con ");
							break;
						case 4:
							StatusBarStr.Append(" alternando com ");
							break;
						case 5:
							StatusBarStr.Append(" avvicendando con ");
							break;
						case 6:
							StatusBarStr.Append(" alterner avec ");
							break;
						default:
							StatusBarStr.Append(" alternierend mit ");
							break;
					}
				}
				else                               // von Generation n mit m
				{
					switch (BGlobals.User_Language)
					{
						case 1:
							StatusBarStr.Append(" mit ");
							break;
						case 2:
							StatusBarStr.Append(" with ");
							break;
						case 3:
							StatusBarStr.Append(" con ");
							break;
						case 4:
							StatusBarStr.Append(" com ");
							break;
						case 5:
							StatusBarStr.Append(" con ");
							break;
						case 6:
							StatusBarStr.Append(" avec ");
							break;
						default:
							StatusBarStr.Append(" mit ");
							break;
					}
				}
				// While ausgestorben is set, the cell count and its label are left out. This also
				// holds at generation 0, where the extinct phrase itself is not shown and the text
				// ends with the plain connector.
				if (!ausgestorben)
				{
					StatusBarStr.Append(ZellenAnz.ToString());
				}
				if (!ausgestorben)
				{									// Zellen
					// This width test is "narrower than", while the generation label uses "wider
					// than". At exactly MinStatustextPixel the generation label is therefore short
					// and the cell label long.
					if (StBar.Width < CL3DGlobals.MinStatustextPixel)
					{
						switch (BGlobals.User_Language)
						{
							case 1:
								StatusBarStr.Append(" Z. ");
								break;
							default:
								StatusBarStr.Append(" c. ");
								break;
						}
					}
					else
					{
						switch (BGlobals.User_Language)
						{
							case 1:
								StatusBarStr.Append(" Zellen. ");
								break;
							case 2:
								StatusBarStr.Append(" cells. ");
								break;
							case 3:							
								StatusBarStr.Append(" células. ");
								break;
							case 4:
								StatusBarStr.Append(" celas. ");
								break;
							case 5:
								StatusBarStr.Append(" cellule. ");
								break;
							case 6:
								StatusBarStr.Append(" cellules. ");
								break;
							default:
								StatusBarStr.Append(" Zellen. ");
								break;
						}
					}
				}
				// Coordinates are added only when the caller sets bit 128, AktGen or GenNull is
				// set, and bit 32 of Gestalten_Neu is clear.
				if ((StBar_Paneltext&128) != 0)
					if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
						if ((Gestalten_Neu & 32) == 0)
						{
							StatusBarStr.Append(" X: " + MausZellenPos.X.ToString());
							StatusBarStr.Append("  Y: " + MausZellenPos.Y.ToString());
						}
				StBar.Text=StatusBarStr.ToString();
			} 
			catch (Exception Ausnahme)
			{
				BPrj.Ausnahmeprotokollierung(Ausnahme, true);
			}
		}//StatusBarText
		
		/// <summary>
		/// Writes to BGlobals.StBar, not to the bar built by ErzeugeCLife3DStatusBar. During a run
		/// with Schrittweite &gt; 1 and no pause, it shows the next generation and the next
		/// multiple of Schrittweite: Generation 7 with Schrittweite 5 gives "… 8 -&gt; 10", and
		/// Generation 10 gives "… 11 -&gt; 15". Otherwise it shows the design file name when design
		/// data is active, or else table text 2.
		/// </summary>
		public void StatusBarText_Init(bool Fortschrittsanzeige)
		{
			StatusBar StBar = BGlobals.StBar;
			if (StBar==null)
				return;
			if (Fortschrittsanzeige && BGlobals.Pause==false && CL3DGlobals.Schrittweite > 1)
			{
				StBar.Text = String.Concat(CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 4], " ",(CL3DGlobals.Generation+1).ToString()," -> ",(CL3DGlobals.Generation + CL3DGlobals.Schrittweite - (CL3DGlobals.Generation % CL3DGlobals.Schrittweite )).ToString());
			}
			else if (CL3DGlobals.Gestalten && CL3DGlobals.Gen_Dateiname.Length>0)
				StBar.Text = System.IO.Path.GetFileName(CL3DGlobals.Gen_Dateiname.ToString());
			else
				StBar.Text=CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,2]; // Fertig
		}
		
		/// <summary>
		/// Maps the mouse pixel position to a cell position in CL3DGlobals.MausZellenPos and
		/// refreshes the status bar with it. While the left button is held, it passes the event on
		/// to LMausTaste. Nothing happens unless Aktion is GEN_ANWENDUNG and the run is not paused.
		/// </summary>
		public void Mausbewegung(MouseEventArgs mea)
		{
			Point ClientMausPos = Point.Empty, CursorPos = Point.Empty;
			try
			{
				if (CL3DGlobals.Aktion == CLIFE_AKTION.GEN_ANWENDUNG && BGlobals.Pause==false)
				{
					ClientMausPos.X = mea.X;
					ClientMausPos.Y = mea.Y;
					// In the mode that shows both views side by side, positions from ClHalbe2
					// onward belong to the right view. They are shifted left so that both halves
					// map onto the same cells.
					if (CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_BEIDE_MODI && ClientMausPos.X >= CL3DGlobals.ClHalbe2)
						ClientMausPos.X -= CL3DGlobals.ClHalbe2;
					if (ClientMausPos.X < 0) ClientMausPos.X = 0;
					if (ClientMausPos.Y < 0) ClientMausPos.Y = 0;
					// There are three scalings by ZPGr. A negative value means one pixel covers
					// -ZPGr cells: x 50, ZPGr -2 and origin 10 give 110. Values 0 to 3 divide by
					// the float Zellen_d, which also keeps ZPGr 0 out of the integer division.
					// Values of 4 and more divide by ZPGr: x 50, ZPGr 8 and origin 10 give 16.
					if (CL3DGlobals.ZPGr < 0)
					{
						CL3DGlobals.MausZellenPos.X = CL3DGlobals.MatrAusgNp.X + ClientMausPos.X * (-CL3DGlobals.ZPGr);
						CL3DGlobals.MausZellenPos.Y = CL3DGlobals.MatrAusgNp.Y + ClientMausPos.Y * (-CL3DGlobals.ZPGr);
						// The stored press position is mapped with the same formula into a local
						// cell position so that the two cells can be compared.
						CursorPos.X = CL3DGlobals.MatrAusgNp.X + CL3DGlobals.CursorPos.X * (-CL3DGlobals.ZPGr);
						CursorPos.Y = CL3DGlobals.MatrAusgNp.Y + CL3DGlobals.CursorPos.Y * (-CL3DGlobals.ZPGr);
					}
					else if (CL3DGlobals.ZPGr < 4)
					{
						CL3DGlobals.MausZellenPos.X = CL3DGlobals.MatrAusgNp.X + (int) (ClientMausPos.X / CL3DGlobals.Zellen_d);
						CL3DGlobals.MausZellenPos.Y = CL3DGlobals.MatrAusgNp.Y + (int) (ClientMausPos.Y / CL3DGlobals.Zellen_d);
						CursorPos.X = CL3DGlobals.MatrAusgNp.X + (int) (CL3DGlobals.CursorPos.X / CL3DGlobals.Zellen_d);
						CursorPos.Y = CL3DGlobals.MatrAusgNp.Y + (int) (CL3DGlobals.CursorPos.Y / CL3DGlobals.Zellen_d);
					}
					else
					{
						CL3DGlobals.MausZellenPos.X = CL3DGlobals.MatrAusgNp.X + ClientMausPos.X / CL3DGlobals.ZPGr;
						CL3DGlobals.MausZellenPos.Y = CL3DGlobals.MatrAusgNp.Y + ClientMausPos.Y / CL3DGlobals.ZPGr;
						CursorPos.X = CL3DGlobals.MatrAusgNp.X + CL3DGlobals.CursorPos.X / CL3DGlobals.ZPGr;
						CursorPos.Y = CL3DGlobals.MatrAusgNp.Y + CL3DGlobals.CursorPos.Y / CL3DGlobals.ZPGr;
					}
					StatusBarText(128, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend,
					              CL3DGlobals.ausgestorben, CL3DGlobals.Generation,
					              CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene, CL3DGlobals.ZellenAnz,
					              CL3DGlobals.MausZellenPos, CL3DGlobals.Color3DLIFE.CLife3D.Gestalten_Neu);
					// A held button triggers LMausTaste when the pointer's cell differs from the
					// cell of the stored press position; LMausTaste then replaces that position
					// with the current pixel position.
					if (mea.Button == MouseButtons.Left)           // linke Maustaste gedrückt
						if (CL3DGlobals.MausZellenPos.X != CursorPos.X || CL3DGlobals.MausZellenPos.Y != CursorPos.Y)
							LMausTaste(mea);                  // Leben per Mausbewegung einbringen
				}
			}
			catch (Exception Ausnahme)
			{
				BPrj.Ausnahmeprotokollierung(Ausnahme, true);
			}
		}
		
		/// <summary>
		/// During GEN_ANWENDUNG with no pause, it records the raw pixel position, not a cell, as
		/// CursorPos and sets LMTaste. In any other state a left click sets Pause instead.
		/// </summary>
		public void LMausTaste(MouseEventArgs mea)
		{
			if (CL3DGlobals.Aktion == CLIFE_AKTION.GEN_ANWENDUNG && BGlobals.Pause==false)
			{
				CL3DGlobals.CursorPos.X = mea.X;
				CL3DGlobals.CursorPos.Y = mea.Y;
				CL3DGlobals.LMTaste = true;
			}
			else
				BGlobals.Pause = true;
		}
		
		/// <summary>
		/// Clears GenNull, HzGenNull, AktGen and Ende. With AktGen and GenNull both false,
		/// StatusBarText stops adding coordinates and Raumgrafik may draw the room background
		/// again.
		/// </summary>
		public void RMausTaste(MouseEventArgs mea)
		{
			CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
			CL3DGlobals.AktGen = CL3DGlobals.Ende = false;
			
		}
		
		/// <summary>
		/// Chooses between a flat background and the room picture and computes the floor rectangle.
		/// The flat case applies when Raumgrafik is 0, Ebenen_Darstellung is below 4, BitmapGrafik
		/// is missing, or AktGen or GenNull is set: the back color becomes the palette background
		/// color, the bitmap is cleared and Raumgrafik_3D is false. Otherwise each floor side is
		/// the client side divided by Raumfaktor × 0.5 + 1; an 800×600 client with factors 2,2
		/// gives a 400×300 floor centered at 200,150.
		/// </summary>
		public void Raumgrafik(int Raumgrafik, CLIFE3D_GLOBALS.PointF Raumfaktor, ref Rectangle RaumbodenRect, out bool Raumgrafik_3D)
		{
			try
			{
				// The out parameter is set first, so every path out of the method, including the
				// catch, leaves it assigned.
				Raumgrafik_3D = true;
				if (Raumgrafik == 0 || CL3DGlobals.Ebenen_Darstellung < 4 || BGlobals.BitmapGrafik == null || CL3DGlobals.AktGen || CL3DGlobals.GenNull)
				{
					Raumgrafik_3D = false;
					BPrj.BackColor=CL3DGlobals.ZellenPal[(int)CLIFE3D_PALETTE.Farbe_Hg];
					if(BGlobals.BitmapGrafik!=null)
						BGlobals.BitmapGrafik.Clear(BPrj.BackColor);
					return;
				}
				
				RaumbodenRect.Height = (int)(BGlobals.GDIPlusClientSize.Height / (Raumfaktor.Y * 0.5f + 1f));
				RaumbodenRect.Y = (BGlobals.GDIPlusClientSize.Height - RaumbodenRect.Height) / 2;
				RaumbodenRect.Width = (int)(BGlobals.GDIPlusClientSize.Width / (Raumfaktor.X * 0.5f + 1f));
				RaumbodenRect.X = (BGlobals.GDIPlusClientSize.Width - RaumbodenRect.Width) / 2;
				// Ebenen_Darstellung 5 moves the floor to the top-left corner and 6 to the
				// bottom-right; other values keep it centered.
				if (CL3DGlobals.Ebenen_Darstellung == 5) RaumbodenRect.X = RaumbodenRect.Y  = 0;
				else if (CL3DGlobals.Ebenen_Darstellung == 6)
				{
					RaumbodenRect.X = BGlobals.GDIPlusClientSize.Width - RaumbodenRect.Width;
					RaumbodenRect.Y = BGlobals.GDIPlusClientSize.Height - RaumbodenRect.Height;
				}

				// The larger of the two factors drives both the color dimming and the line
				// spacing.
				Hintergrund(RaumbodenRect, Math.Max(Raumfaktor.X, Raumfaktor.Y), Raumgrafik, CL3DGlobals.ZellenPal[(int)CLIFE3D_PALETTE.Farbe_Hg], ref HatchStyle);
			}
			catch (Exception Ausnahme)
			{
				Raumgrafik_3D = false;
				BPrj.Ausnahmeprotokollierung(Ausnahme, true);
			}

		}
		
		/// <summary>
		/// Paints the walls and the floor, optionally the line fans, then a 1-pixel black outline
		/// of the floor and four edges from the client corners to the floor corners. Raumgrafik 1
		/// and unlisted values give random wall colors without lines. 2 and 4 give fixed colors
		/// with lines, and 3 gives random colors with lines. Everything is drawn into
		/// BGlobals.BitmapGrafik, which must exist.
		/// </summary>
		public void Hintergrund(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik, Color Hintergrundfarbe, ref int HatchStyle)
		{
			Pen Standardstift;
			
			switch (Raumgrafik)
			{
				case 1:
					Raumfarben(RaumbodenRect, Raumfaktor, Hintergrundfarbe, true);
					break;
				case 2:
					Raumfarben(RaumbodenRect, Raumfaktor, Hintergrundfarbe, false);
					HgrLinien(RaumbodenRect, Raumfaktor);
					break;
				case 3:
					Raumfarben(RaumbodenRect, Raumfaktor, Hintergrundfarbe, true);
					HgrLinien(RaumbodenRect, Raumfaktor);
					break;
				case 4:
					Raumfarben(RaumbodenRect, Raumfaktor, Hintergrundfarbe, false);
					HgrLinien(RaumbodenRect, Raumfaktor);
					break;
				default:
					Raumfarben(RaumbodenRect, Raumfaktor, Hintergrundfarbe, true);
					break;
			}
			Standardstift = new Pen(Color.Black, 1);
			try
			{
				BGlobals.BitmapGrafik.DrawRectangle(Standardstift, RaumbodenRect);
				BGlobals.BitmapGrafik.DrawLine(Standardstift, 0, 0, RaumbodenRect.Left, RaumbodenRect.Top);
				BGlobals.BitmapGrafik.DrawLine(Standardstift, BGlobals.GDIPlusClientSize.Width, 0, RaumbodenRect.Right, RaumbodenRect.Top);
				BGlobals.BitmapGrafik.DrawLine(Standardstift, 0, BGlobals.GDIPlusClientSize.Height, RaumbodenRect.Left, RaumbodenRect.Bottom);
				BGlobals.BitmapGrafik.DrawLine(Standardstift, BGlobals.GDIPlusClientSize.Width - 1, BGlobals.GDIPlusClientSize.Height, RaumbodenRect.Right, RaumbodenRect.Bottom);
			}
			finally
			{
				// Disposing in finally releases the pen even when a draw call throws.
				if (Standardstift != null) Standardstift.Dispose();
			}
		}
		
		/// <summary>
		/// Fills four trapezoid walls between the client corners and the floor rectangle, then the
		/// floor itself. A single point array is reused: each wall overwrites two of the four
		/// points and keeps the other two from the previous wall, so the order left, top, right,
		/// bottom must stay as written. With Farbwechsel the left and right walls share one random
		/// color and the top and bottom walls get their own. Without it the walls are red, beige,
		/// blue and beige.
		/// </summary>
		private void Raumfarben(Rectangle RaumbodenRect, float Raumfaktor, Color Hintergrundfarbe, bool Farbwechsel)
		{
			Point[] RaumWandPoints  = new Point[4];
			SolidBrush Fuellbrush = new SolidBrush(Color.Blue);
			Color Farbe;
			Color Nebelfarbe;
			Color Wand1Farbe = new Color();
			
			RaumWandPoints[0].X = 0;
			RaumWandPoints[0].Y = BGlobals.GDIPlusClientSize.Height;
			RaumWandPoints[1].X = RaumbodenRect.Left;
			RaumWandPoints[1].Y = RaumbodenRect.Bottom;
			RaumWandPoints[2].X = RaumbodenRect.Left;
			RaumWandPoints[2].Y = RaumbodenRect.Top;
			RaumWandPoints[3].X = 0;
			RaumWandPoints[3].Y = 0;
			if (Farbwechsel)
			{
				Nebelfarbe = Farbe = Wand1Farbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
			}
			else
				Farbe = Nebelfarbe = Color.Red;
			Fuellbrush.Color = Farbe;
			BGlobals.BitmapGrafik.FillPolygon(Fuellbrush, RaumWandPoints);
			
			// Wand 2
			RaumWandPoints[0].X = BGlobals.GDIPlusClientSize.Width;
			// Top wall: the client top-right corner and the floor top-right corner are new, while
			// the floor top-left and client top-left points remain from the left wall.
			RaumWandPoints[0].Y = 0;
			RaumWandPoints[1].X = RaumbodenRect.Right;
			RaumWandPoints[1].Y = RaumbodenRect.Top;
			if(Farbwechsel)
				Farbe = Nebelfarbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
			else
				Farbe = Nebelfarbe = Color.Beige;
			Fuellbrush.Color = Farbe;
			BGlobals.BitmapGrafik.FillPolygon(Fuellbrush, RaumWandPoints);
			
			// Wand 3
			RaumWandPoints[2].X = RaumbodenRect.Right;
			// Right wall: keeps the two top-right points and adds the floor bottom-right and
			// client bottom-right corners.
			RaumWandPoints[2].Y = RaumbodenRect.Bottom;
			RaumWandPoints[3].X = BGlobals.GDIPlusClientSize.Width;
			RaumWandPoints[3].Y = BGlobals.GDIPlusClientSize.Height;
			if(Farbwechsel)
				Farbe = Nebelfarbe = Wand1Farbe;
			else
				Farbe = Nebelfarbe = Color.Blue;
			Fuellbrush.Color = Farbe;
			BGlobals.BitmapGrafik.FillPolygon(Fuellbrush, RaumWandPoints);
			
			// Wand 4
			RaumWandPoints[0].X = 0;
			// Bottom wall: replaces the top-right pair with the client bottom-left and floor
			// bottom-left corners and keeps the bottom-right pair.
			RaumWandPoints[0].Y = BGlobals.GDIPlusClientSize.Height;
			RaumWandPoints[1].X = RaumbodenRect.Left;
			RaumWandPoints[1].Y = RaumbodenRect.Bottom;
			if (Farbwechsel)
				Farbe = Nebelfarbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
			else
				Farbe = Nebelfarbe = Color.Beige;
			Fuellbrush.Color = Farbe;
			BGlobals.BitmapGrafik.FillPolygon(Fuellbrush, RaumWandPoints);
			
			// Raumboden 
			Nebelfarbe = Hintergrundfarbe;
			Diffuse_Reflexion(ref Nebelfarbe, Raumfaktor);
			Fuellbrush.Color = Nebelfarbe;
			BGlobals.BitmapGrafik.FillRectangle(Fuellbrush, RaumbodenRect);
			Fuellbrush.Dispose();
		}
		
		/// <summary>
		/// Divides each RGB channel by 1 + 0.1·f + 0.03·f², never by less than 1, and makes the
		/// result opaque. Example with f = 2: the factor is 1.32, so (200, 100, 50) becomes (151,
		/// 75, 37).
		/// </summary>
		private void Diffuse_Reflexion(ref Color Farbwert, float Raumfaktor)
		{
			// Intensitäten je nach Raumfaktor berechnen
			int Rot_Wert = Farbwert.R;
			int Gruen_Wert = Farbwert.G;
			int Blau_Wert = Farbwert.B;
			float Faktor;
			const float Konstanter_Anteil_des_Raumes = 1;
			const float Linearer_Anteil_des_Raumes = 0.1f;
			const float Quadratischer_Anteil_des_Raumes = 0.03f;
			
			Faktor = Konstanter_Anteil_des_Raumes + Linearer_Anteil_des_Raumes * Raumfaktor + Quadratischer_Anteil_des_Raumes * Raumfaktor * Raumfaktor;
			if (Faktor < 1) Faktor = 1;
			Rot_Wert = (int)(Rot_Wert / Faktor);
			Gruen_Wert = (int)(Gruen_Wert / Faktor);
			Blau_Wert = (int)(Blau_Wert / Faktor);
			Farbwert = Color.FromArgb(Rot_Wert, Gruen_Wert, Blau_Wert);
		}
		
		/// <summary>
		/// Draws four fans of lines, one per wall, from evenly spaced points along a client edge to
		/// points along the matching floor edge. The start spacing is 3 pixels on the side walls, 2
		/// on the top and 4 on the bottom. The floor-side offset is that spacing divided by
		/// Raumfaktor × 0.5 + 1, the same ratio that sizes the floor, so the lines converge.
		/// Example: factor 2 gives divisor 2 and a first floor-side offset of (int)(3/2) = 1.
		/// </summary>
		private void HgrLinien(Rectangle RaumBodenRect, float Raumfaktor)
		{
			int Abstand_Start;                 // Startabstand in Pixel
			int Abstand_Ziel;                  // Zielabstand in Pixel
			Point PStart_Anfang = Point.Empty;
			Point PStart_Ende = Point.Empty;
			Point PZiel_Anfang = Point.Empty;
			
			Abstand_Start = 3;                                // Startabstand in Pixel
			Abstand_Ziel = (int)(Abstand_Start / (Raumfaktor * 0.5f + 1f));                  // Zielabstand in Pixel
			PStart_Anfang.X = 0;                              // linke Wand
			PStart_Anfang.Y = Abstand_Start;
			PStart_Ende.X =  0;
			PStart_Ende.Y = BGlobals.GDIPlusClientSize.Height - Abstand_Start;
			PZiel_Anfang.X =   RaumBodenRect.Left;
			PZiel_Anfang.Y = RaumBodenRect.Top + Abstand_Ziel;
			Linienschar(PStart_Anfang, PStart_Ende, PZiel_Anfang, Raumfaktor, Abstand_Start, false);

			Abstand_Start = 3;                                // Startabstand in Pixel
			Abstand_Ziel = (int)(Abstand_Start / (Raumfaktor * 0.5f + 1f));                  // Zielabstand in Pixel
			PStart_Anfang.X = BGlobals.GDIPlusClientSize.Width;       // rechte Wand
			PStart_Anfang.Y = Abstand_Start;

			PStart_Ende.X = BGlobals.GDIPlusClientSize.Width;
			PStart_Ende.Y = BGlobals.GDIPlusClientSize.Height-Abstand_Start;
			PZiel_Anfang.X = RaumBodenRect.Right;
			PZiel_Anfang.Y = RaumBodenRect.Top + Abstand_Ziel;
			Linienschar(PStart_Anfang, PStart_Ende, PZiel_Anfang, Raumfaktor, Abstand_Start, false);

			Abstand_Start = 2;                                // Startabstand in Pixel
			Abstand_Ziel = (int)(Abstand_Start / (Raumfaktor * 0.5f + 1f));                  // Zielabstand in Pixel
			PStart_Anfang.X = Abstand_Start;                  // obere Wand
			PStart_Anfang.Y = 0;
			PStart_Ende.X = BGlobals.GDIPlusClientSize.Width - Abstand_Start;
			PStart_Ende.Y = 0;
			PZiel_Anfang.X = RaumBodenRect.Left + Abstand_Ziel;
			PZiel_Anfang.Y = RaumBodenRect.Top;
			Linienschar(PStart_Anfang, PStart_Ende, PZiel_Anfang, Raumfaktor, Abstand_Start, false);

			Abstand_Start = 4;                                // Startabstand in Pixel
			Abstand_Ziel = (int)(Abstand_Start / (Raumfaktor * 0.5f + 1f));                  // Zielabstand in Pixel
			PStart_Anfang.X = Abstand_Start;                  // untere Wand
			PStart_Anfang.Y = BGlobals.GDIPlusClientSize.Height;
			PStart_Ende.X = BGlobals.GDIPlusClientSize.Width - Abstand_Start;
			PStart_Ende.Y = BGlobals.GDIPlusClientSize.Height;
			PZiel_Anfang.X = RaumBodenRect.Left + Abstand_Ziel;
			PZiel_Anfang.Y = RaumBodenRect.Bottom;
			Linienschar(PStart_Anfang, PStart_Ende, PZiel_Anfang, Raumfaktor, Abstand_Start, false);
		}
		
		/// <summary>
		/// Walks along the start edge in steps of LAbstand_Start, along Y when both start points
		/// share X and along X otherwise, and draws each line to a point moving along the target
		/// edge. The target step is LAbstand_Start / (Raumfaktor × 0.5 + 1), with the fraction
		/// carried over to the next step. For spacing 3 and divisor 2 the step is 1.5, giving moves
		/// of 1, 2, 1, 2 …, so the target spacing does not drift. LAbstZiel_Abnahme moves the
		/// target point backward instead of forward.
		/// </summary>
		private void Linienschar(Point LStart_Anf, Point LStart_End, Point LZiel_Anf, float Raumfaktor, int LAbstand_Start, bool LAbstZiel_Abnahme)
		{
			// LAbstand_Start in Pixel
			int Abstand_Ziel;
			float Akkumulierte_Reste = 0;
			int Anfang = 0, Ende = 0;
			Point Start_Konst;
			if (LStart_Anf.X == LStart_End.X)
			{
				Anfang = LStart_Anf.Y;
				Ende = LStart_End.Y;
			}
			else
			{
				Anfang = LStart_Anf.X;
				Ende = LStart_End.X;
			}
			// A reversed edge is swapped so the loop runs upward; Abstand_Ziel serves as the
			// temporary.
			if (Anfang > Ende)
			{
				Abstand_Ziel = Anfang;
				Anfang = Ende;
				Ende = Abstand_Ziel;
				Start_Konst = LStart_Anf;
				LStart_Anf = LStart_End;
				LStart_End = Start_Konst;
			}
			Pen Linienstift = new Pen(Color.Black, 1);
			while (Anfang <= Ende)
			{
				BGlobals.BitmapGrafik.DrawLine(Linienstift, LStart_Anf.X, LStart_Anf.Y, LZiel_Anf.X, LZiel_Anf.Y);
				Akkumulierte_Reste += LAbstand_Start / (Raumfaktor * 0.5f + 1f);
				Abstand_Ziel = (int) Akkumulierte_Reste;
				Akkumulierte_Reste -= Abstand_Ziel;
				Anfang += LAbstand_Start;
				if (LStart_Anf.X == LStart_End.X)
				{
					LStart_Anf.Y += LAbstand_Start;
					if (LAbstZiel_Abnahme)
						LZiel_Anf.Y -= Abstand_Ziel;
					else
						LZiel_Anf.Y += Abstand_Ziel;
				}
				else
				{
					LStart_Anf.X += LAbstand_Start;
					if (LAbstZiel_Abnahme)
						LZiel_Anf.X -= Abstand_Ziel;
					else
						LZiel_Anf.X += Abstand_Ziel;
				}
			}
			Linienstift.Dispose();
		}

		/// <summary>
		/// Sets the cell size Zellen_d and ZPGr by snapping to lookup tables: Z_D_DEZI/ZPGR_DEZI at
		/// indices 0–66 when Dezimaler_Z_d is set, Z_D_EINF/ZPGR_EINF at indices 0–39 otherwise.
		/// Neu 16 recomputes the defaults from the client size, 1 and -1 step the table index,
		/// other nonzero values reload Zellen_d from the current index, and 0 only re-snaps the
		/// current value. It also sets the edit limits and ClHalbe2, the split column used by
		/// Mausbewegung.
		/// </summary>
		public void Zellen_d_Array_Index(ref float Zellen_d, int Neu)
		{
			int Zindex = 0;
			if (Neu == 16) // Default der Zelldarstellung neu berechnen
			{
				// The default ZPGr is the larger client side divided by 24, and Z_dDef is four
				// fifths of it, clamped to ZELLEN_D_MIN..ZELLEN_D_MAX. Example: 960×600 gives ZPGr
				// 40 and Z_dDef 32 before clamping.
				if (BGlobals.GDIPlusClientSize.Width > BGlobals.GDIPlusClientSize.Height)
					CL3DGlobals.ZPGr = BGlobals.GDIPlusClientSize.Width/24;
				 else
					CL3DGlobals.ZPGr = BGlobals.GDIPlusClientSize.Height/24;
				CL3DGlobals.Z_dDef = 4*CL3DGlobals.ZPGr/5; 
				if(CL3DGlobals.Z_dDef > CLIFE3D_GLOBALS.ZELLEN_D_MAX)
					CL3DGlobals.Z_dDef = CLIFE3D_GLOBALS.ZELLEN_D_MAX;
				if(CL3DGlobals.Z_dDef<CLIFE3D_GLOBALS.ZELLEN_D_MIN)
					CL3DGlobals.Z_dDef = CLIFE3D_GLOBALS.ZELLEN_D_MIN;
				// Bit 16 of Gestalten_Neu: when it is set and ZPGrvar holds, a size above 1 drops
				// to 1; when it is set otherwise, Zellen_d is kept; when it is clear, the default
				// is taken. The bit is cleared afterwards, and the 0xEF mask also clears the bits
				// above the low byte.
				if((CL3DGlobals.Color3DLIFE.CLife3D.Gestalten_Neu & 16)!=0 && CL3DGlobals.ZPGrvar && CL3DGlobals.Zellen_d > 1)
					CL3DGlobals.Zellen_d = 1;
				else if((CL3DGlobals.Color3DLIFE.CLife3D.Gestalten_Neu & 16)==0)
					CL3DGlobals.Zellen_d = CL3DGlobals.Z_dDef;
				CL3DGlobals.Color3DLIFE.CLife3D.Gestalten_Neu &= 0xEF;
			}
			else if (Neu != 0) //Zelldarstellung wird anders gewählt, =1 wenn Plus , =-1 bei Minus
			{
				if(Neu == 1) //Plus
				{ 
					if(CL3DGlobals.Dezimaler_Z_d)
					{ 
						// Past the table end the index is held at the last entry (66 or 39); below
						// 0 it is held at 0.
						if(++CL3DGlobals.Z_d_Dezi_Index >= CLIFE3D_GLOBALS.Z_D_ANZ_DEZI)
							CL3DGlobals.Z_d_Dezi_Index = 66;
					}
					else
					{ 
						if(++CL3DGlobals.Z_d_Einf_Index >= CLIFE3D_GLOBALS.Z_D_ANZ_EINF)
							CL3DGlobals.Z_d_Einf_Index = 39;
					}
				}
				else if(Neu == -1) //Minus
				{
					if(CL3DGlobals.Dezimaler_Z_d)
					{
						if(--CL3DGlobals.Z_d_Dezi_Index < 0)
							CL3DGlobals.Z_d_Dezi_Index = 0;
					}
					else
					{
						if(--CL3DGlobals.Z_d_Einf_Index < 0)
							CL3DGlobals.Z_d_Einf_Index = 0;
					}
				}
				if(CL3DGlobals.Dezimaler_Z_d)
					CL3DGlobals.Zellen_d = CL3DGlobals.Z_D_DEZI[CL3DGlobals.Z_d_Dezi_Index];
				else
					CL3DGlobals.Zellen_d = CL3DGlobals.Z_D_EINF[CL3DGlobals.Z_d_Einf_Index];
			}
			// Without ZPGrkleiner1, sizes below 1 are raised to 1 before snapping.
			if(CL3DGlobals.ZPGrkleiner1==false && CL3DGlobals.Zellen_d < 1)
				CL3DGlobals.Zellen_d = 1;
			
			Zindex = 0;
			// Snapping takes the first table entry not smaller than Zellen_d, or the last entry if
			// none is. ZPGr, Zellen_d and the stored index all come from that position. Example:
			// if entries 4 and 5 hold 1 and 1.5, a Zellen_d of 1.2 stops at index 5 and becomes
			// 1.5.
			if (CL3DGlobals.Dezimaler_Z_d)
			{
				while(CL3DGlobals.Z_D_DEZI[Zindex] < CL3DGlobals.Zellen_d && ++Zindex < 66);
				CL3DGlobals.ZPGr = CL3DGlobals.ZPGR_DEZI[Zindex]; 
				CL3DGlobals.Zellen_d = CL3DGlobals.Z_D_DEZI[Zindex];
				CL3DGlobals.Z_d_Dezi_Index = Zindex;
				CL3DGlobals.Z_d_EditMin = CL3DGlobals.EDITANZ_DEZI[0]; 
				CL3DGlobals.Z_d_EditMax = CL3DGlobals.EDITANZ_DEZI[66]; }
			else
			{
				while(CL3DGlobals.Z_D_EINF[Zindex] < CL3DGlobals.Zellen_d && ++Zindex < 39);
				CL3DGlobals.ZPGr = CL3DGlobals.ZPGR_EINF[Zindex]; 
				CL3DGlobals.Zellen_d = CL3DGlobals.Z_D_EINF[Zindex];
				CL3DGlobals.Z_d_Einf_Index = Zindex;
				CL3DGlobals.Z_d_EditMin = CL3DGlobals.EDITANZ_EINF[0]; 
				CL3DGlobals.Z_d_EditMax = CL3DGlobals.EDITANZ_EINF[39]; }
			if(CL3DGlobals.ZPGrkleiner1 == false)
				CL3DGlobals.Z_d_EditMin = 1;
			// For positive ZPGr, ClHalbe2 is half the width rounded down to a multiple of ZPGr,
			// plus one ZPGr: width 810 with ZPGr 8 gives 405 - 5 + 8 = 408. For negative ZPGr it
			// is half the width plus 1.
			if (CL3DGlobals.ZPGr < 0)
				CL3DGlobals.ClHalbe2 = (BGlobals.GDIPlusClientSize.Width / 2) + 1;
			else
				CL3DGlobals.ClHalbe2 = (BGlobals.GDIPlusClientSize.Width / 2) - ((BGlobals.GDIPlusClientSize.Width / 2) % CL3DGlobals.ZPGr) + CL3DGlobals.ZPGr;
		}
		
		/// <summary>
		/// Reads keys RR1 to RR(MAXRRINDEX+1) from section "Color LIFE" of the given file into
		/// RRAdr, which needs that many non-null builders, then parses entry RRIndex into RRLeben
		/// and RRNeue. Each text is checked by RREingUmw with a throwaway target; a missing key
		/// yields the default "123", which fails that check. Failed entries are stored as "Leben
		/// Neue", which parses to two zero masks, and one message covers the whole file.
		/// </summary>
		public void RRLesen(StringBuilder RRDateiname, int RRIndex, StringBuilder[] RRAdr,ref int RRLeben,ref int RRNeue)
		{
			//Die Regeldaten der Datei werden gelesen und in die Regelwerte umgewandelt!
			int Index = 0;
			bool RR_Gefunden = true;
			String RR_Schluessel;
			StringBuilder RRRegelstr = new StringBuilder (127);
			int RR_tmp = 0;
			
			do
			{
				RR_Schluessel = "RR" + (Index + 1).ToString(); //RR1,2... in Datei
				GetPPString("Color LIFE", RR_Schluessel, "123", RRRegelstr, 125, RRDateiname.ToString());
				if (RREingUmw(ref RR_tmp, ref RR_tmp, RRRegelstr.ToString()) == false)
				{
					RRRegelstr.Remove(0, RRRegelstr.Length);
					RRRegelstr.Insert(0, "Leben Neue");
					RR_Gefunden = false;
				}
				RRAdr[Index].Remove(0, RRAdr[Index].Length);
				RRAdr[Index].Insert(0,RRRegelstr.ToString());
				Index++;
			} while (Index <= CLIFE3D_GLOBALS.MAXRRINDEX);

			if(RR_Gefunden == false)
				System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,2],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
			RREingUmw(ref RRLeben, ref RRNeue, RRAdr[RRIndex].ToString());
		}
		
		/// <summary>
		/// Parses a rule text "Leben&lt;list&gt; Neue&lt;list&gt;" into two bit masks, with bit n
		/// set for each number n in a list. A list holds numbers 0–26 separated by commas, with
		/// ranges written a-b. Example: "Leben2,3 Neue3" gives RRLeben 12 (bits 2 and 3) and RRNeue
		/// 8; an empty list gives 0. The ref targets are written only on success. False is returned
		/// on any format error and on exceptions, such as a number too long for Convert.ToInt32.
		/// </summary>
		public bool RREingUmw(ref int RRLeben,ref int RRNeue, string RRString)
		{
			int ZielLeben = 0, ZielNeue = 0;
			bool RRFehler = false;
			// The appended ';' acts as a terminator. The string cannot become empty once a keyword
			// is cut off, and RRZahlUmw accepts ';' as the end of a list.
			String RRstr = String.Copy(RRString)+ ';';
			try
			{
				RRstr = RRstr.Trim();
				// The keyword test uses the current culture and is case-sensitive.
				if (!RRstr.StartsWith("Leben",StringComparison.CurrentCulture)) //Format-Fehler
					return false;
				RRstr = RRstr.Remove(0, 5).TrimStart(null);
				// No digit after "Leben" means an empty list, and the text must then continue
				// directly with "Neue".
				if (Char.IsDigit(RRstr[0]))
				{
					RRstr = RRZahlUmw(RRstr, ref RRFehler, ref ZielLeben);
					if (RRFehler)
						return false;
				}
				else
					ZielLeben = 0;
				if (!RRstr.StartsWith("Neue",StringComparison.CurrentCulture)) //Format-Fehler
					return false;
				RRstr = RRstr.Remove(0, 4).TrimStart(null);
				if (RRstr.Length > 0 && Char.IsDigit(RRstr[0]))//Neue-Bereich
				{
					// The rest of the text returned here is not needed. Any leftover after the
					// list other than 'N' or ';' already sets RRFehler.
					RRZahlUmw(RRstr, ref RRFehler, ref ZielNeue);
					if (RRFehler || (ZielNeue & 1) > 0) //Format-Fehler oder Neue mit 0 ungueltig!
						return false;
				}
				else
					ZielNeue = 0;
				RRLeben = ZielLeben;
				RRNeue = ZielNeue;
				return true;
			}
			catch
			{
				return false;
			}
		}//RREingUmw
		
		/// <summary>
		/// Consumes a number list from the front of RRZiffer, ORs 1 &lt;&lt; n into RRVs for each
		/// number n, and returns the unparsed rest. After each number only ',', '-', 'N' or ';' may
		/// follow; '-' marks a range that RRBindestrich fills in when the next number is read.
		/// Trace of "2,3 Neue3;": 2 gives RRVs 4, the ',' is trimmed, 3 gives RRVs 12, and the rest
		/// is "Neue3;".
		/// </summary>
		private string RRZahlUmw(String RRZiffer, ref bool RRFehler, ref int RRVs)
		{
			int Realzahl = 0, Startzahl = 0, Groesse;
			bool Bindestrich = false;
			RRFehler = false;
			RRVs = 0;
			do
			{
				// Ziffern abzählen
				Groesse = 0;
				while (Groesse < RRZiffer.Length && Char.IsDigit(RRZiffer[Groesse]))
					Groesse += 1;
				
				string Zahlstr;
				if (Groesse < RRZiffer.Length)
					Zahlstr = RRZiffer.Remove(Groesse, RRZiffer.Length - Groesse);
				else
					Zahlstr = RRZiffer;
				
				Realzahl = Convert.ToInt32(Zahlstr);
				// Cutting off the digits and trimming spaces lets a space separate the list from
				// the following "Neue".
				RRZiffer = RRZiffer.Remove(0, Groesse).TrimStart(null);
				if (Realzahl > 26) 
					RRFehler = true;
				else if (Bindestrich) 
					RRBindestrich(ref RRFehler, ref RRVs, Startzahl, Realzahl); 
				else 
					RRVs |= (1 << Realzahl); 
				if (RRZiffer.Length > 0)
				{
					if (RRZiffer[0] != ',' && RRZiffer[0] != '-' && RRZiffer[0] != 'N' && RRZiffer[0] != ';')
						RRFehler = true;
					else
					{
						if (RRZiffer[0] == '-')
						{
							Bindestrich = true;
							Startzahl = Realzahl;
						}
						else
							Bindestrich = false;
						// Trimming removes separators and spaces before the next number, so a run
						// such as ",," counts as one separator.
						RRZiffer = RRZiffer.TrimStart(',', '-', ' ');
					}
				}
			}
			while (!RRFehler && (RRZiffer.Length > 0 && Char.IsDigit(RRZiffer[0])));
			// The list must end at 'N' (the start of "Neue") or at ';'; any other leftover text is
			// an error.
			if (RRZiffer.Length > 0 && RRZiffer[0] != 'N' && RRZiffer[0] != ';')
				RRFehler = true;
			return RRZiffer;
		}//RRZahlUmw
		
		/// <summary>
		/// Sets bits Startzahl+1 to Zahl; bit Startzahl itself was already set when the first
		/// number was read. Example: "1-4" sets bits 1, 2, 3 and 4, giving 30. A range that does
		/// not increase, such as "4-1" or "3-3", is an error.
		/// </summary>
		private void RRBindestrich(ref bool RRFehler, ref int RRVs, int Startzahl, int Zahl)
		{
			if (Startzahl >= Zahl)
				RRFehler = true;
			else
				while (++Startzahl <= Zahl)
					RRVs |= (1 << Startzahl);
		}
		
		/// <summary>
		/// Loads or saves the whole rule list through a file dialog; cancelling sets RRDateiFehler
		/// and returns without changes. Loading reads the file with RRLesen and reinitialises the
		/// run dialog. Saving creates an empty file, then writes each valid combo-box entry under
		/// RR1, RR2 … in turn. Invalid entries are skipped without leaving a gap, so the sequence
		/// valid, invalid, valid becomes RR1 and RR2, and a message reports the dropped entries.
		/// Exceptions are logged.
		/// </summary>
		public void RR_Datei(bool RR_Laden,ref bool RRDateiFehler)
		{
			const string RR_Abschnittrr = "RR";
			string RR_Schluessel;
			
			StringBuilder RRwertstr = new StringBuilder(127);
			int RR_Zaehler = 0, RR_tmp = 0;
			bool RR_altdateiOK = true;
			RRDateiFehler = false;
			try 
			{
				// With no current name, the program folder is used, so the dialog opens there.
				if (CL3DGlobals.RRDateiname.Length==0)
					CL3DGlobals.RRDateiname.Insert(0, CL3DGlobals.ProgOrdnerpfad); 
				if (RR_Laden)
				{
					OpenFileDialog RROpenDat = new OpenFileDialog();
					RROpenDat.FileName = Path.GetFileNameWithoutExtension(CL3DGlobals.RRDateititel.ToString());
					RROpenDat.InitialDirectory = Path.GetDirectoryName(CL3DGlobals.RRDateiname.ToString());
					RROpenDat.Filter = "Rechenregeln (*.RR)|*.RR";
					if (RROpenDat.ShowDialog() != DialogResult.OK)
					{
						RRDateiFehler = true;
						return;
					}
					CL3DGlobals.RRDateiname.Remove(0, CL3DGlobals.RRDateiname.Length);
					CL3DGlobals.RRDateiname.Insert(0, RROpenDat.FileName);
				}
				else
				{
					SaveFileDialog SaveFileDlg = new SaveFileDialog();
					SaveFileDlg.InitialDirectory = Path.GetDirectoryName(CL3DGlobals.RRDateiname.ToString());
					SaveFileDlg.FileName = Path.GetFileNameWithoutExtension(CL3DGlobals.RRDateititel.ToString());
					SaveFileDlg.Filter = "Rechenregeln (*.RR)|*.RR";
					if (SaveFileDlg.ShowDialog() != DialogResult.OK)
					{
						RRDateiFehler = true;
						return;
					}
					CL3DGlobals.RRDateiname.Remove(0, CL3DGlobals.RRDateiname.Length);
					CL3DGlobals.RRDateiname.Insert(0, SaveFileDlg.FileName);
					// Creating the file truncates any old content. WritePPString then starts from
					// an empty text and appends a fresh section instead of merging with old keys.
					FileStream RR_WriteStrm = File.Create(SaveFileDlg.FileName);
					RR_WriteStrm.Close();
				}
				CL3DGlobals.RRDateititel.Remove(0,CL3DGlobals.RRDateititel.Length);
				CL3DGlobals.RRDateititel.Insert(0, Path.GetFileName(CL3DGlobals.RRDateiname.ToString()));
				CL3DGlobals.Color3DLIFE.Ablauf_Dialog.RRDateiname_Label.Text = CL3DGlobals.RRDateititel.ToString();
				
				// 25 Rechenregeln aus der Datei lesen oder aus der Rechenregel_ComboBox in die Datei schreiben
				int RR_Index = 0;
				if (RR_Laden)
				{
					RRLesen(CL3DGlobals.RRDateiname, CL3DGlobals.RRIndex, CL3DGlobals.RRAdr, ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue);
					CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Generationen_Init(true, false);
				}
				else
				{
					do
					{
						RR_Schluessel = RR_Abschnittrr + (RR_Zaehler + 1).ToString();
						RRwertstr.Remove(0, RRwertstr.Length);
						// Items are read at indices 0..MAXRRINDEX, so the combo box needs that
						// many entries; fewer cause an exception, which the catch logs.
						RRwertstr.Insert(0,CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Rechenregel_ComboBox.Items[RR_Index].ToString());
						if (RREingUmw(ref RR_tmp, ref RR_tmp, RRwertstr.ToString()))
						{
							if (WritePPString("Color LIFE", RR_Schluessel, RRwertstr, CL3DGlobals.RRDateiname.ToString()) == false)
								RRDateiFehler = true;
							RR_Zaehler++;
						}
						else
							RR_altdateiOK = false;

						RR_Index++;
					} while (RR_Index <= CLIFE3D_GLOBALS.MAXRRINDEX && RRDateiFehler==false);
				}
				if (RRDateiFehler)
					System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,1],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
				else if(RR_altdateiOK==false)
				{
					if(RR_Laden)
						System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,2],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
					else
						System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,3],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			} 
			catch (Exception Ausnahme) 
			{
				BPrj.Ausnahmeprotokollierung(Ausnahme, true); 
			}//trycatch     
		}//RR_Datei
		
		/// <summary>
		/// Loads or saves a design file. The design's own rule is stored under "RR" in "Color
		/// LIFE", the run settings in "Daten" and a list of starting coordinates in "Koord". The
		/// file dialogs run before the try block, so exceptions there reach the caller, while later
		/// ones are logged. After a successful load, design mode is switched on, Gestalten_Init
		/// runs and Gestalten_Neu is set to 0xFF.
		/// </summary>
		public void Gen_Datei(bool Gen_Laden, ref bool GenDateiFehler)
		{
			string section = "Daten";
			StringBuilder Datreststr = new StringBuilder(127), Gen_Wertstr = new StringBuilder(10);
			String key;
			bool RR_Gefunden = true;
			GenDateiFehler = false;
			if (CL3DGlobals.Gen_Dateiname.Length==0)
				CL3DGlobals.Gen_Dateiname.Insert(0, CL3DGlobals.ProgOrdnerpfad); 
			if (Gen_Laden)
			{
				OpenFileDialog GenOpenDat = new OpenFileDialog();
				GenOpenDat.InitialDirectory = Path.GetDirectoryName(CL3DGlobals.Gen_Dateiname.ToString());
				GenOpenDat.Filter = "Gestaltungsdaten (*.Gen)|*.Gen";
				if (GenOpenDat.ShowDialog() != DialogResult.OK)
				{
					GenDateiFehler = true;
					return;
				}
				CL3DGlobals.Gen_Dateiname.Remove(0, CL3DGlobals.Gen_Dateiname.Length);
				CL3DGlobals.Gen_Dateiname.Insert(0, GenOpenDat.FileName);
			}
			else
			{
				SaveFileDialog SaveFileDlg = new SaveFileDialog();
				SaveFileDlg.InitialDirectory = Path.GetDirectoryName(CL3DGlobals.Gen_Dateiname.ToString());
				SaveFileDlg.Filter = "Gestaltungsdaten (*.Gen)|*.Gen";
				if (SaveFileDlg.ShowDialog() != DialogResult.OK)
				{
					GenDateiFehler = true;
					return;
				}
				CL3DGlobals.Gen_Dateiname.Remove(0, CL3DGlobals.Gen_Dateiname.Length);
				CL3DGlobals.Gen_Dateiname.Insert(0, SaveFileDlg.FileName);
				FileStream Gen_WriteStrm = File.Create(SaveFileDlg.FileName);
				Gen_WriteStrm.Close();
			}

			try 
			{
				int RR_Index = CL3DGlobals.RRIndex; //Temporäre Variablen
				key = "RR";
				int RR_tmp = 0;
				if (Gen_Laden)
				{
					// Missing or invalid rule text falls back to "Leben2,3 Neue3" with the
					// matching masks 12 and 8, and a message is shown.
					GetPPString("Color LIFE", key, "123", Datreststr, 125, CL3DGlobals.Gen_Dateiname.ToString());
					if (RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, Datreststr.ToString())  == false)
					{
						Datreststr.Remove(0, Datreststr.Length);
						Datreststr.Insert(0,"Leben2,3 Neue3");
						CL3DGlobals.RRLeben = 12; // Leben2,3
						CL3DGlobals.RRNeue = 8; // Neue3
						RR_Gefunden = false;
					}
					// The loaded rule is copied into the Gen0 masks, into RRAdr and the combo-box
					// item at the current RRIndex, and into Gen_0_RR, which
					// Programm_Init_Kontrolle can use to override the rule list.
					CL3DGlobals.Gen0_RRLeben = CL3DGlobals.RRLeben;
					CL3DGlobals.Gen0_RRNeue = CL3DGlobals.RRNeue;
					CL3DGlobals.RRAdr[RR_Index].Remove(0, CL3DGlobals.RRAdr[RR_Index].Length);
					CL3DGlobals.RRAdr[RR_Index].Insert(0, Datreststr.ToString());
					CL3DGlobals.Gen_0_RR.Remove(0, CL3DGlobals.Gen_0_RR.Length);
					CL3DGlobals.Gen_0_RR.Insert(0, Datreststr.ToString());
					CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Rechenregel_ComboBox.Items.RemoveAt(RR_Index);
					CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Rechenregel_ComboBox.Items.Insert(RR_Index, Datreststr.ToString());
					CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Rechenregel_ComboBox.Text = Datreststr.ToString();
				}
				else
				{
					if (RREingUmw(ref RR_tmp, ref RR_tmp, CL3DGlobals.Gen_0_RR.ToString()))
					{
						if(WritePPString("Color LIFE", key, CL3DGlobals.Gen_0_RR, CL3DGlobals.Gen_Dateiname.ToString()) == false)
							GenDateiFehler = true;
					}
					else
						RR_Gefunden = false;
				}//Speichern oder Laden ?
				
				if (RR_Gefunden==false)
					System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,6],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
				// Gen-Nummer und Lebenzahlen lesen und schreiben
				key = "Leben";
				if (Gen_Laden)
				{
					// Defaults for missing keys: Leben 2, Neue 2, Bereich 0, Wechsel 30, Ende 300,
					// Nachfrage 0, RRListe 0. Leben and Neue are capped, Wechsel and Ende are
					// raised to at least 1, and nonzero flag values become true.
					CL3DGlobals.Schrw_Leben = GetPPInt(section, key, 2, CL3DGlobals.Gen_Dateiname.ToString());
					if (CL3DGlobals.Schrw_Leben > 134217727) 
						CL3DGlobals.Schrw_Leben = 134217727;
					key = "Neue";
					CL3DGlobals.Schrw_Neue = GetPPInt(section, key, 2, CL3DGlobals.Gen_Dateiname.ToString());
					if (CL3DGlobals.Schrw_Neue > 67108863) 
						CL3DGlobals.Schrw_Neue = 67108863;
					key = "Bereich";
					RR_tmp = GetPPInt(section, key, 0, CL3DGlobals.Gen_Dateiname.ToString());
					if (RR_tmp == 0) 
						CL3DGlobals.Schrw_Zufall = false;
					else 
						CL3DGlobals.Schrw_Zufall = true;
					key = "Wechsel";
					CL3DGlobals.Gen_Wechsel = GetPPInt(section, key, 30, CL3DGlobals.Gen_Dateiname.ToString());
					if (CL3DGlobals.Gen_Wechsel < 1) 
						CL3DGlobals.Gen_Wechsel = 1;
					key = "Ende";
					CL3DGlobals.Gen_Ende = GetPPInt(section, key, 300, CL3DGlobals.Gen_Dateiname.ToString());
					if (CL3DGlobals.Gen_Ende < 1) 
						CL3DGlobals.Gen_Ende = 1;
					key = "Nachfrage";
					RR_tmp = GetPPInt(section, key, 0, CL3DGlobals.Gen_Dateiname.ToString());
					if (RR_tmp == 0) 
						CL3DGlobals.Gen0_Nachfrage = false;
					else 
						CL3DGlobals.Gen0_Nachfrage = true;
					key = "RRListe";
					RR_tmp = GetPPInt(section, key, 0, CL3DGlobals.Gen_Dateiname.ToString());
					if (RR_tmp == 0) 
						CL3DGlobals.ausRRListe = false;
					else 
						CL3DGlobals.ausRRListe = true;
					// With RRListe set, the rule comes from a rule file named in the design. It is
					// looked for first in the program's Rechnen folder, then next to the design
					// file.
					if (CL3DGlobals.ausRRListe)
					{
						key = "RRDateititel";
						GetPPString(section, key, "123", CL3DGlobals.RRDateititel, 255, CL3DGlobals.Gen_Dateiname.ToString());
						StringBuilder StrData1 = new StringBuilder(CL3DGlobals.ProgOrdnerpfad, 256);
						StrData1.Append(@"\Rechnen\" + CL3DGlobals.RRDateititel.ToString());
						FileInfo TestFile1 = new FileInfo(StrData1.ToString());
						// sonst im Ordner der Gestaltungsdatei suchen
						if (!TestFile1.Exists) 
						{
							StrData1.Remove(0,StrData1.Length);
							StrData1.Insert(0,Path.GetDirectoryName(CL3DGlobals.Gen_Dateiname.ToString()));
							StrData1.Append(@"\" + CL3DGlobals.RRDateititel.ToString());
							TestFile1 = new FileInfo(StrData1.ToString());
						}
						if (TestFile1.Exists)
						{
							if (CL3DGlobals.Schrw_Zufall == true)                  // Zufälligen Wert bestimmen
							{
								// With Bereich set, a rule number is drawn between Leben and Neue
								// inclusive and turned into a zero-based index: Leben 3 and Neue 5
								// give Next(3) in 0..2, plus 2, so 2..4. An index outside
								// 0..MAXRRINDEX falls back to 0.
								CL3DGlobals.RRIndex = BGlobals.rand.Next(CL3DGlobals.Schrw_Neue - CL3DGlobals.Schrw_Leben + 1) + CL3DGlobals.Schrw_Leben - 1;
								if (CL3DGlobals.RRIndex < 0 || CL3DGlobals.RRIndex > CLIFE3D_GLOBALS.MAXRRINDEX) CL3DGlobals.RRIndex = 0;
							}
							else CL3DGlobals.RRIndex = 0;
							// The whole rule file replaces RRAdr. The chosen entry becomes the
							// design rule and the Gen0 masks, and the file's name becomes the
							// displayed rule file name.
							RRLesen(StrData1, CL3DGlobals.RRIndex, CL3DGlobals.RRAdr,ref CL3DGlobals.RRLeben,ref CL3DGlobals.RRNeue);
							CL3DGlobals.Gen_0_RR.Remove(0, CL3DGlobals.Gen_0_RR.Length);
							CL3DGlobals.Gen_0_RR.Insert(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
							CL3DGlobals.Gen0_RRLeben = CL3DGlobals.RRLeben;
							CL3DGlobals.Gen0_RRNeue = CL3DGlobals.RRNeue;
							CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Generationen_Init(true, false);
							CL3DGlobals.RRDateiname.Remove(0,CL3DGlobals.RRDateiname.Length);
							CL3DGlobals.RRDateiname.Insert(0,StrData1.ToString());
							CL3DGlobals.RRDateititel.Remove(0,CL3DGlobals.RRDateititel.Length);
							CL3DGlobals.RRDateititel.Insert(0,Path.GetFileName(CL3DGlobals.RRDateiname.ToString()));
							CL3DGlobals.Color3DLIFE.Ablauf_Dialog.RRDateiname_Label.Text = CL3DGlobals.RRDateititel.ToString();
						}
						else 
							System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,7],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}
				else
				{
					key = "Leben";
					Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
					Gen_Wertstr.Insert(0, CL3DGlobals.Schrw_Leben.ToString());
					WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					key = "Neue";
					Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
					Gen_Wertstr.Insert(0, CL3DGlobals.Schrw_Neue.ToString());
					WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					key = "Bereich";
					Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
					if (CL3DGlobals.Schrw_Zufall == true)
						RR_tmp = 1;
					else 
						RR_tmp = 0;
					Gen_Wertstr.Insert(0,RR_tmp.ToString());
					WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					key = "Wechsel";
					Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
					Gen_Wertstr.Insert(0,CL3DGlobals.Gen_Wechsel.ToString());
					WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					key = "Ende";
					Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
					Gen_Wertstr.Insert(0,CL3DGlobals.Gen_Ende.ToString());
					WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					key = "Nachfrage";
					Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
					if (CL3DGlobals.Gen0_Nachfrage == true)
						RR_tmp = 1;
					else 
						RR_tmp = 0;
					Gen_Wertstr.Insert(0,RR_tmp.ToString());
					WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					key = "RRListe";
					Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
					if (CL3DGlobals.ausRRListe == true)
						RR_tmp = 1;
					else 
						RR_tmp = 0;
					Gen_Wertstr.Insert(0,RR_tmp.ToString());
					WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					if (CL3DGlobals.ausRRListe)
					{
						key = "RRDateititel";
						WritePPString(section, key, CL3DGlobals.RRDateititel, CL3DGlobals.Gen_Dateiname.ToString());
					}
				}//Speichern oder Laden ?
				//Koordinatenzahlen
				section = "Koord";
				// Coordinates are numbered from 1 (X1, Y1, Z1 …). The list ends after the first
				// entry whose X is -1, and that entry is still read or written, or at
				// GEN_0_KOORDMAX. On load a missing X reads as -1 and forces Z to -1, so a file
				// with two points yields entries 1–2 plus the terminator at 3. On save the
				// terminator entry is written as well.
				int Index = 0;
				do
				{
					key = "X" + (Index + 1).ToString();
					if (Gen_Laden)
						CL3DGlobals.Gen_0_Koord[Index].X = GetPPInt(section, key, -1, CL3DGlobals.Gen_Dateiname.ToString());
					else 
					{
						Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
						Gen_Wertstr.Insert(0, CL3DGlobals.Gen_0_Koord[Index].X.ToString());
						WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					}
					key = "Y" + (Index + 1).ToString();
					if (Gen_Laden)
						CL3DGlobals.Gen_0_Koord[Index].Y = GetPPInt(section, key, -1, CL3DGlobals.Gen_Dateiname.ToString());
					else 
					{
						Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
						Gen_Wertstr.Insert(0,CL3DGlobals.Gen_0_Koord[Index].Y.ToString());
						WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					}
					key = "Z" + (Index + 1).ToString();
					if (Gen_Laden)
					{
						CL3DGlobals.Gen_0_Koord[Index].Z = GetPPInt(section, key, 14, CL3DGlobals.Gen_Dateiname.ToString());
						if (CL3DGlobals.Gen_0_Koord[Index].X == -1) CL3DGlobals.Gen_0_Koord[Index].Z = -1;
					}
					else 
					{
						Gen_Wertstr.Remove(0, Gen_Wertstr.Length);
						Gen_Wertstr.Insert(0,CL3DGlobals.Gen_0_Koord[Index].Z.ToString());
						WritePPString(section, key, Gen_Wertstr, CL3DGlobals.Gen_Dateiname.ToString());
					}
					Index += 1;
				} while (CL3DGlobals.Gen_0_Koord[Index - 1].X != -1 && Index < CLIFE3D_GLOBALS.GEN_0_KOORDMAX);
				
				if (GenDateiFehler)
					System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,1],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
				else
				{
					if (Gen_Laden)
					{
						CL3DGlobals.Gestalten = true;
						CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Gestalten_Init(true, true);
						CL3DGlobals.Ausgabezwang = CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = true;
						CL3DGlobals.Color3DLIFE.CLife3D.Gestalten_Neu = 0xFF;
					}
					// After a load Gestalten is true, so with the design file name set, the status
					// bar shows that name.
					StatusBarText_Init(false);
				}
			} 
			catch (Exception Ausnahme) 
			{
				BPrj.Ausnahmeprotokollierung(Ausnahme, true);
			}
		}
		
		/// <summary>
		/// Loads or saves the user palette ZPalAnwender through a file dialog, with the same key
		/// numbering as Paletten_Array_Init: FW0 for index 0, FW1 for index 3, FW2 for index 4 and
		/// so on up to ZELLENFARBEN-1, so indices 1 and 2 are not stored. On load, an invalid or
		/// missing value skips that entry but reading goes on, with one message at the end. On
		/// save, the loop stops at the first failed write. The label shows the file path with the
		/// program folder text removed.
		/// </summary>
		public void Pal_Datei(bool Pal_Laden, ref bool PalDateiFehler)
		{
			try
			{
				PalDateiFehler = false;
				if (CL3DGlobals.Pal_Dateiname.Length==0)
					CL3DGlobals.Pal_Dateiname.Insert(0, CL3DGlobals.ProgOrdnerpfad); 
				if (Pal_Laden)
				{
					OpenFileDialog PalOpenDat = new OpenFileDialog();
					PalOpenDat.InitialDirectory = Path.GetDirectoryName(CL3DGlobals.Pal_Dateiname.ToString());
					PalOpenDat.Filter = "Farbpalette (*.PAL)|*.PAL";
					if (PalOpenDat.ShowDialog() != DialogResult.OK)
					{
						PalDateiFehler = true;
						return;
					}
					CL3DGlobals.Pal_Dateiname.Remove(0, CL3DGlobals.Pal_Dateiname.Length);
					CL3DGlobals.Pal_Dateiname.Insert(0, PalOpenDat.FileName);
				}
				else
				{
					SaveFileDialog SaveFileDlg = new SaveFileDialog();
					SaveFileDlg.InitialDirectory = Path.GetDirectoryName(CL3DGlobals.Pal_Dateiname.ToString());
					SaveFileDlg.Filter = "Farbpalette (*.PAL)|*.PAL";
					if (SaveFileDlg.ShowDialog() != DialogResult.OK)
					{
						PalDateiFehler = true;
						return;
					}
					CL3DGlobals.Pal_Dateiname.Remove(0, CL3DGlobals.Pal_Dateiname.Length);
					CL3DGlobals.Pal_Dateiname.Insert(0, SaveFileDlg.FileName);
					FileStream Pal_WriteStrm = File.Create(SaveFileDlg.FileName);
					Pal_WriteStrm.Close();
				}
				CL3DGlobals.Pal_Dateititel.Remove(0,CL3DGlobals.Pal_Dateititel.Length);
				CL3DGlobals.Pal_Dateititel.Insert(0,CL3DGlobals.Pal_Dateiname.ToString());
				CL3DGlobals.Pal_Dateititel.Replace(CL3DGlobals.ProgOrdnerpfad,"");
				CL3DGlobals.Color3DLIFE.Darstellung_Dialog.Palette_Label.Text = CL3DGlobals.Pal_Dateititel.ToString();
				int PalIndex, PalFormIndex;
				bool Pal_Gueltig = true;
				String Pal_Datenkey;
				PalIndex = PalFormIndex = 0;
				StringBuilder PalFarbwertstr = new StringBuilder (127);
				do
				{
					Pal_Datenkey = "FW" + PalFormIndex.ToString();
					if (Pal_Laden)
					{
						int PalFarbwert = GetPPInt("Color LIFE", Pal_Datenkey, -5, CL3DGlobals.Pal_Dateiname.ToString());
						if (PalFarbwert > 0xFFFFFF || PalFarbwert == (-5))
						{
							Pal_Gueltig = false;
						}
						else
						{
							Farbwert_Format_Umwandlung(ref PalFarbwert, false);
							CL3DGlobals.ZPalAnwender[PalIndex] = Color.FromArgb(PalFarbwert); 
						}
					}
					else
					{
						// Colors are saved as decimal numbers with red and blue swapped and alpha
						// dropped. Color (R 0x10, G 0x20, B 0x30) becomes 0x302010 = 3153936.
						int AnzahlFarben = CL3DGlobals.ZPalAnwender[PalIndex].ToArgb();
						Farbwert_Format_Umwandlung(ref AnzahlFarben, true);
						PalFarbwertstr.Remove(0, PalFarbwertstr.Length);
						PalFarbwertstr.Insert(0,AnzahlFarben.ToString());
						if (WritePPString("Color LIFE", Pal_Datenkey, PalFarbwertstr, CL3DGlobals.Pal_Dateiname.ToString()) == false)
							PalDateiFehler = true;
					}
					if (PalFormIndex == 0)
						PalIndex = 3;
					else 
						PalIndex++;
					PalFormIndex++;
				} while (PalIndex<CLIFE3D_GLOBALS.ZELLENFARBEN && PalDateiFehler==false);
				
				if (PalDateiFehler)
					System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language-1,6],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
				else
					if (!Pal_Gueltig)
						System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language-1,7],CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch (Exception Ausnahme)
			{
				BPrj.Ausnahmeprotokollierung(Ausnahme, true);
			}
		} //Pal_Datei
		
		/// <summary>
		/// Reads a value from an INI-like text file. The whole file is loaded, the first
		/// "[ApplicationName]" is located, and the key is searched as plain text between that
		/// header and the next '['. The value starts one character after the key, skipping the '=',
		/// and runs to the line end or for Buffersize characters. A missing file, an empty file, a
		/// missing section and a missing key all yield DefString. Returns the length of what was
		/// placed in KeyString.
		/// </summary>
		private int GetPPString(string ApplicationName, string KeyName, string DefString, StringBuilder KeyString, int Buffersize, string Filename)
		//Lesemethode für Projektdateien, funktioniert wie PrivateProfileString unter Windows
		{
			StreamReader Datenstr = null; //= null: Compiler Verwarnung vermeiden
			int Positionszeiger_1 = 0;
			int Positionszeiger_2 = 0;
			int Positionszeiger_3 = 0;
			string Datei_Buffer = String.Empty;
			bool Anwendung_Gefunden, Schluessel_Gefunden;
			int Resultat;
			try
			{
				Datenstr = new StreamReader(Filename);
				Datei_Buffer = Datenstr.ReadToEnd();
				
				if (Datei_Buffer == null || Datei_Buffer==String.Empty) 
					throw new NullReferenceException("Datei_Buffer in GetPPString");
				Anwendung_Gefunden = false;
				Schluessel_Gefunden = false;
				Positionszeiger_1 = Datei_Buffer.IndexOf("[" + ApplicationName + "]"); // -1 wenn nicht vorhanden
				if (Positionszeiger_1 >= 0) 
					Anwendung_Gefunden = true;
				
				if (Anwendung_Gefunden==true) 
				{
					Positionszeiger_3 = Datei_Buffer.IndexOf("[", Positionszeiger_1+1);     // Beginn des nächsten Abschnitts
					if (Positionszeiger_3 > Positionszeiger_1)                                      // Suche auf den Abschnitt beschränken
						Positionszeiger_2 = Datei_Buffer.IndexOf(KeyName, Positionszeiger_1, Positionszeiger_3 - Positionszeiger_1);
					else 
						Positionszeiger_2 = Datei_Buffer.IndexOf(KeyName, Positionszeiger_1);

					if (Positionszeiger_2 > 0) 
						Schluessel_Gefunden = true;
				}
				KeyString.Remove(0, KeyString.Length); //Leeren und auswerten
				if (Anwendung_Gefunden==true && Schluessel_Gefunden != false) 
				{
					Positionszeiger_2 += KeyName.Length + 1; // Schlüssel und '=' überspringen
					int Bufferindex;
					// Characters are copied while fewer than Buffersize have been taken and no
					// line break is reached. A value at the end of the file without a trailing
					// newline is therefore read to its last character.
					for(Bufferindex=0; Bufferindex < Buffersize && Positionszeiger_2 < Datei_Buffer.Length && Datei_Buffer[Positionszeiger_2] != '\n' && Datei_Buffer[Positionszeiger_2] != '\r'; Bufferindex++, Positionszeiger_2++ )
					{
						KeyString.Insert(Bufferindex, Datei_Buffer[Positionszeiger_2].ToString()); // Wert bis zum Zeilenende lesen
					}
				}
				else 
					KeyString.Insert(0,DefString);
				
				Datenstr.Close();
				Resultat = KeyString.Length;
			} 
			catch 
			{
				if (Datenstr!=null)
					Datenstr.Close();
				KeyString.Remove(0, KeyString.Length);
				KeyString.Insert(0,DefString);
				Resultat = DefString.Length;
			}
			return Resultat;
		}

		/// <summary>
		/// Reads the key as text with a fixed sentinel string as the default. If the sentinel comes
		/// back, the key or file is missing and DefRetVal is returned. Otherwise at most 20
		/// characters are trimmed and parsed, and text that is not an integer also returns
		/// DefRetVal.
		/// </summary>
		public int GetPPInt(string ApplicationName, string KeyName, int DefRetVal, string Filename)
		{
			const string DefString = "IntDef:85609tz8hr";
			StringBuilder Resultat = new StringBuilder (127);
			try 
			{
				GetPPString(ApplicationName, KeyName, DefString, Resultat,20, Filename);
				if (Resultat.ToString() == DefString) 
					return DefRetVal;
				string Resultstr = Resultat.ToString().Trim();
				return Convert.ToInt32(Resultstr);//gelesener Wert
			} 
			catch 
			{
				return DefRetVal;
			}
		}
		
		/// <summary>
		/// Sets one key in an INI-like file by reading the whole text, editing it and writing it
		/// back. An existing key has its value replaced up to the line end. A new key in an
		/// existing section is inserted as a new line one character before the next section's '[',
		/// or at the end if there is none. A missing section is appended together with the key. A
		/// file that cannot be read is treated as empty, so the write creates it with just this
		/// section. Returns true only when the write succeeded.
		/// </summary>
		private bool WritePPString(string ApplicationName, string KeyName, StringBuilder KeyString, string Filename)
		{
			StreamReader Datenstr = null;
			StreamWriter Textstr = null;
			int POSz_1 = 0, POSz_2 = 0,POSz_3 = 0; // =0 Compilerverwarnung vermeiden
			string Datei_Buffer = String.Empty;
			bool Anwendung_Gefunden = false, Schluessel_Gefunden = false, Bearbeitet;
			string SchluesselWert = "[" + ApplicationName + "]";
			string szKeyString = Environment.NewLine + KeyName + '=' + KeyString.ToString();
			try 
			{
				Datenstr = new StreamReader(Filename);
				Datei_Buffer = Datenstr.ReadToEnd();
            
				if (Datei_Buffer == null) 
					throw new NullReferenceException();
				POSz_1 = Datei_Buffer.IndexOf(SchluesselWert);                             // =-1 wenn nicht vorhanden
				if (POSz_1 >= 0) 
					Anwendung_Gefunden = true;
            
				if(Anwendung_Gefunden==true) 
				{
					POSz_3 = Datei_Buffer.IndexOf("[", POSz_1 + 1);
					if (POSz_3 > POSz_1) 
						POSz_2 = Datei_Buffer.IndexOf(KeyName, POSz_1, POSz_3 - POSz_1);
					else 
						POSz_2 = Datei_Buffer.IndexOf(KeyName, POSz_1);
					if (POSz_2 > 0) 
						Schluessel_Gefunden = true;
				}
				if (Anwendung_Gefunden != false && Schluessel_Gefunden != false) 
				{
					POSz_2 += KeyName.Length + 1; // Position des Wertes hinter "Schluessel="
				} 
				else if (Anwendung_Gefunden != false && Schluessel_Gefunden == false) 
				{
					if (POSz_3 > POSz_1) 
						POSz_2 = POSz_3 - 1; // insert vor "["
					else 
						POSz_2 = Datei_Buffer.Length;
				} 
				else 
					POSz_2 = Datei_Buffer.Length;
				
			} 
			catch 
			{
			}
			finally
			{
				if (Datenstr!=null) 
					Datenstr.Close();
			}
			try
			{
				if (Anwendung_Gefunden != true) 
				{
					Datei_Buffer = Datei_Buffer.Insert(POSz_2, Environment.NewLine + SchluesselWert + szKeyString);
				} 
				else if (Schluessel_Gefunden != true) 
				{
					Datei_Buffer = Datei_Buffer.Insert(POSz_2, szKeyString);
				} 
				else 
				{
					// ii counts the old value's characters up to the line break. For "RR1=old\r\n"
					// the value starts after "RR1=", and the 3 characters "old" are replaced.
					int ii = 0, Realzahl = POSz_2;
					while (Realzahl < Datei_Buffer.Length && '\r' != Datei_Buffer[Realzahl] && '\n' != Datei_Buffer[Realzahl])
					{
						Realzahl += 1;
						ii += 1;
					}
					Datei_Buffer = Datei_Buffer.Remove(POSz_2, ii).Insert(POSz_2, KeyString.ToString()); // alten Wert ersetzen
				}
				Textstr = new StreamWriter(Filename);
				Textstr.Write(Datei_Buffer);
				Textstr.Close();
				Bearbeitet = true;
			}
			catch 
			{
				if (Textstr!=null) 
					Textstr.Close();
				Bearbeitet = false;
			}
			return Bearbeitet;
		}

		/// <summary>
		/// Swaps the lowest and the third-lowest byte, which are blue and red in Color's ARGB
		/// layout; green stays. With RGBzuBGR true the alpha byte is dropped (0xFF102030 becomes
		/// 0x302010); with false, alpha 255 is added (0x302010 becomes 0xFF102030). A save followed
		/// by a load therefore returns the original opaque color.
		/// </summary>
		public void Farbwert_Format_Umwandlung(ref int Farbwert, bool RGBzuBGR)
		{
			int Farbteil1, Farbteil2, Farbteil3;
			if (RGBzuBGR)
			{
				Farbteil1 = ((Farbwert & 0xFF0000) >> 16);
				Farbteil2 = (Farbwert & 0xFF00);
				Farbteil3 = ((Farbwert & 255) << 16);
				Farbwert=(Farbteil3 | Farbteil2 | Farbteil1) & 0xFFFFFF;
			} // 24 Bit Farbwert ohne Alpha
			else
			{
				Farbteil1 = ((Farbwert & 255) << 16);
				Farbteil2 = (Farbwert & 0xFF00);
				Farbteil3 = ((Farbwert & 0xFF0000) >> 16);
				Farbwert = Farbteil1 | Farbteil2 | Farbteil3 | -16777216; // Alpha = 255
			}
		}
		
		/// <summary>
		/// Averages two colors channel by channel, alpha included, with integer division. (A 255, R
		/// 200, G 100, B 0) and (255, 100, 51, 50) give (255, 150, 75, 25).
		/// </summary>
		public Color Color_Add (Color Color1 , Color Color2)
		{
			// Division binds tighter than the shift, so the average is taken before it moves to
			// its byte position. An alpha of 255 shifted by 24 sets the sign bit, which
			// Color.FromArgb reads as alpha 255.
			int Farbteil1 = (Color1.A + Color2.A) / 2 << 24;
			int Farbteil2 = (Color1.R + Color2.R) / 2 <<  16;
			int Farbteil3 = (Color1.G + Color2.G) / 2 <<  8;
			int Farbteil4 = (Color1.B + Color2.B) / 2;
			int Farbe = Farbteil1 | Farbteil2 | Farbteil3 | Farbteil4;
			return Color.FromArgb(Farbe);
		} //Color_Add
		
		/// <summary>
		/// Scales R, G and B by Faktor with truncation and keeps alpha. Each result is masked to 8
		/// bits, so values past 255 wrap: R 200 × 1.5 = 300 becomes 44.
		/// </summary>
		public Color Color_RGBMul (Color Color1, float Faktor)
		{
			int Farbteil1 = Color1.A << 24;
			int Farbteil2 = Color1.R;
			int Farbteil3 = Color1.G;
			int Farbteil4 = Color1.B;
			Farbteil2 = ((int)(Farbteil2 * Faktor) <<  16) & 0xFF0000;
			Farbteil3 = ((int)(Farbteil3 * Faktor) << 8) & 0xFF00;
			Farbteil4 = (int)(Farbteil4 * Faktor) & 0xFF;
			int Farbe = Farbteil1 | Farbteil2 | Farbteil3 | Farbteil4;
			return Color.FromArgb(Farbe);
		} //Color_RGBMul
		
		/// <summary>
		/// Divides R, G and B by Divisor, truncating each result and masking it to 8 bits, and
		/// keeps alpha. A divisor of 0 returns the input unchanged. With divisor 2, (200, 100, 51)
		/// becomes (100, 50, 25).
		/// </summary>
		public Color Color_RGBDiv (Color Color1 , float Divisor)
		{
			if(Divisor==0)
				return Color1;
			else
			{
				int Farbteil1 = Color1.A << 24;
				int Farbteil2 = Color1.R;
				int Farbteil3 = Color1.G;
				int Farbteil4 = Color1.B;
				Farbteil2 = ((int)(Farbteil2 / Divisor) << 16) & 0xFF0000;
				Farbteil3 = ((int)(Farbteil3 / Divisor) << 8) & 0xFF00;
				Farbteil4 = (int)(Farbteil4 / Divisor) & 0xFF;
				int Farbe = Farbteil1 | Farbteil2 | Farbteil3 | Farbteil4;
				return Color.FromArgb(Farbe);
			}
		} //Color_RGBDiv
		
		/// <summary>
		/// Scales only alpha by Faktor. Bits above the alpha byte fall off the 32-bit shift, so
		/// alpha 200 × 1.5 = 300 ends up as 44, while factor 0.5 turns alpha 200 into 100.
		/// </summary>
		public Color Color_AMul (Color Color1, float Faktor)
		{
			int Farbteil1 = (int)(Color1.A * Faktor) << 24;
			int Farbteil2 = Color1.R << 16;
			int Farbteil3 = Color1.G << 8;
			int Farbteil4 = Color1.B;
			int Farbe = Farbteil1 | Farbteil2 | Farbteil3 | Farbteil4;
			return Color.FromArgb(Farbe);
		} //Color_AMul
		
		/// <summary>
		/// Divides only alpha by Divisor, with truncation. A divisor of 0 returns the input
		/// unchanged; with divisor 4, alpha 255 becomes 63.
		/// </summary>
		public Color Color_ADiv (Color Color1 , float Divisor)
		{
			if(Divisor==0)
				return Color1;
			else
			{
				int Farbteil1 = (int)(Color1.A / Divisor) << 24;
				int Farbteil2 = Color1.R << 16;
				int Farbteil3 = Color1.G << 8;
				int Farbteil4 = Color1.B;
				int Farbe = Farbteil1 | Farbteil2 | Farbteil3 | Farbteil4;
				return Color.FromArgb(Farbe);
			}
		} //Color_ADiv
		
		private delegate void RollbalkenverwDelegate(Point VertRbGr, Point HorzRbGr, Point AbgriffPos, bool Aktualisieren);
		private delegate void StatusBarTextDelegate(int StBar_Paneltext, int Aktion, bool konstant, bool alternierend, bool ausgestorben, int Generation,
		                                            int Ebene, long ZellenAnz, Point MausZellenPos, int Gestalten_Neu);
		private delegate void StatusBarTextInitDelegate(bool Fortschrittsanzeige);
	}
}
