/*
 * Formats HTML text by parsing it into an XmlDocument under a temporary <xml/> root and writing
 * back only that root's contents, either indented or as one unbroken string, so the wrapper
 * element never reaches the output.
 */
using System.Text;
using System.Xml;

namespace GALVEBEX.Component.FormatData
{
    /// <summary>
    /// 标签格式化处理类
    /// </summary>
    public class HtmlFormater
    {
        /// <summary>
        /// 格式化字符串
        /// </summary>
        /// <param name="str">要格式化的字符串</param>
        /// <param name="bLineAndIndent">标签是否换行和缩进</param>
        /// <returns>格式化后的字符串</returns>
        public static string FormatHtml(string str, bool bLineAndIndent)
        {
            XmlDocument doc = ConvertToXmlDocument(str);
            if (bLineAndIndent)
            {
                StringBuilder formatTextBuilder = new StringBuilder();
                System.IO.TextWriter textWriter = new System.IO.StringWriter(formatTextBuilder);
                XmlTextWriter xtw = new XmlTextWriter(textWriter);
                xtw.IndentChar = ' ';
                xtw.Indentation = 4;
                // Each nesting level is indented by four spaces.
                xtw.Formatting = Formatting.Indented;
                // WriteContentTo writes the children only, leaving out the <xml> root.
                doc.DocumentElement.WriteContentTo(xtw);
                return formatTextBuilder.ToString();
            }
            else
                return doc.DocumentElement.InnerXml;
        }

        /// <summary>
        /// 将字符转化成XML格式
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <returns>转化好的字符串</returns>
        private static XmlDocument ConvertToXmlDocument(string str)
        {
            XmlDocument doc = new XmlDocument();
            // SafeHtmlParser.ParseHtml receives this root element along with the raw text.
            doc.LoadXml("<xml/>");
            SafeHtmlParser.ParseHtml(doc.DocumentElement, str);
            return doc;
        }

    }
}
