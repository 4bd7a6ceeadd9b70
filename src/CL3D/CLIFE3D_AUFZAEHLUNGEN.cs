using System;

namespace CL3D
{
	/// <summary>
	/// Values of CLIFE3D_GLOBALS.Aktion that are compared by name.
	/// </summary>
	[CLSCompliant(true)]
	public static class CLIFE_AKTION
	{
		/// <summary>
		/// Cells are entered (generation 0 or the current generation); CLIFE3D.CLife3D() then
		/// calls Eingabe().
		/// </summary>
		public const int GEN_ANWENDUNG = 4;
	}

	/// <summary>
	/// Bits of the low byte of a cell in MatrixX. The high byte holds the colour step that
	/// ZELLENAUSGABE.Farbbits stores.
	/// </summary>
	[Flags]
	public enum GenWechselbits : byte
	{
		Leben = 1,          // Zelle lebt in der aktuellen Generation
		Vordergrund = 2,    // Zelle wird im Zeichenlauf ausgegeben
		Neu = 4             // Zelle lebt in der nächsten Generation (nur während Rechnen)
	}

	/// <summary>
	/// Bit of CLIFE3D.Gestalten_Neu: the shape in Gen_0_Koord is put into a new matrix.
	/// </summary>
	public enum MatrAuswg : byte
	{
		NeueMatrix = 1
	}

	/// <summary>
	/// Bit of CLIFE3D.NeueEingabe: a clicked cell is still to be recorded in Gen_0_Koord.
	/// </summary>
	public enum Ereignisbit_NeueEingabe : byte
	{
		Zelleneingabe = 1
	}

	/// <summary>
	/// Bit of CLIFE3D.Gen_0_Eing: the next cell of a new generation 0 starts a new Gen_0_Koord
	/// list with the current rule.
	/// </summary>
	public enum Ereignisbit_Gen0Eingabe : byte
	{
		RandomRuleEdit = 1
	}

	/// <summary>
	/// Roles in the cell palettes: Farbe_Hg is index 0, the background; Farbe_Ach counts from the
	/// fixed colours at index 1, so the axis line of mode 204 takes index 2.
	/// </summary>
	public enum CLIFE3D_PALETTE : byte
	{
		Farbe_Hg = 0,
		Farbe_Ach = 1
	}
}
