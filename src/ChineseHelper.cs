/*
 * Finds runs of characters in the range U+4E00 to U+9FA5 with one regex that is built anew on each
 * call; GetChineseChar splits the runs into single characters, while GetChineseString keeps each
 * run whole.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GALVEBEX.Component.FormatData
{
    public class ChineseHelper
    {
        /// <summary>
        /// 获取文本中的中文字符
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<char> GetChineseChar(string content)
        {
            List<char> chineseChars = new List<char>();
            // For "a中文b字", the matches are "中文" and "字".
            string chinesePattern = @"[\u4e00-\u9fa5]+";
            var regex = new Regex(chinesePattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            foreach (Match m in regex.Matches(content))
            {
                char[] c = m.Groups[0].Value.ToCharArray();
                // Group 0 is the whole match, so every character of the run is added in order.
                chineseChars.AddRange(c);
            }
            return chineseChars;
        }

        /// <summary>
        /// 获取文本中的中文字符
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<string> GetChineseString(string content)
        {
            List<string> chineseChars = new List<string>();
            string chinesePattern = @"[\u4e00-\u9fa5]+";
            var regex = new Regex(chinesePattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            foreach (Match m in regex.Matches(content))
            {
                // Each run becomes one entry, so adjacent characters stay together.
                chineseChars.Add(m.Groups[0].Value);
            }
            return chineseChars;
        }

    }
}
