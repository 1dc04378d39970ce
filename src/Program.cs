using System;
using System.Windows.Forms;

namespace GalviVik
{
    /// <summary>
    /// The program's start.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Opens the main window and, once it is up, shows a notice for each pair of arguments
        /// "name state" (1 signed in, 0 signed out).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            frm_MainForm mainForm = new frm_MainForm();
            mainForm.Shown += delegate
            {
                for (int i = 0; i + 1 < args.Length; i += 2)
                {
                    mainForm.ShowInform(int.Parse(args[i + 1]), args[i]);
                }
            };
            Application.Run(mainForm);
        }
    }
}
