/*
 * Drives the running 3D life program through its own menu items, keys and mouse clicks, queued as
 * steps on T.L and played back inside the program loop by Starten. Most tests either wait on
 * program flags such as Generation, Aktion or Ende, or halt input and call Rechnen directly, so
 * each call computes exactly one generation inside a step. Zellen checks the matrix counters on
 * every use and turns live cells into "plane,row,column" strings relative to the shape's lowest
 * corner, so results compare independently of where the clicks landed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using CL3D;

/// <summary>
/// Die Generationenfolge durch das CLife3D-Objekt des laufenden COLOR_3D_LIFE.
/// </summary>
public class RECHNEN_Tests
{
    /// <summary>
    /// Lebende Zellen als (Ebene, Zeile, Spalte), relativ zur kleinsten Ecke; prüft dabei, dass
    /// Zellenzahl, Zeilen- und Spaltenzähler und Grenzen zur Matrix passen und der Rand leer ist.
    /// </summary>
    private static SortedSet<string> Zellen(Lauf T)
    {
        // MatrixX holds one flattened plane per first index, row by row, so a cell sits at [e, r *
        // MatrixSpalten + c].
        CLIFE3D Z = T.P.CLife3D;
        List<int[]> Liste = new List<int[]>();
        for (int e = 0; e < Z.MatrixEbenen; e++)
        {
            for (int r = 0; r < Z.MatrixZeilen; r++)
            {
                int Zeile = 0;
                for (int c = 0; c < Z.MatrixSpalten; c++)
                {
                    // Only the Leben bit decides life here; the high byte carries other data, such
                    // as the colour stage read in the row-of-three check.
                    if ((Z.MatrixX[e, r * Z.MatrixSpalten + c] & (byte)GenWechselbits.Leben) != 0)
                    {
                        // Live cells must never touch the outermost plane, row or column, and must
                        // lie inside the bounds EbE..LbE, EbZ..LbZ and EbS..LbS.
                        Assert.True(e > 0 && r > 0 && c > 0 && e < Z.MatrixEbenen - 1 && r < Z.MatrixZeilen - 1 && c < Z.MatrixSpalten - 1);
                        Assert.InRange(e, Z.EbE, Z.LbE);
                        Assert.InRange(r, Z.EbZ, Z.LbZ);
                        Assert.InRange(c, Z.EbS, Z.LbS);
                        Liste.Add(new[] { e, r, c });
                        Zeile++;
                    }
                }
                // Compared for every row, including empty ones, so ZproZ must also read 0 where no
                // cell lives.
                Assert.Equal(Zeile, Z.ZproZ[e, r]);
            }
        }
        Assert.Equal(Liste.Count, T.C.ZellenAnz);
        SortedSet<string> Menge = new SortedSet<string>();
        foreach (int[] z in Liste)
        {
            // Example: a cell at (5,7,9) with EbE=5, EbZ=6, EbS=9 becomes "0,1,0".
            Menge.Add((z[0] - Z.EbE) + "," + (z[1] - Z.EbZ) + "," + (z[2] - Z.EbS));
        }
        return Menge;
    }

    /// <summary>Hält an (beendet die Eingabe) und setzt die Rechenregel.</summary>
    private static void Anhalten(Lauf T, string Regel)
    {
        T.L.Schritt(() =>
        {
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
            // RREingUmw must accept the rule text and writes its parsed form into RRLeben and
            // RRNeue.
            Assert.True(T.P.CL3DProcs.RREingUmw(ref T.C.RRLeben, ref T.C.RRNeue, Regel));
        });
        // Later steps must not run before Pause_Aussetzen is cleared.
        T.L.Bis(() => !T.P.BGlobals.Pause_Aussetzen);
    }

    /// <summary>Würfel aus 2x2x2 Zellen auf zwei Ebenen: jede hat 7 Nachbarn, keine tote Zelle hat genau 3.</summary>
    private static Lauf Wuerfel()
    {
        Lauf T = new Lauf();
        // Clicks 20 pixels apart give neighbouring cells, here a 2x2 square; Keys.Up moves input
        // to the next plane, where the same four clicks complete the cube.
        T.Klick(100, 100).Klick(120, 100).Klick(100, 120).Klick(120, 120);
        T.L.Schritt(() => Programmlauf.Taste(T.P, Keys.Up));
        T.Klick(100, 100).Klick(120, 100).Klick(100, 120).Klick(120, 120);
        return T;
    }

    /// <summary>Startet die Generationenfolge mit dem Menüpunkt "Generation 0".</summary>
    private static void Laufen(Lauf T, string Regel, int Mindestzeit = 0)
    {
        T.L.Schritt(() =>
        {
            Assert.True(T.P.CL3DProcs.RREingUmw(ref T.C.RRLeben, ref T.C.RRNeue, Regel));
            T.C.Mindestzeit = Mindestzeit;
            // Starting the run must leave generation 0 input at once, hence GenNull is false.
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].PerformClick();
            Assert.False(T.C.GenNull);
        });
    }

    [Fact]
    public void Drei_Zellen_in_einer_Reihe_werden_zur_Ebene_quer_dazu()
    {
        Lauf T = new Lauf();
        // A row of three cells along the columns.
        T.Klick(100, 100).Klick(120, 100).Klick(140, 100);
        Anhalten(T, "Leben2,3 Neue3");
        T.L.Schritt(() =>
        {
            T.C.Farbmodus = CLIFE3D_GLOBALS.IDD_GENERATION;
            // One synchronous generation: the middle cell keeps 2 neighbours and survives, both
            // ends have 1 and die, and each of the 8 cells around the middle in the plane across
            // the row sees all three and is born.
            T.P.CLife3D.Rechnen();
            Assert.Equal(1, T.C.Generation);
            // Farbmodus Generation: die 8 in Generation 1 geborenen Zellen haben die Farbstufe 1.
            int Stufe_1 = 0;
            foreach (short Zelle in T.P.CLife3D.MatrixX)
            {
                if ((Zelle & (byte)GenWechselbits.Leben) != 0 && Zelle >> 8 == 1)
                {
                    Stufe_1++;
                }
            }
            // 9 cells live, but the surviving middle was not born in generation 1, so exactly 8
            // have stage 1.
            Assert.Equal(8, Stufe_1);
            SortedSet<string> Erwartet = new SortedSet<string>();
            for (int e = 0; e < 3; e++)
            {
                for (int r = 0; r < 3; r++)
                {
                    Erwartet.Add(e + "," + r + ",0");
                }
            }
            Assert.Equal(Erwartet, Zellen(T));
            // The new square spans three planes, matching the expected e values 0 to 2.
            Assert.Equal(3, T.P.CLife3D.LbE - T.P.CLife3D.EbE + 1);
            Assert.False(T.C.ausgestorben || T.C.konstant || T.C.alternierend);
        });
        T.L.Starten();
    }

    [Fact]
    public void Beim_ersten_Start_gilt_die_Regel_die_der_Ablaufdialog_zeigt()
    {
        // Ohne Einstellungsdatei zeigt der Ablaufdialog Regel 0, "Leben2-8 Neue3"; mit ihr hat
        // die Reihe aus drei Zellen in Generation 2 21 Zellen (mit "Leben2,3 Neue3" 16).
        Lauf T = new Lauf();
        T.Klick(100, 100).Klick(120, 100).Klick(140, 100);
        for (int i = 0; i < 2; i++)
        {
            // Each Return advances one generation, after which the step waits for Pause_Aussetzen
            // to clear.
            T.L.Schritt(() => Programmlauf.Taste(T.P, Keys.Return)).Bis(() => !T.P.BGlobals.Pause_Aussetzen);
        }
        T.L.Schritt(() =>
        {
            Assert.Equal(2, T.C.Generation);
            Assert.Equal(21, T.C.ZellenAnz);
        });
        T.L.Starten();
    }

    [Fact]
    public void Einzelne_Zelle_stirbt_aus_und_die_Eingabe_der_Generation_0_kehrt_zurueck()
    {
        Lauf T = new Lauf();
        T.Klick(200, 200);
        Laufen(T, "Leben2,3 Neue3");
        // A lone cell has no neighbours and dies; the run then returns to generation 0 input
        // (GenNull with Aktion 4) without reporting the shape as extinct.
        T.L.Bis(() => T.C.GenNull && T.C.Aktion == 4).Schritt(() =>
        {
            Assert.Equal(0, T.C.Generation);
            Assert.Equal(0, T.C.ZellenAnz);
            Assert.False(T.C.ausgestorben);
        });
        // Neue Zellen lassen sich sofort wieder eingeben.
        T.Klick(200, 200).L.Schritt(() => Assert.Equal(1, T.C.ZellenAnz));
        T.L.Starten();
    }

    [Fact]
    public void Konstante_und_alternierende_Generationen_werden_gemeldet_und_enden()
    {
        Lauf T = Wuerfel();
        // Every cube cell has 7 neighbours, inside 2-8, and no empty cell has exactly 3, so
        // generation 1 equals generation 0.
        Laufen(T, "Leben2-8 Neue3");
        // Ende with Aktion 10 marks the finished run; the wait gives the status bar time to show
        // its text.
        T.L.Bis(() => T.C.Ende && T.C.Aktion == 10).Warten(300).Schritt(() =>
        {
            Assert.True(T.C.konstant);
            Assert.Equal(1, T.C.Generation);
            Assert.Contains("constant with 8", T.C.CLife3D_StBar.Text);
        });
        T.L.Starten();

        // Vier Zellen in zwei Ebenen, die mit "Leben Neue3" die Ebenen tauschen.
        T = new Lauf();
        // Two diagonal pairs, one per plane; "Leben Neue3" lets no cell survive, so each
        // generation consists only of newborn cells and the two shapes swap, repeating with period
        // 2.
        T.Klick(100, 120).Klick(120, 100);
        T.L.Schritt(() => Programmlauf.Taste(T.P, Keys.Up));
        T.Klick(120, 140).Klick(140, 120);
        Laufen(T, "Leben Neue3");
        T.L.Bis(() => T.C.Ende && T.C.Aktion == 10).Warten(300).Schritt(() =>
        {
            Assert.True(T.C.alternierend);
            Assert.False(T.C.konstant);
            Assert.Equal(2, T.C.Generation);
            Assert.Equal(4, T.C.ZellenAnz);
            Assert.Contains("alternating with 4", T.C.CLife3D_StBar.Text);
        });
        T.L.Starten();
    }

    [Fact]
    public void Ausgabe_nur_alle_Schrittweite_Generationen_und_mit_Mindestzeit_dazwischen()
    {
        Lauf T = new Lauf();
        T.Klick(100, 100).Klick(120, 100).Klick(140, 100);
        Anhalten(T, "Leben2,3 Neue3");
        T.L.Schritt(() =>
        {
            // With step width 3, the recorded Aktion values are 3, 3, 2: only the third computed
            // generation yields a different action.
            T.C.Schrittweite = 3;
            List<int> Aktionen = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                T.P.CLife3D.Rechnen();
                Aktionen.Add(T.C.Aktion);
            }
            Assert.Equal(new[] { 3, 3, 2 }, Aktionen);
            // Called only for its consistency checks.
            Zellen(T);
        });
        T.L.Starten();

        // Mit einer Mindestzeit von 50/100 s kommen in 1,5 s höchstens vier Ausgaben.
        T = new Lauf();
        T.Klick(200, 200);
        // Mindestzeit 50 means 0.5 s between outputs, so 1.5 s after generation 1 allows about
        // three more; the range 3..5 leaves room for timer jitter.
        Laufen(T, "Leben1-26 Neue1-4,6-9,14", 50);
        T.L.Bis(() => T.C.Generation == 1).Warten(1500).Schritt(() =>
        {
            Assert.InRange(T.C.Generation, 3, 5);
        });
        T.L.Starten();
    }

    [Fact]
    public void Wachsende_Gestalt_bleibt_in_der_Matrix_und_die_Zaehler_stimmen()
    {
        Lauf T = new Lauf();
        // Under this rule every cell next to a live one is born, while a cell with no live
        // neighbours dies, so after g generations the shape is a cube of side 2g+1 without its
        // centre; at g=12 that gives 25*25*25-1 = 15624 cells.
        T.Klick(200, 200);
        T.L.Schritt(() => T.C.Schrittweite = 4);
        Laufen(T, "Leben1-26 Neue1-4,6-9,14");
        T.L.Bis(() => T.C.Generation >= 12).Schritt(() =>
        {
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
        });
        T.L.Bis(() => !T.P.BGlobals.Pause_Aussetzen).Schritt(() =>
        {
            // Ein Würfel, dessen Mitte (die Zelle ohne Nachbarn) gleich ausstarb.
            int Seite = 2 * T.C.Generation + 1;
            Assert.Equal(Seite * Seite * Seite - 1, Zellen(T).Count);
            // The program's count of caught exceptions must stay at 0 while the shape grows.
            Assert.Equal(0, T.P.BGlobals.catch_Ausnahmen);
        });
        T.L.Starten();
    }

    [Fact]
    public void Aktuelle_Generation_bearbeiten_haelt_den_Ablauf_an_und_setzt_ihn_fort()
    {
        Lauf T = new Lauf();
        int Generation = 0;
        T.Klick(100, 100).Klick(120, 100).Klick(140, 100);
        Laufen(T, "Leben1-26 Neue3", 20);
        T.L.Bis(() => T.C.Generation >= 2).Schritt(() =>
        {
            // Menu item 2 switches to editing the current generation, which sets AktGen.
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[2].PerformClick();
            Assert.True(T.C.AktGen);
        });
        // Once input mode (Aktion 4) is reached, the generation is recorded and must stay
        // unchanged for 400 ms.
        T.L.Bis(() => T.C.Aktion == 4).Schritt(() => Generation = T.C.Generation).Warten(400).Schritt(() =>
        {
            Assert.Equal(Generation, T.C.Generation);
            // A second click clears AktGen, and the run must then pass the recorded generation.
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[2].PerformClick();
            Assert.False(T.C.AktGen);
        });
        T.L.Bis(() => T.C.Generation > Generation);
        T.L.Starten();
    }

    [Fact]
    public void Eine_neue_Regel_im_Ablaufdialog_setzt_den_beendeten_Ablauf_fort()
    {
        Lauf T = Wuerfel();
        Laufen(T, "Leben2-8 Neue3");
        T.L.Bis(() => T.C.Ende && T.C.Aktion == 10).Schritt(() =>
        {
            // Menu item 6 opens Ablauf_Dialog.
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].PerformClick();
            // Wie ein Benutzer: die Liste hat den Fokus, eine Regel wird gewählt, der Fokus geht weiter.
            ComboBox Liste = (ComboBox)T.P.Ablauf_Dialog.Controls.Find("Rechenregel_ComboBox", true)[0];
            Liste.Focus();
            Liste.SelectedIndex = 9;
            Programmlauf.Fokus_verlassen(Liste);
            // Leaving the list with a new rule already clears Ende and konstant before OK.
            Assert.False(T.C.Ende || T.C.konstant);
            Programmlauf.Klicken(T.P.Ablauf_Dialog, "OK");
            Assert.Equal(9, T.C.RRIndex);
            int Leben = 0, Neue = 0;
            // The active rule must equal the parsed text of list entry 9.
            T.P.CL3DProcs.RREingUmw(ref Leben, ref Neue, T.C.RRAdr[9].ToString());
            Assert.Equal(Leben, T.C.RRLeben);
            Assert.Equal(Neue, T.C.RRNeue);
        });
        // Under the new rule the cube no longer stays constant and grows past its 8 cells.
        T.L.Bis(() => T.C.Generation >= 3).Schritt(() => Assert.True(T.C.ZellenAnz > 8));
        T.L.Starten();
    }

    [Fact]
    public void Gestalten_laeuft_nach_einer_konstanten_Generation_bis_zum_Regelwechsel_und_Neubeginn()
    {
        // Vollversion: der Würfel ist mit "Leben2-8 Neue3" ab Generation 1 konstant.
        Lauf T = Wuerfel();
        T.L.Schritt(() =>
        {
            CLIFE3D_GLOBALS C = T.C;
            Assert.True(T.P.CL3DProcs.RREingUmw(ref C.RRLeben, ref C.RRNeue, "Leben2-8 Neue3"));
            C.Mindestzeit = 5;
            // Start mit "Generation 0"; die Testversion schaltet dabei Gestalten ab, der Test dahinter ein.
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].PerformClick();
            // These settings are written after the menu click, so they replace whatever the start
            // switched off.
            C.Gestalten = true;
            C.Gen0_RRLeben = C.RRLeben;
            C.Gen0_RRNeue = C.RRNeue;
            C.Gen_Wechsel = 5;
            C.Gen_Ende = 20;
            // Step sizes of 0 leave the rule unchanged at the rule change, so the cube stays
            // constant.
            C.Schrw_Leben = C.Schrw_Neue = 0;
            C.Schrw_Zufall = C.ausRRListe = C.Gen0_Nachfrage = false;
        });
        // Der Ablauf erreicht den Regelwechsel (5) und beginnt nach Generation 20 die Gestalt neu.
        T.L.Bis(() => T.C.Generation >= 15).Bis(() => T.C.Generation >= 1 && T.C.Generation < 15).Schritt(() =>
        {
            // Generation first reached 15 and then fell below 15 again, so the shape was restarted
            // after Gen_Ende; it still has its 8 cells and the run has not ended.
            Assert.Equal(8, T.C.ZellenAnz);
            Assert.False(T.C.Ende);
        });
        T.L.Starten();
    }

    [Fact]
    public void Gestalten_wechselt_die_Regel_und_beginnt_die_Gestalt_neu()
    {
        // Vollversion: die Testversion ist gestartet, Gestalten wird dahinter eingeschaltet.
        Lauf T = new Lauf();
        T.Klick(100, 100).Klick(120, 100).Klick(140, 100);
        Anhalten(T, "Leben2,3 Neue3");
        T.L.Schritt(() =>
        {
            CLIFE3D_GLOBALS C = T.C;
            C.Gestalten = true;
            C.Gen0_RRLeben = C.RRLeben;
            C.Gen0_RRNeue = C.RRNeue;
            C.Gen_Wechsel = 2;
            C.Gen_Ende = 4;
            C.Schrw_Leben = 1;
            C.Schrw_Neue = 1;
            C.Schrw_Zufall = C.ausRRListe = C.Gen0_Nachfrage = false;
            T.P.CLife3D.Rechnen();
            T.P.CLife3D.Rechnen();
            // At the change generation 2, step sizes of 1 raise the stored values by 1 and 2 from
            // the parsed 12 and 8.
            Assert.Equal(12 + 1, C.RRLeben);
            Assert.Equal(8 + 2, C.RRNeue);
            T.P.CLife3D.Rechnen();
            T.P.CLife3D.Rechnen();
            Assert.Equal(12, C.RRLeben);
            Assert.Equal(8, C.RRNeue);
            // At Gen_Ende 4 the starting rule returns, and both GenNull and HzGenNull are set for
            // reloading the shape.
            Assert.True(C.GenNull && C.HzGenNull);
            // Clearing Pause lets the program loop carry out the reload.
            T.P.BGlobals.Pause = false;
        });
        // Die Eingabe lädt die Gestalt aus Gen_0_Koord und setzt den Ablauf fort.
        T.L.Bis(() => !T.C.GenNull && (T.P.CLife3D.Gestalten_Neu & (byte)MatrAuswg.NeueMatrix) == 0).Schritt(() =>
        {
            Assert.Equal(3, T.C.ZellenAnz);
            // The reloaded shape is the original row of three.
            Assert.Equal(new SortedSet<string> { "0,0,0", "0,0,1", "0,0,2" }, Zellen(T));
            // Aus der Regelliste: von Regel 3 bis 5, eine nach der anderen
            T.C.ausRRListe = true;
            T.C.Schrw_Leben = 3;
            T.C.Schrw_Neue = 5;
            T.C.Gen_Wechsel = 1;
            T.C.Gen_Ende = 100;
            List<int> Regeln = new List<int>();
            for (int i = 0; i < 4; i++)
            {
                T.P.CLife3D.Rechnen();
                Regeln.Add(T.C.RRIndex);
            }
            // Step sizes 3 and 5 choose list entries 2 to 4 (zero-based); with a change every
            // generation, the fourth call wraps back to 2.
            Assert.Equal(new[] { 2, 3, 4, 2 }, Regeln);
            int Leben = 0, Neue = 0;
            T.P.CL3DProcs.RREingUmw(ref Leben, ref Neue, T.C.RRAdr[2].ToString());
            Assert.Equal(Leben, T.C.RRLeben);
            Assert.Equal(Neue, T.C.RRNeue);
            // Mit Nachfrage beginnt die Gestalt nur nach "Ja" neu; hier wird die Frage geschlossen.
            T.C.Gen0_Nachfrage = true;
            T.C.Gen_Ende = T.C.Generation + 1;
            // The question box opens during Rechnen; the dialog timer finds no answer for it and
            // closes it, so no restart happens.
            T.P.CLife3D.Rechnen();
            Assert.False(T.C.GenNull);
            // Einträge über der Länge der Liste: beide Enden bleiben in der Liste, mit und ohne
            // Zufall (alle Zellen überleben die Regel, so dass jede Generation die Regel wechselt).
            T.C.Gen0_Nachfrage = false;
            T.C.Schrw_Leben = 30;
            T.C.Schrw_Neue = 40;
            foreach (bool Zufall in new[] { false, true })
            {
                T.C.Schrw_Zufall = Zufall;
                // SCHRW_LEBEN_MAX lets every cell survive, so each generation reaches the rule
                // change.
                T.C.RRLeben = CLIFE3D_GLOBALS.SCHRW_LEBEN_MAX;
                T.P.CLife3D.Rechnen();
                // Step sizes beyond the list end keep RRIndex at MAXRRINDEX, both with and without
                // Zufall.
                Assert.Equal(CLIFE3D_GLOBALS.MAXRRINDEX, T.C.RRIndex);
            }
        });
        T.L.Starten();
        // The restart question is recorded in Meldungen when the dialog timer closes it.
        Assert.Contains(CLIFE3D_TEXTE.MessageBoxTexte[1, 3], T.L.Meldungen);
    }
}
