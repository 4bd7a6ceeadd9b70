/*
 * Drives the base program end to end. Each test builds a Programmlauf around a new BASISPROJEKT
 * form and chains timed steps with Warten and Schritt. The steps click menu items by position,
 * answer dialogs through Dialogantwort and inspect BASIS_GLOBALS. The test then calls Starten and
 * checks what the run left behind in Meldungen, Dialoge and files under Programmordner. Neu
 * deletes the stored settings first, so a run starts like a first start. The persistence tests
 * build a second Programmlauf without Neu, so that run reads what the first one wrote. Static
 * helpers count colours or differing pixels in bitmaps and fill in the file dialog, so saving and
 * loading need no user.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zenraTra;

/// <summary>
/// Die Aufgaben des Basisprogramms, jeweils durch das laufende BASISPROJEKT wie beim Start
/// über BPRJMAINCLASS.
/// </summary>
public class BASISPROJEKT_Tests
{
    /// <summary>
    /// Clearing the settings before the form is built means languages or status-bar state saved by
    /// an earlier test cannot carry over into this one.
    /// </summary>
    private static Programmlauf Neu()
    {
        Programmlauf.Einstellungen_loeschen();
        return new Programmlauf(new BASISPROJEKT());
    }

    /// <summary>
    /// Haupt picks the top-level menu and Punkt the item beneath it. Positions are used rather than
    /// captions because the captions are rebuilt in each language, while the positions stay the
    /// same.
    /// </summary>
    private static MenuItem Menue(Programmlauf L, int Haupt, int Punkt)
    {
        return L.Fenster.BGlobals.BasisHauptMenue.MenuItems[Haupt].MenuItems[Punkt];
    }

    /// <summary>
    /// Samples every third pixel in each direction. For a 600×400 bitmap, x takes 200 values and y
    /// takes 134 (0 to 399 step 3), giving 26 800 samples.
    /// </summary>
    public static int Farbanzahl(Bitmap Bild)
    {
        // Colours are collected as ARGB integers, so two pixels count as one colour only if alpha
        // and all three channels match.
        System.Collections.Generic.HashSet<int> Farben = new System.Collections.Generic.HashSet<int>();
        for (int x = 0; x < Bild.Width; x += 3)
        {
            for (int y = 0; y < Bild.Height; y += 3)
            {
                Farben.Add(Bild.GetPixel(x, y).ToArgb());
            }
        }
        return Farben.Count;
    }

    /// <summary>Datei-Dialog von Mono: Dateiname eintragen und Speichern bzw. Öffnen drücken.</summary>
    public static bool Dateidialog(Form f, string Dateiname)
    {
        // Any form whose runtime type is not named DialogForm is left untouched and reported as
        // not handled by returning false.
        if (f.GetType().Name != "DialogForm")
        {
            return false;
        }
        foreach (Control c in f.Controls)
        {
            // The exact-type check skips controls derived from ComboBox, and the empty-text check
            // skips boxes that already hold text, so only blank plain combo boxes receive the file
            // name.
            if (c is ComboBox && c.GetType() == typeof(ComboBox) && c.Text == "")
            {
                c.Text = Dateiname;
            }
        }
        // Trying Save first and then Open lets the same helper serve both the saving and the
        // loading tests. If neither button exists, Knopf is null and the click on the next line
        // throws.
        Control Knopf = Programmlauf.Finden(f, "Save") ?? Programmlauf.Finden(f, "Open");
        ((Button)Knopf).PerformClick();
        return true;
    }

    [Fact]
    public void Start_oeffnet_das_Fenster_und_die_Programmschleife_zeichnet()
    {
        Programmlauf L = Neu();
        // On a first start the captions and status text are expected from row 0 of BASIS_TEXTE.
        // More than three sampled colours shows that the loop has already drawn into BasisBitmap.
        L.Warten(600).Schritt(() =>
        {
            Assert.Equal(BASIS_TEXTE.BasisTexte[0, 0], L.Fenster.Text);
            Assert.Equal(BASIS_TEXTE.BasisTexte[0, 2], L.Fenster.BGlobals.StBar.Text);
            Assert.NotNull(L.Fenster.Icon);
            Assert.True(Farbanzahl(L.Fenster.BGlobals.BasisBitmap) > 3);
        });
        // The Schritt lambda is only handed over above; its checks execute while Starten runs, and
        // Meldungen is read after it returns.
        L.Starten();
        // Beim ersten Start fehlt die Einstellungsdatei; das meldet das Programm.
        Assert.Equal(new[] { BASIS_TEXTE.MessageBoxTexte[0, 1] }, L.Meldungen);
    }

    [Fact]
    public void Pause_haelt_das_Zeichnen_an_und_setzt_es_fort()
    {
        Programmlauf L = Neu();
        Bitmap Stand = null;
        L.Warten(200).Schritt(() =>
        {
            Menue(L, 0, 0).PerformClick();
            Assert.True(L.Fenster.BGlobals.Pause);
            Assert.True(Menue(L, 0, 0).Checked);
            Assert.True(L.Fenster.BGlobals.BasisKontextMenue.MenuItems[0].Checked);
            // Clone takes a copy of the paused frame, because later steps compare this frame with
            // the live BasisBitmap, which the loop keeps drawing into.
            Stand = (Bitmap)L.Fenster.BGlobals.BasisBitmap.Clone();
        }).Warten(300).Schritt(() =>
        {
            // No differing sample after another wait shows that nothing was drawn while paused.
            // Context item 0 carries the same check mark as main item 0, so clicking it ends the
            // pause.
            Assert.Equal(0, Unterschiede(Stand, L.Fenster.BGlobals.BasisBitmap));
            L.Fenster.BGlobals.BasisKontextMenue.MenuItems[0].PerformClick();
            Assert.False(L.Fenster.BGlobals.Pause);
        }).Warten(300).Schritt(() =>
        {
            // Differences now show that drawing resumed. OnMouseDown is protected, so the right
            // click below is raised on FormPanel at (10, 10) through reflection.
            Assert.True(Unterschiede(Stand, L.Fenster.BGlobals.BasisBitmap) > 0);
            // Ein Rechtsklick in die Zeichenfläche unterbricht ebenfalls.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(
                L.Fenster.BGlobals.FormPanel, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0) });
            Assert.True(L.Fenster.BGlobals.Pause);
        });
        L.Starten();
    }

    /// <summary>
    /// Compares every second pixel, and only over the area both bitmaps share, so bitmaps of
    /// different sizes are compared on their common top-left part. Two 600×400 bitmaps give 300×200
    /// = 60 000 samples.
    /// </summary>
    public static int Unterschiede(Bitmap A, Bitmap B)
    {
        int n = 0;
        for (int x = 0; x < Math.Min(A.Width, B.Width); x += 2)
        {
            for (int y = 0; y < Math.Min(A.Height, B.Height); y += 2)
            {
                if (A.GetPixel(x, y) != B.GetPixel(x, y))
                {
                    n++;
                }
            }
        }
        return n;
    }

    [Fact]
    public void Basisdialog_uebernimmt_Statusleiste_Hauptmenue_und_Sprachen_nur_mit_OK()
    {
        Programmlauf L = Neu();
        BASIS_GLOBALS G = L.Fenster.BGlobals;
        string Beschriftungen = "";
        // Each call installs a handler that first records the language-page captions and then
        // clicks the named controls in order, and only then opens the dialog through the base
        // menu. The last name clicked decides between OK and Abbrechen.
        Action<string[]> Dialog = Klicks =>
        {
            L.Dialogantwort = f =>
            {
                if (!(f is BASIS_DIALOG))
                {
                    return false;
                }
                // Captions are taken before any click, so each entry shows the language that was
                // in force when the dialog opened. Each opening appends one entry ending in a
                // semicolon.
                Beschriftungen += Programmlauf.Finden(f, "Bedienersprache_Label").Text + "," + Programmlauf.Finden(f, "Hilfetextsprache_Label").Text + ","
                    + Programmlauf.Finden(f, "RB_HTS_Deutsch").Text + "," + Programmlauf.Finden(f, "RB_HTS_other").Text + ";";
                foreach (string k in Klicks)
                {
                    Programmlauf.Klicken(f, k);
                }
                return true;
            };
            Menue(L, 1, 0).PerformClick();
        };
        L.Warten(100).Schritt(() =>
        {
            // Abbrechen ändert nichts.
            Dialog(new[] { "checkBoxStatusBar", "RB_BDS_French", "Abbrechen" });
            // The status-bar toggle and French were both clicked, yet both values are unchanged,
            // because the dialog was closed with Abbrechen.
            Assert.True(G.StBarAnzeige);
            Assert.Equal(1, G.User_Language);
            // Neue Bediensprache bei unveränderter Hilfesprache: die Hilfesprache folgt.
            Dialog(new[] { "checkBoxStatusBar", "RB_BDS_English", "OK" });
            Assert.False(G.StBarAnzeige);
            Assert.False(G.StBar.Visible);
            Assert.Equal(2, G.User_Language);
            Assert.Equal(2, G.Help_Language);
            // The base menu was rebuilt from row 1 of the menu text table once English was
            // accepted.
            Assert.Equal(BASIS_MENUE_TEXTE.BasisMenueTexte[1, 0, 0], Menue(L, 1, 0).Text);
            // Ausdrücklich gewählte Hilfesprache bleibt, auch "andere".
            Dialog(new[] { "RB_BDS_Spanish", "RB_HTS_other", "OK" });
            Assert.Equal(3, G.User_Language);
            Assert.Equal(7, G.Help_Language);
            // Ohne Hauptmenü hat das Fenster kein Menü, mit ihm wieder das gebaute.
            Dialog(new[] { "checkBoxHauptMenue", "OK" });
            Assert.Null(L.Fenster.Menu);
            // Both boxes are clicked because the status bar was switched off in an earlier call.
            // This call restores it along with the main menu.
            Dialog(new[] { "checkBoxHauptMenue", "checkBoxStatusBar", "OK" });
            Assert.Same(G.BasisHauptMenue, L.Fenster.Menu);
            Assert.True(G.StBar.Visible);
        });
        L.Starten();
        // Each of the five Dialog calls opened BASIS_DIALOG once.
        Assert.Equal(5, L.Dialoge.FindAll(d => d == "BASIS_DIALOG").Count);
        // Überschriften und Knöpfe der Sprachseite in der Bediensprache
        Assert.StartsWith("Bedienersprache,Hilfetextsprache,Deutsch,andere;", Beschriftungen);
        Assert.Contains("Operator language,Help language,German,others;", Beschriftungen);
    }

    [Theory]
    [InlineData(".bmp", new byte[] { 0x42, 0x4D })]
    [InlineData(".png", new byte[] { 0x89, 0x50, 0x4E, 0x47 })]
    [InlineData(".gif", new byte[] { 0x47, 0x49, 0x46, 0x38 })]
    [InlineData(".jpg", new byte[] { 0xFF, 0xD8 })]
    [InlineData(".jfif", new byte[] { 0xFF, 0xD8 })]
    [InlineData(".grafik", new byte[] { 0x89, 0x50, 0x4E, 0x47 })]
    public void Grafik_wird_im_Format_der_Endung_gespeichert(string Endung, byte[] Kopf)
    {
        // The file is deleted first, so a file left over from an earlier run cannot pass the
        // header check.
        string Datei = Path.Combine(Path.GetTempPath(), "Basisgrafik" + Endung);
        File.Delete(Datei);
        Programmlauf L = Neu();
        L.Dialogantwort = f => Dateidialog(f, Datei);
        // Base menu item 2 triggers the save. Dateidialog then types the path into the file dialog
        // and presses its button.
        L.Warten(200).Schritt(() => Menue(L, 1, 2).PerformClick());
        L.Starten();
        byte[] Inhalt = File.ReadAllBytes(Datei);
        // Only the first Kopf.Length bytes are compared. The .grafik row expects the same leading
        // bytes as the .png row, so an unknown extension is saved in that format.
        Assert.Equal(Kopf, new ArraySegment<byte>(Inhalt, 0, Kopf.Length));
    }

    [Fact]
    public void Geladenes_Bild_wird_angezeigt_mit_Pfeiltasten_verschoben_und_beim_Fortsetzen_verworfen()
    {
        string Datei = Path.Combine(Path.GetTempPath(), "Basisbild.png");
        using (Bitmap Bild = new Bitmap(700, 500))
        {
            Graphics.FromImage(Bild).Clear(Color.Red);
            Bild.Save(Datei, System.Drawing.Imaging.ImageFormat.Png);
        }
        Programmlauf L = Neu();
        BASIS_GLOBALS G = L.Fenster.BGlobals;
        L.Dialogantwort = f => Dateidialog(f, Datei);
        // ImagePos is a non-public instance field, and OnKeyDown is protected, so both are reached
        // through reflection.
        FieldInfo ImagePos = typeof(BASISPROJEKT).GetField("ImagePos", BindingFlags.NonPublic | BindingFlags.Instance);
        MethodInfo Taste = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
        L.Warten(100).Schritt(() =>
        {
            // Loading through base menu item 3 pauses drawing, switches to image display and
            // replaces BasisBitmap with a bitmap of the image's own size.
            Menue(L, 1, 3).PerformClick();
            Assert.True(G.Pause);
            Assert.True(G.Image_Anzeige);
            Assert.Equal(new Size(700, 500), G.BasisBitmap.Size);
            Assert.Equal(Color.Red.ToArgb(), G.BasisBitmap.GetPixel(10, 10).ToArgb());
            Taste.Invoke(L.Fenster, new object[] { new KeyEventArgs(Keys.Right) });
            Taste.Invoke(L.Fenster, new object[] { new KeyEventArgs(Keys.Down) });
            // One Right press and one Down press leave ImagePos at a quarter of the panel's client
            // size. With a 600×400 client area, for example, that is (150, 100).
            Assert.Equal(new Point(G.FormPanel.ClientSize.Width / 4, G.FormPanel.ClientSize.Height / 4), ImagePos.GetValue(L.Fenster));
            // Ending the pause discards the image, and BasisBitmap takes the panel's client size
            // again.
            Menue(L, 0, 0).PerformClick();
            Assert.False(G.Image_Anzeige);
            Assert.Equal(G.FormPanel.ClientSize, G.BasisBitmap.Size);
        });
        L.Starten();
    }

    [Fact]
    public void Bild_mit_Farbtabelle_wird_geladen()
    {
        string Datei = Path.Combine(Path.GetTempPath(), "Palettenbild.gif");
        using (Bitmap Bild = new Bitmap(300, 200))
        {
            Graphics.FromImage(Bild).Clear(Color.Blue);
            Bild.Save(Datei, System.Drawing.Imaging.ImageFormat.Gif);
        }
        Color Farbe;
        // The expected colour is read back from the saved GIF instead of using Color.Blue, so the
        // check compares against what the palette-based file actually stores.
        using (Bitmap Bild = new Bitmap(Datei))
        {
            Farbe = Bild.GetPixel(10, 10);
        }
        Programmlauf L = Neu();
        BASIS_GLOBALS G = L.Fenster.BGlobals;
        L.Dialogantwort = f => Dateidialog(f, Datei);
        L.Warten(100).Schritt(() =>
        {
            Menue(L, 1, 3).PerformClick();
            Assert.True(G.Image_Anzeige);
            Assert.Equal(new Size(300, 200), G.BasisBitmap.Size);
            Assert.Equal(Farbe.ToArgb(), G.BasisBitmap.GetPixel(10, 10).ToArgb());
        });
        L.Starten();
    }

    [Fact]
    public void Statusleiste_wird_ueber_das_Basismenue_aus_und_eingeschaltet()
    {
        Programmlauf L = Neu();
        L.Warten(100).Schritt(() =>
        {
            // Base menu item 5 toggles the status bar, its stored flag and the item's own check
            // mark together. A second click restores all three.
            Menue(L, 1, 5).PerformClick();
            Assert.False(L.Fenster.BGlobals.StBar.Visible);
            Assert.False(L.Fenster.BGlobals.StBarAnzeige);
            Assert.False(Menue(L, 1, 5).Checked);
            Menue(L, 1, 5).PerformClick();
            Assert.True(L.Fenster.BGlobals.StBar.Visible);
            Assert.True(Menue(L, 1, 5).Checked);
        });
        L.Starten();
    }

    [Fact]
    public void Sprachmenue_baut_die_Menues_neu_und_jeder_Punkt_trifft_in_jeder_Sprache_seinen_Fall()
    {
        Programmlauf L = Neu();
        BASIS_GLOBALS G = L.Fenster.BGlobals;
        L.Warten(100).Schritt(() =>
        {
            for (int Sprache = 1; Sprache <= 6; Sprache++)
            {
                // Language item Sprache-1 sets the user language to Sprache, and the help language
                // follows it.
                Menue(L, 2, 0).MenuItems[Sprache - 1].PerformClick();
                Assert.Equal(Sprache, G.User_Language);
                Assert.Equal(Sprache, G.Help_Language);
                Assert.Equal(BASIS_MENUE_TEXTE.HilfeMenueTexte[Sprache - 1, 2, 0], Menue(L, 2, 2).Text);
                Assert.True(Menue(L, 2, 0).MenuItems[Sprache - 1].Checked);
                Assert.Equal(BASIS_TEXTE.BasisTexte[Sprache - 1, 0], L.Fenster.Text);

                // Items are fetched again on every pass because the menus are rebuilt for each
                // language. The pause and status-bar toggles must still reach their handlers after
                // every rebuild.
                Menue(L, 0, 0).PerformClick();
                Assert.True(G.Pause);
                G.BasisKontextMenue.MenuItems[0].PerformClick();
                Assert.False(G.Pause);
                Menue(L, 1, 5).PerformClick();
                Assert.False(G.StBar.Visible);
                Menue(L, 1, 5).PerformClick();
                Assert.True(G.StBar.Visible);
            }
            // Die Hilfetextsprache ändert nur die Hilfesprache.
            Menue(L, 2, 0).MenuItems[6].MenuItems[6].PerformClick();
            Assert.Equal(6, G.User_Language);
            Assert.Equal(7, G.Help_Language);
            Assert.True(Menue(L, 2, 0).MenuItems[6].MenuItems[6].Checked);
        });
        L.Starten();
    }

    [Fact]
    public void Ueberdialog_zeigt_den_Programmtext_der_Sprache()
    {
        Programmlauf L = Neu();
        string Text = null;
        L.Dialogantwort = f =>
        {
            if (!(f is UEBERDIALOG))
            {
                return false;
            }
            Text = ((UEBERDIALOG)f).Ueber_TextBox.Text;
            Programmlauf.Klicken(f, "OK_Button");
            return true;
        };
        L.Warten(100).Schritt(() =>
        {
            // Language item 4 selects user language 5, which matches row 4 of BASIS_TEXTE in the
            // final check.
            Menue(L, 2, 0).MenuItems[4].PerformClick();
            Menue(L, 2, 5).PerformClick();
        });
        L.Starten();
        // Dialoge holds the type names of the dialogs that opened, so exactly one UEBERDIALOG
        // appeared.
        Assert.Equal(new[] { "UEBERDIALOG" }, L.Dialoge);
        Assert.StartsWith(BASIS_TEXTE.BasisTexte[4, 1], Text);
    }

    [Fact]
    public void Einstellungen_werden_beim_Schliessen_gespeichert_und_beim_Start_gelesen()
    {
        Programmlauf L = Neu();
        L.Warten(100).Schritt(() =>
        {
            // User language 5, help language 4 and a hidden status bar are set here, so they can
            // be recognised after the restart.
            Menue(L, 2, 0).MenuItems[4].PerformClick();
            Menue(L, 2, 0).MenuItems[6].MenuItems[3].PerformClick();
            Menue(L, 1, 5).PerformClick();
        });
        L.Starten();

        // No Neu here: this run must read the settings file written when the first run closed.
        L = new Programmlauf(new BASISPROJEKT());
        L.Warten(100).Schritt(() =>
        {
            Assert.Equal(5, L.Fenster.BGlobals.User_Language);
            Assert.Equal(4, L.Fenster.BGlobals.Help_Language);
            Assert.False(L.Fenster.BGlobals.StBar.Visible);
            Assert.Equal(BASIS_TEXTE.BasisTexte[4, 0], L.Fenster.Text);
        });
        L.Starten();
        // No messages at all: unlike a first start, a settings file was found this time.
        Assert.Empty(L.Meldungen);
        // The settings file is expected to be exactly 100 bytes long.
        Assert.Equal(100, new FileInfo(Path.Combine(Programmlauf.Programmordner, "Init_Daten.bin")).Length);
    }

    [Fact]
    public void Zu_kurze_Einstellungsdatei_meldet_den_Lesefehler()
    {
        Programmlauf.Einstellungen_loeschen();
        // A four-byte file is far shorter than the 100-byte settings record, so reading it fails.
        File.WriteAllBytes(Path.Combine(Programmlauf.Programmordner, "Init_Daten.bin"), new byte[] { 1, 0, 0, 0 });
        Programmlauf L = new Programmlauf(new BASISPROJEKT());
        L.Warten(100);
        L.Starten();
        // Nach dem Lesefehler gelten die Ersatzdaten, und beim Schließen wird die Datei neu
        // geschrieben.
        Assert.Equal(new[] { BASIS_TEXTE.MessageBoxTexte[0, 2] }, L.Meldungen);
        Assert.Equal(100, new FileInfo(Path.Combine(Programmlauf.Programmordner, "Init_Daten.bin")).Length);
    }

    [Fact]
    public void Ausnahmen_werden_bis_25_protokolliert_und_beim_Schliessen_gezaehlt()
    {
        Programmlauf L = Neu();
        // The log file name is built from the program title in language 0, the language of a first
        // start.
        string Protokoll = Path.Combine(Programmlauf.Programmordner, BASIS_TEXTE.BasisTexte[0, 0] + "_Exceptions.txt");
        File.Delete(Protokoll);
        L.Warten(100).Schritt(() =>
        {
            for (int i = 0; i < 30; i++)
            {
                // The exceptions are reported through Ausnahmeprotokollierung with false as the
                // second argument, 30 times in a row.
                L.Fenster.Ausnahmeprotokollierung(new InvalidOperationException("Ausnahme " + i), false);
            }
        });
        L.Starten();
        // The closing message counts all 30 exceptions, while the log file holds only numbers 0 to
        // 24.
        Assert.Contains("30" + BASIS_TEXTE.MessageBoxTexte[0, 5], L.Meldungen);
        string Inhalt = File.ReadAllText(Protokoll);
        Assert.Contains("Ausnahme 24", Inhalt);
        Assert.DoesNotContain("Ausnahme 25", Inhalt);
    }
}
