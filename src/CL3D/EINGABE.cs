/*
 * Turns a mouse click into the toggle of one cell in a layered cell matrix, and records the cells
 * entered in generation 0. Eingabe snaps the cursor to the cell grid and passes it to
 * MatrixKorrektur. MatrixKorrektur flips the matrix entry, updates the per-row and per-column
 * counts and the live-cell total, then recomputes the bounding box of live cells. In generation 0,
 * Gen0_Daten keeps a shared coordinate list that ends at an entry with X == -1 and marks removed
 * entries with -2. When a new pattern is requested, Koord_Umw normalises that list and each entry
 * is replayed through MatrixKorrektur. All state lives in CL3DGlobals and CLife3D_EINGABE.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
#pragma warning disable CA5394
namespace CL3D
{
	#region Zellenbehandlung
	[CLSCompliant(true)]
	public class EINGABE: ZELLENAUSGABE
	{
		private zenraTra.BASIS_GLOBALS BGlobals;
		private CLIFE3D_GLOBALS CL3DGlobals;
		/// <summary>
		/// Not set by the constructor; it must be assigned before Eingabe runs, because every
		/// method here reads and writes the matrix, counts and flags through it.
		/// </summary>
		public CLIFE3D CLife3D_EINGABE;

		/// <summary>
		/// Passed by ref to Gen_0_ausgest, which sets it to true after an extinct population has
		/// been cleared.
		/// </summary>
		private bool Hzausgest;

		/// <summary>
		/// Working copy of the generation-0 list, filled by Koord_Umw. It has the same capacity as
		/// Gen_0_Koord, so the copy loop cannot run past it.
		/// </summary>
		private Point3D[] Z0_Koord = new Point3D[CLIFE3D_GLOBALS.GEN_0_KOORDMAX];			//für Gen0-Daten

		public EINGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		public void Eingabe()
		{
			Point Zellenpgr = Point.Empty;

			Point3D Zellenkoord;
			Zellenkoord.X = Zellenkoord.Y = 0;
			// Z is the zero-based index of the displayed layer, while AusgabeEbene counts from 1.
			Zellenkoord.Z = CLife3D_EINGABE.AusgabeEbene - 1;

			#region Parameterdeklaration Zele_Neu
			int Nachbarn = 0;
			bool NeueZelle = false;
			Color Farbwert = Color.Black;
			#endregion

			// Stops here when the cell size Zellen_d has a fractional part, no new pattern is
			// pending and cells exist. For example, Zellen_d = 2.5 gives 0.5 > 0.001. The user is
			// informed and the handler of the first item in the first menu runs.
			if (CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d > 0.001f && (CLife3D_EINGABE.Gestalten_Neu & (byte)MatrAuswg.NeueMatrix) == 0 && CL3DGlobals.ZellenAnz > 0)
			{	//ZPGr sollte für Gestalten immer ganzzahlig sein
				if (CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d > 0.001f)
					System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language-1, 1], CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1, 0], MessageBoxButtons.OK, MessageBoxIcon.Information);

				CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(
					BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0],
					EventArgs.Empty);
				return;
			}

			try
			{
				// Resets to an empty generation 0 on an explicit reset request, on extinction, or
				// when output is forced while no cells remain.
				if (CL3DGlobals.HzGenNull || CL3DGlobals.ausgestorben || (CL3DGlobals.ZellenAnz == 0 && CL3DGlobals.Ausgabezwang))
				{
					Gen_0_ausgest(ref Hzausgest);
				}

				if (CL3DGlobals.LMTaste)			// Zeichnen mit linker Maustaste
				{
					#region Zeichnen mit linker Maustaste
					#region Koordinaten der Zelle feststellen
						// LMTaste is cleared so one click is processed only once. NeueEingabe =
						// 255 sets every input bit, including Zelleneingabe, which Gen0_Daten
						// checks further down.
						CL3DGlobals.LMTaste = CL3DGlobals.konstant =	// Zellen im Gen0 eingeben
						CL3DGlobals.alternierend = false;
						CLife3D_EINGABE.NeueEingabe = 255;

					// Snaps the cursor to the top-left pixel of its cell. With ZPGr of 1 or less
					// the position is used unchanged. Below 4 it is rounded down to a multiple of
					// Zellen_d, so Zellen_d = 2.5 and X = 7 give 2 * 2.5 = 5. Otherwise it is
					// rounded down to a multiple of ZPGr, so ZPGr = 6 and X = 20 give 18.
					if (CL3DGlobals.ZPGr <= 1)
					{	// alle Arten von Grafik
						Zellenpgr.X = Zellenkoord.X = CL3DGlobals.CursorPos.X;
						Zellenpgr.Y = Zellenkoord.Y = CL3DGlobals.CursorPos.Y;
					}
					else if (CL3DGlobals.ZPGr < 4)
					{	// GDI+ Grafik
						Zellenpgr.X = Zellenkoord.X = (int)(CL3DGlobals.Zellen_d * (int)(CL3DGlobals.CursorPos.X / CL3DGlobals.Zellen_d));
						Zellenpgr.Y = Zellenkoord.Y = (int)(CL3DGlobals.Zellen_d * (int)(CL3DGlobals.CursorPos.Y / CL3DGlobals.Zellen_d));
					}
					else
					{	// jedes sonstige Verfahren
						Zellenpgr.X = Zellenkoord.X = CL3DGlobals.CursorPos.X - CL3DGlobals.CursorPos.X % CL3DGlobals.ZPGr;
						Zellenpgr.Y = Zellenkoord.Y = CL3DGlobals.CursorPos.Y - CL3DGlobals.CursorPos.Y % CL3DGlobals.ZPGr;
					}

					// When both modes are shown, clicks right of ClHalbe2 fall in the second half.
					// Subtracting ClHalbe2 maps them onto the same cell coordinates as the first
					// half.
					if (CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_BEIDE_MODI && Zellenpgr.X >= CL3DGlobals.ClHalbe2)
					{	// AXO-Grafik -> Achsenkreuz
						Zellenpgr.X -= CL3DGlobals.ClHalbe2;
						Zellenkoord.X -= CL3DGlobals.ClHalbe2;
					}
					#endregion
					MatrixKorrektur(out Nachbarn, out NeueZelle, out Farbwert, Zellenkoord);
					#region Zellen im ausgewählten Bereich anzeigen

					// Adds the row counts of the displayed layer over the active row range, from
					// LbZ down to EbZ, which MatrixKorrektur has just updated. The sum is the cell
					// count shown in the status bar.
					int ii = 0;
					for (int Eb = CLife3D_EINGABE.LbZ; Eb >= CLife3D_EINGABE.EbZ; Eb--)
					{
						ii += CLife3D_EINGABE.ZproZ[CLife3D_EINGABE.AusgabeEbene - 1, Eb];
					}

					CLife3D_EINGABE.CL3DProcs.StatusBarText(0xffff, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben, CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene, ii, CL3DGlobals.MausZellenPos, CLife3D_EINGABE.Gestalten_Neu);
					// Draws the toggled cell at its snapped pixel position, using the neighbour
					// mask and colour that MatrixKorrektur returned.
					CLife3D_EINGABE.Zellenausgabe(CL3DGlobals.Zellenausgabemodus, BGlobals.GDIPlus, null, Nachbarn, Zellenpgr, NeueZelle, Farbwert, true);
					#endregion
					#endregion
				}

				// Cells are recorded only in generation 0. Later clicks clear Zelleneingabe so
				// they never reach the generation-0 list.
				if (CL3DGlobals.Generation == 0)
				{
					Gen0_Daten(Zellenkoord);
				}
				else
				{
					CLife3D_EINGABE.NeueEingabe &= (byte)~Ereignisbit_NeueEingabe.Zelleneingabe;	//ggf. Gen0-Eingabe beenden
				}
			}
			catch (System.Exception ex)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
		}

		#region Gen 0 - Zellenzahl 0
		/// <summary>
		/// Clears the display back to an empty generation 0 and resets the run flags. The ref
		/// parameter hides the field of the same name; Eingabe passes the field itself, so the
		/// field is what gets set.
		/// </summary>
		private void Gen_0_ausgest(ref bool Hzausgest)
		{
			//GDI+ löschen, auch in der Hintergrundbitmap, die Neuzeichnen und Speichern verwenden
			BGlobals.GDIPlus.Clear(CL3DGlobals.ZellenPal[(int)CLIFE3D_PALETTE.Farbe_Hg]);
			BGlobals.BitmapGrafik.Clear(CL3DGlobals.ZellenPal[(int)CLIFE3D_PALETTE.Farbe_Hg]);
			CLife3D_EINGABE.Raumgrafik_3D = false;

			//evtl. Achsenkreuz zeichnen
			if (CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_BEIDE_MODI)
			{
				// The axis line is drawn one pixel left of ClHalbe2, over the full client height,
				// on both the screen and the bitmap so that a redraw keeps it.
				using (Pen Punktstift = new Pen(CL3DGlobals.ZellenPal[1 + (int)CLIFE3D_PALETTE.Farbe_Ach]))
				{
					BGlobals.GDIPlus.DrawLine(Punktstift, CL3DGlobals.ClHalbe2 - 1, 0, CL3DGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
					BGlobals.BitmapGrafik.DrawLine(Punktstift, CL3DGlobals.ClHalbe2 - 1, 0, CL3DGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
				}
			}

			if (CL3DGlobals.ausgestorben && !CL3DGlobals.HzGenNull)
			{									//Modus-Gestalten: "letzte Generation" 
				// In pattern mode only GenNull is cleared. Otherwise the handler of the fifth item
				// in the first menu also runs.
				if (CL3DGlobals.Gestalten)
					CL3DGlobals.GenNull = false;
				else
				{
					CL3DGlobals.GenNull = false;
					CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(
						BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4],
						EventArgs.Empty);
				}
#pragma warning disable CA1303 // text not localized
				CLife3D_EINGABE.CL3DProcs.StatusBarText(0xffff, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben, CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene, CL3DGlobals.ZellenAnz, CL3DGlobals.MausZellenPos, CLife3D_EINGABE.Gestalten_Neu);
#pragma warning restore CA1303 // text not localized
				Hzausgest = true;
				CL3DGlobals.HzGenNull = false;
				if (CL3DGlobals.Gestalten)
				{
					// Holds the calling thread for one second so the extinct state stays visible
					// before the reset.
					System.Threading.Thread.Sleep(1000);
				}
			}

			CL3DGlobals.konstant = CL3DGlobals.alternierend = CL3DGlobals.LMTaste = false;
			CL3DGlobals.ausgestorben = CL3DGlobals.Ausgabezwang = false;	//für Gestalten
			CL3DGlobals.Generation = 0;
			CL3DGlobals.ZellenAnz = 0;
			// 255 sets every generation-0 event bit, so the RandomRuleEdit branch in Gen0_Daten
			// runs on the next pass.
			CLife3D_EINGABE.Gen_0_Eing = 255;

			// HzGenNull can still be true here only if the extinction branch above did not run,
			// since that branch clears it. The status bar then shows the reset values.
			if (CL3DGlobals.HzGenNull)
			{
#pragma warning disable CA1303 // text not localized
				CLife3D_EINGABE.CL3DProcs.StatusBarText(0xffff, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben, CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene, CL3DGlobals.ZellenAnz, CL3DGlobals.MausZellenPos, CLife3D_EINGABE.Gestalten_Neu); //hier für's Beispiel gebraucht
#pragma warning restore CA1303 // text not localized
				CL3DGlobals.HzGenNull = false;
			}
		}
		#endregion

		#region MatrixKorrektur
		/// <summary>
		/// Converts pixel coordinates into a row-major matrix index, toggles that cell and returns
		/// its neighbour mask and colour. For example, ZPGr = 4, MatrAusgNp = (1,1) and X = 12 give
		/// column 0 + 12/4 = 3, and MatrPos = row * MatrixSpalten + 3.
		/// </summary>
		private void MatrixKorrektur(out int Nachbarn, out bool NeueZelle, out Color Farbwert, Point3D ZellenKoord)
		{
			#region Parameterdeklaration Zele_Neu
			short Zellenwert;
			#endregion
			short MinGen;

			int Ebene = ZellenKoord.Z;
			int ZSZlnr, MatrPos;

			Point ZelleSpal = Point.Empty;

			#region Berechnung des Positionindex derAnfrage
			// A negative ZPGr divides by its absolute value. This matches Koord_Umw, which
			// multiplied the coordinates by Math.Abs(ZPGr).
			if ((CLife3D_EINGABE.Gestalten_Neu & (byte)MatrAuswg.NeueMatrix) != 0 && CL3DGlobals.ZPGr < 0)
			{
				ZelleSpal.X = CL3DGlobals.MatrAusgNp.X - 1 + (ZellenKoord.X / -CL3DGlobals.ZPGr);
				ZelleSpal.Y = CL3DGlobals.MatrAusgNp.Y - 1 + (ZellenKoord.Y / -CL3DGlobals.ZPGr);
			}
			else if (CL3DGlobals.ZPGr < 4)
			{
				ZelleSpal.X = CL3DGlobals.MatrAusgNp.X - 1 + (int)(ZellenKoord.X / CL3DGlobals.Zellen_d);
				ZelleSpal.Y = CL3DGlobals.MatrAusgNp.Y - 1 + (int)(ZellenKoord.Y / CL3DGlobals.Zellen_d);
			}
			else
			{
				ZelleSpal.X = CL3DGlobals.MatrAusgNp.X - 1 + (ZellenKoord.X / CL3DGlobals.ZPGr);
				ZelleSpal.Y = CL3DGlobals.MatrAusgNp.Y - 1 + (ZellenKoord.Y / CL3DGlobals.ZPGr);
			}

			MatrPos = ZelleSpal.Y * CLife3D_EINGABE.MatrixSpalten + ZelleSpal.X;
			#endregion
			Zellenwert = CLife3D_EINGABE.MatrixX[Ebene, MatrPos];

			#region Matrix korrigieren
			// A live cell is cleared completely, including its colour bits. A dead cell first gets
			// colour bits from Farbbits, then the Leben and Vordergrund bits are ORed in. Either
			// way ZellenAnz and both count arrays move by one, keeping them consistent with the
			// matrix.
			if ((Zellenwert & (byte)GenWechselbits.Leben) != 0)
			{									//Zelle ist aktiv -> Zelle löschen
				NeueZelle = false;
				CL3DGlobals.ZellenAnz--;
				CLife3D_EINGABE.MatrixX[Ebene, MatrPos] = 0;
				CLife3D_EINGABE.ZproZ[Ebene, ZelleSpal.Y]--;
				CLife3D_EINGABE.ZproS[Ebene, ZelleSpal.X]--;
			}
			else
			{									//Zelle inaktiv -> 2. Generation eingeben
				NeueZelle = true;
				CL3DGlobals.ZellenAnz++;
				CLife3D_EINGABE.Farbbits(true, MatrPos, Ebene);	//Farbbits setzen
				CLife3D_EINGABE.MatrixX[Ebene, MatrPos] |= (int)(GenWechselbits.Leben | GenWechselbits.Vordergrund);		//Zeichenlauf
				CLife3D_EINGABE.ZproZ[Ebene, ZelleSpal.Y]++;
				CLife3D_EINGABE.ZproS[Ebene, ZelleSpal.X]++;
			}
			#endregion

			#region Benutzerhinweis
			//Anmerkung: wenn die Maus schnell bewegt wird, kann es dazukommen, daß keine Punkte gezeichnet werden,
			//	meines Wissens nach weil die Maus schneller abgefragt wird, als der Rechner mit dem Zeichnen fertig ist!
			#endregion Benutzerhinweis
			#region Farbbestimmung
			Zellenwert = CLife3D_EINGABE.MatrixX[Ebene, MatrPos];
			// The value is read again after the toggle, so the colour matches the new state.
			CLife3D_EINGABE.Zellenfarbe(Zellenwert, out Farbwert, out MinGen);

			#endregion Farbbestimmung
			#region Suchen der Nachbarn
			// Builds the neighbour mask for the same layer. Going clockwise from the left, the
			// bits are 0x80 left, 0x40 upper-left, 0x20 up, 0x10 upper-right, 0x08 right, 0x04
			// lower-right, 0x02 down and 0x01 lower-left, where "up" means MatrPos -
			// MatrixSpalten. Every offset MatrPos ± MatrixSpalten ± 1 must lie inside the layer.
			Nachbarn = 0;
			if ((CLife3D_EINGABE.MatrixX[Ebene, MatrPos - 1] & (byte)GenWechselbits.Leben) != 0)
			{										//lt. Alive: 1
				Nachbarn |= 0x80;
			}
			if ((CLife3D_EINGABE.MatrixX[Ebene, MatrPos - CLife3D_EINGABE.MatrixSpalten - 1] & (byte)GenWechselbits.Leben) != 0)
			{										//lt. Alive: 2
				Nachbarn |= 0x40;
			}
			if ((CLife3D_EINGABE.MatrixX[Ebene, MatrPos - CLife3D_EINGABE.MatrixSpalten] & (byte)GenWechselbits.Leben) != 0)
			{										//lt. Alive: 4
				Nachbarn |= 0x20;
			}
			if ((CLife3D_EINGABE.MatrixX[Ebene, MatrPos - CLife3D_EINGABE.MatrixSpalten + 1] & (byte)GenWechselbits.Leben) != 0)
			{										//lt. Alive: 8
				Nachbarn |= 0x10;
			}
			if ((CLife3D_EINGABE.MatrixX[Ebene, MatrPos + 1] & (byte)GenWechselbits.Leben) != 0)
			{										//lt. Alive: 16
				Nachbarn |= 0x08;
			}
			if ((CLife3D_EINGABE.MatrixX[Ebene, MatrPos + CLife3D_EINGABE.MatrixSpalten + 1] & (byte)GenWechselbits.Leben) != 0)
			{										//lt. Alive: 32
				Nachbarn |= 0x04;
			}
			if ((CLife3D_EINGABE.MatrixX[Ebene, MatrPos + CLife3D_EINGABE.MatrixSpalten] & (byte)GenWechselbits.Leben) != 0)
			{										//lt. Alive: 64
				Nachbarn |= 0x02;
			}
			if ((CLife3D_EINGABE.MatrixX[Ebene, MatrPos + CLife3D_EINGABE.MatrixSpalten - 1] & (byte)GenWechselbits.Leben) != 0)
			{										//lt. Alive: 128
				Nachbarn |= 0x01;
			}

			#endregion Suchen der Nachbarn
			#region aktive Zeilen und Spalten
			// The lower bounds (Eb*) start at the matrix sizes and the upper bounds (Lb*) at 0, so
			// the first live row or column found tightens both.
			CLife3D_EINGABE.EbE = CLife3D_EINGABE.MatrixEbenen;
			CLife3D_EINGABE.LbE = 0;
			CLife3D_EINGABE.EbZ = CLife3D_EINGABE.MatrixZeilen;
			CLife3D_EINGABE.LbZ = 0;
			CLife3D_EINGABE.EbS = CLife3D_EINGABE.MatrixSpalten;
			CLife3D_EINGABE.LbS = 0;

			// Each layer is scanned from the top row index down. The first non-zero row raises LbE
			// and LbZ, and the break leaves ZSZlnr on that row. If no row is found, ZSZlnr ends at
			// -1.
			for (int Eb = CLife3D_EINGABE.MatrixEbenen - 1; Eb >= 0; Eb--)
			{
				for (ZSZlnr = CLife3D_EINGABE.MatrixZeilen - 1; ZSZlnr >= 0; ZSZlnr--)
				{
					if (CLife3D_EINGABE.ZproZ[Eb, ZSZlnr] != 0)
					{
						#region erste aktive Zeile suchen
						if (CLife3D_EINGABE.LbE < Eb)
						{
							CLife3D_EINGABE.LbE = Eb;
						}

						if (CLife3D_EINGABE.LbZ < ZSZlnr)
						{
							CLife3D_EINGABE.LbZ = ZSZlnr;
							break;
						}
						else
						{
							break;
						}
						#endregion erste aktive Zeile suchen
					}
				}

				if (ZSZlnr >= 0)
				{
					#region weitere aktive Zeilen
					// Continues downward from the row just found, so EbZ ends at the lowest
					// non-empty row and EbE at the lowest non-empty layer.
					for (; ZSZlnr >= 0; ZSZlnr--)
					{
						if (CLife3D_EINGABE.ZproZ[Eb, ZSZlnr] == 0)
						{
							continue;
						}
						if (CLife3D_EINGABE.EbE > Eb)
						{
							CLife3D_EINGABE.EbE = Eb;
						}
						if (CLife3D_EINGABE.EbZ > ZSZlnr)
						{
							CLife3D_EINGABE.EbZ = ZSZlnr;
						}
					}
					#endregion weitere aktive Zeilen
				}

				// Same scan for columns: the first non-zero column from the right raises LbS, and
				// the following loop lowers EbS. The layer bounds come from the row scan only.
				for (ZSZlnr = CLife3D_EINGABE.MatrixSpalten - 1; ZSZlnr >= 0; ZSZlnr--)
				{
					if (CLife3D_EINGABE.ZproS[Eb, ZSZlnr] != 0)
					{
						#region erste aktive Spalte suchen
						if (CLife3D_EINGABE.LbS < ZSZlnr)
						{
							CLife3D_EINGABE.LbS = ZSZlnr;
							break;
						}
						else
						{
							break;
						}
						#endregion erste aktive Spalte suchen
					}
				}

				if (ZSZlnr >= 0)
				{
					#region weitere aktive Spalten
					for (; ZSZlnr >= 0; ZSZlnr--)
					{
						if (CLife3D_EINGABE.ZproS[Eb, ZSZlnr] != 0)
						{
							if (CLife3D_EINGABE.EbS > ZSZlnr)
							{
								CLife3D_EINGABE.EbS = ZSZlnr;
							}
						}
					}
					#endregion weitere aktive Spalten
				}
			}

			// EbE still equal to MatrixEbenen means no row count was non-zero, so the matrix is
			// empty. The box collapses to 0 and the generation restarts at 0.
			if (CLife3D_EINGABE.EbE >= CLife3D_EINGABE.MatrixEbenen)
			{
				CLife3D_EINGABE.LbE = CLife3D_EINGABE.EbE = 0;
				CLife3D_EINGABE.LbZ = CLife3D_EINGABE.EbZ = 0;
				CLife3D_EINGABE.LbS = CLife3D_EINGABE.EbS = 0;
				CL3DGlobals.Generation = 0;
			}
			#endregion aktive Zeilen und Spalten
		}
		#endregion MatrixKorrektur

		#region Gen0-Daten eingeben
		/// <summary>
		/// Keeps the generation-0 record in step with the clicks and, when a new pattern is
		/// requested, loads the recorded cells into the matrix.
		/// </summary>
		private void Gen0_Daten(Point3D ZellenKoord)
		{
			// On a rule edit with no pending pattern, the list is emptied by putting a terminator
			// in slot 0. The current rule string from RRAdr[RRIndex] is copied into Gen_0_RR and
			// converted by RREingUmw into Gen0_RRLeben and Gen0_RRNeue.
			if ((CLife3D_EINGABE.Gen_0_Eing & (byte)Ereignisbit_Gen0Eingabe.RandomRuleEdit) != 0 && (CLife3D_EINGABE.Gestalten_Neu & (byte)MatrAuswg.NeueMatrix) == 0)
			{
				CL3DGlobals.Gen_0_Koord[0].X = CL3DGlobals.Gen_0_Koord[0].Y = CL3DGlobals.Gen_0_Koord[0].Z = -1;
				CL3DGlobals.Gen_0_RR.Remove(0, CL3DGlobals.Gen_0_RR.Length);
				CL3DGlobals.Gen_0_RR.Insert(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
				CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.Gen0_RRLeben, ref CL3DGlobals.Gen0_RRNeue,
					CL3DGlobals.Gen_0_RR.ToString());
			}
			CLife3D_EINGABE.Gen_0_Eing &= (byte)~Ereignisbit_Gen0Eingabe.RandomRuleEdit;
			//alle Globals sind in mit Änderungsbits versehen: wer die Änderung beantragt hat, löscht das entspr. Bit
			//	so wird sichergestellt, daß jede Änderung i.Allg. nur 1 mal durchgeführt wird; über Zwangsempfänge wird gewährleistet,
			//	daß neue Formulare immer die korrekten Daten anzeigen

			#region einzelne Zelle eingeben
			if ((CLife3D_EINGABE.NeueEingabe & (byte)Ereignisbit_NeueEingabe.Zelleneingabe) != 0 && CL3DGlobals.Zellen_d == CL3DGlobals.Z_dDef)
			{
				#region Koordinaten der Zellen umrechnen
				// Converts pixels to cell units: with ZPGr = 4, X = 12 becomes 3. Z keeps the
				// layer index.
				Point3D KoordGen0;
				KoordGen0 = ZellenKoord;
				KoordGen0.X = KoordGen0.X / CL3DGlobals.ZPGr;
				KoordGen0.Y = KoordGen0.Y / CL3DGlobals.ZPGr;
				#endregion
				#region Zelle löschen, wenn schon vorhanden (davor erkennen)
				// Looks for the same cell before the terminator. A second click on a recorded cell
				// marks its entry -2, which removes it.
				int iii = 0;
				while (CL3DGlobals.Gen_0_Koord[iii].X != -1 && iii < CLIFE3D_GLOBALS.GEN_0_KOORDMAX)
				{
					if (KoordGen0.X == CL3DGlobals.Gen_0_Koord[iii].X
						&& KoordGen0.Y == CL3DGlobals.Gen_0_Koord[iii].Y
						&& KoordGen0.Z == CL3DGlobals.Gen_0_Koord[iii].Z)
					{
						CL3DGlobals.Gen_0_Koord[iii].X = CL3DGlobals.Gen_0_Koord[iii].Y = CL3DGlobals.Gen_0_Koord[iii].Z = -2;
						break;
					}
					++iii;
				}
				#endregion
				// If nothing was removed, the first free slot within 99 entries is taken. A -1
				// slot appends the cell and writes a new terminator at iii + 1. A -2 hole is
				// reused and the terminator stays where it is. With no slot left, a sound plays
				// and the cell is not recorded.
				if (CL3DGlobals.Gen_0_Koord[iii].X != -2)
				{	//Hier ist vorher i. Allg. -1 gut, aber auch -2 kommt ggf. vor!

					iii = 0;
					while (CL3DGlobals.Gen_0_Koord[iii].X != -1 && CL3DGlobals.Gen_0_Koord[iii].X != -2 && iii < 99)
					{
						++iii;
						//Suche nach erstem Eintrag mit -1 im Feld X, wenn vorher keine Zelle gelöscht wurde
					}
					if (iii < 99)
					{
						if (CL3DGlobals.Gen_0_Koord[iii].X == -1)
						{
							CL3DGlobals.Gen_0_Koord[iii].X = KoordGen0.X;
							CL3DGlobals.Gen_0_Koord[iii].Y = KoordGen0.Y;
							CL3DGlobals.Gen_0_Koord[iii].Z = KoordGen0.Z;
							CL3DGlobals.Gen_0_Koord[iii + 1].X = CL3DGlobals.Gen_0_Koord[iii + 1].Y = CL3DGlobals.Gen_0_Koord[iii + 1].Z = -1;
						}
						else
						{
							CL3DGlobals.Gen_0_Koord[iii].X = KoordGen0.X;
							CL3DGlobals.Gen_0_Koord[iii].Y = KoordGen0.Y;
							CL3DGlobals.Gen_0_Koord[iii].Z = KoordGen0.Z;
						}
					}
					else
					{
						System.Media.SystemSounds.Question.Play();
					}
				}
			}
			// Cleared in every case, so one click is recorded at most once.
			CLife3D_EINGABE.NeueEingabe &= (byte)~Ereignisbit_NeueEingabe.Zelleneingabe;
			#endregion Zelle eingeben
			#region Gestalten-Initialisierung mit übergebenem Format
			// Koord_Umw normalises the list into Z0_Koord, and each entry not marked -2 is toggled
			// into the matrix. The outputs are discarded because nothing is drawn cell by cell
			// here.
			if ((CLife3D_EINGABE.Gestalten_Neu & (byte)MatrAuswg.NeueMatrix) != 0)
			{
				Koord_Umw(Z0_Koord);
				int ii = 0;
				while (Z0_Koord[ii].X != -1 && ii < CLIFE3D_GLOBALS.GEN_0_KOORDMAX)
				{
					if (Z0_Koord[ii].X != -2)
					{	//Zeile mit -2 entfällt am Ende wegen "ausgestorben" = true
						MatrixKorrektur(out _/*Nachbarn*/, out _/*NeueZelle*/, out _/*Farbwert*/, Z0_Koord[ii]);
					}
					++ii;
				}

				CLife3D_EINGABE.Gestalten_Neu &= (byte)~MatrAuswg.NeueMatrix;
				// Forces output of the loaded pattern.
				CL3DGlobals.Ausgabezwang = true;
				if (CL3DGlobals.Gestalten)
				{
					CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
					CL3DGlobals.AktGen = CL3DGlobals.Ende = false;
				}
			}

			#endregion Gestalten-Initialisierung mit übergebenem Format
		}
		#endregion Gen0-Daten eingeben

		#region  alle Zellen in Gen. 0 um und ab Koordinaten X=0; Y=0 umwandeln; wenn 1. Zelle außerhalb der Fensters -> Abbruch
		/// <summary>
		/// Copies the generation-0 list, including its terminator, into Z0_Koord. It then moves the
		/// cells so the smallest X and Y become 0 and scales them back to pixels with
		/// Math.Abs(ZPGr). For example, (5,7) and (8,7) become (0,0) and (3,0), and with ZPGr = -4
		/// they become (0,0) and (12,0).
		/// </summary>
		private void Koord_Umw(Point3D[] Z0_Koord)
		{
			// Starts at int.MaxValue so the first real entry sets both minimums. Entries marked -1
			// or -2 are skipped.
			Point MinKartBer = new Point(int.MaxValue, int.MaxValue);
			int ii = 0;
			bool XYHinzu = false;

			#region Matrix in Z0_Koord zwischenspeichern und MinKartBer feststellen
			// A do-while loop, so the entry that ends the copy (X == -1) is also copied and later
			// stops the second pass.
			do
			{
				Z0_Koord[ii].X = CL3DGlobals.Gen_0_Koord[ii].X;
				Z0_Koord[ii].Y = CL3DGlobals.Gen_0_Koord[ii].Y;
				Z0_Koord[ii].Z = CL3DGlobals.Gen_0_Koord[ii].Z;

				if (Z0_Koord[ii].X != -1 && Z0_Koord[ii].X != -2)
				{
					if (MinKartBer.X > Z0_Koord[ii].X)
					{
						MinKartBer.X = Z0_Koord[ii].X;
					}
					if (MinKartBer.Y > Z0_Koord[ii].Y)
					{
						MinKartBer.Y = Z0_Koord[ii].Y;
					}
				}
				++ii;
			} while (CL3DGlobals.Gen_0_Koord[ii - 1].X != -1 && ii < CLIFE3D_GLOBALS.GEN_0_KOORDMAX);
			#endregion Matrix in Z0_Koord zwischenspeichern und MinKartBer feststellen

			ii = 0;
			while (Z0_Koord[ii].X != -1 && ii < CLIFE3D_GLOBALS.GEN_0_KOORDMAX)
			{
				if (Z0_Koord[ii].X != -2)
				{
					Z0_Koord[ii].X -= MinKartBer.X;
					Z0_Koord[ii].Y -= MinKartBer.Y;

					// Erweiterung für zeitweises Umwandeln der Grafikmodi
					if (Z0_Koord[ii].X > CL3DGlobals.FensterGr.X || Z0_Koord[ii].Y > CL3DGlobals.FensterGr.Y)
					{
						// A cell outside FensterGr after shifting is dropped by setting X and Y to
						// -2, so the replay loop in Gen0_Daten skips it.
						Z0_Koord[ii].X = Z0_Koord[ii].Y = -2;
						XYHinzu = true;
					}
					else
					{
						Z0_Koord[ii].X *= Math.Abs(CL3DGlobals.ZPGr);
						Z0_Koord[ii].Y *= Math.Abs(CL3DGlobals.ZPGr);
					}
				}
				++ii;
			}

			// Any dropped cell ends pattern mode: the pattern flags are cleared, AktGen is set,
			// the open sequence dialog (if any) is reset, and the user is told.
			if (XYHinzu)
			{
				CL3DGlobals.Gestalten = false;
				CLife3D_EINGABE.Gestalten_Neu = 0;
				CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
				CL3DGlobals.AktGen = true;
				if (CL3DGlobals.Color3DLIFE.Ablauf_Dialog != null)
				{
					CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Gestalten_Init(true, false);
				}
				System.Media.SystemSounds.Question.Play();
				MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language-1, 5], CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language-1, 0], MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#endregion Koord_Zurueckverlegen

		/// <summary>
		/// Plain mutable cell coordinate. In the coordinate lists, X == -1 ends the list and X ==
		/// -2 marks a removed entry.
		/// </summary>
		public struct Point3D
		{
			public int X;
			public int Y;
			public int Z;
		}
	}
	#endregion
}
