/*
 * Holds menu captions and their descriptions in six languages, in seven public static
 * three-dimensional string tables. Each table is indexed as [language row, item position, slot]:
 * slot 0 is the caption and slot 1 its description. Rows 0 to 5 hold German, English, Spanish,
 * Portuguese, Italian and French text in that order. The tables are allocated when the type is
 * first used but stay full of nulls until an instance is constructed, because only the instance
 * constructor fills them. Every construction writes the same literals again, so creating further
 * instances changes nothing.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace zenraTra
	{
	/// <summary>
	/// The class keeps no per-instance state, only static tables and a constructor that fills them.
	/// An instance therefore serves only to trigger the filling and can be dropped right after it
	/// is created; the tables keep their contents.
	/// </summary>
	[CLSCompliant(true)]
	public class BASIS_MENUE_TEXTE
		{
		/// <summary>
		/// Top-level menu texts: 6 language rows by 3 items (program, basis, help) by 2 slots.
		/// Reading past these bounds, for example a seventh row [6,0,0], throws
		/// IndexOutOfRangeException. Callers must keep the language index in 0..5 and the item
		/// index below each table's middle dimension.
		/// </summary>
		public static string[,,] HauptMenueTexte = new string[6, 3, 2];
		/// <summary>
		/// Context menu texts, 6 positions per language. Positions 1, 4 and 5 are "-" entries, so
		/// only 0, 2 and 3 carry real captions. Those strings are literal copies of
		/// ProgrammMenueTexte position 0 and BasisMenueTexte positions 0 and 2, so a wording change
		/// has to be made in both tables.
		/// </summary>
		public static string[,,] KontextMenueTexte = new string[6, 6, 2];
		/// <summary>
		/// Program submenu with 2 positions: the pause entry at 0 and a "-" entry at 1, which has
		/// no description.
		/// </summary>
		public static string[,,] ProgrammMenueTexte = new string[6, 2, 2];
		/// <summary>
		/// Basis submenu with 6 positions: basis dialog, "-", save, load, "-", and the status bar
		/// entry.
		/// </summary>
		public static string[,,] BasisMenueTexte = new string[6, 6, 2];
		/// <summary>
		/// Help submenu with 6 positions: languages, "-", introduction, menu commands, "-", and
		/// about.
		/// </summary>
		public static string[,,] HilfeMenueTexte = new string[6, 6, 2];
		/// <summary>
		/// Language submenu with 7 positions. Positions 0 to 5 name the six languages in the same
		/// order as the table rows. Position 6 leads to the help text language choice and does not
		/// name a language.
		/// </summary>
		public static string[,,] SpracheMenueTexte = new string[6, 7, 2];
		/// <summary>
		/// Help-text language submenu with 7 positions: the six languages at 0 to 5 plus an "other"
		/// entry at 6. Each description quotes a file name.
		/// </summary>
		public static string[,,] HtSpracheMenueTexte = new string[6, 7, 2];
		/// <summary>
		/// Fills each table entry by entry. The only entries never assigned are slot 1 of the "-"
		/// entries, and those keep the null they received at allocation. Code that reads a
		/// description must therefore allow for null. For example, after construction
		/// KontextMenueTexte[0,1,0] is "-" while KontextMenueTexte[0,1,1] is null; likewise
		/// BasisMenueTexte[3,4,1] is null.
		/// </summary>
		public BASIS_MENUE_TEXTE()
			{
			// Row 0 is German. In a Windows Forms menu caption, & marks the next letter as the
			// access key and is not drawn. So "&Programm" is shown as Programm, with P as its key.
			HauptMenueTexte[ 0 ,  0 , 0] = "&Programm";
			HauptMenueTexte[ 0 ,  0 , 1] = "zeigt die Menüpunkte des Programms";
			HauptMenueTexte[ 0 ,  1 , 0] = "&Basis";
			HauptMenueTexte[ 0 ,  1 , 1] = "zeigt die Basis-Menüpunkte";
			HauptMenueTexte[ 0 ,  2 , 0] = "&Hilfe";
			HauptMenueTexte[ 0 ,  2 , 1] = "zeigt die Hilfe-Menüpunkte";
			// Row 1 is English. It uses the same three positions as row 0, so middle index 1 is
			// the Basis entry in every language.
			HauptMenueTexte[ 1 ,  0 , 0] = "&Program";
			HauptMenueTexte[ 1 ,  0 , 1] = "shows the menu items of the program";
			HauptMenueTexte[ 1 ,  1 , 0] = "&Basis";
			HauptMenueTexte[ 1 ,  1 , 1] = "shows the Basis menu items";
			HauptMenueTexte[ 1 ,  2 , 0] = "&Help";
			HauptMenueTexte[ 1 ,  2 , 1] = "shows the Help menu items";
			// Rows 2 to 5 follow in the same layout: Spanish, Portuguese, Italian, then French.
			HauptMenueTexte[ 2 ,  0 , 0] = "&Programa";
			HauptMenueTexte[ 2 ,  0 , 1] = "muestras los puntos del menú del programa";
			HauptMenueTexte[ 2 ,  1 , 0] = "&Base";
			HauptMenueTexte[ 2 ,  1 , 1] = "muestras los menú-puntos de la base";
			HauptMenueTexte[ 2 ,  2 , 0] = "&Ayuda";
			HauptMenueTexte[ 2 ,  2 , 1] = "muestras los menú-puntos de la ayuda";
			HauptMenueTexte[ 3 ,  0 , 0] = "&Programa";
			HauptMenueTexte[ 3 ,  0 , 1] = "visões os pontos de cardápio do programa";
			HauptMenueTexte[ 3 ,  1 , 0] = "&Base";
			HauptMenueTexte[ 3 ,  1 , 1] = "visões os pontos de cardápio de base";
			HauptMenueTexte[ 3 ,  2 , 0] = "&Ajuda";
			HauptMenueTexte[ 3 ,  2 , 1] = "mostrar os cardápio-pontos de ajuda";
			HauptMenueTexte[ 4 ,  0 , 0] = "&Programma";
			HauptMenueTexte[ 4 ,  0 , 1] = "viste i punti di menu del programma";
			HauptMenueTexte[ 4 ,  1 , 0] = "&Base";
			HauptMenueTexte[ 4 ,  1 , 1] = "mostrate i punti di menu di base";
			HauptMenueTexte[ 4 ,  2 , 0] = "&Aiuto";
			HauptMenueTexte[ 4 ,  2 , 1] = "mostrate i punti di menu di aiuto";
			HauptMenueTexte[ 5 ,  0 , 0] = "&Programme";
			HauptMenueTexte[ 5 ,  0 , 1] = "montrez les points de menu du programme";
			HauptMenueTexte[ 5 ,  1 , 0] = "&Base";
			HauptMenueTexte[ 5 ,  1 , 1] = "montrez les points de menu de base";
			HauptMenueTexte[ 5 ,  2 , 0] = "&Aide";
			HauptMenueTexte[ 5 ,  2 , 1] = "montrez les points de menu de aide";

			// Position 0 holds a single pause caption per row. No separate text is stored for a
			// running or paused state.
			KontextMenueTexte[ 0 ,  0 , 0] = "&Pause !";
			KontextMenueTexte[ 0 ,  0 , 1] = "startet oder unterbricht den Programmablauf";
			// "-" is the Windows Forms convention for a separator item. No slot 1 is written for
			// it, so that slot stays null.
			KontextMenueTexte[ 0 ,  1 , 0] = "-";
			KontextMenueTexte[ 0 ,  2 , 0] = "&Basis...";
			KontextMenueTexte[ 0 ,  2 , 1] = "öffnet ein Dialogfenster mit weiteren Basis-Einstellungen";
			KontextMenueTexte[ 0 ,  3 , 0] = "&Speichern...";
			KontextMenueTexte[ 0 ,  3 , 1] = "öffnet das Dialogfenster zum Speichern der Form-Grafik";
			// Positions 4 and 5 are both "-" in all six rows, so neither position has a
			// description in any language.
			KontextMenueTexte[ 0 ,  4 , 0] = "-";
			KontextMenueTexte[ 0 ,  5 , 0] = "-";
			KontextMenueTexte[ 1 ,  0 , 0] = "&Pause !";
			KontextMenueTexte[ 1 ,  0 , 1] = "starts or interrupts the program-course";
			KontextMenueTexte[ 1 ,  1 , 0] = "-";
			KontextMenueTexte[ 1 ,  2 , 0] = "&Basis...";
			KontextMenueTexte[ 1 ,  2 , 1] = "opens a dialog window with further basis adjustments";
			KontextMenueTexte[ 1 ,  3 , 0] = "&Save...";
			KontextMenueTexte[ 1 ,  3 , 1] = "opens the dialog window for saving the form-graphic";
			KontextMenueTexte[ 1 ,  4 , 0] = "-";
			KontextMenueTexte[ 1 ,  5 , 0] = "-";
			// The Spanish caption starts with ¡ before the &, so the access key is still P. The &
			// does not have to be the first character.
			KontextMenueTexte[ 2 ,  0 , 0] = "¡&Pausa !";
			KontextMenueTexte[ 2 ,  0 , 1] = "salidas o interrupciones el programa-curso";
			KontextMenueTexte[ 2 ,  1 , 0] = "-";
			KontextMenueTexte[ 2 ,  2 , 0] = "&Base...";
			KontextMenueTexte[ 2 ,  2 , 1] = "abre una dialogo ventana con los ajustes de la base extensos";
			KontextMenueTexte[ 2 ,  3 , 0] = "&Memorizar...";
			KontextMenueTexte[ 2 ,  3 , 1] = "abre la ventana del diálogo por memorizar el forma-gráfico";
			KontextMenueTexte[ 2 ,  4 , 0] = "-";
			KontextMenueTexte[ 2 ,  5 , 0] = "-";
			KontextMenueTexte[ 3 ,  0 , 0] = "&Pausa !";
			KontextMenueTexte[ 3 ,  0 , 1] = "começos ou interrompe o programa-curso";
			KontextMenueTexte[ 3 ,  1 , 0] = "-";
			KontextMenueTexte[ 3 ,  2 , 0] = "&Base...";
			KontextMenueTexte[ 3 ,  2 , 1] = "abre uma janela de diálogo com ajustes de base adicionais";
			KontextMenueTexte[ 3 ,  3 , 0] = "&Armazenar...";
			KontextMenueTexte[ 3 ,  3 , 1] = "abre a janela de diálogo por armazenar o forma-gráfico";
			KontextMenueTexte[ 3 ,  4 , 0] = "-";
			KontextMenueTexte[ 3 ,  5 , 0] = "-";
			KontextMenueTexte[ 4 ,  0 , 0] = "&Pausa !";
			KontextMenueTexte[ 4 ,  0 , 1] = "avviate o interrompe il corso di programma";
			KontextMenueTexte[ 4 ,  1 , 0] = "-";
			KontextMenueTexte[ 4 ,  2 , 0] = "&Base...";
			KontextMenueTexte[ 4 ,  2 , 1] = "aprite una finestra di dialogo con ulteriori collocazioni di base";
			KontextMenueTexte[ 4 ,  3 , 0] = "&Memorizzare...";
			KontextMenueTexte[ 4 ,  3 , 1] = "aprite la finestra di dialogo agli memorizzare la grafica di forma";
			KontextMenueTexte[ 4 ,  4 , 0] = "-";
			KontextMenueTexte[ 4 ,  5 , 0] = "-";
			KontextMenueTexte[ 5 ,  0 , 0] = "&Pause !";
			KontextMenueTexte[ 5 ,  0 , 1] = "démarrez ou interrompt le déroulement de programme";
			KontextMenueTexte[ 5 ,  1 , 0] = "-";
			KontextMenueTexte[ 5 ,  2 , 0] = "&Base...";
			KontextMenueTexte[ 5 ,  2 , 1] = "ouvrez une fenêtre de dialogue avec les attitudes de base plus vastes";
			KontextMenueTexte[ 5 ,  3 , 0] = "&Sauvegarde...";
			KontextMenueTexte[ 5 ,  3 , 1] = "ouvrez la fenêtre du dialogue pour sauvegarde le forme graphique";
			KontextMenueTexte[ 5 ,  4 , 0] = "-";
			KontextMenueTexte[ 5 ,  5 , 0] = "-";

			// Program submenu rows. Each row has pause at position 0 and a separator at 1, and its
			// texts are identical to KontextMenueTexte position 0 in the same row.
			ProgrammMenueTexte[ 0 ,  0 , 0] = "&Pause !";
			ProgrammMenueTexte[ 0 ,  0 , 1] = "startet oder unterbricht den Programmablauf";
			ProgrammMenueTexte[ 0 ,  1 , 0] = "-";
			ProgrammMenueTexte[ 1 ,  0 , 0] = "&Pause !";
			ProgrammMenueTexte[ 1 ,  0 , 1] = "starts or interrupts the program-course";
			ProgrammMenueTexte[ 1 ,  1 , 0] = "-";
			ProgrammMenueTexte[ 2 ,  0 , 0] = "¡&Pausa !";
			ProgrammMenueTexte[ 2 ,  0 , 1] = "salidas o interrupciones el programa-curso";
			ProgrammMenueTexte[ 2 ,  1 , 0] = "-";
			ProgrammMenueTexte[ 3 ,  0 , 0] = "&Pausa !";
			ProgrammMenueTexte[ 3 ,  0 , 1] = "começos ou interrompe o programa-curso";
			ProgrammMenueTexte[ 3 ,  1 , 0] = "-";
			ProgrammMenueTexte[ 4 ,  0 , 0] = "&Pausa !";
			ProgrammMenueTexte[ 4 ,  0 , 1] = "avviate o interrompe il corso di programma";
			ProgrammMenueTexte[ 4 ,  1 , 0] = "-";
			ProgrammMenueTexte[ 5 ,  0 , 0] = "&Pause !";
			ProgrammMenueTexte[ 5 ,  0 , 1] = "démarrez ou interrompt le déroulement de programme";
			ProgrammMenueTexte[ 5 ,  1 , 0] = "-";

			// Basis submenu rows. Positions 0 and 2 repeat the wording of KontextMenueTexte
			// positions 2 and 3; position 3 (load) appears only in this table.
			BasisMenueTexte[ 0 ,  0 , 0] = "&Basis...";
			BasisMenueTexte[ 0 ,  0 , 1] = "öffnet ein Dialogfenster mit weiteren Basis-Einstellungen";
			BasisMenueTexte[ 0 ,  1 , 0] = "-";
			BasisMenueTexte[ 0 ,  2 , 0] = "&Speichern...";
			BasisMenueTexte[ 0 ,  2 , 1] = "öffnet das Dialogfenster zum Speichern der Form-Grafik";
			BasisMenueTexte[ 0 ,  3 , 0] = "&Laden...";
			BasisMenueTexte[ 0 ,  3 , 1] = "öffnet das Dialogfenster zum Laden der Form-Grafik";
			BasisMenueTexte[ 0 ,  4 , 0] = "-";
			// "S&tatusleiste" puts the access key on t, because S is already taken by &Speichern
			// at position 2. Row 0's keys are therefore B, S, L and t, with no clash.
			BasisMenueTexte[ 0 ,  5 , 0] = "S&tatusleiste";
			BasisMenueTexte[ 0 ,  5 , 1] = "zeigt oder entfernt die Statusleiste";
			BasisMenueTexte[ 1 ,  0 , 0] = "&Basis...";
			BasisMenueTexte[ 1 ,  0 , 1] = "opens a dialog window with further basis adjustments";
			BasisMenueTexte[ 1 ,  1 , 0] = "-";
			BasisMenueTexte[ 1 ,  2 , 0] = "&Save...";
			BasisMenueTexte[ 1 ,  2 , 1] = "opens the dialog window for saving the form-graphic";
			BasisMenueTexte[ 1 ,  3 , 0] = "&Load...";
			BasisMenueTexte[ 1 ,  3 , 1] = "opens the dialog window for loading the form-graphic";
			BasisMenueTexte[ 1 ,  4 , 0] = "-";
			// The English row uses the same approach: &Save takes S, so "S&tatus bar" gets t.
			BasisMenueTexte[ 1 ,  5 , 0] = "S&tatus bar";
			BasisMenueTexte[ 1 ,  5 , 1] = "shows or removes the status bar";
			BasisMenueTexte[ 2 ,  0 , 0] = "&Base...";
			BasisMenueTexte[ 2 ,  0 , 1] = "abre una dialogo ventana con los ajustes de la base extensos";
			BasisMenueTexte[ 2 ,  1 , 0] = "-";
			BasisMenueTexte[ 2 ,  2 , 0] = "&Memorizar...";
			BasisMenueTexte[ 2 ,  2 , 1] = "abre la ventana del diálogo por memorizar el forma-gráfico";
			BasisMenueTexte[ 2 ,  3 , 0] = "&Cargar...";
			BasisMenueTexte[ 2 ,  3 , 1] = "abre la ventana del diálogo por cargar el forma-gráfico";
			BasisMenueTexte[ 2 ,  4 , 0] = "-";
			BasisMenueTexte[ 2 ,  5 , 0] = "&Estados listón";
			BasisMenueTexte[ 2 ,  5 , 1] = "muestras o quita los estados listón";
			BasisMenueTexte[ 3 ,  0 , 0] = "&Base...";
			BasisMenueTexte[ 3 ,  0 , 1] = "abre uma janela de diálogo com ajustes de base adicionais";
			BasisMenueTexte[ 3 ,  1 , 0] = "-";
			BasisMenueTexte[ 3 ,  2 , 0] = "&Armazenar...";
			BasisMenueTexte[ 3 ,  2 , 1] = "abre a janela de diálogo por armazenar o forma-gráfico";
			BasisMenueTexte[ 3 ,  3 , 0] = "&Carregar...";
			BasisMenueTexte[ 3 ,  3 , 1] = "abre a janela de diálogo por carregar o forma-gráfico";
			BasisMenueTexte[ 3 ,  4 , 0] = "-";
			BasisMenueTexte[ 3 ,  5 , 0] = "&Estados trancam";
			BasisMenueTexte[ 3 ,  5 , 1] = "mostrar ou removem os estados trancam";
			BasisMenueTexte[ 4 ,  0 , 0] = "&Base...";
			BasisMenueTexte[ 4 ,  0 , 1] = "aprite una finestra di dialogo con ulteriori collocazioni di base";
			BasisMenueTexte[ 4 ,  1 , 0] = "-";
			BasisMenueTexte[ 4 ,  2 , 0] = "&Memorizzare...";
			BasisMenueTexte[ 4 ,  2 , 1] = "aprite la finestra di dialogo agli memorizzare la grafica di forma";
			BasisMenueTexte[ 4 ,  3 , 0] = "&Caricare...";
			BasisMenueTexte[ 4 ,  3 , 1] = "aprite la finestra di dialogo agli caricare la grafica di forma";
			BasisMenueTexte[ 4 ,  4 , 0] = "-";
			BasisMenueTexte[ 4 ,  5 , 0] = "Status &lista";
			BasisMenueTexte[ 4 ,  5 , 1] = "indica o lontanamente la lista di status";
			BasisMenueTexte[ 5 ,  0 , 0] = "&Base...";
			BasisMenueTexte[ 5 ,  0 , 1] = "ouvrez une fenêtre de dialogue avec les attitudes de base plus vastes";
			BasisMenueTexte[ 5 ,  1 , 0] = "-";
			BasisMenueTexte[ 5 ,  2 , 0] = "&Sauvegarde...";
			BasisMenueTexte[ 5 ,  2 , 1] = "ouvrez la fenêtre du dialogue pour sauvegarde le forme graphique";
			BasisMenueTexte[ 5 ,  3 , 0] = "&Ramène...";
			BasisMenueTexte[ 5 ,  3 , 1] = "ouvrez la fenêtre du dialogue pour ramène le forme graphique";
			BasisMenueTexte[ 5 ,  4 , 0] = "-";
			// In the French row, &Base takes B, so "B&ordure de statut" gets o. Row 5's keys are
			// B, S, R and o.
			BasisMenueTexte[ 5 ,  5 , 0] = "B&ordure de statut";
			BasisMenueTexte[ 5 ,  5 , 1] = "montrez ou éloigne la bordure de statut";

			// Help submenu rows. Positions 1 and 4 are separators, and position 0 is the languages
			// entry whose item texts live in SpracheMenueTexte.
			HilfeMenueTexte[ 0 ,  0 , 0] = "&Sprachen";
			HilfeMenueTexte[ 0 ,  0 , 1] = "zeigt die Sprachen für die Programmbedienung";
			HilfeMenueTexte[ 0 ,  1 , 0] = "-";
			HilfeMenueTexte[ 0 ,  2 , 0] = "&Einführung";
			HilfeMenueTexte[ 0 ,  2 , 1] = "zeigt den Einführungstext des Programms";
			HilfeMenueTexte[ 0 ,  3 , 0] = "&Menübefehle";
			HilfeMenueTexte[ 0 ,  3 , 1] = "erläutert die Menübefehle des Programms";
			HilfeMenueTexte[ 0 ,  4 , 0] = "-";
			// The about entry is written in lowercase after the & in every row (über, about,
			// sobre, sobre, su, sur), so its key is the lowercase first letter.
			HilfeMenueTexte[ 0 ,  5 , 0] = "&über...";
			HilfeMenueTexte[ 0 ,  5 , 1] = "zeigt Informationen zum Programm";
			HilfeMenueTexte[ 1 ,  0 , 0] = "&Languages";
			HilfeMenueTexte[ 1 ,  0 , 1] = "shows the user languages of the programm";
			HilfeMenueTexte[ 1 ,  1 , 0] = "-";
			HilfeMenueTexte[ 1 ,  2 , 0] = "&Introduction";
			HilfeMenueTexte[ 1 ,  2 , 1] = "shows the introductory-text of the program";
			HilfeMenueTexte[ 1 ,  3 , 0] = "&Menu commands";
			HilfeMenueTexte[ 1 ,  3 , 1] = "expounds the menu-commands of the program";
			HilfeMenueTexte[ 1 ,  4 , 0] = "-";
			HilfeMenueTexte[ 1 ,  5 , 0] = "&about...";
			HilfeMenueTexte[ 1 ,  5 , 1] = "shows information to the program";
			HilfeMenueTexte[ 2 ,  0 , 0] = "&Lenguas";
			HilfeMenueTexte[ 2 ,  0 , 1] = "muestras los idiomas del usuario del programa";
			HilfeMenueTexte[ 2 ,  1 , 0] = "-";
			HilfeMenueTexte[ 2 ,  2 , 0] = "&Introducción";
			HilfeMenueTexte[ 2 ,  2 , 1] = "muestras el introductorio-texto del programa";
			HilfeMenueTexte[ 2 ,  3 , 0] = "&Menú-órdenes";
			HilfeMenueTexte[ 2 ,  3 , 1] = "expone los menú-órdenes del programa";
			HilfeMenueTexte[ 2 ,  4 , 0] = "-";
			HilfeMenueTexte[ 2 ,  5 , 0] = "&sobre...";
			HilfeMenueTexte[ 2 ,  5 , 1] = "muestras la información al programa";
			HilfeMenueTexte[ 3 ,  0 , 0] = "&Línguas";
			HilfeMenueTexte[ 3 ,  0 , 1] = "mostrar os idiomas de usuário do programa";
			HilfeMenueTexte[ 3 ,  1 , 0] = "-";
			HilfeMenueTexte[ 3 ,  2 , 0] = "&Introdução";
			HilfeMenueTexte[ 3 ,  2 , 1] = "mostrar o introdutório-texto do programa";
			HilfeMenueTexte[ 3 ,  3 , 0] = "&Cardápio-seleção";
			HilfeMenueTexte[ 3 ,  3 , 1] = "expõe os cardápio-comandos do programa";
			HilfeMenueTexte[ 3 ,  4 , 0] = "-";
			HilfeMenueTexte[ 3 ,  5 , 0] = "&sobre...";
			HilfeMenueTexte[ 3 ,  5 , 1] = "mostrar informação para o programa";
			HilfeMenueTexte[ 4 ,  0 , 0] = "&Lingue";
			HilfeMenueTexte[ 4 ,  0 , 1] = "mostrate le lingue per il servizio di programma";
			HilfeMenueTexte[ 4 ,  1 , 0] = "-";
			HilfeMenueTexte[ 4 ,  2 , 0] = "&Introduzione";
			HilfeMenueTexte[ 4 ,  2 , 1] = "mostrate il testo introduttivo del programma";
			HilfeMenueTexte[ 4 ,  3 , 0] = "&Ordini di menu";
			HilfeMenueTexte[ 4 ,  3 , 1] = "espone le menu-comando del programma";
			HilfeMenueTexte[ 4 ,  4 , 0] = "-";
			HilfeMenueTexte[ 4 ,  5 , 0] = "&su...";
			HilfeMenueTexte[ 4 ,  5 , 1] = "mostrate le informazioni sul programma";
			HilfeMenueTexte[ 5 ,  0 , 0] = "&Langues";
			HilfeMenueTexte[ 5 ,  0 , 1] = "montrez les langues pour le service de programme";
			HilfeMenueTexte[ 5 ,  1 , 0] = "-";
			HilfeMenueTexte[ 5 ,  2 , 0] = "&Introduction";
			HilfeMenueTexte[ 5 ,  2 , 1] = "montrez le texte d'introduction du programme";
			HilfeMenueTexte[ 5 ,  3 , 0] = "&Ordres de menu";
			HilfeMenueTexte[ 5 ,  3 , 1] = "expose les ordres minuscules du programme";
			HilfeMenueTexte[ 5 ,  4 , 0] = "-";
			HilfeMenueTexte[ 5 ,  5 , 0] = "&sur...";
			HilfeMenueTexte[ 5 ,  5 , 1] = "montrez des informations au programme";

			// Language names. Position k names the language whose texts sit in row k of every
			// table; for example, position 2 is Spanish in every row, and row 2 holds the Spanish
			// captions. Adding a language would mean growing the first dimension of all seven
			// tables beyond 6, adding a row to each, and inserting a position here ahead of the
			// help-text entry.
			SpracheMenueTexte[ 0 ,  0 , 0] = "&Deutsch";
			SpracheMenueTexte[ 0 ,  0 , 1] = "wählt deutsch als Bedienersprache";
			SpracheMenueTexte[ 0 ,  1 , 0] = "&Englisch";
			SpracheMenueTexte[ 0 ,  1 , 1] = "wählt englisch als Bedienersprache";
			SpracheMenueTexte[ 0 ,  2 , 0] = "&Spanisch";
			SpracheMenueTexte[ 0 ,  2 , 1] = "wählt spanisch als Bedienersprache";
			SpracheMenueTexte[ 0 ,  3 , 0] = "&Portugiesisch";
			SpracheMenueTexte[ 0 ,  3 , 1] = "wählt portugiesisch als Bedienersprache";
			SpracheMenueTexte[ 0 ,  4 , 0] = "&Italienisch";
			SpracheMenueTexte[ 0 ,  4 , 1] = "wählt italienisch als Bedienersprache";
			SpracheMenueTexte[ 0 ,  5 , 0] = "&Französisch";
			SpracheMenueTexte[ 0 ,  5 , 1] = "wählt französisch als Bedienersprache";
			// Position 6 is not a language. Its caption and description point to the choice of
			// help text language, whose entries are the ones in HtSpracheMenueTexte.
			SpracheMenueTexte[ 0 ,  6 , 0] = "&Hilfetext";
			SpracheMenueTexte[ 0 ,  6 , 1] = "zeigt die Sprachauswahl für den Hilfetext";
			SpracheMenueTexte[ 1 ,  0 , 0] = "&German";
			SpracheMenueTexte[ 1 ,  0 , 1] = "selects german as user language";
			SpracheMenueTexte[ 1 ,  1 , 0] = "&English";
			SpracheMenueTexte[ 1 ,  1 , 1] = "selects english as user language";
			SpracheMenueTexte[ 1 ,  2 , 0] = "&Spanish";
			SpracheMenueTexte[ 1 ,  2 , 1] = "selects spanish as user language";
			SpracheMenueTexte[ 1 ,  3 , 0] = "&Portuguese";
			SpracheMenueTexte[ 1 ,  3 , 1] = "selects portuguese as user language";
			SpracheMenueTexte[ 1 ,  4 , 0] = "&Italian";
			SpracheMenueTexte[ 1 ,  4 , 1] = "selects italian as user language";
			SpracheMenueTexte[ 1 ,  5 , 0] = "&French";
			SpracheMenueTexte[ 1 ,  5 , 1] = "selects french as user language";
			SpracheMenueTexte[ 1 ,  6 , 0] = "&Help text";
			SpracheMenueTexte[ 1 ,  6 , 1] = "shows the selection of the Help text languages";
			SpracheMenueTexte[ 2 ,  0 , 0] = "&Alemán";
			SpracheMenueTexte[ 2 ,  0 , 1] = "selecciona alemán como el idioma del usuario";
			SpracheMenueTexte[ 2 ,  1 , 0] = "&Inglés";
			SpracheMenueTexte[ 2 ,  1 , 1] = "selecciona inglés como el idioma del usuario";
			SpracheMenueTexte[ 2 ,  2 , 0] = "&Español";
			SpracheMenueTexte[ 2 ,  2 , 1] = "selecciona español como el idioma del usuario";
			SpracheMenueTexte[ 2 ,  3 , 0] = "&Portugués";
			SpracheMenueTexte[ 2 ,  3 , 1] = "selecciona portugués como el idioma del usuario";
			SpracheMenueTexte[ 2 ,  4 , 0] = "&Italiano";
			SpracheMenueTexte[ 2 ,  4 , 1] = "selecciona italiano como el idioma del usuario";
			SpracheMenueTexte[ 2 ,  5 , 0] = "&Francés";
			SpracheMenueTexte[ 2 ,  5 , 1] = "selecciona francés como el idioma del usuario";
			SpracheMenueTexte[ 2 ,  6 , 0] = "A&yude el texto";
			SpracheMenueTexte[ 2 ,  6 , 1] = "muestras la selección del idiomas de texto de ayuda";
			SpracheMenueTexte[ 3 ,  0 , 0] = "&Alemão";
			SpracheMenueTexte[ 3 ,  0 , 1] = "seleciona o alemão como idioma de usuário";
			SpracheMenueTexte[ 3 ,  1 , 0] = "&Inglês";
			SpracheMenueTexte[ 3 ,  1 , 1] = "seleciona o inglês como idioma de usuário";
			SpracheMenueTexte[ 3 ,  2 , 0] = "&Espanhol";
			SpracheMenueTexte[ 3 ,  2 , 1] = "seleciona o espanhol como idioma de usuário";
			SpracheMenueTexte[ 3 ,  3 , 0] = "&Português";
			SpracheMenueTexte[ 3 ,  3 , 1] = "seleciona o português como idioma de usuário";
			SpracheMenueTexte[ 3 ,  4 , 0] = "I&taliano";
			SpracheMenueTexte[ 3 ,  4 , 1] = "seleciona o italiano como idioma de usuário";
			SpracheMenueTexte[ 3 ,  5 , 0] = "&Francês";
			SpracheMenueTexte[ 3 ,  5 , 1] = "seleciona o francês como idioma de usuário";
			SpracheMenueTexte[ 3 ,  6 , 0] = "A&jude texto";
			SpracheMenueTexte[ 3 ,  6 , 1] = "mostrar a seleção do idiomas de texto de ajuda";
			SpracheMenueTexte[ 4 ,  0 , 0] = "&Tedesco";
			SpracheMenueTexte[ 4 ,  0 , 1] = "seleziona tedesco come lingua di utente";
			SpracheMenueTexte[ 4 ,  1 , 0] = "&Inglese";
			SpracheMenueTexte[ 4 ,  1 , 1] = "seleziona inglese come lingua di utente";
			SpracheMenueTexte[ 4 ,  2 , 0] = "&Spagnolo";
			SpracheMenueTexte[ 4 ,  2 , 1] = "seleziona spagnolo come lingua di utente";
			SpracheMenueTexte[ 4 ,  3 , 0] = "&Portoghese";
			SpracheMenueTexte[ 4 ,  3 , 1] = "seleziona portoghese come lingua di utente";
			SpracheMenueTexte[ 4 ,  4 , 0] = "&Italiano";
			SpracheMenueTexte[ 4 ,  4 , 1] = "seleziona italiano come lingua di utente";
			SpracheMenueTexte[ 4 ,  5 , 0] = "&Francese";
			SpracheMenueTexte[ 4 ,  5 , 1] = "seleziona francese come lingua di utente";
			SpracheMenueTexte[ 4 ,  6 , 0] = "&Testo di aiuto";
			SpracheMenueTexte[ 4 ,  6 , 1] = "mostrate la scelta lingue per il testo di aiuto";
			SpracheMenueTexte[ 5 ,  0 , 0] = "&Allemand";
			SpracheMenueTexte[ 5 ,  0 , 1] = "choisissez allemand comme la langue d'utilisateur";
			// "A&nglais" in the French row: A is taken by &Allemand, so English gets n. This row's
			// keys are A, n, E, P, I, F and t.
			SpracheMenueTexte[ 5 ,  1 , 0] = "A&nglais";
			SpracheMenueTexte[ 5 ,  1 , 1] = "choisissez anglais comme la langue d'utilisateur";
			SpracheMenueTexte[ 5 ,  2 , 0] = "&Espagnol";
			SpracheMenueTexte[ 5 ,  2 , 1] = "choisissez espagnol comme la langue d'utilisateur";
			SpracheMenueTexte[ 5 ,  3 , 0] = "&Portugais";
			SpracheMenueTexte[ 5 ,  3 , 1] = "choisissez portugais comme la langue d'utilisateur";
			SpracheMenueTexte[ 5 ,  4 , 0] = "&Italien";
			SpracheMenueTexte[ 5 ,  4 , 1] = "choisissez italian comme la langue d'utilisateur";
			SpracheMenueTexte[ 5 ,  5 , 0] = "&Français";
			SpracheMenueTexte[ 5 ,  5 , 1] = "choisissez français comme la langue d'utilisateur";
			SpracheMenueTexte[ 5 ,  6 , 0] = "Aidez le &texte";
			SpracheMenueTexte[ 5 ,  6 , 1] = "montrez le choix de langues pour le texte d'aideles";

			// Help text language entries. Each description quotes a file name made of "..." and a
			// suffix. The suffix words (Deutsch, English, Spanish, Portuguese, Italian, French,
			// other) are identical in every row, so the quoted name does not change with the
			// display language. These are display strings only; nothing in this class builds or
			// opens a path.
			HtSpracheMenueTexte[ 0 ,  0 , 0] = "&Deutsch";
			HtSpracheMenueTexte[ 0 ,  0 , 1] = "zeigt den Hilfetext aus der Datei '..._Deutsch.chm' an";
			HtSpracheMenueTexte[ 0 ,  1 , 0] = "&Englisch";
			HtSpracheMenueTexte[ 0 ,  1 , 1] = "zeigt den Hilfetext aus der Datei '..._English.chm' an";
			HtSpracheMenueTexte[ 0 ,  2 , 0] = "&Spanisch";
			HtSpracheMenueTexte[ 0 ,  2 , 1] = "zeigt den Hilfetext aus der Datei '..._Spanish.chm' an";
			HtSpracheMenueTexte[ 0 ,  3 , 0] = "&Portugiesisch";
			HtSpracheMenueTexte[ 0 ,  3 , 1] = "zeigt den Hilfetext aus der Datei '..._Portuguese.chm' an";
			HtSpracheMenueTexte[ 0 ,  4 , 0] = "&Italienisch";
			HtSpracheMenueTexte[ 0 ,  4 , 1] = "zeigt den Hilfetext aus der Datei '..._Italian.chm' an";
			HtSpracheMenueTexte[ 0 ,  5 , 0] = "&Französisch";
			HtSpracheMenueTexte[ 0 ,  5 , 1] = "zeigt den Hilfetext aus der Datei '..._French.chm' an";
			// Position 6 quotes the '..._other.chm' name and has no matching table row, since
			// language rows stop at index 5.
			HtSpracheMenueTexte[ 0 ,  6 , 0] = "&andere";
			HtSpracheMenueTexte[ 0 ,  6 , 1] = "zeigt den Hilfetext aus der Datei '..._other.chm' an";
			HtSpracheMenueTexte[ 1 ,  0 , 0] = "&German";
			HtSpracheMenueTexte[ 1 ,  0 , 1] = "views the help-text from the file '..._Deutsch.chm'";
			HtSpracheMenueTexte[ 1 ,  1 , 0] = "&English";
			HtSpracheMenueTexte[ 1 ,  1 , 1] = "views the help-text from the file '..._English.chm'";
			HtSpracheMenueTexte[ 1 ,  2 , 0] = "&Spanish";
			HtSpracheMenueTexte[ 1 ,  2 , 1] = "views the help-text from the file '..._Spanish.chm'";
			HtSpracheMenueTexte[ 1 ,  3 , 0] = "&Portuguese";
			HtSpracheMenueTexte[ 1 ,  3 , 1] = "views the help-text from the file '..._Portuguese.chm'";
			HtSpracheMenueTexte[ 1 ,  4 , 0] = "&Italian";
			HtSpracheMenueTexte[ 1 ,  4 , 1] = "views the help-text from the file '..._Italian.chm'";
			HtSpracheMenueTexte[ 1 ,  5 , 0] = "&French";
			HtSpracheMenueTexte[ 1 ,  5 , 1] = "views the help-text from the file '..._French.chm'";
			HtSpracheMenueTexte[ 1 ,  6 , 0] = "&other";
			HtSpracheMenueTexte[ 1 ,  6 , 1] = "views the help-text from the file '..._other.chm'";
			HtSpracheMenueTexte[ 2 ,  0 , 0] = "&Alemán";
			HtSpracheMenueTexte[ 2 ,  0 , 1] = "visões o ajuda-texto do arquivo '..._Deutsch.chm'";
			HtSpracheMenueTexte[ 2 ,  1 , 0] = "&Inglés";
			HtSpracheMenueTexte[ 2 ,  1 , 1] = "visões o ajuda-texto do arquivo '..._English.chm'";
			HtSpracheMenueTexte[ 2 ,  2 , 0] = "&Español";
			HtSpracheMenueTexte[ 2 ,  2 , 1] = "visões o ajuda-texto do arquivo '..._Spanish.chm'";
			HtSpracheMenueTexte[ 2 ,  3 , 0] = "&Portugués";
			HtSpracheMenueTexte[ 2 ,  3 , 1] = "visões o ajuda-texto do arquivo '..._Portuguese.chm'";
			HtSpracheMenueTexte[ 2 ,  4 , 0] = "&Italiano";
			HtSpracheMenueTexte[ 2 ,  4 , 1] = "visões o ajuda-texto do arquivo '..._Italian.chm'";
			HtSpracheMenueTexte[ 2 ,  5 , 0] = "&Francés";
			HtSpracheMenueTexte[ 2 ,  5 , 1] = "visões o ajuda-texto do arquivo '..._French.chm'";
			HtSpracheMenueTexte[ 2 ,  6 , 0] = "&otro";
			HtSpracheMenueTexte[ 2 ,  6 , 1] = "visões o ajuda-texto do arquivo '..._other.chm'";
			// The Portuguese row again uses "I&taliano" at position 4, so its access keys match
			// row 3 of SpracheMenueTexte.
			HtSpracheMenueTexte[ 3 ,  0 , 0] = "&Alemão";
			HtSpracheMenueTexte[ 3 ,  0 , 1] = "visões o ajuda-texto do arquivo '..._Deutsch.chm'";
			HtSpracheMenueTexte[ 3 ,  1 , 0] = "&Inglês";
			HtSpracheMenueTexte[ 3 ,  1 , 1] = "visões o ajuda-texto do arquivo '..._English.chm'";
			HtSpracheMenueTexte[ 3 ,  2 , 0] = "&Espanhol";
			HtSpracheMenueTexte[ 3 ,  2 , 1] = "visões o ajuda-texto do arquivo '..._Spanish.chm'";
			HtSpracheMenueTexte[ 3 ,  3 , 0] = "&Português";
			HtSpracheMenueTexte[ 3 ,  3 , 1] = "visões o ajuda-texto do arquivo '..._Portuguese.chm'";
			HtSpracheMenueTexte[ 3 ,  4 , 0] = "I&taliano";
			HtSpracheMenueTexte[ 3 ,  4 , 1] = "visões o ajuda-texto do arquivo '..._Italian.chm'";
			HtSpracheMenueTexte[ 3 ,  5 , 0] = "&Francês";
			HtSpracheMenueTexte[ 3 ,  5 , 1] = "visões o ajuda-texto do arquivo '..._French.chm'";
			HtSpracheMenueTexte[ 3 ,  6 , 0] = "&outro";
			HtSpracheMenueTexte[ 3 ,  6 , 1] = "visões o ajuda-texto do arquivo '..._other.chm'";
			HtSpracheMenueTexte[ 4 ,  0 , 0] = "&Tedesco";
			HtSpracheMenueTexte[ 4 ,  0 , 1] = "viste l'aiutare-testo dall'archivio '..._Deutsch.chm'";
			HtSpracheMenueTexte[ 4 ,  1 , 0] = "&Inglese";
			HtSpracheMenueTexte[ 4 ,  1 , 1] = "viste l'aiutare-testo dall'archivio '..._English.chm'";
			HtSpracheMenueTexte[ 4 ,  2 , 0] = "&Spagnolo";
			HtSpracheMenueTexte[ 4 ,  2 , 1] = "viste l'aiutare-testo dall'archivio '..._Spanish.chm'";
			HtSpracheMenueTexte[ 4 ,  3 , 0] = "&Portoghese";
			HtSpracheMenueTexte[ 4 ,  3 , 1] = "viste l'aiutare-testo dall'archivio '..._Portuguese.chm'";
			HtSpracheMenueTexte[ 4 ,  4 , 0] = "&Italiano";
			HtSpracheMenueTexte[ 4 ,  4 , 1] = "viste l'aiutare-testo dall'archivio '..._Italian.chm'";
			HtSpracheMenueTexte[ 4 ,  5 , 0] = "&Francese";
			HtSpracheMenueTexte[ 4 ,  5 , 1] = "viste l'aiutare-testo dall'archivio '..._French.chm'";
			HtSpracheMenueTexte[ 4 ,  6 , 0] = "&altro";
			HtSpracheMenueTexte[ 4 ,  6 , 1] = "viste l'aiutare-testo dall'archivio '..._other.chm'";
			// The French row again uses "A&nglais" at position 1, matching the key choice in row 5
			// of SpracheMenueTexte.
			HtSpracheMenueTexte[ 5 ,  0 , 0] = "&Allemand";
			HtSpracheMenueTexte[ 5 ,  0 , 1] = "montrez le texte d'aide du fichier '..._Deutsch.chm'";
			HtSpracheMenueTexte[ 5 ,  1 , 0] = "A&nglais";
			HtSpracheMenueTexte[ 5 ,  1 , 1] = "montrez le texte d'aide du fichier '..._English.chm'";
			HtSpracheMenueTexte[ 5 ,  2 , 0] = "&Espagnol";
			HtSpracheMenueTexte[ 5 ,  2 , 1] = "montrez le texte d'aide du fichier '..._Spanish.chm'";
			HtSpracheMenueTexte[ 5 ,  3 , 0] = "&Portugais";
			HtSpracheMenueTexte[ 5 ,  3 , 1] = "montrez le texte d'aide du fichier '..._Portuguese.chm'";
			HtSpracheMenueTexte[ 5 ,  4 , 0] = "&Italien";
			HtSpracheMenueTexte[ 5 ,  4 , 1] = "montrez le texte d'aide du fichier '..._Italian.chm'";
			HtSpracheMenueTexte[ 5 ,  5 , 0] = "&Français";
			HtSpracheMenueTexte[ 5 ,  5 , 1] = "montrez le texte d'aide du fichier '..._French.chm'";
			// "&autre" closes the last row. Position 6 of row 5 is the final entry the constructor
			// writes, and after it every non-separator slot in all seven tables is set.
			HtSpracheMenueTexte[ 5 ,  6 , 0] = "&autre";
			HtSpracheMenueTexte[ 5 ,  6 , 1] = "montrez le texte d'aide du fichier '..._other.chm'";
			}
		}
	}
