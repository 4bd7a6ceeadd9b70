/*
 * Tests that help menu items and dialog Hilfe buttons open the right help page in the chosen help
 * language. Each test resets the log file, switches the help language through the help menu,
 * triggers help, and waits with Bis until the log holds the expected page path. These Bis
 * conditions both synchronise the steps and assert the result, because Bis fails after 20 s.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using zenraTra;
using CL3D;

/// <summary>
/// Hilfeseiten und Webknopf öffnen die erwartete Seite mit dem Ersatz für IExplore.exe (stubs/ im
/// PATH), der das Gezeigte auch in die Datei IEXPLORE_PROTOKOLL schreibt.
/// </summary>
public class HILFE_Tests
{
    private static string Protokoll()
    {
        // The old log is deleted so that Gezeigt only sees output from this test. Processes
        // started afterwards inherit the environment variable naming the file.
        string Datei = Path.Combine(Path.GetTempPath(), "IExplore_Protokoll.txt");
        File.Delete(Datei);
        Environment.SetEnvironmentVariable("IEXPLORE_PROTOKOLL", Datei);
        return Datei;
    }

    private static Func<bool> Gezeigt(string Datei, string Text)
    {
        // File.Exists guards the read, because the log file does not exist until the first page is
        // shown.
        return () => File.Exists(Datei) && File.ReadAllText(Datei).Contains(Text);
    }

    [Fact]
    public void Basisprogramm_zeigt_Einfuehrung_und_Menuebefehle_in_der_Hilfesprache_und_die_Webadresse()
    {
        string Datei = Protokoll();
        // Deleting the settings makes the program start as on first run, with German help.
        Programmlauf.Einstellungen_loeschen();
        Programmlauf L = new Programmlauf(new BASISPROJEKT());
        MenuItem Hilfe = null;
        L.Dialogantwort = f =>
        {
            if (f is UEBERDIALOG)
            {
                Programmlauf.Klicken(f, "WWW_Button");
            }
            // Returning false lets the harness close the dialog after the WWW button click, and
            // every other dialog is closed the same way.
            return false;
        };
        L.Warten(100).Schritt(() =>
        {
            Hilfe = L.Fenster.BGlobals.BasisHauptMenue.MenuItems[2];
            // The third entry of the help menu shows the introduction page.
            Hilfe.MenuItems[2].PerformClick();
        });
        L.Bis(Gezeigt(Datei, "HTMLHelp/Basis/Deutsch/Programm.htm")).Schritt(() =>
        {
            Assert.Contains("Basisprogramm - Einführung", File.ReadAllText(Datei));
            // Hilfetextsprache Englisch, Bedienung bleibt Deutsch
            Hilfe.MenuItems[0].MenuItems[6].MenuItems[1].PerformClick();
            L.Fenster.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[3].PerformClick();
        });
        L.Bis(Gezeigt(Datei, "HTMLHelp/Basis/English/Menue.htm")).Schritt(() =>
        {
            Assert.Contains("Basis program - Menu commands", File.ReadAllText(Datei));
            L.Fenster.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[5].PerformClick();
        });
        // No step follows this wait, so once it holds the queue is empty and the harness closes
        // the window.
        L.Bis(Gezeigt(Datei, "web address www.vendor.example/Entwicklung.htm"));
        L.Starten();
    }

    [Fact]
    public void Color_3D_LIFE_zeigt_Menue_und_Dialogseiten_in_der_Hilfesprache()
    {
        string Datei = Protokoll();
        Lauf T = new Lauf();
        T.L.Dialogantwort = f =>
        {
            if (f is BASIS_DIALOG)
            {
                ((TabControl)f.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
                Programmlauf.Klicken(f, "Hilfe");
                Programmlauf.Klicken(f, "Abbrechen");
                // Returning true tells the harness not to close the dialog, because Abbrechen has
                // already closed it.
                return true;
            }
            return false;
        };
        T.L.Schritt(() =>
        {
            // Hilfetextsprache Italienisch
            T.P.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[6].MenuItems[4].PerformClick();
            T.P.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[3].PerformClick();
        });
        T.L.Bis(Gezeigt(Datei, "HTMLHelp/Italian/clif7011.htm")).Schritt(() =>
        {
            Assert.Contains("Color 3D LIFE - Comandi del menu", File.ReadAllText(Datei));
            // The seventh entry of the first menu opens the run dialog, whose tab 2 help button
            // must lead to the layers page.
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].PerformClick();
            ((TabControl)T.P.Ablauf_Dialog.Controls.Find("tabControl1", true)[0]).SelectedIndex = 2;
            Programmlauf.Klicken(T.P.Ablauf_Dialog, "Hilfe");
        });
        T.L.Bis(Gezeigt(Datei, "HTMLHelp/Italian/clifebenen.htm")).Schritt(() =>
        {
            T.P.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[7].PerformClick();
            ((TabControl)T.P.Darstellung_Dialog.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
            Programmlauf.Klicken(T.P.Darstellung_Dialog, "Hilfe");
        });
        T.L.Bis(Gezeigt(Datei, "HTMLHelp/Italian/clifpaletten.htm")).Schritt(() =>
        {
            T.P.BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[0].PerformClick();
        });
        T.L.Bis(Gezeigt(Datei, "HTMLHelp/Basis/Italian/Sprache_Dialogseite.htm")).Schritt(() =>
        {
            // The page shown for the language dialog must be a real page, not the viewer's
            // missing-page text.
            Assert.DoesNotContain("page missing", File.ReadAllText(Datei));
        });
        T.L.Starten();
    }
}
