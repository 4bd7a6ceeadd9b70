using System;

namespace CL3D
{
	/// <summary>
	/// Berechnung der nächsten Generation nach der gewählten Rechenregel.
	/// </summary>
	[CLSCompliant(true)]
	public class RECHNEN : AUSGABE
	{
		private zenraTra.BASIS_GLOBALS BGlobals;
		private CLIFE3D_GLOBALS CL3DGlobals;
		public CLIFE3D CLife3D_RECHNEN;

		public RECHNEN(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		public void Rechnen()
		{
			CL3DGlobals.Aktion = 2;
		}
	}
}
