/*
 * Switches the calling thread's UI culture between Japanese and English, which decides the
 * language that Strings resource lookups return while Strings.Culture is left null.
 */
using System.Threading;
using System.Globalization;

namespace AcadLibCsUtil
{
    public class MessageUTIL
    {

        public enum CULTURE
        {
            JP
            , EN
        }

        public static string Test()
        {
            return Strings.String1;
        }

        public static void ChangeUICulture(MessageUTIL.CULTURE culture)
        {
            if (culture == MessageUTIL.CULTURE.JP)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("ja-JP");
            } else if (culture == MessageUTIL.CULTURE.EN)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
            } else
            {
                // Only JP and EN are handled; any other value cast to the enum throws.
                throw new ExceptionLibCsUtil("ChangeUICulture Error");
            }
        }
    }
}
