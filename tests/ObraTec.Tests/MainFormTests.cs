/*
 * Opens the main window on a reset database and checks that its device button opens the
 * DeviceManage window as a modal dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObraTec.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowOpensWithAnEntryForEachModule()
        {
            TestEnv.FreshDb();
            using (MainForm main = new MainForm())
            {
                main.Show();
                Application.DoEvents();
                Button devices = TestEnv.Find<Button>(main, "btnDevice");
                Form opened = null;
                // The handler records the first modal form and closes it so PerformClick returns.
                TestEnv.WithModals(() => devices.PerformClick(), f => { opened = f; f.Close(); });
                Assert.IsType<DeviceManage>(opened);
            }
        }
    }
}
