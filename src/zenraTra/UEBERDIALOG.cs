/*
 * Shows a fixed-size dialog with a read-only multiline text box and two buttons. The constructors
 * store a language code (1 by default) before building the controls, and that code later picks the
 * web page the WWW button opens. The text box is public so the caller can fill in its text, and
 * the OK button closes the dialog with an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    public class UEBERDIALOG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Language code; values 1 to 6 each select a page in WWW_Button_Click, and any other value
        /// makes that button do nothing.
        /// </summary>
        private int Language;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button WWW_Button;
        public System.Windows.Forms.TextBox Ueber_TextBox;

        public UEBERDIALOG()
        {
            Language = 1;
            InitializeComponent();
        }
        public UEBERDIALOG(int User_Language)
        {
            Language = User_Language;
            InitializeComponent();
        }
        /// <summary>
        /// Starts an external browser process on the page matching Language; any exception from
        /// starting it is caught and dropped, so the user sees no error.
        /// </summary>
        private void WWW_Button_Click(object sender, System.EventArgs e)
        {
            try
            {
                switch (Language)
                {
                    case 1:
                        System.Diagnostics.Process.Start("IExplore.exe", "www.vendor.example/Entwicklung.htm");
                        break;
                    case 2:
                        System.Diagnostics.Process.Start("IExplore.exe", "www.vendor.example/English/Development.htm");
                        break;
                    case 3:
                        System.Diagnostics.Process.Start("IExplore.exe", "www.vendor.example/Spanish/Development.htm");
                        break;
                    case 4:
                        System.Diagnostics.Process.Start("IExplore.exe", "www.vendor.example/Portuguese/Development.htm");
                        break;
                    case 5:
                        System.Diagnostics.Process.Start("IExplore.exe", "www.vendor.example/Italian/Development.htm");
                        break;
                    case 6:
                        System.Diagnostics.Process.Start("IExplore.exe", "www.vendor.example/French/Development.htm");
                        break;
                }
            }
            catch
            { }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Because OK_Button has DialogResult set to OK, ShowDialog closes and returns OK without a
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.Ueber_TextBox = new System.Windows.Forms.TextBox();
            this.WWW_Button = new System.Windows.Forms.Button();
            this.OK_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Ueber_TextBox
            // 
            this.Ueber_TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.Ueber_TextBox.Font = new System.Drawing.Font("Arial", 9.75F, (System.Drawing.FontStyle.Bold));
            this.Ueber_TextBox.Location = new System.Drawing.Point(12, 12);
            this.Ueber_TextBox.Multiline = true;
            this.Ueber_TextBox.Name = "Ueber_TextBox";
            this.Ueber_TextBox.ReadOnly = true;
            this.Ueber_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Ueber_TextBox.Size = new System.Drawing.Size(230, 166);
            this.Ueber_TextBox.TabIndex = 0;
            this.Ueber_TextBox.TabStop = false;
            this.Ueber_TextBox.Text = "Beschreibung";
            this.Ueber_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WWW_Button
            // 
            this.WWW_Button.Location = new System.Drawing.Point(37, 191);
            this.WWW_Button.Name = "WWW_Button";
            this.WWW_Button.Size = new System.Drawing.Size(54, 23);
            this.WWW_Button.TabIndex = 1;
            this.WWW_Button.Text = "WWW";
            this.WWW_Button.Click += new System.EventHandler(this.WWW_Button_Click);
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Location = new System.Drawing.Point(157, 191);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(54, 23);
            this.OK_Button.TabIndex = 2;
            this.OK_Button.Text = "OK";
            // 
            // UEBERDIALOG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(254, 226);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.WWW_Button);
            this.Controls.Add(this.Ueber_TextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UEBERDIALOG";
            this.Text = "Ueber";
            this.ResumeLayout(false);

        }
    }
}
