using System;

namespace CL3D
{
    /// <summary>
    /// Texts of ABLAUF_DIALOG, first index the language row (User_Language - 1): 0 German, 1
    /// English, 2 Spanish, 3 Portuguese, 4 Italian, 5 French. In the three-dimensional tables the
    /// dialog reads variant 0; variant 1 is a short form.
    /// </summary>
    [CLSCompliant(true)]
    public class ABLAUF_DIALOG_TEXTE
    {
        /// <summary>
        /// 0 = title in front of the owner's title, 1 to 4 = the tabs Programm, Generationen,
        /// Ebenen and Gestalten.
        /// </summary>
        public string[,] Dialogtexte = { { "Ablauf - ", "Programm", "Generationen", "Ebenen", "Gestalten" },
                                         { "Process - ", "Program", "Generations", "Layers", "Shapes" },
                                         { "Proceso - ", "Programa", "Generaciones", "Planos", "Formas" },
                                         { "Processo - ", "Programa", "Gerações", "Planos", "Formas" },
                                         { "Processo - ", "Programma", "Generazioni", "Piani", "Forme" },
                                         { "Déroulement - ", "Programme", "Générations", "Plans", "Formes" }
                                       };

        /// <summary>
        /// Buttons 0 = OK, 1 = cancel, 2 = help.
        /// </summary>
        public string[, ,] Basistexte = { { { "OK", "OK" }, { "Abbrechen", "Abbr." }, { "Hilfe", "Hilfe" } },
                                          { { "OK", "OK" }, { "Cancel", "Cancel" }, { "Help", "Help" } },
                                          { { "OK", "OK" }, { "Cancelar", "Cancelar" }, { "Ayuda", "Ayuda" } },
                                          { { "OK", "OK" }, { "Cancelar", "Cancelar" }, { "Ajuda", "Ajuda" } },
                                          { { "OK", "OK" }, { "Annulla", "Annulla" }, { "Aiuto", "Aiuto" } },
                                          { { "OK", "OK" }, { "Annuler", "Annuler" }, { "Aide", "Aide" } }
                                        };

        /// <summary>
        /// Page Programm: 0 = pause button, 1 = layer outputs per second, 2 = layers, 3 = memory,
        /// 7 = about button; 4 to 6 are not read.
        /// </summary>
        public string[, ,] ProgrammDlg_Texte = { { { "Pause / Start", "Pause" }, { "Ebenen / s", "E/s" }, { "Ebenen", "Ebenen" }, { "Speicherbedarf", "Speicher" },
                                                   { "xxx", "xxx" }, { "xxx", "xxx" }, { "xxx", "xxx" }, { "über...", "über..." } },
                                                 { { "Pause / Start", "Pause" }, { "Layers / s", "L/s" }, { "Layers", "Layers" }, { "Memory", "Memory" },
                                                   { "xxx", "xxx" }, { "xxx", "xxx" }, { "xxx", "xxx" }, { "about...", "about..." } },
                                                 { { "Pausa / Inicio", "Pausa" }, { "Planos / s", "P/s" }, { "Planos", "Planos" }, { "Memoria", "Memoria" },
                                                   { "xxx", "xxx" }, { "xxx", "xxx" }, { "xxx", "xxx" }, { "acerca de...", "acerca de..." } },
                                                 { { "Pausa / Início", "Pausa" }, { "Planos / s", "P/s" }, { "Planos", "Planos" }, { "Memória", "Memória" },
                                                   { "xxx", "xxx" }, { "xxx", "xxx" }, { "xxx", "xxx" }, { "sobre...", "sobre..." } },
                                                 { { "Pausa / Avvio", "Pausa" }, { "Piani / s", "P/s" }, { "Piani", "Piani" }, { "Memoria", "Memoria" },
                                                   { "xxx", "xxx" }, { "xxx", "xxx" }, { "xxx", "xxx" }, { "su...", "su..." } },
                                                 { { "Pause / Départ", "Pause" }, { "Plans / s", "P/s" }, { "Plans", "Plans" }, { "Mémoire", "Mémoire" },
                                                   { "xxx", "xxx" }, { "xxx", "xxx" }, { "xxx", "xxx" }, { "à propos...", "à propos..." } }
                                               };

        /// <summary>
        /// Page Generationen: 0 = rule, 1 = step width, 2 = minimum time, 3 = save, 4 = load.
        /// </summary>
        public string[, ,] GenerationenDlg_Texte = { { { "Rechenregel", "Regel" }, { "Schrittweite", "Schrittw." }, { "Mindestzeit", "Mindestz." }, { "Speichern...", "Speichern" }, { "Laden...", "Laden" } },
                                                     { { "Rule", "Rule" }, { "Step width", "Step" }, { "Minimum time", "Min. time" }, { "Save...", "Save" }, { "Load...", "Load" } },
                                                     { { "Regla", "Regla" }, { "Paso", "Paso" }, { "Tiempo mínimo", "T. mín." }, { "Guardar...", "Guardar" }, { "Cargar...", "Cargar" } },
                                                     { { "Regra", "Regra" }, { "Passo", "Passo" }, { "Tempo mínimo", "T. mín." }, { "Guardar...", "Guardar" }, { "Carregar...", "Carregar" } },
                                                     { { "Regola", "Regola" }, { "Passo", "Passo" }, { "Tempo minimo", "T. min." }, { "Salvare...", "Salvare" }, { "Caricare...", "Caricare" } },
                                                     { { "Règle", "Règle" }, { "Pas", "Pas" }, { "Temps minimal", "T. min." }, { "Enregistrer...", "Enreg." }, { "Charger...", "Charger" } }
                                                   };

        /// <summary>
        /// Page Ebenen: 0 = display group, 1 to 6 = the display modes 1 to 6, 7 = layer step
        /// width, 8 = layer minimum time, 9 = contours only.
        /// </summary>
        public string[, ,] EbenenDlg_Texte = { { { "Darstellung", "Darst." }, { "&2D-Ebenen", "2D-E." }, { "2&D-Ansicht", "2D-A." }, { "&3D-Ebenen", "3D-E." }, { "3D-&Ansicht", "3D-A." },
                                                 { "3D-&Form 1", "3D-F1" }, { "3D-F&orm 2", "3D-F2" }, { "Schrittweite", "Schrittw." }, { "Mindestzeit", "Mindestz." }, { "nur die Konturen", "Konturen" } },
                                               { { "Display", "Display" }, { "&2D layers", "2D-L." }, { "2&D view", "2D-V." }, { "&3D layers", "3D-L." }, { "3D &view", "3D-V." },
                                                 { "3D &form 1", "3D-F1" }, { "3D f&orm 2", "3D-F2" }, { "Step width", "Step" }, { "Minimum time", "Min. time" }, { "contours only", "Contours" } },
                                               { { "Representación", "Repr." }, { "Planos &2D", "2D-P." }, { "Vista 2&D", "2D-V." }, { "Planos &3D", "3D-P." }, { "&Vista 3D", "3D-V." },
                                                 { "&Forma 3D 1", "3D-F1" }, { "F&orma 3D 2", "3D-F2" }, { "Paso", "Paso" }, { "Tiempo mínimo", "T. mín." }, { "sólo los contornos", "Contornos" } },
                                               { { "Representação", "Repr." }, { "Planos &2D", "2D-P." }, { "Vista 2&D", "2D-V." }, { "Planos &3D", "3D-P." }, { "&Vista 3D", "3D-V." },
                                                 { "&Forma 3D 1", "3D-F1" }, { "F&orma 3D 2", "3D-F2" }, { "Passo", "Passo" }, { "Tempo mínimo", "T. mín." }, { "só os contornos", "Contornos" } },
                                               { { "Rappresentazione", "Rappr." }, { "Piani &2D", "2D-P." }, { "Vista 2&D", "2D-V." }, { "Piani &3D", "3D-P." }, { "&Vista 3D", "3D-V." },
                                                 { "&Forma 3D 1", "3D-F1" }, { "F&orma 3D 2", "3D-F2" }, { "Passo", "Passo" }, { "Tempo minimo", "T. min." }, { "solo i contorni", "Contorni" } },
                                               { { "Affichage", "Aff." }, { "Plans &2D", "2D-P." }, { "Vue 2&D", "2D-V." }, { "Plans &3D", "3D-P." }, { "&Vue 3D", "3D-V." },
                                                 { "&Forme 3D 1", "3D-F1" }, { "F&orme 3D 2", "3D-F2" }, { "Pas", "Pas" }, { "Temps minimal", "T. min." }, { "seulement les contours", "Contours" } }
                                             };

        /// <summary>
        /// Page Gestalten: 0 = activate, 1 = from the rule list, 2 = save, 3 = load, 4 = step
        /// widths, 5 = Leben, 6 = Neue, 7 = random in this range, 8 = generation, 9 = change, 10 =
        /// end, 11 = ask before generation 0, 12 and 13 = first and last rule of the list.
        /// </summary>
        public string[, ,] GestaltenDlg_Texte = { { { "aktivieren", "aktiv" }, { "aus RR-Liste", "RR-Liste" }, { "Speichern...", "Speichern" }, { "Laden...", "Laden" },
                                                    { "Schrittweiten", "Schrittw." }, { "Leben", "Leben" }, { "Neue", "Neue" }, { "zufällig in diesem Bereich", "zufällig" },
                                                    { "Generation", "Gen." }, { "Wechsel", "Wechsel" }, { "Ende", "Ende" }, { "Nachfrage vor Generation 0", "Nachfrage" },
                                                    { "von Regel", "von" }, { "bis Regel", "bis" } },
                                                  { { "activate", "active" }, { "from rule list", "Rule list" }, { "Save...", "Save" }, { "Load...", "Load" },
                                                    { "Step widths", "Steps" }, { "Leben", "Leben" }, { "Neue", "Neue" }, { "random in this range", "random" },
                                                    { "Generation", "Gen." }, { "Change", "Change" }, { "End", "End" }, { "Ask before generation 0", "Ask" },
                                                    { "from rule", "from" }, { "to rule", "to" } },
                                                  { { "activar", "activo" }, { "de la lista de reglas", "Lista" }, { "Guardar...", "Guardar" }, { "Cargar...", "Cargar" },
                                                    { "Pasos", "Pasos" }, { "Leben", "Leben" }, { "Neue", "Neue" }, { "al azar en este rango", "al azar" },
                                                    { "Generación", "Gen." }, { "Cambio", "Cambio" }, { "Fin", "Fin" }, { "Preguntar antes de la generación 0", "Preguntar" },
                                                    { "de la regla", "de" }, { "a la regla", "a" } },
                                                  { { "ativar", "ativo" }, { "da lista de regras", "Lista" }, { "Guardar...", "Guardar" }, { "Carregar...", "Carregar" },
                                                    { "Passos", "Passos" }, { "Leben", "Leben" }, { "Neue", "Neue" }, { "ao acaso nesta faixa", "ao acaso" },
                                                    { "Geração", "Ger." }, { "Mudança", "Mudança" }, { "Fim", "Fim" }, { "Perguntar antes da geração 0", "Perguntar" },
                                                    { "da regra", "de" }, { "até a regra", "até" } },
                                                  { { "attivare", "attivo" }, { "dalla lista di regole", "Lista" }, { "Salvare...", "Salvare" }, { "Caricare...", "Caricare" },
                                                    { "Passi", "Passi" }, { "Leben", "Leben" }, { "Neue", "Neue" }, { "a caso in questo intervallo", "a caso" },
                                                    { "Generazione", "Gen." }, { "Cambio", "Cambio" }, { "Fine", "Fine" }, { "Chiedere prima della generazione 0", "Chiedere" },
                                                    { "dalla regola", "da" }, { "alla regola", "a" } },
                                                  { { "activer", "actif" }, { "de la liste des règles", "Liste" }, { "Enregistrer...", "Enreg." }, { "Charger...", "Charger" },
                                                    { "Pas", "Pas" }, { "Leben", "Leben" }, { "Neue", "Neue" }, { "au hasard dans cet intervalle", "au hasard" },
                                                    { "Génération", "Gén." }, { "Changement", "Changem." }, { "Fin", "Fin" }, { "Demander avant la génération 0", "Demander" },
                                                    { "de la règle", "de" }, { "à la règle", "à" } }
                                                };
    }
}
