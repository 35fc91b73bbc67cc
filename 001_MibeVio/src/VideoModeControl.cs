using System;
using System.Windows.Forms;

namespace MibeVio
{
    public partial class VideoModeControl : UserControl
    {
        public VideoModeControl()
        {
            InitializeComponent();
        }

        public void LoadConfig(string xmlString)
        {
        }

        public string GetConfig()
        {
            return "";
        }

        public void AutoStart()
        {
        }
    }
}
