// Starts the stand-ins of the servers the app talks to, on the address given by --urls
// (for example --urls http://127.0.0.1:5080).
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;

namespace Servers
{
    public static class StandIns
    {
        public static WebApplication Build(string[] args)
        {
            var data = Path.Combine(AppContext.BaseDirectory, "data");
            var builder = WebApplication.CreateBuilder(args);
            var app = builder.Build();
            new SiteStandIn(Path.Combine(data, "catalogue.txt")).Map(app);
            return app;
        }

        public static void Main(string[] args)
        {
            Build(args).Run();
        }
    }
}
