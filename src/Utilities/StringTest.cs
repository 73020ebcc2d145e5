using System.Text.RegularExpressions;

namespace JFTUtility
{
    public class StringTest
    {
        /// <summary>
        /// The digits of the string, in order.
        /// </summary>
        public static string RemoveNotNumber(string text)
        {
            return Regex.Replace(text, "[^0-9]", "");
        }
    }
}
