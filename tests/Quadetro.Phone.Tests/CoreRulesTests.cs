/*
 * Checks rules of the core view models, the push mapper and the crash-error log directly, without
 * the host or the server. The constructor builds a new IoC container whose file store lives in a
 * new temporary folder, which Dispose deletes with everything written to it. Settings and
 * translation services are registered over that store, and device info, beeps and message boxes
 * are proxies. Fake builds an interface proxy that answers each call from a test's lambda, given
 * the method name and arguments, so each test decides what the web service, task data or route
 * returns. The fake message box counts ShowError calls in _errorsShown, which the tests read as
 * the number of errors the user was shown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using MvvmCross.IoC;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Mappers;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService;
using Xunit;

namespace Quadetro.Phone.Tests
{
    /// <summary>
    /// Rules of the Core view models and the services they rest on, on a file store in a fresh
    /// temporary folder; the web service and dialogs are fakes answering from each test.
    /// </summary>
    [Collection("Mvx")]
    public class CoreRulesTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own empty folder for the
        /// file store.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The container is initialised again for each test; the Mvx collection keeps the tests
        /// that use it from running at the same time.
        /// </summary>
        private readonly IMvxIoCProvider _ioc = MvxIoCProvider.Initialize();
        /// <summary>
        /// Raised by the fake message box on each ShowError call and checked by the card payment
        /// theory.
        /// </summary>
        private int _errorsShown;

        public CoreRulesTests()
        {
            _ioc.RegisterSingleton<IMvxFileStore>(new MvxFileStore(_folder));
            _ioc.RegisterSingleton(DispatchProxy.Create<IDeviceInfo, ServiceLayersTests.Absent>());
            _ioc.RegisterSingleton(DispatchProxy.Create<IBeepService, ServiceLayersTests.Absent>());
            // Only ShowError is counted; every other message box call is answered with null.
            _ioc.RegisterSingleton(Fake<IMessageBoxService>((name, args) => name == "ShowError" ? _errorsShown++ : null));
            // The settings provider is constructed here, so the file store it writes to must
            // already be registered; translation is only built on first resolve.
            _ioc.ConstructAndRegisterSingleton<ISettingsProvider, SettingsProvider>();
            _ioc.LazyConstructAndRegisterSingleton<ITranslationService, TranslationService>();
        }

        public void Dispose()
        {
            // Recursive, so the files the store wrote (settings, error log) go with the folder.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Each case changes one thing from the expected AED 10.01 due today: "aed" with 10.005 is
        /// accepted, since the currency matches regardless of case and 10.005 at two places is
        /// expected to match 10.01. Then USD, 10.02 and a date a day earlier are each refused.
        /// </summary>
        [Theory]
        [InlineData("aed", "10.005", 0, true)]
        [InlineData("USD", "10.01", 0, false)]
        [InlineData("AED", "10.02", 0, false)]
        [InlineData("AED", "10.01", -1, false)]
        public void CardPaymentIsAcceptedOnlyWhenTheResolvedPaymentHasTheCurrencyRoundedAmountAndDayDue(string currency, string amount, int days, bool accepted)
        {
            // A rounding point of 2 is stored in the file-backed settings; the 10.005 case depends
            // on it.
            _ioc.Resolve<ISettingsProvider>().StoreQuadetroSettings(new QuadetroSettings { EntityInformation = new EntityInformation { RoundingPoint = 2 } });
            // TxDate is written with the current culture's date format; days 0 gives today and -1
            // yesterday.
            var payment = new TaskDeliveryPaymentPull { Currency = currency, Amount = decimal.Parse(amount, CultureInfo.InvariantCulture), TxDate = DateTime.Now.AddDays(days).ToString() };
            // The payment is returned only for ResolvePayment with "QR-7" as the second argument,
            // so the scanned code must be passed through to that call.
            var webService = Fake<IAsyncWebService>((name, args) => name == "ResolvePayment" && (string)args[1] == "QR-7" ? Task.FromResult(payment) : null);
            // CheckCurrency and CheckAmount are the charge the resolved payment has to match.
            var card = new CreditCardViewModel(webService, "Visa", 3, null) { CheckCurrency = "AED", CheckAmount = 10.01m };

            // The code is scanned first and resolved after; resolving is what sets CanAccept.
            card.QrCodeScanned("QR-7");
            card.ResolvePaymentCode();

            Assert.Equal(accepted, card.CanAccept);
            // A refused payment shows exactly one error, and an accepted one shows none.
            Assert.Equal(accepted ? 0 : 1, _errorsShown);
        }

        [Fact]
        public void AccountPaymentIsAcceptedOnlyForAKnownCustomerThatIsNotBlocked()
        {
            // The same customer comes back for any number, but it is blocked only for account
            // "111", with "unpaid" as the reason.
            var webService = Fake<IAsyncWebService>((name, args) => name == "GetCustomerAsync"
                ? Task.FromResult(new Customer { Name = "Acme", Blocked = (string)args[0] == "111", BlockedReason = "unpaid" })
                : null);
            var account = new QuadetroAccountViewModel(webService) { AccountNumber = "111", Origin = "DXB" };

            account.VerifyAccount();
            Assert.False(account.CanAccept);
            Assert.Contains("unpaid", account.ErrorMessage);

            // Verifying again with a different number must clear the earlier refusal and its
            // message.
            account.AccountNumber = "222";
            account.VerifyAccount();
            Assert.True(account.CanAccept);
            Assert.Null(account.ErrorMessage);
        }

        [Fact]
        public void SameTimeSlotLookupListsTheRecipientsOtherOpenTasksInTheSlotOnceUntilReset()
        {
            // Every delivery shares one mobile number, so the cases differ only by slot, status,
            // product group and whether the task was started.
            var opened = Delivery(7);
            var sameSlot = Delivery(7);
            var otherSlot = Delivery(8);
            var started = Delivery(7);
            var freight = Delivery(7);
            freight.Shipments = new[] { new Shipment { ProductGroup = "FRT" } };
            var closed = Delivery(7);
            closed.Status = CourierTaskStatus.Closed;
            var deliveries = new[] { opened, sameSlot, otherSlot, started, freight, closed }.ToList();
            // A new array is built from the list on each call, so deliveries added later are seen
            // by the next lookup; every other call gets an empty array.
            var taskData = Fake<ITaskDataProvider>((name, args) => name == "GetAllDeliveries" ? deliveries.ToArray() : new CourierTask[0]);
            // "get_StartedTasks" is the property getter's name as the proxy sees it; the started
            // task is returned inside a nested array.
            var myRoute = Fake<IMyRoute>((name, args) => name == "get_StartedTasks" ? new[] { new[] { started } } : null);
            var related = new RelatedTasksViewModel(taskData, myRoute, null);

            related.LookupForSameTimeSlotTask(opened, false);
            // Of the five other tasks, only the open one in the same slot qualifies: the other
            // slot, the started task, the FRT freight and the closed task are all left out.
            Assert.Same(sameSlot, Assert.Single(related.RelatedTasks).Model);

            // The recipient was looked up already: a new task of theirs shows only after a reset.
            deliveries.Add(Delivery(7));
            // The recipient is skipped once looked up, so the task added with slot 7 is not listed
            // yet.
            related.LookupForSameTimeSlotTask(opened, false);
            Assert.Single(related.RelatedTasks);
            related.ResetSkippedConsignees();
            related.LookupForSameTimeSlotTask(opened, false);
            // After the reset both sameSlot and the newly added task are listed.
            Assert.Equal(2, related.RelatedTasks.Count);
        }

        [Fact]
        public void ClosedDeliveryIsPushedWithItsCloseDetailsAndWhatWasCollected()
        {
            var task = new CourierTask
            {
                Guid = Guid.NewGuid(),
                Type = CourierTaskType.Delivery,
                Status = CourierTaskStatus.Closed,
                Cash = "150.50",
                PINumber = "SH005",
                Comments1 = "Left with the guard",
                ClosedLatitude = 25.2,
                ClosedLongitude = 55.3,
                SignatureImageBase64 = "c2ln",
                NavigationDirectionsUsed = true,
                DeliveryReceiptType = CourierTaskDeliveryReceiptType.EReceipt,
                DeliveryReceiptValue = "a@b.example",
                HasCollectedCharges = true,
                DeliveryDetails = new CourierTaskDeliveryDetails
                {
                    PaymentType = "Cash",
                    Charges = new[] { new CourierTaskCollectCharges { CollectionType = "COD", Amount = 150.5m, Currency = "AED", CollectionMode = "cash" } },
                    KYCDetailsValues = new[] { new TaskKycDetail { PropertyName = "ID", PropertyValue = "784-1" } }
                }
            };

            // Maps the closed delivery into the document that is pushed to the web service.
            var push = new CourierTaskToPushCourierTask().Map(task);

            // Cash "150.50" arrives as the decimal 150.50, and NavigationDirectionsUsed true
            // arrives as GPSNavigation 1.
            Assert.Equal((150.50m, (double?)25.2, (double?)55.3, "Left with the guard", "c2ln", 1), (push.Cash, push.Latitude, push.Longitude, push.Comments, push.Signature, push.GPSNavigation));
            // A delivery fills only the delivery document, never the collection one.
            Assert.Null(push.CollectionUpdateDocument);
            var document = push.DeliveryUpdateDocument;
            Assert.Equal(("SH005", CourierTaskDeliveryReceiptType.EReceipt, "a@b.example"), (document.PINumber, document.ReceiptType, document.ReceiptNo));
            var charge = Assert.Single(document.CollectCharges);
            // PaymentMethod comes from DeliveryDetails.PaymentType ("Cash"), while CollectionMode
            // keeps the charge's own "cash".
            Assert.Equal(("COD", "Cash", 150.5m, "AED", "cash"), (charge.Type, charge.PaymentMethod, charge.CollectedAmount, charge.CollectedAmountCurrency, charge.CollectionMode));
            // The KYC value is only checked to appear somewhere in the serialized push.
            Assert.Contains("784-1", JsonConvert.SerializeObject(push));

            task.HasCollectedCharges = false;
            // With HasCollectedCharges false the charge is still sent, but with a collected amount
            // of 0.
            Assert.Equal(0, Assert.Single(new CourierTaskToPushCourierTask().Map(task).DeliveryUpdateDocument.CollectCharges).CollectedAmount);
        }

        [Fact]
        public void UnhandledErrorsOfAnEarlierRunStayUntilPostedAndRemoved()
        {
            var store = _ioc.Resolve<IMvxFileStore>();
            // As the crash handler of the earlier run left them.
            store.WriteFile("UnhandledErrors.json", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new[] { new ApplicationError { Message = "first" }, new ApplicationError { Message = "second" } })));

            // The logger reads the errors file that the earlier run's crash handler left in the
            // store.
            var logger = new UnhandledExceptionLogger(store, null);
            logger.RemoveError(logger.GetErrors().First());

            // A second logger rereads the file, which proves the removal was written back and that
            // only "second" is left.
            Assert.Equal("second", Assert.Single(new UnhandledExceptionLogger(store, null).GetErrors()).Message);
        }

        private static CourierTask Delivery(int timeSlotId)
        {
            // Every delivery built here has the same Mobile; only the time slot comes from the
            // argument.
            return new CourierTask { Guid = Guid.NewGuid(), Type = CourierTaskType.Delivery, Mobile = "0501234567", TimeSlotId = timeSlotId };
        }

        private static T Fake<T>(Func<string, object[], object> answer)
        {
            // DispatchProxy.Create returns an object deriving from Answering that also implements
            // T, so it can be cast through object to set the answer.
            var fake = DispatchProxy.Create<T, Answering>();
            ((Answering)(object)fake).Answer = answer;
            return fake;
        }

        /// <summary>
        /// Answers each call through the test's function.
        /// </summary>
        public class Answering : DispatchProxy
        {
            /// <summary>
            /// Set after Create, because DispatchProxy.Create constructs the proxy itself.
            /// </summary>
            public Func<string, object[], object> Answer;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                // Whatever the lambda returns becomes the result of the intercepted interface
                // call.
                return Answer(targetMethod.Name, args);
            }
        }
    }
}
