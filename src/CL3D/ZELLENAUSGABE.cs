using System;
using System.Drawing;

namespace CL3D
{
	#region Zellenausgabe
	/// <summary>
	/// Farbe und Ausgabe einer einzelnen Zelle. Eine Zelle in MatrixX ist ein short: das untere
	/// Byte hält die GenWechselbits, das obere Byte die Farbstufe, die Farbbits setzt und
	/// Zellenfarbe in eine Farbe der Zellenpalette umrechnet.
	/// </summary>
	[CLSCompliant(true)]
	public class ZELLENAUSGABE
	{
		private zenraTra.BASIS_GLOBALS BGlobals;
		private CLIFE3D_GLOBALS CL3DGlobals;
		public CLIFE3D CLife3D_ZELLAUSG;

		public ZELLENAUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		#region Farbbits
		/// <summary>
		/// Sets the colour step of the cell at MatrPos in layer Ebene. A new cell starts at step 0
		/// (Farbmodus 403, cell age) or at the step of the generation (404, Generation /
		/// Farbwechsel); with Farbmischung it takes the mean step of its live neighbours, its
		/// parents. A cell that lives on (Neu false) ages by one step every Farbwechsel generations
		/// in mode 403. Steps count modulo Farbanzahl.
		/// </summary>
		public void Farbbits(bool Neu, int MatrPos, int Ebene)
		{
			short Zelle = CLife3D_ZELLAUSG.MatrixX[Ebene, MatrPos];
			int Farbstufe = (Zelle >> 8) & 255;
			int Wechsel = Math.Max(1, CL3DGlobals.Farbwechsel);

			if (Neu)
			{
				if (CL3DGlobals.Farbmodus == CLIFE3D_GLOBALS.IDD_GENERATION)
					Farbstufe = CL3DGlobals.Generation / Wechsel;
				else
					Farbstufe = 0;

				if (CL3DGlobals.Farbmischung != 0)
				{
					int Summe = 0, Eltern = 0;
					int Spalten = CLife3D_ZELLAUSG.MatrixSpalten;
					// Nachbarn der eigenen und der beiden angrenzenden Ebenen (26er-Nachbarschaft)
					for (int e = Math.Max(0, Ebene - 1); e <= Math.Min(CLife3D_ZELLAUSG.MatrixEbenen - 1, Ebene + 1); e++)
					{
						for (int z = -Spalten; z <= Spalten; z += Spalten)
						{
							for (int s = -1; s <= 1; s++)
							{
								short Nachbar = CLife3D_ZELLAUSG.MatrixX[e, MatrPos + z + s];
								if ((Nachbar & (byte)GenWechselbits.Leben) != 0)
								{
									Summe += (Nachbar >> 8) & 255;
									Eltern++;
								}
							}
						}
					}
					if (Eltern > 0)
						Farbstufe = Summe / Eltern;
				}
			}
			else if (CL3DGlobals.Farbmodus == CLIFE3D_GLOBALS.IDD_ZELLENALTER && CL3DGlobals.Generation % Wechsel == 0)
			{
				Farbstufe++;
			}

			Farbstufe %= Math.Max(1, CL3DGlobals.Farbanzahl);
			CLife3D_ZELLAUSG.MatrixX[Ebene, MatrPos] = (short)((Zelle & 255) | (Farbstufe << 8));
		}
		#endregion

		#region Zellenfarbe
		/// <summary>
		/// Palette colour of a cell value: colour step n takes entry ZELLFARBANF + n, the shades of
		/// the sixteen blocks one after the other; with bunte_Generationen each step takes the next
		/// block (a new base colour) and every sixteen steps the next shade. MinGen returns the
		/// colour step.
		/// </summary>
		public void Zellenfarbe(short Zellenwert, out Color Farbwert, out short MinGen)
		{
			int Farbstufe = (Zellenwert >> 8) & 255;
			int Index;

			if (CL3DGlobals.bunte_Generationen)
				Index = (Farbstufe % 16) * 16 + (Farbstufe / 16) % 16;
			else
				Index = Farbstufe;

			MinGen = (short)Farbstufe;
			Farbwert = CL3DGlobals.ZellenPal[CLIFE3D_GLOBALS.ZELLFARBANF + Index];
		}
		#endregion

		#region Zellenausgabe
		/// <summary>
		/// Draws (NeueZelle true, in Farbwert) or erases (in the background colour) one cell whose
		/// grid position in pixels is Zellenpgr: cell form (202), lines towards the live
		/// neighbours of the 8-bit mask Nachbarn (203), or both, the lines in the right half from
		/// ClHalbe2 on (204). With Bitmapausgabe the cell goes into the back-buffer too, which
		/// repaint and saving the graphic use. Pinsel may be null.
		/// </summary>
		public void Zellenausgabe(int Zellenausgabemodus, Graphics Grafik, SolidBrush Pinsel, int Nachbarn, Point Zellenpgr, bool NeueZelle, Color Farbwert, bool Bitmapausgabe)
		{
			Color Farbe = NeueZelle ? Farbwert : CL3DGlobals.ZellenPal[(int)CLIFE3D_PALETTE.Farbe_Hg];
			PointF Pos = new PointF(Zellenpgr.X, Zellenpgr.Y);

			Zelle_zeichnen(Grafik, Pinsel, CL3DGlobals.Grafikmodus, Pos, 1, Nachbarn, Farbe, !NeueZelle);
			if (Bitmapausgabe)
				Zelle_zeichnen(BGlobals.BitmapGrafik, Pinsel, CL3DGlobals.Grafikmodus, Pos, 1, Nachbarn, Farbe, !NeueZelle);
		}

		/// <summary>
		/// Pixel pitch of one cell: ZPGr from 4 on, else the cell size Zellen_d, which is below 1
		/// when several cells share one pixel (ZPGr below 0).
		/// </summary>
		protected float Raster
		{
			get { return CL3DGlobals.ZPGr >= 4 ? CL3DGlobals.ZPGr : CL3DGlobals.Zellen_d; }
		}

		/// <summary>
		/// Draws one cell at Pos in the graphics mode Form, scaled by Skala (the 3D layers are
		/// smaller the farther they are). Loeschen erases: the whole grid square in cell form, the
		/// same lines in line form.
		/// </summary>
		// Richtungen der Nachbarbits 0x80 (links) bis 0x01 (links unten)
		private static readonly int[] Richtung_X = { -1, -1, 0, 1, 1, 1, 0, -1 };
		private static readonly int[] Richtung_Y = { 0, -1, -1, -1, 0, 1, 1, 1 };

		protected void Zelle_zeichnen(Graphics Grafik, SolidBrush Pinsel, int Form, PointF Pos, float Skala, int Nachbarn, Color Farbe, bool Loeschen)
		{
			float Abstand = Raster * Skala;
			float Groesse = (CL3DGlobals.ZPGr >= 4 ? (int)CL3DGlobals.Zellen_d : Raster) * Skala;
			SolidBrush Brush1 = Pinsel ?? new SolidBrush(Farbe);
			Brush1.Color = Farbe;

			if (Form != CLIFE3D_GLOBALS.IDD_LINIENFORM)
			{
				if (Loeschen)
					Grafik.FillRectangle(Brush1, Pos.X, Pos.Y, Math.Max(1, Abstand), Math.Max(1, Abstand));
				else if (Groesse >= 4)
					Grafik.FillEllipse(Brush1, Pos.X + (Abstand - Groesse) / 2, Pos.Y + (Abstand - Groesse) / 2, Groesse, Groesse);
				else
					Grafik.FillRectangle(Brush1, Pos.X, Pos.Y, Math.Max(1, Groesse), Math.Max(1, Groesse));
			}

			if (Form != CLIFE3D_GLOBALS.IDD_ZELLENFORM)
			{
				if (Form == CLIFE3D_GLOBALS.IDD_BEIDE_MODI)
					Pos.X += CL3DGlobals.ClHalbe2;
				// Linien von der Zellmitte zu den Mitten der lebenden Nachbarn, Bit 0x80 links, dann
				// im Uhrzeigersinn bis 0x01 links unten
				float Mitte = Abstand / 2;
				float Punkt = Math.Max(CLIFE3D_GLOBALS.ZD_LINIENFORM_MIN, Groesse / 3);
				using (Pen Linienstift = new Pen(Farbe, Math.Max(1, Groesse / 4)))
				{
					for (int i = 0; i < 8; i++)
					{
						if ((Nachbarn & (0x80 >> i)) != 0)
							Grafik.DrawLine(Linienstift, Pos.X + Mitte, Pos.Y + Mitte, Pos.X + Mitte + Richtung_X[i] * Abstand, Pos.Y + Mitte + Richtung_Y[i] * Abstand);
					}
				}
				Grafik.FillEllipse(Brush1, Pos.X + Mitte - Punkt / 2, Pos.Y + Mitte - Punkt / 2, Punkt, Punkt);
			}

			if (Pinsel == null)
				Brush1.Dispose();
		}
		#endregion
	}
	#endregion
}
