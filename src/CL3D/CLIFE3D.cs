/*
 * Runs one step of the cycle for a three-dimensional cell matrix each time CLife3D is called,
 * first choosing the next value of the shared CL3DGlobals.Aktion and then acting on it: 1 or 3
 * compute through Rechnen, 2 or 5 draw through Ausgabe, and 4 takes input through Eingabe. Before
 * that it may call the inherited Speicherverwaltung to resize the matrix, and a failed resize ends
 * the step with a message box. The Eing flag and the Systemzeit tick stamp carry over between
 * calls, so a new computation is held back as Aktion 10 or 11 until the minimum wait has passed.
 * After the step it may advance the base colours of the user palette, and by comparing with
 * AktionAlt it clears bits of Gestalten_Neu when GEN_ANWENDUNG is entered or left.
 */
using System;
using System.Resources;
using System.Drawing;
namespace CL3D
{
    [CLSCompliant(true)]
    public class CLIFE3D : SPVW
    {
        // 'Nachrichten-Klassen Anfang ==================================================
        private zenraTra.BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;
        /// <summary>
        /// Never assigned in this class; it must be set before a palette step reaches
        /// Schattierungen.
        /// </summary>
        public CLIFE3D_PROCS CL3DProcs;
		// 'Nachrichten-Klassen Ende ====================================================
        private int Systemzeit, Wartezeit;
        /// <summary>
        /// Aktion at the end of the previous call, used only to detect entering or leaving
        /// GEN_ANWENDUNG.
        /// </summary>
        private int AktionAlt;
        /// <summary>
        /// Zellen_d value for which Grafik_Init last ran; it starts at 0, so the first call that
        /// resizes the matrix while the display dialog exists also reinitialises the dialog, unless
        /// Zellen_d is 0.
        /// </summary>
        private float HzZellen_d;
        /// <summary>
        /// True once the previous stage has finished and a new one may start; it is false while
        /// Rechnen or Ausgabe is in progress and is set again once Aktion moves on.
        /// </summary>
        private bool Eing;
        public bool Rollbalken_Grafik;

        public int AusgabeEbene;
        public int MatrixEbenen;
        public int MatrixZeilen;
        public int MatrixSpalten;
        // 'Fokus-Variablen Anfang ======================================================
        public int EbZ;
        /// <summary>
        /// EbZ/LbZ, EbS/LbS and EbE/LbE are the first and last occupied row, column and layer; SPVW
        /// clamps them to between 1 and size minus 2 when cells exist and zeroes them when it
        /// rebuilds an empty matrix.
        /// </summary>
        public int LbZ;
        public int EbS;
        public int LbS;
        public int EbE;
        public int LbE;
        // 'Fokus-Variablen Ende ========================================================
        public short[,] MatrixX;
        /// <summary>
        /// MatrixX is laid out as [layer, row * MatrixSpalten + column], ZproZ as [layer, row] and
        /// ZproS as [layer, column]; Speicherverwaltung replaces all three together.
        /// </summary>
        public int[,] ZproZ;
        public int[,] ZproS;
        public bool Error;
        public System.Drawing.Point FZGrNeu;
        /// <summary>
        /// Set to 255 by Speicherverwaltung after each reallocation that succeeds.
        /// </summary>
        public int Transfer;
        public int NeueEingabe;
        public int Gen_0_Eing;
        public int Gestalten_Neu;
        public bool Raumgrafik_3D;

	    /// <summary>
	    /// Eing starts true so the first call can reach the resize and output path; the matrix
	    /// arrays stay null until Speicherverwaltung allocates them.
	    /// </summary>
	    public CLIFE3D(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
            : base(BasisGlobals, CLife3DGlobals)
        {
            // 'Nachrichten-Klassen Anfang ==================================================
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            // 'Nachrichten-Klassen Ende ====================================================
		    Eing = true;
		    MatrixX = null;
            ZproZ = ZproS = null;
            AusgabeEbene = 8;
        }

        public void CLife3D()
        {
		    //  Programmablauf wird in Abhaengigkeit von den
		    //  gewaehlten Einstellungen gesteuert
            //==============================================================================
            if ((Eing && (CL3DGlobals.Ausgabezwang || CL3DGlobals.Aktion == 2)) || (CL3DGlobals.Ausgabezwang && CL3DGlobals.Aktion != 1 && CL3DGlobals.Aktion != 3) || (CL3DGlobals.HzGenNull)) {
                // Resizing runs when output is forced or pending and the previous stage is done,
                // when output is forced outside Aktion 1 and 3, or on a fresh empty start
                // (HzGenNull).
                Speicherverwaltung();
                // On failure nothing is computed or drawn in this call: GenNull is cleared and the
                // click handler of the fifth item of the first main menu is invoked.
                if (Error) {
                    System.Media.SystemSounds.Exclamation.Play();
                    System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    CL3DGlobals.GenNull = false;
                    CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4], new System.EventArgs());
                    return;
                }
                // HzZellen_d only follows Zellen_d while the dialog exists, so a dialog opened
                // later still sees the change.
                if ((CL3DGlobals.Zellen_d != HzZellen_d) && (CL3DGlobals.Color3DLIFE.Darstellung_Dialog != null)) {
                    CL3DGlobals.Color3DLIFE.Darstellung_Dialog.Grafik_Init(true, false);
                    HzZellen_d = CL3DGlobals.Zellen_d;
                }

                // Forced output repaints the background from the palette and always leads to an
                // output step.
                if (CL3DGlobals.Ausgabezwang) {
                    CL3DGlobals.Color3DLIFE.BackColor = CL3DGlobals.ZellenPal[(int)CLIFE3D_PALETTE.Farbe_Hg];
                    CL3DGlobals.Aktion = 2;
                }
            }
            // With live cells and no fresh start this stays in output (Aktion 2), turning a new
            // generation request into forced output; otherwise it switches to GEN_ANWENDUNG and
            // lifts the pause hold.
            if ((CL3DGlobals.GenNull) || ((CL3DGlobals.AktGen && Eing) || CL3DGlobals.Aktion == 2)) {
                if ((CL3DGlobals.ZellenAnz > 0) && !(CL3DGlobals.HzGenNull)) {
                    if (CL3DGlobals.Ausgabezwang || CL3DGlobals.Aktion == 2 || CL3DGlobals.Aktion == 3) {
                        if (CL3DGlobals.AktGen && Eing)
                            CL3DGlobals.Ausgabezwang = true;
                        CL3DGlobals.Aktion = 2;
                    }
                    else {
                        BGlobals.Pause_Aussetzen = false;
                        CL3DGlobals.Aktion = CLIFE_AKTION.GEN_ANWENDUNG;
                    }
                }
                else {
                    BGlobals.Pause_Aussetzen = false;
                    CL3DGlobals.Aktion = CLIFE_AKTION.GEN_ANWENDUNG;
                }
            }
            else {
                // Wartezeit is the time since Systemzeit in 10 ms units; it is not remeasured
                // during Aktion 3, so it keeps the value from the last measurement.
                if (Eing) {
                    if (CL3DGlobals.Aktion != 3)
                        Wartezeit = (System.Environment.TickCount - Systemzeit) / 10;
                }
                // In a layer sequence (5 or 11) the wait uses Ebenen_Mindestzeit, and Aktion 11
                // repeats until it has passed, then becomes 2. Otherwise Aktion 10 holds the step
                // while Ende is set or Mindestzeit has not passed, unless Pause_Aussetzen is set;
                // a Mindestzeit of 50 means 500 ms.
                if (Eing && ((CL3DGlobals.Aktion == 5) || (CL3DGlobals.Aktion == 11)) && (Wartezeit < CL3DGlobals.Ebenen_Mindestzeit)) {
                    CL3DGlobals.Aktion = 11;
                }
                else if ((Eing && CL3DGlobals.Ende) || ((Eing && (CL3DGlobals.Aktion != 3) && (CL3DGlobals.Aktion != 5) && (CL3DGlobals.Aktion != 11) && !BGlobals.Pause_Aussetzen && Wartezeit < CL3DGlobals.Mindestzeit))) {
                    CL3DGlobals.Aktion = 10;
                }
                else if (CL3DGlobals.Aktion == 5 || CL3DGlobals.Aktion == 11) {
                    CL3DGlobals.Aktion = 2;
                }
                else {
                    CL3DGlobals.Aktion = 1;
                }
            }

            // Values without a case, such as 10 and 11, do nothing here and are evaluated again on
            // the next call.
            switch (CL3DGlobals.Aktion) {
                case 1:
                case 3:
                    Eing = false;
                    // A step width of 0 or less skips the computation and goes straight to output.
                    if (CL3DGlobals.Schrittweite > 0)
                        Rechnen();
                    else
                        CL3DGlobals.Aktion = 2;
                    if (CL3DGlobals.Aktion == 2)
                        Eing = true;
                    break;
                case 2:
                case 5:
                    Eing = false;
                    Ausgabe();
                    // Ausgabe sets the next Aktion, and only these values mark the output as
                    // finished; Systemzeit restarts for 1 and 5, which begin the next timed wait.
                    if (CL3DGlobals.Aktion == 1 || CL3DGlobals.Aktion == 3 || CL3DGlobals.Aktion == CLIFE_AKTION.GEN_ANWENDUNG || CL3DGlobals.Aktion == 5) {
                        Eing = true;
                        if (CL3DGlobals.Aktion == 1 || CL3DGlobals.Aktion == 5) {
                            Systemzeit = System.Environment.TickCount;
                        }
                    }
                    break;
                case 4:
                    // Bit 128 of Gestalten_Neu forces Eingabe even when SymbolSize is set.
                    if (!(BGlobals.SymbolSize) || ((Gestalten_Neu & 128) != 0))
                        Eingabe();
                    break;
            }

            // 'Einsetzen automatisch fortlaufender Grundfarben innerhalb der Strukturen ...
            // ' fortlaufender RGB-Grundfarben im Paletten-Array:
            if (Eing && CL3DGlobals.Grundfarben_fortlaufend && (CL3DGlobals.ZellenPal == CL3DGlobals.ZPalAnwender) && (CL3DGlobals.Aktion == 2)) {
                // Runs only after a finished stage when the user palette is the active one (the
                // same array) and output comes next.
                int I, Wert, Rot, Grun, Blau;
                // Every 16th entry from index 3 gets Grundfarbenzuwachs added channel by channel,
                // read as 0xRRGGBB; each sum wraps modulo 256 through the masks, so red 250 plus
                // 10 gives 4, and alpha is kept.
                for (I = 3; I < CLIFE3D_GLOBALS.ZELLENFARBEN; I += 16) {
                    Rot = (int)(((uint)CL3DGlobals.Grundfarbenzuwachs >> 16) & 255);
                    Grun = (int)(((uint)CL3DGlobals.Grundfarbenzuwachs >> 8) & 255);
                    Blau = (int)(((uint)CL3DGlobals.Grundfarbenzuwachs) & 255);
                    Wert = ((CL3DGlobals.ZPalAnwender[I].R + Rot) << 16) & 16711680;
                    Wert |= ((CL3DGlobals.ZPalAnwender[I].G + Grun) << 8) & 65280;
                    Wert |= ((CL3DGlobals.ZPalAnwender[I].B + Blau) & 255);
                    Wert |= (CL3DGlobals.ZPalAnwender[I].A << 24);
                    CL3DGlobals.ZPalAnwender[I] = System.Drawing.Color.FromArgb(Wert);
                }
                
                // The shadings are rebuilt from the new base colours before the palette dialog is
                // refreshed.
                CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
                if (CL3DGlobals.Color3DLIFE.Darstellung_Dialog != null)
                    CL3DGlobals.Color3DLIFE.Darstellung_Dialog.Palette_Init(false, false, true);
            }
		
            // Entering GEN_ANWENDUNG with cells present, or leaving it without AktGen, keeps only
            // bits 0 to 4 and 7 of Gestalten_Neu: 191 clears bit 6 and every bit above 7, and 223
            // clears bit 5.
            if ((CL3DGlobals.Aktion == CLIFE_AKTION.GEN_ANWENDUNG && AktionAlt != CLIFE_AKTION.GEN_ANWENDUNG && CL3DGlobals.ZellenAnz > 0) || (AktionAlt == CLIFE_AKTION.GEN_ANWENDUNG && CL3DGlobals.Aktion != CLIFE_AKTION.GEN_ANWENDUNG && !(CL3DGlobals.AktGen))) {
                Gestalten_Neu &= 191;
                Gestalten_Neu &= 223;
            }

            AktionAlt = CL3DGlobals.Aktion;
        }
    }
}
