using System;

namespace CL3D
{
	/// <summary>
	/// Menu texts of the program, indexed like BASIS_MENUE_TEXTE: [language, menu item, part], with
	/// the languages 0 German, 1 English, 2 Spanish, 3 Portuguese, 4 Italian, 5 French. Part 0 is
	/// the caption and part 1 the hint. The items follow the base program menu, so item i is case
	/// i + 2 of ProgrammMenueOnClick and case i + 6 of KontextMenueOnClick; the context menu takes
	/// items 0 to 6.
	/// </summary>
	[CLSCompliant(true)]
	public class CLIFE3D_MENUE_TEXTE
	{
		/// <summary>
		/// Items: 0 edit the current generation, 1 signal tone, 2 generation 0, 3 separator, 4 process
		/// dialog, 5 display dialog, 6 separator, 7 exit. Clicks are matched by caption, so the
		/// captions of one language differ from each other and from the base menu captions.
		/// </summary>
		public static string[,,] CLife3DMenueTexte = new string[6, 8, 2];

		/// <summary>
		/// Static, but filled by the instance constructor like the base tables; CLIFE3D_GLOBALS
		/// derives from this class through CLIFE3D_TEXTE, so the program fills them at start.
		/// </summary>
		public CLIFE3D_MENUE_TEXTE()
		{
			CLife3DMenueTexte[ 0 ,  0 , 0] = "&Aktuelle Generation bearbeiten";
			CLife3DMenueTexte[ 0 ,  0 , 1] = "schaltet die Zelleneingabe in der aktuellen Generation ein oder aus";
			CLife3DMenueTexte[ 0 ,  1 , 0] = "&Tonsignal";
			CLife3DMenueTexte[ 0 ,  1 , 1] = "gibt ein Tonsignal aus";
			CLife3DMenueTexte[ 0 ,  2 , 0] = "Generation &0";
			CLife3DMenueTexte[ 0 ,  2 , 1] = "beginnt die Eingabe der Generation 0 oder startet die Generationenfolge";
			CLife3DMenueTexte[ 0 ,  3 , 0] = "-";
			CLife3DMenueTexte[ 0 ,  4 , 0] = "&Ablauf...";
			CLife3DMenueTexte[ 0 ,  4 , 1] = "öffnet den Dialog für Rechenregeln, Ebenen und Gestalten";
			CLife3DMenueTexte[ 0 ,  5 , 0] = "&Darstellung...";
			CLife3DMenueTexte[ 0 ,  5 , 1] = "öffnet den Dialog für Grafikmodus, Zellengröße und Farben";
			CLife3DMenueTexte[ 0 ,  6 , 0] = "-";
			CLife3DMenueTexte[ 0 ,  7 , 0] = "&Beenden";
			CLife3DMenueTexte[ 0 ,  7 , 1] = "beendet das Programm";

			CLife3DMenueTexte[ 1 ,  0 , 0] = "&Edit current generation";
			CLife3DMenueTexte[ 1 ,  0 , 1] = "switches the cell input in the current generation on or off";
			CLife3DMenueTexte[ 1 ,  1 , 0] = "&Sound signal";
			CLife3DMenueTexte[ 1 ,  1 , 1] = "gives a sound signal";
			CLife3DMenueTexte[ 1 ,  2 , 0] = "Generation &0";
			CLife3DMenueTexte[ 1 ,  2 , 1] = "begins the input of generation 0 or starts the generations";
			CLife3DMenueTexte[ 1 ,  3 , 0] = "-";
			CLife3DMenueTexte[ 1 ,  4 , 0] = "&Process...";
			CLife3DMenueTexte[ 1 ,  4 , 1] = "opens the dialog for rules, layers and shapes";
			CLife3DMenueTexte[ 1 ,  5 , 0] = "&Display...";
			CLife3DMenueTexte[ 1 ,  5 , 1] = "opens the dialog for graphics mode, cell size and colours";
			CLife3DMenueTexte[ 1 ,  6 , 0] = "-";
			CLife3DMenueTexte[ 1 ,  7 , 0] = "E&xit";
			CLife3DMenueTexte[ 1 ,  7 , 1] = "ends the program";

			CLife3DMenueTexte[ 2 ,  0 , 0] = "&Editar la generación actual";
			CLife3DMenueTexte[ 2 ,  0 , 1] = "activa o desactiva la entrada de células en la generación actual";
			CLife3DMenueTexte[ 2 ,  1 , 0] = "&Señal acústica";
			CLife3DMenueTexte[ 2 ,  1 , 1] = "emite una señal acústica";
			CLife3DMenueTexte[ 2 ,  2 , 0] = "Generación &0";
			CLife3DMenueTexte[ 2 ,  2 , 1] = "empieza la entrada de la generación 0 o inicia las generaciones";
			CLife3DMenueTexte[ 2 ,  3 , 0] = "-";
			CLife3DMenueTexte[ 2 ,  4 , 0] = "&Proceso...";
			CLife3DMenueTexte[ 2 ,  4 , 1] = "abre el diálogo de reglas, planos y formas";
			CLife3DMenueTexte[ 2 ,  5 , 0] = "&Representación...";
			CLife3DMenueTexte[ 2 ,  5 , 1] = "abre el diálogo de modo gráfico, tamaño de célula y colores";
			CLife3DMenueTexte[ 2 ,  6 , 0] = "-";
			CLife3DMenueTexte[ 2 ,  7 , 0] = "&Salir";
			CLife3DMenueTexte[ 2 ,  7 , 1] = "termina el programa";

			CLife3DMenueTexte[ 3 ,  0 , 0] = "&Editar a geração atual";
			CLife3DMenueTexte[ 3 ,  0 , 1] = "liga ou desliga a entrada de células na geração atual";
			CLife3DMenueTexte[ 3 ,  1 , 0] = "&Sinal sonoro";
			CLife3DMenueTexte[ 3 ,  1 , 1] = "emite um sinal sonoro";
			CLife3DMenueTexte[ 3 ,  2 , 0] = "Geração &0";
			CLife3DMenueTexte[ 3 ,  2 , 1] = "começa a entrada da geração 0 ou inicia as gerações";
			CLife3DMenueTexte[ 3 ,  3 , 0] = "-";
			CLife3DMenueTexte[ 3 ,  4 , 0] = "&Processo...";
			CLife3DMenueTexte[ 3 ,  4 , 1] = "abre o diálogo de regras, planos e formas";
			CLife3DMenueTexte[ 3 ,  5 , 0] = "&Representação...";
			CLife3DMenueTexte[ 3 ,  5 , 1] = "abre o diálogo de modo gráfico, tamanho de célula e cores";
			CLife3DMenueTexte[ 3 ,  6 , 0] = "-";
			CLife3DMenueTexte[ 3 ,  7 , 0] = "Sa&ir";
			CLife3DMenueTexte[ 3 ,  7 , 1] = "termina o programa";

			CLife3DMenueTexte[ 4 ,  0 , 0] = "&Modificare la generazione attuale";
			CLife3DMenueTexte[ 4 ,  0 , 1] = "attiva o disattiva l'immissione di cellule nella generazione attuale";
			CLife3DMenueTexte[ 4 ,  1 , 0] = "&Segnale acustico";
			CLife3DMenueTexte[ 4 ,  1 , 1] = "emette un segnale acustico";
			CLife3DMenueTexte[ 4 ,  2 , 0] = "Generazione &0";
			CLife3DMenueTexte[ 4 ,  2 , 1] = "inizia l'immissione della generazione 0 o avvia le generazioni";
			CLife3DMenueTexte[ 4 ,  3 , 0] = "-";
			CLife3DMenueTexte[ 4 ,  4 , 0] = "&Processo...";
			CLife3DMenueTexte[ 4 ,  4 , 1] = "apre il dialogo di regole, piani e forme";
			CLife3DMenueTexte[ 4 ,  5 , 0] = "&Rappresentazione...";
			CLife3DMenueTexte[ 4 ,  5 , 1] = "apre il dialogo di modo grafico, grandezza di cellula e colori";
			CLife3DMenueTexte[ 4 ,  6 , 0] = "-";
			CLife3DMenueTexte[ 4 ,  7 , 0] = "&Esci";
			CLife3DMenueTexte[ 4 ,  7 , 1] = "termina il programma";

			CLife3DMenueTexte[ 5 ,  0 , 0] = "&Modifier la génération actuelle";
			CLife3DMenueTexte[ 5 ,  0 , 1] = "active ou désactive l'entrée de cellules dans la génération actuelle";
			CLife3DMenueTexte[ 5 ,  1 , 0] = "&Signal sonore";
			CLife3DMenueTexte[ 5 ,  1 , 1] = "émet un signal sonore";
			CLife3DMenueTexte[ 5 ,  2 , 0] = "Génération &0";
			CLife3DMenueTexte[ 5 ,  2 , 1] = "commence l'entrée de la génération 0 ou démarre les générations";
			CLife3DMenueTexte[ 5 ,  3 , 0] = "-";
			CLife3DMenueTexte[ 5 ,  4 , 0] = "&Déroulement...";
			CLife3DMenueTexte[ 5 ,  4 , 1] = "ouvre le dialogue des règles, plans et formes";
			CLife3DMenueTexte[ 5 ,  5 , 0] = "&Affichage...";
			CLife3DMenueTexte[ 5 ,  5 , 1] = "ouvre le dialogue du mode graphique, de la taille des cellules et des couleurs";
			CLife3DMenueTexte[ 5 ,  6 , 0] = "-";
			CLife3DMenueTexte[ 5 ,  7 , 0] = "&Quitter";
			CLife3DMenueTexte[ 5 ,  7 , 1] = "termine le programme";
		}
	}
}
