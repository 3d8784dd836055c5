namespace ObraTec
{
    using ObraTec.ObraTecEdit;
    using ObraTec.Properties;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        private static Mutex mutex;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            StaticFuncs.InitDataLink();
            // Named system-wide and kept in a static field. While one copy holds it, another
            // copy's WaitOne(0) fails at once, and that copy only shows a notice.
            mutex = new Mutex(true, "ObraTec");
            if (mutex.WaitOne(0, false))
            {
                Application.Run(new MainForm());
            }
            else
            {
                MessageBox.Show(Resources.program_is_runing, Resources.str_hint, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();
            }
        }
    }
}
