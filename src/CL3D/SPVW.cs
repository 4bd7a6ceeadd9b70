/*
 * Keeps the cell matrix sized and placed for the current window, working on the matrix fields of
 * the CLIFE3D object held in CLife3D_SPVW, with Speicherverwaltung as the entry point.
 * FensterGroesse turns the client area into a window size in cells, and ZellenDm adjusts the cell
 * size until the occupied block leaves enough margin; the two repeat until Zellen_d stops
 * changing. GrKontr then sets the new layer, row and column counts and returns the shifts at the
 * front, top and left. Speicheranf allocates fresh arrays, and the occupied block of each table is
 * copied to its shifted place. If allocation fails twice, the old sizes are restored and Error
 * stays set for the caller.
 */
using System;
namespace CL3D
{
    [CLSCompliant(true)]
    public class SPVW : RECHNEN
    {
        //'Nachrichten-Klassen Anfang ==================================================
        private zenraTra.BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;
        /// <summary>
        /// Object whose sizes, focus bounds and arrays are read and replaced; it must be assigned
        /// before Speicherverwaltung, whose first lines read its sizes outside any try block.
        /// </summary>
        public CLIFE3D CLife3D_SPVW;
        //'Nachrichten-Klassen Ende ====================================================
        private short[,] MatrixY;


        public SPVW(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
            : base(BasisGlobals, CLife3DGlobals)
        {
            //'Nachrichten-Klassen Anfang ==================================================
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            //'Nachrichten-Klassen Ende ====================================================
        }

        /// <summary>
        /// Errors are reported only through CLife3D_SPVW.Error; exceptions are logged and never
        /// passed on.
        /// </summary>
        public void Speicherverwaltung()
        {
            int[,] HzZproZ, HzZproS;
            int MatrVorneVersch = 0, MatrHintenVersch = 0, MatrObenVersch = 0, MatrLinksVersch = 0, MatrUntenVersch = 0, MatrRechtsVersch = 0;
            System.Drawing.Point FensterGrAlt = new System.Drawing.Point(0, 0), BelSpGr = new System.Drawing.Point(0, 0);
            int HzMatrixEbenen = CLife3D_SPVW.MatrixEbenen, HzMatrixZeilen = CLife3D_SPVW.MatrixZeilen, HzMatrixSpalten = CLife3D_SPVW.MatrixSpalten;
            int HzEbE, HzEbZ, HzEbS, HzLbE, HzLbZ, HzLbS;
            float HzZell_d;
            int I, J, X, Y;

            try {
                // A fresh empty start first resets the cell size through Zellen_d_Array_Index with
                // the argument 16.
                if (CL3DGlobals.HzGenNull)
                    CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, 16);
                CLife3D_SPVW.Error = false;
                FensterGrAlt.X = CL3DGlobals.FensterGr.X;
                FensterGrAlt.Y = CL3DGlobals.FensterGr.Y;
                // ZellenDm works on copies of the window size and may change Zellen_d, so the size
                // is recomputed until Zellen_d is stable; without ZPGrvar, or on a fresh start,
                // the loop runs once.
                do {
                    HzZell_d = CL3DGlobals.Zellen_d;
                    FensterGroesse(ref CL3DGlobals.FensterGr, ref BelSpGr);
                    if ((CL3DGlobals.HzGenNull == false) && (CL3DGlobals.ZPGrvar))
                        ZellenDm(CL3DGlobals.FensterGr, BelSpGr);
                } while (HzZell_d != CL3DGlobals.Zellen_d);
                // An unchanged axis is stored as 0, so GrKontr reads a nonzero value as a changed
                // window on that axis.
                if (FensterGrAlt.X == CL3DGlobals.FensterGr.X)
                    FensterGrAlt.X = 0;
                if (FensterGrAlt.Y == CL3DGlobals.FensterGr.Y)
                    FensterGrAlt.Y = 0;
                GrKontr(ref CLife3D_SPVW.FZGrNeu, ref MatrVorneVersch, ref MatrHintenVersch, ref MatrObenVersch, ref MatrLinksVersch, ref MatrUntenVersch, ref MatrRechtsVersch, CL3DGlobals.FensterGr, FensterGrAlt, BelSpGr);
            }
            catch (Exception Ausnahme) {
                CLife3D_SPVW.Error = true;
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
                return;
            }
            // Nothing is reallocated when all three sizes are unchanged and no data has to move at
            // the front, top or left; shifts at the back, bottom or right only change sizes, which
            // the first test already covers.
            if ((HzMatrixEbenen == CLife3D_SPVW.MatrixEbenen) && (HzMatrixZeilen == CLife3D_SPVW.MatrixZeilen) && (HzMatrixSpalten == CLife3D_SPVW.MatrixSpalten))
                if ((MatrVorneVersch == 0) && (MatrObenVersch == 0) && (MatrLinksVersch == 0) && (CL3DGlobals.HzGenNull == false))
                    return;
            try {
                // The old tables and focus bounds are kept because the copies below read from them
                // after Speicheranf has replaced ZproZ and ZproS.
                HzZproZ = CLife3D_SPVW.ZproZ;
                HzZproS = CLife3D_SPVW.ZproS;
                HzEbE = CLife3D_SPVW.EbE;
                HzEbZ = CLife3D_SPVW.EbZ;
                HzEbS = CLife3D_SPVW.EbS;
                HzLbE = CLife3D_SPVW.LbE;
                HzLbZ = CLife3D_SPVW.LbZ;
                HzLbS = CLife3D_SPVW.LbS;
                // The first attempt logs a failed allocation; a single silent retry follows. If
                // both fail, Error stays set and the old arrays and sizes are put back, because
                // MatrixX is only replaced after the allocation succeeds.
                Speicheranf(true);
                if (CLife3D_SPVW.Error)
                    Speicheranf(false);
                if (CLife3D_SPVW.Error) {
                    CLife3D_SPVW.ZproZ = HzZproZ;
                    CLife3D_SPVW.ZproS = HzZproS;
                    CLife3D_SPVW.MatrixEbenen = HzMatrixEbenen;
                    CLife3D_SPVW.MatrixZeilen = HzMatrixZeilen;
                    CLife3D_SPVW.MatrixSpalten = HzMatrixSpalten;
                    return;
                }
                else if (CL3DGlobals.ZellenAnz != 0) {
                    // The focus box moves by the same shifts as the data and is then clamped so at
                    // least one free cell remains on each side; the output origin is kept at 3 or
                    // more.
                    CLife3D_SPVW.EbE += MatrVorneVersch;
                    CLife3D_SPVW.LbE += MatrVorneVersch;
                    CLife3D_SPVW.EbS += MatrLinksVersch;
                    CLife3D_SPVW.LbS += MatrLinksVersch;
                    CLife3D_SPVW.EbZ += MatrObenVersch;
                    CLife3D_SPVW.LbZ += MatrObenVersch;
                    if (CLife3D_SPVW.EbE < 1)
                        CLife3D_SPVW.EbE = 1;
                    if (CLife3D_SPVW.EbS < 1)
                        CLife3D_SPVW.EbS = 1;
                    if (CLife3D_SPVW.EbZ < 1)
                        CLife3D_SPVW.EbZ = 1;
                    if (CLife3D_SPVW.LbE > (CLife3D_SPVW.MatrixEbenen - 2))
                        CLife3D_SPVW.LbE = CLife3D_SPVW.MatrixEbenen - 2;
                    if (CLife3D_SPVW.LbS > (CLife3D_SPVW.MatrixSpalten - 2))
                        CLife3D_SPVW.LbS = CLife3D_SPVW.MatrixSpalten - 2;
                    if (CLife3D_SPVW.LbZ > (CLife3D_SPVW.MatrixZeilen - 2))
                        CLife3D_SPVW.LbZ = CLife3D_SPVW.MatrixZeilen - 2;
                    if (CL3DGlobals.MatrAusgNp.X < 3)
                        CL3DGlobals.MatrAusgNp.X = 3;
                    if (CL3DGlobals.MatrAusgNp.Y < 3)
                        CL3DGlobals.MatrAusgNp.Y = 3;
                }

                if ((CL3DGlobals.HzGenNull == false) && (CL3DGlobals.ZellenAnz != 0)) {
                    // For each occupied layer, copies the occupied slice of the row and column
                    // tables. Offsets are in bytes over the row-major [layer, index] layout: layer
                    // 2, row 5 with 40 rows is element 85, byte 340.
                    I = HzEbE;
                    J = CLife3D_SPVW.EbE;
                    while (I <= HzLbE) {
						System.Buffer.BlockCopy(HzZproZ, (I * HzMatrixZeilen + HzEbZ) * 4, CLife3D_SPVW.ZproZ, (J * CLife3D_SPVW.MatrixZeilen + CLife3D_SPVW.EbZ) * 4, (HzLbZ - HzEbZ + 1) * 4);
						System.Buffer.BlockCopy(HzZproS, (I * HzMatrixSpalten + HzEbS) * 4, CLife3D_SPVW.ZproS, (J * CLife3D_SPVW.MatrixSpalten + CLife3D_SPVW.EbS) * 4, (HzLbS - HzEbS + 1) * 4);
                        I += 1;
                        J += 1;
                    }
                }
                else {
                    // With no cells, or on a fresh start, nothing is copied; the new arrays stay
                    // zero-filled and the focus box is reset to 0.
                    CLife3D_SPVW.EbE = CLife3D_SPVW.LbE = 0;
                    CLife3D_SPVW.EbZ = CLife3D_SPVW.LbZ = 0;
                    CLife3D_SPVW.EbS = CLife3D_SPVW.LbS = 0;
                }

                if ((CL3DGlobals.HzGenNull == false) && (CL3DGlobals.ZellenAnz != 0)) {
                    X = HzEbE;
                    Y = CLife3D_SPVW.EbE;
                    while (X <= HzLbE) {
                        I = (HzEbZ * HzMatrixSpalten + HzEbS);
                        J = (CLife3D_SPVW.EbZ * CLife3D_SPVW.MatrixSpalten + CLife3D_SPVW.EbS);
                        while (I <= ((HzLbZ * HzMatrixSpalten + HzEbS))) {
							System.Buffer.BlockCopy(CLife3D_SPVW.MatrixX, ((X * HzMatrixZeilen * HzMatrixSpalten) + I) * 2, MatrixY, ((Y * CLife3D_SPVW.MatrixZeilen * CLife3D_SPVW.MatrixSpalten) + J) * 2, (HzLbS - HzEbS + 1) * 2);
                            I += HzMatrixSpalten;
                            J += CLife3D_SPVW.MatrixSpalten;
                        }
                        X += 1;
                        Y += 1;
                    }
                }

                // MatrixX and MatrixY now refer to the same array; the next Speicheranf gives
                // MatrixY a new one, so the copy above still reads the previous matrix.
                CLife3D_SPVW.MatrixX = MatrixY;
                CLife3D_SPVW.Transfer = 255;

            }
            catch (Exception Ausnahme) {
                CLife3D_SPVW.Error = true;
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
                return;
            }
            // Memory use in MiB, at 2 bytes per cell and 4 per table entry; an early return above
            // leaves the previous figure in place.
            float MS1, MS2, MS3;
            MS1 = (CLife3D_SPVW.MatrixX.Length * 2);
            MS2 = (CLife3D_SPVW.ZproZ.Length * 4);
            MS3 = (CLife3D_SPVW.ZproS.Length * 4);
            CL3DGlobals.Matrix_Speicherbedarf = ((MS1 + MS2 + MS3) / 1048576.0f);
        }

        /// <summary>
        /// Computes how many cells fit across and down. With Dezimaler_Z_d, a ZPGr above 4 divides
        /// the pixel size by ZPGr, and otherwise by the fractional Zellen_d with truncation.
        /// Without it, a negative ZPGr multiplies instead, so ZPGr -2 on 800 pixels gives 1600
        /// cells. In IDD_BEIDE_MODI the width comes from ClHalbe2 and is not rounded up.
        /// </summary>
        private void FensterGroesse(ref System.Drawing.Point FensterGr, ref System.Drawing.Point BelSpGr)
        {
            if (CL3DGlobals.Dezimaler_Z_d) {
                if (CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_BEIDE_MODI)
                    if (CL3DGlobals.ZPGr > 4)
                        FensterGr.X = CL3DGlobals.ClHalbe2 / CL3DGlobals.ZPGr;
                    else
                        FensterGr.X = (int)(CL3DGlobals.ClHalbe2 / CL3DGlobals.Zellen_d);
                else {
                    if (CL3DGlobals.ZPGr > 4)
                        FensterGr.X = BGlobals.GDIPlusClientSize.Width / CL3DGlobals.ZPGr;
                    else
                        FensterGr.X = (int)(BGlobals.GDIPlusClientSize.Width / CL3DGlobals.Zellen_d);
                    // A partial cell at the edge counts as a whole one: 1001 pixels at ZPGr 10
                    // gives 101.
                    if ((CL3DGlobals.ZPGr > 0) && ((BGlobals.GDIPlusClientSize.Width % CL3DGlobals.ZPGr) > 0))
                        FensterGr.X = FensterGr.X + 1;
                }
                if (CL3DGlobals.ZPGr > 4)
                    FensterGr.Y = BGlobals.GDIPlusClientSize.Height / CL3DGlobals.ZPGr;
                else
                    FensterGr.Y = (int)(BGlobals.GDIPlusClientSize.Height / CL3DGlobals.Zellen_d);
                if ((CL3DGlobals.ZPGr > 0) && ((BGlobals.GDIPlusClientSize.Height % CL3DGlobals.ZPGr) > 0))
                    FensterGr.Y = FensterGr.Y + 1;
            }
            else {
                if (CL3DGlobals.Grafikmodus == CLIFE3D_GLOBALS.IDD_BEIDE_MODI) {
                    if (CL3DGlobals.ZPGr < 0)
                        FensterGr.X = CL3DGlobals.ClHalbe2 * -(CL3DGlobals.ZPGr);
                    else
                        FensterGr.X = CL3DGlobals.ClHalbe2 / CL3DGlobals.ZPGr;
                }
                else {
                    if (CL3DGlobals.ZPGr < 0)
                        FensterGr.X = BGlobals.GDIPlusClientSize.Width * -(CL3DGlobals.ZPGr);
                    else {
                        FensterGr.X = BGlobals.GDIPlusClientSize.Width / CL3DGlobals.ZPGr;
                        if ((BGlobals.GDIPlusClientSize.Width % CL3DGlobals.ZPGr) > 0)
                            FensterGr.X = FensterGr.X + 1;
                    }
                }
                if (CL3DGlobals.ZPGr < 0)
                    FensterGr.Y = BGlobals.GDIPlusClientSize.Height * -(CL3DGlobals.ZPGr);
                else {
                    FensterGr.Y = BGlobals.GDIPlusClientSize.Height / CL3DGlobals.ZPGr;
                    if ((BGlobals.GDIPlusClientSize.Height % CL3DGlobals.ZPGr) > 0)
                        FensterGr.Y = FensterGr.Y + 1;
                }
            }

            // BelSpGr is the extent of the occupied block in columns and rows, or 0 when there are
            // no cells.
            if (CL3DGlobals.ZellenAnz > 0) {
                BelSpGr.X = (CLife3D_SPVW.LbS - CLife3D_SPVW.EbS + 1);
                BelSpGr.Y = (CLife3D_SPVW.LbZ - CLife3D_SPVW.EbZ + 1);
            }
            else {
                BelSpGr.X = 0;
                BelSpGr.Y = 0;
            }
        }

        /// <summary>
        /// Adjusts Zellen_d through Zellen_d_Array_Index from the free cells beside the occupied
        /// block. With fewer than 3 on either axis it steps by -1. Otherwise it steps by +1,
        /// recomputes the window on its local copies, and steps back by -1 if the margin then drops
        /// below 10. The +1 step is therefore kept only when it still leaves at least 10 free
        /// cells.
        /// </summary>
        private void ZellenDm(System.Drawing.Point FensterGr, System.Drawing.Point BelSpGr)
        {
            int AbstUntenZ = 0, AbstRechtsS = 0;

            AbstRechtsS = (FensterGr.X - BelSpGr.X);
            AbstUntenZ = (FensterGr.Y - BelSpGr.Y);
            if ((AbstRechtsS < 3) || (AbstUntenZ < 3))
                CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, -1);
            else
            {
                CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, 1);
                FensterGroesse(ref FensterGr, ref BelSpGr);
                AbstRechtsS = FensterGr.X - BelSpGr.X;
                AbstUntenZ = FensterGr.Y - BelSpGr.Y;
                if ((AbstRechtsS < 10) || (AbstUntenZ < 10))
                    CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, -1);
            }
            // A size above Z_dDef, or no occupied columns, resets Zellen_d to Z_dDef and calls
            // Zellen_d_Array_Index with 0.
            if ((CL3DGlobals.Zellen_d > CL3DGlobals.Z_dDef) || (BelSpGr.X == 0)) {
                CL3DGlobals.Zellen_d = CL3DGlobals.Z_dDef;
                CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, 0);
            }
        }

        // 'Programminterner Programmablauf Ende ===========================================
        //==============================================================================
        private void GrKontr(ref System.Drawing.Point FZGrNeu, ref int MatrVorneVersch, ref int MatrHintenVersch, ref int MatrObenVersch, ref int MatrLinksVersch, ref int MatrUntenVersch, ref int MatrRechtsVersch, System.Drawing.Point FensterGr, System.Drawing.Point FensterGrNeu, System.Drawing.Point BelSpGr)
        {
            // Writes the new sizes into CLife3D_SPVW and returns the shifts, where positive values
            // add cells at the front, top or left and negative values remove them. FensterGrNeu
            // holds the old window size, or 0 on an unchanged axis. MatrixGrNeu leaves 8 cells
            // beyond the window on each side.
            System.Drawing.Point MatrixGrNeu = new System.Drawing.Point(0, 0);
            int Ber = 0;
            int BSp;
            // 'Fokuseinstellungen ... Anfang ===============================================
            bool Ebenen_ausreichend;
            // 'Fokuseinstellungen ... Ende =================================================

            MatrVorneVersch = MatrHintenVersch = 0;
            MatrObenVersch = MatrLinksVersch = 0;
            MatrUntenVersch = MatrRechtsVersch = 0;
            FZGrNeu.X = FZGrNeu.Y = 0;

            MatrixGrNeu.X = FensterGr.X + 16;
            MatrixGrNeu.Y = FensterGr.Y + 16;
            // A fresh start builds an empty matrix of 16 layers and window plus 16 rows and
            // columns, with the output origin at 9.
            if (CL3DGlobals.HzGenNull) {
                FZGrNeu.X = FZGrNeu.Y = 1;
                CLife3D_SPVW.MatrixEbenen = 16;
                CLife3D_SPVW.AusgabeEbene = 8;
                CLife3D_SPVW.MatrixZeilen = MatrixGrNeu.Y;
                CLife3D_SPVW.MatrixSpalten = MatrixGrNeu.X;
                CL3DGlobals.ZellenAnz = 0;
                CL3DGlobals.MatrAusgNp.X = CL3DGlobals.MatrAusgNp.Y = 9;
                return;
            }

            //  'Blockgroessen in horiz. Ebenen mit Fensterpixeln kontrollieren:
            if ((BelSpGr.Y + 1) < FensterGr.Y) {
                // If the rows fit, they reset to window plus 16 when the block touches the edge of
                // the visible area or the window changed, and the block is centred: 116 rows with
                // EbZ 10 and LbZ 29 give (116 - 29 + 10) / 2 - 10 = 38, leaving 48 free rows above
                // and below.
                FZGrNeu.Y = 1;
                if ((CLife3D_SPVW.EbZ + 1 <= CL3DGlobals.MatrAusgNp.Y) || (CLife3D_SPVW.LbZ + 1 >= CL3DGlobals.MatrAusgNp.Y + FensterGr.Y - 1) || (FensterGrNeu.Y != 0)) {
                    Ber = 1;
                    CLife3D_SPVW.MatrixZeilen = MatrixGrNeu.Y;
                    CL3DGlobals.MatrAusgNp.Y = 9;
                    MatrObenVersch = ((CLife3D_SPVW.MatrixZeilen - CLife3D_SPVW.LbZ + CLife3D_SPVW.EbZ) / 2) - CLife3D_SPVW.EbZ;
                }
            }


            //' Breiten der Blocksaeulen in Pixeln beachten:
            if ((BelSpGr.X + 1) < FensterGr.X) {
                FZGrNeu.X = 1;
                // Columns are recentred the same way, and always when the rows were; if the rows
                // fit but their shift is still 0, it is computed here as well.
                if ((CLife3D_SPVW.EbS + 1 <= CL3DGlobals.MatrAusgNp.X) || (CLife3D_SPVW.LbS + 1 >= CL3DGlobals.MatrAusgNp.X + FensterGr.X - 1) || (Ber != 0) || (FensterGrNeu.X != 0)) {
                    CLife3D_SPVW.MatrixSpalten = MatrixGrNeu.X;
                    CL3DGlobals.MatrAusgNp.X = 9;
                    MatrLinksVersch = ((CLife3D_SPVW.MatrixSpalten - CLife3D_SPVW.LbS + CLife3D_SPVW.EbS) / 2) - CLife3D_SPVW.EbS;
                    if ((FZGrNeu.Y != 0) && (MatrObenVersch == 0))
                        MatrObenVersch = ((CLife3D_SPVW.MatrixZeilen - CLife3D_SPVW.LbZ + CLife3D_SPVW.EbZ) / 2) - CLife3D_SPVW.EbZ;
                }
            }

            //' Ebenenmatrix-Anzahl in der dritten Dimension kontrollieren:
            BSp = ((CLife3D_SPVW.LbE - CLife3D_SPVW.EbE) + 4);
            // The layers are enough when the occupied depth plus 3 is below the layer count; the
            // block is then recentred only when EbE is 1 or less or LbE reaches the layer count
            // minus 2.
            if ((BSp < CLife3D_SPVW.MatrixEbenen)) {
                Ebenen_ausreichend = true;
                if ((CLife3D_SPVW.EbE + 1 <= 2) || (CLife3D_SPVW.LbE + 2 >= CLife3D_SPVW.MatrixEbenen))
                    MatrVorneVersch = ((CLife3D_SPVW.MatrixEbenen - CLife3D_SPVW.LbE + CLife3D_SPVW.EbE) / 2) - CLife3D_SPVW.EbE;
            }
            else
                Ebenen_ausreichend = false;

            //' Abstaende vom Blockrand bis Seite beruecksichtigen:
            //' obere Seite
            if (FZGrNeu.Y == 0) {
                // On an axis that does not fit, a block starting at index 1 or less gets 8 cells
                // added before it, and enough after it for the count minus LbZ to become 10 if
                // that gap was 5 or less (100 rows with LbZ 97 add 7). A block within 2 of the end
                // gets 8 added after it and, if it starts at 5 or less, its start moved to 9.
                if (CLife3D_SPVW.EbZ <= 1) {
                    MatrObenVersch = 8;
                    if ((CLife3D_SPVW.MatrixZeilen - CLife3D_SPVW.LbZ) <= 5)
                        MatrUntenVersch = (CLife3D_SPVW.LbZ - CLife3D_SPVW.MatrixZeilen + 8 + 2);
                }
                else if ((CLife3D_SPVW.MatrixZeilen - CLife3D_SPVW.LbZ) <= 2) {
                    MatrUntenVersch = 8;
                    if (CLife3D_SPVW.EbZ <= 5)
                        MatrObenVersch = 9 - CLife3D_SPVW.EbZ;
                }
            }
            //' linke Seite
            if (FZGrNeu.X == 0) {
                if (CLife3D_SPVW.EbS <= 1) {
                    MatrLinksVersch = 8;
                    if ((CLife3D_SPVW.MatrixSpalten - CLife3D_SPVW.LbS) <= 5)
                        MatrRechtsVersch = (CLife3D_SPVW.LbS - CLife3D_SPVW.MatrixSpalten + 8 + 2);
                }
                else if ((CLife3D_SPVW.MatrixSpalten - CLife3D_SPVW.LbS) <= 2) {
                    MatrRechtsVersch = 8;
                    if (CLife3D_SPVW.EbS <= 5)
                        MatrLinksVersch = 9 - CLife3D_SPVW.EbS;
                }
            }
            //' untere Seite
            if (!Ebenen_ausreichend) {
                if (CLife3D_SPVW.EbE <= 1) {
                    MatrVorneVersch = 8;
                    if ((CLife3D_SPVW.MatrixEbenen - CLife3D_SPVW.LbE) <= 5)
                        MatrHintenVersch = (CLife3D_SPVW.LbE - CLife3D_SPVW.MatrixEbenen + 8 + 2);
                }
                else if ((CLife3D_SPVW.MatrixEbenen - CLife3D_SPVW.LbE) <= 2) {
                    MatrHintenVersch = 8;
                    if (CLife3D_SPVW.EbE <= 5)
                        MatrVorneVersch = 9 - CLife3D_SPVW.EbE;
                }
            }

            //' Wird das Bild bei Blockausdehnung bis Fensterrand bewegt, so Anzahl
            //' von ausssen hinzufuegen, damit Verschiebung nicht mehr noetig:
            if (FZGrNeu.Y == 0) {
                // Margins of more than 16 cells are cut back to 8 with a negative shift, which
                // replaces the value set above (EbZ 20 gives -12). The row count then changes by
                // both shifts, and the output origin follows the top shift, clamped to between 3
                // and rows minus window minus 2, where the lower bound wins.
                BSp = CLife3D_SPVW.EbZ;
                if (BSp > 16)
                    MatrObenVersch = 8 - BSp;
                BSp = (CLife3D_SPVW.LbZ + 1);
                if ((CLife3D_SPVW.MatrixZeilen - BSp) > 16)
                    MatrUntenVersch = (BSp + 8 - CLife3D_SPVW.MatrixZeilen);
                if ((MatrObenVersch != 0) || (MatrUntenVersch != 0) || (FensterGrNeu.Y != 0)) {
                    CLife3D_SPVW.MatrixZeilen += MatrObenVersch + MatrUntenVersch;
                    CL3DGlobals.MatrAusgNp.Y += MatrObenVersch;
                    if (CL3DGlobals.MatrAusgNp.Y > (CLife3D_SPVW.MatrixZeilen - FensterGr.Y - 2))
                        CL3DGlobals.MatrAusgNp.Y = CLife3D_SPVW.MatrixZeilen - FensterGr.Y - 2;
                    if (CL3DGlobals.MatrAusgNp.Y < 3)
                        CL3DGlobals.MatrAusgNp.Y = 3;
                }
            }
            if (FZGrNeu.X == 0) {
                BSp = CLife3D_SPVW.EbS;
                if (BSp > 16)
                    MatrLinksVersch = 8 - BSp;
                BSp = CLife3D_SPVW.LbS + 1;
                if ((CLife3D_SPVW.MatrixSpalten - BSp) > 16)
                    MatrRechtsVersch = (BSp + 8 - CLife3D_SPVW.MatrixSpalten);
                if ((MatrLinksVersch != 0) || (MatrRechtsVersch != 0) || (FensterGrNeu.X != 0)) {
                    CLife3D_SPVW.MatrixSpalten += (MatrLinksVersch + MatrRechtsVersch);
                    CL3DGlobals.MatrAusgNp.X += MatrLinksVersch;
                    if (CL3DGlobals.MatrAusgNp.X > (CLife3D_SPVW.MatrixSpalten - FensterGr.X - 2))
                        CL3DGlobals.MatrAusgNp.X = CLife3D_SPVW.MatrixSpalten - FensterGr.X - 2;
                    if (CL3DGlobals.MatrAusgNp.X < 3)
                        CL3DGlobals.MatrAusgNp.X = 3;
                }
            }
            // Layers are trimmed the same way but have no output origin to move.
            if (!Ebenen_ausreichend) {
                BSp = CLife3D_SPVW.EbE;
                if (BSp > 16)
                    MatrVorneVersch = 8 - BSp;
                BSp = (CLife3D_SPVW.LbE + 1);
                if ((CLife3D_SPVW.MatrixEbenen - BSp) > 16)
                    MatrHintenVersch = BSp + 8 - CLife3D_SPVW.MatrixEbenen;
                if ((MatrVorneVersch != 0) || (MatrHintenVersch != 0))
                    CLife3D_SPVW.MatrixEbenen += (MatrVorneVersch + MatrHintenVersch);
            }
        }//GrKontr()


        /// <summary>
        /// Allocates the row table, the column table and the staging matrix MatrixY in the current
        /// sizes, clearing Error first. ZproZ and ZproS are replaced as soon as each is created, so
        /// a failure part way through can leave a new table in place; Speicherverwaltung then
        /// restores the saved tables. Protokollierung chooses whether the exception is logged.
        /// </summary>
        private void Speicheranf(bool Protokollierung)
        {
            try {
                CLife3D_SPVW.Error = false;
                CLife3D_SPVW.ZproZ = new int[CLife3D_SPVW.MatrixEbenen, CLife3D_SPVW.MatrixZeilen];
                CLife3D_SPVW.ZproS = new int[CLife3D_SPVW.MatrixEbenen, CLife3D_SPVW.MatrixSpalten];
                MatrixY = new short[CLife3D_SPVW.MatrixEbenen, CLife3D_SPVW.MatrixZeilen * CLife3D_SPVW.MatrixSpalten];
            }
            catch (Exception Ausnahme) {
                CLife3D_SPVW.Error = true;
                if (Protokollierung)
                    BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, false);
            }
        }
    }
}
