/*
 * Starts the application as a single instance. It enables visual styles and initializes the data
 * link. It runs MainForm only if both the named mutex and the temp-file lock are obtained;
 * otherwise it shows an already-running message and exits.
 */
namespace ObraTec
{
    using ObraTec.ObraTecEdit;
    using ObraTec.Properties;
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// The mutex and the lock file sit in static fields so they stay referenced, and so stay
        /// held, for the life of the process.
        /// </summary>
        private static Mutex mutex;
        private static FileStream instanceLock;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            StaticFuncs.InitDataLink();
            // Where the named mutex is shared between processes, a second copy is not granted
            // initial ownership and WaitOne(0) returns false at once. LockInstance is tried only
            // when that check passes.
            mutex = new Mutex(true, "ObraTec");
            if (mutex.WaitOne(0, false) && LockInstance())
            {
                Application.Run(new MainForm());
            }
            else
            {
                MessageBox.Show(Resources.program_is_runing, Resources.str_hint, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();
            }
        }

        // Mono keeps a named Mutex inside one process, so every copy also locks one shared file;
        // the lock holds until this copy exits.
        private static bool LockInstance()
        {
            try
            {
                instanceLock = new FileStream(Path.Combine(Path.GetTempPath(), "ObraTec.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                instanceLock.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
