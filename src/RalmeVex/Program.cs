using System;
using System.Windows.Forms;

namespace RalmeVex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This is subscribed before Run so that UI-thread exceptions show a dialog instead of
            // ending the process. Choosing Abort in that dialog exits the application.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                {
                    Application.Exit();
                }
            };
            Application.Run(new FormMain());
        }
    }
}
