// Stand-in for the plate-reading library's utilities (namespace DTK.LPR), which no package registry
// serves: only the members MibeVio calls.
namespace DTK.LPR
{
    public class LPRUtils
    {
        /// <summary>
        /// The version of this stand-in assembly.
        /// </summary>
        public string LibraryVersion
        {
            get { return typeof(LPRUtils).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Gives back the two-letter code that LPREngine encoded, one letter a byte: "GB" is
        /// 'G' * 256 + 'B'. 0 gives "".
        /// </summary>
        public string GetCountryCode(int countryCode)
        {
            if (countryCode == 0)
                return "";
            return new string(new char[] { (char)(countryCode >> 8), (char)(countryCode & 0xFF) });
        }
    }
}
