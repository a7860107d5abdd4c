using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Quadetro.Phone.AndroidHost;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Droid;
using Quadetro.Phone.Server;
using Xunit;

namespace Quadetro.Phone.Tests
{
    /// <summary>Tests that use the app or Mvx.IoCProvider share it, so they run one at a time.</summary>
    [CollectionDefinition("Mvx", DisableParallelization = true)]
    public class MvxCollection
    {
    }

    /// <summary>
    /// The back-end stand-in in-process on a loopback port, and the app launched through the host's
    /// launcher (SplashScreen, Setup, App) in a fresh data folder, pointed at that server through its
    /// Environment Settings screen. Lines are the host's commands.
    /// </summary>
    public sealed class AppHarness : IAsyncDisposable
    {
        private WebApplication _server;

        public ServerState State { get; private set; }
        public HostShell Shell { get; private set; }
        public string DataFolder { get; private set; }

        public static async Task<AppHarness> StartAsync()
        {
            var harness = new AppHarness { DataFolder = Path.Combine(Path.GetTempPath(), "quadetro-test-" + Guid.NewGuid().ToString("N")) };
            harness._server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await harness._server.StartAsync();
            harness.State = harness._server.Services.GetRequiredService<ServerState>();
            // The app's HTTP goes through the server as its proxy, the setting http_proxy makes for the host (the Bing address search lands there).
            HttpClient.DefaultProxy = new WebProxy(harness._server.Urls.First());
            // Each launch is a new process on a device: the app's static state starts afresh.
            foreach (var type in new[] { typeof(Presenter), typeof(ViewModelBase), typeof(MainPanoramaViewModel), typeof(CollectChargesViewModel) })
            {
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
            harness.Shell = await HostShell.StartAsync(harness.DataFolder);
            await harness.Run("call OpenSettings", "set WebServiceBaseUrl " + harness._server.Urls.First(), "call Save");
            return harness;
        }

        /// <summary>Signs on and picks the first branch and route and the courier's own vehicle.</summary>
        public static async Task<AppHarness> SignedOnAsync(string user = "courier1", string password = "pass1")
        {
            var harness = await StartAsync();
            await harness.Run("set UserName " + user, "call SignOn " + password, "set SelectedBranch 0", "set SelectedRoute 0", "call FinishRouteVehicleSelection");
            return harness;
        }

        /// <summary>Runs the lines as typed into the host; returns what the last one printed.</summary>
        public async Task<string> Run(params string[] lines)
        {
            var output = "";
            foreach (var line in lines)
            {
                output = await Shell.RunAsync(line);
            }
            return output;
        }

        public T Vm<T>() where T : class => HostShell.ViewModel<T>();

        /// <summary>Opening a trip from the main panorama: the route chosen at sign-on is the default one, so the app asks for a route first.</summary>
        public static string[] OpenTrip(int route = 0) => new[] { "do OpenTrip", "set SelectedRoute " + route, "call ChangeRoute" };

        /// <summary>
        /// Shows the screen until the condition holds, at most the given number of times (work the
        /// app delays ends later than a line settles); by default the condition must then hold.
        /// </summary>
        public async Task Until(Func<bool> done, int tries = 50, bool mustHold = true)
        {
            var screen = "";
            for (var i = 0; i < tries && !done(); i++)
            {
                screen = await Run("screen");
            }
            Assert.True(!mustHold || done(), screen);
        }

        public async ValueTask DisposeAsync()
        {
            await _server.StopAsync();
            await _server.DisposeAsync();
        }
    }
}
