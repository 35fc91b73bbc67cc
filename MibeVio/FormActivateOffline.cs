/*
 * Shows the given license key and this machine's system ID read-only, and on Activate passes the
 * key with the trimmed activation code to the license manager shared through FormMain. Success
 * closes the dialog with OK; any other result leaves it open for another try.
 */
using System;
using System.Windows.Forms;
using DTK.LPR;

namespace MibeVio
{
    /// <summary>
    /// Activation for a machine with no connection: the user sends the key and this machine's
    /// system ID from another machine and types in the activation code that comes back.
    /// </summary>
    public partial class FormActivateOffline : Form
    {
        string licenseKey;

        public FormActivateOffline(string licenseKey)
        {
            InitializeComponent();

            this.licenseKey = licenseKey;
            txtLicenseKey.Text = licenseKey;
            // The system ID comes from FormMain's static licManager, so that manager must exist
            // before this form is built.
            txtSystemID.Text = FormMain.licManager.GetSystemID();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (txtActivationCode.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid activation code", "Activate", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The code is trimmed both for the empty check and for the call, so spaces around a
            // pasted code do not reach the manager.
            int r = FormMain.licManager.ActivateLicenseOffline(licenseKey, txtActivationCode.Text.Trim());

            if (r == (int)LicManager.LicenseActivationResults.ERR_SUCCESS)
            {
                MessageBox.Show("The License has been activated successfully.\nPlease restart the application in order for the changes to take effect.",
                          "Activate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The caller's ShowDialog returns OK only on this path; the Cancel button returns
                // Cancel.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // The result is shown as 8 uppercase hex digits, e.g. 255 gives 0x000000FF and -1
                // gives 0xFFFFFFFF.
                MessageBox.Show("License activation failed with error code 0x" + r.ToString("X8"), "Activate", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
