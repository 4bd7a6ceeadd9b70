/*
 * Tests that drive the CL3D display dialog inside a running program loop, with one fresh Lauf per
 * test. Each test queues work with T.L.Schritt and waits with Bis or Warten, often until
 * Ausgabezwang is cleared and Pause_Aussetzen is false, so the next check sees a finished redraw.
 * It then calls T.L.Starten, which runs the queue and closes the window. The helpers open the
 * dialog through the menu, find controls by name anywhere in the dialog, and simulate typing
 * followed by leaving the field. The checks show that every setting reaches the CLIFE3D_GLOBALS
 * object T.C at once, that Abbrechen restores the values the dialog opened with, and how palettes
 * are chosen, edited, saved and loaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using zenraTra;
using CL3D;

/// <summary>
/// Der Darstellungsdialog, wie COLOR_3D_LIFE ihn über das Programmmenü öffnet.
/// </summary>
public class DARSTELLUNG_DIALOG_Tests
{
    /// <summary>
    /// Clicks the eighth entry of the first menu and reads the dialog back from the program's
    /// Darstellung_Dialog field right after the click, so a test can use it within the same step.
    /// </summary>
    private static DARSTELLUNG_DIALOG Oeffnen(Lauf T)
    {
        T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[7].PerformClick();
        return T.P.Darstellung_Dialog;
    }

    private static T1 Feld<T1>(Form Dialog, string Name) where T1 : Control
    {
        // Controls.Find searches all nested containers such as tab pages and takes the first
        // match. A missing name throws IndexOutOfRangeException, and a control of another type
        // fails the cast.
        return (T1)Dialog.Controls.Find(Name, true)[0];
    }

    /// <summary>Eingetippt (Modified wie nach Tastendrücken), dann geht der Fokus weiter.</summary>
    private static void Verlassen(TextBox Feld, string Text)
    {
        Feld.Text = Text;
        // Without Modified the field counts as untouched: the second test shows that leaving an
        // unmodified field keeps the size and the variable flag.
        Feld.Modified = true;
        Programmlauf.Fokus_verlassen(Feld);
    }

    /// <summary>Zellen eingeben, dann anhalten: jede Einstellung zeichnet das Bild sofort neu.</summary>
    private static Lauf Mit_Zellen()
    {
        Lauf T = new Lauf();
        // Three clicks place cells, so tests that compare images or count pixels have something
        // drawn.
        T.Klick(100, 100).Klick(120, 100).Klick(140, 120);
        T.Ausgeben(2);
        return T;
    }

    [Fact]
    public void Grafikseite_setzt_Modus_Zellengroesse_und_Raumgrafik_sofort_und_Abbrechen_stellt_wieder_her()
    {
        Lauf T = Mit_Zellen();
        Bitmap Vorher = null;
        int Zellen_vorher = 0;
        DARSTELLUNG_DIALOG D = null;
        T.L.Schritt(() =>
        {
            // Clone keeps a snapshot, because T.Bild keeps changing with each redraw.
            Vorher = (Bitmap)T.Bild.Clone();
            Zellen_vorher = AUSGABE_Tests.Zellpixel(T, 0, 0, Vorher.Width, Vorher.Height, T.Neue_Zelle);
            // More than 300 pixels in the new-cell colour proves the three cells were drawn at the
            // default size before any setting changes.
            Assert.True(Zellen_vorher > 300);
            D = Oeffnen(T);
            // The dialog title is the text at [1, 0] followed by the program's own window title.
            Assert.Equal(new DARSTELLUNG_DIALOG_TEXTE().Dialogtexte[1, 0] + T.P.Text, D.Text);
            Programmlauf.Klicken(D, "Linienform_RadioButton");
            Assert.Equal(CLIFE3D_GLOBALS.IDD_LINIENFORM, T.C.Grafikmodus);
            // Ausgabezwang set means the mode change asked for an immediate redraw, which the
            // following Bis waits out.
            Assert.True(T.C.Ausgabezwang);
        });
        T.L.Bis(() => !T.C.Ausgabezwang && !T.P.BGlobals.Pause_Aussetzen).Schritt(() =>
        {
            Assert.True(BASISPROJEKT_Tests.Unterschiede(Vorher, T.Bild) > 0);
            // Zellengröße über den Rollbalken: eine Stufe der Tabelle, fest statt variabel
            ScrollBar Groesse = Feld<ScrollBar>(D, "Zellengroesse_ScrollBar");
            // The scrollbar value is an index into the size table Z_D_EINF. Choosing the index of
            // 5.0 gives size 5, ZPGr 6 and a fixed size, and the text box follows.
            Groesse.Value = Array.IndexOf(T.C.Z_D_EINF, 5.0F);
            Assert.Equal(5.0F, T.C.Zellen_d);
            Assert.Equal(6, T.C.ZPGr);
            Assert.False(T.C.ZPGrvar);
            Assert.Equal("5", Feld<TextBox>(D, "Zellengroesse_TextBox").Text);
            Programmlauf.Klicken(D, "Raumgrafik_RadioButton3");
            Assert.Equal(3, T.C.Raumgrafik);
            Programmlauf.Klicken(D, "Abbrechen");
            // Abbrechen clears the program's dialog reference and restores the opening values:
            // cell form, size 16, ZPGr 20, variable size and Raumgrafik 0.
            Assert.Null(T.P.Darstellung_Dialog);
            Assert.Equal(CLIFE3D_GLOBALS.IDD_ZELLENFORM, T.C.Grafikmodus);
            Assert.Equal(16.0F, T.C.Zellen_d);
            Assert.Equal(20, T.C.ZPGr);
            Assert.True(T.C.ZPGrvar);
            Assert.Equal(0, T.C.Raumgrafik);
        });
        T.L.Bis(() => !T.C.Ausgabezwang && !T.P.BGlobals.Pause_Aussetzen).Schritt(() =>
        {
            // Dieselben drei Zellen in Zellenform (SPVW rückt sie nach dem Wechsel der Größe mittig)
            Assert.Equal(AUSGABE_Tests.Zellpixel(T, 0, 0, Vorher.Width, Vorher.Height, T.Neue_Zelle), Zellen_vorher);
            D = Oeffnen(T);
            Programmlauf.Klicken(D, "Beide_Modi_RadioButton");
            ((TabControl)Feld<TabControl>(D, "tabControl1")).SelectedIndex = 2;
            Programmlauf.Klicken(D, "OK");
            Assert.Equal(CLIFE3D_GLOBALS.IDD_BEIDE_MODI, T.C.Grafikmodus);
            // Reopening after OK shows tab 2 again, so the selected tab survives closing the
            // dialog.
            Assert.Equal(2, Feld<TabControl>(Oeffnen(T), "tabControl1").SelectedIndex);
        });
        T.L.Starten();
    }

    [Fact]
    public void Zellengroesse_bleibt_in_Stufen_und_Grenzen()
    {
        Lauf T = new Lauf();
        T.L.Schritt(() =>
        {
            DARSTELLUNG_DIALOG D = Oeffnen(T);
            TextBox Text = Feld<TextBox>(D, "Zellengroesse_TextBox");
            ScrollBar Groesse = Feld<ScrollBar>(D, "Zellengroesse_ScrollBar");
            // Hinein- und wieder hinausklicken ohne Eingabe lässt Größe und "variabel", wie sie waren.
            Text.Focus();
            // Focus goes in and out with no typing, so nothing may change.
            Programmlauf.Fokus_verlassen(Text);
            Assert.Equal(16.0F, T.C.Zellen_d);
            Assert.True(T.C.ZPGrvar);
            // Ganzzahlige Stufen: 2,5 wird zur nächsten Stufe 3.
            Verlassen(Text, (2.5F).ToString());
            Assert.Equal(3.0F, T.C.Zellen_d);
            Assert.Equal(3, T.C.ZPGr);
            // Ohne "kleiner als 1" gilt 1 als kleinste Größe, Eingaben darunter werden abgewiesen.
            Assert.Equal(Array.IndexOf(T.C.Z_D_EINF, 1.0F), Groesse.Minimum);
            Verlassen(Text, (0.5F).ToString());
            Assert.Equal(3.0F, T.C.Zellen_d);
            // 0.5 is rejected: the size stays 3 and the field is reset to "3".
            Assert.Equal("3", Text.Text);
            Verlassen(Text, "40");
            // "40" is also rejected and the size stays 3.
            Assert.Equal(3.0F, T.C.Zellen_d);
            Programmlauf.Klicken(D, "ZPGrkleiner1_CheckBox");
            // Checking the box lowers the minimum to table index 0, so sizes below 1 become
            // reachable.
            Assert.Equal(0, Groesse.Minimum);
            Verlassen(Text, (0.5F).ToString());
            Assert.Equal(0.5F, T.C.Zellen_d);
            // Size 0.5 gives ZPGr -2.
            Assert.Equal(-2, T.C.ZPGr);
            // Das Feld zeigt die Anzeigewerte der Stufen unter 1.
            Assert.Equal((0.5F).ToString(), Text.Text);
            Groesse.Value = 7;
            // Table index 7 is shown as 0.333 in the current culture's format.
            Assert.Equal((0.333F).ToString(), Text.Text);
            // Die Testversion hat keine dezimalen Stufen.
            Assert.False(Feld<CheckBox>(D, "Dezimal_CheckBox").Enabled);
            // The maximum is the last table index, Z_D_ANZ_EINF - 1.
            Assert.Equal(CLIFE3D_GLOBALS.Z_D_ANZ_EINF - 1, Groesse.Maximum);
        });
        T.L.Starten();
    }

    [Fact]
    public void Palettenseite_waehlt_Paletten_aendert_die_eigene_und_Abbrechen_stellt_sie_wieder_her()
    {
        Lauf T = Mit_Zellen();
        T.L.Schritt(() =>
        {
            CLIFE3D_GLOBALS C = T.C;
            DARSTELLUNG_DIALOG D = Oeffnen(T);
            ComboBox Liste = Feld<ComboBox>(D, "Palette_ComboBox");
            // Die Testversion zeigt nur die neun eingebauten Paletten.
            Assert.Equal(9, Liste.Items.Count);
            Assert.False(Feld<CheckBox>(D, "WindowsFarbendialog_CheckBox").Enabled);
            Liste.SelectedIndex = 3;
            // List entry 3 selects the ZPalHgrschwarz palette, and the colour spinners stay
            // disabled for a built-in palette.
            Assert.Same(C.ZPalHgrschwarz, C.ZellenPal);
            Assert.False(Feld<NumericUpDown>(D, "Farbe_UpDown0").Enabled);

            Liste.SelectedIndex = CLIFE3D_GLOBALS.IDD_SELBSTDEFINIERT;
            // The shade at index 20 is saved to prove that Abbrechen restores it.
            Color Schattierung = C.ZPalAnwender[20];
            // Farbfeld 2 ist die zweite Grundfarbe (Index 19); ihre Schattierungen folgen.
            Programmlauf.Maus(Feld<Panel>(D, "Farbfeld_Panel"), MouseButtons.Left, 2 + 2 * 20 + 5, 5);
            Assert.Equal(19, C.Farbfeldindex);
            Feld<NumericUpDown>(D, "Farbe_UpDown0").Value = 10;
            Feld<NumericUpDown>(D, "Farbe_UpDown1").Value = 20;
            Feld<NumericUpDown>(D, "Farbe_UpDown2").Value = 30;
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), C.ZPalAnwender[19].ToArgb());
            // The shade's red is the base red plus the red step, 10 + 12 = 22. The 12 is the step
            // value Abbrechen restores below.
            Assert.Equal(10 + 12, C.ZPalAnwender[20].R);
            Feld<NumericUpDown>(D, "Farbschrw_UpDown0").Value = 17;
            Assert.Equal(17, C.Farbschrw_rot);
            // With the red step raised to 17, the shade is recomputed from the base colour: 10 +
            // 17 = 27.
            Assert.Equal(10 + 17, C.ZPalAnwender[20].R);
            // Eine Schattierung (zweite Reihe) behält die Farbe, die sie bekommt.
            Programmlauf.Maus(Feld<Panel>(D, "Farbfeld_Panel"), MouseButtons.Left, 2 + 2 * 20 + 5, 2 + 22 + 5);
            Assert.Equal(20, C.Farbfeldindex);
            Feld<NumericUpDown>(D, "Farbe_UpDown0").Value = 7;
            Assert.Equal(7, C.ZPalAnwender[20].R);
            // Editing a shade changes only that shade and leaves base colour 19 unchanged.
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), C.ZPalAnwender[19].ToArgb());
            // Die Liste und die drei Farbfelder sind beschriftet.
            foreach (int i in new[] { 0, 11, 12, 13 })
            {
                // The labels are found by their text from the dialog's text table, not by control
                // name.
                Assert.IsType<Label>(Programmlauf.Finden(D, new DARSTELLUNG_DIALOG_TEXTE().PaletteDlg_Texte[1, i, 0]));
            }
            Programmlauf.Klicken(D, "eine_Grundfarbe_CheckBox");
            Assert.True(C.eine_Grundfarbe);
            Programmlauf.Klicken(D, "fortlaufend_CheckBox");
            Verlassen(Feld<TextBox>(D, "Zuwachs_TextBox"), "0a0b0c");
            Assert.True(C.Grundfarben_fortlaufend);
            // The increment is read as hexadecimal: "0a0b0c" becomes 0x0A0B0C.
            Assert.Equal(0x0A0B0C, C.Grundfarbenzuwachs);
            Verlassen(Feld<TextBox>(D, "Zuwachs_TextBox"), "xyz");
            // Text that cannot be parsed leaves the previous increment in place.
            Assert.Equal(0x0A0B0C, C.Grundfarbenzuwachs);

            Programmlauf.Klicken(D, "Abbrechen");
            // Abbrechen restores list index 2, the saved shade, the red step 12 and both flags.
            Assert.Equal(2, C.PalettenListenIndex);
            Assert.Equal(Schattierung, C.ZPalAnwender[20]);
            Assert.Equal(12, C.Farbschrw_rot);
            Assert.False(C.eine_Grundfarbe || C.Grundfarben_fortlaufend);
        });
        T.L.Starten();
    }

    [Fact]
    public void Selbstdefinierte_Palette_zeigt_nach_dem_ersten_Start_alternde_Zellen()
    {
        // Erster Start ohne Einstellungsdatei; drei Zellen, die mit "Leben1-26 Neue4" altern.
        Lauf T = new Lauf();
        // Three cells in a row at y = 100.
        T.Klick(100, 100).Klick(120, 100).Klick(140, 100).L.Schritt(() =>
        {
            DARSTELLUNG_DIALOG D = Oeffnen(T);
            Feld<ComboBox>(D, "Palette_ComboBox").SelectedIndex = CLIFE3D_GLOBALS.IDD_SELBSTDEFINIERT;
            Programmlauf.Klicken(D, "OK");
            // RREingUmw parses the rule text into RRLeben and RRNeue and returns true on success.
            Assert.True(T.P.CL3DProcs.RREingUmw(ref T.C.RRLeben, ref T.C.RRNeue, "Leben1-26 Neue4"));
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].PerformClick();
        });
        // The check waits until konstant is set and Aktion is 10, then 300 ms more, so that
        // drawing has settled.
        T.L.Bis(() => T.C.konstant && T.C.Aktion == 10).Warten(300).Schritt(() =>
        {
            Assert.Same(T.C.ZPalAnwender, T.C.ZellenPal);
            // Any-colour pixels above 3 * 100 show the cells are drawn with the user palette.
            Assert.True(AUSGABE_Tests.Zellpixel(T, 0, 0, T.Bild.Width, T.Bild.Height) > 3 * 100);
        });
        T.L.Starten();
    }

    [Fact]
    public void Gespeicherte_Palette_wird_gleich_geladen_auch_aus_dem_Palettenordner()
    {
        string Ordner = Path.Combine(Programmlauf.Programmordner, "Paletten_Grafikliste");
        // The folder sits next to the program assembly, and a leftover file from an earlier run is
        // deleted first.
        Directory.CreateDirectory(Ordner);
        string Datei = Path.Combine(Ordner, "Testpalette.pal");
        File.Delete(Datei);
        Color[] Gespeichert = null;
        Lauf T = new Lauf();
        // Dialogantwort answers the file dialogs with this path for both saving and loading.
        T.L.Dialogantwort = f => BASISPROJEKT_Tests.Dateidialog(f, Datei);
        T.L.Schritt(() =>
        {
            DARSTELLUNG_DIALOG D = Oeffnen(T);
            Feld<ComboBox>(D, "Palette_ComboBox").SelectedIndex = CLIFE3D_GLOBALS.IDD_SELBSTDEFINIERT;
            Feld<NumericUpDown>(D, "Farbe_UpDown0").Value = 77;
            // The clone fixes the colours as they were saved, before the next spinner change
            // alters the live array.
            Gespeichert = (Color[])T.C.ZPalAnwender.Clone();
            Programmlauf.Klicken(D, "Pal_Speichern_Button");
            Assert.Equal("Testpalette.pal", Path.GetFileName(D.Palette_Label.Text));
            // Andere Farben, dann die Datei wieder laden
            Feld<NumericUpDown>(D, "Farbe_UpDown0").Value = 5;
            Programmlauf.Klicken(D, "Pal_Laden_Button");
            // Indices 3 to ZELLENFARBEN - 1 and index 0 are compared; 1 and 2 are not.
            for (int i = 3; i < CLIFE3D_GLOBALS.ZELLENFARBEN; i++)
            {
                Assert.Equal(Gespeichert[i].ToArgb(), T.C.ZPalAnwender[i].ToArgb());
            }
            Assert.Equal(Gespeichert[0].ToArgb(), T.C.ZPalAnwender[0].ToArgb());
            Assert.Same(T.C.ZPalAnwender, T.C.ZellenPal);
        });
        T.L.Starten();

        // Beim nächsten Start steht sie als Palette 9 aus dem Ordner bereit (Vollversion).
        T = new Lauf();
        T.L.Schritt(() =>
        {
            // A second Lauf starts the program again, and no palette-file error message may appear
            // at start.
            Assert.Empty(T.L.Meldungen.FindAll(m => m == CLIFE3D_TEXTE.MessageBoxTexte[1, 7]));
            // Index 9 is the first palette read from the folder.
            T.C.PalettenListenIndex = 9;
            for (int i = 3; i < CLIFE3D_GLOBALS.ZELLENFARBEN; i++)
            {
                Assert.Equal(Gespeichert[i].ToArgb(), T.C.ZellenPal[i].ToArgb());
            }
            // Die Testversion fällt beim Öffnen des Dialogs auf Palette 0 zurück.
            Oeffnen(T);
            // Opening the dialog in the test version sets the list index back to 0.
            Assert.Equal(0, T.C.PalettenListenIndex);
        });
        T.L.Starten();
        Directory.Delete(Ordner, true);
    }

    [Fact]
    public void Ungueltige_Palettendatei_bringt_die_Meldung_des_Programms()
    {
        string Datei = Path.Combine(Path.GetTempPath(), "Ungueltig.pal");
        // The file has the section header but only two entries.
        File.WriteAllText(Datei, "[Color LIFE]\r\nFW0=255\r\nFW1=1\r\n");
        Lauf T = new Lauf();
        T.L.Dialogantwort = f => BASISPROJEKT_Tests.Dateidialog(f, Datei);
        T.L.Schritt(() =>
        {
            DARSTELLUNG_DIALOG D = Oeffnen(T);
            Programmlauf.Klicken(D, "Pal_Laden_Button");
        });
        T.L.Starten();
        // Meldungen is filled by the message-box answering in the harness, so the check runs after
        // Starten returns.
        Assert.Contains(CLIFE3D_TEXTE.MessageBoxTexte[1, 7], T.L.Meldungen);
    }

    [Fact]
    public void Farbenseite_setzt_Farbmodus_Farbanzahl_Farbwechsel_und_bunte_Generationen()
    {
        Lauf T = Mit_Zellen();
        T.L.Schritt(() =>
        {
            CLIFE3D_GLOBALS C = T.C;
            DARSTELLUNG_DIALOG D = Oeffnen(T);
            Programmlauf.Klicken(D, "Generation_RadioButton");
            Assert.Equal(CLIFE3D_GLOBALS.IDD_GENERATION, C.Farbmodus);
            // Setting each NumericUpDown value writes straight to the globals, as the checks after
            // the click show.
            Feld<NumericUpDown>(D, "Farbanzahl_UpDown").Value = 40;
            Feld<NumericUpDown>(D, "Farbwechsel_UpDown").Value = 3;
            Programmlauf.Klicken(D, "bunte_Generationen_CheckBox");
            Assert.Equal(40, C.Farbanzahl);
            Assert.Equal(3, C.Farbwechsel);
            Assert.True(C.bunte_Generationen);
            // The change spinner's maximum is FARBWECHSELMAX, and colour mixing is disabled.
            Assert.Equal(CLIFE3D_GLOBALS.FARBWECHSELMAX, (int)Feld<NumericUpDown>(D, "Farbwechsel_UpDown").Maximum);
            Assert.False(Feld<CheckBox>(D, "Farbmischung_CheckBox").Enabled);
            Programmlauf.Klicken(D, "Abbrechen");
            // Abbrechen restores cell-age mode, 16 colours, change step 1 and plain generations.
            Assert.Equal(CLIFE3D_GLOBALS.IDD_ZELLENALTER, C.Farbmodus);
            Assert.Equal(16, C.Farbanzahl);
            Assert.Equal(1, C.Farbwechsel);
            Assert.False(C.bunte_Generationen);
        });
        T.L.Starten();
    }

    [Fact]
    public void Palettenindex_faellt_ohne_Ordnerpaletten_zurueck()
    {
        Lauf T = new Lauf();
        T.L.Schritt(() =>
        {
            CLIFE3D_GLOBALS C = T.C;
            // The folder palettes are kept so the last line can put them back for the program.
            Color[][] Ordner = C.ZPal_Palettenordner;
            // Ohne Palettenordner: hellgrau wird gezeigt, der Index bleibt.
            C.ZPal_Palettenordner = null;
            C.PalettenListenIndex = 11;
            Assert.Equal(11, C.PalettenListenIndex);
            // With no folder palettes, index 11 is kept but the light-grey palette is shown.
            Assert.Same(C.ZPalHgrhellgrau, C.ZellenPal);
            // Mit Ordner, aber zu großem Index: Index und Palette werden hellgrau (2).
            C.ZPal_Palettenordner = new Color[1][];
            C.PalettenListenIndex = 11;
            // A folder list with one entry is too short for index 11, so both the index and the
            // palette fall back to 2, light grey.
            Assert.Equal(2, C.PalettenListenIndex);
            C.ZPal_Palettenordner = Ordner;
        });
        T.L.Starten();
    }
}
