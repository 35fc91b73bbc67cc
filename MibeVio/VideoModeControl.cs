/*
 * Runs a capture-and-recognize loop on a background thread and hands each frame to the UI thread
 * for display and export. StartVideo first stops any running session, opens a VideoCapture on the
 * source text and starts Worker with that capture. Worker pulls a frame, turns it into a GDI+
 * image, reads its plates and posts ShowFrame with BeginInvoke, then sleeps 100 ms. ShowFrame, on
 * the UI thread, filters duplicates against the previous frame, adds grid rows and calls Export
 * for each plate. StopVideo sets the exit flag, joins the worker, then stops the capture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DTK.LPR;
using DTKVideoCapLib;

namespace MibeVio
{
    /// <summary>
    /// Takes frames from a VideoCapture, reads the plates in each with an LPREngine, shows them,
    /// and exports them as its ExportSettings say.
    /// </summary>
    public partial class VideoModeControl : UserControl
    {
        /// <summary>
        /// Only Worker calls the engine, and StartVideo stops the previous worker first, so one
        /// thread uses it at a time.
        /// </summary>
        LPREngine engine = new LPREngine();
        LPRUtils utils = new LPRUtils();
        ExportSettings exportSettings = new ExportSettings();
        /// <summary>
        /// The UI thread's handle, used by StopVideo; the worker holds its own reference.
        /// </summary>
        VideoCapture videoCapture = null;
        // The plates read in the previous frame, for IgnoreDuplicates.
        List<string> lastPlateTexts = new List<string>();

        public VideoModeControl()
        {
            InitializeComponent();
            // The grid edits exportSettings in place, and ShowFrame and Export read it for each
            // plate, so changes apply without a restart.
            propertyGridExport.SelectedObject = exportSettings;
        }

        /// <summary>
        /// Reads back what GetConfig wrote; an empty string keeps the current values.
        /// </summary>
        public void LoadConfig(string xmlString)
        {
            // A null string throws here; only length zero keeps the current values.
            if (xmlString.Length > 0)
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external references in the XML are not fetched.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(new StringReader(xmlString));

                // Only direct children of the root are read, and names other than these two are
                // ignored.
                foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
                {
                    if (node.Name == "VideoSource")
                        txtVideoSource.Text = node.InnerText;
                    if (node.Name == "ExportSettings")
                        exportSettings.LoadConfig(node.OuterXml);
                }
                // The grid does not see changes made to exportSettings behind it, so it is
                // redrawn.
                propertyGridExport.Refresh();
            }
        }

        public string GetConfig()
        {
            XmlDocument xmlDocument = new XmlDocument();

            XmlNode root = xmlDocument.CreateNode(XmlNodeType.Element, "VideoModeConfiguration", "");

            XmlNode xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "VideoSource", "");
            xmlNode.InnerText = txtVideoSource.Text;
            root.AppendChild(xmlNode);

            // A fragment parses the text from ExportSettings.GetConfig into elements, so it sits
            // beside VideoSource as markup rather than escaped text.
            XmlDocumentFragment exportNode = xmlDocument.CreateDocumentFragment();
            exportNode.InnerXml = exportSettings.GetConfig();
            root.AppendChild(exportNode);

            xmlDocument.AppendChild(root);

            return xmlDocument.OuterXml;
        }

        /// <summary>
        /// Starts the video when a source is set.
        /// </summary>
        public void AutoStart()
        {
            // A source of only spaces counts as empty.
            if (txtVideoSource.Text.Trim().Length > 0)
                StartVideo();
        }

        #region Video Process

        volatile bool bThreadExitFlag = false;
        Thread workerThreadVideo = null;

        void StartVideo()
        {
            // Stopping first means a second start never leaves two workers or two captures
            // running.
            StopVideo();

            videoCapture = new VideoCapture();
            // Escape turns characters such as & and < into entities, so a source URL containing &
            // still gives well-formed XML.
            videoCapture.SetConfigXml("<VideoCapture><VideoSource>" + SecurityElement.Escape(txtVideoSource.Text.Trim()) + "</VideoSource></VideoCapture>");
            videoCapture.StartCapture();

            bThreadExitFlag = false;
            // Cleared so the first frame's plates are not treated as duplicates of the last
            // session.
            lastPlateTexts.Clear();
            // The thread captures this local, not the field, so StopVideo setting the field to
            // null does not affect a running worker.
            VideoCapture capture = videoCapture;
            // A background thread, so closing the window ends it.
            workerThreadVideo = new Thread(new ThreadStart(() => Worker(capture)));
            workerThreadVideo.IsBackground = true;
            workerThreadVideo.Start();
        }

        void StopVideo()
        {
            // Set before Join so the loop sees it on its next check; volatile makes the write
            // visible to the worker.
            bThreadExitFlag = true;
            // Worker posts with BeginInvoke only, so this wait on the UI thread cannot block it.
            if (workerThreadVideo != null)
            {
                // Join waits for at most the rest of one loop pass: frame read, recognition and
                // the 100 ms sleep.
                workerThreadVideo.Join();
                workerThreadVideo = null;
            }
            if (videoCapture != null)
            {
                // The capture is stopped only after the worker has exited, so no frame read runs
                // against a stopped capture.
                videoCapture.StopCapture();
                videoCapture = null;
            }
        }

        private void Worker(VideoCapture capture)
        {
            while (!bThreadExitFlag)
            {
                FrameImage frame;
                try
                {
                    capture.GetCurrentFrame(out frame);
                }
                catch (Exception ex)
                {
                    // A failing HRESULT comes as the exception that it maps to. It is shown once:
                    // the worker ends here.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        // On the UI thread; Join returns once this worker reaches the return
                        // below, and the capture is stopped too.
                        StopVideo();
                        MessageBox.Show("Unable to get a frame from the video source, error code 0x" + ex.HResult.ToString("X8"), "Video", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }));
                    return;
                }

                long hBitmap;
                frame.GetHBitmap(out hBitmap);
                // The image is built from the handle before the COM frame is released.
                System.Drawing.Image image = System.Drawing.Image.FromHbitmap(new IntPtr(hBitmap));
                Marshal.ReleaseComObject(frame);

                // ********************** DTK Call ***********************
                List<LicensePlate> plates = engine.ReadFromImage(image);

                // From here the image belongs to the UI thread; ShowFrame puts it in the picture
                // box, which disposes it on the next frame.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    ShowFrame(image, plates);
                }));

                // Limits the loop to at most ten passes per second.
                Thread.Sleep(100);
            }
        }

        private void ShowFrame(System.Drawing.Image image, List<LicensePlate> plates)
        {
            // Holds every plate of this frame, skipped ones included, so a plate that stays in
            // view stays filtered.
            List<string> plateTexts = new List<string>();
            foreach (LicensePlate p in plates)
            {
                string sCountry = utils.GetCountryCode(p.CountryCode);
                string text = FormMain.GetPlateText(p, sCountry);
                plateTexts.Add(text);
                // E.g. frame 1 reads ABC and adds a row; frame 2 reads ABC and skips it; frame 3
                // reads nothing; frame 4 reads ABC and adds it again.
                if (exportSettings.IgnoreDuplicates && lastPlateTexts.Contains(text))
                    continue;

                // The newest plate goes on top.
                dataGridViewPlates.Rows.Insert(0, DateTime.Now.ToString(), text, FormMain.GetPlateImage((Bitmap)image, p));

                // Export gets the whole frame, not the plate crop.
                Export(p, sCountry, image);
            }
            lastPlateTexts = plateTexts;

            // Each frame is a new bitmap, so the shown one is disposed before it is replaced.
            if (pictureBoxVideo.Image != null)
                pictureBoxVideo.Image.Dispose();
            pictureBoxVideo.Image = image;
        }

        private void Export(LicensePlate plate, string country, System.Drawing.Image frame)
        {
            DateTime now = DateTime.Now;

            // Writes lines like "yyyy-MM-dd HH:mm:ss,plate,country"; Flush puts each line in the
            // file at once.
            if (exportSettings.ExortCSV && exportSettings.streamWriter != null)
            {
                exportSettings.streamWriter.WriteLine(now.ToString("yyyy-MM-dd HH:mm:ss") + "," + plate.Text + "," + country);
                exportSettings.streamWriter.Flush();
            }

            if (exportSettings.SaveImages)
            {
                // Milliseconds keep file names apart within one second; characters not allowed in
                // file names become '_', e.g. "AB/12" gives "AB_12".
                string name = now.ToString("yyyyMMdd_HHmmss_fff") + "_" + plate.Text + ".jpg";
                foreach (char c in Path.GetInvalidFileNameChars())
                    name = name.Replace(c, '_');
                // Does nothing if the folder already exists.
                Directory.CreateDirectory(exportSettings.ImageFolder);
                frame.Save(Path.Combine(exportSettings.ImageFolder, name), ImageFormat.Jpeg);
            }

            if (exportSettings.ExecuteProgram)
            {
                // The plate text goes as one quoted argument, and no shell is used to start the
                // program.
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(exportSettings.ProgramPath, "\"" + plate.Text + "\"");
                psi.UseShellExecute = false;
                System.Diagnostics.Process.Start(psi);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (txtVideoSource.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a video source", "Start", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            StartVideo();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopVideo();
        }

        #endregion
    }
}
