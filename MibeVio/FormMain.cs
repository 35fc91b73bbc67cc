/*
 * Runs a demo window for reading license plates, with three tabs: a video view hosted in a
 * separate control, a still-image batch over a grid of files, and license management. On load it
 * creates the engine and restores the video settings, engine settings and file list from an XML
 * file in the user's application-data folder, seeding that file from an embedded resource the
 * first time; the same file is rewritten on close and after the settings dialog is accepted.
 * Still-image runs happen on a worker thread that walks the grid rows and posts each result back
 * to the UI thread with BeginInvoke. A timer polls that thread to enable or disable buttons, and
 * the close handler raises the exit flag and waits for the thread to end. In the picture box the
 * user can drag a rectangle whose bounds are mapped from control coordinates to image pixels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DTK.LPR;
using System.Xml;
using System.Reflection;


namespace MibeVio
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Created in FormMain_Load, not here, so LoadConfig, which writes engine.Settings, must
        /// run after that assignment; the worker thread uses this same instance for every file.
        /// </summary>
        LPREngine engine;
        /// <summary>
        /// Supplies the library version for the title bar and turns the numeric country code of
        /// each plate into the short string shown in the results.
        /// </summary>
        LPRUtils utils = new LPRUtils();
        /// <summary>
        /// Static, so it is shared by every FormMain instance and reachable as FormMain.licManager;
        /// ShowLicenseInfo and the trial and online-activation buttons all go through it.
        /// </summary>
        public static LicManager licManager = new LicManager();

        /// <summary>
        /// Constructed here but only added to the video tab and started in FormMain_Load; its
        /// LoadConfig and GetConfig strings round-trip through the VideoModeConfiguration element.
        /// </summary>
        private VideoModeControl videoModeControl = new VideoModeControl();
        /// <summary>
        /// Per-user file; LoadConfig creates it when absent and SaveConfig overwrites it entirely
        /// each time.
        /// </summary>
        string configFilePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "MibeVio.xml");
        /// <summary>
        /// Point.Empty, that is (0,0), means no drag is in progress: MouseDown sets it, MouseUp
        /// resets it, and MouseMove draws only while it differs, so a press exactly at the
        /// control's top-left corner counts as no drag.
        /// </summary>
        System.Drawing.Point dragStartPoint = System.Drawing.Point.Empty;
        /// <summary>
        /// Held in picture-box client coordinates, not image pixels; DrawRectangle converts it.
        /// Empty means nothing has been selected yet.
        /// </summary>
        Rectangle selectionRect = Rectangle.Empty;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // KeyPreview routes key presses to FormMain_KeyDown before the focused child control,
            // so Ctrl+R works whichever control has focus.
            this.KeyPreview = true;

            // The engine must exist before LoadConfig, which applies the stored StilImageEngine
            // XML to engine.Settings.
            engine = new LPREngine();

            LoadConfig();
            ShowLicenseInfo();

            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the title shows which
            // native build is loaded.
            this.Text += (IntPtr.Size == 8 ? " (x64)" : " (x86)") + " Version: " + utils.LibraryVersion;

            // While header visual styles are on, the header colors set in the designer's
            // ColumnHeadersDefaultCellStyle are not used.
            dataGridViewImages.EnableHeadersVisualStyles = false;
            // With NullValue null, an image cell without a value stays blank instead of showing
            // the default missing-image icon.
            dataGridViewImages.Columns["colImage"].DefaultCellStyle.NullValue = null;

            // The video control is docked into its tab at run time and started immediately, after
            // LoadConfig has passed it its stored settings.
            videoModeControl.Dock = DockStyle.Fill;
            this.tabPageVideo.Controls.Add(videoModeControl);
            videoModeControl.AutoStart();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving comes before the wait, so the grid rows and engine settings are written as
            // they stand when closing begins.
            SaveConfig();

            // Worker checks the flag only between rows, so this loop blocks the UI thread until
            // the current file is done. Because the worker posts results with BeginInvoke rather
            // than Invoke, it never waits on this blocked thread and can reach the flag check.
            if (workerThreadStillImage != null)
            {
                bThreadExitFlag = true;
                while (workerThreadStillImage.IsAlive)
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// After the first-run copy, every child of the root is matched by name: unknown elements
        /// are ignored, and a repeated ImageList clears the rows again, so the last one wins.
        /// </summary>
        void LoadConfig()
        {
            // Copy config file to application data
            if (!File.Exists(configFilePath))
            {
                // The resource name is the project's default namespace followed by the file name
                // of the embedded XML.
                using (System.IO.Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("MibeVio.MibeVio.xml"))
                {
                    using (StreamReader sr = new StreamReader(s))
                    {
                        string sConfigFileContent = sr.ReadToEnd();
                        // When ProgramFilesX86 resolves to a non-empty folder, each occurrence of
                        // the plain Program Files prefix in the template is rewritten to it; for
                        // example, with C:\Program Files (x86), a path C:\Program Files\Foo
                        // becomes C:\Program Files (x86)\Foo.
                        if (System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86).Length > 0)
                        {
                            sConfigFileContent = sConfigFileContent.Replace(@"C:\Program Files\", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\");
                        }

                        File.WriteAllText(configFilePath, sConfigFileContent);
                    }
                }

            }

            if (File.Exists(configFilePath))
                {
                    XmlDocument doc = new XmlDocument();
                    // Malformed XML makes Load throw, and the exception leaves FormMain_Load.
                    doc.Load(configFilePath);
                    XmlNode root = doc.DocumentElement;
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        // Both settings elements carry their configuration as a text string, the
                        // same strings SaveConfig writes, so these element names must match
                        // SaveConfig's exactly, including StilImageEngine.
                        if (node.Name == "VideoModeConfiguration")
                            videoModeControl.LoadConfig(node.InnerText);
                        if (node.Name == "StilImageEngine")
                            engine.Settings.SetConfigXml(node.InnerText);
                        if (node.Name == "ImageList")
                        {
                            dataGridViewImages.Rows.Clear();
                            // Each child's text is a full path: the grid shows only the file name,
                            // while the row Tag keeps the path that Worker and LoadImage open.
                            // Paths are not checked here; a missing file later shows as "<File not
                            // found>" or a blank picture.
                            foreach (XmlNode image in node.ChildNodes)
                            {
                                string filename = image.InnerText;
                                int index = dataGridViewImages.Rows.Add();
                                dataGridViewImages.Rows[index].Cells["colFileName"].Value = System.IO.Path.GetFileName(filename);
                                dataGridViewImages.Rows[index].Tag = filename;
                            }
                        }
                    }
                }


        }

        /// <summary>
        /// Builds a new document whose MibeVioSettings root holds the three elements LoadConfig
        /// reads, then overwrites the file. Called on close and after the engine settings dialog
        /// returns OK.
        /// </summary>
        void SaveConfig()
        {
            // Save config back to file
            XmlDocument doc = new XmlDocument();

            // Save to xml.

            XmlNode node = doc.CreateNode(XmlNodeType.Element, "MibeVioSettings", "");

            string config = videoModeControl.GetConfig();
            XmlNode xmlconfignode = doc.CreateNode(XmlNodeType.Element, "VideoModeConfiguration", "");
            xmlconfignode.InnerText = config;
            node.AppendChild(xmlconfignode);

            // The engine settings come back as an XML string; assigning it to InnerText stores it
            // as escaped text rather than child nodes, so SetConfigXml later receives the same
            // string.
            this.engine.Settings.GetConfigXml(out config);

            xmlconfignode = doc.CreateNode(XmlNodeType.Element, "StilImageEngine", "");
            xmlconfignode.InnerText = config;
            node.AppendChild(xmlconfignode);

            // save files
            xmlconfignode = doc.CreateNode(XmlNodeType.Element, "ImageList", "");

            // Rows reach the grid only through LoadConfig and btnLoadImages_Click, and both set
            // the Tag to the full path that is written here.
            foreach (DataGridViewRow row in dataGridViewImages.Rows)
            {
                string filename = row.Tag.ToString();
                XmlNode fileNode = doc.CreateNode(XmlNodeType.Element, "FileName", "");
                fileNode.InnerText = filename;
                xmlconfignode.AppendChild(fileNode);
            }

            node.AppendChild(xmlconfignode);

            doc.AppendChild(node);
            doc.Save(configFilePath);
        }


        /// <summary>
        /// Picked files are appended to the existing rows, and duplicates are kept; FilterIndex is
        /// one-based, so 4 selects the combined All Image Files entry.
        /// </summary>
        private void btnLoadImages_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "JPEG Files|*.jpg;*.jpeg|BMP Files|*.bmp|PNG Files|*.png|All Image Files|*.jpg;*.jpeg;*.bmp;*.png";
            openFileDialog1.FilterIndex = 4;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (string filename in openFileDialog1.FileNames)
                {
                    int index = dataGridViewImages.Rows.Add();
                    dataGridViewImages.Rows[index].Cells["colFileName"].Value = System.IO.Path.GetFileName(filename);
                    dataGridViewImages.Rows[index].Tag = filename;
                }
            }

            // Runs even when the dialog was cancelled; it reloads the picture from whichever row
            // is currently selected.
            LoadImage();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dataGridViewImages.Rows.Clear();
            pictureBox1.Image = null;
            GC.Collect();
        }


        #region Still Image Process

        /// <summary>
        /// volatile so the worker sees writes made on the UI thread by Stop or by form closing;
        /// btnStartStill_Click resets it to false before each run.
        /// </summary>
        volatile bool bThreadExitFlag = false;
        /// <summary>
        /// Holds the most recent worker; timer1_Tick and FormMain_FormClosing test IsAlive on it,
        /// and the timer disables Start while it is alive.
        /// </summary>
        Thread workerThreadStillImage = null;

        /// <summary>
        /// Called at the end of Worker; off the UI thread it reposts itself through BeginInvoke, so
        /// the re-entered call runs with InvokeRequired false.
        /// </summary>
        private void ProcessFinished()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    ProcessFinished();
                }));
            }
        }

        /// <summary>
        /// Called from the worker: it reposts itself with BeginInvoke and returns at once, so the
        /// worker does not wait for the grid, and the re-entered call on the UI thread writes the
        /// three cells.
        /// </summary>
        private void SetResult(DataGridViewRow row, string text, int time, System.Drawing.Image img)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    SetResult(row, text, time, img);
                }));
                return;
            }

            row.Cells["colResult"].Value = text;
            row.Cells["colTime"].Value = time.ToString();
            row.Cells["colImage"].Value = img;

            // Scrolls only when the row index is at least the number of displayed rows; for
            // example, with 5 rows visible and row 7 updated, the first displayed row becomes 7 −
            // 5 + 2 = 4, so rows 4 to 8 show.
            int ndisplayedRows = dataGridViewImages.DisplayedRowCount(true);

            if (row.Index >= ndisplayedRows)
            {
                dataGridViewImages.FirstDisplayedScrollingRowIndex = row.Index - ndisplayedRows + 2;
            }

            // Selecting the row raises SelectionChanged, which loads that file into the picture
            // box, so the picture follows the batch as it advances.
            dataGridViewImages.ClearSelection();
            row.Selected = true;
        }

        /// <summary>
        /// Opens the file again for each plate and disposes the full bitmap once the crop has been
        /// cloned; the returned clone is a separate bitmap.
        /// </summary>
        private System.Drawing.Image GetPlateImage(string fileName, LicensePlate plate)
        {
            using (System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(fileName))
                return GetPlateImage(bmp, plate);
        }

        /// <summary>
        /// The plate cut out of the picture; a 1x1 bitmap when its bounds fall outside.
        /// </summary>
        internal static System.Drawing.Image GetPlateImage(System.Drawing.Bitmap bmp, LicensePlate plate)
        {
            // Plate bounds are inclusive, hence the +1: Left 10 and Right 109 give a width of 100.
            // Clone throws when the rectangle extends past the bitmap, and the catch turns that
            // into a 1x1 placeholder.
            Rectangle rect = new Rectangle(plate.Left, plate.Top, plate.Right - plate.Left + 1, plate.Bottom - plate.Top + 1);

            try
            {
                return bmp.Clone(rect, bmp.PixelFormat);
            }
            catch (Exception)
            {
                return new System.Drawing.Bitmap(1, 1);
            }
        }

        /// <summary>
        /// One plate as the results show it, in still-image and video mode alike.
        /// </summary>
        internal static string GetPlateText(LicensePlate p, string sCountry)
        {
            // Example: Text "AB123", Text2 "CD" and country "DE" give "AB123 [CD] (DE)"; an empty
            // Text2 or country drops its bracketed part. Neither may be null.
            return p.Text + (p.Text2.Length > 0 ? " [" + p.Text2 + "]" : "") + (sCountry.Length > 0 ? " (" + sCountry + ")" : "");
        }

        /// <summary>
        /// Walks the rows from top to bottom, making one engine call per file and testing the exit
        /// flag only before each row, so Stop takes effect after the current file.
        /// </summary>
        private void Worker()
        {
            foreach (DataGridViewRow row in dataGridViewImages.Rows)
            {
                if (bThreadExitFlag)
                {
                    break;
                }

                if (row.Tag != null)
                {
                    string fileName = row.Tag.ToString();
                    // TickCount counts milliseconds, so t ends as the time spent in ReadFromFile
                    // alone; the plate cropping after it is not included. A missing file reports
                    // 0.
                    int t = Environment.TickCount;
                    if (!File.Exists(fileName))
                        SetResult(row, "<File not found>", 0, null);
                    else
                    {
                        // ********************** DTK Call ***********************
                        List<LicensePlate> results = engine.ReadFromFile(fileName);

                        // **************  End of DTK Call**************
                        t = Environment.TickCount - t;


                        // Display results in Results Column 
                        string text = "";
                        System.Drawing.Image img = null;
                        // Plate texts are joined with ", " and crops are tiled left to right:
                        // crops of 120x30 and 100x40 give a 220x40 image, with the second starting
                        // at x 120, both at the top. With no plates the text stays empty and img
                        // stays null, so the image cell stays blank.
                        foreach (LicensePlate p in results)
                        {
                            if (text.Length > 0)
                                text += ", ";
                            string sCountry = utils.GetCountryCode(p.CountryCode);
                            text += GetPlateText(p, sCountry);
                            System.Drawing.Image img1 = GetPlateImage(fileName, p);
                            if (img == null)
                                img = img1;
                            else
                            {
                                Bitmap img2 = new Bitmap(img.Width + img1.Width, Math.Max(img.Height, img1.Height));
                                Graphics gr = Graphics.FromImage(img2);
                                gr.DrawImage(img, 0, 0);
                                gr.DrawImage(img1, img.Width, 0);
                                gr.Dispose();
                                // The previous strip and the new crop are disposed once they are
                                // drawn into the wider bitmap, so only the final image stays alive
                                // and goes to the grid cell.
                                img.Dispose();
                                img1.Dispose();
                                img = img2;
                            }
                        }

                        // ********* Display the license plate images ****************
                        // Make a concatenated image from the results
                        SetResult(row, text, t, img);
                    }
                }
            }

            ProcessFinished();
        }


        /// <summary>
        /// Each click starts a new thread over the whole grid, so rows that already have results
        /// are processed again and overwritten.
        /// </summary>
        private void btnStartStill_Click(object sender, EventArgs e)
        {
            bThreadExitFlag = false;
            workerThreadStillImage = new Thread(new ThreadStart(() => Worker()));
            workerThreadStillImage.Start();
        }

        /// <summary>
        /// Only raises the flag; the worker finishes its current file, and ProcessFinished still
        /// runs.
        /// </summary>
        private void btnStopStill_Click(object sender, EventArgs e)
        {
            bThreadExitFlag = true;
        }

        #endregion


        /// <summary>
        /// The license request runs synchronously on the UI thread behind a wait cursor. Only a
        /// success code fills the key box; any other result leaves it unchanged and shows no
        /// message.
        /// </summary>
        private void btnRequestTrial_Click(object sender, EventArgs e)
        {
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            string sLicenseKey;
            int r = licManager.RequestTrialLicense(out sLicenseKey);
            this.Cursor = oldCursor;

            if (r == (int)LicManager.LicenseActivationResults.ERR_SUCCESS)
                txtLicenseKey.Text = sLicenseKey;
        }

        /// <summary>
        /// Activates online with the trimmed key; a failure code is shown as eight hex digits, so 5
        /// appears as 0x00000005. The license panel is refreshed whatever the outcome.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (txtLicenseKey.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid license key", "Activate", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            int r = licManager.ActivateLicenseOnline(txtLicenseKey.Text.Trim());
            this.Cursor = oldCursor;

            if (r == (int)LicManager.LicenseActivationResults.ERR_SUCCESS)
            {
                MessageBox.Show("The License has been activated successfully.\nPlease restart the application in order for the changes to take effect.",
                          "Activate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtLicenseKey.Text = "";
            }
            else
            {
                MessageBox.Show("License activation failed with error code 0x" + r.ToString("X8"), "Activate", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            ShowLicenseInfo();
        }

        /// <summary>
        /// Maps the numeric license type to a description; any value outside the five listed cases
        /// reads "No Runtime License", and the key line is then left out.
        /// </summary>
        void ShowLicenseInfo()
        {
            txtLicense.Text = "";

            string licenseKey;
            int licenseType;
            DateTime expirationDate;

            licManager.GetActivatedLicenseInfo(out licenseKey, out licenseType, out expirationDate);

            string licenseDscr = "";

            switch (licenseType)
            {
                case (int)LicManager.LicenseTypes.LIC_TYPE_RUNTIME:
                    licenseDscr = "Runtime License";
                    break;
                case (int)LicManager.LicenseTypes.LIC_TYPE_RUNTIME_STILLIMAGE_ONLY:
                    licenseDscr = "Runtime License (Still Image only)";
                    break;
                case (int)LicManager.LicenseTypes.LIC_TYPE_UNLIMITED_RUNTIME:
                    licenseDscr = "Unlimited Runtime License";
                    break;
                case (int)LicManager.LicenseTypes.LIC_TYPE_UNLIMITED_RUNTIME_STILLIMAGE_ONLY:
                    licenseDscr = "Unlimited Runtime License (Still Image only)";
                    break;
                case (int)LicManager.LicenseTypes.LIC_TYPE_TRIAL:
                    licenseDscr = "Trial License";
                    // dt is today at midnight, and a trial whose expiration falls before it counts
                    // as expired. Otherwise the days left are the truncated whole days until
                    // expiration plus one: 2.5 days away shows 3, and an expiration earlier today,
                    // after midnight, gives −0.x, which truncates to 0 and shows 1.
                    DateTime dtToday = DateTime.Now;
                    DateTime dt = new DateTime(dtToday.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                    if (expirationDate < dt)
                        licenseDscr += " [expired at " + expirationDate.ToShortDateString() + "]";
                    else
                    {
                        int nDaysLeft = (int)((expirationDate - DateTime.Now).TotalDays) + 1;
                        licenseDscr += " [" + nDaysLeft.ToString() + " days left]";
                    }
                    break;
                default: 
                    licenseDscr = "No Runtime License";
                    break;
            }

            txtLicense.Text += licenseDscr;
            if (licenseDscr != "No Runtime License")
                txtLicense.Text += "\r\nKey: " + licenseKey;
        }

        /// <summary>
        /// Replaces the picture with the first selected row's file, disposing the previous image
        /// first. Because the file is read again from disk, any outline drawn on the old bitmap
        /// disappears, and DrawRectangle relies on this to erase its previous frame.
        /// </summary>
        private void LoadImage()
        {
            if (dataGridViewImages.SelectedRows.Count == 0 || dataGridViewImages.SelectedRows[0].Tag == null)
                return;
            
            string fileName = (string)dataGridViewImages.SelectedRows[0].Tag;

            if (pictureBox1.Image != null)
                pictureBox1.Image.Dispose();

            if (File.Exists(fileName))
            {
                pictureBox1.Image = Image.FromFile(fileName);
            }
            else
            {
                pictureBox1.Image = null;   
            }
        }

        private void dataGridViewImages_SelectionChanged(object sender, EventArgs e)
        {
            // The reload drops the outline from the picture, so the rectangle text is cleared with
            // it; selectionRect itself is kept.
            LoadImage();
            labelSelectionRect.Text = "";
        }

        /// <summary>
        /// Only an OK result saves, and that rewrites the whole config file, including the current
        /// grid rows and video settings.
        /// </summary>
        private void btnEngineSettings_Click(object sender, EventArgs e)
        {
            FormLPREngineSettings dlg = new FormLPREngineSettings();
            dlg.Settings = engine.Settings;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SaveConfig();
            }
        }

        /// <summary>
        /// Only Enabled is set in the designer, so the timer ticks at the default 100 ms interval.
        /// While the worker is alive, every button on the still-image panel except Stop is
        /// disabled, which keeps Clear, Load Images and Start out of reach during a run.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (workerThreadStillImage != null && workerThreadStillImage.IsAlive)
            {
                btnEngineSettings.Enabled = false;
                btnLoadImages.Enabled = false;
                btnClear.Enabled = false;
                btnStartStill.Enabled = false;
            }
            else
            {
                btnEngineSettings.Enabled = true;
                btnLoadImages.Enabled = true;
                btnClear.Enabled = true;
                btnStartStill.Enabled = true;
            }
        }

        /// <summary>
        /// Looks for the help page first under the folder above the executable, then at a fixed
        /// install path, and opens the first one found with the shell's default handler.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // is it bin, Help? (development)
            string fn = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\..\\Help\\Html\\webframe.html";
            if (File.Exists(fn))
            {
                System.Diagnostics.Process.Start(fn);
                return;
            }

            fn = "C:\\Program Files\\DTK Software\\DTK LPR SDK\\Help\\Html\\webframe.html";
            if (File.Exists(fn))
            {
                System.Diagnostics.Process.Start(fn);
                return;
            }

            MessageBox.Show("Unable to find help file.");
        }

        /// <summary>
        /// Inverts the picture box's Zoom layout, in which the image is scaled by the smaller of
        /// the two ratios and centred along the other axis. Example: a 1000x500 control showing a
        /// 2000x2000 image has ratios 0.5 and 0.25, so zoom is 0.25, x0 = (1000 − 500) / 2 = 250,
        /// and control point (500, 250) maps to image point (1000, 1000). Points in the margins map
        /// outside the image, and with no image the result is 0,0.
        /// </summary>
        private void TransformCoordinates(int x, int y, out int new_x, out int new_y)
        {
            new_x = new_y = 0;
            if (pictureBox1.Image == null)
                return;

            var c = pictureBox1.Size;
            var i = pictureBox1.Image.Size;
            float ratioX = (float)c.Width / i.Width;
            float ratioY = (float)c.Height / i.Height;
            float x0 = 0;
            float y0 = 0;
            float zoomRatio = 1;

            if (ratioY < ratioX)
            {
                zoomRatio = ratioY;
                x0 = (c.Width - i.Width * zoomRatio) / 2;
            }
            else
            {
                zoomRatio = ratioX;
                y0 = (c.Height - i.Height * zoomRatio) / 2;
            }

            new_x = (int)((x - x0) / zoomRatio);
            new_y = (int)((y - y0) / zoomRatio);
        }

        /// <summary>
        /// Reloads the picture to wipe the previous outline, maps the selection's corners into
        /// image pixels, shows them in the label, and draws a two-pixel green frame straight onto
        /// the loaded bitmap.
        /// </summary>
        void DrawRectangle()
        {
            if (selectionRect != Rectangle.Empty)
            {
                LoadImage();

                int x1, y1, x2, y2;
                // Each call overwrites values from the one before, so that x1 ends from the left
                // edge, y1 from the top, x2 from the right and y2 from the bottom.
                TransformCoordinates(selectionRect.X, selectionRect.Y, out x1,out y1);
                TransformCoordinates(selectionRect.X, selectionRect.Y + selectionRect.Height - 1, out x1, out y2);
                TransformCoordinates(selectionRect.X + selectionRect.Width - 1, selectionRect.Y, out x2, out y1);
                TransformCoordinates(selectionRect.X + selectionRect.Width - 1, selectionRect.Y + selectionRect.Height - 1, out x2, out y2);
                // Both end pixels are counted: image columns 100 to 199 give w = 100.
                int w = x2 - x1 + 1;
                int h = y2 - y1 + 1;

                labelSelectionRect.Text = "Rectangle:\r\nx=" + x1.ToString() + ", y=" + y1.ToString() + "\r\nw=" + w.ToString() + ", h=" + h.ToString();

                // Graphics.FromImage throws for images with an indexed pixel format; the catch
                // then leaves the picture without an outline.
                try
                {

                    Graphics gr = Graphics.FromImage(pictureBox1.Image);
                    gr.DrawRectangle(Pens.Green, x1, y1, w, h);
                    gr.DrawRectangle(Pens.Green, x1 + 1, y1 + 1, w - 2, h - 2);
                    gr.Dispose();
                    pictureBox1.Refresh();
                }
                catch (Exception)
                {
                }
            }
        }
 
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Reloading on press erases any earlier outline before the new drag begins.
            LoadImage();
            pictureBox1.Refresh();
            dragStartPoint = new Point(e.X, e.Y);
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (selectionRect == Rectangle.Empty)
                selectionRect = new Rectangle();
            selectionRect.X = dragStartPoint.X;
            selectionRect.Y = dragStartPoint.Y;
            // Width and height include both end points, so a click without movement gives a 1x1
            // selection. Resetting dragStartPoint afterwards ends the drag, so MouseMove stops
            // drawing.
            selectionRect.Width = e.X - dragStartPoint.X + 1;
            selectionRect.Height = e.Y - dragStartPoint.Y + 1;
            dragStartPoint = Point.Empty;
            DrawRectangle();
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Redraws on every move while a drag is active, and each redraw reloads the file from
            // disk through DrawRectangle.
            if (dragStartPoint != Point.Empty)
            {
                if (selectionRect == Rectangle.Empty)
                    selectionRect = new Rectangle();
                selectionRect.X = dragStartPoint.X;
                selectionRect.Y = dragStartPoint.Y;
                selectionRect.Width = e.X - dragStartPoint.X + 1;
                selectionRect.Height = e.Y - dragStartPoint.Y + 1;
                DrawRectangle();
            }
        }

        private void dataGridViewImages_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Paints Result cells in data rows by hand: it fills the background, in the selection
        /// color when the row is selected, draws the bottom, right and left grid lines, then draws
        /// the text, and sets Handled so the default painting is skipped.
        /// </summary>
        private void dataGridViewImages_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dataGridViewImages.Columns["colResult"].Index)
            {
                Rectangle r = e.CellBounds;

                var gridBrush = new SolidBrush(this.dataGridViewImages.GridColor);
                var backColorBrush = new SolidBrush(e.CellStyle.BackColor);

                var gridLinePen = new Pen(gridBrush);

                if (this.dataGridViewImages.Rows[e.RowIndex].Selected)
                {
                    backColorBrush.Dispose();
                    backColorBrush = new SolidBrush(e.CellStyle.SelectionBackColor);
                }

                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                backColorBrush.Dispose();

                // 最初に罫線部分を描いてしまう。さもなきゃ、Cellの描画に上書きされて着いたり、着かなかったりする・・・
                // 下
                e.Graphics.DrawLine(gridLinePen,
                e.CellBounds.Left, e.CellBounds.Bottom - 1,
                e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                // 右
                e.Graphics.DrawLine(gridLinePen,
                    e.CellBounds.Right - 1, e.CellBounds.Top,
                    e.CellBounds.Right - 1, e.CellBounds.Bottom);

                // 左
                e.Graphics.DrawLine(gridLinePen,
                e.CellBounds.Left, e.CellBounds.Top,
                e.CellBounds.Left, e.CellBounds.Bottom);
                gridLinePen.Dispose();
                gridBrush.Dispose();


                // ここから下記言う処理を行う
                if (e.Value != null)
                {
                    // The cast relies on SetResult storing a string. Characters are drawn one at a
                    // time in white with the form's font rather than the column's Courier New
                    // style, each advancing x by its measured width minus 3, so a 10-pixel
                    // measurement advances 7. The loop stops once x passes the right edge minus
                    // that width, so long results are cut off rather than wrapped.
                    string text = (string)e.Value;

                    int x = e.CellBounds.X + 2;
                    int y = e.CellBounds.Y + 2;

                    foreach (var c in text)
                    {
                        var w = (int)e.Graphics.MeasureString(c.ToString(),
                           this.Font).Width - 3;
                        e.Graphics.DrawString(c.ToString(), this.Font, Brushes.White, x, y, StringFormat.GenericDefault);
                        x += w;
                        if (x > e.CellBounds.Right - w)
                            break;
                    }
                }

                e.Handled = true;
            }
        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+R toggles right-to-left layout for the whole form; the KeyPreview setting in
            // FormMain_Load lets the key reach this handler.
            if (e.KeyData == (Keys.R | Keys.Control))
            {
                if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                    this.RightToLeft = System.Windows.Forms.RightToLeft.No;
                else
                    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
        }

        private void btnActivateOffline_Click(object sender, EventArgs e)
        {
            if (txtLicenseKey.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid license key", "Activate", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            string sLicenseKey = txtLicenseKey.Text.Trim();

            if (sLicenseKey.Length > 0)
            {
                // The trimmed key is passed to the offline activation dialog, and the license
                // panel is refreshed only when that dialog returns OK.
                FormActivateOffline dlg = new FormActivateOffline(sLicenseKey);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ShowLicenseInfo();
                }
            }
        }
    }
}
