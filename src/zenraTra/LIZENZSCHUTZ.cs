/*
 * Decides whether the program may start on this installation, using one of two checks. The first
 * is a control file that must hold the control file's own path joined with the executing
 * assembly's full name. The second is a Rijndael-encrypted license file whose decrypted string
 * must equal the program folder joined with the assembly's full name. Kontrollablauf picks the
 * check; when a check fails it runs modal dialogs in a fixed order (language, license agreement,
 * then password or registration), and on a completed first run it writes the control file. The
 * nested dialog forms share state with the outer class through static fields: Language picks the
 * row of every text table, Errors counts swallowed exceptions, and the two registration texts feed
 * the registration dialog. Results reach the caller as an int code plus ref parameters for check
 * state, language and error count.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;

namespace zenraTra
{
	/// <summary>
	/// An instance holds only the owner form and the program folder. Language, Errors and the
	/// registration and activation texts are static, so every instance and every nested dialog in
	/// the process reads and writes the same values.
	/// </summary>
	[CLSCompliant(true)]
	public class LIZENZSCHUTZ
	{
		/// <summary>
		/// Assigned as Owner of each dialog shown below, so the dialogs belong to the calling form
		/// while they are modal.
		/// </summary>
		private System.Windows.Forms.Form Aufrufer;
		/// <summary>
		/// Stays empty unless the constructor's directory exists. It is the prefix of the control
		/// file path and of the expected license text, so a different folder changes both the
		/// control text and the registration key.
		/// </summary>
		private string Programmordner="";
		/// <summary>
		/// Values 1 to 6 mean German, English, Spanish, Portuguese, Italian and French; each dialog
		/// uses Language-1 as the row of its text table, so any other value indexes out of range.
		/// It is copied in from the caller, rewritten by SPRACHE_DIALOG.OnClosed and copied back
		/// out.
		/// </summary>
		private static int Language;
		/// <summary>
		/// Incremented by every swallowed exception, including those in paint handlers. Nothing
		/// shown resets it, so each addition to catch_Ausnahmen adds the running total since the
		/// class was loaded, not just this call's errors.
		/// </summary>
		private static int Errors;
		/// <summary>
		/// Combined with Programmordner to form the path that Lizenzdateikontrolle decrypts.
		/// </summary>
		private static string Lizenzdateiname = "almezo_Lizenzdatei.bin";
		/// <summary>
		/// Expected plaintext of the license file. It is also the text the registration dialog
		/// shows and copies when its first radio button is selected.
		/// </summary>
		private static string Registrierungstext;
		/// <summary>
		/// Counterpart shown by the registration dialog's second radio button; Lizenzdateikontrolle
		/// assigns it the same string as Registrierungstext.
		/// </summary>
		private static string Registrierungstext2;
		/// <summary>
		/// Receives the activation dialog's text box content when that dialog closes.
		/// </summary>
		private static string Aktivierungsschluessel;

		/// <summary>
		/// Only stores state. No file or dialog work happens until Kontrollablauf is called.
		/// </summary>
		public LIZENZSCHUTZ(System.Windows.Forms.Form ownerForm, string DirectoryPath)
		{
			Aufrufer = ownerForm;

			// Directory.Exists returns false for null, empty or missing paths instead of throwing,
			// so a bad argument just leaves Programmordner empty.
			if (Directory.Exists(DirectoryPath))
				Programmordner=DirectoryPath;
		}
		/// <summary>
		/// Returns 0 when the check passes, 1 when the password dialog does not end with OK, 2 when
		/// the license agreement is refused, 3 when a dialog throws, and 4 when the control file
		/// cannot be written. Kontrolle_Ok ends as 0 for no pass, 1 when an existing control file
		/// (or license file) matched, and 2 after a completed first run wrote the control file.
		/// Passwort must contain at least one element, because both branches use Passwort[0].
		/// </summary>
		public int Kontrollablauf(string[] Passwort, bool Lizenz_Abfrage, ref int Kontrolle_Ok, 
			ref int User_Language, ref int catch_Ausnahmen)
		{
			// Plain concatenation with a backslash, unlike the Path.Combine on the license path
			// below. With an empty folder this yields a path that starts with a backslash.
			string File_KontrollDatei=Programmordner+"\\Kontrolldatei.bin";
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			// The control text ties the check to both the folder and the assembly identity, so a
			// rebuilt assembly with a different version in FullName no longer matches an old
			// control file.
			string B_kontrolltext = File_KontrollDatei+myAssembly.FullName;
			string File_LizenzDatei= Path.Combine(Programmordner,Lizenzdateiname);

			string Datei_KontrollText;
			FileStream KontrollStream=null;

			// Copied into the static field before any dialog opens, so the first dialog appears in
			// the caller's language.
			Language=User_Language;
			// Reset so that every early return below reports "not passed" unless a branch sets it.
			Kontrolle_Ok=0;

			// License-file mode skips the control file entirely and returns whatever
			// Lizenzdateikontrolle returns.
			if (Lizenz_Abfrage==true)
			{
				// Passwort[0] becomes the decryption password; the remaining entries are ignored
				// in this branch.
				int ret=Lizenzdateikontrolle(File_LizenzDatei, Passwort[0], ref Kontrolle_Ok);

				// Hands back the language, which the language dialog may have changed inside
				// Lizenzdateikontrolle.
				User_Language=Language;
				catch_Ausnahmen += Errors;

				return ret;
			}
			// Fast path: a matching control file means an earlier run completed the dialogs. The
			// outer catch silently swallows a missing or unreadable file, and control then falls
			// through to the dialogs.
			try
			{
				KontrollStream = new FileStream(File_KontrollDatei, FileMode.Open, FileAccess.Read);
				try
				{
					// Closing this reader also closes KontrollStream, which is why the success and
					// mismatch paths close only the reader.
					BinaryReader KontrollBinary = new BinaryReader(KontrollStream);
			
					// ReadString expects the length-prefixed UTF-8 format that
					// BinaryWriter.Write(string) produces at the write step below; a file in any
					// other format throws into the inner catch.
					Datei_KontrollText=KontrollBinary.ReadString();
					// Ordinal, case-sensitive comparison, so even a change in letter case of the
					// folder path counts as a mismatch.
					if (Datei_KontrollText.Equals(B_kontrolltext))
					{
						Kontrolle_Ok=1;
						KontrollBinary.Close();
						// This early return leaves User_Language and catch_Ausnahmen as the caller
						// passed them. No dialog ran, so Language still equals User_Language.
						return 0;
					}
					// On mismatch the stream is closed and execution continues to the dialog
					// sequence as on a first run.
					KontrollBinary.Close();
				}
				catch
				{
					Errors++;
					// The reader failed, so the stream is closed directly here before falling
					// through to the dialogs.
					KontrollStream.Close();
				}
			}
			catch
			{
			}
			// The language dialog comes first so that the license and password dialogs, which read
			// Language in OnLoad, already use the chosen language.
			try
			{
				SPRACHE_DIALOG Bedienersprache = new SPRACHE_DIALOG();
				Bedienersprache.Owner=Aufrufer;
       
				Bedienersprache.ShowDialog();
				// Dispose is skipped if ShowDialog throws; that case returns 3 instead.
				Bedienersprache.Dispose();
			}
			catch
			{
				Errors++;
				// Code 3 means a dialog threw. In this case and in the other early returns,
				// User_Language and catch_Ausnahmen are not updated.
				return 3;
			}
			try
			{
				LIZENZ_DIALOG LizenzDialog = new LIZENZ_DIALOG();
				LizenzDialog.Owner=Aufrufer;
				LizenzDialog.ShowDialog();
				// The agreement dialog's refuse button carries DialogResult.Cancel, so refusing
				// ends the run with code 2 and writes no control file.
				if (LizenzDialog.DialogResult!=DialogResult.OK)
				{
					LizenzDialog.Dispose();
					return 2;
				}
				LizenzDialog.Dispose();
			}
			catch
			{
				Errors++;
				return 3;
			}
			try
			{
				// Start and end are 1-based, so (1, 1) makes index 0 the only accepted entry: the
				// typed text must equal Passwort[0].
				PASSWORT_DIALOG PasswortDialog = new PASSWORT_DIALOG(Passwort, 1, 1);

				PasswortDialog.Owner=Aufrufer;
       
				PasswortDialog.ShowDialog();
				// The OK button's own result does not count here. PASSWORT_DIALOG.OnClosed
				// replaces DialogResult with OK or Cancel depending on the password match, and
				// this line reads that replaced value.
				if (PasswortDialog.DialogResult!=DialogResult.OK)
				{
					PasswortDialog.Dispose();
					return 1;
				}
				PasswortDialog.Dispose();
			}
			catch
			{
				Errors++;
				return 3;
			}
			try
			{
				// FileMode.Create truncates an existing control file, so a stale control text is
				// fully replaced.
				KontrollStream = new FileStream(File_KontrollDatei, FileMode.Create, FileAccess.Write);
				try
				{
					BinaryWriter KontrollBinary = new BinaryWriter(KontrollStream);
			
					// Written in the length-prefixed form that the ReadString at the top of the
					// method reads back.
					KontrollBinary.Write(B_kontrolltext);
					KontrollBinary.Close();
				}
				catch
				{
					Errors++;
					KontrollStream.Close();
					// Code 4 means all dialogs succeeded but the control file could not be
					// written, so the next start repeats the dialogs.
					return 4;
				}
			}
			catch
			{
				Errors++;
				return 4;
			}
			// Value 2 lets the caller tell a fresh first run apart from a start confirmed by an
			// existing control file (1).
			Kontrolle_Ok=2;
			User_Language=Language;
			// Only the two paths that reach the end of a check (this one and the license branch)
			// add Errors to the caller's counter.
			catch_Ausnahmen += Errors;
			return 0;
		}

		/// <summary>
		/// Decrypts the license file with the given password and compares the result with the
		/// expected registration text. A match returns 0 with Kontrolle_Ok 1. Otherwise it shows
		/// the language, agreement and registration dialogs and returns 1 whether or not the key
		/// was copied, 2 if the agreement is refused, and 3 if a dialog throws.
		/// </summary>
		public int Lizenzdateikontrolle(string Filename, string Passwort, ref int Kontrolle_Ok)
		{
			Kontrolle_Ok=0;

			string decrypt;

			try
			{
				try
				{
					Assembly myAssembly = Assembly.GetExecutingAssembly();
					// Both fields get the same string, so the two comparisons below test one value
					// and both radio buttons of the registration dialog show the same key. The
					// registration dialog reads these fields, so they must be set before it opens.
					Registrierungstext = Registrierungstext2 = Programmordner+myAssembly.FullName;
				}
				catch
				{
					Errors++;
				}

				// Never throws: any failure comes back as a fixed marker string, which simply
				// fails the comparison below.
				decrypt=Dekrypt_Aktivierungsschluessel(Passwort, Filename);

				// Ordinal comparison. For example, with folder C:\Prog the decrypted text must be
				// exactly C:\Prog followed immediately by the assembly's full name, with no
				// separator between them.
				if (decrypt.Equals(Registrierungstext) || decrypt.Equals(Registrierungstext2))
				{
					Kontrolle_Ok=1;
					return 0;
				}
			}
			catch
			{
				Errors++;
			}
			// Reached on a missing, undecryptable or non-matching license file. The same order as
			// in Kontrollablauf applies: language first, so the later dialogs are localized.
			try
			{
				SPRACHE_DIALOG Bedienersprache = new SPRACHE_DIALOG();
				Bedienersprache.Owner=Aufrufer;
       
				Bedienersprache.ShowDialog();
				Bedienersprache.Dispose();
			}
			catch
			{
				Errors++;
				return 3;
			}
			try
			{
				LIZENZ_DIALOG LizenzDialog = new LIZENZ_DIALOG();
				LizenzDialog.Owner=Aufrufer;
				LizenzDialog.ShowDialog();
				if (LizenzDialog.DialogResult!=DialogResult.OK)
				{
					LizenzDialog.Dispose();
					return 2;
				}
				LizenzDialog.Dispose();
			}
			catch
			{
				Errors++;
				return 3;
			}
			try
			{
				// The registration dialog shows Registrierungstext, which was set at the top of
				// this method.
				REGISTRIERUNGS_DIALOG RegistrierungsDialog = new REGISTRIERUNGS_DIALOG();
				RegistrierungsDialog.Owner=Aufrufer;
				if (RegistrierungsDialog.ShowDialog()!=DialogResult.OK)
				{
					RegistrierungsDialog.Dispose();
					// Closing the registration dialog without copying still returns 1, the same
					// code as after copying; the caller cannot tell the two apart from the return
					// value.
					return 1;
				}
				RegistrierungsDialog.Dispose();
			}
			catch
			{
				Errors++;
				return 3;
			}
			// Copying the key does not unlock anything, so a non-matching license file always ends
			// with code 1 and Kontrolle_Ok 0.
			return 1;
		}

		/// <summary>
		/// The file is laid out as 16 key bytes, then IV bytes matching the algorithm's IV length,
		/// then ciphertext. The leading bytes of the stored key are replaced by bytes derived from
		/// the password, the rest is decrypted, and the plaintext is read back as a length-prefixed
		/// string. Any exception, from opening to decoding, returns the fixed marker string
		/// instead.
		/// </summary>
		private string Dekrypt_Aktivierungsschluessel(string Passwort, string Dateiname)
		{
			try
			{
				// Rijndael.Create defaults to a 128-bit block, so AES.IV.Length is 16. The default
				// mode is CBC with PKCS7 padding.
				Rijndael AES = Rijndael.Create();

				FileStream AK_Stream;

				// This FileStream overload asks for read and write access; any failure to open
				// falls into the catch below.
				AK_Stream = new FileStream(Dateiname, FileMode.Open);

				byte[] IV_aufx;
				byte[] AK_Key;
				byte[] AK_IV;

				// A 16-byte array later becomes the key, which selects 128-bit key size.
				AK_Key=new byte[16];
				AK_IV = new byte[AES.IV.Length];

				// Reading the key and then the IV leaves the stream positioned at the first
				// ciphertext byte, which is where the CryptoStream below starts reading.
				AK_Stream.Read (AK_Key,0,AK_Key.Length);
				AK_Stream.Read (AK_IV,0,AK_IV.Length);

				// IV_aufx and AK_Key are the same array, so the loop below overwrites the key
				// bytes that were read from the file.
				IV_aufx=AK_Key;
				int custom_count=0;
				// A do-while runs once even for an empty password, so Passwort[0] throws and the
				// method returns the marker string.
				do
				{
					// Convert.ToByte(char) throws OverflowException for characters above 255,
					// which also leads to the marker string.
					IV_aufx[custom_count]=Convert.ToByte(Passwort[custom_count]);
					// Byte arithmetic wraps modulo 256. For example, 'a' (97) becomes 211, and a
					// character value of 200 becomes 314 - 256 = 58.
					IV_aufx[custom_count]=(byte)(IV_aufx[custom_count]+114);

					custom_count++;
				}while (custom_count < 16 && custom_count <Passwort.Length);

				AES.Key=IV_aufx;
				AES.IV=AK_IV;

				MemoryStream ms=new MemoryStream();

				// Decrypts from the stream's current position, that is after the key and IV,
				// through to end of file.
				CryptoStream decStream=new CryptoStream(AK_Stream, AES.CreateDecryptor(), CryptoStreamMode.Read);

				int count=0;
				byte[] buffer=new byte[256];

				// Copies in 256-byte chunks until Read returns 0. The padding of the final block
				// is checked at the end, so a wrong key usually throws here.
				do
				{
					count=decStream.Read(buffer, 0, 256);
					ms.Write(buffer,0,count);
				}
				while(count>0);

				byte[] ak_kontrolle = ms.ToArray();
				MemoryStream sm=new MemoryStream(ak_kontrolle);
				BinaryReader AKR_Binary = new BinaryReader(sm);
				// Reads only the first length-prefixed string of the plaintext; any bytes after it
				// are ignored.
				string ret=AKR_Binary.ReadString();
				// Closing the CryptoStream also closes AK_Stream underneath it.
				decStream.Close();
				ms.Close();
				AKR_Binary.Close();

				return ret;
			}
			catch
			{
				// The fixed return value tells the caller that decryption failed, without raising
				// an exception.
				return "Fehler";
			}
		}

		/// <summary>
		/// Modal language picker. OnLoad pre-selects the radio button matching the static Language,
		/// and OnClosed writes the checked button back to Language, which is how the choice reaches
		/// the later dialogs and the caller.
		/// </summary>
		[CLSCompliant(true)]
		public class SPRACHE_DIALOG : System.Windows.Forms.Form
		{
			private System.Windows.Forms.Button OK;
			private System.Windows.Forms.Panel Bedienersprache_groupBox;
			private System.Windows.Forms.RadioButton RB_BDS_Deutsch;
			private System.Windows.Forms.RadioButton RB_BDS_English;
			private System.Windows.Forms.RadioButton RB_BDS_Spanish;
			private System.Windows.Forms.RadioButton RB_BDS_Italian;
			private System.Windows.Forms.RadioButton RB_BDS_Portuguese;
			private System.Windows.Forms.RadioButton RB_BDS_French;

			/// <summary>
			/// Rows are languages in Language-1 order. Column 0 is the window title and columns 2
			/// to 7 label the six radio buttons.
			/// </summary>
			private string[,] Sprache_Texte = new string[6, 8];

			public SPRACHE_DIALOG()
			{
				// Row 0, German. Each row lists the language names in the same column order, so a
				// new language needs a new row and a larger first dimension.
				Sprache_Texte[0,0]="Sprachauswahl";
				Sprache_Texte[0,1]="Programmsprache";
				Sprache_Texte[0,2]="&Deutsch";
				Sprache_Texte[0,3]="&Englisch";
				Sprache_Texte[0,4]="&Spanisch";
				Sprache_Texte[0,5]="&Portugiesisch";
				Sprache_Texte[0,6]="&Italienisch";
				Sprache_Texte[0,7]="&Französisch";

				Sprache_Texte[1,0]="Language-selection";
				Sprache_Texte[1,1]="Program-language";
				Sprache_Texte[1,2]="&German";
				Sprache_Texte[1,3]="&English";
				Sprache_Texte[1,4]="&Spanish";
				Sprache_Texte[1,5]="&Portuguese";
				Sprache_Texte[1,6]="&Italian";
				Sprache_Texte[1,7]="&French";

				Sprache_Texte[2,0]="El idioma-selección";
				Sprache_Texte[2,1]="Programa-idioma";
				Sprache_Texte[2,2]="&Alemán";
				Sprache_Texte[2,3]="&Inglés";
				Sprache_Texte[2,4]="&Español";
				Sprache_Texte[2,5]="&Portugués";
				Sprache_Texte[2,6]="&Italiano";
				Sprache_Texte[2,7]="&Francés";

				Sprache_Texte[3,0]="Idioma-seleção";
				Sprache_Texte[3,1]="Programa-idioma";
				Sprache_Texte[3,2]="&Alemão";
				Sprache_Texte[3,3]="&Inglês";
				Sprache_Texte[3,4]="&Espanhol";
				Sprache_Texte[3,5]="&Português";
				Sprache_Texte[3,6]="&Italiano";
				Sprache_Texte[3,7]="&Francês";

				Sprache_Texte[4,0]="Lingua-selezione";
				Sprache_Texte[4,1]="Programma-lingua";
				Sprache_Texte[4,2]="&Tedesco";
				Sprache_Texte[4,3]="&Inglese";
				Sprache_Texte[4,4]="&Spagnolo";
				Sprache_Texte[4,5]="&Portoghese";
				Sprache_Texte[4,6]="&Italiano";
				Sprache_Texte[4,7]="&Francese";

				Sprache_Texte[5,0]="La langue sélection";
				Sprache_Texte[5,1]="Programme langue";
				Sprache_Texte[5,2]="&Allemand";
				Sprache_Texte[5,3]="&Anglais";
				Sprache_Texte[5,4]="&Espagnol";
				Sprache_Texte[5,5]="&Portugais";
				Sprache_Texte[5,6]="&Italien";
				Sprache_Texte[5,7]="&Français";

				// The texts are filled before the controls are built, but they are applied only in
				// OnLoad, after Language is known.
				InitializeComponent();
			}

			/// <summary>
			/// Places six radio buttons in a panel, with the OK button below them. OK carries
			/// DialogResult.OK, so clicking it closes the modal dialog. With ControlBox off, the
			/// title bar has no close button, leaving OK as the way out shown by the layout.
			/// </summary>
			private void InitializeComponent()
			{ 
				this.OK = new System.Windows.Forms.Button();
				this.Bedienersprache_groupBox = new System.Windows.Forms.Panel();
				this.RB_BDS_Deutsch = new System.Windows.Forms.RadioButton();
				this.RB_BDS_English = new System.Windows.Forms.RadioButton();
				this.RB_BDS_Spanish = new System.Windows.Forms.RadioButton();
				this.RB_BDS_Italian = new System.Windows.Forms.RadioButton();
				this.RB_BDS_Portuguese = new System.Windows.Forms.RadioButton();
				this.RB_BDS_French = new System.Windows.Forms.RadioButton();
				this.Bedienersprache_groupBox.SuspendLayout();
				this.SuspendLayout();

				this.OK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
				this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.OK.Location = new System.Drawing.Point(80, 120);
				this.OK.Name = "OK";
				this.OK.TabIndex = 20;
				this.OK.Text= "OK";

				this.Bedienersprache_groupBox.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
				this.Bedienersprache_groupBox.Controls.Add(this.RB_BDS_Deutsch);
				this.Bedienersprache_groupBox.Controls.Add(this.RB_BDS_English);
				this.Bedienersprache_groupBox.Controls.Add(this.RB_BDS_Spanish);
				this.Bedienersprache_groupBox.Controls.Add(this.RB_BDS_Portuguese);
				this.Bedienersprache_groupBox.Controls.Add(this.RB_BDS_Italian);
				this.Bedienersprache_groupBox.Controls.Add(this.RB_BDS_French);
				this.Bedienersprache_groupBox.Location = new System.Drawing.Point(8, 8);
				this.Bedienersprache_groupBox.Name = "Bedienersprache_groupBox";
				this.Bedienersprache_groupBox.Size = new System.Drawing.Size(220, 96);

				this.RB_BDS_Deutsch.Location = new System.Drawing.Point(16, 16);
				this.RB_BDS_Deutsch.Name = "RB_BDS_Deutsch";
				this.RB_BDS_Deutsch.Size = new System.Drawing.Size(88, 24);
				this.RB_BDS_Deutsch.TabIndex = 1;
				this.RB_BDS_Deutsch.TabStop = true;
				this.RB_BDS_Deutsch.Tag = "";
				this.RB_BDS_Deutsch.Text = "Deutsch";

				this.RB_BDS_English.Location = new System.Drawing.Point(112, 16);
				this.RB_BDS_English.Name = "RB_BDS_English";
				this.RB_BDS_English.Size = new System.Drawing.Size(88, 24);
				this.RB_BDS_English.TabIndex = 2;
				this.RB_BDS_English.Text = "Englisch";

				this.RB_BDS_Spanish.Location = new System.Drawing.Point(16, 40);
				this.RB_BDS_Spanish.Name = "RB_BDS_Spanish";
				this.RB_BDS_Spanish.Size = new System.Drawing.Size(96, 24);
				this.RB_BDS_Spanish.TabIndex = 3;
				this.RB_BDS_Spanish.Text = "Spanisch";

				this.RB_BDS_Portuguese.Location = new System.Drawing.Point(112, 40);
				this.RB_BDS_Portuguese.Name = "RB_BDS_Portuguese";
				this.RB_BDS_Portuguese.Size = new System.Drawing.Size(96, 24);
				this.RB_BDS_Portuguese.TabIndex = 4;
				this.RB_BDS_Portuguese.Text = "Portugies.";

				this.RB_BDS_Italian.Location = new System.Drawing.Point(16, 64);
				this.RB_BDS_Italian.Name = "RB_BDS_Italian";
				this.RB_BDS_Italian.Size = new System.Drawing.Size(88, 24);
				this.RB_BDS_Italian.TabIndex = 5;
				this.RB_BDS_Italian.Text = "Italienisch";

				this.RB_BDS_French.Location = new System.Drawing.Point(112, 64);
				this.RB_BDS_French.Name = "RB_BDS_French";
				this.RB_BDS_French.Size = new System.Drawing.Size(88, 24);
				this.RB_BDS_French.TabIndex = 6;
				this.RB_BDS_French.Text = "Französisch";

				this.ClientSize = new System.Drawing.Size(236, 152);
				this.Controls.Add(this.OK);
				this.Controls.Add(this.Bedienersprache_groupBox);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.ControlBox = false;
				this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Name = "SPRACHE_DIALOG";
				this.Text = "Sprachauswahl";
				this.Bedienersprache_groupBox.ResumeLayout(false);
				this.ResumeLayout(false);
			}

			protected override void OnLoad(EventArgs ea)
			{
				// Language outside 1 to 6 makes this index invalid, and the first array access
				// below throws.
				int index_S=Language-1;

				// Overwrites the German captions set at design time with the current language's
				// texts.
				this.Text=Sprache_Texte [index_S,0];
				RB_BDS_Deutsch.Text=Sprache_Texte [index_S,2];
				RB_BDS_English.Text=Sprache_Texte [index_S,3];
				RB_BDS_Spanish.Text=Sprache_Texte [index_S,4];
				RB_BDS_Portuguese.Text=Sprache_Texte [index_S,5];
				RB_BDS_Italian.Text=Sprache_Texte [index_S,6];
				RB_BDS_French.Text=Sprache_Texte [index_S,7];

				// Pre-checks the current language so that OnClosed always finds a checked button
				// when Language started in range.
				switch(Language)
				{
					case 1 :
						RB_BDS_Deutsch.Checked=true;
						break;
					case 2 :
						RB_BDS_English.Checked=true;
						break;
					case 3 :
						RB_BDS_Spanish.Checked=true;
						break;
					case 4 :
						RB_BDS_Portuguese.Checked=true;
						break;
					case 5 :
						RB_BDS_Italian.Checked=true;
						break;
					case 6 :
						RB_BDS_French.Checked=true;
						break;
				}
			}
			/// <summary>
			/// Checks the buttons in a fixed order and stores the first checked one. Radio buttons
			/// in one panel are mutually exclusive, so at most one matches; if none is checked,
			/// Language keeps its value.
			/// </summary>
			protected override void OnClosed(EventArgs ea)
			{
				if(RB_BDS_Deutsch.Checked==true)
				{
					Language=1;
					return;
				}
				if(RB_BDS_English.Checked==true)
				{
					Language=2;
					return;
				}
				if(RB_BDS_Spanish.Checked==true)
				{
					Language=3;
					return;
				}
				if(RB_BDS_Portuguese.Checked==true)
				{
					Language=4;
					return;
				}
				if(RB_BDS_Italian.Checked==true)
				{
					Language=5;
					return;
				}
				if(RB_BDS_French.Checked==true)
				{
					Language=6;
					return;
				}
			}
		}

		/// <summary>
		/// Modal license-agreement dialog. OK means agree and Cancel means refuse; the callers
		/// treat anything but OK as refusal. The agreement body is painted onto a scrolling panel
		/// instead of being placed in a text control.
		/// </summary>
		[CLSCompliant(true)]
		public class LIZENZ_DIALOG : System.Windows.Forms.Form
		{
			private System.Windows.Forms.Button OK;
			private System.Windows.Forms.Button Abbrechen;
			private System.Windows.Forms.Panel LizenzPanel;
			/// <summary>
			/// A 1x1 button moved to the bottom of the painted text. Its position sets how far the
			/// AutoScroll panel can scroll.
			/// </summary>
			private System.Windows.Forms.Button PanelButton;

			/// <summary>
			/// Rows are languages. Columns: 0 title, 1 agree caption, 2 refuse caption, 3 empty, 4
			/// agreement body painted in PanelOnPaint.
			/// </summary>
			private string[,] Lizenz_Texte = new string[6, 5];

			public LIZENZ_DIALOG()
			{
				// Row 0, German. Only columns 0 to 2 and 4 are read by this dialog.
				Lizenz_Texte [0,0]="Lizenzvertrag";
				Lizenz_Texte [0,1]="Ich stimme zu !";
				Lizenz_Texte [0,2]="Ich lehne ab !";
				Lizenz_Texte [0,3]="";
				Lizenz_Texte [0,4]="Endbenutzer-Lizenzvertrag („EULA“) für Software von almezo !"+
									"\n\nBei diesem Text handelt es sich um eine rechtsverbindliche Vereinbarung "+
									"zwischen Ihnen und almezo, Dipl.-Ing. R. Pelvalor (kurz almezo), die dieses "+
									"Programm (Software) entwickelt hat."+
									"\n\nLizenzgenehmigung: almezo genehmigt Ihnen eine einfache Lizenz für die "+
									"Nutzung der Software. Weitere Rechte an der Software erlangen Sie nicht. "+
									"almezo ist Inhaber aller weiteren Rechte an dieser Software."+
									"\n\nSie haben das Recht eine Kopie der Software auf einem Einzelrechner zu "+
									"benutzen; sollten Sie eine Mehrbenutzerlizenz erworben haben, darf die Software "+
									"auf einem Netzwerk oder mehreren Einzelrechnern installiert werden, wenn Sie sicherstellen, "+
									"dass die Gesamtzahl der Rechner, auf denen die Software gleichzeitig ablaufen kann, "+
									"die Anzahl an erworbenen Lizenzen nicht übersteigt.\n\n"+
									"Wenn Sie keine Mehrbenutzerlizenz erworben haben, gibt Ihnen diese Lizenz "+
									"nicht das Recht, die Software auf einen Netzwerkserver oder ein "+
									"ähnliches Gerät, das Zugriff durch mehrere Rechner ermöglicht, zu installieren oder "+
									"sie hierauf zu verwenden."+
									"\n\nKopien: Sie dürfen eine Kopie der Software zu Zwecken der Datensicherung anfertigen. "+
									"Die Anfertigung weiterer Kopien auf Datenträgern jeder Art ist unzulässig."+
									"\n\nEinschränkungen: Die Software ist gemäß den gesetzlichen Bestimmungen der "+
									"Europäischen Union und der Bundesrepublik Deutschland sowie internationaler Abkommen und "+
									"Verträge geschützt.\n\nSie sind nicht berechtigt, die Software an Dritte auszuleihen, zu "+
									"vermieten oder eine Unterlizenz einzuräumen. Des weiteren dürfen Sie Ihre Lizenzrechte nicht "+
									"auf Dauer an Dritte übertragen. Sie sind des weiteren nicht berechtigt, "+
									"die Software zurück zu übersetzen, zu bearbeiten oder sonst zu modifizieren."+
									"\n\nEine Benutzung oder Vervielfältigung der Software, die gegen die Bestimmungen dieses Vertrages "+
									"verstößt, stellt eine Verletzung der Urheberrechte und sonstigen Schutzrechte von almezo dar."+
									"\n\nHaftungseinschränkung: almezo übernimmt keine Haftung für Sach- oder Personenschaden jeder Art, "+
									"der im Zusammenhang mit der Benutzung der Software entstehen kann."+
									"\n\nAusland: Die Software darf weltweit verwendet werden."+
									"\n\nGesamte Vereinbarung: Diese Vereinbarung enthält alle Bestimmungen, die für die Parteien bezüglich "+
									"der Software verbindlich sind."+
									"\n\nAllgemeine Bestimmungen: Dieser Vertrag unterliegt den gesetzlichen Bestimmungen der Bundesrepublik Deutschland "+
									"und wird gemäß dieser Bestimmungen ausgelegt."+
									" Änderungen oder Ergänzungen bedürfen zu Ihrer Rechtswirksamkeit eines von Ihnen und von almezo unterzeichneten schriftlichen "+
									"Dokuments. Für alle Streitigkeiten zwischen den Parteien sind ausschließlich die deutschen Gerichte zuständig.\n\n"+
									"Sollten eine oder mehrere Bestimmungen dieses Vertrages unwirksam sein oder werden, bleibt die Wirksamkeit des "+
									"übrigen Vertrages hiervon unberührt."+
									"\n\nBitte beachten Sie die Datei almezo_EULA.pdf zur Einsichtnahme des Vertragstextes in weiteren Sprachen. "+
									"Bei fehlender Übereinstimmung oder Mehrdeutigkeit innerhalb der Übersetzungen hat der deutsche Vertragstext Rechtsgültigkeit."+
									"\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

				Lizenz_Texte [1,0]="License-contract";
				Lizenz_Texte [1,1]="I agree !";
				Lizenz_Texte [1,2]="I refuse !";
				Lizenz_Texte [1,3]="";
				Lizenz_Texte [1,4]="End-User License Agreement (“EULA”) for Software by almezo !"+
									"\n\nThis text is a right-binding agreement between you and almezo, Dipl.-Ing. R. Pelvalor (shortly almezo), "+
									"who has developed this program (software)."+
									"\n\nLicense-authorization: almezo approves you a simple license for the utilization of the software. Further "+
									"rights at the software don't attain you. almezo is possessor of all further rights at this software."+
									"\n\nYou have the right to use a copy of the software on a stand-alone computer; should you have acquired a "+
									"multiuser-license, the software can be installed on a network or several stand-alone computers if you guarantee that the total "+
									"number of the computers, on which the software can run out simultaneously, doesn't exceed the number at acquired licenses."+
									"\n\nIf you have acquired no multiuser-license, this license doesn't give you the right, to install the software "+
									"on a network-server or a similar "+
									"appliance, that enables access through several computers or to use it hereupon."+
									"\n\nCopies: You can prepare a copy of the software to purposes of the data-protection. The preparation of further "+
									"copies on data carriers of each type is inadmissible."+
									"\n\nRestrictions: The software is protected in accordance with the lawful regulations of the European "+
									"union and the Federal Republic of Germany as well as international agreements and contracts."+
									"\n\nYou are not justifiable to lend the software at third to rent or to arrange a sublicense. "+
									"You cannot transfer your license-right the further "+
									"at third permanently. You are entitled not the further, to translate the software back, to process or to modify "+
									"otherwise."+
									"\n\nA use or duplication of the software, that contravenes against the regulations of this contract, represents an injury of the "+
									"copyrights and other protection-rights of almezo."+
									"\n\nLiability-restriction: almezo adopts no liability for fact- or person-damage of each type, that can occur "+
									"in the context with the use of the software."+
									"\n\nForeign countries: The software can be used world-wide."+
									"\n\nEntire agreement: This agreement contains all regulations, that are binding for the parties respecting "+
									"the software."+
									"\n\nGeneral regulations: This contract is subject to the lawful regulations of the Federal "+
									"Republic of Germany and is laid out in accordance with "+
									"these regulations. Alterations or supplements need to your legal-effectiveness a from you and from almezo of signed written "+
									"document. For all disputes between the parties is responsible excluding the German courts."+
									"\n\nShould be ineffective one or several regulations of this contract or should become the effectiveness of "+
									"the remaining contract remains untouched from this."+
									"\n\nPlease heed the file almezo_EULA.pdf to the inspection of the contract-text in further languages. "+
									"With lacking agreement or ambiguity within the translations, the German contract-text has validity."+
									"\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

				Lizenz_Texte [2,0]="Licencia-contrato";
				Lizenz_Texte [2,1]="¡ Yo acepto !";
				Lizenz_Texte [2,2]="¡ Yo discrepo !";
				Lizenz_Texte [2,3]="";
				Lizenz_Texte [2,4]="El Acuerdo de Licencia de extremo-usuario (“EULA”) para el Software por la almezo !"+
									"\n\nEste texto es un acuerdo derecho-obligatorio entre usted y almezo, Dipl.-Ing. R. Pelvalor (brevemente la almezo), "+
									"quién ha desarrollado este programa (el software)."+
									"\n\nLa licencia-autorización: la almezo lo aprueba una licencia simple para"+
									" la utilización del software. Los derechos extensos al software no lo logran."+
									" La almezo está poseedora de todos los derechos extensos en este software."+
									"\n\nUsted tiene el derecho para usar una copia del software en una computadora autosuficiente; deba usted ha"+
									" adquirido un multiusuario-licencia, el software puede instalarse en una red o varias computadoras autosuficientes"+
									" si usted la garantía que el número total de "+
									"las computadoras en que el software puede correr simultáneamente fuera, no exceda el número a las licencias"+
									" adquiridas."+
									"\n\nSi usted no ha adquirido ningún multiusuario-licencia, esta licencia no le da el derecho,"+
									" instalar el software en un red-servidor "+
									"o un aparato similar que habilitan el acceso a través de varias computadoras o usarlo a esto."+
									"\n\nLas copias: Usted puede preparar una copia del software a los propósitos de la datos-protección. La preparación de copias extensas "+
									"en los portadores de los datos de cada tipo es inadmisible."+
									"\n\nLas restricciones: El software es protegido de acuerdo con las regulaciones legales de la unión europea"+
									" y la República Federal de Alemania así como los acuerdos internacionales y contratos."+
									"\n\nUsted no es justificable prestar el software al tercio alquilar o colocar una sublicencia."+
									" Usted no puede transferir su licencia-derecho el extenso "+
									"al tercio permanentemente. Usted no se titula el extenso, traducir el software"+
									" atrás, procesar o modificar por otra parte."+
									"\n\nUn uso o duplicación del software que contradice contra las regulaciones de este contrato representan una lesión "+
									"de los derechos de propiedad literaria y otros protección-derechos de almezo."+
									"\n\nLa obligación-restricción: la almezo no adopta la obligación por el hecho-"+
									" o persona-daño de cada tipo que puede "+
									"ocurrir en el contexto con el uso del software."+
									"\n\nLos países extranjeros: El software puede usarse a nivel mundial."+
									"\n\nEl acuerdo entero: Este acuerdo contiene todas las regulaciones que están ligando para las fiestas que "+
									"respetan el software."+
									"\n\nLas regulaciones generales: Este contrato está sujeto a las regulaciones legales de la "+
									"República Federal de "+
									"Alemania y se pone de acuerdo con estas regulaciones. Alteraciones o necesidad de los suplementos a su legal-efectividad un de usted y "+
									"de la almezo de documento escrito "+
									"firmado. Para todas las disputas entre las fiestas es el excluyendo responsable las cortes alemanas."+
									"\n\nDeba ser ineficaz o varias regulaciones de este contrato o deba vólverse, la efectividad del contrato "+
									"restante permanece intacta de esto."+
									"\n\nPor favor considere el archivo almezo_EULA.pdf a la inspección del contrato-texto "+
									"en los idiomas extensos. "+
									"Con acuerdo carente o ambigüedad dentro de las traducciones, el contrato-texto alemán tiene la validez."+
									"\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

				Lizenz_Texte [3,0]="Licença-contrato";
				Lizenz_Texte [3,1]="Eu aceito !";
				Lizenz_Texte [3,2]="Eu discordo !";
				Lizenz_Texte [3,3]="";
				Lizenz_Texte [3,4]="Acordo de Licença de fim-usuário (“EULA”) para Software através de almezo !"+
									"\n\nEste texto é um acordo direito-que liga entre você e almezo, Dipl.-Ing. R. Pelvalor "+
									"(brevemente almezo), que desenvolveu "+
									"este programa (software)."+
									"\n\nLicença-autorização: almezo o aprova uma licença simples para "+
									"a utilização do software. Propriedades adicionais ao software não o atingem."+
									" almezo é a possuidora de todos os direitos adicionais a este software."+
									"\n\nVocê tem o direito para usar uma cópia do software em um computador estar de pé-só; deva você adquiriu"+
									" uma multiuser-licença, o software pode ser instalado em uma rede ou vários computadores estar de pé-sós "+
									"se você garantia que o número total dos computadores nos quais o software pode "+
									"correr simultaneamente fora, não exceda o número a "+
									"licenças adquiridas."+
									"\n\nSe você não adquiriu nenhuma multiuser-licença, esta licença não lhe dá o direito,"+
									" instalar o software em um rede-servidor "+
									"ou uma aplicação semelhante que habilitam acesso por vários computadores ou usar isto depois disto."+
									"\n\nCópias: Você pode preparar uma cópia do software a propósitos da dados-proteção. A preparação de cópias adicionais "+
									"em portadores de dados de cada tipo é inadmissível."+
									"\n\nRestrições: O software é protegido conforme os regulamentos legais da união européia e a República Federal de Alemanha "+
									"como também acordos internacionais e contratos."+
									"\n\nVocê não é justificável para emprestar o software a terço alugar ou organizar um sublicense."+
									" Você não pode transferir seu licença-direito o adicional "+
									"a terço permanentemente. Você não é intitulado o adicional, traduzir o software"+
									" atrás, processar ou modificar caso contrário."+
									"\n\nUm uso ou duplicação do software que infringe contra os regulamentos deste contrato representam um dano dos "+
									"direito autorais e outros proteção-direitos de almezo."+
									"\n\nResponsabilidade-restrição: almezo não adota nenhuma responsabilidade por fato-"+
									" ou pessoa-dano de cada tipo que "+
									"pode acontecer no contexto com o uso do software."+
									"\n\nPaíses estrangeiros: O software pode ser usado mundial."+
									"\n\nAcordo inteiro: Este acordo contém todos os regulamentos que estão ligando para as festas com respeito ao software."+
									"\n\nRegulamentos gerais: Este contrato está sujeito aos regulamentos legais da "+
									"República Federal de Alemanha "+
									"e é disposto conforme estes regulamentos. Alterações ou suplementos precisam a sua legal-efetividade "+
									"um de você e de almezo de documento escrito assinado. "+
									"Para todas as disputas entre as festas é excluindo responsável os tribunais alemães."+
									"\n\nDeva ser ineficaz ou vários regulamentos deste contrato ou deva se tornar, a efetividade do contrato "+
									"restante permanece intata disto."+
									"\n\nPor favor atenda a o arquivo almezo_EULA.pdf para a inspeção do contrato-texto "+
									"em idiomas adicionais. "+
									"Com acordo necessitado ou ambigüidade dentro das traduções, o contrato-texto alemão tem validez."+
									"\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

				Lizenz_Texte [4,0]="Licenza-contratto";
				Lizenz_Texte [4,1]="Io accetto !";
				Lizenz_Texte [4,2]="Io rifiuto !";
				Lizenz_Texte [4,3]="";
				Lizenz_Texte [4,4]="Accordo della Licenza del fine-utente (“EULA”) per Software da almezo !"+
									"\n\nQuesto testo è un accordo giusto-vincolante tra Lei e almezo, "+
									"Dipl.-Ing. R. Pelvalor (brevemente almezo) che ha sviluppato questo programma (il software)."+
									"\n\nLicenza-concessione: almezo L'approva una semplice licenza per l'utilizzazione del software. "+
									"Gli ulteriori diritti al software non La raggiungono."+
									" almezo è possessore di tutti gli ulteriori diritti a questo software."+
									"\n\nLei ha diritto ad usare una copia del software su un bancarella-da solo il computer; debba Lei ha acquisito "+
									"una multiuser-licenza, il software può essere installato su una rete o molto bancarella-da solo i computer se Lei la garanzia che "+
									"il numero totale dei computer sul quale il software può correre simultaneamente fuori, "+
									"non ecceda il numero a licenze acquisito."+
									"\n\nSe Lei non ha acquisito multiuser-licenza, questa licenza non gli dà la destra,"+
									" installare il software su un rete-sistema di servizio "+
									"o un apparecchio simile che abilitano accesso attraverso molti computer o usarlo al che."+
									"\n\nCopie: Lei può preparare una copia del software a scopi della dati-protezione. "+
									"La preparazione di favorisca copie su corrieri di dati di ogni tipo è inammissibile."+
									"\n\nRestrizioni: Il software è protegguto in concordanza con le regolamentazioni legali dell'unione europea "+
									"e la Repubblica Federale della Germania così come accordi internazionali e contratti."+
									"\n\nLei non è giustificabile per prestare il software a terzo per affittare o sistemare un sublicense."+
									" Lei non può trasferire Suo licenza-giusto l'ulteriore "+
									"a terzo permanentemente. Lei non è intitolato l'ulteriore, tradurre di nuovo il software,"+
									" citare o cambiare altrimenti."+
									"\n\nUn uso o duplicazione del software che contravviene a contro le regolamentazioni di questo contratto rappresenta "+
									"un danno dei diritto d'autore e le altre protezione-destre di almezo."+
									"\n\nResponsabilità-restrizione: almezo non adotta responsabilità per fatto-"+
									" o persona-danno "+
									"di ogni tipo che può accadere nel contesto con l'uso del software."+
									"\n\nPaesi stranieri: Il software può essere usato mondiale."+
									"\n\nAccordo intero: Questo accordo contiene tutte le regolamentazioni che stanno legando "+
									"per le feste che rispettano il software."+
									"\n\nRegolamentazioni generali: Questo contratto è soggetto alle regolamentazioni legali della"+
									" Repubblica Federale della Germania e è posato fuori in concordanza con queste regolamentazioni."+
									" Le modifiche o bisogno di supplementi alla Sua legale efficacia un da Lei e da almezo "+
									"di documento scritto e firmato. Per tutte le dispute tra le feste è escludendo responsabile le corti tedesche."+
									"\n\nDebba essere l'inefficace o molte regolamentazioni di questo contratto o debba divenire, l'efficacia dei "+
									"resti di contratto rimanenti intatto da questo."+
									"\n\nPer favore tenga conto dell'archivio almezo_EULA.pdf all'ispezione del contratto-testo "+
									"nelle ulteriori lingue. "+
									"Col mancando accordo o l'ambiguità all'interno delle traduzioni, il contratto-testo tedesco ha la validità."+
									"\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

				Lizenz_Texte [5,0]="Contrat de licence";
				Lizenz_Texte [5,1]="Je consens !";
				Lizenz_Texte [5,2]="Je refuse !";
				Lizenz_Texte [5,3]="";
				Lizenz_Texte [5,4]="Terminez l'utilisateur contrat de license (“EULA”) pour Logiciel par almezo"+
									"\n\nCe texte est un accord bon obligatoire entre vous et almezo, Dipl. Ing. R. Pelvalor "+
									"(court almezo), qui a développé ce programme (logiciel)."+
									"\n\nAccordez un permis à l'autorisation: le almezo vous approuve une licence simple "+
									"pour l'utilisation du logiciel. Les droits supplémentaires au logiciel ne vous atteignent pas. le almezo est propriétaire "+
									"de tous les droits supplémentaires à ce logiciel."+
									"\n\nVous avez le droit d'utiliser une copie du logiciel sur un ordinateur autonome; devez vous avez acquis "+
									"une licence multiutilisateure, le logiciel peut être installé sur un réseau ou plusieurs ordinateurs autonomes "+
									"si vous garantie qui le nombre total des ordinateurs sur que le logiciel peut courir dehors simultanément, "+
									"ne dépassez pas le nombre à licences achetées."+
									"\n\nSi vous n'avez acquis aucune licence multiutilisateure, cette licence ne vous donne pas le droit, "+
									"installer le logiciel sur un réseau serveur ou un semblable appareil qui permettent "+
									"l'accès à travers plusieurs "+
									"ordinateurs ou l'utiliser sur ce."+
									"\n\nLes copies: Vous pouvez préparer une copie du logiciel à buts de la données protection. La préparation "+
									"de copies supplémentaires sur porteurs du données de chaque type est inadmissible."+
									"\n\nLes restrictions: Le logiciel est protégé conformément aux règlements légaux de l'union européenne "+
									"et la République Fédérale d'Allemagne aussi bien qu'accords internationaux et contrats."+
									"\n\nVous n'êtes pas justifiable de prêter le logiciel à troisièmes louer ou arranger un sous-licence. "+
									"Vous ne pouvez pas transférer votre licence droit le supplémentaire "+
									"à troisièmes en permanence. "+
									"À vous n'êtes pas donnés le droit le supplémentaire, "+
									"traduire le logiciel en arrière, traiter ou modifier autrement."+
									"\n\nUn usage ou reproduction du logiciel qui enfreint contre les règlements de ce contrat "+
									"représentent une blessure des copyrights et autre protection redresse de almezo."+
									"\n\nLa responsabilité restriction: le almezo n'adopte aucune responsabilité pour fait-"+
									" ou personne dégât de chaque "+
									"type qui peut se produire dans le contexte avec l'usage du logiciel."+
									"\n\nLes pays étrangers: Le logiciel peut être utilisé mondial."+
									"\n\nL'accord entier: Cet accord contient tous les règlements qui lient pour les partis en ce qui concerne "+
									"le logiciel."+
									"\n\nLes règlements généraux: Ce contrat est soumis aux règlements légaux de la "+
									"République Fédérale d'Allemagne et est présenté "+
									"conformément à ces règlements. Modifications ou besoin des suppléments à votre efficacité légale un de "+
									"vous et de almezo de document écrit avec signe. "+
									"Pour tous les différends entre les partis est responsable à l'exclusion des cours allemandes."+
									"\n\nDevez être inefficace ou plusieurs règlements de ce contrat ou devez devenir, "+
									"l'efficacité des restant restes du contrat non touché de ceci."+
									"\n\nS'il vous plaît faites attention "+
									"à le dossier almezo_EULA.pdf à l'inspection du contrat texte dans les langues supplémentaires. "+
									"Avec manquer d'accord ou ambiguïté dans les traductions, le contrat texte allemand a la validité."+
									"\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

				// The text table must be filled before the controls exist, because painting reads
				// column 4 as soon as the panel is drawn.
				InitializeComponent();
			}

			/// <summary>
			/// The panel's size is taken from the form's default Width and Height, because
			/// ClientSize is set later. Docking at the top then fixes its width to the form's. The
			/// refuse button carries Cancel and the agree button carries OK, so each one closes the
			/// modal dialog with its own result.
			/// </summary>
			private void InitializeComponent()
			{ 
				this.OK = new System.Windows.Forms.Button();
				this.Abbrechen = new System.Windows.Forms.Button();
				this.LizenzPanel = new System.Windows.Forms.Panel();

				this.LizenzPanel.Parent = this;
				this.LizenzPanel.AutoScroll = true;
				this.LizenzPanel.BackColor=System.Drawing.Color.Crimson;
				this.LizenzPanel.Size = new System.Drawing.Size(this.Width, this.Height-50);
				this.LizenzPanel.Dock = System.Windows.Forms.DockStyle.Top;
				this.LizenzPanel.Paint +=new PaintEventHandler(this.PanelOnPaint);
				this.SuspendLayout();
				this.PanelButton = new System.Windows.Forms.Button();
				this.PanelButton.Size = new System.Drawing.Size(1, 1);
				this.PanelButton.Location = new System.Drawing.Point(1, this.LizenzPanel.Height);
				this.LizenzPanel.Controls.Add(this.PanelButton);


				this.OK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
				this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.OK.Size = new System.Drawing.Size(90, 24);			
				this.OK.Location = new System.Drawing.Point(130, 263);
				this.OK.Name = "OK";
				this.OK.TabIndex = 21;
				this.OK.Text= "Ich stimme zu";


				this.Abbrechen.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
				this.Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Abbrechen.Size = new System.Drawing.Size(90, 24);			
				this.Abbrechen.Location = new System.Drawing.Point(20, 263);
				this.Abbrechen.Name = "Abbrechen";
				this.Abbrechen.TabIndex = 20;
				this.Abbrechen.Text= "Ich lehne ab";


				this.ClientSize = new System.Drawing.Size(250, 300);

				this.Controls.Add(this.OK);
				this.Controls.Add(this.Abbrechen);
				this.Controls.Add(this.LizenzPanel);

				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.ControlBox = false;
				this.Name = "LIZENZ_DIALOG";
				this.Text = "Lizenzvertrag";
				this.ResumeLayout(false);
			}


			/// <summary>
			/// Only the title and the two button captions are localized here; the agreement body is
			/// localized at paint time.
			/// </summary>
			protected override void OnLoad(EventArgs ea)
			{
				int index_L=Language-1;

				this.Text=Lizenz_Texte [index_L,0];
				OK.Text=Lizenz_Texte [index_L,1];
				Abbrechen.Text=Lizenz_Texte [index_L,2];
			}

			/// <summary>
			/// Draws the agreement body offset by the scroll position, and moves PanelButton to the
			/// estimated end of the wrapped text so the panel's scroll range covers the whole text.
			/// Runs on every repaint, including each scroll step.
			/// </summary>
			protected void PanelOnPaint(Object obj, PaintEventArgs pea)
			{
				try
				{
					System.Drawing.Point astart;
					System.Drawing.Font ff;
					System.Drawing.SizeF z,s;
					System.Drawing.Rectangle rect;
					System.Drawing.Brush black;

					// AutoScrollPosition is zero or negative, so drawing at it shifts the text up
					// as the user scrolls down.
					astart = LizenzPanel.AutoScrollPosition;

					ff = new System.Drawing.Font("Arial",10,System.Drawing.FontStyle.Regular);
					// Without a width limit, MeasureString returns the unwrapped size: the widest
					// line's width and the height of all explicit lines.
					z = pea.Graphics.MeasureString(Lizenz_Texte [Language-1,4], ff);
					// Estimates the wrapped height by scaling with how many panel widths the
					// unwrapped text spans. For example, width 2330, client width 233 and height
					// 300 give 2330/233*300 = 3000.
					z.Height = z.Width/LizenzPanel.ClientSize.Width*z.Height;
					s=LizenzPanel.ClientSize;
					z.Width=s.Width;

					// Moving the 1x1 child makes AutoScroll recompute the scrollable height, so
					// the scrollbar reaches the end of the text.
					PanelButton.Location = new System.Drawing.Point(1, (int)z.Height);

					// The layout rectangle has the panel's width and the estimated height, so
					// DrawString wraps lines at the panel width.
					rect = new System.Drawing.Rectangle(
						astart.X, astart.Y,
						LizenzPanel.ClientSize.Width,
						(int)z.Height);

					// A 3-pixel left margin; the rectangle keeps its width, so its right edge
					// extends 3 pixels beyond the panel.
					rect.X+=3;
					using (black = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
					{
						pea.Graphics.DrawString(Lizenz_Texte [Language-1,4], 
							ff, black, rect);
					}

					// The font is created on every paint and disposed here. If drawing throws, the
					// catch counts the error and the font is not disposed.
					ff.Dispose();
				}
				catch
				{
					// Paint errors only increase the shared Errors counter, so a broken paint
					// leaves the panel blank instead of stopping the dialog.
					Errors++;
				}
			}
		}


		/// <summary>
		/// Modal password prompt. Closing it compares the typed text with a range of accepted
		/// passwords and sets DialogResult to OK or Cancel, which Kontrollablauf reads afterwards.
		/// A wrong entry also shows a localized message box.
		/// </summary>
		[CLSCompliant(true)]
		public class PASSWORT_DIALOG : System.Windows.Forms.Form
		{
			private System.Windows.Forms.Button OK;
			private System.Windows.Forms.TextBox PwTextBox;
			private System.Windows.Forms.Panel PasswortDialogPanel;

			/// <summary>
			/// Rows are languages. Columns: 0 title, 1 wrong-password message, 2 instruction text
			/// painted on the panel.
			/// </summary>
			private string[,] Passwort_Texte = new string[6, 3];

			/// <summary>
			/// Holds the caller's array itself, not a copy; OnClosed compares against its elements.
			/// </summary>
			private string[] KontrollPw;
			/// <summary>
			/// Stored as 0-based indexes. Start and end are inclusive.
			/// </summary>
			private int PwStartIndex;
			private int PwEndeIndex;


			/// <summary>
			/// PwStart and PwEnde are 1-based and inclusive. For example, (Passwort, 1, 1) accepts
			/// only Passwort[0]. The range must lie inside the array, or the comparison in OnClosed
			/// throws.
			/// </summary>
			public PASSWORT_DIALOG(string[] Passwort, int PwStart, int PwEnde)
			{
				KontrollPw = Passwort;
				PwStartIndex = PwStart-1;
				PwEndeIndex= PwEnde-1;

				Passwort_Texte [0,0]="Passwortkontrolle";
				Passwort_Texte [0,1]="Fehlerhafte Passworteingabe";
				Passwort_Texte [0,2]="Bitte geben Sie das auf der Rechnung oder in der Rechnungsdatei angegebene Kennwort in die Eingabezeile ein.\nBeachten Sie hierbei die Rechtschreibung jedes einzelnen Buchstaben.";

				Passwort_Texte [1,0]="Password-control";
				Passwort_Texte [1,1]="Faulty Password input";
				Passwort_Texte [1,2]="Please input that on the invoice or in the invoice-file stated password into the input-line.\nHeed the orthography any lone character on this occasion.";

				Passwort_Texte [2,0]="Contraseña-control";
				Passwort_Texte [2,1]="La entrada de la Contraseña defectuosa";
				Passwort_Texte [2,2]="Por favor la entrada eso en la factura o en el factura-archivo la contraseña declaró en el entrada-línea.\nLa Atención la ortografía cualquier solo carácter en esta ocasión.";

				Passwort_Texte [3,0]="Contra-senha-controle";
				Passwort_Texte [3,1]="Contribuição de Contra-senha defeituosa";
				Passwort_Texte [3,2]="Por favor introduzir isso na conta ou no conta-arquivo contra-senha declarou no entrada-linha.\nCuidado a ortografia qualquer solitário caráter nesta ocasião.";

				Passwort_Texte [4,0]="Parola d'ordine-controlli";
				Passwort_Texte [4,1]="Immissione dati di Parola d'ordine difettosa";
				Passwort_Texte [4,2]="Per favore l'immissione dati che sul conto o nella conto-archivio parola d'ordine affermò nell'entrata-linea.\nL'Attenzione l'ortografia alcun carattere solo su questa occasione.";

				Passwort_Texte [5,0]="Mot de passe contrôle";
				Passwort_Texte [5,1]="L'entrée du Mot de passe défectueuse";
				Passwort_Texte [5,2]="S'il vous plaît entrée cela sur le billet ou dans le billet fichier le mot de passe a affirmé dans l'entrée ligne.\nFaites attention à l'orthographe tout caractère solitaire à cette occasion.";

				InitializeComponent();
			}
			/// <summary>
			/// The OK button is first given DialogResult.Yes and later reassigned to OK; either
			/// value closes the modal dialog, and OnClosed overrides the result afterwards. The
			/// instruction panel joins the form by setting its Parent, and its bounds are set in
			/// OnLoad.
			/// </summary>
			private void InitializeComponent()
			{ 
				this.OK = new System.Windows.Forms.Button();
				this.PwTextBox = new System.Windows.Forms.TextBox();
				this.PasswortDialogPanel = new System.Windows.Forms.Panel();
				this.SuspendLayout();

				this.OK.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
				this.OK.DialogResult = System.Windows.Forms.DialogResult.Yes;
				this.OK.Location = new System.Drawing.Point(83, 45);
				this.OK.Size = new System.Drawing.Size(34, 24);
				this.OK.Name = "OK";
				this.OK.TabIndex = 20;
				this.OK.Text= "OK";


				this.PwTextBox.BackColor=System.Drawing.Color.Crimson;
				this.PwTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
				this.PwTextBox.Location = new System.Drawing.Point(50, 16);
				this.PwTextBox.Size = new System.Drawing.Size(100, 24);
				this.PwTextBox.TabIndex = 1;

				this.PasswortDialogPanel.BackColor=System.Drawing.Color.BurlyWood;
				this.PasswortDialogPanel.Parent = this;
				this.PasswortDialogPanel.Paint +=new
					System.Windows.Forms.PaintEventHandler(this.PasswortDialogPanelOnPaint);

				this.ClientSize = new System.Drawing.Size(200, 200);

				this.Controls.Add(this.OK);
				this.Controls.Add(this.PwTextBox);

				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.ControlBox = false;
				this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Name = "PASSWORT_DIALOG";
				this.Text = "Passwortkontrolle";
				this.ResumeLayout(false);
			}


			protected override void OnLoad(EventArgs ea)
			{
				this.Text=Passwort_Texte [Language-1,0];

				// Places the text panel 6 pixels below the OK button. With OK at y 45 and height
				// 24, TextStart is 75 and the panel is 4, 75, 192, 121 in the 200x200 client area.
				int TextStart = OK.Location.Y+OK.Size.Height + 6; 
				PasswortDialogPanel.Bounds = new  System.Drawing.Rectangle(4,TextStart, 
					ClientSize.Width-8, ClientSize.Height-TextStart-4);
				// Fills the text box when the first accepted password is the trial word, so the
				// user only has to click OK. KontrollPw[0] must not be null here.
				if(KontrollPw[0].Equals("Testversion"))
				{
					PwTextBox.Text="Testversion";
				}
			}

			/// <summary>
			/// Draws the instruction text centred. The layout rectangle is sized from the form's
			/// outer size, not the panel's, so lines wrap based on the window width.
			/// </summary>
			protected void PasswortDialogPanelOnPaint(Object obj, PaintEventArgs pea)
			{
				try
				{
					System.Drawing.Rectangle rect;
					rect = new System.Drawing.Rectangle(3, 3, 
						this.Width-30, this.Height-10);

					using (System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat())                       
					{  strFormat.Alignment = System.Drawing.StringAlignment.Center;

						System.Drawing.Font  ff = new System.Drawing.Font("Arial",10,System.Drawing.FontStyle.Bold);
						System.Drawing.Brush black = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

						// Any exception here is caught below and only counted in Errors.
						pea.Graphics.DrawString(Passwort_Texte [Language-1,2], 
							ff, black, rect, strFormat);

						ff.Dispose();
						black.Dispose();
					}
				}
				catch
				{
					Errors++;
				}
			}

			/// <summary>
			/// Runs on every close. The OK button's result is replaced here by the password outcome
			/// before the caller reads DialogResult.
			/// </summary>
			protected override void OnClosed(EventArgs ea)
			{
				int i=0;

				// Linear search that leaves i at the first matching index. For the range 0 to 0, a
				// match stops with i = 0, and a miss ends the loop with i = 1.
				for (i=PwStartIndex; i <=PwEndeIndex; i++)
				{
					if (PwTextBox.Text.Equals(KontrollPw [i]))
					{
						break;
					}
				}
				// i can exceed the end index only when no entry matched, so this test is the pass
				// condition.
				if (i<=(PwEndeIndex))
				{
					this.DialogResult=DialogResult.OK;
				}
				else
				{
					// Cancel makes Kontrollablauf return 1 and skip writing the control file.
					this.DialogResult=DialogResult.Cancel;
					// The message box is modal and appears after the dialog has closed, showing
					// the wrong-password message in the current language.
					MessageBox.Show(Passwort_Texte [Language-1,1],Passwort_Texte [Language-1,0]);
				}
			}
		}

		/// <summary>
		/// Modal dialog that shows the registration key, lets the user switch between the two key
		/// texts with radio buttons, and copies the shown key to the clipboard. An explanation text
		/// is painted on a scrolling panel. The caller only checks whether the result is OK.
		/// </summary>
		[CLSCompliant(true)]
		public class REGISTRIERUNGS_DIALOG : System.Windows.Forms.Form
		{
			private System.Windows.Forms.Button OK;
			private System.Windows.Forms.RadioButton RB_Alle;
			private System.Windows.Forms.RadioButton RB_Einer;
			private System.Windows.Forms.Label RegistrierungsschlusselLabel;
			private System.Windows.Forms.Panel RegistrierungsDialogPanel;
			private System.Windows.Forms.Button PanelButton;


			/// <summary>
			/// Rows are languages. Columns: 0 title, 1 instruction text painted on the panel, 2 and
			/// 3 the radio button captions.
			/// </summary>
			private string[,] Registrierungs_Texte = new string[6, 4];
	
			/// <summary>
			/// Fills the texts before the controls are built; they are applied in OnLoad and at
			/// paint time once Language is known.
			/// </summary>
			public REGISTRIERUNGS_DIALOG()
			{
				Registrierungs_Texte [0,0]="Registrierungsschlüssel";
				Registrierungs_Texte [0,1]="Nach dem Erwerb des Programms muss der Registrierungsschlüssel in die Zwischenablage kopiert und unverändert mit den Tasten Strg+V in eine E-Mail eingefügt werden.\nSenden Sie diese E-Mail mit Ihrem Namen bitte an Lizenz@softwarehaus.example oder Lizenz@spieleverlag.example.\n\nSie erhalten danach von uns die Lizenzdatei als Anhang einer E-Mail!\n\nWeitere Hinweise !\n\nDurch den Registrierungsschlüssel wird der Installationsordner zur Ausführung der Anwendung festgelegt.\n\nWird eine dieser Angaben verändert, kann die Anwendung nicht mehr in der Vertriebsversion gestartet werden. Da dieses von uns nicht kontrolliert werden kann, muss deshalb von Ihnen eine neue Lizenz angefordert werden. Hierbei gewähren wir auch Mehrfachlizenzen.";
				Registrierungs_Texte [0,2]="für alle Benutzer an diesem Computer";
				Registrierungs_Texte [0,3]="nur für mich an diesem Computer";

				Registrierungs_Texte [1,0]="Registration-key";
				Registrierungs_Texte [1,1]="After the acquisition of the program, the registration-key has to be copied into the clipboard and with the buttons Strg+V unchanged inserted into an e-mail.\nPlease send these e-mail with your name to Lizenz@softwarehaus.example or Lizenz@spieleverlag.example.\n\nYou get after it from us the license-file as appendix of an e-mail!\n\nFurther Hints!\n\nThrough the registration-key is fixed the installation-directory to the execution of the application.\n\nIf one of these declarations is changed, the application can no longer be started in the distribution-version. Because this cannot be controlled by us, a new license must therefore be ordered by you. On this occasion we grant also multiple-licenses.";
				Registrierungs_Texte [1,2]="for all users at this computer";
				Registrierungs_Texte [1,3]="only for me at this computer";


				Registrierungs_Texte [2,0]="Registro-llave";
				Registrierungs_Texte [2,1]="Después de la adquisición del programa, el registro-llave tiene que ser copiado en el espacio del enterrar-almacenamiento e con los teclas Strg+V inalterado insertó en un correo electrónico.\nPor favor envía éstos mandan electrónicamente con su nombre a Lizenz@softwarehaus.example o Lizenz@spieleverlag.example.\n\n¡Usted recibe después de él de nosotros el licencia-archivo como el apéndice de un correo electrónico!\n\n¡Las Indirectas extensas!\n\nA través del registro-llave es fijo el instalación-directorio a la ejecución de la aplicación.\n\nSi se cambia uno de estas declaraciones, la aplicación ya no puede empezarse en la distribución-versión. Porque esto no puede controlarse por nosotros, una nueva licencia debe pedirse por consiguiente por usted. En esta ocasión nosotros concedemos también los múltiple-licencia.";
				Registrierungs_Texte [2,2]="para todos los usuarios a esta computadora";
				Registrierungs_Texte [2,3]="sólo para mí a esta computadora";

				Registrierungs_Texte [3,0]="Inscrição-chave";
				Registrierungs_Texte [3,1]="Depois da aquisição do programa, o inscrição-chave tem que ser copiado no espaço de enterrar-armazenamento e com os teclas Strg+V inalterado inseriu em um e-mail.\nPor favor envie estes e-mail com seu nome a Lizenz@softwarehaus.example ou Lizenz@spieleverlag.example.\n\nVocê obtém depois disto de nós o licença-arquivo como apêndice de um e-mail!\n\nSugestões adicionais!\n\nPelo inscrição-chave é fixo o instalação-diretório para a execução da aplicação.\n\nSe um destas declarações é mudado, a aplicação já não pode ser começada na distribuição-versão. Porque isto não pode ser controlado por nós, uma licença nova deve ser ordenada então por você. Nesta ocasião nós concedemos também múltiplo-licenças.";
				Registrierungs_Texte [3,2]="para todos os usuários a este computador";
				Registrierungs_Texte [3,3]="só para mim a este computador";

				Registrierungs_Texte [4,0]="Registrazione-chiave";
				Registrierungs_Texte [4,1]="Dopo l'acquisizione del programma, la registrazione-chiave deve essere copiata nello spazio di sotterrare-deposito ed coi tastos Strg+V immutato inserì in un e-mail.\nPer favore spedisca e-mail questi col Suo nome a Lizenz@softwarehaus.example o Lizenz@spieleverlag.example.\n\nLei ottiene dopo lui da noi la licenza-file come appendice di un e-mail!\n\nUlteriori indicazioni!\n\nAttraverso la registrazione-chiave se fissa l'installazione-elenco all'esecuzione della Applicazione.\n\nSe una di queste asserzioni è cambiata, la applicazione non può essere cominciata più nella distribuzione-versione. Perché questo non può essere controllato da noi, una licenza nuova deve essere ordinata perciò da Lei. Su questa occasione noi accordiamo anche multiplo-licenze.";
				Registrierungs_Texte [4,2]="per tutti gli utenti a questo computer";
				Registrierungs_Texte [4,3]="solamente per me a questo computer";

				Registrierungs_Texte [5,0]="L'inscription clé";
				Registrierungs_Texte [5,1]="Après l'acquisition du programme, l'inscription clé doit être copiée dans l'enterrez le stockage espace et avec les boutons Strg+V inchangé a inséré dans un e-mail.\nS'il vous plaît envoyez ceux-ci envoient électroniquement avec votre nom à Lizenz@softwarehaus.example ou Lizenz@spieleverlag.example.\n\nVous obtenez après lui de nous le licence fichier comme appendice d'un e-mail!\n\nLes indications plus vastes !\n\nÀ travers l'inscription clef est arrangée l'installation répertoire à l'exécution de l'application.\n\nSi une de ces déclarations est changée, l'application ne peut plus être commencée dans la version de distribution. Parce que ce ne peut pas être contrôlé par nous, une nouvelle licence doit être rangée par vous par conséquent. À cette occasion nous accordons aussi de multiples licences.";
				Registrierungs_Texte [5,2]="pour tous les utilisateurs à cet ordinateur";
				Registrierungs_Texte [5,3]="seulement pour j'à cet ordinateur";


				InitializeComponent();
			}

			/// <summary>
			/// The key label sits at the top, with the copy button 10 pixels below it (y 75). The
			/// panel is docked to the bottom with AutoScroll and a 1x1 PanelButton that defines its
			/// scroll extent. ControlBox stays on, so closing with the title bar gives Cancel,
			/// while the copy button gives OK.
			/// </summary>
			private void InitializeComponent()
			{ 
				this.OK = new System.Windows.Forms.Button();
				this.RB_Alle = new System.Windows.Forms.RadioButton();
				this.RB_Einer = new System.Windows.Forms.RadioButton();
				this.RegistrierungsschlusselLabel = new System.Windows.Forms.Label();
				this.RegistrierungsDialogPanel = new System.Windows.Forms.Panel();
				this.SuspendLayout();

				this.RB_Alle.Location = new System.Drawing.Point(8, 8);
				this.RB_Alle.Name = "RB_Alle";
				this.RB_Alle.Size = new System.Drawing.Size(280, 24);
				this.RB_Alle.TabIndex = 1;
				this.RB_Alle.TabStop = true;
				this.RB_Alle.Click +=new System.EventHandler(this.RB_RadioButton_Click);

				this.RB_Einer.Location = new System.Drawing.Point(8, 32);
				this.RB_Einer.Name = "RB_Einer";
				this.RB_Einer.Size = new System.Drawing.Size(280, 24);
				this.RB_Einer.TabIndex = 2;
				this.RB_Einer.TabStop = true;
				this.RB_Einer.Click +=new System.EventHandler(this.RB_RadioButton_Click);

				this.RegistrierungsschlusselLabel.BackColor = System.Drawing.Color.Gold;
				this.RegistrierungsschlusselLabel.Location = new System.Drawing.Point(5,5);
				this.RegistrierungsschlusselLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
				this.RegistrierungsschlusselLabel.Size = new System.Drawing.Size(310, 60);

				this.OK.Anchor = (AnchorStyles.None);
				this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.OK.Size = new System.Drawing.Size(60, 24);			
				this.OK.Location = new System.Drawing.Point(130, this.RegistrierungsschlusselLabel.Location.Y+
					this.RegistrierungsschlusselLabel.Size.Height+10);
				this.OK.Name = "OK";
				this.OK.TabIndex = 20;
				this.OK.Text= "COPY!";
				this.OK.Click+=new System.EventHandler(this.Copy_Button_Click);
	
				this.RegistrierungsDialogPanel.Parent=this;
				this.RegistrierungsDialogPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.RegistrierungsDialogPanel.AutoScroll = true;
				this.RegistrierungsDialogPanel.Paint +=new PaintEventHandler(this.RegistrierungsDialogPanelOnPaint);
				this.PanelButton = new System.Windows.Forms.Button();
				this.PanelButton.Size = new System.Drawing.Size(1, 1);
				this.PanelButton.Location = new System.Drawing.Point(1, this.RegistrierungsDialogPanel.Height);
				this.RegistrierungsDialogPanel.Controls.Add(this.PanelButton);

				this.ClientSize = new System.Drawing.Size(320, 320);
				this.Controls.Add(this.OK);
				this.Controls.Add(this.RegistrierungsschlusselLabel);
				this.Controls.Add(this.RegistrierungsDialogPanel);

				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.ControlBox = true;
				this.MaximizeBox = this.MinimizeBox = false;
				this.Name = "REGISTRIERUNGS_DIALOG";
				this.ResumeLayout(false);
			}


			protected override void OnLoad(EventArgs ea)
			{
				int index_L=Language-1;

				this.Text=Registrierungs_Texte [index_L,0];
				RB_Alle.Text=Registrierungs_Texte [index_L,2];
				RB_Einer.Text=Registrierungs_Texte [index_L,3];
				// Sets the label directly, because setting Checked in code below does not raise
				// the Click handler that otherwise updates it.
				RegistrierungsschlusselLabel.Text=Registrierungstext;

				// The panel starts 6 pixels below the copy button. With OK at y 75 and height 24,
				// TextStart is 105, and with a 320x320 client area the bounds are 4, 105, 312,
				// 211.
				int TextStart = OK.Location.Y+OK.Size.Height + 6; 
				RegistrierungsDialogPanel.Bounds = new  System.Drawing.Rectangle(4,TextStart, 
					ClientSize.Width-8, ClientSize.Height-TextStart-4);

				// Makes the first radio button the default, which matches the Registrierungstext
				// just shown in the label.
				RB_Alle.Checked=true;
			}

			/// <summary>
			/// Same technique as the agreement panel: measure the unwrapped text, estimate the
			/// wrapped height by scaling with width over panel width, and move PanelButton there so
			/// the scroll range fits. The text is drawn centred and offset by the scroll position.
			/// </summary>
			protected void RegistrierungsDialogPanelOnPaint(Object obj, PaintEventArgs pea)
			{
				System.Drawing.Point astart;
				System.Drawing.Font ff;
				System.Drawing.SizeF z,s;
				System.Drawing.Rectangle rect;
				try
				{
					astart = RegistrierungsDialogPanel.AutoScrollPosition;

					ff = new System.Drawing.Font("Arial",10,System.Drawing.FontStyle.Regular);
					z = pea.Graphics.MeasureString(Registrierungs_Texte [Language-1,1], ff);
					// For example, an unwrapped width of 1560, a client width of 312 and a height
					// of 40 give an estimated height of 1560/312*40 = 200.
					z.Height = z.Width/RegistrierungsDialogPanel.ClientSize.Width*z.Height;
					s=RegistrierungsDialogPanel.ClientSize;
					z.Width=s.Width;

					// Moving the 1x1 child to the estimated bottom extends the panel's AutoScroll
					// range to the full text.
					PanelButton.Location = new System.Drawing.Point(1, (int)z.Height);

					rect = new System.Drawing.Rectangle(
						astart.X, astart.Y,
						RegistrierungsDialogPanel.ClientSize.Width,
						(int)z.Height);

					using (System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat())
					{
						strFormat.Alignment = System.Drawing.StringAlignment.Center;
						System.Drawing.Brush black = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

						pea.Graphics.DrawString(Registrierungs_Texte [Language-1,1], 
							ff, black, rect, strFormat);
						black.Dispose();
					}
					ff.Dispose();
				}
				catch
				{
					Errors++;
				}
			}


			/// <summary>
			/// Copies whichever key text the label currently shows, then sets DialogResult to OK,
			/// which closes the modal dialog.
			/// </summary>
			private void Copy_Button_Click(Object sender, System.EventArgs e) 
			{
				// SetDataObject with only the object keeps the data on the clipboard only while
				// this application is running.
				Clipboard.SetDataObject(RegistrierungsschlusselLabel.Text);
				this.DialogResult=DialogResult.OK;
			}

			/// <summary>
			/// Both radio buttons share this handler; it runs after the click has already updated
			/// Checked, so the label follows the new selection.
			/// </summary>
			private void RB_RadioButton_Click(Object sender, System.EventArgs e) 
			{
				if(RB_Alle.Checked==true)
				{
					RegistrierungsschlusselLabel.Text=Registrierungstext;
					return;
				}
				if(RB_Einer.Checked==true)
				{
					RegistrierungsschlusselLabel.Text=Registrierungstext2;
					return;
				}
			}
		}

		/// <summary>
		/// Modal dialog that collects an activation key into the static Aktivierungsschluessel when
		/// it closes, with a localized instruction painted on a panel below the input line.
		/// </summary>
		[CLSCompliant(true)]
		public class AKTIVIERUNGS_DIALOG : System.Windows.Forms.Form
		{
			private System.Windows.Forms.Button OK;
			private System.Windows.Forms.TextBox AktivierungsTextBox;
			private System.Windows.Forms.Panel AktivierungsDialogPanel;

			/// <summary>
			/// Rows are languages. Columns: 0 title, 1 instruction painted on the panel.
			/// </summary>
			private string[,] Aktivierungs_Texte = new string[6, 2];

			public AKTIVIERUNGS_DIALOG()
			{
				Aktivierungs_Texte [0,0]="Aktivierungsschlüsseleingabe";
				Aktivierungs_Texte [0,1]="Bitte fügen Sie den nach Zahlungseingang per E-Mail gesendeten Aktivierungsschlüssel für das Programm in die Eingabezeile ein.";

				Aktivierungs_Texte [1,0]="Activation-key input";
				Aktivierungs_Texte [1,1]="Please insert the activation-key for the program, sent after payment-entrance per e-mail, into the input-line.";

				Aktivierungs_Texte [2,0]="La entrada activación-llave";
				Aktivierungs_Texte [2,1]="Por favor inserte el activación-llave para el programa, envió después del pago-entrada por el correo electrónico, en el entrada-línea.";

				Aktivierungs_Texte [3,0]="Introduzir de ativação-chave";
				Aktivierungs_Texte [3,1]="Por favor insira o ativação-chave para o programa, enviado depois de pagamento-entrada por e-mail, no contribuição-linha.";

				Aktivierungs_Texte [4,0]="Immissione dati di attivazione-chiave";
				Aktivierungs_Texte [4,1]="Per favore inserisca l'attivazione-chiave per il programma, spedito dopo pagamento-ingresso per e-mail, nell'immissione dati-linea.";

				Aktivierungs_Texte [5,0]="L'entrée activation clé";
				Aktivierungs_Texte [5,1]="S'il vous plaît insérez l'activation clé pour le programme, envoyé après paiement entrée par e-mail, dans l'entrée ligne.";

				InitializeComponent();
			}
			/// <summary>
			/// The text box sits at the top and the OK button 6 pixels below it (y 46). OK carries
			/// DialogResult.Yes, which closes the modal dialog; OnClosed then sets the result to
			/// OK.
			/// </summary>
			private void InitializeComponent()
			{ 
				this.OK = new System.Windows.Forms.Button();
				this.AktivierungsTextBox = new System.Windows.Forms.TextBox();
				this.AktivierungsDialogPanel = new System.Windows.Forms.Panel();
				this.SuspendLayout();

				this.AktivierungsTextBox.BackColor=System.Drawing.Color.Gold;
				this.AktivierungsTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
				this.AktivierungsTextBox.Location = new System.Drawing.Point(5, 16);
				this.AktivierungsTextBox.Size = new System.Drawing.Size(220, 24);
				this.AktivierungsTextBox.TabIndex = 1;

				this.OK.Anchor = (AnchorStyles.None);
				this.OK.DialogResult = System.Windows.Forms.DialogResult.Yes;
				this.OK.Location = new System.Drawing.Point(98, this.AktivierungsTextBox.Location.Y+
					this.AktivierungsTextBox.Size.Height+6);
				this.OK.Size = new System.Drawing.Size(34, 24);
				this.OK.Name = "OK";
				this.OK.TabIndex = 20;
				this.OK.Text= "OK";

				this.AktivierungsDialogPanel.Parent = this;
				this.AktivierungsDialogPanel.Paint +=new
					System.Windows.Forms.PaintEventHandler(this.AktivierungsDialogPanelOnPaint);

				this.ClientSize = new System.Drawing.Size(230, 160);

				this.Controls.Add(this.OK);
				this.Controls.Add(this.AktivierungsTextBox);
				this.Controls.Add(this.AktivierungsDialogPanel);

				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.ControlBox = false;
				this.Name = "AKTIVIERUNGS_DIALOG";
				this.ResumeLayout(false);
			}

			protected override void OnLoad(EventArgs ea)
			{
				int index_L=Language-1;

				this.Text=Aktivierungs_Texte [index_L,0];
				// With OK at y 46 and height 24, TextStart is 76, so in the 230x160 client area
				// the panel bounds are 4, 76, 222, 80.
				int TextStart = OK.Location.Y+OK.Size.Height + 6;
				AktivierungsDialogPanel.Bounds = new  System.Drawing.Rectangle(4,TextStart, 
					ClientSize.Width-8, ClientSize.Height-TextStart-4);
			}

			/// <summary>
			/// Draws the instruction centred in bold 12-point type. The layout rectangle is sized
			/// from the form's outer size, so wrapping follows the window width rather than the
			/// panel's.
			/// </summary>
			protected void AktivierungsDialogPanelOnPaint(Object obj, PaintEventArgs pea)
			{
				try
				{
					System.Drawing.Rectangle rect;
					rect = new System.Drawing.Rectangle(3, 3, 
						this.Width-20, this.Height-10);

					using (System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat())                       
					{
						strFormat.Alignment = System.Drawing.StringAlignment.Center;

						System.Drawing.Font ff = new System.Drawing.Font("Arial",12,System.Drawing.FontStyle.Bold);
						System.Drawing.Brush black = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

						pea.Graphics.DrawString(Aktivierungs_Texte [Language-1,1], 
							ff, black, rect, strFormat);

						ff.Dispose();
						black.Dispose();
					}
				}
				catch
				{
					Errors++;
				}
			}

			/// <summary>
			/// Runs on every close, so the key is stored and DialogResult becomes OK no matter how
			/// the dialog was closed, even with an empty text box.
			/// </summary>
			protected override void OnClosed(EventArgs ea)
			{
				Aktivierungsschluessel=AktivierungsTextBox.Text;
				this.DialogResult=DialogResult.OK;
			}
		}
	}
}
