/*
 * Local replacement server for the app's web services, on 127.0.0.1 only:
 *   dotnet run --project stubs/Services -- --urls http://127.0.0.1:5080
 * and point the app at it with RSAP_SERVICE_URL=http://127.0.0.1:5080. The data folder is the
 * setting RSAP_STUB_DATA (environment variable or --RSAP_STUB_DATA=path), else ./stub-data.
 */
using Microsoft.Extensions.FileProviders;
using RSAP.RdSAP;
using SoapCore;

namespace RSAP.StubServices
{
    public static class StubServer
    {
        public static void Main(string[] args) => Build(args, null).Run();

        /// <summary>Starts the server in this process on url; dispose the result to stop it.</summary>
        public static WebApplication Start(string url, string dataFolder)
        {
            var app = Build(new[] { "--urls", url }, dataFolder);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        static WebApplication Build(string[] args, string dataFolder)
        {
            var builder = WebApplication.CreateBuilder(args);
            var store = new Store(dataFolder ?? builder.Configuration["RSAP_STUB_DATA"] ?? "stub-data");
            builder.Services.AddSoapCore();
            builder.Services.AddHttpContextAccessor();
            builder.Services.AddSingleton(store);
            builder.Services.AddSingleton<IMelnemexServices, MelnemexServices>();
            builder.Services.AddSingleton<IFloorPlansService, FloorPlansService>();
            builder.Services.AddSingleton<ICalculationServer, CalculationServer>();
            builder.Services.AddSingleton<ILodgementServer, LodgementServer>();
            builder.Services.AddSingleton<IXMLDownloadServer, LodgementServer>();
            builder.Services.AddSingleton<IReportsServer, ReportsServer>();
            builder.Services.AddSingleton<IPdfServer, PdfServer>();
            builder.Services.AddSingleton<ITrustmarkServer, TrustmarkServer>();

            var app = builder.Build();
            ((IEndpointRouteBuilder)app).UseSoapEndpoint<IMelnemexServices>(o => { o.Path = "/"; o.SoapSerializer = SoapSerializer.DataContractSerializer; });
            app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(store.Dir("Documents")) });
            FloorPlansService.Map(app);
            CalculationServer.Map(app);
            LodgementServer.Map(app);
            ReportsServer.Map(app);
            PdfServer.Map(app);
            TrustmarkServer.Map(app, store);
            RatingsGraph.Map(app);
            AddressEndpoints.Map(app, store);

            // Share request: recorded in the data folder (the real service e-mails it).
            app.MapPost("/Share/api/share", (ShareRequest r) =>
            {
                if (store.FindUser(new SecurityData { Username = r.Username, Password = r.Password }) == null)
                    return new ShareResult { errorMessage = "Invalid username or password" };
                File.AppendAllText(store.PathOf("Shares", "shares.txt"), $"{DateTime.Now:s} {r.Username} {r.RdSapID}{Environment.NewLine}");
                return new ShareResult { success = true };
            });
            return app;
        }

        public record ShareRequest(int RdSapID, string Username, string Password);
        public record ShareResult
        {
            public bool success { get; init; }
            public string errorMessage { get; init; }
        }
    }
}
