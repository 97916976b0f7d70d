/*
 * Checks the HTML formatter, the Tidy wrapper and the Chinese character helper on fixed strings,
 * comparing whole outputs or required substrings.
 */
using GALVEBEX.Component.FormatData;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void FormatHtmlOnOneLineTakesHtmlAsPeopleWriteIt()
        {
            // Names are lowercased and the bare attribute takes its name as value. Entities are
            // decoded and re-escaped on output, and the script text is kept raw. "</i>" also
            // closes u, so "</u>" and the stray "</span>" are dropped, and p stays open to the
            // end.
            string html = "<P Title=x checked>a&nbsp;b &amp; c<BR><img src=a.png>"
                + "<script>if (a<b && c>d) go();</script><i><u>x</i></u></span><!-- note -->";
            Assert.Equal("<p title=\"x\" checked=\"checked\">a\u00a0b &amp; c<br /><img src=\"a.png\" />"
                + "<script>if (a&lt;b &amp;&amp; c&gt;d) go();</script><i><u>x</u></i><!-- note --></p>",
                HtmlFormater.FormatHtml(html, false));
        }

        [Fact]
        public void TidyHtmlRepairsTagsAndKeepsRepeatedChineseCharacters()
        {
            // Tidy should wrap the fragment in an XHTML html element and close the b and p it left
            // open.
            string tidy = HtmlTidy.TidyHTML("<p>你好 <b>世界<p>中中文");
            Assert.Contains("<html xmlns=\"http://www.w3.org/1999/xhtml\">", tidy);
            Assert.Contains("<p>你好 <b>世界</b></p>", tidy);
            Assert.Contains("<p><b>中中文</b></p>", tidy);
            Assert.DoesNotContain("$", tidy);
            Assert.Contains("<p>共10页第1页</p>", HtmlTidy.TidyHTML("<p>共10页第1页"));
        }

        [Fact]
        public void ChineseHelperSplitsCharactersButKeepsRuns()
        {
            string text = "ab中文，c中x国国。";
            // Each Chinese character is returned on its own, and consecutive ones are grouped. The
            // full-width comma and period split the groups and are not included.
            Assert.Equal(new[] { '中', '文', '中', '国', '国' }, ChineseHelper.GetChineseChar(text));
            Assert.Equal(new[] { "中文", "中", "国国" }, ChineseHelper.GetChineseString(text));
        }
    }
}
