using System;
using System.Windows.Forms;
using DTK.LPR;

namespace MibeVio
{
    public partial class FormLPREngineSettings : Form
    {
        LPRSettings settings;
        // The settings as they were when the dialog opened; Cancel puts them back.
        string savedConfig = "";

        public FormLPREngineSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The engine's live settings: the grid edits them in place.
        /// </summary>
        public LPRSettings Settings
        {
            get { return settings; }
            set
            {
                settings = value;
                settings.GetConfigXml(out savedConfig);
                propertyGridSettings.SelectedObject = settings;
            }
        }

        private void FormLPREngineSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK && settings != null)
                settings.SetConfigXml(savedConfig);
        }
    }
}
