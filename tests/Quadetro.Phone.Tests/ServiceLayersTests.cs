/*
 * Unit tests for the service layer. Each test instance builds its own registrations on an
 * MvvmCross file store in a new temporary folder, and Dispose deletes that folder. DeviceInfo and
 * LocationTracker are DispatchProxy objects that answer every call with a default value. The tests
 * cover shipment-number validation against configured schemes, task and settings persistence read
 * back by newly constructed providers, and translation tables. Tests resolve both through _ioc and
 * through Mvx.Resolve, and the "Mvx" collection keeps them from running at the same time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.PushNotifications;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.Validator;
using Xunit;

namespace Quadetro.Phone.Tests
{
    /// <summary>
    /// The 005 services registered as App does, on a file store in a fresh temporary folder; the
    /// device and GPS services answer defaults.
    /// </summary>
    [Collection("Mvx")]
    public class ServiceLayersTests : IDisposable
    {
        /// <summary>
        /// xUnit constructs the class once per test, so every test gets its own empty folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly IMvxIoCProvider _ioc = MvxIoCProvider.Initialize();

        public ServiceLayersTests()
        {
            // ConstructAndRegisterSingleton builds the object at once and resolves its constructor
            // arguments then. The file store and both proxies are therefore registered before the
            // providers that are built here.
            _ioc.RegisterSingleton<IMvxFileStore>(new MvxFileStore(_folder));
            _ioc.RegisterSingleton(DispatchProxy.Create<IDeviceInfo, Absent>());
            _ioc.RegisterSingleton(DispatchProxy.Create<ILocationTracker, Absent>());
            _ioc.ConstructAndRegisterSingleton<ISettingsProvider, SettingsProvider>();
            // RegisterType gives a new Validator on each resolve, so it reads whatever schemes the
            // settings hold at that moment.
            _ioc.RegisterType<IValidator, Validator>();
            _ioc.ConstructAndRegisterSingleton<IPushNotificationsService, PushNotificationsService>();
            _ioc.ConstructAndRegisterSingleton<IUserSession, UserSession>();
            // Built lazily on first resolve, so a test can set AppLanguage before the translation
            // service is created.
            _ioc.LazyConstructAndRegisterSingleton<ITranslationService, TranslationService>();
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Theory]
        [InlineData("DOM", "X2313", true, "2313")]
        [InlineData("DOM", "2314", false, "2314")]
        [InlineData("EXP", "AE123456", true, "AE123456")]
        [InlineData("EXP", "GB123456", false, "GB123456")]
        [InlineData("EXP", "2313", false, "2313")]
        public void ValidatorChecksShipmentNumbersAgainstTheSchemesOfTheirProductGroup(string productGroup, string number, bool valid, string validated)
        {
            // Scheme 1 matches DOM numbers containing four digits and checks their check digit.
            // Scheme 2 matches EXP numbers of two letters and six digits and requires the AE
            // prefix.
            Mvx.Resolve<ISettingsProvider>().StoreQuadetroSettings(new QuadetroSettings
            {
                Schemes = new List<Scheme>
                {
                    new Scheme { Id = 1, UpdateEntities = "*", ProductGroups = "DOM", FormatRegExpression = @"\d{4}" },
                    new Scheme { Id = 2, UpdateEntities = "*", ProductGroups = "EXP", FormatRegExpression = @"^[A-Z]{2}\d{6}$" }
                },
                SchemesProperties = new List<SchemeProperties>
                {
                    // Check digit: (1st * 2nd * 2 + 3rd) mod 10 is the 4th digit.
                    new SchemeProperties { SchemeId = 1, Priority = 1, PropertyValue = "(|(|__IN|__POS|1|)|*|(|__IN|__POS|2|)|*|2|+|(|__IN|__POS|3|)|)|MOD|10", ExpectedResult = "__IN|__POS|4" },
                    new SchemeProperties { SchemeId = 2, Priority = 1, PropertyValue = "__IN|REGEXBOL|^AE", ExpectedResult = "1" }
                }
            });

            var shipmentNumber = number;
            // The number is passed by ref and comes back as validated. X2313 comes back as 2313,
            // the four digits the scheme pattern found. The check digit holds there: 2*3*2+1 = 13,
            // 13 mod 10 = 3, which is the 4th digit. 2314 fails because its 4th digit is 4.
            Assert.Equal(valid, Mvx.Resolve<IValidator>().ValidShipmentNum("DEL", productGroup, ref shipmentNumber));
            Assert.Equal(validated, shipmentNumber);
        }

        [Fact]
        public void TaskDataProviderReloadsStoredTasksFromTheFileStoreUntilCleared()
        {
            var task = new CourierTask { Guid = Guid.NewGuid(), Type = CourierTaskType.Delivery, Customer = "Acme" };
            // Store writes the task through the file store as well as into this provider.
            _ioc.IoCConstruct<TaskDataProvider>().Store(task);

            // A newly constructed provider finds the task, so it loads stored tasks from the
            // files.
            var reloaded = _ioc.IoCConstruct<TaskDataProvider>();
            Assert.Equal("Acme", reloaded.GetTask(task.Guid).Customer);

            reloaded.ClearData(true, false);
            Assert.Empty(reloaded.GetAll());
            // A third provider also starts empty, so ClearData removed the stored files and not
            // only the in-memory list.
            Assert.Empty(_ioc.IoCConstruct<TaskDataProvider>().GetAll());
        }

        [Fact]
        public void SettingsAreReadBackFromTheSettingsFileByANewProvider()
        {
            var settings = Mvx.Resolve<ISettingsProvider>();
            // With no saved settings the default environment points at port 5080.
            Assert.Equal("http://localhost:5080", settings.GetWebServiceConfig().BaseUri);

            // As the environment screen saves an edited URL of the chosen environment.
            var environments = settings.GetAllWebServiceConfig();
            environments[0].BaseUri = "http://localhost:5081";
            // The edited environment is both made the default and saved in the full list, and the
            // reread checks both.
            settings.SetDefaultWebServiceSettings(environments[0]);
            settings.SaveAllWebServiceSettings(environments);
            var stored = 0;
            // Subscribed after the environment saves, so the count of 1 shows that among the later
            // calls only StoreQuadetroSettings raises SettingsStored.
            settings.SettingsStored += () => stored++;
            settings.StoreQuadetroSettings(new QuadetroSettings { EntityInformation = new EntityInformation { UtcTimeOffset = 3 } });
            settings.AppLanguage = Language.Arabic;
            settings.SaveDateTime("TripOpened", new DateTime(2024, 5, 6, 7, 8, 9));
            settings.SaveObjectSerialized("Route", new Route { Id = 4, Name = "North|N4" });
            settings.SetBool("Confirmed", true);
            settings.SaveString("Entity", "DXB");
            settings.Remove("Entity");

            // A new provider on the same file store must read every value back from disk.
            var reread = _ioc.IoCConstruct<SettingsProvider>();
            Assert.Equal(1, stored);
            Assert.Equal("Local", reread.GetWebServiceConfig().Name);
            Assert.Equal("http://localhost:5081", reread.GetWebServiceConfig().BaseUri);
            Assert.Equal("/ecourier/token", reread.GetWebServiceConfig().OAuth);
            // Saving the list replaces the stored environments, so only the edited one remains.
            Assert.Equal("http://localhost:5081", Assert.Single(reread.GetAllWebServiceConfig()).BaseUri);
            Assert.Equal(3, reread.GetUtcTimeOffset());
            Assert.Equal(Language.Arabic, reread.AppLanguage);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), reread.GetDateTime("TripOpened"));
            Assert.Equal("North|N4", reread.GetObjectSerialized<Route>("Route").Name);
            Assert.True(reread.GetBool("Confirmed"));
            // Remove deletes the key, so reading it gives null rather than the saved string.
            Assert.Null(reread.GetString("Entity"));
        }

        [Fact]
        public void TranslationFillsArgumentsIntoTheEnglishText()
        {
            // The {0} placeholder of the English text is filled with 3.
            Assert.Equal("3 deliveries sent", Mvx.Resolve<ITranslationService>().Format("TaskSync_Deliveries_Sent", 3));
        }

        /// <summary>
        /// A language the settings offer ships every English key with the same arguments, so no text
        /// falls back to English and no Format call meets a placeholder it has no value for.
        /// </summary>
        [Theory]
        [InlineData(Language.Arabic, "ar")]
        [InlineData(Language.Russian, "ru")]
        public void EachOfferedLanguageTranslatesEveryEnglishKeyWithTheSameArguments(Language language, string code)
        {
            var english = TranslationTable("en");
            var translated = TranslationTable(code);
            // The key sets must match exactly, so a missing or extra key in either file fails.
            Assert.Equal(english.Keys.OrderBy(k => k), translated.Keys.OrderBy(k => k));

            Mvx.Resolve<ISettingsProvider>().AppLanguage = language;
            // Cast to the concrete class because GetLanguageValue is not part of the interface.
            var service = (TranslationService)Mvx.Resolve<ITranslationService>();
            foreach (var key in english.Keys)
            {
                Assert.Equal(translated[key], service.GetLanguageValue(key));
                // The key is the failure message, so a mismatch names the text whose placeholders
                // differ.
                Assert.True(Arguments(english[key]) == Arguments(translated[key]), key);
            }
        }

        private static Dictionary<string, string> TranslationTable(string code)
        {
            // Reads the embedded JSON file whose name ends in the language code, such as en or ar.
            using (var reader = new StreamReader(typeof(TranslationService).Assembly.GetManifestResourceStream($"Quadetro.Phone.ServiceLayers.Translation.{code}.json")))
            {
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(reader.ReadToEnd());
            }
        }

        private static string Arguments(string text)
        {
            // Lists each distinct placeholder once, sorted, so order and repeats do not matter:
            // "{1} of {0} ({0})" gives "{0},{1}".
            return string.Join(",", Regex.Matches(text, @"\{\d+\}").Select(m => m.Value).Distinct().OrderBy(v => v));
        }

        /// <summary>
        /// Answers every call with the default of its return type.
        /// </summary>
        public class Absent : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                // A value-type return gets its default, such as 0 or false. Void and
                // reference-type returns get null, which Activator could not build for void.
                return targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof(void) ? Activator.CreateInstance(targetMethod.ReturnType) : null;
            }
        }
    }
}
