using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zenraTra;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Startet ein Fenster wie das Programm selbst (OnLoad, Starttimer, Programmschleife) und führt
/// die Schritte eines Tests nacheinander innerhalb der laufenden Programmschleife aus. Modale
/// Dialoge und Meldungen beantwortet Dialogantwort; nach dem letzten Schritt wird das Fenster
/// geschlossen, wodurch die Programmschleife endet.
/// </summary>
public sealed class Programmlauf
{
    public readonly BASISPROJEKT Fenster;
    public Func<Form, bool> Dialogantwort;
    public readonly List<string> Meldungen = new List<string>();
    public readonly List<string> Dialoge = new List<string>();
    private readonly Queue<Func<bool>> Schritte = new Queue<Func<bool>>();
    private bool ImSchritt;
    private Exception Fehler;

    public static string Programmordner
    {
        get { return Path.GetDirectoryName(typeof(BASISPROJEKT).Assembly.Location); }
    }

    public Programmlauf(BASISPROJEKT Fenster)
    {
        this.Fenster = Fenster;
    }

    /// <summary>Entfernt die Einstellungsdateien, so dass das Programm wie beim ersten Start beginnt.</summary>
    public static void Einstellungen_loeschen()
    {
        foreach (string Name in new[] { "Init_Daten.bin", "CLife3D_Daten.bin" })
        {
            File.Delete(Path.Combine(Programmordner, Name));
        }
    }

    public Programmlauf Schritt(Action Aktion)
    {
        Schritte.Enqueue(() => { Aktion(); return true; });
        return this;
    }

    /// <summary>Lässt die Programmschleife laufen, bis die Bedingung gilt (höchstens 20 s).</summary>
    public Programmlauf Bis(Func<bool> Bedingung)
    {
        int Ende = -1;
        Schritte.Enqueue(() =>
        {
            if (Ende == -1)
            {
                Ende = Environment.TickCount + 20000;
            }
            Assert.True(Environment.TickCount < Ende, "Bedingung nicht erreicht.");
            return Bedingung();
        });
        return this;
    }

    /// <summary>Lässt die Programmschleife ungefähr Millisekunden lang weiterlaufen.</summary>
    public Programmlauf Warten(int Millisekunden)
    {
        int Ende = -1;
        Schritte.Enqueue(() =>
        {
            if (Ende == -1)
            {
                Ende = Environment.TickCount + Millisekunden;
            }
            return Environment.TickCount >= Ende;
        });
        return this;
    }

    public void Starten()
    {
        Timer Dialogtimer = new Timer { Interval = 40 };
        Dialogtimer.Tick += (s, e) => Modale_Dialoge_beantworten();
        Timer Schritttimer = new Timer { Interval = 20 };
        Schritttimer.Tick += (s, e) => Naechster_Schritt();
        Dialogtimer.Start();
        Schritttimer.Start();
        // Hängt das Programm trotzdem (etwa in einer modalen Schleife), endet der Testlauf mit
        // einem Fehler, statt ohne Ende zu warten.
        System.Threading.Timer Wache = new System.Threading.Timer(z =>
        {
            Console.Error.WriteLine("Zeitüberschreitung: " + Fenster.GetType().Name + " hängt.");
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }, null, 180000, System.Threading.Timeout.Infinite);
        try
        {
            Fenster.Show();
            int Abbruch = Environment.TickCount + 120000;
            while (!Fenster.IsDisposed && Environment.TickCount < Abbruch)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            Assert.True(Fenster.IsDisposed, "Das Programm lief über die Zeitgrenze hinaus.");
        }
        finally
        {
            Wache.Dispose();
            Dialogtimer.Dispose();
            Schritttimer.Dispose();
        }
        if (Fehler != null)
        {
            throw new Exception("Schritt fehlgeschlagen: " + Fehler.Message, Fehler);
        }
    }

    private void Naechster_Schritt()
    {
        if (ImSchritt || Fenster.IsDisposed)
        {
            return;
        }
        // Solange ein modaler Dialog offen ist, wartet der Test wie ein Benutzer.
        foreach (Form f in Application.OpenForms)
        {
            if (f.Modal)
            {
                return;
            }
        }
        ImSchritt = true;
        try
        {
            if (Schritte.Count == 0 || Fehler != null)
            {
                Fenster.Close();
            }
            else if (Schritte.Peek()())
            {
                Schritte.Dequeue();
            }
        }
        catch (Exception e)
        {
            Fehler = e;
            Fenster.Close();
        }
        finally
        {
            ImSchritt = false;
        }
    }

    /// <summary>
    /// Beantwortet den offenen modalen Dialog wie ein Benutzer: erst, wenn er zwei Takte lang
    /// offen ist (also fertig aufgebaut), und noch einmal, falls er eine Sekunde danach noch offen
    /// ist.
    /// </summary>
    private void Modale_Dialoge_beantworten()
    {
        foreach (Form f in Application.OpenForms)
        {
            if (!f.Modal)
            {
                continue;
            }
            // Gesehen: ab wann der Dialog (wieder) beantwortet wird
            int Jetzt = Environment.TickCount, Zeit;
            if (!Gesehen.TryGetValue(f, out Zeit))
            {
                Gesehen[f] = Jetzt + 60;
                return;
            }
            if (Jetzt - Zeit < 0)
            {
                return;
            }
            Gesehen[f] = Jetzt + 1000;
            if (Beantwortet.Add(f))
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Meldungen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                }
                else
                {
                    Dialoge.Add(f.GetType().Name);
                }
            }
            try
            {
                if ((Lizenzantwort == null || !Lizenzantwort(f)) && (Dialogantwort == null || !Dialogantwort(f)))
                {
                    f.Close();
                }
            }
            catch (Exception e)
            {
                Fehler = Fehler ?? e;
                f.Close();
            }
            return;
        }
    }

    private readonly Dictionary<Form, int> Gesehen = new Dictionary<Form, int>();
    private readonly HashSet<Form> Beantwortet = new HashSet<Form>();

    /// <summary>
    /// Startet das CL3D-Programm hinter der Lizenzkontrolle: Sprachauswahl (Name des
    /// Optionsfelds, z.B. "RB_BDS_English"; ohne Sprache ein Neustart mit den gespeicherten
    /// Einstellungen), Lizenzvertrag (zustimmen oder ablehnen),
    /// Registrierungsschlüssel (COPY!) und Hinweis auf die Testversion werden beantwortet wie
    /// von einem Benutzer. Weitere Dialoge beantwortet Dialogantwort.
    /// </summary>
    public static Programmlauf Testversion(string Sprache = "RB_BDS_English", bool Zustimmen = true)
    {
        if (Sprache != null)
        {
            Einstellungen_loeschen();
        }
        Programmlauf L = new Programmlauf(new CL3D.COLOR_3D_LIFE());
        L.Lizenzantwort = f =>
        {
            switch (f.GetType().Name)
            {
                case "SPRACHE_DIALOG":
                    if (Sprache != null)
                    {
                        Klicken(f, Sprache);
                    }
                    Klicken(f, "OK");
                    return true;
                case "LIZENZ_DIALOG":
                    Klicken(f, Zustimmen ? "OK" : "Abbrechen");
                    return true;
                case "REGISTRIERUNGS_DIALOG":
                    Klicken(f, "OK");
                    return true;
                case "INFODIALOG":
                    L.Infotext = ((INFODIALOG)f).Info_TextBox.Text;
                    Klicken(f, "OK_Button");
                    return true;
            }
            return false;
        };
        // Die Schritte des Tests beginnen erst hinter der Lizenzkontrolle.
        string Letzter = Zustimmen ? "INFODIALOG" : "LIZENZ_DIALOG";
        L.Bis(() => L.Dialoge.Contains(Letzter)).Warten(100);
        return L;
    }

    public Func<Form, bool> Lizenzantwort;
    public string Infotext;

    /// <summary>Mausknopf drücken (oder mit gedrücktem Knopf bewegen) wie ein Benutzer.</summary>
    public static void Maus(Control Flaeche, MouseButtons Knopf, int X, int Y, bool Bewegen = false)
    {
        typeof(Control).GetMethod(Bewegen ? "OnMouseMove" : "OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Flaeche, new object[] { new MouseEventArgs(Knopf, 1, X, Y, 0) });
    }

    /// <summary>
    /// Der Fokus geht vom Feld zum nächsten Steuerelement wie nach einem Klick dorthin. Hat das
    /// Feld ihn unter Xvfb ohne Fenstermanager nicht bekommen, wird LostFocus ausgelöst wie vom
    /// Fenstersystem.
    /// </summary>
    public static void Fokus_verlassen(Control Feld)
    {
        if (Feld.Focused)
        {
            Feld.FindForm().SelectNextControl(Feld, true, true, true, true);
        }
        else
        {
            typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Feld, new object[] { EventArgs.Empty });
        }
    }

    public static void Taste(Form Fenster, Keys Taste)
    {
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Fenster, new object[] { new KeyEventArgs(Taste) });
    }

    /// <summary>Sucht ein Steuerelement eines Fensters nach Name oder Text.</summary>
    public static Control Finden(Control Eltern, string NameOderText)
    {
        foreach (Control c in Eltern.Controls)
        {
            if (c.Name == NameOderText || c.Text == NameOderText)
            {
                return c;
            }
            Control k = Finden(c, NameOderText);
            if (k != null)
            {
                return k;
            }
        }
        return null;
    }

    public static void Klicken(Control Eltern, string NameOderText)
    {
        Control c = Finden(Eltern, NameOderText);
        Assert.True(c != null, "Kein Steuerelement " + NameOderText + " in " + Eltern.Text);
        // OnClick ist der Weg eines Mausklicks: Kontroll- und Optionsfelder schalten um, dann
        // folgt das Click-Ereignis.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
    }
}
