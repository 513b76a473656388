/*
 * Runs XPath expressions through HapExtensions.SelectNodes against one small HTML table and checks
 * the HtmlAbstractor items that come back. Each test reparses the same page, so no test depends on
 * another.
 */
using System.Collections.Generic;
using System.Linq;
using GalroLin.Lib.HapHelper;
using HtmlAgilityPack;
using Xunit;

namespace Tests
{
    public class XPathTests
    {
        /// <summary>
        /// Row 1 is a header with colSpan='2'. Rows 2 and 3 hold links and images. Row 4 holds a
        /// span and plain text. The escaped ampersand is expected to come back decoded, as "Rose
        /// &amp; Honey".
        /// </summary>
        const string Page =
            "<html><body><div id='list'>" +
            "<table class='t'>" +
            "<tr colSpan='2'><td>head</td></tr>" +
            "<tr><td><a href='/p/1'>Rose &amp; Honey</a></td><td><img src='/bar.png?m=10&x=6'/></td></tr>" +
            "<tr><td><a href='/p/2'>Plain</a></td><td><img src='/score_image3__.png'/></td></tr>" +
            "<tr><td><span>None</span></td><td>Other LOW concerns: skin</td></tr>" +
            "</table></div></body></html>";

        static HtmlNode Root()
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(Page);
            return doc.DocumentNode;
        }

        static List<HtmlAbstractor> Select(string xpath)
        {
            return HapExtensions.SelectNodes(Root(), xpath).ToList();
        }

        static string[] Values(string xpath)
        {
            return Select(xpath).Select(x => x.Value).ToArray();
        }

        [Fact]
        public void SelectsAlongTheAxesFromTheRoot()
        {
            Assert.Equal(new[] { "Rose & Honey", "Plain" }, Values("//div[@id='list']//a"));
            Assert.Equal(new[] { "/p/1", "/p/2" }, Values("//a/@href"));
            // The first step up reaches the link's td, the second reaches its tr.
            Assert.Equal(new[] { "tr" }, Select("//a[@href='/p/2']/../..").Select(x => x.Name).ToArray());
            Assert.Equal(new[] { "td" }, Select("//span/ancestor::td").Select(x => x.Name).ToArray());
            // tr[2] is the first link row. Its first following sibling is the "Plain" row.
            Assert.Equal(new[] { "Plain" }, Values("//tr[2]/following-sibling::tr[1]//a"));
            // tr[3] has tr[1] and tr[2] before it, and only tr[2] holds a link.
            Assert.Equal(new[] { "Rose & Honey" }, Values("//tr[3]/preceding-sibling::tr//a"));
            Assert.IsType<HtmlDocumentAbstractor>(Select("/").Single());
            Assert.Equal(new[] { "Rose & Honey", "Plain" }, Values("//a/@href/.."));
            Assert.Equal(new[] { "div" }, Select("//table/../self::div").Select(x => x.Name).ToArray());
        }

        [Fact]
        public void PredicatesPickByPositionOrByCondition()
        {
            Assert.Equal(new[] { "Plain" }, Values("//tr[3]//a"));
            Assert.Empty(Select("//tr[9]"));
            // A comparison filters the rows; it is not taken as a position.
            Assert.Equal(3, Select("//table/tr[@colSpan!=2]").Count);
            Assert.Equal(2, Select("//tr[td/a]").Count);
            Assert.Equal(new[] { "/p/1" }, Values("(//a[@href])[1]/@href"));
        }

        [Fact]
        public void ComparesNumbersStringsAndNodes()
        {
            Assert.True(Select("2 < 10").Single().ToBool());
            // Both sides are strings, so the expected true means they are ordered as text ('1'
            // before '9'), not as numbers.
            Assert.True(Select("'10' < '9'").Single().ToBool());
            Assert.True(Select("'2.0' = 2").Single().ToBool());
            Assert.True(Select("//span = 'None'").Single().ToBool());
            Assert.False(Select("//span != 'None'").Single().ToBool());
            Assert.True(Select("count(//tr) >= 4").Single().ToBool());
            // A false result is expected to give no items at all. The true "or" below gives two.
            Assert.Empty(Select("1 = 1 and 1 = 2"));
            Assert.Equal(2, Select("1 = 1 or 2 = 2").Count);
        }

        [Fact]
        public void ComputesArithmeticUnionAndUnaryMinus()
        {
            Assert.Equal("11", Select("3 + 4 * 2").Single().Value);
            Assert.Equal("2.5", Select("5 div 2").Single().Value);
            Assert.Equal("1", Select("7.9 mod 2.5").Single().Value);
            Assert.Equal("-3", Select("-(1 + 2)").Single().Value);
            Assert.Equal(new[] { "/p/1", "/p/2", "Plain" }, Values("//a/@href | //tr[3]//a"));
            // The exception is matched by its type name only.
            Assert.Equal("InvalidXPathTypeException", Assert.ThrowsAny<System.Exception>(() => Select("'a' + 1")).GetType().Name);
        }

        [Fact]
        public void FunctionsWorkAsTheConfigQueriesUseThem()
        {
            // The src '/score_image3__.png' puts "3" in the named group.
            Assert.Equal("3", Select("se-regex(//tr[3]//img/@src, 'score_image(?<name>.*?)__', 'name')").Single().Value);
            Assert.Equal("", Select("se-regex(//tr[3]//img/@src, 'nomatch(?<name>.*)', 'name')").Single().Value);
            // Inside the second argument, '.' is the src picked by the first. x=6 divided by m=10
            // gives 0.6.
            Assert.Equal("0.6", Select("se-contextchange(//tr[2]//img/@src, number(se-regex(.,'x=(?<val>.*?)$','val')) div number(se-regex(.,'m=(?<val>.*?)&','val')))").Single().Value);
            Assert.Equal("1", Select("se-contextchange(//span, if(.='None', 1, if(.='Limited', 2, 0)))").Single().Value);
            Assert.Equal("0", Select("se-contextchange(//a, if(.='None', 1, if(.='Limited', 2, 0)))").Single().Value);
            // Row 4's text is "None" plus "Other LOW concerns: skin". That prefix is 24
            // characters, so "skin" starts at index 24 counted from zero. The 'hello' case below
            // agrees: from 3 it gives "lo".
            Assert.Equal("skin", Select("substring(//tr[contains(.,'Other LOW concerns')], 24)").Single().Value);
            Assert.Equal("lo", Select("substring('hello', 3, 5)").Single().Value);
            // A start outside the string is clamped into it, as substring's is.
            Assert.Equal("-1", Select("se-stringindexof('abc', 'c', 9)").Single().Value);
            // A start of -1 is raised to 0, and 'c' is then found at 2.
            Assert.Equal("2", Select("se-stringindexof('abc', 'c', -1)").Single().Value);
            // The comma makes the text non-numeric, which is expected to give 0.
            Assert.Equal("0", Select("number('1,000')").Single().Value);
            // if needs three arguments.
            Assert.Throws<InvalidFunctionParametersException>(() => Select("if(1, 2)"));
        }

        [Fact]
        public void StopIfEndsTheEnumerationEarly()
        {
            // The predicate ends the enumeration at '/p/2', so only the earlier link survives.
            Assert.Equal(new[] { "Rose & Honey" }, Values("//a[se-stopif(@href='/p/2')]"));
        }

        [Fact]
        public void GetNamedFiltersOnlyWhenANameIsGiven()
        {
            var children = Select("//tr[2]/*");
            // A null name hands back the very same list, not a filtered copy.
            Assert.Same(children, children.GetNamed(null));
            Assert.Equal(2, children.GetNamed("TD").Count());
            // The default match ignores case, so "TD" finds the td cells, while the ordinal match
            // finds none.
            Assert.Empty(children.GetNamed("TD", System.StringComparison.Ordinal));
        }
    }
}
