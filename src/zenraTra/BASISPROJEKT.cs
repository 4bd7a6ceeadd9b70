/*
 * Runs a Windows Forms window that draws one random shape per pass of a loop, onto both the panel
 * and a backing bitmap, and repaints the panel from that bitmap. OnLoad reads settings from a
 * 100-byte binary file, opens an exception log, builds the panel, status bar and menus, and then
 * starts a one-shot timer whose tick enters that loop. The loop pumps window messages at a rate
 * set by a calls-per-second estimate. OnClosed writes the settings back and ends the loop. All
 * shared state lives in BGlobals: the pause flag, graphics objects, languages and the estimate.
 * Menu handlers find the clicked item by matching its text against language-indexed tables, so
 * every language change rebuilds the menus.
 */
namespace zenraTra
{
	using System; 
	using System.Drawing; 
	using System.ComponentModel; 
	using System.Windows.Forms; 
	using System.IO; 
	using System.Reflection; 
	
	[CLSCompliant(true)] 
	public class BASISPROJEKT	: Form 
	{ 
		/// <summary>
		/// Shared with the dialogs, which receive this object in their constructor, so settings
		/// changed there reach the loop and are saved in OnClosed.
		/// </summary>
		public	BASIS_GLOBALS BGlobals; 
		
		private	BASIS_DIALOG BDialog; 
		/// <summary>
		/// False from the parameterless constructor, so Kontrollmethode then creates its
		/// LIZENZSCHUTZ object but runs no check and builds no menus.
		/// </summary>
		private bool Kontroll_Ablauf = false; 
		private bool Lizenz_Ablauf; 
		private string[] Kontroll_Pw; 
		private System.ComponentModel.Container components = null; 
		/// <summary>
		/// TickCount at the start of the current one-second counting window. It starts at 0, so the
		/// first Aufrufkontrolle call normally closes a window at once.
		/// </summary>
		private int Systemzeit; 
		private int Sekunden; 
		/// <summary>
		/// Number of Basis calls in the current window, compared once per second with
		/// BGlobals.AufrufFilterAnz.
		/// </summary>
		private int AufrufAnz; 
		public string DirectoryPath; 
		/// <summary>
		/// Appended directly to DirectoryPath by Programm_Init, so the leading backslash supplies
		/// the separator.
		/// </summary>
		private string Init_Dateiname = @"\Init_Daten.bin"; 
		/// <summary>
		/// Top-left corner of the part of a loaded image shown on the panel. The arrow keys move it
		/// and loading an image resets it.
		/// </summary>
		private Point ImagePos; 
		/// <summary>
		/// A hidden 1x1 button placed at the panel's bottom-right corner as that size was when the
		/// panel was created.
		/// </summary>
		private Button PanelButton; 
		/// <summary>
		/// Path of the last saved or loaded image. It seeds the folder and name of both file
		/// dialogs and is null until one succeeds.
		/// </summary>
		private string DialogFileName; 
		/// <summary>
		/// Set while Basis skips drawing, so that the next Aufrufkontrolle call restarts Sekunden
		/// at zero.
		/// </summary>
		private bool InitZeit = true; 
		/// <summary>
		/// Cleared by OnClosed. The loop in Programmschleife checks it only after each full pass.
		/// </summary>
		private bool ProgLoop = true; 
		
		/// <summary>
		/// Builds the globals only, leaving Kontroll_Ablauf false.
		/// </summary>
		public BASISPROJEKT() 
		{ 
			BGlobals = new BASIS_GLOBALS(this); 
		} 
		
		/// <summary>
		/// Enables the check in Kontrollmethode. Passwort goes unchanged to Kontrollablauf, and
		/// Lizenzschutz decides whether a failed check keeps the program running as a test version
		/// or closes it.
		/// </summary>
		public BASISPROJEKT(string[] Passwort, bool Lizenzschutz) 
		{ 
			Kontroll_Ablauf = true; 
			Lizenz_Ablauf = Lizenzschutz; 
			Kontroll_Pw = Passwort; 
			BGlobals = new BASIS_GLOBALS(this); 
		} 
		
		/// <summary>
		/// Tick handler of the start timer from OnLoad. It runs once, because it disables, unhooks
		/// and disposes the timer before entering a loop that does not return until ProgLoop is
		/// cleared.
		/// </summary>
		private void Programmschleife(Object obj, EventArgs ea) 
		{ 
			Timer tmr;
			try 
			{ 
				tmr = (Timer)obj; 
				tmr.Enabled = false; 
				tmr.Tick -= new EventHandler(this.Programmschleife); 
				tmr.Dispose(); 
			} 
			catch(Exception exc) 
			{ 
				Ausnahmeprotokollierung(exc, true); 
			} 

			// Read before the licence dialogs, whose modal loops clear it under Mono.
			bool Nachrichtenschleife = Application.MessageLoop; 
			// The check runs before the first drawing pass, so TESTVERSION and the menus are
			// settled before the loop starts.
			Kontrollmethode(); 
			// Counts Basis calls down to the next message pump. Starting at 1 makes the first pass
			// pump messages.
			int wiederholen=1; 
			int Aufruf=0; 
			do 
			{ 
				Basis(); 
				// Messages are pumped when paused, when the countdown ends, or when the estimate
				// changed. For example, AufrufFilterAnz 10000 and EreignisAbfrageMax 20 give 500
				// passes between pumps, about 20 pumps a second. An estimate below
				// EreignisAbfrageMax gives 0, so every pass pumps.
				if (BGlobals.Pause || ((--wiederholen <= 0) || (Aufruf != BGlobals.AufrufFilterAnz))) 
				{ 
					Aufruf = BGlobals.AufrufFilterAnz; 
					wiederholen = BGlobals.AufrufFilterAnz / BGlobals.EreignisAbfrageMax; 
					Application.DoEvents(); 
				} 
				// While paused, the one-millisecond sleep keeps the loop from running the
				// processor at full load.
				if (BGlobals.Pause) 
				{ 
					System.Threading.Thread.Sleep(1); 
				} 
			} 
			while (ProgLoop); 
			// Application.Run ends on the quit message that closing the form posts. Under Mono,
			// DoEvents in this loop can take that message or drop it with the closed window, so a
			// program started by Application.Run ends here.
			if (Nachrichtenschleife) 
			{ 
				Environment.Exit(0); 
			} 
		} 

		/// <summary>
		/// Creates the LIZENZSCHUTZ object. Only when Kontroll_Ablauf is set does it call
		/// Kontrollablauf, which may change the language and the exception count through its ref
		/// arguments. The menu handlers call this again on each pause toggle while TESTVERSION is
		/// false.
		/// </summary>
		protected void Kontrollmethode() 
		{ 
			LIZENZSCHUTZ Lizenz1 = new LIZENZSCHUTZ(this, DirectoryPath); 
			
			if (Kontroll_Ablauf) 
			{ 
				int Explosionszahl = 0; 
				int TestSpracheNr = BGlobals.User_Language; 
				int LizenzOk = Lizenz1.Kontrollablauf(Kontroll_Pw, Lizenz_Ablauf, ref Explosionszahl, ref TestSpracheNr, ref BGlobals.catch_Ausnahmen); 
				
				// The language returned by the check becomes both the interface and the help
				// language.
				BGlobals.User_Language = BGlobals.Help_Language = TestSpracheNr; 
				
				// Any nonzero result marks the test version. A zero result clears it and rebuilds
				// the menus in the returned language.
				if (LizenzOk != 0) 
				{ 
					BGlobals.TESTVERSION = true; 
					
					if (Lizenz_Ablauf) 
					{ 
						// Rebuilt so the menu texts follow a language the check may have changed.
						this.ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language); 
						
						// A result of 2 skips the information dialog. Any other nonzero result
						// shows it modally before the loop starts.
						if (LizenzOk != 2) 
						{ 
							INFODIALOG InfoD1 = new INFODIALOG(BGlobals.User_Language); 
							InfoD1.Owner = this; 
							InfoD1.Text = this.Text; 
							// Text tables are indexed by language minus one, so User_Language is
							// 1-based.
							InfoD1.Info_TextBox.Text = BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 4]; 
							InfoD1.ShowDialog(); 
							InfoD1.Dispose(); 
						} 
						else 
						{ 
							return; 
						} 
					} 
					else 
					{ 
						// Without Lizenz_Ablauf a failed check closes the form, which runs
						// OnClosed, and then asks the application to exit.
						this.Close(); 
						Application.Exit(); 
					} 
				} 
				else 
				{ 
					BGlobals.TESTVERSION = false; 
					this.ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language); 
				} 
			} 
		} 
		
		/// <summary>
		/// Virtual so a derived program can set its own title. OnLoad calls it before building the
		/// log file name from this.Text, and each menu rebuild calls it again.
		/// </summary>
		public virtual void Titeltext() 
		{ 
			this.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0]; 
		} 

		#region Vom Designer generiert 
		/// <summary>
		/// Called from OnLoad and not from the constructor, so it runs once the window is being
		/// loaded.
		/// </summary>
		public virtual void InitializeComponent() 
		{ 
			this.SuspendLayout(); 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit; 
			this.BackColor = System.Drawing.Color.Bisque; 
			this.KeyPreview = true; 
			this.Name = "BASISPROJEKT"; 
			this.Text = "Basisprojekt"; 
			this.ResumeLayout(false); 
		} 
		#endregion 
		
		/// <summary>
		/// One pass of the loop: it updates the rate estimate, then either draws or marks the pause
		/// for the next restart of the second counter.
		/// </summary>
		public void Basis() 
		{ 
			Aufrufkontrolle(); 
			
			// Drawing also continues while paused if Pause_Aussetzen is set, but only while no
			// loaded image is shown, so a loaded image is never drawn over by this path.
			if (!BGlobals.Pause || (BGlobals.Pause_Aussetzen && !BGlobals.Image_Anzeige)) 
			{ 
				Programm(); 
			} 
			else 
			{ 
				InitZeit = true; 
			} 
		} 
		
		/// <summary>
		/// Counts calls and, once per second, pulls AufrufFilterAnz toward the count with a
		/// tolerance of one fiftieth. For example, with an estimate of 5000 the tolerance is 100. A
		/// count of 5080 leaves it unchanged, 5250 raises it to 5100, and 6000 replaces it with
		/// 6000.
		/// </summary>
		private void Aufrufkontrolle() 
		{ 
			if (InitZeit) 
			{ 
				Sekunden = 0; 
				InitZeit = false; 
			} 
			
			int neueZeit = System.Environment.TickCount; 
			AufrufAnz++; 
			
			if (Systemzeit + 1000 <= neueZeit) 
			{ 
				Systemzeit = neueZeit; 
				Sekunden++; 
				int diff = AufrufAnz - BGlobals.AufrufFilterAnz; 
				// Below 50 the tolerance is 0, so any difference exceeds three times it and the
				// estimate jumps straight to the count.
				int Differenz = BGlobals.AufrufFilterAnz / 50; 
				if (Math.Abs(diff) > Differenz) 
				{ 
					if (Math.Abs(diff) > 3 * Differenz) 
					{ 
						BGlobals.AufrufFilterAnz = AufrufAnz; 
					} 
					else if (diff > 0) 
					{ 
						BGlobals.AufrufFilterAnz += Differenz; 
					} 
					else 
					{ 
						BGlobals.AufrufFilterAnz -= Differenz; 
					} 
					
					if (BGlobals.AufrufFilterAnz < 0) 
					{ 
						BGlobals.AufrufFilterAnz = 0; 
					} 
				} 
				// Starts the next window's count at 1.
				AufrufAnz = 1; 
			} 
		} 

		/// <summary>
		/// Virtual drawing step, meant to be overridden. It draws the same random shape to the
		/// panel, where it shows at once, and to the backing bitmap, from which PanelOnPaint
		/// restores it.
		/// </summary>
		public virtual void Programm() 
		{ 
			try 
			{ 
				Point Pos = new Point(); 
				Point Pos1 = new Point(); 
				Rectangle Rect1 = new Rectangle(); 
				
				// Next(n) returns 0 to n-1. Because the second point becomes the rectangle's width
				// and height, a panel 800 wide gives X up to 399 plus a width up to 399, so the
				// shape stays inside the panel.
				Pos.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2); 
				Pos.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2); 

				Pos1.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2); 
				Pos1.Y  = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2); 
				Rect1.X = Pos.X; 
				Rect1.Y = Pos.Y; 
				Rect1.Width = Pos1.X; 
				Rect1.Height = Pos1.Y; 

				// Three random channels from 0 to 255. This overload of FromArgb makes the colour
				// opaque.
				Color Col1 = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256)); 
				// Line width from 1 to 6 pixels.
				Pen Pen1 = new Pen(Col1, BGlobals.rand.Next(6) + 1); 
				Brush Brush1 = new SolidBrush(Col1); 

				// Picks one of the five cases: a line, a rectangle or ellipse outline, or a filled
				// rectangle or ellipse.
				int IntHelp = BGlobals.rand.Next(5); 
				switch (IntHelp) 
				{ 
					case 0 : 
						BGlobals.GDIPlus.DrawLine(Pen1, Pos.X, Pos.Y, Pos1.X, Pos1.Y); 
						BGlobals.BitmapGrafik.DrawLine(Pen1, Pos.X, Pos.Y, Pos1.X, Pos1.Y); 
						break; 
					case 1 : 
						BGlobals.GDIPlus.DrawRectangle(Pen1, Rect1); 
						BGlobals.BitmapGrafik.DrawRectangle(Pen1, Rect1); 
						break; 
					case 2 : 
						BGlobals.GDIPlus.DrawEllipse(Pen1, Rect1); 
						BGlobals.BitmapGrafik.DrawEllipse(Pen1, Rect1); 
						break; 
					case 3 : 
						BGlobals.GDIPlus.FillRectangle(Brush1, Rect1); 
						BGlobals.BitmapGrafik.FillRectangle(Brush1, Rect1); 
						break; 
					case 4 : 
						BGlobals.GDIPlus.FillEllipse(Brush1, Rect1); 
						BGlobals.BitmapGrafik.FillEllipse(Brush1, Rect1); 
						break; 
				} 
				// A new pen and brush are made on every pass, so both are disposed here to avoid
				// holding a GDI+ object per shape.
				Pen1.Dispose(); 
				Brush1.Dispose(); 
			} 
			catch(Exception exc) 
			{ 
				// A failed pass is logged, and the loop goes on with the next one.
				Ausnahmeprotokollierung(exc, false); 
			} 
		} 
		
		/// <summary>
		/// Sets the check marks of the first program menu item and the first context item to the
		/// given state, without changing BGlobals.Pause. When unpausing while an image is shown, it
		/// leaves image mode and calls PanelOnResize, which replaces the image with a blank bitmap
		/// of the panel's size.
		/// </summary>
		public void Pause_Methode(bool Pause) 
		{ 
			if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null) 
			{ 
				BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].Checked = Pause; 
				BGlobals.BasisKontextMenue.MenuItems[0].Checked = Pause; 
			} 
			
			if (BGlobals.Image_Anzeige && !Pause) 
			{ 
				BGlobals.Image_Anzeige = false; 
				if (BGlobals.FormPanel != null) 
				{ 
					BGlobals.FormPanel.AutoScroll = false; 
					PanelOnResize(BGlobals.FormPanel, EventArgs.Empty); 
				} 
			} 
		} 

	/// <summary>
	/// Counts every exception, including those past the limit, but writes the time, message and
	/// stack trace only for the first 25. The total is reported when the form closes.
	/// </summary>
	public void Ausnahmeprotokollierung(Exception exc, bool Messagebox) 
	{ 
		if (exc == null) 
		{ 
			return; 
		} 
		
		BGlobals.catch_Ausnahmen++; 
		
		if (BGlobals.SWriter != null && BGlobals.catch_Ausnahmen <= 25) 
		{ 
			BGlobals.SWriter.WriteLine(System.DateTime.Now.ToString()); 
			BGlobals.SWriter.WriteLine(exc.Message); 
			BGlobals.SWriter.WriteLine(exc.StackTrace); 
		} 
	} 
		
	/// <summary>
	/// Aktion 1 reads the settings file and 2 writes it. Any other value opens nothing. The path is
	/// returned in every case. The layout is five Int32 values, then four Booleans, then Boolean
	/// padding up to byte 100.
	/// </summary>
	public virtual string Programm_Init(int Aktion, string Filename) 
	{ 
		// Padding value written after the settings. On reading it only receives the padding bytes.
		bool EPos = true;
		FileStream FS = null; 
		string Pfad = DirectoryPath + Filename; 
		try 
		{ 
			if (Aktion == 1) 
			{ 
				FS = new FileStream(Pfad, FileMode.Open, FileAccess.Read); 
			} 
			else if (Aktion == 2) 
			{ 
				FS = new FileStream(Pfad, FileMode.Create, FileAccess.Write); 
			} 
		} 
		catch 
		{ 
			// When the file cannot be opened, a warning is shown and the method returns before
			// reading, so the globals keep their current values.
			MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
			return (Pfad); 
		} 
		
		try 
		{ 
			if (Aktion == 1) 
			{ 
				BinaryReader BinR1 = new BinaryReader(FS); 
				BGlobals.GrafikQualitaet = BinR1.ReadInt32(); 
				BGlobals.PixelOffset = BinR1.ReadInt32(); 
				BGlobals.EreignisAbfrageMax = BinR1.ReadInt32(); 
				BGlobals.User_Language = BinR1.ReadInt32(); 
				BGlobals.Help_Language = BinR1.ReadInt32(); 
				BGlobals.BasisHauptMenueAnzeige = BinR1.ReadBoolean(); 
				BGlobals.StBarAnzeige = BinR1.ReadBoolean(); 
				BGlobals.Pause = BinR1.ReadBoolean(); 
				BGlobals.TESTVERSION = BinR1.ReadBoolean(); 
				
				// The settings take 5 × 4 + 4 = 24 bytes, so 76 single-byte Booleans are skipped
				// to reach byte 100.
				while (FS.Position < 100) 
				{ 
					EPos = BinR1.ReadBoolean(); 
				} 
				BGlobals.FileStreamPos = FS.Position; 
				// Closing the reader also closes the file stream beneath it.
				BinR1.Close(); 
			} 
			else if (Aktion == 2) 
			{ 
				BinaryWriter BinW1 = new BinaryWriter(FS); 
				BinW1.Write(BGlobals.GrafikQualitaet); 
				BinW1.Write(BGlobals.PixelOffset); 
				BinW1.Write(BGlobals.EreignisAbfrageMax); 
				BinW1.Write(BGlobals.User_Language); 
				BinW1.Write(BGlobals.Help_Language); 
				BinW1.Write(BGlobals.BasisHauptMenueAnzeige); 
				BinW1.Write(BGlobals.StBarAnzeige); 
				BinW1.Write(BGlobals.Pause); 
				BinW1.Write(BGlobals.TESTVERSION); 
				
				// Writes 76 padding bytes so the file is 100 bytes long, matching the reader.
				while (FS.Position < 100) 
				{ 
					BinW1.Write(EPos); 
				} 
				BinW1.Close(); 
			} 
		} 
		catch 
		{ 
			// The stream is closed here too, so a failed read does not keep the file locked
			// against the save when the form closes.
			FS.Close(); 
			// Text column 2 reports a failed read and column 3 a failed write.
			switch (Aktion) 
			{ 
				case 1 : 
					MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
					break; 
				case 2 : 
					MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
					break; 
			} 
		} 
		return (Pfad); 
	} 
		
	/// <summary>
	/// Must run after the settings are read, because StBarAnzeige decides whether the bar starts
	/// hidden. The bar docks at the top and shows column 2 of BasisTexte.
	/// </summary>
	protected void ErzeugeStatusBar(out StatusBar StBar) 
	{ 
		StBar = new StatusBar(); 
		if (!BGlobals.StBarAnzeige) 
		{ 
			StBar.Hide(); 
		} 
		StBar.Parent = this; 
		StBar.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2]; 
		StBar.Dock = DockStyle.Top; 
	} 
		
	/// <summary>
	/// Creates the panel that fills the form and hooks its resize, paint and mouse handlers.
	/// PanelOnResize creates the panel Graphics and the backing bitmap that drawing and painting
	/// depend on.
	/// </summary>
	protected void ErzeugeFormPanel(out Panel FormPanel) 
	{ 
		FormPanel = new Panel(); 
		FormPanel.Parent = this; 
		FormPanel.Dock = DockStyle.Fill; 
		FormPanel.AutoScroll = false; 
		PanelButton = new Button(); 
		PanelButton.Size = new Size (1, 1); 
		// Uses the panel size at creation time, before docking has laid it out.
		PanelButton.Location = new Point(FormPanel.Width, FormPanel.Height); 
		PanelButton.Visible = false; 
		FormPanel.Controls.Add(PanelButton); 
		FormPanel.Resize += new EventHandler(this.PanelOnResize); 
		FormPanel.Paint += new PaintEventHandler(this.PanelOnPaint); 
		FormPanel.MouseDown += new MouseEventHandler(this.PanelOnMouseDown); 
		FormPanel.MouseMove += new MouseEventHandler(this.PanelOnMouseMove); 
	} 
		
	/// <summary>
	/// Builds the main menu from three-dimensional text tables indexed [language − 1, item, 0]. The
	/// program items go under top-level item 0, basis items under 1 and help items under 2. The
	/// language list hangs under the first help item, and the help-language list under item 6 of
	/// that list. The table sizes must provide these indices.
	/// </summary>
	public virtual void ErzeugeFormMenues(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue, int User_Language) 
	{ 
		try 
		{ 
			MainMenu BasisHM1 = new MainMenu(); 
			int x = User_Language - 1; 
			MenuItem[] HMI = new MenuItem[BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1)]; 
			for (int i=0; i < BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1); i++) 
			{ 
				HMI[i] = new MenuItem(); 
				HMI[i].Text = BASIS_MENUE_TEXTE.HauptMenueTexte[x,i,0]; 
				BasisHM1.MenuItems.Add(HMI[i]); 
			} 
			
			EventHandler ProgrammEvent = new EventHandler(this.ProgrammMenueOnClick); 
			MenuItem[] ProgrMI = new MenuItem[BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1)]; 
			for (int i=0; i<BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1); i++) 
			{ 
				ProgrMI[i] = new MenuItem(); 
				ProgrMI[i].Text = BASIS_MENUE_TEXTE.ProgrammMenueTexte[x,i,0]; 
				ProgrMI[i].Click += ProgrammEvent; 
				BasisHM1.MenuItems[0].MenuItems.Add(ProgrMI[i]); 
			} 
			if (BGlobals.Pause) 
			{ 
				ProgrMI[0].Checked = true; 
			} 

			EventHandler BasisEvent = new EventHandler(this.BasisMenueOnClick); 
			MenuItem[] BasisMI = new MenuItem[BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1)]; 
			for (int i=0; i<BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1); i++) 
			{ 
				BasisMI[i] = new MenuItem(); 
				BasisMI[i].Text = BASIS_MENUE_TEXTE.BasisMenueTexte[x,i,0]; 
				BasisMI[i].Click += BasisEvent; 
				BasisHM1.MenuItems[1].MenuItems.Add(BasisMI[i]); 
			} 
			// Index 5 is the item that BasisMenueOnClick treats as the status-bar toggle. Its
			// check mark is set only here, when the menu is rebuilt.
			BasisMI[5].Checked = BGlobals.StBarAnzeige; 
			
			EventHandler HilfeEvent = new EventHandler(this.HilfeMenueOnClick); 
			MenuItem[] HilfeMI = new MenuItem[BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1)]; 
			for (int i=0; i<BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1); i++) 
			{ 
				HilfeMI[i] = new MenuItem(); 
				HilfeMI[i].Text = BASIS_MENUE_TEXTE.HilfeMenueTexte[x,i,0]; 
				HilfeMI[i].Click += HilfeEvent; 
				BasisHM1.MenuItems[2].MenuItems.Add(HilfeMI[i]); 
			} 
			
			EventHandler SpracheEvent = new EventHandler(this.SpracheMenueOnClick); 
			MenuItem[] SpracheMI = new MenuItem[BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1)]; 
			for (int i=0; i<BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1); i++) 
			{ 
				SpracheMI[i] = new MenuItem(); 
				SpracheMI[i].Text = BASIS_MENUE_TEXTE.SpracheMenueTexte[x,i,0]; 
				SpracheMI[i].Click += SpracheEvent; 
				BasisHM1.MenuItems[2].MenuItems[0].MenuItems.Add(SpracheMI[i]); 
			} 
			// Marks the current language. For example, User_Language 2 checks the second entry.
			SpracheMI[x].Checked = true; 
			
			EventHandler HilfeTxtEvent = new EventHandler(this.HilfeTextSpracheMenueOnClick); 
			MenuItem[] HilfeTxtMI = new MenuItem[BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1)]; 
			for (int i=0; i<BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1); i++) 
			{ 
				HilfeTxtMI[i] = new MenuItem(); 
				HilfeTxtMI[i].Text = BASIS_MENUE_TEXTE.HtSpracheMenueTexte[x,i,0]; 
				HilfeTxtMI[i].Click += HilfeTxtEvent; 
				BasisHM1.MenuItems[2].MenuItems[0].MenuItems[6].MenuItems.Add(HilfeTxtMI[i]); 
			} 
			HilfeTxtMI[BGlobals.Help_Language - 1].Checked = true; 
			
			// With the flag off, the menu is still built and kept, but it is not attached to the
			// form.
			if (BGlobals.BasisHauptMenueAnzeige) 
			{ 
				this.Menu = BasisHM1; 
			} 
			
			// The previous menu is disposed, and the new one replaces it through the ref argument,
			// so BGlobals holds the current one.
			if (BasisHauptMenue != null) 
			{ 
				BasisHauptMenue.Dispose(); 
			} 
			
			BasisHauptMenue = BasisHM1; 
			Titeltext(); 
			// Needs the status bar to exist, which is why OnLoad creates it before the menus. If
			// it is null, the exception is logged and the context menu is not rebuilt.
			BGlobals.StBar.Text = BASIS_TEXTE.BasisTexte[User_Language - 1, 2]; 
			ErzeugeKontextMenue(ref BasisKontextMenue, User_Language); 
		} 
		catch(Exception exc) 
		{ 
			Ausnahmeprotokollierung(exc, true); 
		} 
	} 
		
	/// <summary>
	/// Disposes any previous context menu, builds a new one in the given language, checks its first
	/// item when paused, and attaches it to the form.
	/// </summary>
	public virtual void ErzeugeKontextMenue(ref ContextMenu BasisKontextMenue, int User_Language) 
	{ 
		if (BasisKontextMenue != null) 
		{ 
			BasisKontextMenue.Dispose(); 
		} 
		BasisKontextMenue = new ContextMenu(); 
		
		int x = User_Language - 1; 
		EventHandler KontextEvent = new EventHandler(this.KontextMenueOnClick); 
		MenuItem[] KontextMI = new MenuItem[BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1)]; 
		for (int i=0; i < BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++) 
		{ 
			KontextMI[i] = new MenuItem(); 
			KontextMI[i].Text = BASIS_MENUE_TEXTE.KontextMenueTexte[x,i,0]; 
			KontextMI[i].Click += KontextEvent; 
			BasisKontextMenue.MenuItems.Add(KontextMI[i]); 
		} 
		if (BGlobals.Pause) 
		{ 
			KontextMI[0].Checked = true; 
		} 
		this.ContextMenu = BasisKontextMenue; 
	} 

	#region 'OnLoad', 'OnResize' und Eventhandler 
	#region 'OnLoad' (Wird genau einmal am Programmanfang durchlaufen, auch bei Fehlermeldung mit 'Form.Close()' im Konstruktor) 
	/// <summary>
	/// The order matters here. The title comes before the log file name, the settings are read
	/// before the panel, status bar and menus that use them, and the timer starts last. Each of the
	/// two blocks logs its own failure, so a failure in the first still lets the window be built.
	/// </summary>
	protected override void OnLoad(EventArgs ea) 
	{ 
		try 
		{ 
			InitializeComponent(); 
			this.WindowState = FormWindowState.Maximized; 
			this.KeyDown += new KeyEventHandler(this.SmartDevice_KeyDown); 
			try 
			{ 
				// The folder of the executing assembly's first module becomes the base path for
				// the settings, log and help files.
				DirectoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName); 
			} 
			catch (Exception exc) 
			{ 
				Ausnahmeprotokollierung(exc, true); 
			} 
			Titeltext(); 
			// The test-version suffix is removed, so both versions write to the same log file.
			string Name = this.Text.Replace(" (Testversion)", ""); 
			string Filepath0 = DirectoryPath + "\\" + Name + "_Exceptions.txt"; 
			FileInfo Datei = new FileInfo(Filepath0); 
			// A log over 1,000,000 bytes is overwritten. Otherwise new entries are appended to it.
			if (Datei.Exists && Datei.Length > 1000000) 
			{ 
				BGlobals.SWriter = new StreamWriter(Filepath0, false); 
			} 
			else 
			{ 
				BGlobals.SWriter = new StreamWriter(Filepath0, true); 
			} 
			BGlobals.SWriter.AutoFlush = true; 
			Programm_Init(1, Init_Dateiname); 
			System.ComponentModel.ComponentResourceManager CRM1 = new System.ComponentModel.ComponentResourceManager(typeof(BASISPROJEKT)); 
			// The as-cast leaves the icon null if the resource is not an icon.
			this.Icon = CRM1.GetObject("Basis1") as System.Drawing.Icon; 
		} 
		catch (Exception exc) 
		{ 
			Ausnahmeprotokollierung(exc, true); 
		} 
		
		try 
		{ 
			ErzeugeFormPanel(out BGlobals.FormPanel); 
			ErzeugeStatusBar(out BGlobals.StBar); 
			ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language); 
			// A 1 ms timer lets OnLoad return and the window appear before Programmschleife takes
			// over on the first tick.
			Timer StartTimer = new Timer(); 
			StartTimer.Interval = 1; 
			StartTimer.Tick += new EventHandler(this.Programmschleife); 
			StartTimer.Enabled = true; 
		} 
		catch(Exception exc) 
		{ 
			Ausnahmeprotokollierung(exc, true); 
		} 
		return; 
	} 
	#endregion 
	#region 'OnResize' 
	/// <summary>
	/// A resize into any state other than maximized or normal sets SymbolSize and skips base
	/// handling. The next resize only clears the flag. Only resizes with the flag clear reach
	/// base.OnResize.
	/// </summary>
	protected override void OnResize(EventArgs ea) 
	{ 
		if ((FormWindowState.Maximized != WindowState) && (WindowState != FormWindowState.Normal)) 
		{ 
			BGlobals.SymbolSize = true; 
		} 
		else if (BGlobals.SymbolSize) 
		{ 
			BGlobals.SymbolSize = false; 
		} 
		else 
		{ 
			base.OnResize(ea); 
		} 
	} 
		
	/// <summary>
	/// Recreates the panel Graphics and records its client size on every resize. In graphics or
	/// image mode the bitmap is kept. Otherwise it is replaced by a blank one of the new size, so
	/// earlier shapes are lost.
	/// </summary>
	protected virtual void PanelOnResize(Object obj, EventArgs ea) 
	{ 
		if (BGlobals.GDIPlus != null) 
		{ 
			BGlobals.GDIPlus.Dispose(); 
			BGlobals.GDIPlus = null; 
		} 
		BGlobals.GDIPlus = BGlobals.FormPanel.CreateGraphics(); 
		BGlobals.GDIPlusClientSize = BGlobals.FormPanel.ClientSize; 
		
		if (BGlobals.Grafik_Anzeige || BGlobals.Image_Anzeige) 
		{ 
			return; 
		} 
		
		if (BGlobals.BasisBitmap != null) 
		{ 
			BGlobals.BasisBitmap.Dispose(); 
			BGlobals.BasisBitmap = null; 
		} 
		
		if (BGlobals.BitmapGrafik != null) 
		{ 
			BGlobals.BitmapGrafik.Dispose(); 
			BGlobals.BitmapGrafik = null; 
		} 
		
		try 
		{ 
			BGlobals.BasisBitmap = new Bitmap(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height); 
			BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap); 
		} 
		catch 
		{ 
			// When the bitmap cannot be created, for example at a zero client size, the user is
			// warned and both bitmap and Graphics are left null.
			MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
			if (BGlobals.BasisBitmap != null) 
			{ 
				BGlobals.BasisBitmap.Dispose(); 
				BGlobals.BasisBitmap = null; 
			} 
			
			if (BGlobals.BitmapGrafik != null) 
			{ 
				BGlobals.BitmapGrafik.Dispose(); 
				BGlobals.BitmapGrafik = null; 
			} 
		} 
	} 
		
	/// <summary>
	/// In image mode it copies the client-sized region starting at ImagePos from the bitmap, pixel
	/// for pixel, into the client area. For example, ImagePos (200,150) on an 800x600 panel shows
	/// image pixels 200–999 by 150–749. Otherwise it draws the whole bitmap at the origin.
	/// </summary>
	protected virtual void PanelOnPaint(Object obj, PaintEventArgs pea) 
	{ 
		try 
		{ 
			if (BGlobals.Grafik_Anzeige || BGlobals.Image_Anzeige) 
			{ 
				BGlobals.FormPanel.AutoScroll = true; 
				Point AutoScrollPos = BGlobals.FormPanel.AutoScrollPosition; 
				
				Rectangle dest = new Rectangle(AutoScrollPos.X, AutoScrollPos.Y, BGlobals.BasisBitmap.Size.Width, BGlobals.BasisBitmap.Size.Height); 
				Rectangle src = new Rectangle(ImagePos.X, ImagePos.Y, BGlobals.FormPanel.ClientRectangle.Width, BGlobals.FormPanel.ClientRectangle.Height); 
				Rectangle PSize = new Rectangle(-AutoScrollPos.X, -AutoScrollPos.Y, BGlobals.FormPanel.ClientRectangle.Width, BGlobals.FormPanel.ClientRectangle.Height); 
				BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, BGlobals.FormPanel.ClientRectangle, src, GraphicsUnit.Pixel); 
			} 
			else 
			{ 
				BGlobals.FormPanel.AutoScroll = false; 
				BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0); 
			} 
		} 
		catch (Exception exc) 
		{ 
			Ausnahmeprotokollierung(exc, false); 
		} 
	} 
		
	/// <summary>
	/// A right click only pauses. The menu check marks are not touched here.
	/// </summary>
	protected virtual void PanelOnMouseDown(Object obj, MouseEventArgs mea) 
	{ 
		if (mea.Button == MouseButtons.Right) 
		{ 
			BGlobals.Pause = true; 
		} 
	} 

	/// <summary>
	/// Empty so derived forms can override it.
	/// </summary>
	protected virtual void PanelOnMouseMove(Object obj, MouseEventArgs mea) 
	{ 
	} 
	#endregion 
		
	/// <summary>
	/// KeyPreview lets the form receive these keys before the panel. Each arrow moves the view by a
	/// quarter of the panel, not limited to the image bounds. On an 800x600 panel, Right adds 200
	/// to X and Up subtracts 150 from Y.
	/// </summary>
	protected virtual void SmartDevice_KeyDown (Object sender, KeyEventArgs kea) 
	{ 
		try 
		{ 
			if (kea.KeyCode == Keys.Up) 
			{ 
				ImagePos.Y -= BGlobals.FormPanel.ClientSize.Height / 4; 
				BGlobals.FormPanel.Invalidate(); 
			} 
			if (kea.KeyCode == Keys.Down) 
			{ 
				ImagePos.Y += BGlobals.FormPanel.ClientSize.Height / 4; 
				BGlobals.FormPanel.Invalidate(); 
			} 
			if (kea.KeyCode == Keys.Left) 
			{ 
				ImagePos.X -= BGlobals.FormPanel.ClientSize.Width / 4; 
				BGlobals.FormPanel.Invalidate(); 
			} 
			if (kea.KeyCode == Keys.Right) 
			{ 
				ImagePos.X += BGlobals.FormPanel.ClientSize.Width / 4; 
				BGlobals.FormPanel.Invalidate(); 
			} 
			if (kea.KeyCode == Keys.Enter) 
			{ 
				BGlobals.Pause = true; 
				Size cs = BGlobals.FormPanel.ClientSize; 
				// Enter pauses and opens the context menu 30 pixels up and left of the panel
				// centre.
				this.ContextMenu.Show(BGlobals.FormPanel, new Point(cs.Width / 2 - 30, cs.Height / 2 - 30)); 
			} 
		} 
		catch (Exception exc) 
		{ 
			Ausnahmeprotokollierung(exc, true); 
		} 
	} 
				
	private void MobileDevice_Hibernate (Object sender, EventArgs ea) 
	{ 
		BGlobals.Pause = true; 
	} 
	#endregion 
	#region 'OnClosed' 
	/// <summary>
	/// Settings are saved first, so they are written even if a later disposal fails. Clearing
	/// ProgLoop ends the loop after its current pass. The disposals run in order, and the empty
	/// catch stops them at the first one that throws.
	/// </summary>
	protected override void OnClosed(EventArgs ea) 
	{ 
		Programm_Init(2, Init_Dateiname); 
		ProgLoop = false; 
		
		try 
		{ 
			if (BGlobals.catch_Ausnahmen > 0) 
			{ 
				// The count is placed before text column 5 of the current language.
				MessageBox.Show(Convert.ToString(BGlobals.catch_Ausnahmen) + BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 5], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
			} 
			
			BGlobals.GDIPlus.Dispose(); 
			BGlobals.GDIPlus = null; 
			BGlobals.BasisBitmap.Dispose(); 
			BGlobals.BasisBitmap = null; 
			BGlobals.BitmapGrafik.Dispose(); 
			BGlobals.BitmapGrafik = null; 
			BGlobals.FormPanel.Dispose(); 
			BGlobals.FormPanel = null; 
			BGlobals.StBar.Dispose(); 
			BGlobals.StBar = null; 
			BGlobals.BasisHauptMenue.Dispose(); 
			BGlobals.BasisHauptMenue = null; 
			BGlobals.BasisKontextMenue.Dispose(); 
			BGlobals.BasisKontextMenue = null; 
			
			if (BGlobals.SWriter != null) 
			{ 
				BGlobals.SWriter.Close(); 
				BGlobals.SWriter.Dispose(); 
				BGlobals.SWriter = null; 
			} 
		} 
		catch 
		{ 
		} 
	} 
	#endregion 
	#region 'Dispose' 
	/// <summary>
	/// Disposes the container only on an explicit Dispose, then lets the base form release itself.
	/// </summary>
	protected override void Dispose (bool disposing) 
	{ 
		if (disposing && (components != null)) 
		{ 
			components.Dispose(); 
		} 
		base.Dispose( disposing); 
	} 
		#endregion 

	#region Eventhandler 
	#region Eventhandler der Menues 
	/// <summary>
	/// The clicked item is found by comparing its text with the current language's table. No match
	/// leaves the index at the table length, so no case runs. Item 0 toggles the pause, first
	/// running Kontrollmethode again unless this is the test version.
	/// </summary>
	public virtual void ProgrammMenueOnClick(Object obj, EventArgs ea) 
	{ 
		MenuItem m = (MenuItem) obj; 
		int ProgrammMenueItemIndex; 
		for (ProgrammMenueItemIndex=0; ProgrammMenueItemIndex < BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1); ProgrammMenueItemIndex++) 
		{ 
			if (m.Text == BASIS_MENUE_TEXTE.ProgrammMenueTexte[BGlobals.User_Language - 1,ProgrammMenueItemIndex,0]) 
			{ 
				break; 
			} 
		} 
		
		switch (ProgrammMenueItemIndex) 
		{ 
			case 0 : 
				if (!BGlobals.TESTVERSION) 
				{ 
					Kontrollmethode(); 
				} 
				BGlobals.Pause = !BGlobals.Pause; 
				break; 
		} 
	} 
		
	/// <summary>
	/// Item 0 toggles the pause as in the program menu, 2 opens the settings dialog on BGlobals,
	/// and 3 saves the bitmap. Item 1 does nothing here.
	/// </summary>
	protected virtual void KontextMenueOnClick(Object obj, EventArgs ea) 
	{ 
		MenuItem m = (MenuItem) obj; 
		int MI_LocationIndex; 
		for (MI_LocationIndex=0; MI_LocationIndex < BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1); MI_LocationIndex++) 
		{ 
			if (m.Text == BASIS_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1,MI_LocationIndex,0]) 
			{ 
				break; 
			} 
		} 
		
		switch (MI_LocationIndex) 
		{ 
			case 0 : 
				if (!BGlobals.TESTVERSION) 
				{ 
					Kontrollmethode(); 
				} 
				BGlobals.Pause = !BGlobals.Pause; 
				break; 
			case 2 : 
				BDialog = new BASIS_DIALOG(BGlobals); 
				BDialog.Owner = this; 
				BDialog.ShowDialog(); 
				BDialog.Dispose(); 
				BDialog = null; 
				break; 
			case 1 : 
				break; 
			case 3 : 
				BasisBitmapSpeichern(); 
				break; 
		} 
	} 
		
	/// <summary>
	/// Item 0 opens the settings dialog, 2 saves and 3 loads an image. Item 5 toggles the status
	/// bar and stores the new state, so OnClosed saves it.
	/// </summary>
	protected virtual void BasisMenueOnClick(Object obj, EventArgs ea) 
	{ 
		MenuItem m = (MenuItem) obj; 
		int BasisMenueItemIndex; 
		for (BasisMenueItemIndex=0; BasisMenueItemIndex < BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1); BasisMenueItemIndex++) 
		{ 
			if (m.Text == BASIS_MENUE_TEXTE.BasisMenueTexte[BGlobals.User_Language - 1,BasisMenueItemIndex,0]) 
			{ 
				break; 
			} 
		} 
		
		switch (BasisMenueItemIndex) 
		{ 
			case 0 : 
				BDialog = new BASIS_DIALOG(BGlobals); 
				BDialog.Owner = this; 
				BDialog.ShowDialog(); 
				BDialog.Dispose(); 
				BDialog = null; 
				break; 
			case 2 : 
				BasisBitmapSpeichern(); 
				break; 
			case 3 : 
				BasisBitmapLaden(); 
				break; 
			case 1 : 
			case 4 : 
				break; 
			case 5 : 
				BGlobals.StBar.Visible = !BGlobals.StBar.Visible; 
				BGlobals.StBarAnzeige = BGlobals.StBar.Visible; 
				break; 
		} 
	} 
		
	/// <summary>
	/// Items 2 and 3 open one of two help pages in a per-language folder under DirectoryPath. A
	/// help language outside 1–7 opens nothing. Item 5 shows an about box.
	/// </summary>
	public virtual void HilfeMenueOnClick(Object obj, EventArgs ea) 
	{ 
		MenuItem m = (MenuItem) obj; 
		int Hilfe_MenueItemIndex; 
		for (Hilfe_MenueItemIndex=0; Hilfe_MenueItemIndex < BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1); Hilfe_MenueItemIndex++) 
		{ 
			if (m.Text == BASIS_MENUE_TEXTE.HilfeMenueTexte[BGlobals.User_Language - 1,Hilfe_MenueItemIndex,0]) 
			{ 
				break; 
			} 
		} 
		
		switch (Hilfe_MenueItemIndex) 
		{ 
			case 2 : 
				switch (BGlobals.Help_Language) 
				{ 
					case 1 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\Deutsch\\Programm.htm"); 
						break; 
					case 2 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\English\\Programm.htm"); 
						break; 
					case 3 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\Spanish\\Programm.htm"); 
						break; 
					case 4 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\Portuguese\\Programm.htm"); 
						break; 
					case 5 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\Italian\\Programm.htm"); 
						break; 
					case 6 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\French\\Programm.htm"); 
						break; 
					case 7 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\other\\Programm.htm"); 
						break; 
				} 
				break; 
			case 3 : 
				switch (BGlobals.Help_Language) 
				{ 
					case 1 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\Deutsch\\Menue.htm"); 
						break; 
					case 2 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\English\\Menue.htm"); 
						break; 
					case 3 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\Spanish\\Menue.htm"); 
						break; 
					case 4 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\Portuguese\\Menue.htm"); 
						break; 
					case 5 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\Italian\\Menue.htm"); 
						break; 
					case 6 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\French\\Menue.htm"); 
						break; 
					case 7 : 
						System.Diagnostics.Process.Start("IExplore.exe", 
						"File://" + DirectoryPath + "\\HTMLHelp\\Basis\\other\\Menue.htm"); 
						break; 
				} 
				break; 
			case 5 : 
				UEBERDIALOG UeberDialog = new UEBERDIALOG(BGlobals.User_Language); 
				UeberDialog.Owner = this; 
				UeberDialog.Text = this.Text; 

				Assembly PrgAss = System.Reflection.Assembly.GetExecutingAssembly(); 
				
				// Pointer size in bits: 4 bytes gives 32, 8 bytes gives 64.
				int Bits = IntPtr.Size * 8; 
				UeberDialog.Ueber_TextBox.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 1] 
					+ Environment.NewLine + Environment.NewLine + PrgAss.GetName().ToString() + Environment.NewLine + Environment.NewLine + "CLR " + Environment.Version.ToString()
					+ Environment.NewLine + Environment.OSVersion.ToString() + Environment.NewLine + ".Net-Platform: "
					+ Bits.ToString() + " Bit" + Environment.NewLine; 
				UeberDialog.ShowDialog(); 
				UeberDialog.Dispose(); 
				break; 
			case 4 : 
				break; 
		} 
	} 
		
	/// <summary>
	/// Matches against the current language's texts, which are the ones the items show. The item's
	/// position plus one then becomes both languages, and the menus are rebuilt in it.
	/// </summary>
	protected virtual void SpracheMenueOnClick(Object obj, EventArgs ea) 
	{ 
		MenuItem m = (MenuItem) obj; 
		int SpMI; 
		for (SpMI=0; SpMI < BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1); SpMI++) 
		{ 
			if (m.Text == BASIS_MENUE_TEXTE.SpracheMenueTexte[BGlobals.User_Language - 1,SpMI,0]) 
			{ 
				break; 
			} 
		} 
		
		BGlobals.User_Language = BGlobals.Help_Language = SpMI + 1; 
		ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language); 
	} 
		
	/// <summary>
	/// Changes only the help language and rebuilds the menus, so the check mark moves to the new
	/// entry.
	/// </summary>
	protected virtual void HilfeTextSpracheMenueOnClick(Object obj, EventArgs ea) 
	{ 
		MenuItem m = (MenuItem) obj; 
		int HtSpMI; 
		for (HtSpMI=0; HtSpMI < BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1); HtSpMI++) 
		{ 
			if (m.Text == BASIS_MENUE_TEXTE.HtSpracheMenueTexte[BGlobals.User_Language - 1, HtSpMI,0]) 
			{ 
				break; 
			} 
		} 
		
		BGlobals.Help_Language = HtSpMI + 1; 
		ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language); 
	} 
	#endregion 
		
	/// <summary>
	/// Pauses first so no shape is drawn while the bitmap is written. The format follows the chosen
	/// extension, and an unknown extension is saved as PNG under the given name. A failed save
	/// shows the error and leaves DialogFileName unchanged.
	/// </summary>
	protected virtual void BasisBitmapSpeichern() 
	{ 
		BGlobals.Pause = true; 
		SaveFileDialog SFD1 = new SaveFileDialog(); 
		SFD1.InitialDirectory = Path.GetDirectoryName(DialogFileName); 
		SFD1.FileName = Path.GetFileNameWithoutExtension(DialogFileName); 
		SFD1.Filter = "Windows Bitmap (*.bmp)|*.bmp" 
			+ "|Portable Network Graphics (*.png)|*.png" 
			+ "|Graphics Interchange Format (*.gif)|*.gif" 
			+ "|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif"; 
		if (SFD1.ShowDialog() == DialogResult.OK) 
		{ 
			string NameExt = Path.GetExtension(SFD1.FileName).ToLowerInvariant(); 
			try 
			{ 
				switch (NameExt) 
				{ 
					case ".bmp" : 
						BGlobals.BasisBitmap.Save(SFD1.FileName, System.Drawing.Imaging.ImageFormat.Bmp); 
						break; 
					case ".png" : 
						BGlobals.BasisBitmap.Save(SFD1.FileName, System.Drawing.Imaging.ImageFormat.Png); 
						break; 
					case ".gif" : 
						BGlobals.BasisBitmap.Save(SFD1.FileName, System.Drawing.Imaging.ImageFormat.Gif); 
						break; 
					case ".jpg" : 
					case ".jpeg" : 
					case ".jfif" : 
						BGlobals.BasisBitmap.Save(SFD1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg); 
						break; 
					default : 
						BGlobals.BasisBitmap.Save(SFD1.FileName, System.Drawing.Imaging.ImageFormat.Png); 
						break; 
				} 
			} 
			catch (Exception exc) 
			{ 
				MessageBox.Show (exc.Message, this.Text); 
				return; 
			} 
			DialogFileName = SFD1.FileName; 
		} 
	} 
		
	/// <summary>
	/// Pauses, resets the view to the image's corner and, after a file is chosen, replaces the
	/// backing bitmap with that image and enters image mode. A failed load leaves image mode and
	/// calls PanelOnResize, which creates a blank bitmap of the panel's size. DialogFileName is
	/// updated even if the load fails.
	/// </summary>
	protected virtual void BasisBitmapLaden() 
	{ 
		BGlobals.Pause = true; 
		ImagePos = Point.Empty; 
		OpenFileDialog OFD1 = new OpenFileDialog(); 
		OFD1.FileName = Path.GetFileNameWithoutExtension(DialogFileName); 
		OFD1.InitialDirectory = Path.GetDirectoryName(DialogFileName); 
		OFD1.Filter = "All Image Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff;*.wmf;*.emf" 
			+ "|Windows Bitmap (*.bmp)|*.bmp" 
			+ "|Windows Icon (*.ico)|*.ico" 
			+ "|Graphics Interchange Format (*.gif)|*.gif" 
			+ "|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif" 
			+ "|Portable Network Graphics (*.png)|*.png" 
			+ "|Tag Image File Format (*.tif)|*.tif;*.tiff" 
			+ "|Windows Metafile (*.wmf)|*.wmf" 
			+ "|Enhanced Metafile (*.emf)|*.emf" 
			+ "|All Files (*.*)|*.*"; 

		if (OFD1.ShowDialog() == DialogResult.OK) 
		{ 
			DialogFileName = OFD1.FileName; 
			if (BGlobals.BasisBitmap != null) 
			{ 
				BGlobals.BasisBitmap.Dispose(); 
				BGlobals.BasisBitmap = null; 
			} 

			if (BGlobals.BitmapGrafik != null) 
			{ 
				BGlobals.BitmapGrafik.Dispose(); 
				BGlobals.BitmapGrafik = null; 
			} 

			try 
			{ 
				BGlobals.BasisBitmap = new Bitmap(OFD1.FileName); 
				// An image with a colour table (GIF, some PNG and BMP files) takes no Graphics, so
				// it is copied into a bitmap of the default format, which releases the file.
				if ((BGlobals.BasisBitmap.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) 
				{ 
					Bitmap Palettenbild = BGlobals.BasisBitmap; 
					// The Bitmap(Image) copy has a 32-bit ARGB format, which can take a Graphics.
					BGlobals.BasisBitmap = new Bitmap(Palettenbild); 
					Palettenbild.Dispose(); 
				} 
				BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap); 
				BGlobals.Image_Anzeige = true; 
				// Repaints at once, so PanelOnPaint switches to image mode and enables scrolling.
				Refresh(); 
			} 
			catch(Exception exc) 
			{ 
				Ausnahmeprotokollierung(exc,  true); 
				MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
				if (BGlobals.BasisBitmap != null) 
				{ 
					BGlobals.BasisBitmap.Dispose(); 
					BGlobals.BasisBitmap = null; 
				} 
				
				if (BGlobals.BitmapGrafik != null) 
				{ 
					BGlobals.BitmapGrafik.Dispose(); 
					BGlobals.BitmapGrafik = null; 
				} 
				BGlobals.Image_Anzeige = false; 
				PanelOnResize(BGlobals.FormPanel, EventArgs.Empty); 
			} 
		} 
	} 
	#endregion 
} 
} 
