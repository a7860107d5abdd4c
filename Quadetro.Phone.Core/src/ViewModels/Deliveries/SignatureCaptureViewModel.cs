/*
 * Captures a customer signature for one or more courier tasks and stores it on each of them.
 * OnTaskItemLoaded reads the first task's saved strokes, the waybill numbers of all tasks and the
 * delivery parameters from the navigation parameter. The waybill properties and Accept depend on
 * those values, so that method must run first. Accept saves the strokes and a per-waybill image,
 * then either moves on to shipment validation or closes.
 */
using System;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.Core.ViewModelsCore;
using System.Linq;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class SignatureCaptureViewModel : TasksViewModelBase
    {
        private readonly IAnalytics _analytics;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IMvxNavigationService _navigationService;
        private string _signatureStrokesSerialized;
        /// <summary>
        /// Caps how many waybills are listed on the signature screen; the rest are summarised by
        /// SignatureCaptureOtherWaybills.
        /// </summary>
        private const int MaxNumberSignatureWaybills = 5;
        private string[] _allWaybills;
        private ValidateDeliveryParameters _tasksParameters;
        public SignatureCaptureViewModel(ITaskDataProvider taskDataProvider, IAnalytics analytics, IMessageBoxService messageBoxService, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _analytics = analytics;
            _messageBoxService = messageBoxService;
            _navigationService = navigationService;

            // Recorded each time the view model is constructed, whether or not a signature is
            // later accepted.
            _analytics.TrackFeature("signature.requested");
        }

        public string SignatureStrokesSerialized
        {
            get
            {
                return _signatureStrokesSerialized;
            }
            private set
            {
                _signatureStrokesSerialized = value;
                RaisePropertyChanged(nameof(SignatureStrokesSerialized));
            }
        }

        protected override void OnTaskItemLoaded()
        {
            base.OnTaskItemLoaded();

            RaisePropertyChanged(() => RecipientName);

            // First throws on an empty list, so at least one task is required; the first task's
            // saved strokes become the starting value.
            SignatureStrokesSerialized = CourierTasks.First().SignatureStrokesSerialized;
            _allWaybills = CourierTasks.Select(courierTask => courierTask.DeliveryDetails.Hawb).ToArray();

            _tasksParameters = JsonSerializer.Deserialise<ValidateDeliveryParameters>(NavigationParameter.SecondParameter);
        }


        public string RecipientName => CourierTasks?.FirstOrDefault()?.Customer ?? string.Empty;

        public void Accept(string signatureStrokesSerialized, Func<string, string> signatureImageBase64)
        {
            // Only null counts as missing; an empty string passes this check.
            if (signatureStrokesSerialized == null)
            {
                _messageBoxService.ShowError(
                    ViewModelBase.TranslationService.Format("Error"),
                    ViewModelBase.TranslationService.Format("Deliveries_MissingSignatureMessage"));
                return;
            }

            SaveSignature(signatureStrokesSerialized, signatureImageBase64);
            _analytics.TrackFeature("signature.accepted");

            // The same parameters are serialized again and passed on when shipment scanning is
            // required, so validation starts from what this screen received.
            if (_tasksParameters.Parameters.Status.ScanShipmentRequired)
            {
                ShowViewModelWithTasks<ValidateDeliveryViewModel>(JsonSerializer.Serialize(_tasksParameters));
            }
            else
            {
                _navigationService.Close(this);
            }
        }

        private void SaveSignature(string signatureStrokesSerialized, Func<string, string> signatureImageBase64)
        {
            foreach (CourierTask courierTask in CourierTasks)
            {
                 try
                {
                    // The callback is called once per task with that task's waybill, so each task
                    // can get its own image; if it throws, the empty catch leaves that task's
                    // previous values in place and the loop moves on to the next task.
                    courierTask.SignatureImageBase64 = signatureImageBase64(courierTask.DeliveryDetails.Hawb);
                    courierTask.SignatureStrokesSerialized = signatureStrokesSerialized;
                }
                catch
                {
                   
                }
            }
        }

        public string WaybillNumber
        {
            get
            {
                try
                {
                    if (CourierTasks.Count > 0)
                    {
                        // A task without delivery details adds an empty entry, and any exception,
                        // such as one from a null task list, yields an empty string.
                        return string.Join(", ", CourierTasks.Select(courierTask => courierTask.DeliveryDetails?.Hawb));
                    }
                    return "";
                }
                catch
                {
                    return "";
                }

            }
        }
        public string SignatureCaptureWaybill => String.Join(Environment.NewLine, _allWaybills.Take(MaxNumberSignatureWaybills));
        /// <summary>
        /// Equals the smaller of the waybill count and five, e.g. 3 for three waybills and 5 for
        /// eight.
        /// </summary>
        public int SignatureCaptureWaybillLines => _allWaybills.Length <= MaxNumberSignatureWaybills ? _allWaybills.Length : MaxNumberSignatureWaybills;
        /// <summary>
        /// The count is passed only on the "&gt; 1" branch. With six waybills the difference is 1
        /// and that branch is not taken.
        /// </summary>
        public string SignatureCaptureOtherWaybills => _allWaybills.Length - MaxNumberSignatureWaybills > 1 ? TranslationService.Format("Deliveries_OtherHWBPlural", _allWaybills.Length - MaxNumberSignatureWaybills) : TranslationService.Format("Deliveries_OtherHWB");
        public bool SignatureCaptureOtherWaybillsVisible => _allWaybills.Length > MaxNumberSignatureWaybills;
        public ICommand CancelCommand => new MvxCommand(DoCancel);

        public void DoCancel()
        {
            _navigationService.Close(this);
        }
    }
}
