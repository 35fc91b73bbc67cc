/*
 * Runs the main window through Harness against a settings file that each test writes or leaves for
 * the form to create, and checks still-image reading, picture selection and dragging, engine
 * settings, the saved image list, the licence tab and key toggles. Reading runs on the form's
 * workerThreadStillImage, so a test clicks Start, polls that thread through reflection until it
 * ends, then pumps messages before it reads the grid.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MibeVio.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// The engine settings are themselves XML, stored escaped as the text of StilImageEngine,
        /// with GB as country; file names go in unescaped, so paths must hold no XML markup
        /// characters.
        /// </summary>
        static void WriteImageList(Harness h, params string[] files)
        {
            string list = "";
            foreach (string f in files)
                list += "<FileName>" + f + "</FileName>";
            File.WriteAllText(h.ConfigFile, "<MibeVioSettings><StilImageEngine>&lt;LPRSettings&gt;&lt;Countries&gt;GB&lt;/Countries&gt;&lt;/LPRSettings&gt;</StilImageEngine><ImageList>" + list + "</ImageList></MibeVioSettings>");
        }

        /// <summary>
        /// Stays false until the worker thread exists and has ended; the field is null before the
        /// first Start click.
        /// </summary>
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
                // The title ends with (x64) for 8-byte pointers or (x86) otherwise, then the
                // engine library's version.
                Assert.Equal("DTK LPR SDK Demo" + (IntPtr.Size == 8 ? " (x64)" : " (x86)") + " Version: " + new DTK.LPR.LPRUtils().LibraryVersion, form.Text);
                // No settings file is written first, so this shows the form creates one itself.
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
                // The list was loaded at Start, so the row stays but the file is gone when the
                // worker reaches it.
                File.Delete(gone);

                h.Find<Button>("btnStartStill").PerformClick();
                Assert.True(Harness.WaitFor(() => WorkerDone(h)));
                // Lets grid updates that the worker posted to the UI thread run before the cells
                // are read.
                Harness.Pump(200);

                DataGridView grid = h.Find<DataGridView>("dataGridViewImages");
                // Plates of one picture are joined by a comma, each with its country in
                // parentheses; a plate's second line follows in square brackets.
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

        [Fact]
        public void StopHaltsAfterCurrentPicture()
        {
            using (Harness h = new Harness())
            {
                string one = h.Picture("one.png", "ABC 123");
                WriteImageList(h, one, one, one);
                h.Start();

                h.Find<Button>("btnStartStill").PerformClick();
                // Stop comes right after Start, while the worker is still on an early row, so the
                // last of the three rows must stay unread.
                h.Find<Button>("btnStopStill").PerformClick();
                Assert.True(Harness.WaitFor(() => WorkerDone(h)));
                Harness.Pump(200);

                Assert.Null(h.Find<DataGridView>("dataGridViewImages").Rows[2].Cells["colResult"].Value);
            }
        }

        [Fact]
        public void SelectedRowShowsPictureAndClearEmptiesAll()
        {
            using (Harness h = new Harness())
            {
                WriteImageList(h, h.Picture("a.png", "ABC 123"), h.Picture("b.png", "XYZ 789"));
                h.Start();
                DataGridView grid = h.Find<DataGridView>("dataGridViewImages");
                PictureBox picture = h.Find<PictureBox>("pictureBox1");
                // Selecting a row loads its picture, 800 by 370, into the box.
                grid.Rows[1].Selected = true;
                Assert.Equal(800, picture.Image.Width);

                h.Find<Button>("btnClear").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                Assert.Null(picture.Image);
            }
        }

        /// <summary>
        /// Raises the control's mouse event by invoking its protected On handler with a left-button
        /// event at (x, y), without a real pointer.
        /// </summary>
        static void Mouse(Control c, string name, int x, int y)
        {
            typeof(Control).GetMethod("On" + name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void DragOnPictureShowsRectangleInImagePixels()
        {
            using (Harness h = new Harness())
            {
                WriteImageList(h, h.Picture("a.png", "ABC 123"));
                h.Start();
                h.Find<DataGridView>("dataGridViewImages").Rows[0].Selected = true;
                PictureBox picture = h.Find<PictureBox>("pictureBox1");
                // The image is 800x370: in a 1000x370 box it is shown at its size, 100 px in.
                picture.Dock = DockStyle.None;
                picture.Size = new System.Drawing.Size(1000, 370);

                // Box x 110 maps to image x 10, and the release at (209, 69) maps to (109, 69);
                // the size counts both end pixels: 109 - 10 + 1 = 100 and 69 - 20 + 1 = 50.
                Mouse(picture, "MouseDown", 110, 20);
                Mouse(picture, "MouseMove", 150, 40);
                Mouse(picture, "MouseUp", 209, 69);

                Assert.Equal("Rectangle:\r\nx=10, y=20\r\nw=100, h=50", h.Find<Label>("labelSelectionRect").Text);
                // The rectangle is drawn into the shown image in green, starting at its top-left
                // pixel.
                Assert.Equal(System.Drawing.Color.Green.ToArgb(), ((System.Drawing.Bitmap)picture.Image).GetPixel(10, 20).ToArgb());
            }
        }

        [Fact]
        public void EngineSettingsChangeIsUsedAndKept()
        {
            using (Harness h = new Harness())
            {
                WriteImageList(h, h.Picture("a.png", "ABC 123"));
                h.Start();
                Harness.Modal(h.Find<Button>("btnEngineSettings"), dlg =>
                {
                    DTK.LPR.LPRSettings settings = (DTK.LPR.LPRSettings)((PropertyGrid)dlg.Controls.Find("propertyGridSettings", true)[0]).SelectedObject;
                    settings.Countries = "DE";
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                // The form is started again, so DE must have been saved and loaded back in place
                // of the GB written above.
                h.Close();

                h.Start();
                h.Find<Button>("btnStartStill").PerformClick();
                Assert.True(Harness.WaitFor(() => WorkerDone(h)));
                Harness.Pump(200);
                Assert.Equal("ABC 123 (DE)", h.Find<DataGridView>("dataGridViewImages").Rows[0].Cells["colResult"].Value);
            }
        }

        [Fact]
        public void EngineSettingsCancelPutsSettingsBack()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                DTK.LPR.LPRSettings settings = null;
                Harness.Modal(h.Find<Button>("btnEngineSettings"), dlg =>
                {
                    settings = (DTK.LPR.LPRSettings)((PropertyGrid)dlg.Controls.Find("propertyGridSettings", true)[0]).SelectedObject;
                    settings.MinPlateWidth = 5000;
                    ((Button)dlg.Controls.Find("btnCancel", true)[0]).PerformClick();
                });
                // Cancel restores the very object the grid edited, back to the 40 pixels that
                // LPRSettings starts with.
                Assert.Equal(40, settings.MinPlateWidth);
            }
        }

        [Fact]
        public void ClosingSavesImageListForNextStart()
        {
            using (Harness h = new Harness())
            {
                string a = h.Picture("a.png", "ABC 123");
                string b = h.Picture("b.png", "XYZ 789");
                WriteImageList(h, a, b);
                h.Start();
                h.Close();
                // b.png is deleted only after closing; the restarted form still lists it, with the
                // full path in the row's Tag and just the name in the cell.
                File.Delete(b);

                h.Start();
                DataGridView grid = h.Find<DataGridView>("dataGridViewImages");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(b, grid.Rows[1].Tag);
                Assert.Equal("b.png", grid.Rows[1].Cells["colFileName"].Value);
            }
        }

        [Fact]
        public void LicenseTabRefusesEveryActivation()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                Assert.Equal("No Runtime License", h.Find<TextBox>("txtLicense").Text);
                Button activate = h.Find<Button>("btnActivate");
                TextBox key = h.Find<TextBox>("txtLicenseKey");
                Assert.Equal("Please enter a valid license key\n", Harness.Modal(activate));

                key.Text = "KEY-1234";
                // The refusal code 1 is shown as eight hex digits.
                Assert.Equal("License activation failed with error code 0x00000001\n", Harness.Modal(activate));
                h.Find<Button>("btnRequestTrial").PerformClick();
                // The refused trial request hands back an empty key, yet the typed key stays.
                Assert.Equal("KEY-1234", key.Text);

                string systemId = null, refused = null;
                // A second Modal inside the dialog answers the message box its Activate button
                // opens, then the dialog is closed so the outer Modal returns.
                Harness.Modal(h.Find<Button>("btnActivateOffline"), dlg =>
                {
                    systemId = ((TextBox)dlg.Controls.Find("txtSystemID", true)[0]).Text;
                    Button offline = (Button)dlg.Controls.Find("btnActivate", true)[0];
                    ((TextBox)dlg.Controls.Find("txtActivationCode", true)[0]).Text = "CODE";
                    refused = Harness.Modal(offline);
                    dlg.Close();
                });
                // The dialog shows the ID the shared manager hashes from machine name, user and
                // processor count.
                Assert.Equal(FormMain.licManager.GetSystemID(), systemId);
                Assert.Equal("License activation failed with error code 0x00000001\n", refused);
                Assert.Equal("No Runtime License", h.Find<TextBox>("txtLicense").Text);
            }
        }

        [Fact]
        public void HelpAndRightToLeft()
        {
            using (Harness h = new Harness())
            {
                FormMain form = h.Start();
                Assert.Equal("Unable to find help file.\n", Harness.Modal(h.Find<Button>("btnHelp")));

                // OnKeyDown is protected, so it is invoked on the form through reflection; each
                // Ctrl+R flips RightToLeft.
                System.Reflection.MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                keyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.R | Keys.Control) });
                Assert.Equal(RightToLeft.Yes, form.RightToLeft);
                keyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.R | Keys.Control) });
                Assert.Equal(RightToLeft.No, form.RightToLeft);
            }
        }
    }
}
