using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MibeVio.Tests
{
    public class FormMainTests
    {
        static void WriteImageList(Harness h, params string[] files)
        {
            string list = "";
            foreach (string f in files)
                list += "<FileName>" + f + "</FileName>";
            File.WriteAllText(h.ConfigFile, "<MibeVioSettings><StilImageEngine>&lt;LPRSettings&gt;&lt;Countries&gt;GB&lt;/Countries&gt;&lt;/LPRSettings&gt;</StilImageEngine><ImageList>" + list + "</ImageList></MibeVioSettings>");
        }

        static bool WorkerDone(Harness h)
        {
            Thread t = Harness.Field<Thread>(h.Form, "workerThreadStillImage");
            return t != null && !t.IsAlive;
        }

        [Fact]
        public void StartShowsVersionAndWritesSettingsFile()
        {
            using (Harness h = new Harness())
            {
                FormMain form = h.Start();
                Assert.Equal("DTK LPR SDK Demo" + (IntPtr.Size == 8 ? " (x64)" : " (x86)") + " Version: " + new DTK.LPR.LPRUtils().LibraryVersion, form.Text);
                Assert.True(File.Exists(h.ConfigFile));
            }
        }

        [Fact]
        public void StillImageStartReadsEveryRow()
        {
            using (Harness h = new Harness())
            {
                string two = h.Picture("two.png", "ABC 123", "XYZ 789");
                string lines = h.Picture("lines.png", "AB 12\nCDE 345");
                string gone = h.Picture("gone.png", "GON 404");
                WriteImageList(h, two, lines, gone);
                h.Start();
                File.Delete(gone);

                h.Find<Button>("btnStartStill").PerformClick();
                Assert.True(Harness.WaitFor(() => WorkerDone(h)));
                Harness.Pump(200);

                DataGridView grid = h.Find<DataGridView>("dataGridViewImages");
                Assert.Equal("ABC 123 (GB), XYZ 789 (GB)", grid.Rows[0].Cells["colResult"].Value);
                Assert.Equal("AB 12 [CDE 345] (GB)", grid.Rows[1].Cells["colResult"].Value);
                Assert.Equal("<File not found>", grid.Rows[2].Cells["colResult"].Value);
                System.Drawing.Image crops = (System.Drawing.Image)grid.Rows[0].Cells["colImage"].Value;
                // Two crops side by side: wider than either plate's text.
                Assert.True(crops.Width > 500 && crops.Height < 100);
                Assert.NotNull(grid.Rows[0].Cells["colTime"].Value);
                Assert.Equal("0", grid.Rows[2].Cells["colTime"].Value);
            }
        }
    }
}
