using System;
using System.Drawing;

namespace CL3D
{
	/// <summary>
	/// Ausgabe einer einzelnen Zelle auf dem Bildschirm und in der Hintergrundbitmap.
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

		public void Zellenausgabe(int Zellenausgabemodus, Graphics Grafik, SolidBrush Pinsel, int Nachbarn, Point Zellenpgr, bool NeueZelle, Color Farbwert, bool Bitmapausgabe)
		{
		}

		public void Zellenfarbe(short Zellenwert, out Color Farbwert, out short MinGen)
		{
			Farbwert = CL3DGlobals.ZellenPal[CLIFE3D_GLOBALS.ZELLFARBANF];
			MinGen = 0;
		}

		public void Farbbits(bool Neu, int MatrPos, int Ebene)
		{
		}
	}
}
