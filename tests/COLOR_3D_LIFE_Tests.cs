/*
 * Exercises the CL3D program built on the base form. Programmlauf.Testversion starts it with a
 * chosen language button, after which the steps reach COLOR_3D_LIFE and its CLIFE3D_GLOBALS
 * through L.Fenster. Program items are addressed by position in the first top-level menu and in
 * the context menu, so one loop can check captions and handlers in all six languages. The dialog
 * tests change controls found by name and check that Abbrechen restores the globals and OK keeps
 * them. Einstellungen_Tests writes settings either by quitting or through Programm_Init(2, ...)
 * and reads them back with a restart or Programm_Init(1, ...).
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using zenraTra;
using CL3D;

/// <summary>
/// Start hinter der Lizenzkontrolle, Menüs, Ablaufdialog und Beenden des CL3D-Programms, jeweils
/// durch COLOR_3D_LIFE wie beim Start über CLIFE3DMAINCLASS.
/// </summary>
public class COLOR_3D_LIFE_Tests
{
    /// <summary>
    /// In these runs Fenster holds the COLOR_3D_LIFE form itself, so the cast exposes its dialogs
    /// and CL3DGlobals.
    /// </summary>
    private static COLOR_3D_LIFE Programm(Programmlauf L)
    {
        return (COLOR_3D_LIFE)L.Fenster;
    }

    /// <summary>
    /// Punkt indexes the items of the first top-level menu, whose caption comes from ProjektTexte.
    /// </summary>
    private static MenuItem Programmpunkt(Programmlauf L, int Punkt)
    {
        return L.Fenster.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[Punkt];
    }

    [Fact]
    public void Start_fuehrt_durch_Sprachwahl_Lizenz_und_Registrierung_zur_Testversion()
    {
        // Choosing the Italian button makes 5 the expected user and help language in the step
        // below.
        Programmlauf L = Programmlauf.Testversion("RB_BDS_Italian");
        string Schluessel = null;
        L.Warten(300).Schritt(() =>
        {
            BASIS_GLOBALS G = L.Fenster.BGlobals;
            Assert.True(G.TESTVERSION);
            Assert.Equal(5, G.User_Language);
            Assert.Equal(5, G.Help_Language);
            Assert.Equal(CLIFE3D_TEXTE.ProjektTexte[4, 3], L.Fenster.Text);
            Assert.EndsWith(" (Testversion)", L.Fenster.Text);
            Assert.Equal("&" + CLIFE3D_TEXTE.ProjektTexte[4, 0], G.BasisHauptMenue.MenuItems[0].Text);
            Assert.Equal(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[4, 7, 0], Programmpunkt(L, 9).Text);
            // The clipboard is read inside the step, while the program is still running.
            Schluessel = Clipboard.GetText();
        });
        L.Starten();
        // The start passed through these four dialogs in exactly this order.
        Assert.Equal(new[] { "SPRACHE_DIALOG", "LIZENZ_DIALOG", "REGISTRIERUNGS_DIALOG", "INFODIALOG" }, L.Dialoge);
        Assert.Equal(BASIS_TEXTE.MessageBoxTexte[4, 4], L.Infotext);
        // COPY! legt den Registrierungsschlüssel (Programmordner und Assembly) in die Zwischenablage.
        Assert.StartsWith(Programmlauf.Programmordner, Schluessel);
        Assert.Contains("zenraTra", Schluessel);
        // Es entsteht weder eine Lizenz- noch eine Kontrolldatei.
        Assert.False(File.Exists(Path.Combine(Programmlauf.Programmordner, "almezo_Lizenzdatei.bin")));
        Assert.False(File.Exists(Path.Combine(Programmlauf.Programmordner, "Kontrolldatei.bin")));
    }

    [Fact]
    public void Abgelehnter_Lizenzvertrag_laeuft_als_Testversion_ohne_Registrierung_weiter()
    {
        // With false as the second argument, the run ends up as a test version having shown only
        // the language and agreement dialogs.
        Programmlauf L = Programmlauf.Testversion("RB_BDS_Deutsch", false);
        L.Warten(300).Schritt(() =>
        {
            Assert.True(L.Fenster.BGlobals.TESTVERSION);
            Assert.Equal(CLIFE3D_TEXTE.ProjektTexte[0, 3], L.Fenster.Text);
            Assert.Equal(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[0, 2, 0], Programmpunkt(L, 4).Text);
        });
        L.Starten();
        Assert.Equal(new[] { "SPRACHE_DIALOG", "LIZENZ_DIALOG" }, L.Dialoge);
    }

    [Fact]
    public void Jeder_Menuepunkt_trifft_in_jeder_Sprache_seinen_Fall()
    {
        Programmlauf L = Programmlauf.Testversion();
        L.Warten(200).Schritt(() =>
        {
            COLOR_3D_LIFE P = Programm(L);
            BASIS_GLOBALS G = P.BGlobals;
            CLIFE3D_GLOBALS C = P.CL3DGlobals;
            for (int Sprache = 1; Sprache <= 6; Sprache++)
            {
                // The language submenu hangs under the third top-level menu. Item Sprache-1
                // selects user language Sprache.
                G.BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[Sprache - 1].PerformClick();
                Assert.Equal(Sprache, G.User_Language);
                // Program items 2 to 9 take their captions from text rows 0 to 7, and context
                // items 6 to 12 from rows 0 to 6. The program menu is therefore offset by 2 and
                // the context menu by 6.
                for (int i = 0; i < 8; i++)
                {
                    Assert.Equal(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[Sprache - 1, i, 0], Programmpunkt(L, i + 2).Text);
                }
                for (int i = 0; i < 7; i++)
                {
                    Assert.Equal(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[Sprache - 1, i, 0], G.BasisKontextMenue.MenuItems[i + 6].Text);
                }

                // Aktuelle Generation (Programmmenü Fall 2, Kontextmenü Fall 6): beendet jede
                // Eingabe oder beginnt die Eingabe in der aktuellen Generation.
                foreach (MenuItem Punkt in new[] { Programmpunkt(L, 2), G.BasisKontextMenue.MenuItems[6] })
                {
                    // Eingabe records whether either input mode was on before the click. For
                    // example, with both off the first click turns AktGen on, and the second click
                    // sees Eingabe true and turns it off again.
                    bool Eingabe = C.AktGen || C.GenNull;
                    Punkt.PerformClick();
                    Assert.Equal(!Eingabe, C.AktGen);
                    Assert.False(C.GenNull);
                    Assert.Equal(C.AktGen, Programmpunkt(L, 2).Checked);
                }
                // Generation 0 (Programmmenü Fall 4, Kontextmenü Fall 8) schaltet die Eingabe der
                // Generation 0 um.
                foreach (MenuItem Punkt in new[] { Programmpunkt(L, 4), G.BasisKontextMenue.MenuItems[8] })
                {
                    // Each click inverts GenNull and clears AktGen. The two clicks per language
                    // therefore return GenNull to its starting value.
                    bool GenNull = C.GenNull;
                    Punkt.PerformClick();
                    Assert.Equal(!GenNull, C.GenNull);
                    Assert.False(C.AktGen);
                    Assert.Equal(C.GenNull, G.BasisKontextMenue.MenuItems[8].Checked);
                }
                Programmpunkt(L, 3).PerformClick();

                // Ablauf- und Darstellungsdialog (Fälle 6, 7 und 10, 11) öffnen je ein Fenster.
                Programmpunkt(L, 6).PerformClick();
                Assert.NotNull(P.Ablauf_Dialog);
                Assert.Equal(new ABLAUF_DIALOG_TEXTE().Dialogtexte[Sprache - 1, 0] + P.Text, P.Ablauf_Dialog.Text);
                P.Ablauf_Dialog.Close();
                G.BasisKontextMenue.MenuItems[10].PerformClick();
                Assert.NotNull(P.Ablauf_Dialog);
                P.Ablauf_Dialog.Close();
                // Closing the dialog clears the form's reference, and the same holds for the
                // display dialog below.
                Assert.Null(P.Ablauf_Dialog);
                Programmpunkt(L, 7).PerformClick();
                Assert.NotNull(P.Darstellung_Dialog);
                P.Darstellung_Dialog.Close();
                G.BasisKontextMenue.MenuItems[11].PerformClick();
                Assert.NotNull(P.Darstellung_Dialog);
                P.Darstellung_Dialog.Close();
                Assert.Null(P.Darstellung_Dialog);
            }
            // Beenden (Fall 9) schließt das Fenster.
            Programmpunkt(L, 9).PerformClick();
            Assert.True(P.IsDisposed);
        });
        L.Starten();
        Assert.True(File.Exists(Path.Combine(Programmlauf.Programmordner, "CLife3D_Daten.bin")));
    }

    private static Control Steuerelement(Form Dialog, string Name)
    {
        // Find searches nested containers. An unknown name leaves the array empty, and indexing it
        // throws.
        return Dialog.Controls.Find(Name, true)[0];
    }

    [Fact]
    public void Ablaufdialog_zeigt_vier_Seiten_Abbrechen_stellt_wieder_her_und_OK_behaelt()
    {
        Programmlauf L = Programmlauf.Testversion();
        L.Warten(200).Schritt(() =>
        {
            COLOR_3D_LIFE P = Programm(L);
            CLIFE3D_GLOBALS C = P.CL3DGlobals;
            ABLAUF_DIALOG_TEXTE T = new ABLAUF_DIALOG_TEXTE();
            Programmpunkt(L, 6).PerformClick();
            ABLAUF_DIALOG D = P.Ablauf_Dialog;
            // Row 1 of the text tables gives the expected captions for the language that
            // Testversion() leaves set here.
            TabControl Seiten = (TabControl)Steuerelement(D, "tabControl1");
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(T.Dialogtexte[1, i + 1], Seiten.TabPages[i].Text);
            }
            Assert.Equal(T.GestaltenDlg_Texte[1, 11, 0], Steuerelement(D, "Gest_Nachfrage_CheckBox").Text);

            // The rule values are saved first, because the combo-box choice changes RRLeben at
            // once and Abbrechen must bring it back.
            int Leben = C.RRLeben, Neue = C.RRNeue;
            ((ComboBox)Steuerelement(D, "Rechenregel_ComboBox")).SelectedIndex = 3;
            ((ScrollBar)Steuerelement(D, "Schrittweite_ScrollBar")).Value = 7;
            ((ScrollBar)Steuerelement(D, "Mindestzeit_ScrollBar")).Value = 20;
            Programmlauf.Klicken(D, "Ansicht_3D_RadioButton");
            ((ScrollBar)Steuerelement(D, "Ebenen_SW_ScrollBar")).Value = 3;
            // The controls write into the globals immediately, while the dialog is still open.
            Assert.Equal(3, C.RRIndex);
            Assert.NotEqual(Leben, C.RRLeben);
            Assert.Equal(7, C.Schrittweite);
            Assert.Equal(4, C.Ebenen_Darstellung);
            // Page 2 is selected before cancelling, so the check can show that a cancelled dialog
            // does not remember its page.
            Seiten.SelectedIndex = 2;
            Programmlauf.Klicken(D, "Abbrechen");
            Assert.Null(P.Ablauf_Dialog);
            Assert.Equal(0, C.RRIndex);
            Assert.Equal(Leben, C.RRLeben);
            Assert.Equal(Neue, C.RRNeue);
            Assert.Equal(1, C.Schrittweite);
            Assert.Equal(100, C.Mindestzeit);
            Assert.Equal(1, C.Ebenen_Darstellung);
            Assert.Equal(1, C.Ebenen_Schrittweite);
            Assert.Equal(0, C.AblaufDialogSeite);

            // A fresh dialog is opened, because the cancelled one cleared its reference.
            Programmpunkt(L, 6).PerformClick();
            D = P.Ablauf_Dialog;
            ((ScrollBar)Steuerelement(D, "Schrittweite_ScrollBar")).Value = 5;
            ((TabControl)Steuerelement(D, "tabControl1")).SelectedIndex = 1;
            Programmlauf.Klicken(D, "OK");
            Assert.Equal(5, C.Schrittweite);
            Assert.Equal(1, C.AblaufDialogSeite);
            // Reopening after OK starts on the page that was open when OK was pressed.
            Programmpunkt(L, 6).PerformClick();
            Assert.Equal(1, ((TabControl)Steuerelement(P.Ablauf_Dialog, "tabControl1")).SelectedIndex);
        });
        L.Starten();
    }

    [Fact]
    public void Testversion_begrenzt_Menue_und_Ablaufdialog()
    {
        Programmlauf L = Programmlauf.Testversion();
        L.Warten(200).Schritt(() =>
        {
            COLOR_3D_LIFE P = Programm(L);
            CLIFE3D_GLOBALS C = P.CL3DGlobals;
            // The options are switched on directly, bypassing the menus, so the next click can
            // show which of them a test version resets.
            C.Dezimaler_Z_d = C.Gestalten = C.WindowsFarbendialog = C.nur_Konturen = true;
            C.Farbmischung = 1;
            C.Ebenen_Darstellung = 6;
            C.PalettenListenIndex = 9;
            // Item 3 clears the four flags, sets Farbmischung and the palette index to 0, and
            // lowers Ebenen_Darstellung from 6 to 4.
            Programmpunkt(L, 3).PerformClick();
            Assert.False(C.Dezimaler_Z_d || C.Gestalten || C.WindowsFarbendialog || C.nur_Konturen);
            Assert.Equal(0, C.Farbmischung);
            Assert.Equal(4, C.Ebenen_Darstellung);
            Assert.Equal(0, C.PalettenListenIndex);

            C.Gestalten = true;
            C.Ebenen_Darstellung = 5;
            // Opening the flow dialog disables the listed controls, clears Gestalten again and
            // lowers Ebenen_Darstellung from 5 to 4.
            Programmpunkt(L, 6).PerformClick();
            ABLAUF_DIALOG D = P.Ablauf_Dialog;
            Assert.False(Steuerelement(D, "RR_Laden_Button").Enabled);
            Assert.False(Steuerelement(D, "RR_Speichern_Button").Enabled);
            Assert.Equal(ComboBoxStyle.DropDownList, ((ComboBox)Steuerelement(D, "Rechenregel_ComboBox")).DropDownStyle);
            Assert.False(Steuerelement(D, "Form1_3D_RadioButton").Enabled);
            Assert.False(Steuerelement(D, "Form2_3D_RadioButton").Enabled);
            Assert.False(Steuerelement(D, "nur_Konturen_CheckBox").Enabled);
            Assert.False(Steuerelement(D, "Gest_aktivieren_CheckBox").Enabled);
            Assert.False(Steuerelement(D, "Gest_Laden_Button").Enabled);
            Assert.False(C.Gestalten);
            Assert.Equal(4, C.Ebenen_Darstellung);
        });
        L.Starten();
    }
}

/// <summary>
/// Die Einstellungen des CL3D-Programms folgen in CLife3D_Daten.bin dem Satz des Basisprogramms.
/// </summary>
public class Einstellungen_Tests
{
    [Fact]
    public void Einstellungen_ueberstehen_Beenden_und_Neustart()
    {
        // The log is deleted first, so the final check sees only exceptions from this test.
        string Protokoll = Path.Combine(Programmlauf.Programmordner, "Color 3D LIFE_Exceptions.txt");
        File.Delete(Protokoll);
        Programmlauf L = Programmlauf.Testversion("RB_BDS_Spanish");
        L.Warten(200).Schritt(() =>
        {
            COLOR_3D_LIFE P = (COLOR_3D_LIFE)L.Fenster;
            CLIFE3D_GLOBALS C = P.CL3DGlobals;
            // Language item 5 selects user language 6, which the restart must restore.
            P.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[5].PerformClick();
            P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].PerformClick();
            ((ScrollBar)P.Ablauf_Dialog.Controls.Find("Schrittweite_ScrollBar", true)[0]).Value = 4;
            ((ScrollBar)P.Ablauf_Dialog.Controls.Find("Mindestzeit_ScrollBar", true)[0]).Value = 30;
            Programmlauf.Klicken(P.Ablauf_Dialog, "Ebenen_3D_RadioButton");
            Programmlauf.Klicken(P.Ablauf_Dialog, "OK");
            // These values are set on the globals directly, since only the file round trip is
            // being checked.
            C.Grafikmodus = CLIFE3D_GLOBALS.IDD_BEIDE_MODI;
            C.PalettenListenIndex = 7;
            C.Farbmodus = CLIFE3D_GLOBALS.IDD_GENERATION;
            C.Farbanzahl = 40;
            C.Raumgrafik = 3;
            C.ZPalAnwender[19] = System.Drawing.Color.FromArgb(255, 1, 2, 3);
            // Item 9 quits the program, and settings are written while it closes.
            P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[9].PerformClick();
        });
        L.Starten();

        // No language button is passed to the restart: the language is expected to come from the
        // saved file.
        L = Programmlauf.Testversion(null);
        L.Warten(200).Schritt(() =>
        {
            COLOR_3D_LIFE P = (COLOR_3D_LIFE)L.Fenster;
            CLIFE3D_GLOBALS C = P.CL3DGlobals;
            Assert.Equal(6, P.BGlobals.User_Language);
            Assert.Equal(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[5, 4, 0], P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].Text);
            Assert.Equal(4, C.Schrittweite);
            Assert.Equal(30, C.Mindestzeit);
            Assert.Equal(3, C.Ebenen_Darstellung);
            Assert.Equal(CLIFE3D_GLOBALS.IDD_BEIDE_MODI, C.Grafikmodus);
            Assert.Equal(7, C.PalettenListenIndex);
            // Palette index 7 has to select the very ZSPal3 instance as ZellenPal, not an equal
            // copy.
            Assert.Same(C.ZSPal3, C.ZellenPal);
            Assert.Equal(CLIFE3D_GLOBALS.IDD_GENERATION, C.Farbmodus);
            Assert.Equal(40, C.Farbanzahl);
            Assert.Equal(3, C.Raumgrafik);
            Assert.Equal(System.Drawing.Color.FromArgb(255, 1, 2, 3).ToArgb(), C.ZPalAnwender[19].ToArgb());
        });
        L.Starten();
        Assert.Empty(L.Meldungen);
        // The check passes if the log is absent or empty.
        Assert.True(!File.Exists(Protokoll) || File.ReadAllText(Protokoll).Length == 0, "Ausnahmen protokolliert");
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Einstellungssatz_wird_geschrieben_und_gelesen_mit_und_ohne_Gestaltenblock(bool Gestalten)
    {
        Programmlauf L = Programmlauf.Testversion();
        L.Warten(100).Schritt(() =>
        {
            COLOR_3D_LIFE P = (COLOR_3D_LIFE)L.Fenster;
            CLIFE3D_GLOBALS C = P.CL3DGlobals;
            C.Gestalten = Gestalten;
            C.Gen0_RRLeben = 1234;
            C.Gen_0_Koord[0].X = 5; C.Gen_0_Koord[0].Y = 6; C.Gen_0_Koord[0].Z = 7;
            C.Gen_0_Koord[1].X = C.Gen_0_Koord[1].Y = C.Gen_0_Koord[1].Z = -1;
            C.Gen_Wechsel = 77;
            C.Farbschrw_blau = 15;
            C.Raumgrafik = 2;
            C.Pal_Dateiname.Append(C.ProgOrdnerpfad + @"\eigene.pal");
            P.BGlobals.User_Language = 4;
            // The record is 2800 bytes long with or without the Gestalten block, so the block's
            // fields take fixed space either way.
            P.Programm_Init(2, @"\CLife3D_Daten.bin");
            Assert.Equal(2800, new FileInfo(Path.Combine(Programmlauf.Programmordner, "CLife3D_Daten.bin")).Length);

            // Overwriting the values in memory makes it visible which of them the read brings
            // back.
            C.Gen0_RRLeben = 0;
            C.Gen_0_Koord[0].X = 0;
            C.Gen_Wechsel = 1;
            C.Farbschrw_blau = 12;
            C.Raumgrafik = 0;
            P.BGlobals.User_Language = 1;
            P.Programm_Init(1, @"\CLife3D_Daten.bin");
            Assert.Equal(4, P.BGlobals.User_Language);
            Assert.Equal(77, C.Gen_Wechsel);
            Assert.Equal(15, C.Farbschrw_blau);
            Assert.Equal(2, C.Raumgrafik);
            // Gen0_RRLeben and the coordinates come back only when Gestalten was on at writing
            // time. Otherwise they keep the zeros set just before the read.
            Assert.Equal(Gestalten ? 1234 : 0, C.Gen0_RRLeben);
            Assert.Equal(Gestalten ? 5 : 0, C.Gen_0_Koord[0].X);
            // Der gelesene Palettenname ersetzt den alten, statt ihm vorangestellt zu werden.
            Assert.Equal(C.ProgOrdnerpfad + @"\eigene.pal", C.Pal_Dateiname.ToString());
            // Pal_Dateititel is the part of the name after the program folder path.
            Assert.Equal(@"\eigene.pal", C.Pal_Dateititel.ToString());
        });
        L.Starten();
        // Nur die Meldung des ersten Starts ohne Einstellungsdatei.
        Assert.Equal(new[] { BASIS_TEXTE.MessageBoxTexte[0, 1] }, L.Meldungen);
    }
}
