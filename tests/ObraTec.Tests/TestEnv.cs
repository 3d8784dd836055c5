using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace ObraTec.Tests
{
    /// <summary>
    /// A fresh database file per test (made from the shipped schema.sql), and a way to answer the
    /// dialogs that the forms open modally.
    /// </summary>
    public static class TestEnv
    {
        public static string FreshDb()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obratec-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"), Path.Combine(dir, "schema.sql"));
            ConstClass.APP_PATH = AppDomain.CurrentDomain.BaseDirectory;
            ConstClass.STR_ACCESS_CONN = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "test.mdb");
            return dir;
        }

        /// <summary>A loopback port that nothing listens on, for a stand-in scale.</summary>
        public static int FreePort()
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Runs act; each modal form (a dialog or a MessageBox) that opens meanwhile is handed to
        /// onModal once, which must fill it in and close it.
        /// </summary>
        public static void WithModals(Action act, Action<Form> onModal)
        {
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.Visible && seen.Add(f))
                    {
                        // Posted, so that the timer keeps ticking while onModal opens further dialogs.
                        Form form = f;
                        form.BeginInvoke((Action)(() => onModal(form)));
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>The message of a MessageBox form, or the form's own Text for a dialog.</summary>
        public static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi != null ? (string)fi.GetValue(f) : f.Text;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        public static void Click(Control parent, string buttonName)
        {
            Find<Button>(parent, buttonName).PerformClick();
        }

        public static T Call<T>(object target, string method, params object[] args)
        {
            return (T)target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }
    }
}
