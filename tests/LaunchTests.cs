using System;
using System.IO.IsolatedStorage;
using System.Threading;
using GalroLin.Lib;
using GalroLin.Lib.Proxies.GalroLinService;
using Start;
using ToxicProducts;
using Xunit;

namespace Tests
{
    public class LaunchTests
    {
        static T Call<T>(Action<GalroLinServiceClient, Action<T>> start) where T : class
        {
            ConfigInfra.Set("GalroLinServiceUri", StandInServers.Address + "/GalroLinService.svc");
            T result = null;
            using (var done = new ManualResetEventSlim())
            {
                // Run needs a return value, hence the 0; the call only starts here, and the
                // handler's done.Set releases the wait below.
                UiThread.Run(() => { start(Services.CreateGalroLinService(), e => { result = e; done.Set(); }); return 0; });
                // Thirty seconds without completion fail the test rather than hang it.
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            }
            return result;
        }

        [Fact]
        public void TheServersSettingsReplaceTheDefaultsAtLaunch()
        {
            var settings = IsolatedStorageSettings.ApplicationSettings;
            foreach (var key in new[] { "SearchUri", "ProductInfoIdXPath", "SearchResultsXPath" })
                settings.Remove(key);

            var e = Call<GetMessage2CompletedEventArgs>((client, done) =>
            {
                client.GetMessage2Completed += (sender, args) => done(args);
                client.GetMessage2Async(new GetMessageParameters { AppInstanceId = Config.Current.InstallId, ProductId = "TO", Version = Config.Current.Version, IsTrial = Helpers.IsTrial });
            });
            Assert.Null(e.Error);
            Config.Current.UpdateFromServer(e.Result.ConfigProperties);

            Assert.Equal(new Uri(StandInServers.Address).Authority, new Uri(Config.Current.SearchUri).Authority);
            // Sent as ProductInfoId, stored under the property's own key.
            Assert.Equal("./td[2]/a[1]/@href", settings["ProductInfoIdXPath"]);
            Assert.False(settings.ContainsKey("SearchResultsXPath"));
            // The key stays absent, so the getter gives this default XPath.
            Assert.Equal("//div[@id='database_content_contr']//table[@id='table-browse']/tr[@colSpan!=2]", Config.Current.SearchResultsXPath);
            Assert.Equal(GalroLin.Shared.Common.ServerOverrideFlags.TrialEnabled, (GalroLin.Shared.Common.ServerOverrideFlags)e.Result.ServerOverrideFlags);

            settings.Remove("SearchUri");
            settings.Remove("ProductInfoIdXPath");
        }

        [Fact]
        public void TheCurrentPollHasItsId()
        {
            var e = Call<GetVoteInfoCompletedEventArgs>((client, done) =>
            {
                client.GetVoteInfoCompleted += (sender, args) => done(args);
                client.GetVoteInfoAsync(new VoteInfoParameter { ProductId = ProductId.TO, Version = Config.Current.Version });
            });

            Assert.Null(e.Error);
            Assert.Equal(3, e.Result.ProductVoteInfo.Id);
        }
    }
}
