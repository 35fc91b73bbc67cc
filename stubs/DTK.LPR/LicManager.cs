// Stand-in for the plate-reading library's licence manager (namespace DTK.LPR) and its licence
// server, which cannot be had here. Every request to the server is refused and no licence is ever
// reported; there is no key that passes it.
using System;
using System.Security.Cryptography;
using System.Text;

namespace DTK.LPR
{
    public class LicManager
    {
        public enum LicenseActivationResults
        {
            ERR_SUCCESS = 0,
            ERR_ACTIVATION_REFUSED = 1
        }

        public enum LicenseTypes
        {
            LIC_TYPE_RUNTIME = 1,
            LIC_TYPE_RUNTIME_STILLIMAGE_ONLY = 2,
            LIC_TYPE_UNLIMITED_RUNTIME = 3,
            LIC_TYPE_UNLIMITED_RUNTIME_STILLIMAGE_ONLY = 4,
            LIC_TYPE_TRIAL = 5
        }

        /// <summary>
        /// The licence server is not reachable from here: no trial key is handed out.
        /// </summary>
        public int RequestTrialLicense(out string licenseKey)
        {
            licenseKey = "";
            return (int)LicenseActivationResults.ERR_ACTIVATION_REFUSED;
        }

        public int ActivateLicenseOnline(string licenseKey)
        {
            return (int)LicenseActivationResults.ERR_ACTIVATION_REFUSED;
        }

        public int ActivateLicenseOffline(string licenseKey, string activationCode)
        {
            return (int)LicenseActivationResults.ERR_ACTIVATION_REFUSED;
        }

        /// <summary>
        /// No licence is activated: type 0.
        /// </summary>
        public void GetActivatedLicenseInfo(out string licenseKey, out int licenseType, out DateTime expirationDate)
        {
            licenseKey = "";
            licenseType = 0;
            expirationDate = DateTime.MinValue;
        }

        /// <summary>
        /// An ID of this machine, from its name, user and processor count, as four groups of hex
        /// digits.
        /// </summary>
        public string GetSystemID()
        {
            string s = Environment.MachineName + "|" + Environment.UserName + "|" + Environment.ProcessorCount.ToString();
            byte[] hash;
            using (SHA1 sha = SHA1.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(s));
            }
            string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
            return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
        }
    }
}
