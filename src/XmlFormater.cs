using System.Text;
using System.Xml;

namespace GALVEBEX.Component.FormatData
{
    /// <summary>
    /// XML格式化处理类
    /// </summary>
    public class XmlFormater
    {
        /// <summary>
        /// 格式化XML字符串
        /// </summary>
        /// <param name="str">要格式化的XML字符串</param>
        /// <returns>格式化后的字符串</returns>
        public static string FormatXml(string str)
        {
            // Malformed XML throws here, and the caller shows the parser's message.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(str);
            StringBuilder formatTextBuilder = new StringBuilder();
            System.IO.TextWriter textWriter = new System.IO.StringWriter(formatTextBuilder);
            XmlTextWriter xtw = new XmlTextWriter(textWriter);
            xtw.IndentChar = ' ';
            xtw.Indentation = 4;
            xtw.Formatting = Formatting.Indented;
            doc.WriteContentTo(xtw);
            xtw.Flush();
            return formatTextBuilder.ToString();
        }

    }
}
