using System;
using System.Windows.Forms;

namespace CL3D
{
	#region Generationenberechnung
	/// <summary>
	/// Berechnung der nächsten Generation: eine lebende Zelle mit n lebenden Nachbarn (von 26)
	/// bleibt, wenn Bit n von RRLeben gesetzt ist, eine tote Zelle entsteht, wenn Bit n von RRNeue
	/// gesetzt ist.
	/// </summary>
	[CLSCompliant(true)]
	public class RECHNEN : AUSGABE
	{
		private zenraTra.BASIS_GLOBALS BGlobals;
		private CLIFE3D_GLOBALS CL3DGlobals;
		public CLIFE3D CLife3D_RECHNEN;

		// Prüfsummen der zuletzt berechneten und der vorletzten Generation, für "alternierend"
		private long Pruefsumme_Neu, Pruefsumme_Alt;
		private bool Pruefsummen_gueltig;

		public RECHNEN(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		/// <summary>
		/// Computes one generation over the occupied bounds and the empty layer, row and column
		/// around them, never over the outer border of the matrix that SPVW keeps empty. Keeps
		/// ZproZ, ZproS, ZellenAnz, the bounds and the colour bits in step, counts Generation and
		/// reports extinct, constant and alternating (period 2) generations; the last two end the
		/// run (Ende), but not with Gestalten, which goes on to its next rule change or restart.
		/// Aktion becomes 2 when an output is due (every Schrittweite generations, on one of those
		/// states, or when the structure reaches the border, so that SPVW enlarges the matrix),
		/// else 3.
		/// </summary>
		public void Rechnen()
		{
			CLIFE3D Z = CLife3D_RECHNEN;
			short[,] Matrix = Z.MatrixX;
			int Spalten = Z.MatrixSpalten;
			int Ebenenzellen = Z.MatrixZeilen * Spalten;
			int Leben = (byte)GenWechselbits.Leben, Neu = (byte)GenWechselbits.Neu;

			// Nach dem Umspeichern durch SPVW liegen die Zellen an anderen Stellen.
			if (Z.Transfer != 0)
			{
				Z.Transfer = 0;
				Pruefsummen_gueltig = false;
			}

			int E0 = Math.Max(1, Z.EbE - 1), E1 = Math.Min(Z.MatrixEbenen - 2, Z.LbE + 1);
			int Z0 = Math.Max(1, Z.EbZ - 1), Z1 = Math.Min(Z.MatrixZeilen - 2, Z.LbZ + 1);
			int S0 = Math.Max(1, Z.EbS - 1), S1 = Math.Min(Spalten - 2, Z.LbS + 1);
			if (CL3DGlobals.ZellenAnz == 0)
				E1 = E0 - 1;
			long Summe_Alt = 0, Summe_Neu = 0;
			// Die neue Generation wird vorab gezählt: ihre neuen Zellen bekommen ihre Farbstufe.
			CL3DGlobals.Generation++;

			// 1. Durchlauf: Nachbarn zählen, Folgezustand in das Bit Neu, Farbe der neuen Zellen
			// aus den Eltern der alten Generation
			for (int Ebene = E0; Ebene <= E1; Ebene++)
			{
				for (int Zeile = Z0; Zeile <= Z1; Zeile++)
				{
					for (int Spalte = S0; Spalte <= S1; Spalte++)
					{
						int MatrPos = Zeile * Spalten + Spalte;
						int Nachbarn = 0;
						for (int e = Ebene - 1; e <= Ebene + 1; e++)
						{
							for (int Pos = MatrPos - Spalten; Pos <= MatrPos + Spalten; Pos += Spalten)
							{
								Nachbarn += (Matrix[e, Pos - 1] & Leben) + (Matrix[e, Pos] & Leben) + (Matrix[e, Pos + 1] & Leben);
							}
						}
						bool Lebt = (Matrix[Ebene, MatrPos] & Leben) != 0;
						if (Lebt)
						{
							Nachbarn--;
							Summe_Alt = unchecked(Summe_Alt * 1000003 + Ebene * Ebenenzellen + MatrPos);
						}
						if (((Lebt ? CL3DGlobals.RRLeben : CL3DGlobals.RRNeue) >> Nachbarn & 1) != 0)
						{
							Matrix[Ebene, MatrPos] |= (short)Neu;
							if (!Lebt)
								Farbbits(true, MatrPos, Ebene);
						}
					}
				}
			}

			// 2. Durchlauf: neue Generation übernehmen, Zähler, Grenzen und Prüfsumme
			long Anzahl = 0;
			int Aenderungen = 0;
			Z.EbE = Z.EbZ = Z.EbS = int.MaxValue;
			Z.LbE = Z.LbZ = Z.LbS = 0;
			for (int Ebene = E0; Ebene <= E1; Ebene++)
			{
				for (int Zeile = Z0; Zeile <= Z1; Zeile++)
				{
					for (int Spalte = S0; Spalte <= S1; Spalte++)
					{
						int MatrPos = Zeile * Spalten + Spalte;
						short Zelle = Matrix[Ebene, MatrPos];
						bool Lebt = (Zelle & Leben) != 0;
						if ((Zelle & Neu) == 0)
						{
							if (Lebt)
							{
								Aenderungen++;
								Z.ZproZ[Ebene, Zeile]--;
								Z.ZproS[Ebene, Spalte]--;
							}
							Matrix[Ebene, MatrPos] = 0;
							continue;
						}
						if (Lebt)
						{
							Farbbits(false, MatrPos, Ebene);
						}
						else
						{
							Aenderungen++;
							Z.ZproZ[Ebene, Zeile]++;
							Z.ZproS[Ebene, Spalte]++;
						}
						Matrix[Ebene, MatrPos] = (short)(Matrix[Ebene, MatrPos] & ~Neu | (byte)(GenWechselbits.Leben | GenWechselbits.Vordergrund));
						Anzahl++;
						Summe_Neu = unchecked(Summe_Neu * 1000003 + Ebene * Ebenenzellen + MatrPos);
						Z.EbE = Math.Min(Z.EbE, Ebene);
						Z.LbE = Math.Max(Z.LbE, Ebene);
						Z.EbZ = Math.Min(Z.EbZ, Zeile);
						Z.LbZ = Math.Max(Z.LbZ, Zeile);
						Z.EbS = Math.Min(Z.EbS, Spalte);
						Z.LbS = Math.Max(Z.LbS, Spalte);
					}
				}
			}
			if (Anzahl == 0)
				Z.EbE = Z.EbZ = Z.EbS = 0;
			CL3DGlobals.ZellenAnz = Anzahl;

			CL3DGlobals.ausgestorben = Anzahl == 0;
			CL3DGlobals.konstant = Anzahl > 0 && Aenderungen == 0;
			// Periode 2: die neue Generation gleicht der vorletzten, und die alte ist die zuletzt
			// berechnete (keine Eingabe dazwischen).
			CL3DGlobals.alternierend = Anzahl > 0 && Aenderungen > 0 && Pruefsummen_gueltig &&
				Summe_Alt == Pruefsumme_Neu && Summe_Neu == Pruefsumme_Alt;
			Pruefsumme_Alt = Summe_Alt;
			Pruefsumme_Neu = Summe_Neu;
			Pruefsummen_gueltig = true;
			if ((CL3DGlobals.konstant || CL3DGlobals.alternierend) && !CL3DGlobals.Gestalten)
				CL3DGlobals.Ende = true;

			if (CL3DGlobals.Gestalten)
				Gestalten();

			if (CL3DGlobals.Generation % Math.Max(1, CL3DGlobals.Schrittweite) == 0 || CL3DGlobals.ausgestorben || CL3DGlobals.Ende ||
				Z.EbE <= 1 || Z.EbZ <= 1 || Z.EbS <= 1 ||
				Z.LbE >= Z.MatrixEbenen - 2 || Z.LbZ >= Z.MatrixZeilen - 2 || Z.LbS >= Spalten - 2)
			{
				CL3DGlobals.Aktion = 2;
			}
			else
			{
				CL3DGlobals.Aktion = 3;
				Z.CL3DProcs.StatusBarText_Init(true);
			}
		}

		/// <summary>
		/// Automatic shapes (full version): after Gen_Ende generations, or when the shape died out,
		/// it starts again from Gen_0_Koord with its own rule (after asking, with Gen0_Nachfrage);
		/// every Gen_Wechsel generations the rule changes: by the step widths Schrw_Leben and
		/// Schrw_Neue (at random up to them with Schrw_Zufall), or with ausRRListe to the next
		/// rule (a random one) of the rule list from entry Schrw_Leben to entry Schrw_Neue.
		/// </summary>
		private void Gestalten()
		{
			CLIFE3D Z = CLife3D_RECHNEN;
			Random Zufall = BGlobals.rand;
			int Generation = CL3DGlobals.Generation;

			if (CL3DGlobals.ausgestorben)
			{
				// Gen_0_ausgest zeigt "ausgestorben" eine Sekunde lang, dann lädt Eingabe die Gestalt.
				Z.Gestalten_Neu = 0xFF;
				CL3DGlobals.RRLeben = CL3DGlobals.Gen0_RRLeben;
				CL3DGlobals.RRNeue = CL3DGlobals.Gen0_RRNeue;
			}
			else if (Generation % Math.Max(1, CL3DGlobals.Gen_Ende) == 0)
			{
				if (!CL3DGlobals.Gen0_Nachfrage ||
					MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					CL3DGlobals.RRLeben = CL3DGlobals.Gen0_RRLeben;
					CL3DGlobals.RRNeue = CL3DGlobals.Gen0_RRNeue;
					Z.Gestalten_Neu = 0xFF;
					CL3DGlobals.Ausgabezwang = CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = true;
				}
			}
			else if (Generation % Math.Max(1, CL3DGlobals.Gen_Wechsel) == 0)
			{
				if (CL3DGlobals.ausRRListe)
				{
					// Beide Enden liegen in der Regelliste (0 bis MAXRRINDEX).
					int Von = Math.Min(CLIFE3D_GLOBALS.MAXRRINDEX, Math.Max(0, Math.Min(CL3DGlobals.Schrw_Leben, CL3DGlobals.Schrw_Neue) - 1));
					int Bis = Math.Min(CLIFE3D_GLOBALS.MAXRRINDEX, Math.Max(0, Math.Max(CL3DGlobals.Schrw_Leben, CL3DGlobals.Schrw_Neue) - 1));
					if (CL3DGlobals.Schrw_Zufall)
						CL3DGlobals.RRIndex = Zufall.Next(Von, Bis + 1);
					else if (CL3DGlobals.RRIndex < Von || CL3DGlobals.RRIndex >= Bis)
						CL3DGlobals.RRIndex = Von;
					else
						CL3DGlobals.RRIndex++;
					Z.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
				}
				else
				{
					int Schritt_Leben = CL3DGlobals.Schrw_Zufall ? Zufall.Next(CL3DGlobals.Schrw_Leben + 1) : CL3DGlobals.Schrw_Leben;
					int Schritt_Neue = CL3DGlobals.Schrw_Zufall ? Zufall.Next(CL3DGlobals.Schrw_Neue + 1) : CL3DGlobals.Schrw_Neue;
					// Neue ohne Bit 0 (keine Geburt ohne Nachbarn): 26 Bits ab Bit 1
					CL3DGlobals.RRLeben = (CL3DGlobals.RRLeben + Schritt_Leben) & CLIFE3D_GLOBALS.SCHRW_LEBEN_MAX;
					CL3DGlobals.RRNeue = ((CL3DGlobals.RRNeue >> 1) + Schritt_Neue & CLIFE3D_GLOBALS.SCHRW_NEUE_MAX) << 1;
				}
				CL3DGlobals.Ende = CL3DGlobals.konstant = CL3DGlobals.alternierend = false;
			}
		}
	}
	#endregion
}
