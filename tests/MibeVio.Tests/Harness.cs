using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MibeVio.Tests
{
    /// <summary>
    /// Runs FormMain as Program does, with ApplicationData pointed at a folder of the test's own.
    /// </summary>
    public class Harness : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mibevio-" + Guid.NewGuid().ToString("N"));
        public FormMain Form;

        public Harness()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Dir);
        }

        public string ConfigFile { get { return Path.Combine(Dir, "MibeVio.xml"); } }

        public FormMain Start()
        {
            Form = new FormMain();
            Form.Show();
            Pump(200);
            return Form;
        }

        public void Close()
        {
            Form.Close();
            Pump(100);
            Form = null;
        }

        /// <summary>
        /// Finds a control by name and brings its tab to the front, as PerformClick needs.
        /// </summary>
        public T Find<T>(string name) where T : Control
        {
            Control c = Form.Controls.Find(name, true)[0];
            for (Control p = c; p != null; p = p.Parent)
                if (p is TabPage)
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            return (T)c;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static bool WaitFor(Func<bool> done, int ms = 60000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
                Pump(20);
            return done();
        }

        /// <summary>
        /// Clicks a button that opens a modal window, and hands that window to onDialog, which
        /// closes it. Returns the text of a message box instead.
        /// </summary>
        public static string Modal(Button button, Action<Form> onDialog = null)
        {
            string shown = "";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // The window opened last is the one on top.
                Form top = null;
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible)
                        top = f;
                if (top == null)
                    return;
                timer.Stop();
                if (top.GetType().Name == "MessageBoxForm")
                {
                    shown += Field<string>(top, "msgbox_text") + "\n";
                    top.Close();
                }
                else if (onDialog != null)
                    onDialog(top);
                else
                    top.Close();
            };
            timer.Start();
            button.PerformClick();
            // A window may also open later, from a worker's BeginInvoke.
            WaitFor(() => !timer.Enabled, 10000);
            timer.Stop();
            return shown;
        }

        /// <summary>
        /// A light picture with a white plate for each text: dark letters, one line a text line.
        /// </summary>
        public string Picture(string name, params string[] plates)
        {
            string file = Path.Combine(Dir, name);
            using (Bitmap bmp = new Bitmap(800, 170 + 200 * plates.Length))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font("DejaVu Sans", 60, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.Clear(Color.FromArgb(217, 217, 217));
                for (int i = 0; i < plates.Length; i++)
                {
                    string[] lines = plates[i].Split('\n');
                    g.FillRectangle(Brushes.White, 100 + 150 * i, 80 + 200 * i, 420, 20 + 90 * lines.Length);
                    for (int l = 0; l < lines.Length; l++)
                        g.DrawString(lines[l], font, Brushes.Black, 120 + 150 * i, 95 + 200 * i + 90 * l);
                }
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        public void Dispose()
        {
            if (Form != null)
                Close();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
