using System;
using System.Collections.Generic;
using TidyManaged;
namespace GALVEBEX.Component.FormatData
{
    /// <summary>
    /// 修改html的布局错误
    /// </summary>
    public class HtmlTidy
    {
        /// <summary>
        /// 调用此函数修改html布局
        /// </summary>
        /// <param name="htmlOrgStr"></param>
        /// <returns></returns>
        public static string TidyHTML(string htmlOrgStr)
        {
            //保留汉字，临时替换成英文标识，后续替换进去
            //判断汉字，并替换
            List<char> chineseChars = ChineseHelper.GetChineseChar(htmlOrgStr);
            int index = 0;
            Dictionary<string, string> dicCode2Chinese = new Dictionary<string, string>();
            // A "$" already in the text becomes "$_", so only a key has "$" before a digit.
            htmlOrgStr = htmlOrgStr.Replace("$", "$_");
            foreach (var c in chineseChars)
            {
                // Every occurrence gets its own key, so a character repeated in the text receives
                // several keys. Keys look like "$0#", "$1#".
                dicCode2Chinese.Add("$" + index + "#", c.ToString());
                index++;
            }
            foreach (var item in dicCode2Chinese)
            {
                // Replace swaps every occurrence at once, so the first key for a character takes
                // all of them and later keys for the same character find nothing to replace.
                htmlOrgStr = htmlOrgStr.Replace(item.Value, item.Key);
            }
            using (var doc = Document.FromString(htmlOrgStr))
            {
                doc.ShowWarnings = false;
                doc.Quiet = true;
                doc.OutputXhtml = true;
                doc.CleanAndRepair();
                string afterTidyStr = doc.Save();
                foreach (var item in dicCode2Chinese)
                {
                    // A key only matches from its own "$" to its own "#", so "$1#" leaves "$10#"
                    // and the digits between two keys alone.
                    afterTidyStr = afterTidyStr.Replace(item.Key, item.Value);
                }
                htmlOrgStr = afterTidyStr.Replace("$_", "$");
            }
            return htmlOrgStr;
        }
    }
}
