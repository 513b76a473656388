// Starts the stand-ins of the servers the app talks to, on the address given by --urls
// (for example --urls http://127.0.0.1:5080).
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

namespace Servers
{
    public static class StandIns
    {
        public static WebApplication Build(string[] args)
        {
            var data = Path.Combine(AppContext.BaseDirectory, "data");
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton(new UpcSearchStandIn(Path.Combine(data, "upc.csv")));
            builder.Services.AddHttpContextAccessor();
            builder.Services.AddSingleton(x => new GalroLinServiceStandIn(Path.Combine(data, "service.txt"), x.GetRequiredService<IHttpContextAccessor>()));
            var app = builder.Build();
            new SiteStandIn(Path.Combine(data, "catalogue.txt")).Map(app);
            ((IApplicationBuilder)app).UseSoapEndpoint<UpcSearchStandIn>("/service/UPCSearch.asmx", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            ((IApplicationBuilder)app).UseSoapEndpoint<GalroLinServiceStandIn>("/GalroLinService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            return app;
        }

        public static void Main(string[] args)
        {
            Build(args).Run();
        }
    }
}
