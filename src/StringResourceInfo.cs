using System.Globalization;
using System.Resources;

namespace OBTEDOR
{
    /// <summary>
    /// The string table and the culture every screen reads its texts with.
    /// </summary>
    public static class StringResourceInfo
    {
        public static ResourceManager myResource = OBTEDORStringsResource.ResourceManager;
        public static CultureInfo myCultureInfo;
        public static string twoLetterISOName;

        public static void SetCulture(CultureInfo culture)
        {
            myCultureInfo = culture;
            twoLetterISOName = culture.TwoLetterISOLanguageName;
        }
    }
}
