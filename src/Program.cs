/*
 * Shows the login dialog modally and starts the main window's message loop only when that dialog
 * closes with DialogResult.OK; otherwise Main returns and the application ends.
 */
using System;
using System.Windows.Forms;
using TXFFC.form;

namespace TXFFC {
    static class Program {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoginForm loginForm = new LoginForm();
            loginForm.ShowDialog();
            if (loginForm.DialogResult == DialogResult.OK) {
                Application.Run(new MainForm());
            }
        }
    }
}
