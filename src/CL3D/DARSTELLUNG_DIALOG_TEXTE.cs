using System;

namespace CL3D
{
    /// <summary>
    /// Texts of DARSTELLUNG_DIALOG, first index the language row (User_Language - 1): 0 German,
    /// 1 English, 2 Spanish, 3 Portuguese, 4 Italian, 5 French. In the three-dimensional tables
    /// the dialog reads variant 0; variant 1 is a short form.
    /// </summary>
    [CLSCompliant(true)]
    public class DARSTELLUNG_DIALOG_TEXTE
    {
        /// <summary>
        /// 0 = title in front of the owner's title, 1 to 3 = the tabs Grafik, Paletten, Farben.
        /// </summary>
        public string[,] Dialogtexte = { { "Darstellung - ", "Grafik", "Paletten", "Farben" },
                                         { "Display - ", "Graphics", "Palettes", "Colours" },
                                         { "Representación - ", "Gráfico", "Paletas", "Colores" },
                                         { "Representação - ", "Gráfico", "Paletas", "Cores" },
                                         { "Rappresentazione - ", "Grafica", "Tavolozze", "Colori" },
                                         { "Affichage - ", "Graphique", "Palettes", "Couleurs" }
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
        /// Page Grafik: 0 = graphics mode, 1 to 3 = cell form, line form, both, 4 = cell size, 5 =
        /// decimal steps, 6 = variable, 7 = below 1, 8 = room graphic, 9 = none, 10 to 13 = room
        /// 1 to 4.
        /// </summary>
        public string[, ,] GrafikDlg_Texte = { { { "Grafikmodus", "Modus" }, { "&Zellenform", "Zellen" }, { "&Linienform", "Linien" }, { "&beide Modi", "beide" },
                                                 { "Zellengröße", "Größe" }, { "&dezimale Stufen", "dezimal" }, { "&variabel", "variabel" }, { "&kleiner als 1", "< 1" },
                                                 { "Raumgrafik", "Raum" }, { "&keine", "keine" }, { "Raum &1", "1" }, { "Raum &2", "2" }, { "Raum &3", "3" }, { "Raum &4", "4" } },
                                               { { "Graphics mode", "Mode" }, { "&Cell form", "Cells" }, { "&Line form", "Lines" }, { "&Both modes", "both" },
                                                 { "Cell size", "Size" }, { "&decimal steps", "decimal" }, { "&variable", "variable" }, { "&smaller than 1", "< 1" },
                                                 { "Room graphic", "Room" }, { "&none", "none" }, { "Room &1", "1" }, { "Room &2", "2" }, { "Room &3", "3" }, { "Room &4", "4" } },
                                               { { "Modo gráfico", "Modo" }, { "Forma de &célula", "Células" }, { "Forma de &línea", "Líneas" }, { "&Ambos modos", "ambos" },
                                                 { "Tamaño de célula", "Tamaño" }, { "pasos &decimales", "decimal" }, { "&variable", "variable" }, { "&menor que 1", "< 1" },
                                                 { "Gráfico de espacio", "Espacio" }, { "&ninguno", "ninguno" }, { "Espacio &1", "1" }, { "Espacio &2", "2" }, { "Espacio &3", "3" }, { "Espacio &4", "4" } },
                                               { { "Modo gráfico", "Modo" }, { "Forma de &célula", "Células" }, { "Forma de &linha", "Linhas" }, { "&Ambos os modos", "ambos" },
                                                 { "Tamanho de célula", "Tamanho" }, { "passos &decimais", "decimal" }, { "&variável", "variável" }, { "&menor que 1", "< 1" },
                                                 { "Gráfico de espaço", "Espaço" }, { "&nenhum", "nenhum" }, { "Espaço &1", "1" }, { "Espaço &2", "2" }, { "Espaço &3", "3" }, { "Espaço &4", "4" } },
                                               { { "Modo grafico", "Modo" }, { "Forma di &cellula", "Cellule" }, { "Forma di &linea", "Linee" }, { "&Entrambi i modi", "entrambi" },
                                                 { "Grandezza di cellula", "Grandezza" }, { "passi &decimali", "decimale" }, { "&variabile", "variabile" }, { "&minore di 1", "< 1" },
                                                 { "Grafica di spazio", "Spazio" }, { "&nessuno", "nessuno" }, { "Spazio &1", "1" }, { "Spazio &2", "2" }, { "Spazio &3", "3" }, { "Spazio &4", "4" } },
                                               { { "Mode graphique", "Mode" }, { "Forme de &cellule", "Cellules" }, { "Forme de &ligne", "Lignes" }, { "&Deux modes", "deux" },
                                                 { "Taille de cellule", "Taille" }, { "pas d&écimaux", "décimal" }, { "&variable", "variable" }, { "&moins de 1", "< 1" },
                                                 { "Graphique d'espace", "Espace" }, { "&aucun", "aucun" }, { "Espace &1", "1" }, { "Espace &2", "2" }, { "Espace &3", "3" }, { "Espace &4", "4" } }
                                             };

        /// <summary>
        /// Page Paletten: 0 = palette, 1 to 9 = the built-in palettes 0 to 8, 10 = base colours, 11
        /// to 13 = red, green, blue, 14 = Windows colour dialog, 15 = one base colour, 16 = running
        /// base colours, 17 = increase per output (RRGGBB), 18 = colour steps, 19 = load, 20 = save.
        /// </summary>
        public string[, ,] PaletteDlg_Texte = { { { "Palette", "Palette" }, { "weiß", "weiß" }, { "grün", "grün" }, { "hellgrau", "hellgrau" }, { "schwarz", "schwarz" },
                                                  { "selbstdefiniert", "eigene" }, { "Zusatzpalette 1", "Zusatz 1" }, { "Orangenton", "orange" }, { "Rotpalette", "rot" }, { "Zusatzpalette 4", "Zusatz 4" },
                                                  { "Grundfarben", "Farben" }, { "R", "R" }, { "G", "G" }, { "B", "B" }, { "&Windows-Farbendialog", "Windows" },
                                                  { "&eine Grundfarbe", "eine" }, { "&fortlaufende Grundfarben", "fortlaufend" }, { "Zuwachs", "Zuwachs" },
                                                  { "Farbschrittweiten", "Schrittweiten" }, { "Laden...", "Laden" }, { "Speichern...", "Speichern" } },
                                                { { "Palette", "Palette" }, { "white", "white" }, { "green", "green" }, { "light grey", "grey" }, { "black", "black" },
                                                  { "user defined", "user" }, { "Additional palette 1", "Add. 1" }, { "Orange tone", "orange" }, { "Red palette", "red" }, { "Additional palette 4", "Add. 4" },
                                                  { "Base colours", "Colours" }, { "R", "R" }, { "G", "G" }, { "B", "B" }, { "&Windows colour dialog", "Windows" },
                                                  { "&one base colour", "one" }, { "&running base colours", "running" }, { "Increase", "Increase" },
                                                  { "Colour steps", "Steps" }, { "Load...", "Load" }, { "Save...", "Save" } },
                                                { { "Paleta", "Paleta" }, { "blanco", "blanco" }, { "verde", "verde" }, { "gris claro", "gris" }, { "negro", "negro" },
                                                  { "definida por el usuario", "propia" }, { "Paleta adicional 1", "Adic. 1" }, { "Tono naranja", "naranja" }, { "Paleta roja", "roja" }, { "Paleta adicional 4", "Adic. 4" },
                                                  { "Colores básicos", "Colores" }, { "R", "R" }, { "G", "G" }, { "B", "B" }, { "Diálogo de colores de &Windows", "Windows" },
                                                  { "&un color básico", "uno" }, { "colores básicos &continuos", "continuos" }, { "Aumento", "Aumento" },
                                                  { "Pasos de color", "Pasos" }, { "Cargar...", "Cargar" }, { "Guardar...", "Guardar" } },
                                                { { "Paleta", "Paleta" }, { "branco", "branco" }, { "verde", "verde" }, { "cinzento claro", "cinzento" }, { "preto", "preto" },
                                                  { "definida pelo usuário", "própria" }, { "Paleta adicional 1", "Adic. 1" }, { "Tom laranja", "laranja" }, { "Paleta vermelha", "vermelha" }, { "Paleta adicional 4", "Adic. 4" },
                                                  { "Cores básicas", "Cores" }, { "R", "R" }, { "G", "G" }, { "B", "B" }, { "Diálogo de cores do &Windows", "Windows" },
                                                  { "&uma cor básica", "uma" }, { "cores básicas &contínuas", "contínuas" }, { "Aumento", "Aumento" },
                                                  { "Passos de cor", "Passos" }, { "Carregar...", "Carregar" }, { "Guardar...", "Guardar" } },
                                                { { "Tavolozza", "Tavolozza" }, { "bianco", "bianco" }, { "verde", "verde" }, { "grigio chiaro", "grigio" }, { "nero", "nero" },
                                                  { "definita dall'utente", "propria" }, { "Tavolozza aggiuntiva 1", "Agg. 1" }, { "Tono arancione", "arancione" }, { "Tavolozza rossa", "rossa" }, { "Tavolozza aggiuntiva 4", "Agg. 4" },
                                                  { "Colori di base", "Colori" }, { "R", "R" }, { "G", "G" }, { "B", "B" }, { "Dialogo dei colori di &Windows", "Windows" },
                                                  { "&un colore di base", "uno" }, { "colori di base &continui", "continui" }, { "Aumento", "Aumento" },
                                                  { "Passi di colore", "Passi" }, { "Caricare...", "Caricare" }, { "Salvare...", "Salvare" } },
                                                { { "Palette", "Palette" }, { "blanc", "blanc" }, { "vert", "vert" }, { "gris clair", "gris" }, { "noir", "noir" },
                                                  { "définie par l'utilisateur", "propre" }, { "Palette supplémentaire 1", "Suppl. 1" }, { "Ton orange", "orange" }, { "Palette rouge", "rouge" }, { "Palette supplémentaire 4", "Suppl. 4" },
                                                  { "Couleurs de base", "Couleurs" }, { "R", "R" }, { "G", "G" }, { "B", "B" }, { "Dialogue des couleurs &Windows", "Windows" },
                                                  { "&une couleur de base", "une" }, { "couleurs de base &continues", "continues" }, { "Augmentation", "Augm." },
                                                  { "Pas de couleur", "Pas" }, { "Charger...", "Charger" }, { "Enregistrer...", "Enreg." } }
                                              };

        /// <summary>
        /// Page Farben: 0 = colour mode, 1 = cell age, 2 = generation, 3 = number of colours, 4 =
        /// colour change, 5 = colourful generations, 6 = colour mixing.
        /// </summary>
        public string[, ,] FarbenDlg_Texte = { { { "Farbmodus", "Modus" }, { "&Zellenalter", "Alter" }, { "&Generation", "Generation" }, { "Farbanzahl", "Anzahl" },
                                                 { "Farbwechsel", "Wechsel" }, { "&bunte Generationen", "bunt" }, { "Farb&mischung", "Mischung" } },
                                               { { "Colour mode", "Mode" }, { "Cell &age", "Age" }, { "&Generation", "Generation" }, { "Number of colours", "Number" },
                                                 { "Colour change", "Change" }, { "&colourful generations", "colourful" }, { "Colour &mixing", "Mixing" } },
                                               { { "Modo de color", "Modo" }, { "&Edad de célula", "Edad" }, { "&Generación", "Generación" }, { "Número de colores", "Número" },
                                                 { "Cambio de color", "Cambio" }, { "generaciones &multicolores", "multicolor" }, { "M&ezcla de colores", "Mezcla" } },
                                               { { "Modo de cor", "Modo" }, { "&Idade da célula", "Idade" }, { "&Geração", "Geração" }, { "Número de cores", "Número" },
                                                 { "Mudança de cor", "Mudança" }, { "gerações &multicores", "multicor" }, { "Mi&stura de cores", "Mistura" } },
                                               { { "Modo di colore", "Modo" }, { "&Età della cellula", "Età" }, { "&Generazione", "Generazione" }, { "Numero di colori", "Numero" },
                                                 { "Cambio di colore", "Cambio" }, { "generazioni &multicolori", "multicolori" }, { "Mes&colanza di colori", "Mescolanza" } },
                                               { { "Mode de couleur", "Mode" }, { "Â&ge de cellule", "Âge" }, { "&Génération", "Génération" }, { "Nombre de couleurs", "Nombre" },
                                                 { "Changement de couleur", "Changement" }, { "générations &multicolores", "multicolores" }, { "Mé&lange de couleurs", "Mélange" } }
                                             };
    }
}
