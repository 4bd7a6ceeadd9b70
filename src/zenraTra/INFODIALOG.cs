/*
 * A small fixed-border information window: a read-only, multiline, bold text box that callers fill
 * through the public Info_TextBox, above an OK button. The OK button is the AcceptButton and
 * returns DialogResult.OK, so Enter or a click closes a modal ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    /// <summary>
    /// Info dialog with a read-only text box and an OK button whose DialogResult.OK closes a
    /// modal ShowDialog call. Kontrollmethode shows it with the trial notice.
    /// </summary>
    public class INFODIALOG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Language code 1 to 6 of the caller, kept like in UEBERDIALOG.
        /// </summary>
        private int Language;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button OK_Button;
        public System.Windows.Forms.TextBox Info_TextBox;

        public INFODIALOG(int User_Language)
        {
            Language = User_Language;
            InitializeComponent();
        }
        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from the finalizer;
        /// the base class then releases the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.Info_TextBox = new System.Windows.Forms.TextBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Info_TextBox
            // 
            this.Info_TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.Info_TextBox.Font = new System.Drawing.Font("Arial", 9.75F, (System.Drawing.FontStyle.Bold));
            this.Info_TextBox.Location = new System.Drawing.Point(12, 12);
            this.Info_TextBox.Multiline = true;
            this.Info_TextBox.Name = "Info_TextBox";
            this.Info_TextBox.ReadOnly = true;
            this.Info_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Info_TextBox.Size = new System.Drawing.Size(230, 166);
            this.Info_TextBox.TabIndex = 0;
            this.Info_TextBox.TabStop = false;
            this.Info_TextBox.Text = "Info";
            this.Info_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Location = new System.Drawing.Point(100, 191);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(54, 23);
            this.OK_Button.TabIndex = 1;
            this.OK_Button.Text = "OK";
            // 
            // INFODIALOG
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(254, 226);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Info_TextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INFODIALOG";
            this.Text = "Info";
            this.ResumeLayout(false);

        }
    }
}
