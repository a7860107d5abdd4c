/*
 * Represents one labelled phone number of a courier task and starts a call or an SMS to it,
 * through instance commands that wrap the static StartCall and StartSms helpers. StartCall picks
 * one of three routes from the entity settings: a server-side call redirect through
 * StartCallRedirect, a message saying calling is unavailable when numbers are hidden, or a direct
 * dial through IPhoneServices, optionally behind a call-centre number.
 * GeneratePhoneNumbersListFromTask builds these view models from a task's phone fields, and
 * StartCallRedirect reuses that list to send every number of the task to the web service. The
 * translation service is resolved once and shared by all instances and static methods through a
 * static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.DataTemplate
{
    public class PhoneNumberViewModel : MvxViewModel
    {
        public enum PhoneAction
        {
            Sms,
            Phone,
            Undefined
        }

        private readonly IPhoneServices _phoneServices;
        readonly CourierTask _courierTask;
        /// <summary>
        /// Defaults to PhoneAction.Sms, the enum's zero value, until SetAction is called, so
        /// PerformActionCommand sends an SMS unless told otherwise.
        /// </summary>
        PhoneAction _selectedPhoneAction;
        static ITranslationService _translationService;


        /// <summary>
        /// Resolved from the IoC container on first access, then reused by every instance and by
        /// the static helpers.
        /// </summary>
        private static ITranslationService TranslationService => _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());

        private bool _isCalling = false;

        /// <summary>
        /// Reads the settings on each construction; with HidePhoneNumber set, DisplayPhoneNumber
        /// shows the translated "NA" text while PhoneNumber keeps the real number used for dialling
        /// and texting.
        /// </summary>
        public PhoneNumberViewModel(CourierTask courierTask, string label, string phoneNumber)
        {
            _courierTask = courierTask;
            Label = label;

            bool hidePhoneNumber = Mvx.IoCProvider.Resolve<ISettingsProvider>().GetQuadetroSettings().EntityInformation.HidePhoneNumber;
            PhoneNumber = phoneNumber;
            DisplayPhoneNumber = hidePhoneNumber ? TranslationService.Format("NA") : phoneNumber;

            _phoneServices = Mvx.IoCProvider.Resolve<IPhoneServices>();
        }

        public string Label { get; }
        public string PhoneNumber { get; }
        public string DisplayPhoneNumber { get; }
        /// <summary>
        /// Each read of these properties builds a new command object.
        /// </summary>
        public ICommand PhoneCommand => new MvxCommand(async () => { await Phone(); });

        public ICommand SmsCommand => new MvxCommand(Sms);

        public ICommand PerformActionCommand => new MvxCommand(PerformAction);

        public bool IsCalling
        {
            get => _isCalling;
            set => SetProperty(ref _isCalling, value);
        }

        private async System.Threading.Tasks.Task Phone()
        {
            // IsCalling stays true for as long as StartCall is awaited, which covers the redirect
            // web request as well as a direct dial.
            IsCalling = true;

            await StartCall(new CourierTask[] {_courierTask}, PhoneNumber);

            IsCalling = false;
        }

        private void Sms()
        {
            StartSms(new CourierTask[] {_courierTask}, PhoneNumber);
        }

        private void PerformAction()
        {
            // Undefined matches no case and does nothing; Phone is started without being awaited,
            // so PerformAction returns before call routing finishes.
            switch (_selectedPhoneAction)
            {
                case PhoneAction.Sms:
                    Sms();
                    break;
                case PhoneAction.Phone:
                    Phone();
                    break;
            }
        }

        public void SetAction(PhoneAction action)
        {
            _selectedPhoneAction = action;
        }

        public static async System.Threading.Tasks.Task StartCall(CourierTask[] tasks, string number)
        {
            // Example: "12345" becomes "+12345", while "0123", "+44" and null pass through
            // unchanged.
            string readyToDialNumber = FormatPhoneNumber(number);


            var settingsProvider = Mvx.IoCProvider.Resolve<ISettingsProvider>();
            var entityInformation = settingsProvider.GetQuadetroSettings().EntityInformation;

            // The redirect route wins over HidePhoneNumber, needs at least one task and only uses
            // the first task.
            if (!string.IsNullOrEmpty(entityInformation.PhoneCallRedirectURL) && tasks.Length > 0)
            {
                await StartCallRedirect(tasks.First());
            }
            else if (entityInformation.HidePhoneNumber)
            {
                Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowMessage(TranslationService.Format("Messages_Unavailable"),
                    TranslationService.Format("Messages_CallingUnavailable"));
            }
            else
            {
                bool showInFlowNumber = false;
                var CallCenterPhonenumber = entityInformation.CallCenterPhoneNumber;
                var firstCourierTask = tasks.FirstOrDefault();

                if (firstCourierTask != null)
                {
                    if (firstCourierTask.CollectionDetails != null)
                    {
                        // A collection task switches to the collections call-centre number even
                        // when that setting is empty, in which case no prefix is added.
                        CallCenterPhonenumber = entityInformation.callCenterPhoneNumberCollections;
                    }
                }
                //add the restricted msisdn prefix if the call center number was entered
                if (!string.IsNullOrEmpty(CallCenterPhonenumber))
                {
                    showInFlowNumber = true;
                    //get the prefix
                    string commaPrefixToAdd = null;
                    // Example: call-centre number "100", a count of 2 and number "555" give
                    // "100,,+555#"; a count of zero or less falls back to ",,,".
                    int countOfCommaDelimitersNeeded = settingsProvider.GetQuadetroSettings().EntityInformation.CallCenterNoOfCommaNotations;
                    if (countOfCommaDelimitersNeeded > 0)
                        commaPrefixToAdd = new string(',', countOfCommaDelimitersNeeded); // e.g. ",,,"
                    if (string.IsNullOrEmpty(commaPrefixToAdd))
                        commaPrefixToAdd = ",,,";
                    readyToDialNumber = CallCenterPhonenumber + commaPrefixToAdd + readyToDialNumber + "#";
                }

                Mvx.IoCProvider.Resolve<IAnalytics>()?.TrackFeature("phone.call");

                foreach (var t in tasks)
                {
                    // The flag is ORed in, so contact methods recorded earlier on the task are
                    // kept, and it is set before the dial is attempted.
                    t.ContactedOn |= ContactMethod.Phone;
                }

                var phoneService = Mvx.IoCProvider.Resolve<IPhoneServices>();
                if (phoneService != null)
                {
                    string customer =  string.Empty;
                    if (tasks.Length > 0)
                    {
                        // Takes the first task with a non-empty customer; with none, an empty
                        // string is passed.
                        var task = tasks.FirstOrDefault(s => !string.IsNullOrEmpty(s.Customer));
                        if (task != null)
                        {
                            customer = task.Customer;
                        }
                    }

                    // Both the prefixed dial string and the original unformatted number are handed
                    // over, together with whether the call-centre route was used.
                    phoneService.CallPhone(readyToDialNumber, customer, number, showInFlowNumber);
                }
            }
        }

        private static string FormatPhoneNumber(string readyToDialNumber)
        {
            if (readyToDialNumber != null && !readyToDialNumber.StartsWith("+") && !readyToDialNumber.StartsWith("0"))
            {
                readyToDialNumber = "+" + readyToDialNumber;
            }

            return readyToDialNumber;
        }

        /// <summary>
        /// Sends the task's numbers to the web service and shows the returned text; a task with no
        /// DeliveryDetails is expected to have CollectionDetails.
        /// </summary>
        public static async System.Threading.Tasks.Task StartCallRedirect(CourierTask task)
        {
            var webService = Mvx.IoCProvider.Resolve<IAsyncWebService>();
            var messageBoxService = Mvx.IoCProvider.Resolve<IMessageBoxService>();

            // TrimStart removes every leading '+', so "++123" becomes "123"; the list keeps
            // duplicates and the order of GeneratePhoneNumbersListFromTask.
            var numbers = GeneratePhoneNumbersListFromTask(task).Select(o => o.PhoneNumber.TrimStart('+')).ToList();

            string callerMessage;
            if (task.DeliveryDetails != null)
            {
                // A delivery is identified by its Hawb with the flag set to true, a collection by
                // its CollectionReference with false.
                callerMessage = await webService.SendCallRedirect(task.DeliveryDetails.Hawb, numbers, true);
            }
            else
            {
                callerMessage = await webService.SendCallRedirect(task.CollectionDetails.CollectionReference, numbers, false);
            }

            // The value 10000 is passed as the dismiss time of the message.
            messageBoxService.ShowAutoDismissMessage(
                TranslationService.Format("Messages_RedirectCall"),
                callerMessage + "                                     ",
                10000);
        }

        /// <summary>
        /// Unlike StartCall, a configured redirect URL blocks SMS instead of redirecting it, the
        /// same as HidePhoneNumber does.
        /// </summary>
        public static void StartSms(CourierTask[] tasks, string number)
        {
            var entityInformation = Mvx.IoCProvider.Resolve<ISettingsProvider>()?.GetQuadetroSettings().EntityInformation;

            if (!string.IsNullOrEmpty(entityInformation.PhoneCallRedirectURL) || entityInformation.HidePhoneNumber)
            {
                Mvx.IoCProvider.Resolve<IMessageBoxService>()?.ShowMessage(TranslationService.Format("Messages_Unavailable"), TranslationService.Format("Messages_SmsUnavailable"));
            }
            else
            {
                // Same rule as FormatPhoneNumber: a number not starting with "+" or "0" gets a "+"
                // prefix.
                if (number != null && !number.StartsWith("+") && !number.StartsWith("0"))
                {
                    number = "+" + number;
                }
                Mvx.IoCProvider.Resolve<IAnalytics>()?.TrackFeature("phone.sms");

                foreach (var t in tasks)
                {
                    // Every task passed in is marked as contacted by SMS before the message is
                    // handed to the platform service.
                    t.ContactedOn |= ContactMethod.Sms;
                }

                var phoneService = Mvx.IoCProvider.Resolve<IPhoneServices>();
                if (phoneService != null)
                {
                    phoneService.SendSms(number);
                }
            }
        }

        /// <summary>
        /// Order of entries: task phone, collection phone, collection mobile, delivery second
        /// telephone, delivery mobile, task mobile; null or whitespace fields are skipped and equal
        /// numbers in two fields give two entries.
        /// </summary>
        public static List<PhoneNumberViewModel> GeneratePhoneNumbersListFromTask(CourierTask task)
        {
            var numbers = new List<PhoneNumberViewModel>();

            if (!string.IsNullOrWhiteSpace(task.Phone))
                numbers.Add(new PhoneNumberViewModel(task, TranslationService.Format("PhoneNumbers_Phone"), task.Phone));

            if (task.CollectionDetails != null)
            {
                if (!string.IsNullOrWhiteSpace(task.CollectionDetails.Phone))
                    numbers.Add(new PhoneNumberViewModel(task, TranslationService.Format("PhoneNumbers_Phone"), task.CollectionDetails.Phone));

                if (!string.IsNullOrWhiteSpace(task.CollectionDetails.Mobile))
                    numbers.Add(new PhoneNumberViewModel(task, TranslationService.Format("PhoneNumbers_Mobile"), task.CollectionDetails.Mobile));
            }

            if (task.DeliveryDetails != null)
            {
                if (!string.IsNullOrWhiteSpace(task.DeliveryDetails.ConsigneeTelephone2))
                    numbers.Add(new PhoneNumberViewModel(task, TranslationService.Format("PhoneNumbers_Phone"), task.DeliveryDetails.ConsigneeTelephone2));

                if (!string.IsNullOrWhiteSpace(task.DeliveryDetails.ConsigneeMobile))
                    numbers.Add(new PhoneNumberViewModel(task, TranslationService.Format("PhoneNumbers_Mobile"), task.DeliveryDetails.ConsigneeMobile));
            }

            if (!string.IsNullOrWhiteSpace(task.Mobile))
                numbers.Add(new PhoneNumberViewModel(task, TranslationService.Format("PhoneNumbers_Mobile"), task.Mobile));

            return numbers;
        }
    }
}
