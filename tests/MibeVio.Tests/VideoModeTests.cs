/*
 * Checks video mode, fed by a still picture as its source, and the ExportSettings it exports
 * through: the config round trip, how setting CSVFilePath opens and closes the writer, and how a
 * bad value halts LoadConfig.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Windows.Forms;
using Xunit;

namespace MibeVio.Tests
{
    public class VideoModeTests
    {
        /// <summary>
        /// The mode's configuration is XML stored escaped inside the settings file, so it is
        /// escaped as a whole; the source is escaped once more, and exportSettings goes in as raw
        /// markup.
        /// </summary>
        static void WriteVideoConfig(Harness h, string source, string exportSettings)
        {
            string config = "<VideoModeConfiguration><VideoSource>" + SecurityElement.Escape(source) + "</VideoSource>" + exportSettings + "</VideoModeConfiguration>";
            File.WriteAllText(h.ConfigFile, "<MibeVioSettings><VideoModeConfiguration>" + SecurityElement.Escape(config) + "</VideoModeConfiguration></MibeVioSettings>");
        }

        [Fact]
        public void AutoStartReadsFramesAndExportsEachPlateOnce()
        {
            using (Harness h = new Harness())
            {
                string csv = Path.Combine(h.Dir, "out", "plates.csv");
                WriteVideoConfig(h, h.Picture("two.png", "ABC 123", "XYZ 789"),
                    "<ExportSettings><ExortCSV>True</ExortCSV><CSVFilePath>" + csv + "</CSVFilePath><IgnoreDuplicates>True</IgnoreDuplicates></ExportSettings>");
                // The out folder does not exist yet, and no Start click follows: with a saved
                // source, reading begins on its own.
                h.Start();

                PictureBox video = h.Find<PictureBox>("pictureBoxVideo");
                HashSet<System.Drawing.Image> frames = new HashSet<System.Drawing.Image>();
                // Each frame is a new Image, so the set counts distinct frames; three or more
                // frames must still give one row and one CSV line per plate.
                Assert.True(Harness.WaitFor(() => { if (video.Image != null) frames.Add(video.Image); return frames.Count >= 3; }));
                h.Find<Button>("btnStop").PerformClick();

                DataGridView grid = h.Find<DataGridView>("dataGridViewPlates");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("XYZ 789", grid.Rows[0].Cells["colPlate"].Value);
                // The newest row goes on top, while the CSV keeps reading order and ends each line
                // with the plate and one empty field.
                Assert.Equal("ABC 123", grid.Rows[1].Cells["colPlate"].Value);
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal(2, lines.Length);
                Assert.EndsWith(",ABC 123,", lines[0]);
                Assert.EndsWith(",XYZ 789,", lines[1]);
            }
        }

        [Fact]
        public void StartWithoutSourceOrWithMissingFileSaysSo()
        {
            using (Harness h = new Harness())
            {
                h.Start();
                Button start = h.Find<Button>("btnStart");
                Assert.Equal("Please enter a video source\n", Harness.Modal(start));

                h.Find<TextBox>("txtVideoSource").Text = Path.Combine(h.Dir, "missing.png");
                Assert.Equal("Unable to get a frame from the video source, error code 0x80070002\n", Harness.Modal(start));
                Assert.Null(h.Find<PictureBox>("pictureBoxVideo").Image);
            }
        }
    }

    public class ExportSettingsTests
    {
        [Fact]
        public void ConfigRoundTrips()
        {
            // CSVFilePath stays unset, since setting it opens a file.
            ExportSettings a = new ExportSettings();
            a.ExortCSV = true;
            a.SaveImages = true;
            a.ImageFolder = "/tmp/images";
            a.ExecuteProgram = true;
            a.ProgramPath = "/bin/true";
            a.IgnoreDuplicates = true;

            ExportSettings b = new ExportSettings();
            b.LoadConfig(a.GetConfig());
            Assert.Equal(a.GetConfig(), b.GetConfig());
        }

        [Fact]
        public void CsvFilePathCreatesFolderAndAppends()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mibevio-" + Guid.NewGuid().ToString("N"));
            string csv = Path.Combine(dir, "sub", "plates.csv");
            try
            {
                ExportSettings a = new ExportSettings();
                a.CSVFilePath = csv;
                a.streamWriter.WriteLine("first");
                a.streamWriter.Close();

                // The same path is appended to, and the first setter created the missing sub
                // folder.
                ExportSettings b = new ExportSettings();
                b.CSVFilePath = csv;
                b.streamWriter.WriteLine("second");
                // A path that cannot be opened still closes the old writer, and keeps its rows.
                b.CSVFilePath = Path.Combine(csv, "plates.csv");
                Assert.Null(b.streamWriter);
                Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(csv));

                // A bare file name goes in the current folder.
                Environment.CurrentDirectory = dir;
                ExportSettings c = new ExportSettings();
                c.CSVFilePath = "plates.csv";
                c.streamWriter.Close();
                Assert.True(File.Exists(Path.Combine(dir, "plates.csv")));
            }
            finally
            {
                // CurrentDirectory is process-wide; Harness turns off parallel test runs.
                Environment.CurrentDirectory = Path.GetTempPath();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void BadBooleanStopsLoading()
        {
            ExportSettings a = new ExportSettings();
            // Elements are applied in order: ProgramPath is set before the bad ExortCSV throws,
            // and IgnoreDuplicates after it stays false.
            Assert.Throws<FormatException>(() => a.LoadConfig("<ExportSettings><ProgramPath>/bin/true</ProgramPath><ExortCSV>yes</ExortCSV><IgnoreDuplicates>True</IgnoreDuplicates></ExportSettings>"));
            Assert.Equal("/bin/true", a.ProgramPath);
            Assert.False(a.IgnoreDuplicates);
        }
    }
}
