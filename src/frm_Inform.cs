/*
 * A popup notice announcing that a user has logged in or out. The constructor writes the first
 * notice into the designer label, and each AddLink call stacks another notice below it and grows
 * the form to fit. When the form loads, a background thread waits thirty seconds and then closes
 * it. Clicking the first notice asks the main form to bring up a chat window, keyed by this form's
 * Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace GalviVik
{
	/// <summary>
	/// Summary description for frm_Inform.
	/// </summary>
    public class frm_Inform : System.Windows.Forms.Form
    {
        private string userName;

        private System.Windows.Forms.LinkLabel llbl_UserInform;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Thread closeThread;
        private frm_MainForm mainForm;
        private int popUpState;
        private int longestTextLength;

        /// <summary>
        /// Constructor
        /// </summary>
        public frm_Inform()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// A _popUpState of 1 gives a clickable login notice, and 0 gives a disabled logout notice.
        /// Any other value leaves the designer's placeholder text.
        /// </summary>
        public frm_Inform(frm_MainForm _mainForm, int _popUpState, string username)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            userName = username;
            mainForm = _mainForm;
            PopUpState = _popUpState;
            if (popUpState == 1)
            {
                llbl_UserInform.Text = userName + " đăng nhập";
            }
            else if (popUpState == 0)
            {
                llbl_UserInform.Text = userName + " đăng xuất";
                llbl_UserInform.Enabled = false;
            }
            // longestTextLength holds the longest notice text in characters, e.g. "An đăng nhập" gives 12.
            longestTextLength = llbl_UserInform.Text.Length;
        }
        public int LongestTextLength
        {
            get { return longestTextLength; }
        }
        public int PopUpState
        {
            set { popUpState = value; }
            get { return popUpState; }
        }
        public string UserName
        {
            set { userName = value; }
            get { return userName; }
        }

        private void frm_Inform_Load(object sender, System.EventArgs e)
        {
            closeThread = new Thread(new ThreadStart(CloseInform));
            closeThread.IsBackground = true;
            closeThread.Start();
        }
        /// <summary>
        /// Reads the current UserName and PopUpState, so set both before each call to describe the
        /// new notice.
        /// </summary>
        public void AddLink()
        {
            LinkLabel llb;

            llb = new LinkLabel();
            // Placing the label at the current client height puts it just below every earlier
            // notice.
            llb.Location = new Point(0, this.ClientSize.Height);
            if (popUpState == 1)
            {
                llb.Text = UserName + " đăng nhập";
            }
            else if (popUpState == 0)
            {
                llb.Text = UserName + " đăng xuất";
                llb.Enabled = false;
            }
            
            llb.AutoSize = true;
            llb.Anchor = AnchorStyles.Right;
            llb.TextAlign = ContentAlignment.MiddleCenter;
            // Keeps longestTextLength at the longest text so far rather than the latest.
            if (llb.Text.Length > longestTextLength)
                longestTextLength = llb.Text.Length;
            this.Controls.Add(llb);
            // Stretches the form down to the new label's bottom edge. For example, if the form is
            // 25 tall and the label is 23 tall, the form becomes 48.
            this.ClientSize = new Size(this.ClientSize.Width, llb.Bottom);
        }

        #region CloseInform
        /// <summary>
        /// Runs on the background thread started in frm_Inform_Load. IsBackground means a pending
        /// sleep does not keep the process alive.
        /// </summary>
        private void CloseInform()
        {
            Thread.Sleep(30000);
            this.Close();

        }
        #endregion

        private void frm_Inform_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        private void llbl_UserInform_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Tag must be set before the user clicks, because ToString is called on it.
            mainForm.ChatFormActivate(this.Tag.ToString());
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Inform));
            this.llbl_UserInform = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // llbl_UserInform
            // 
            this.llbl_UserInform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llbl_UserInform.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.llbl_UserInform.Location = new System.Drawing.Point(0, 0);
            this.llbl_UserInform.Name = "llbl_UserInform";
            this.llbl_UserInform.Size = new System.Drawing.Size(184, 25);
            this.llbl_UserInform.TabIndex = 0;
            this.llbl_UserInform.TabStop = true;
            this.llbl_UserInform.Text = "linkLabel1";
            this.llbl_UserInform.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl_UserInform.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbl_UserInform_LinkClicked);
            // 
            // frm_Inform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(184, 25);
            this.Controls.Add(this.llbl_UserInform);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Inform";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Chat Online";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_Inform_FormClosing);
            this.Load += new System.EventHandler(this.frm_Inform_Load);
            this.ResumeLayout(false);

        }
		#endregion
	}
}

internal delegate void NonParam();
