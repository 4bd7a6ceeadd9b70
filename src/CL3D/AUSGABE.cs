using System;

namespace CL3D
{
	/// <summary>
	/// Ausgabe einer Generation in der gewählten Ebenendarstellung.
	/// </summary>
	[CLSCompliant(true)]
	public class AUSGABE : EINGABE
	{
		private zenraTra.BASIS_GLOBALS BGlobals;
		private CLIFE3D_GLOBALS CL3DGlobals;
		public CLIFE3D CLife3D_AUSGABE;

		public AUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		public void Ausgabe()
		{
			if (CL3DGlobals.GenNull || CL3DGlobals.AktGen)
				CL3DGlobals.Aktion = 4;
			else
				CL3DGlobals.Aktion = 1;
		}
	}
}
