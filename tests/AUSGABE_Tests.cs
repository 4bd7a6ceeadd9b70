/*
 * Drives a running COLOR_3D_LIFE window like a user, with mouse clicks, keys and menu items, and
 * checks cells, colours and the status bar in the back-buffer bitmap BasisBitmap. Each test builds
 * a Lauf, chains actions (Schritt) and waits for conditions (Bis), and ends with L.Starten. Lauf
 * supplies the pixel helpers: Mitte finds the centre of a clicked cell, and Hintergrund and
 * Neue_Zelle give the expected palette colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zenraTra;
using CL3D;

/// <summary>
/// Ein laufendes CL3D-Programm hinter der Lizenzkontrolle mit Mausklicks wie ein Benutzer.
/// </summary>
internal sealed class Lauf
{
    /// <summary>
    /// The program run that every helper below sends its steps and waits through.
    /// </summary>
    public Programmlauf L;
    public COLOR_3D_LIFE P { get { return (COLOR_3D_LIFE)L.Fenster; } }
    public CLIFE3D_GLOBALS C { get { return P.CL3DGlobals; } }
    public Bitmap Bild { get { return P.BGlobals.BasisBitmap; } }

    /// <summary>Start hinter der Lizenzkontrolle bis zur Eingabe der Generation 0.</summary>
    public Lauf()
    {
        L = Programmlauf.Testversion();
        // Aktion 4 with HzGenNull cleared is the input state that the tests also wait for after
        // each restart.
        L.Bis(() => C.Aktion == 4 && !C.HzGenNull);
    }

    /// <summary>Linksklick in die Zeichenfläche; wartet, bis Eingabe die Zelle gesetzt hat.</summary>
    public Lauf Klick(int X, int Y, bool Ziehen = false)
    {
        // The wait on LMTaste makes the next step see the cell that this click set or cleared.
        L.Schritt(() => Programmlauf.Maus(P.BGlobals.FormPanel, MouseButtons.Left, X, Y, Ziehen));
        L.Bis(() => !C.LMTaste);
        return this;
    }

    /// <summary>
    /// Takes the position as a function, so it is read only when the step runs, after earlier steps
    /// (such as a mode change that moves ClHalbe2) have taken effect.
    /// </summary>
    public Lauf Klick(Func<Point> Ort)
    {
        L.Schritt(() => Programmlauf.Maus(P.BGlobals.FormPanel, MouseButtons.Left, Ort().X, Ort().Y));
        L.Bis(() => !C.LMTaste);
        return this;
    }

    /// <summary>Pixel in der Mitte der Zelle, in die ein Klick bei X, Y fällt.</summary>
    public Point Mitte(int X, int Y)
    {
        // Rounds down to the cell grid and adds half a cell; for example, with ZPGr 20 a click at
        // X 205 gives 200 + 10 = 210.
        return new Point(X - X % C.ZPGr + C.ZPGr / 2, Y - Y % C.ZPGr + C.ZPGr / 2);
    }

    public Color Pixel(Point Punkt)
    {
        return Bild.GetPixel(Punkt.X, Punkt.Y);
    }

    /// <summary>
    /// Palette entry 0 is the colour of empty cells.
    /// </summary>
    public Color Hintergrund { get { return C.ZellenPal[0]; } }

    /// <summary>
    /// Colour step 0, which a newly set cell has in these tests.
    /// </summary>
    public Color Neue_Zelle { get { return C.ZellenPal[CLIFE3D_GLOBALS.ZELLFARBANF]; } }

    /// <summary>Hält an (das beendet die Eingabe) und erzwingt eine Ausgabe in der Darstellung.</summary>
    public Lauf Ausgeben(int Darstellung)
    {
        L.Schritt(() =>
        {
            // The first item of the first menu is only clicked when the run is not paused, so
            // Ausgeben stops the run instead of toggling it back on.
            if (!P.BGlobals.Pause)
            {
                P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
            }
            C.Ebenen_Darstellung = Darstellung;
            C.Ausgabezwang = true;
        });
        // The output has been drawn once the forced output flag is cleared and the pause is no
        // longer suspended.
        L.Bis(() => !P.BGlobals.Pause_Aussetzen && !C.Ausgabezwang);
        return this;
    }
}

/// <summary>
/// Eingabe und Ausgabe der Zellen durch das CLife3D-Objekt des laufenden COLOR_3D_LIFE: Zellen
/// erscheinen auf dem Bildschirm und in der Hintergrundbitmap, die Neuzeichnen und Speichern
/// verwenden.
/// </summary>
public class AUSGABE_Tests
{
    [Fact]
    public void Geklickte_Zelle_erscheint_an_ihrer_Stelle_in_ihrer_Farbe_und_der_zweite_Klick_loescht_sie()
    {
        Lauf T = new Lauf();
        T.L.Schritt(() =>
        {
            Assert.Equal(T.Hintergrund.ToArgb(), T.Pixel(T.Mitte(200, 150)).ToArgb());
            Assert.Contains("G. 0", T.C.CLife3D_StBar.Text);
        });
        // A second click on the same cell removes it, so the count drops back to 0 and the pixel
        // returns to the background.
        T.Klick(200, 150).L.Schritt(() =>
        {
            Assert.Equal(1, T.C.ZellenAnz);
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(T.Mitte(200, 150)).ToArgb());
            // Generation, Ebene, Zellenzahl und Mausposition in der (schmalen) Statusleiste
            Assert.Contains("G. 0 P. 8 with 1 c.", T.C.CLife3D_StBar.Text);
            Assert.Contains("X:", T.C.CLife3D_StBar.Text);
        });
        T.Klick(200, 150).L.Schritt(() =>
        {
            Assert.Equal(0, T.C.ZellenAnz);
            Assert.Equal(T.Hintergrund.ToArgb(), T.Pixel(T.Mitte(200, 150)).ToArgb());
        });
        // Ziehen mit gedrückter Taste setzt weitere Zellen.
        T.Klick(100, 100).Klick(100 + 3 * 20, 100, true).L.Schritt(() =>
        {
            // The drag step adds the cell at 160, 100 without clearing the first one, so two cells
            // are counted.
            Assert.Equal(2, T.C.ZellenAnz);
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(T.Mitte(160, 100)).ToArgb());
        });
        T.L.Starten();
    }

    [Fact]
    public void Generation_0_loescht_Bildschirm_und_Hintergrundbitmap()
    {
        Lauf T = new Lauf();
        T.Klick(200, 150).L.Schritt(() =>
        {
            // The same menu item is clicked twice here and in the Beide_Modi test, and the run
            // then waits for the same input state as after start.
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].PerformClick();
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].PerformClick();
        });
        T.L.Bis(() => T.C.Aktion == 4 && !T.C.HzGenNull).Schritt(() =>
        {
            Assert.Equal(0, T.C.ZellenAnz);
            Assert.Equal(T.Hintergrund.ToArgb(), T.Pixel(T.Mitte(200, 150)).ToArgb());
        });
        T.L.Starten();
    }

    [Fact]
    public void Jede_Darstellung_zeigt_die_Zellen_beider_Ebenen()
    {
        Lauf T = new Lauf();
        Point A = Point.Empty, B = Point.Empty;
        // Up raises the input layer from 8 to 9, so the two cells lie on different layers.
        T.Klick(100, 100).L.Schritt(() => Programmlauf.Taste(T.P, Keys.Up));
        T.Klick(300, 300).L.Schritt(() =>
        {
            Assert.Equal(9, T.P.CLife3D.AusgabeEbene);
            A = T.Mitte(100, 100);
            B = T.Mitte(300, 300);
        });
        // 2D-Ansicht: nur die Ausgabeebene 9
        T.Ausgeben(2).L.Schritt(() =>
        {
            // In the 2D view only layer 9 is drawn, so the cell on layer 8 at A must not show.
            Assert.Equal(T.Hintergrund.ToArgb(), T.Pixel(A).ToArgb());
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(B).ToArgb());
        });
        // 2D-Ebenen: die Ebenen nacheinander, zuletzt Ebene 9
        T.Ausgeben(1).L.Schritt(() =>
        {
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(B).ToArgb());
            Assert.Contains("P. 9", T.C.CLife3D_StBar.Text);
        });
        // 3D-Ebenen und 3D-Ansicht: beide Ebenen im Raum, abgedunkelt und verkleinert
        foreach (int Darstellung in new[] { 3, 4 })
        {
            T.Ausgeben(Darstellung).L.Schritt(() =>
            {
                // Both quadrants must hold drawn pixels, while no pixel may keep the exact
                // new-cell colour, because the 3D views dim the layers.
                Assert.True(Zellpixel(T, 0, 0, T.Bild.Width / 2, T.Bild.Height / 2) > 20);
                Assert.True(Zellpixel(T, T.Bild.Width / 2, T.Bild.Height / 2, T.Bild.Width, T.Bild.Height) > 20);
                Assert.Equal(0, Zellpixel(T, 0, 0, T.Bild.Width, T.Bild.Height, T.Neue_Zelle));
            });
        }
        T.L.Starten();
    }

    [Fact]
    public void Raumformen_1_und_2_und_nur_die_Konturen_hinter_der_Testversion()
    {
        // Ein Würfel aus 3x3x3 Zellen auf den Ebenen 8 bis 10
        Lauf T = new Lauf();
        // Nine clicks per layer and an Up after each layer; starting from layer 8, the input layer
        // ends at 11, and the two Downs below bring it back to 9, the middle layer of the cube.
        for (int Ebene = 0; Ebene < 3; Ebene++)
        {
            for (int y = 200; y <= 240; y += 20)
            {
                for (int x = 200; x <= 240; x += 20)
                {
                    T.Klick(x, y);
                }
            }
            T.L.Schritt(() => Programmlauf.Taste(T.P, Keys.Up));
        }
        T.L.Schritt(() =>
        {
            Programmlauf.Taste(T.P, Keys.Down);
            Programmlauf.Taste(T.P, Keys.Down);
        });
        // Die Vollversion erreicht 3D-Form 1 und 2 und "nur die Konturen"; eingestellt wird hier
        // ohne Menü, das in der Testversion zurücksetzt.
        Point[] Schwerpunkt = new Point[2];
        foreach (int Darstellung in new[] { 5, 6 })
        {
            T.L.Schritt(() =>
            {
                // Views 5 and 6 are set directly and GenNull is cleared before the output is
                // forced.
                T.C.GenNull = false;
                T.C.Ebenen_Darstellung = Darstellung;
                T.C.Ausgabezwang = true;
            });
            // Aktion must also differ from 2 so that no output is still pending when the centroid
            // is measured.
            T.L.Bis(() => !T.C.Ausgabezwang && !T.P.BGlobals.Pause_Aussetzen && T.C.Aktion != 2).Schritt(() =>
            {
                long X = 0, Y = 0, n = 0;
                // Every second pixel in each direction is enough to find the centroid of the
                // non-background pixels.
                for (int x = 0; x < T.Bild.Width; x += 2)
                {
                    for (int y = 0; y < T.Bild.Height; y += 2)
                    {
                        if (T.Bild.GetPixel(x, y).ToArgb() != T.Hintergrund.ToArgb())
                        {
                            X += x; Y += y; n++;
                        }
                    }
                }
                Assert.True(n > 100);
                Schwerpunkt[Darstellung - 5] = new Point((int)(X / n), (int)(Y / n));
                // Pausing keeps the cube unchanged for the next view.
                T.P.BGlobals.Pause = true;
            });
        }
        // Form 1 zieht die Zellen nach links oben, Form 2 nach rechts unten.
        T.L.Schritt(() =>
        {
            // In the 2D view with nur_Konturen on, the centre cell of layer 9 has all 26
            // neighbours alive, so it must disappear, while the corner and edge cells stay drawn.
            Assert.True(Schwerpunkt[0].X < Schwerpunkt[1].X && Schwerpunkt[0].Y < Schwerpunkt[1].Y);
            T.C.nur_Konturen = true;
            T.C.Ebenen_Darstellung = 2;
            T.C.Ausgabezwang = true;
        });
        T.L.Bis(() => !T.C.Ausgabezwang && !T.P.BGlobals.Pause_Aussetzen).Schritt(() =>
        {
            // In der mittleren Ebene fehlt nur die innere Zelle.
            Assert.Equal(T.Hintergrund.ToArgb(), T.Pixel(T.Mitte(220, 220)).ToArgb());
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(T.Mitte(200, 200)).ToArgb());
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(T.Mitte(240, 220)).ToArgb());
        });
        T.L.Starten();
    }

    /// <summary>Pixel im Rechteck, die weder Hintergrund sind noch (falls angegeben) eine Farbe haben.</summary>
    internal static int Zellpixel(Lauf T, int X0, int Y0, int X1, int Y1, Color? Nur = null)
    {
        int n = 0;
        // Counts over the half-open rectangle: X1 and Y1 themselves are not included.
        for (int x = X0; x < X1; x++)
        {
            for (int y = Y0; y < Y1; y++)
            {
                int Farbe = T.Bild.GetPixel(x, y).ToArgb();
                // With Nur given, only pixels of exactly that colour count; otherwise every pixel
                // that is not background counts.
                if (Nur.HasValue ? Farbe == Nur.Value.ToArgb() : Farbe != T.Hintergrund.ToArgb())
                {
                    n++;
                }
            }
        }
        return n;
    }

    [Fact]
    public void Linienform_verbindet_die_Mitten_lebender_Nachbarn()
    {
        Lauf T = new Lauf();
        // Two cells in neighbouring columns, 20 pixels apart.
        T.Klick(100, 100).Klick(120, 100).L.Schritt(() =>
        {
            // Zellenform: zwischen zwei Nachbarzellen bleibt ein Spalt.
            Assert.Equal(T.Hintergrund.ToArgb(), T.Pixel(new Point(120, T.Mitte(100, 100).Y)).ToArgb());
            // Line form with a forced output redraws both cells as centres joined by a line.
            T.C.Grafikmodus = CLIFE3D_GLOBALS.IDD_LINIENFORM;
            T.C.Ausgabezwang = true;
        });
        T.L.Bis(() => !T.C.Ausgabezwang).Schritt(() =>
        {
            // The pixel in the gap now lies on the joining line, while 8 pixels below it stays
            // background, because the line is horizontal.
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(new Point(120, T.Mitte(100, 100).Y)).ToArgb());
            Assert.Equal(T.Hintergrund.ToArgb(), T.Pixel(new Point(120, T.Mitte(100, 100).Y + 8)).ToArgb());
        });
        T.L.Starten();
    }

    [Fact]
    public void Beide_Modi_zeigen_links_Zellen_rechts_Linien_und_teilen_an_der_Achse()
    {
        Lauf T = new Lauf();
        Point Links = Point.Empty;
        T.L.Schritt(() =>
        {
            // Beide_Modi is set before the restart, so the restart redraws the split window.
            T.C.Grafikmodus = CLIFE3D_GLOBALS.IDD_BEIDE_MODI;
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].PerformClick();
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].PerformClick();
        });
        T.L.Bis(() => T.C.Aktion == 4 && !T.C.HzGenNull);
        // Ein Klick rechts der Achse setzt die Zelle, die links an derselben Stelle liegt.
        T.Klick(() => new Point(T.C.ClHalbe2 + 100, 100)).L.Schritt(() =>
        {
            Links = T.Mitte(100, 100);
            Assert.Equal(1, T.C.ZellenAnz);
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(Links).ToArgb());
            // A click on the right half sets the cell at the same grid place, and the cell shows
            // in both halves, the right one shifted by ClHalbe2.
            Assert.Equal(T.Neue_Zelle.ToArgb(), T.Pixel(new Point(T.C.ClHalbe2 + Links.X, Links.Y)).ToArgb());
            // The pixel just left of the axis must have palette entry 2.
            Assert.Equal(T.C.ZellenPal[2].ToArgb(), T.Pixel(new Point(T.C.ClHalbe2 - 1, 5)).ToArgb());
        });
        // Clicking the left position clears the cell set through the right half.
        T.Klick(100, 100).L.Schritt(() => Assert.Equal(0, T.C.ZellenAnz));
        T.L.Starten();
    }

    [Fact]
    public void Tasten_wechseln_die_Ebene_setzen_die_Zellengroesse_und_halten_an()
    {
        Lauf T = new Lauf();
        T.L.Schritt(() =>
        {
            CLIFE3D Z = T.P.CLife3D;
            Programmlauf.Taste(T.P, Keys.Up);
            Assert.Equal(9, Z.AusgabeEbene);
            // A raises the input layer like Up does.
            Programmlauf.Taste(T.P, Keys.A);
            Assert.Equal(10, Z.AusgabeEbene);
            Programmlauf.Taste(T.P, Keys.S);
            Programmlauf.Taste(T.P, Keys.Down);
            Assert.Equal(8, Z.AusgabeEbene);
            // Eight Downs from layer 8 stop at layer 3, not at 0.
            for (int i = 0; i < 8; i++)
            {
                Programmlauf.Taste(T.P, Keys.Down);
            }
            Assert.Equal(3, Z.AusgabeEbene);
            // Key 5 sets the cell size to 5 with a grid pitch of 6 and turns ZPGrvar off; key 0
            // restores Z_dDef.
            Programmlauf.Taste(T.P, Keys.D5);
            Assert.Equal(5, T.C.Zellen_d);
            Assert.Equal(6, T.C.ZPGr);
            Assert.False(T.C.ZPGrvar);
            Programmlauf.Taste(T.P, Keys.D0);
            Assert.Equal(T.C.Z_dDef, T.C.Zellen_d);
            Programmlauf.Taste(T.P, Keys.Pause);
            Assert.True(T.P.BGlobals.Pause);
        });
        T.L.Starten();
    }

    [Fact]
    public void Pfeiltasten_bewegen_die_Maus_wo_die_Ansicht_nicht_rollen_kann()
    {
        Lauf T = new Lauf();
        T.Klick(100, 100).L.Schritt(() =>
        {
            // The cursor moves left by one grid pitch, because with a single cell the view cannot
            // scroll.
            Cursor.Position = new Point(300, 300);
            Programmlauf.Taste(T.P, Keys.Left);
            Assert.Equal(new Point(300 - T.C.ZPGr, 300), Cursor.Position);
        });
        T.L.Starten();
    }

    [Fact]
    public void Pfeil_nach_oben_rollt_zurueck_wo_Pfeil_nach_unten_rollt()
    {
        // Eine Spalte über die ganze Fensterhöhe bei fester Zellengröße (Taste 0): senkrecht kann
        // die Ansicht rollen, waagrecht nicht.
        Lauf T = new Lauf();
        T.L.Schritt(() => Programmlauf.Taste(T.P, Keys.D0));
        // Clicks every 20 pixels from y 10 to 450, a column of 23 cells.
        for (int y = 10; y <= 450; y += 20)
        {
            T.Klick(100, y);
        }
        T.L.Schritt(() =>
        {
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
            T.C.Ausgabezwang = true;
        });
        T.L.Bis(() => !T.C.Ausgabezwang && !T.P.BGlobals.Pause_Aussetzen).Schritt(() =>
        {
            // The view can scroll vertically but not horizontally.
            Assert.Equal(0, T.P.CLife3D.FZGrNeu.Y);
            Assert.Equal(1, T.P.CLife3D.FZGrNeu.X);
            int Y = T.C.MatrAusgNp.Y;
            // Down moves the output origin by one row, and Up moves it back.
            Programmlauf.Taste(T.P, Keys.Down);
            Assert.Equal(Y + 1, T.C.MatrAusgNp.Y);
            Programmlauf.Taste(T.P, Keys.Up);
            Assert.Equal(Y, T.C.MatrAusgNp.Y);
        });
        T.L.Starten();
    }

    [Fact]
    public void Groessenaenderung_zeichnet_neu_und_die_gespeicherte_Grafik_zeigt_das_Bild()
    {
        // The saved graphic goes to a fixed temp file, deleted first so that an earlier run cannot
        // satisfy the check.
        string Datei = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CL3D_Grafik.png");
        System.IO.File.Delete(Datei);
        Lauf T = new Lauf();
        // File dialogs are answered with that path.
        T.L.Dialogantwort = f => BASISPROJEKT_Tests.Dateidialog(f, Datei);
        T.Klick(100, 100).Klick(140, 100).L.Schritt(() =>
        {
            T.P.WindowState = FormWindowState.Normal;
            T.P.ClientSize = new Size(400, 420);
        });
        // Waits until the back-buffer has taken the new panel width and input and output have
        // settled.
        T.L.Bis(() => T.Bild.Width == T.P.BGlobals.FormPanel.ClientSize.Width && T.C.Aktion == 4 && !T.C.Ausgabezwang).Schritt(() =>
        {
            Assert.Equal(T.P.BGlobals.FormPanel.ClientSize, T.Bild.Size);
            Assert.True(Zellpixel(T, 0, 0, T.Bild.Width, T.Bild.Height, T.Neue_Zelle) > 100);
            // The second item of the second menu saves the graphic, and the saved file must match
            // the back-buffer pixel for pixel.
            T.P.BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[2].PerformClick();
            using (Bitmap Gespeichert = new Bitmap(Datei))
            {
                Assert.Equal(0, BASISPROJEKT_Tests.Unterschiede(Gespeichert, T.Bild));
            }
        });
        T.L.Starten();
    }

    [Fact]
    public void Farbbits_folgen_Zellenalter_Generation_Farbanzahl_und_bunten_Generationen()
    {
        Lauf T = new Lauf();
        T.L.Schritt(() =>
        {
            CLIFE3D Z = T.P.CLife3D;
            CLIFE3D_GLOBALS C = T.C;
            // Cell at row 5, column 5 of layer 7, addressed directly in MatrixX.
            int Pos = 5 * Z.MatrixSpalten + 5;
            Func<int> Stufe = () => (Z.MatrixX[7, Pos] >> 8) & 255;

            C.Farbmodus = CLIFE3D_GLOBALS.IDD_ZELLENALTER;
            C.Farbwechsel = 2;
            C.Farbanzahl = 3;
            C.Generation = 7;
            Z.MatrixX[7, Pos] = 0;
            // Cell age mode with Farbwechsel 2 and Farbanzahl 3: a new cell starts at step 0 and
            // ages only in even generations; generation 8 gives step 1, generation 9 keeps 1, and
            // generations 10 and 12 give 2 and then 3 mod 3 = 0.
            Z.Farbbits(true, Pos, 7);
            Assert.Equal(0, Stufe());
            C.Generation = 8;
            Z.Farbbits(false, Pos, 7);
            Assert.Equal(1, Stufe());
            C.Generation = 9;
            Z.Farbbits(false, Pos, 7);
            Assert.Equal(1, Stufe());
            C.Generation = 10;
            Z.Farbbits(false, Pos, 7);
            C.Generation = 12;
            Z.Farbbits(false, Pos, 7);
            Assert.Equal(0, Stufe());

            C.Farbmodus = CLIFE3D_GLOBALS.IDD_GENERATION;
            C.Farbanzahl = 16;
            // Generation mode: generation 9 / Farbwechsel 2 gives step 4, and a surviving cell
            // keeps it.
            C.Generation = 9;
            Z.Farbbits(true, Pos, 7);
            Assert.Equal(4, Stufe());
            Z.Farbbits(false, Pos, 7);
            Assert.Equal(4, Stufe());

            Color Farbe;
            short MinGen;
            // Step 5 takes palette entry 3 + 5, and MinGen returns the step.
            Z.Zellenfarbe((short)(5 << 8 | 1), out Farbe, out MinGen);
            Assert.Equal(C.ZellenPal[3 + 5], Farbe);
            Assert.Equal(5, MinGen);
            C.bunte_Generationen = true;
            // With bunte_Generationen, step 17 maps to (17 % 16) * 16 + (17 / 16) % 16 = 17, so
            // entry 3 + 16 + 1.
            Z.Zellenfarbe((short)(17 << 8 | 1), out Farbe, out MinGen);
            Assert.Equal(C.ZellenPal[3 + 16 + 1], Farbe);
        });
        T.L.Starten();
    }
}
