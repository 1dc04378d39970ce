using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalviVik
{
    /// <summary>
    /// The program's main window: shows contacts' notices and opens the chats with them.
    /// </summary>
    public class frm_MainForm : System.Windows.Forms.Form
    {
        private frm_Inform inform;
        private Dictionary<string, Form> chatForms = new Dictionary<string, Form>();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public frm_MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Shows a contact's notice (popUpState 1 signed in, 0 signed out) at the bottom right of
        /// the screen, or adds it to the notice that is still up.
        /// </summary>
        public void ShowInform(int popUpState, string userName)
        {
            if (inform == null || inform.IsDisposed)
            {
                inform = new frm_Inform(this, popUpState, userName);
                inform.Tag = userName;
            }
            else
            {
                inform.PopUpState = popUpState;
                inform.UserName = userName;
                inform.AddLink();
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            inform.Location = new Point(area.Right - inform.Width, area.Bottom - inform.Height);
            inform.Show();
        }

        /// <summary>
        /// Opens the chat window with a contact the first time, and brings it forward after that.
        /// </summary>
        public void ChatFormActivate(string userName)
        {
            Form chatForm;
            if (!chatForms.TryGetValue(userName, out chatForm) || chatForm.IsDisposed)
            {
                chatForm = new Form();
                chatForm.Text = userName;
                chatForms[userName] = chatForm;
                chatForm.Show();
            }
            chatForm.Activate();
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // frm_MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 461);
            this.Name = "frm_MainForm";
            this.Text = "Chat Online";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
