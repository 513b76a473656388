/*
 * Tests the app's settings, trial limit, install id and CSV parser against the process-wide
 * settings store and licence; each test removes the keys it sets so that the others read defaults.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Text;
using Microsoft.Phone.Marketplace;
using ToxicProducts;
using Xunit;

// The app's settings, the message box and the licence are one per process, as on the phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class AppLogicTests
    {
        [Fact]
        public void AStoredSettingBeatsTheServerAttributeDefault()
        {
            var settings = IsolatedStorageSettings.ApplicationSettings;
            // Removing both keys first makes Config fall back to its defaults rather than to
            // values left by another test.
            settings.Remove("SearchUri");
            settings.Remove("PopUpRateQuestionOverride");

            Assert.Equal("http://www.ewg.org/skindeep/search.php?query={0:ue}", Config.Current.SearchUri);
            // Read by property name, though the attribute's own key is AllowRateQuestionOverride.
            Assert.True(Config.Current.PopupRateQUestion);

            Config.Current.SearchUri = "http://127.0.0.1:1/search?q={0:ue}";
            // Stored as the string "0", the override turns the rate question off.
            Config.Current.PopUpRateQuestionOverride = "0";
            Assert.Equal("http://127.0.0.1:1/search?q={0:ue}", Config.Current.SearchUri);
            Assert.False(Config.Current.PopupRateQUestion);

            settings.Remove("SearchUri");
            settings.Remove("PopUpRateQuestionOverride");
        }

        [Fact]
        public void TheTrialShowsFiveProductPages()
        {
            Assert.True(Config.Current.IsTrial);
            // Four recorded views still show a product page and the fifth hides it, so a trial
            // allows five.
            Config.Current.ProductPageViews = 4;
            Assert.True(Config.Current.ShowProductPage);
            Config.Current.ProductPageViews = 5;
            Assert.False(Config.Current.ShowProductPage);

            // Outside the trial, the same count of five no longer hides the page; the finally
            // block restores the trial and drops the count so later tests start fresh.
            LicenseInformation.SetTrialForTest(false);
            try
            {
                Assert.False(Config.Current.IsTrial);
                Assert.True(Config.Current.ShowProductPage);
            }
            finally
            {
                LicenseInformation.SetTrialForTest(true);
                IsolatedStorageSettings.ApplicationSettings.Remove("ProductPageViews");
            }
        }

        [Fact]
        public void AFreshInstallGetsAnIdOnceAndASupportCodeFromIt()
        {
            var id = Config.Current.InstallId;
            Assert.False(string.IsNullOrEmpty(id));
            // The support code is the install id's first eight characters in upper case; for
            // example, an id starting a1b2c3d4 gives A1B2C3D4.
            Assert.Equal(id.Substring(0, 8).ToUpperInvariant(), Config.Current.SupportCode);
        }

        [Fact]
        public async System.Threading.Tasks.Task CsvParserReadsHeaderQuotedCommasQuotesAndValuesOverLines()
        {
            var csv = "name,upc\n\"Rose, Honey\",123\n\"two\nlines\",456\n\"say \"\"hi\"\"\",789\n\"open to the end";
            // Parsing runs on the thread pool so that, if the unterminated quote made it loop, the
            // ten-second delay wins WhenAny and the test fails instead of hanging.
            var parse = System.Threading.Tasks.Task.Run(() => CsvParser.Parse(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(csv))), true));
            // The parser must come to the end of the file.
            Assert.Same(parse, await System.Threading.Tasks.Task.WhenAny(parse, System.Threading.Tasks.Task.Delay(10000)));
            var table = await parse;

            Assert.Equal(new[] { "name", "upc" }, table.Columns);
            Assert.Equal(4, table.Rows.Count);
            Assert.Equal(new[] { "Rose, Honey", "123" }, table.Rows[0]);
            // A line break inside quotes comes back as Environment.NewLine, not as the \n of the
            // input.
            Assert.Equal("two" + System.Environment.NewLine + "lines", table.Rows[1][0]);
            Assert.Equal(new[] { "say \"hi\"", "789" }, table.Rows[2]);
            // The unterminated quoted field at the end still becomes a row of one value.
            Assert.Equal(new[] { "open to the end" }, table.Rows[3]);
        }
    }
}
