// Stand-in for the plate-reading library's engine (namespace DTK.LPR), which no package registry
// serves. The reading is handed to Debian's tesseract: each text block it finds is one plate.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DTK.LPR
{
    public class LPREngine
    {
        public LPRSettings Settings
        {
            get;
            set;
        }

        public LPREngine()
        {
            Settings = new LPRSettings();
        }

        /// <summary>
        /// Reads the plates in a picture file with "tesseract FILE stdout tsv". The first line of
        /// a block is Text and the next one Text2; the box is the union of the block's words.
        /// </summary>
        public List<LicensePlate> ReadFromFile(string fileName)
        {
            ProcessStartInfo psi = new ProcessStartInfo("tesseract", "\"" + fileName + "\" stdout tsv");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            string tsv;
            using (Process p = Process.Start(psi))
            {
                tsv = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }

            int countryCode = 0;
            string country = Settings.Countries.Split(',')[0].Trim().ToUpperInvariant();
            if (country.Length == 2)
                countryCode = (country[0] << 8) | country[1];

            // Words in the order tesseract gives them, grouped by block; a block's lines are
            // numbered by paragraph and line.
            List<LicensePlate> plates = new List<LicensePlate>();
            LicensePlate plate = null;
            string block = null, line = null;
            int nLine = 0;
            foreach (string row in tsv.Split('\n'))
            {
                string[] f = row.TrimEnd('\r').Split('\t');
                if (f.Length < 12 || f[0] != "5" || f[11].Trim().Length == 0)
                    continue;

                int left = Int32.Parse(f[6]), top = Int32.Parse(f[7]);
                int right = left + Int32.Parse(f[8]) - 1, bottom = top + Int32.Parse(f[9]) - 1;
                string word = f[11].Trim();

                if (f[2] != block)
                {
                    block = f[2];
                    line = f[3] + "." + f[4];
                    nLine = 1;
                    plate = new LicensePlate { Text = word, Text2 = "", CountryCode = countryCode, Left = left, Top = top, Right = right, Bottom = bottom };
                    plates.Add(plate);
                    continue;
                }

                if (f[3] + "." + f[4] != line)
                {
                    line = f[3] + "." + f[4];
                    nLine++;
                    word = (nLine == 2 ? "" : " ") + word;
                }
                else
                {
                    word = " " + word;
                }
                if (nLine == 1)
                    plate.Text += word;
                else
                    plate.Text2 += word;

                plate.Left = Math.Min(plate.Left, left);
                plate.Top = Math.Min(plate.Top, top);
                plate.Right = Math.Max(plate.Right, right);
                plate.Bottom = Math.Max(plate.Bottom, bottom);
            }

            plates.RemoveAll(p => p.Right - p.Left + 1 < Settings.MinPlateWidth || p.Right - p.Left + 1 > Settings.MaxPlateWidth);
            return plates;
        }

        /// <summary>
        /// The same reading as ReadFromFile, on a picture in memory.
        /// </summary>
        public List<LicensePlate> ReadFromImage(Image image)
        {
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            image.Save(fileName, ImageFormat.Png);
            try
            {
                return ReadFromFile(fileName);
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
