/*
 * Holds the program-wide text tables and shared state for a WinForms base project. BASIS_TEXTE
 * fills two static string tables when it is constructed, with one row per language and one column
 * per text. BASIS_GLOBALS derives from BASIS_TEXTE, so creating it first fills those tables and
 * then sets its own defaults. The globals object keeps a reference to the owning BASISPROJEKT,
 * which the Pause property calls back into. It also keeps the main menu, whose status-bar entry
 * the StBarAnzeige property keeps in step. The remaining members are plain public fields that
 * other code reads and writes directly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;



namespace zenraTra
{// ***************************************

  
  
    /// <summary>
    /// The tables are static, so every instance and the derived globals class share one copy. They
    /// stay null until the first instance is constructed.
    /// </summary>
    [CLSCompliant(true)]
    public class BASIS_TEXTE : BASIS_MENUE_TEXTE
    {

        /// <summary>
        /// Rows 0 to 5 are German, English, Spanish, Portuguese, Italian and French. Column 0 is
        /// the program title, 1 the multi-line about text, 2 the ready status text and 3 the
        /// caption for menu explanations.
        /// </summary>
        public static string[,] BasisTexte=new string[6,4];
         
        /// <summary>
        /// Uses the same six language rows. Columns 0 to 5 cover a failed background bitmap,
        /// failing to open or create the initialization file, a read error, a write error, a wrong
        /// or missing activation key, and the count of caught exceptions.
        /// </summary>
        public static string[,] MessageBoxTexte = new string[6, 6];


        /// <summary>
        /// Each construction writes all 24 plus 36 entries again with the same literals, so
        /// creating more instances leaves the content unchanged.
        /// </summary>
        public BASIS_TEXTE()
        {
            BasisTexte[0, 0] = "Basisprogramm";
            // The about text joins its lines with Environment.NewLine, while the message texts
            // below use a literal \n for their line breaks.
            BasisTexte[0, 1] = ".Net-Basisprojekt 2.0" + Environment.NewLine +
                               "Workspace als Basis für weitere Projekte" + Environment.NewLine +
                               Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster" + Environment.NewLine +
                               Environment.NewLine + "Bitte besuchen Sie unsere Seite für Entwickler";
            BasisTexte[0, 2] = "Basisprogramm bereit...";
            BasisTexte[0, 3] = "Erläuterungen zur Menü-Auswahl";


            BasisTexte[1, 0] = "Basis-Program";
            BasisTexte[1, 1] = ".Net Basisprojekt 2.0" + Environment.NewLine +
                               "Workspace as basis of further projects" + Environment.NewLine +
                               Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster" + Environment.NewLine +
                               Environment.NewLine + "Please visit our side for developers";
            BasisTexte[1, 2] = "Basis program ready...";
            BasisTexte[1, 3] = "Explanations to the menu-selection";


            BasisTexte[2, 0] = "Programa de la base ";
            BasisTexte[2, 1] = ".Net Basisprojekt 2.0" + Environment.NewLine +
                               "Workspace como la base de proyectos extensos" + Environment.NewLine +
                               Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster" + Environment.NewLine +
                               Environment.NewLine + "Por favor visite nuestro lado para diseñadores";
            BasisTexte[2, 2] = "Programa de la base dispuesto...";
            BasisTexte[2, 3] = "Explicaciones al menú-selección";


            BasisTexte[3, 0] = "Programa de base";
            BasisTexte[3, 1] = ".Net Basisprojekt 2.0" + Environment.NewLine +
                               "Workspace como base de projetos adicionais" + Environment.NewLine +
                               Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster" + Environment.NewLine +
                               Environment.NewLine + "Por favor visita nosso lado para fomentador";
            BasisTexte[3, 2] = "Programa de base disposto...";
            BasisTexte[3, 3] = "Explicações para a cardápio-seleção";

            BasisTexte[4, 0] = "Programma di base";
            BasisTexte[4, 1] = ".Net Basisprojekt 2.0" + Environment.NewLine +
                               "Workspace come base di favorisca progetti" + Environment.NewLine +
                               Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster" + Environment.NewLine +
                               Environment.NewLine + "Per favore visiti il nostro lato per sviluppatore";
            BasisTexte[4, 2] = "Programma di base disposto...";
            BasisTexte[4, 3] = "Spiegazioni alla menu-selezione";

            BasisTexte[5, 0] = "Programme de base";
            BasisTexte[5, 1] = ".Net Basisprojekt 2.0" + Environment.NewLine +
                               "Workspace comme base de projets supplémentaires" + Environment.NewLine +
                               Environment.NewLine + "(c) 2012 Example Software, Dipl.-Ing. M. Muster" + Environment.NewLine +
                               Environment.NewLine + "S'il vous plaît visite notre côté pour développeurs";
            BasisTexte[5, 2] = "Programme de base prêt...";
            BasisTexte[5, 3] = "Explications au choix de menu";


            MessageBoxTexte[0, 0] =
                "Die Hintergrundbitmap konnte nicht erzeugt werden !\nwahrscheinlicher Grund: Speichermangel.\nBitte schließen Sie einige Anwendungen.";
            MessageBoxTexte[0, 1] =
                "Fehler beim Öffnen oder Erzeugen der Datei\nfür die Initialisierungsdaten des Programms.\nEs werden die Ersatzdaten verwendet.";
            MessageBoxTexte[0, 2] =
                "Fehler beim Lesen der Initialisierungsdaten.\nEs werden die Ersatzdaten verwendet.";
            MessageBoxTexte[0, 3] = "Fehler beim Schreiben der Initialisierungsdaten.";
            MessageBoxTexte[0, 4] = "Falscher oder fehlender Aktivierungsschlüssel !";
            // Starts with a space and a lower-case phrase, so it is meant to follow a number
            // placed in front of it; for example, 3 gives "3 Ausnahmen wurden ...".
            MessageBoxTexte[0, 5] = " Ausnahmen wurden zusätzlich im Ablauf des Programms gezählt !\n\nBitte beachten Sie auch die Datei mit dem Ausnahmeprotokoll im Programmverzeichnis.";

            MessageBoxTexte[1, 0] =
                "The background-bitmap could not be generated !\nLikely reason: memory-lack.\nPlease close some applications.";
            MessageBoxTexte[1, 1] =
                "Error when opening or generating the file\nfor the initialization-data of the program.\nIt will be used the substitute-data.";
            MessageBoxTexte[1, 2] =
                "Error with the reading of the initialization-data.\nIt will be used the substitute-data.";
            MessageBoxTexte[1, 3] = "Error with the writing of the initialization-data.";
            MessageBoxTexte[1, 4] = "Wrong or lacking activation-key !";
            MessageBoxTexte[1, 5] =
                " exceptions were counted additionally in the course of the program !\n\nPlease heed also the file with the exception-protocol in the program directory.";

            MessageBoxTexte[2, 0] =
                "El fondo-bitmap no podría generarse !\nLa razón Probable: memoria-falte.\nAgrade algunas aplicaciones cerca.";
            MessageBoxTexte[2, 1] =
                "El error cuando abriendo o generando del archivo\npara los inicialización-datos del programa.\nSe usará los suplente-datos.";
            MessageBoxTexte[2, 2] =
                "El error con la lectura de los inicialización-datos. Se usará los suplente-datos.";
            MessageBoxTexte[2, 3] = "El error con la escritura de los inicialización-datos.";
            MessageBoxTexte[2, 4] = "¡ Malo o carente activación-llaves !";
            MessageBoxTexte[2, 5] =
                " contaban Excepciones adicionalmente en el curso del programa !\n\nPor favor también considere el archivo con el excepción-protocolo en el directorio del programa.";

            MessageBoxTexte[3, 0] =
                "O fundo-bitmap não pôde ser gerado !\nRazão Provável: memória-falta.\nPor favor íntimo algumas aplicações.";
            MessageBoxTexte[3, 1] =
                "Erro quando abrindo ou gerando do arquivo\npara os inicialização-dados do programa.\nSerá usado os substituir-dados.";
            MessageBoxTexte[3, 2] =
                "Erro com a leitura dos inicialização-dados.\nSerá usado os substituir-dados.";
            MessageBoxTexte[3, 3] = "Erro com a escritura dos inicialização-dados.";
            MessageBoxTexte[3, 4] = "Ativação-chave errado o necessitado !";
            MessageBoxTexte[3, 5] =
                " contadas exceções adicionalmente no curso do programa !\n\nPor favor também atenda a o arquivo com o exceção-protocolo no diretório de programa.";

            MessageBoxTexte[4, 0] =
                "Lo sfondo-bitmap non poteva essere generato !\nRagione Probabile: memoria-mancanza.\nAccomodi vicino delle applicaziones.";
            MessageBoxTexte[4, 1] =
                "Errore quando aprendo o generando dell'archivio\nper gli inizializzazione-dati del programma.\nSi userà i sostituto-dati.";
            MessageBoxTexte[4, 2] =
                "Errore con la lettura degli inizializzazione-dati.\nSi userà i sostituto-dati.";
            MessageBoxTexte[4, 3] = "Errore con la scrittura degli inizializzazione-dati.";
            MessageBoxTexte[4, 4] = "Sbagliato o mancando attivazione-chiave !";
            MessageBoxTexte[4, 5] =
                " eccezioni furono contate inoltre nel corso del programma !\n\nPer favore osservi anche il file col verbale di eccezione nell'elenco di programma.";

            MessageBoxTexte[5, 0] =
                "Les origine-bitmap ne pourraient pas être produits !\nRaison Possible: mémoire manque.\nS'il vous plaît proche quelques applications.";
            MessageBoxTexte[5, 1] =
                "L'erreur quand ouvrir ou produire le fichier pour\nl'initialisation données du programme.\nIl sera utilisé le remplaçant données.";
            MessageBoxTexte[5, 2] =
                "Erreur avec la lecture de l'initialisation fichier.\nIl sera utilisé le remplaçant données.";
            MessageBoxTexte[5, 3] = "Erreur avec l'écriture de l'initialisation données.";
            MessageBoxTexte[5, 4] = "Lésez ou manquer d'activation clé !";
            MessageBoxTexte[5, 5] =
                " exceptions ont été comptées au cours du programme en outre !\n\nS'il vous plaît faites attention à aussi le fichier avec l'exception protocole dans le répertoire du programme.";

        }
    }




    /// <summary>
    /// The base constructors run before this class's constructor body, so the text tables are
    /// already filled when its fields are set.
    /// </summary>
    [CLSCompliant(true)]
    public class BASIS_GLOBALS : BASIS_TEXTE
    {
        
        /// <summary>
        /// Starts true for every instance, and nothing in this class clears it.
        /// </summary>
        public bool TESTVERSION = true;
        public BASISPROJEKT BPrj;


 
        public StreamWriter SWriter;
        /// <summary>
        /// Plain counter with no initializer, so it starts at 0.
        /// </summary>
        public int catch_Ausnahmen;
     
        public bool SymbolSize;

        public Graphics GDIPlus;
        public Size GDIPlusClientSize;
        public System.Drawing.Bitmap BasisBitmap;

        public Graphics BitmapGrafik;
      
        


        public int GrafikQualitaet;

        public int PixelOffset;
        public bool Image_Anzeige;
        public bool Grafik_Anzeige;

        /// <summary>
        /// Created once per globals object without an explicit seed.
        /// </summary>
        public System.Random rand;
   
        
        /// <summary>
        /// The constructor sets this to 50, while AufrufFilterAnz has no initializer and starts at
        /// 0.
        /// </summary>
        public int EreignisAbfrageMax;
        public int AufrufFilterAnz;

        public int Help_Language;
        public int User_Language;

    
        public bool BasisHauptMenueAnzeige = true;
      

        /// <summary>
        /// Pause_Aussetzen is a separate plain field that the Pause property neither reads nor
        /// writes.
        /// </summary>
        public bool Pause_Aussetzen;
        bool Pause_Privat;
        /// <summary>
        /// The setter stores the value and then always calls BPrj.Pause_Methode with it, even when
        /// the value is unchanged. Reading only returns the stored value and makes no call. BPrj
        /// must be set before the first assignment, or the call throws NullReferenceException.
        /// </summary>
        public bool Pause
        {
            set 
            {
                Pause_Privat = value;
                BPrj.Pause_Methode(value);
            }
            get
            {
                return Pause_Privat;
            }
        }



        public MainMenu BasisHauptMenue;
        public ContextMenu BasisKontextMenue;
       
        public StatusBar StBar;
        bool StBarAnzeige_Privat;
        /// <summary>
        /// The setter stores the value and, when the main menu exists, sets the Checked state of
        /// the sixth item under the second top-level menu to match.
        /// </summary>
        public bool StBarAnzeige
        {
            set
            {
                StBarAnzeige_Privat = value;
                // When the menu is present, it needs at least two top-level items and six under
                // the second, or the indexer throws ArgumentOutOfRangeException. While
                // BasisHauptMenue is null, as it is during the constructor, only the stored value
                // changes.
                if (BasisHauptMenue != null)
                    BasisHauptMenue.MenuItems[1].MenuItems[5].Checked = value;
            }
            get
            {
                return StBarAnzeige_Privat;
            }
        }
        public Panel FormPanel;




        public int DialogSeite;
        public long FileStreamPos;


        


        public BASIS_GLOBALS(BASISPROJEKT BasisProjekt)
        {
            // This is assigned before anything else, so later code can use the Pause setter, which
            // calls into this object.
            BPrj = BasisProjekt;
            
            rand = new System.Random();
                   
         

            EreignisAbfrageMax = 50;
            // The chained assignment sets both language indexes to 1. Used as the first index of
            // the tables above, that selects the English row.
            User_Language = Help_Language = 1;

            // Goes through the property rather than the field. BasisHauptMenue has not been
            // assigned at this point, so this call sets only the stored value to true and touches
            // no menu check mark.
            StBarAnzeige = true;
       
        } // Konstruktor   *********************

        
       

    } // class BASIS_GLOBALS  ***************





} // namespace
