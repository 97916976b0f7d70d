/*
 * Builds an XmlElement tree from loosely written HTML in one pass over the string, appending text,
 * comments and elements under the given parent. ParseHtml keeps a stack of open elements. ReadName
 * and ReadAttributes read each tag and advance the shared position through their ref parameter.
 * Void elements and tags closed with "/>" are never pushed, and script and style bodies are copied
 * as written up to their end tag. Names are lowercased and encoded so XmlDocument accepts them.
 * Elements still open when the string ends stay where they are, with no error.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;

namespace GALVEBEX.Component.FormatData
{
    /// <summary>
    /// 容错的HTML解析类
    /// </summary>
    public class SafeHtmlParser
    {
        /// <summary>
        /// Tags named here never get children, so content after them goes to the enclosing element:
        /// in "&lt;br&gt;x" the x becomes a sibling of br.
        /// </summary>
        private static readonly string[] VoidElements = { "area", "base", "br", "col", "embed", "hr", "img", "input", "keygen", "link", "meta", "param", "source", "track", "wbr" };

        /// <summary>
        /// 解析HTML，并把元素、属性、文本和注释加到指定节点下
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <param name="html">HTML字符串</param>
        public static void ParseHtml(XmlElement parent, string html)
        {
            // Every node is created by the parent's own document, because XmlDocument only lets a
            // node be appended inside the document that created it.
            XmlDocument doc = parent.OwnerDocument;
            // Open elements, innermost last; an end tag closes up to the nearest element of its name.
            List<XmlElement> openElements = new List<XmlElement> { parent };
            int pos = 0;
            while (pos < html.Length)
            {
                // The innermost open element receives whatever this step produces.
                XmlElement current = openElements[openElements.Count - 1];
                char next = pos + 1 < html.Length ? html[pos + 1] : '\0';
                // A '<' is markup only if a letter, '/', '!' or '?' follows it. Otherwise it is
                // text, as in "a < b" or a '<' at the very end. There next is '\0', which fails
                // every test.
                if (html[pos] != '<' || !(char.IsLetter(next) || next == '/' || next == '!' || next == '?'))
                {
                    // The search starts at pos + 1, so a literal '<' at pos stays in the text. The
                    // text runs to the next '<' or to the end of the string.
                    int end = html.IndexOf('<', pos + 1);
                    if (end < 0) end = html.Length;
                    AppendText(current, html.Substring(pos, end - pos));
                    pos = end;
                }
                else if (string.CompareOrdinal(html, pos, "<!--", 0, 4) == 0)
                {
                    // An unclosed comment takes the rest of the string. For "<!-- x" (length 6),
                    // end is 6, the comment text is " x", and Math.Min keeps pos at 6 rather than
                    // 9.
                    int end = IndexOfOrEnd(html, "-->", pos + 4);
                    current.AppendChild(doc.CreateComment(html.Substring(pos + 4, end - pos - 4)));
                    pos = Math.Min(end + 3, html.Length);
                }
                else if (next == '!' || next == '?')
                {
                    // A doctype or processing instruction has no place under the root element.
                    pos = IndexOfOrEnd(html, ">", pos) + 1;
                }
                else if (next == '/')
                {
                    int nameEnd = pos + 2;
                    // nameEnd is only a scratch position. The position after the end tag comes
                    // from the search for '>' below.
                    string name = ReadName(html, ref nameEnd);
                    // For open [parent, div, p, b], "</div>" gives index 1 and removes div, p and
                    // b, so later content goes to the parent. Index 0 is the parent itself, which
                    // is never removed. -1 means no such element is open, so the tag is dropped.
                    int index = openElements.FindLastIndex(e => e.Name == name);
                    if (index > 0) openElements.RemoveRange(index, openElements.Count - index);
                    pos = IndexOfOrEnd(html, ">", pos) + 1;
                }
                else
                {
                    // Skips the '<' so ReadName starts at the tag name and leaves pos after it,
                    // ready for ReadAttributes.
                    pos++;
                    XmlElement element = doc.CreateElement(ReadName(html, ref pos));
                    // The element is appended before its attributes are read, so even a tag that
                    // never ends keeps its place in the tree.
                    current.AppendChild(element);
                    bool selfClosed = ReadAttributes(html, ref pos, element);
                    if (element.Name == "script" || element.Name == "style")
                    {
                        // The end tag is found by a case-insensitive search for "</script" or
                        // "</style". The '<' and '&' inside the body are kept as written and not
                        // decoded.
                        int end = html.IndexOf("</" + element.Name, pos, StringComparison.OrdinalIgnoreCase);
                        if (end < 0) end = html.Length;
                        if (end > pos) element.AppendChild(doc.CreateTextNode(html.Substring(pos, end - pos)));
                        // With no end tag, the body runs to the end of the string and pos stops
                        // there.
                        pos = end < html.Length ? IndexOfOrEnd(html, ">", end) + 1 : end;
                    }
                    else if (!selfClosed && Array.IndexOf(VoidElements, element.Name) < 0)
                    {
                        // Only elements that can hold content become the new innermost open
                        // element.
                        openElements.Add(element);
                    }
                }
            }
        }

        /// <summary>
        /// 读取标签的属性，返回标签是否以"/>"结束
        /// </summary>
        private static bool ReadAttributes(string html, ref int pos, XmlElement element)
        {
            // Reads attributes until '>' or "/>" and leaves pos just past it. If the string ends
            // first, it returns false with pos at or past the end.
            while (pos < html.Length)
            {
                char c = html[pos];
                if (c == '>')
                {
                    pos++;
                    return false;
                }
                if (c == '/' && pos + 1 < html.Length && html[pos + 1] == '>')
                {
                    pos += 2;
                    return true;
                }
                string name = ReadName(html, ref pos);
                // A character that cannot start a name, such as a lone '/' in "<a / b>" or a stray
                // quote or '=', is skipped one at a time.
                if (name.Length == 0)
                {
                    pos++;
                    continue;
                }
                // An attribute without a value gets its own name as value, as in XHTML.
                string value = name;
                // Looks past spaces for '=' without moving pos. So "a = 1" still pairs up, but in
                // "a b" pos stays at b for the next name.
                int valuePos = SkipSpaces(html, pos);
                if (valuePos < html.Length && html[valuePos] == '=')
                {
                    pos = SkipSpaces(html, valuePos + 1);
                    int end;
                    if (pos < html.Length && (html[pos] == '"' || html[pos] == '\''))
                    {
                        // A quoted value ends at the same quote character. An unclosed quote takes
                        // the rest of the string.
                        end = IndexOfOrEnd(html, html[pos].ToString(), pos + 1);
                        value = html.Substring(pos + 1, end - pos - 1);
                        pos = Math.Min(end + 1, html.Length);
                    }
                    else
                    {
                        // An unquoted value ends at whitespace or '>'. A '/' stays in it, so
                        // src=a/> gives the value "a/".
                        end = pos;
                        while (end < html.Length && !char.IsWhiteSpace(html[end]) && html[end] != '>') end++;
                        value = html.Substring(pos, end - pos);
                        pos = end;
                    }
                    // Only given values are entity-decoded, so "&amp;" becomes "&". The default
                    // value taken from the name is not decoded.
                    value = WebUtility.HtmlDecode(value);
                }
                // SetAttribute overwrites, so a repeated attribute keeps its last value.
                element.SetAttribute(name, value);
            }
            return false;
        }

        /// <summary>
        /// 读取标签名或属性名（小写），跳过前面的空白
        /// </summary>
        private static string ReadName(string html, ref int pos)
        {
            pos = SkipSpaces(html, pos);
            int start = pos;
            while (pos < html.Length && !char.IsWhiteSpace(html[pos]) && "/>=\"'".IndexOf(html[pos]) < 0) pos++;
            // Lowercasing lets "<P>" match "</p>". EncodeLocalName escapes characters that XML
            // names forbid, so CreateElement and SetAttribute accept the result.
            return XmlConvert.EncodeLocalName(html.Substring(start, pos - start).ToLowerInvariant());
        }

        private static int SkipSpaces(string html, int pos)
        {
            while (pos < html.Length && char.IsWhiteSpace(html[pos])) pos++;
            return pos;
        }

        /// <summary>
        /// Returns html.Length when value is missing, so callers treat a missing terminator as
        /// running to the end of the string.
        /// </summary>
        private static int IndexOfOrEnd(string html, string value, int start)
        {
            int index = html.IndexOf(value, start, StringComparison.Ordinal);
            return index < 0 ? html.Length : index;
        }

        /// <summary>
        /// 加入文本节点，空白文本不加入
        /// </summary>
        private static void AppendText(XmlElement parent, string text)
        {
            // Text made only of whitespace between tags is dropped, while text with content keeps
            // its surrounding spaces. The test runs before decoding, so a lone "&nbsp;" is kept
            // and becomes U+00A0.
            if (text.Trim().Length == 0) return;
            parent.AppendChild(parent.OwnerDocument.CreateTextNode(WebUtility.HtmlDecode(text)));
        }
    }
}
