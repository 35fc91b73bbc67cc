// Stand-in for the plate-reading library's plate result (namespace DTK.LPR), which no package
// registry serves: only the members MibeVio calls.
namespace DTK.LPR
{
    public class LicensePlate
    {
        /// <summary>
        /// The first line of the plate.
        /// </summary>
        public string Text
        {
            get;
            set;
        }

        /// <summary>
        /// The second line of a two-line plate; empty when there is none.
        /// </summary>
        public string Text2
        {
            get;
            set;
        }

        /// <summary>
        /// The country as LPRUtils.GetCountryCode decodes it; 0 for none.
        /// </summary>
        public int CountryCode
        {
            get;
            set;
        }

        // The bounds are inclusive, in image pixels.
        public int Left
        {
            get;
            set;
        }

        public int Top
        {
            get;
            set;
        }

        public int Right
        {
            get;
            set;
        }

        public int Bottom
        {
            get;
            set;
        }
    }
}
