using System;
using System.Drawing;

namespace CL3D
{
	#region Generationenausgabe
	/// <summary>
	/// Ausgabe einer Generation in der gewählten Ebenendarstellung: 1 2D-Ebenen (die Ebenen
	/// nacheinander), 2 2D-Ansicht (die Ausgabeebene), 3 3D-Ebenen (die Ebenen nacheinander in die
	/// Raumansicht), 4 3D-Ansicht, 5 3D-Form 1 und 6 3D-Form 2 (alle Ebenen auf einmal). Das Bild
	/// entsteht in der Hintergrundbitmap und wird dann auf den Bildschirm kopiert.
	/// </summary>
	[CLSCompliant(true)]
	public class AUSGABE : EINGABE
	{
		private zenraTra.BASIS_GLOBALS BGlobals;
		private CLIFE3D_GLOBALS CL3DGlobals;
		public CLIFE3D CLife3D_AUSGABE;

		private int Laufebene = -1;              // nächste Matrixebene der Ebenenfolge, -1: keine Folge
		private SolidBrush Zellenpinsel = new SolidBrush(Color.Black);

		public AUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		/// <summary>
		/// Draws the generation for Aktion 2 and 5 and sets the next Aktion: 4 while cells are
		/// entered (GenNull, AktGen), 5 while a layer sequence goes on, else 1. While cells are
		/// entered the output layer is shown flat, and an ended run (konstant, alternierend) is
		/// shown at once instead of layer by layer.
		/// </summary>
		public void Ausgabe()
		{
			Graphics Bild = BGlobals.BitmapGrafik;
			bool Eingabe = CL3DGlobals.GenNull || CL3DGlobals.AktGen;
			int Darstellung = Eingabe ? 2 : CL3DGlobals.Ebenen_Darstellung;
			int Ebene = 0;

			if (CL3DGlobals.Ende && (Darstellung == 1 || Darstellung == 3))
				Darstellung++;
			// Nach einer Größenänderung oder einer erzwungenen Ausgabe beginnt die Ebenenfolge neu.
			if (CL3DGlobals.Gr_Init != 0 || CL3DGlobals.Ausgabezwang)
			{
				CL3DGlobals.Gr_Init = 0;
				CL3DGlobals.Ausgabezwang = false;
				Laufebene = -1;
			}

			if (Bild != null)
			{
				if (Laufebene < 0 || Darstellung == 1)
				{
					// löscht die Bitmap mit der Hintergrundfarbe oder zeichnet den Raum
					CLife3D_AUSGABE.CL3DProcs.Raumgrafik(CL3DGlobals.Raumgrafik, CL3DGlobals.Raumfaktor, ref CL3DGlobals.RaumbodenRect, out CLife3D_AUSGABE.Raumgrafik_3D);
				}

				switch (Darstellung)
				{
					case 1:
					case 3:
						if (Laufebene < 0)
							Laufebene = CLife3D_AUSGABE.EbE;
						int Bis = Laufebene + (Darstellung == 1 ? 1 : Math.Max(1, CL3DGlobals.Ebenen_Schrittweite));
						for (Ebene = Laufebene; Ebene < Bis && Ebene <= CLife3D_AUSGABE.LbE; Ebene++)
							Ebene_zeichnen(Bild, Ebene, Darstellung == 3);
						Ebene = Laufebene + 1;
						Laufebene += Math.Max(1, CL3DGlobals.Ebenen_Schrittweite);
						if (Laufebene > CLife3D_AUSGABE.LbE)
							Laufebene = -1;
						if (Darstellung == 3)
							Ebene = 0;
						break;
					case 2:
						Ebene = CLife3D_AUSGABE.AusgabeEbene;
						Ebene_zeichnen(Bild, Ebene - 1, false);
						break;
					default:
						for (int e = CLife3D_AUSGABE.EbE; e <= CLife3D_AUSGABE.LbE; e++)
							Ebene_zeichnen(Bild, e, true);
						break;
				}

				if (CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_BEIDE_MODI)
				{
					using (Pen Achsenstift = new Pen(CL3DGlobals.ZellenPal[1 + (int)CLIFE3D_PALETTE.Farbe_Ach]))
					{
						Bild.DrawLine(Achsenstift, CL3DGlobals.ClHalbe2 - 1, 0, CL3DGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
					}
				}
				BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
			}

			CLife3D_AUSGABE.CL3DProcs.StatusBarText(0xffff, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend,
				CL3DGlobals.ausgestorben, CL3DGlobals.Generation, Ebene, CL3DGlobals.ZellenAnz, CL3DGlobals.MausZellenPos, CLife3D_AUSGABE.Gestalten_Neu);

			if (Eingabe)
				CL3DGlobals.Aktion = CLIFE_AKTION.GEN_ANWENDUNG;
			else if (Laufebene >= 0)
				CL3DGlobals.Aktion = 5;
			else
				CL3DGlobals.Aktion = 1;
			// Die Pause wird nur für diese Ausgabe ausgesetzt, eine Ebenenfolge läuft zu Ende.
			if (CL3DGlobals.Aktion != 5)
				BGlobals.Pause_Aussetzen = false;
		}

		/// <summary>
		/// Draws the live cells of matrix layer Ebene that lie in the window (from MatrAusgNp on):
		/// flat, or in the room between the near plane (the window, top layer) and the far plane
		/// (RaumbodenRect, layer 0), smaller and darker the farther back. In mode 204 each half of
		/// the window holds one copy. With nur_Konturen a cell whose six face neighbours all live
		/// is left out.
		/// </summary>
		private void Ebene_zeichnen(Graphics Bild, int Ebene, bool Raum)
		{
			short[,] Matrix = CLife3D_AUSGABE.MatrixX;
			int Spalten = CLife3D_AUSGABE.MatrixSpalten;
			int Breite = BGlobals.GDIPlusClientSize.Width;
			float Skala = 1, Tiefe = 0;
			PointF Ursprung = PointF.Empty;

			if (Matrix == null || Ebene < 0 || Ebene >= CLife3D_AUSGABE.MatrixEbenen)
				return;
			CL3DGlobals.Ebenen_Ausgaben++;

			if (Raum)
			{
				Rectangle Boden = Raumboden();
				float Haelfte = CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_BEIDE_MODI ? (float)CL3DGlobals.ClHalbe2 / Breite : 1;
				Tiefe = 1 - (float)Ebene / Math.Max(1, CLife3D_AUSGABE.MatrixEbenen - 1);
				Skala = 1 - (1 - (float)Boden.Width / Breite) * Tiefe;
				Ursprung.X = Boden.X * Tiefe * Haelfte;
				Ursprung.Y = Boden.Y * Tiefe;
			}

			int Zeile0 = CL3DGlobals.MatrAusgNp.Y - 1, Spalte0 = CL3DGlobals.MatrAusgNp.X - 1;
			int ZeileEnde = Math.Min(CLife3D_AUSGABE.LbZ, Zeile0 + CL3DGlobals.FensterGr.Y - 1);
			int SpalteEnde = Math.Min(CLife3D_AUSGABE.LbS, Spalte0 + CL3DGlobals.FensterGr.X - 1);
			float Abstand = Raster * Skala;
			// Versatz der Nachbarbits 0x80 (links) bis 0x01 (links unten) in der Ebene
			int[] Versatz = { -1, -Spalten - 1, -Spalten, -Spalten + 1, 1, Spalten + 1, Spalten, Spalten - 1 };

			for (int Zeile = Math.Max(CLife3D_AUSGABE.EbZ, Zeile0); Zeile <= ZeileEnde; Zeile++)
			{
				for (int Spalte = Math.Max(CLife3D_AUSGABE.EbS, Spalte0); Spalte <= SpalteEnde; Spalte++)
				{
					int MatrPos = Zeile * Spalten + Spalte;
					short Zelle = Matrix[Ebene, MatrPos];
					if ((Zelle & (byte)GenWechselbits.Leben) == 0)
						continue;
					if (CL3DGlobals.nur_Konturen && Innen(Ebene, MatrPos))
						continue;

					Color Farbe;
					short MinGen;
					Zellenfarbe(Zelle, out Farbe, out MinGen);
					if (Raum)
						Farbe = CLife3D_AUSGABE.CL3DProcs.Color_RGBDiv(Farbe, 1 + Tiefe);

					int Nachbarn = 0;
					if (CL3DGlobals.Grafikmodus != CLIFE3D_GLOBALS.IDD_ZELLENFORM)
					{
						for (int i = 0; i < 8; i++)
						{
							if ((Matrix[Ebene, MatrPos + Versatz[i]] & (byte)GenWechselbits.Leben) != 0)
								Nachbarn |= 0x80 >> i;
						}
					}
					PointF Pos = new PointF(Ursprung.X + (Spalte - Spalte0) * Abstand, Ursprung.Y + (Zeile - Zeile0) * Abstand);
					Zelle_zeichnen(Bild, Zellenpinsel, CL3DGlobals.Grafikmodus, Pos, Skala, Nachbarn, Farbe, false);
				}
			}
		}

		/// <summary>
		/// The far plane of the room: the floor that CL3DProcs.Raumgrafik draws, else the same
		/// rectangle computed from Raumfaktor (centred, or in a corner for 3D form 1 and 2).
		/// </summary>
		private Rectangle Raumboden()
		{
			if (CLife3D_AUSGABE.Raumgrafik_3D)
				return CL3DGlobals.RaumbodenRect;

			Size Client = BGlobals.GDIPlusClientSize;
			Rectangle Boden = new Rectangle();
			Boden.Width = (int)(Client.Width / (CL3DGlobals.Raumfaktor.X * 0.5f + 1f));
			Boden.Height = (int)(Client.Height / (CL3DGlobals.Raumfaktor.Y * 0.5f + 1f));
			if (CL3DGlobals.Ebenen_Darstellung == 6)
				Boden.Location = new Point(Client.Width - Boden.Width, Client.Height - Boden.Height);
			else if (CL3DGlobals.Ebenen_Darstellung != 5)
				Boden.Location = new Point((Client.Width - Boden.Width) / 2, (Client.Height - Boden.Height) / 2);
			return Boden;
		}

		/// <summary>
		/// True if the six face neighbours of the cell live (inside the structure).
		/// </summary>
		private bool Innen(int Ebene, int MatrPos)
		{
			short[,] Matrix = CLife3D_AUSGABE.MatrixX;
			int Spalten = CLife3D_AUSGABE.MatrixSpalten;
			int Leben = (byte)GenWechselbits.Leben;

			return Ebene > 0 && Ebene < CLife3D_AUSGABE.MatrixEbenen - 1 &&
				(Matrix[Ebene - 1, MatrPos] & Matrix[Ebene + 1, MatrPos] &
				 Matrix[Ebene, MatrPos - 1] & Matrix[Ebene, MatrPos + 1] &
				 Matrix[Ebene, MatrPos - Spalten] & Matrix[Ebene, MatrPos + Spalten] & Leben) != 0;
		}
	}
	#endregion
}
