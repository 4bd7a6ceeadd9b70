/*
 * Holds the program title, the about and ready texts, the status bar word and two tables of
 * message box texts in static arrays, each with one row per language. The instance constructor
 * first loops over all six rows to write the texts that are equal in every language. It then sets
 * the language-specific entries block by block, one block per row. Once it has run, every cell of
 * the three tables holds a string, so reading any in-range index never yields null. Because the
 * tables are static, each later construction rewrites them with the same values.
 */
using System;

namespace CL3D
{
	/// <summary>
	/// Program and message texts in six languages, first index the language row: 0 German, 1
	/// English, 2 Spanish, 3 Portuguese, 4 Italian, 5 French. Like BASIS_TEXTE the static tables
	/// are filled by the instance constructor, which runs when CLIFE3D_GLOBALS is built.
	/// </summary>
	[CLSCompliant(true)]
	public class CLIFE3D_TEXTE : CLIFE3D_MENUE_TEXTE
	{
		/// <summary>
		/// Second index: 0 title, 1 about text, 2 ready message, 3 title of the trial version (the
		/// base class removes " (Testversion)" again for the name of the exception log), 4 status bar
		/// word in front of the generation number.
		/// </summary>
		public static string[,] ProjektTexte = new string[6, 5];

		/// <summary>
		/// Second index: 1 cell input needs a whole cell size, 2 not enough memory for the matrix, 3
		/// question before a shape starts again at generation 0, 5 shape does not fit the window, 6
		/// palette file could not be written, 7 invalid palette file, 10 rule file not found. The
		/// other entries are not read.
		/// </summary>
		public static string[,] MessageBoxTexte = new string[6, 11];

		/// <summary>
		/// Second index: 1 error reading or writing a rule or shape file, 2 invalid rules read and
		/// replaced, 3 invalid rules not saved, 6 invalid rule in the shape data, 7 rule list file of
		/// the shape data not found. The other entries are not read.
		/// </summary>
		public static string[,] MessageBoxTexte2 = new string[6, 8];

		/// <summary>
		/// C# runs the CLIFE3D_MENUE_TEXTE constructor before this body, so one construction fills
		/// both the menu table and these three tables.
		/// </summary>
		public CLIFE3D_TEXTE()
		{
			// The bound 6 matches the first dimension of all three arrays. A seventh language
			// needs larger arrays, a higher bound and a new block of entries below; adding only
			// the block makes its index 6 writes throw IndexOutOfRangeException.
			for (int i = 0; i < 6; i++)
			{
				// The product title is not translated, so a single write per row covers every
				// language.
				ProjektTexte[i, 0] = "Color 3D LIFE";
				// Written identically into all six rows, so the German suffix appears in the title
				// whatever the user language is.
				ProjektTexte[i, 3] = "Color 3D LIFE (Testversion)";
				// The chained assignment gives indices 0, 4, 8 and 9 the same string. Together
				// with the seven entries set per language below (1, 2, 3, 5, 6, 7 and 10), all
				// eleven slots of each row are filled.
				MessageBoxTexte[i, 0] = MessageBoxTexte[i, 4] = MessageBoxTexte[i, 8] = MessageBoxTexte[i, 9] = "xxx";
				// In the same way, indices 0, 4 and 5 here plus 1, 2, 3, 6 and 7 below fill all
				// eight slots of each row.
				MessageBoxTexte2[i, 0] = MessageBoxTexte2[i, 4] = MessageBoxTexte2[i, 5] = "xxx";
			}

			// Environment.NewLine, the platform line break, splits the about text into four lines:
			// title, a description of the automaton, an empty line and a credit line. The two
			// NewLine values in a row produce the empty line.
			ProjektTexte[0, 1] = "Color 3D LIFE" + Environment.NewLine +
								 "Zellularer Automat in drei Dimensionen mit 26 Nachbarn je Zelle" + Environment.NewLine +
								 Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster";
			// Entries 1, 2 and 4 are the only ones each language block sets in ProjektTexte; 0 and
			// 3 come from the loop above.
			ProjektTexte[0, 2] = "Color 3D LIFE bereit...";
			// The trailing space keeps the word apart from the number that follows it, so
			// "Generation " followed by 12 reads "Generation 12".
			ProjektTexte[0, 4] = "Generation ";

			ProjektTexte[1, 1] = "Color 3D LIFE" + Environment.NewLine +
								 "Cellular automaton in three dimensions with 26 neighbours per cell" + Environment.NewLine +
								 Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster";
			ProjektTexte[1, 2] = "Color 3D LIFE ready...";
			ProjektTexte[1, 4] = "Generation ";

			ProjektTexte[2, 1] = "Color 3D LIFE" + Environment.NewLine +
								 "Autómata celular en tres dimensiones con 26 vecinos por célula" + Environment.NewLine +
								 Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster";
			ProjektTexte[2, 2] = "Color 3D LIFE dispuesto...";
			// Every language keeps the trailing space, so the status bar spacing does not depend
			// on the language row.
			ProjektTexte[2, 4] = "Generación ";

			ProjektTexte[3, 1] = "Color 3D LIFE" + Environment.NewLine +
								 "Autômato celular em três dimensões com 26 vizinhos por célula" + Environment.NewLine +
								 Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster";
			ProjektTexte[3, 2] = "Color 3D LIFE pronto...";
			ProjektTexte[3, 4] = "Geração ";

			ProjektTexte[4, 1] = "Color 3D LIFE" + Environment.NewLine +
								 "Automa cellulare in tre dimensioni con 26 vicini per cellula" + Environment.NewLine +
								 Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster";
			ProjektTexte[4, 2] = "Color 3D LIFE pronto...";
			ProjektTexte[4, 4] = "Generazione ";

			ProjektTexte[5, 1] = "Color 3D LIFE" + Environment.NewLine +
								 "Automate cellulaire en trois dimensions avec 26 voisins par cellule" + Environment.NewLine +
								 Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster";
			ProjektTexte[5, 2] = "Color 3D LIFE prêt...";
			ProjektTexte[5, 4] = "Génération ";

			// Message box texts use a bare \n instead of Environment.NewLine. Each holds two
			// lines: the problem first, then what the user should do or what the program does
			// next.
			MessageBoxTexte[0, 1] = "Zellen können nur bei ganzzahliger Zellengröße eingegeben werden.\nBitte wählen Sie eine ganzzahlige Zellengröße.";
			MessageBoxTexte[0, 2] = "Der Speicher reicht für die Zellenmatrix nicht aus.\nBitte wählen Sie eine größere Zellengröße oder schließen Sie einige Anwendungen.";
			// Entry 3 ends in a question to the user, while the other entries of this table only
			// inform.
			MessageBoxTexte[0, 3] = "Die Gestalt beginnt wieder mit Generation 0.\nSoll sie neu gestartet werden?";
			MessageBoxTexte[0, 5] = "Die Gestalt passt nicht in das Fenster.\nDas Gestalten wird ausgeschaltet.";
			MessageBoxTexte[0, 6] = "Fehler beim Schreiben der Palettendatei.";
			MessageBoxTexte[0, 7] = "Die Palettendatei ist ungültig oder unvollständig.\nNicht gelesene Farben bleiben unverändert.";
			// Entry 10 is the highest index and sets the array's second dimension of 11.
			MessageBoxTexte[0, 10] = "Die Datei mit den Rechenregeln wurde nicht gefunden.\nEs werden die eingebauten Rechenregeln verwendet.";

			// The English block sets exactly the same indices as the German one, and so does every
			// later language block; this keeps each row complete.
			MessageBoxTexte[1, 1] = "Cells can only be entered with a whole cell size.\nPlease choose a whole cell size.";
			MessageBoxTexte[1, 2] = "There is not enough memory for the cell matrix.\nPlease choose a larger cell size or close some applications.";
			MessageBoxTexte[1, 3] = "The shape begins again with generation 0.\nShall it be started again?";
			MessageBoxTexte[1, 5] = "The shape does not fit into the window.\nShaping is switched off.";
			MessageBoxTexte[1, 6] = "Error writing the palette file.";
			MessageBoxTexte[1, 7] = "The palette file is invalid or incomplete.\nColours not read stay unchanged.";
			MessageBoxTexte[1, 10] = "The file with the rules was not found.\nThe built-in rules are used.";

			MessageBoxTexte[2, 1] = "Las células sólo se pueden introducir con un tamaño de célula entero.\nPor favor elija un tamaño de célula entero.";
			MessageBoxTexte[2, 2] = "La memoria no basta para la matriz de células.\nPor favor elija un tamaño de célula mayor o cierre algunas aplicaciones.";
			MessageBoxTexte[2, 3] = "La forma empieza de nuevo con la generación 0.\n¿Debe iniciarse de nuevo?";
			MessageBoxTexte[2, 5] = "La forma no cabe en la ventana.\nSe desactiva la creación de formas.";
			MessageBoxTexte[2, 6] = "Error al escribir el archivo de paleta.";
			MessageBoxTexte[2, 7] = "El archivo de paleta no es válido o está incompleto.\nLos colores no leídos quedan sin cambiar.";
			MessageBoxTexte[2, 10] = "No se encontró el archivo con las reglas.\nSe usan las reglas incorporadas.";

			MessageBoxTexte[3, 1] = "As células só podem ser introduzidas com um tamanho de célula inteiro.\nPor favor escolha um tamanho de célula inteiro.";
			MessageBoxTexte[3, 2] = "A memória não basta para a matriz de células.\nPor favor escolha um tamanho de célula maior ou feche algumas aplicações.";
			MessageBoxTexte[3, 3] = "A forma começa de novo com a geração 0.\nDeve ser iniciada de novo?";
			MessageBoxTexte[3, 5] = "A forma não cabe na janela.\nA criação de formas é desligada.";
			MessageBoxTexte[3, 6] = "Erro ao escrever o arquivo de paleta.";
			MessageBoxTexte[3, 7] = "O arquivo de paleta é inválido ou incompleto.\nAs cores não lidas ficam sem alteração.";
			MessageBoxTexte[3, 10] = "O arquivo com as regras não foi encontrado.\nSão usadas as regras incorporadas.";

			MessageBoxTexte[4, 1] = "Le cellule si possono immettere solo con una grandezza di cellula intera.\nPer favore scelga una grandezza di cellula intera.";
			MessageBoxTexte[4, 2] = "La memoria non basta per la matrice delle cellule.\nPer favore scelga una grandezza di cellula maggiore o chiuda alcune applicazioni.";
			MessageBoxTexte[4, 3] = "La forma comincia di nuovo con la generazione 0.\nDeve essere avviata di nuovo?";
			MessageBoxTexte[4, 5] = "La forma non entra nella finestra.\nLa creazione di forme viene disattivata.";
			MessageBoxTexte[4, 6] = "Errore nella scrittura del file di tavolozza.";
			MessageBoxTexte[4, 7] = "Il file di tavolozza non è valido o è incompleto.\nI colori non letti restano invariati.";
			MessageBoxTexte[4, 10] = "Il file con le regole non è stato trovato.\nVengono usate le regole incorporate.";

			MessageBoxTexte[5, 1] = "Les cellules ne peuvent être entrées qu'avec une taille de cellule entière.\nVeuillez choisir une taille de cellule entière.";
			MessageBoxTexte[5, 2] = "La mémoire ne suffit pas pour la matrice des cellules.\nVeuillez choisir une taille de cellule plus grande ou fermer quelques applications.";
			// The space before the question mark follows French typography and is part of the
			// text.
			MessageBoxTexte[5, 3] = "La forme recommence avec la génération 0.\nFaut-il la redémarrer ?";
			MessageBoxTexte[5, 5] = "La forme n'entre pas dans la fenêtre.\nLa création de formes est désactivée.";
			MessageBoxTexte[5, 6] = "Erreur en écrivant le fichier de palette.";
			MessageBoxTexte[5, 7] = "Le fichier de palette n'est pas valide ou est incomplet.\nLes couleurs non lues restent inchangées.";
			MessageBoxTexte[5, 10] = "Le fichier des règles n'a pas été trouvé.\nLes règles intégrées sont utilisées.";

			// The second message table has its own numbering from 1 but the same language order as
			// the first one.
			MessageBoxTexte2[0, 1] = "Fehler beim Lesen oder Schreiben der Datei.";
			// The rule names are enclosed in escaped quotes (\") so that the quotation marks show
			// in the message. The names themselves stay the same in every language row.
			MessageBoxTexte2[0, 2] = "Die Datei enthält ungültige Rechenregeln.\nSie wurden durch \"Leben Neue\" ersetzt.";
			MessageBoxTexte2[0, 3] = "Ungültige Rechenregeln wurden nicht gespeichert.";
			// Entry 6 quotes a different rule name than entry 2; each text names its own rule.
			MessageBoxTexte2[0, 6] = "Die Rechenregel der Gestaltungsdaten ist ungültig.\nEs gilt die Rechenregel \"Leben2,3 Neue3\".";
			MessageBoxTexte2[0, 7] = "Die Rechenregeldatei der Gestaltungsdaten wurde nicht gefunden.";

			MessageBoxTexte2[1, 1] = "Error reading or writing the file.";
			MessageBoxTexte2[1, 2] = "The file contains invalid rules.\nThey were replaced by \"Leben Neue\".";
			MessageBoxTexte2[1, 3] = "Invalid rules were not saved.";
			MessageBoxTexte2[1, 6] = "The rule of the shape data is invalid.\nThe rule \"Leben2,3 Neue3\" applies.";
			MessageBoxTexte2[1, 7] = "The rule file of the shape data was not found.";

			MessageBoxTexte2[2, 1] = "Error al leer o escribir el archivo.";
			MessageBoxTexte2[2, 2] = "El archivo contiene reglas no válidas.\nFueron sustituidas por \"Leben Neue\".";
			MessageBoxTexte2[2, 3] = "Las reglas no válidas no se guardaron.";
			MessageBoxTexte2[2, 6] = "La regla de los datos de forma no es válida.\nRige la regla \"Leben2,3 Neue3\".";
			MessageBoxTexte2[2, 7] = "No se encontró el archivo de reglas de los datos de forma.";

			MessageBoxTexte2[3, 1] = "Erro ao ler ou escrever o arquivo.";
			MessageBoxTexte2[3, 2] = "O arquivo contém regras inválidas.\nForam substituídas por \"Leben Neue\".";
			MessageBoxTexte2[3, 3] = "As regras inválidas não foram guardadas.";
			MessageBoxTexte2[3, 6] = "A regra dos dados de forma é inválida.\nVale a regra \"Leben2,3 Neue3\".";
			MessageBoxTexte2[3, 7] = "O arquivo de regras dos dados de forma não foi encontrado.";

			MessageBoxTexte2[4, 1] = "Errore nella lettura o scrittura del file.";
			MessageBoxTexte2[4, 2] = "Il file contiene regole non valide.\nSono state sostituite da \"Leben Neue\".";
			MessageBoxTexte2[4, 3] = "Le regole non valide non sono state salvate.";
			MessageBoxTexte2[4, 6] = "La regola dei dati di forma non è valida.\nVale la regola \"Leben2,3 Neue3\".";
			MessageBoxTexte2[4, 7] = "Il file di regole dei dati di forma non è stato trovato.";

			// The French block sets the last entries, so after this line no entry of the three
			// tables is left without a string.
			MessageBoxTexte2[5, 1] = "Erreur en lisant ou en écrivant le fichier.";
			MessageBoxTexte2[5, 2] = "Le fichier contient des règles non valides.\nElles ont été remplacées par \"Leben Neue\".";
			MessageBoxTexte2[5, 3] = "Les règles non valides n'ont pas été enregistrées.";
			MessageBoxTexte2[5, 6] = "La règle des données de forme n'est pas valide.\nLa règle \"Leben2,3 Neue3\" s'applique.";
			MessageBoxTexte2[5, 7] = "Le fichier de règles des données de forme n'a pas été trouvé.";
		}
	}
}
