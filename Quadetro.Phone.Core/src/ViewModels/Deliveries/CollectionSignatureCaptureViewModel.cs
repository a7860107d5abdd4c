/*
 * Captures the customer's signature for a collection task and stores it on the loaded CourierTask
 * before closing the screen. Once the base class reports the task loaded, it copies any saved
 * strokes into view and records the collection reference as the waybill list behind the
 * signature-capture labels. Summary properties count scanned collections and their pieces for
 * display, and analytics events are sent when the screen is created and when a signature is
 * accepted.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
	public class CollectionSignatureCaptureViewModel : TaskViewModelBase
	{
		private readonly IAnalytics _analytics;
		private readonly IMessageBoxService _messageBoxService;
		private readonly IMvxNavigationService _navigationService;
		private readonly IUserSession _userSession;
		private string _signatureStrokesSerialized;
		/// <summary>
		/// Caps how many waybills are listed on the signature screen; any remainder is reported
		/// through the "other waybills" properties.
		/// </summary>
		private const int MaxNumberSignatureWaybills = 5;
		/// <summary>
		/// Assigned only in OnTaskItemLoaded, so the properties that read it need the task to be
		/// loaded first.
		/// </summary>
		private string[] _allWaybills;

		public CollectionSignatureCaptureViewModel(ITaskDataProvider taskDataProvider, IAnalytics analytics, IMessageBoxService messageBoxService, IMvxNavigationService navigationService, IUserSession userSession)
			: base(taskDataProvider, navigationService)
		{
			_analytics = analytics;
			_messageBoxService = messageBoxService;
			_navigationService = navigationService;
			_userSession = userSession;

			_analytics.TrackFeature("signature.requested");

		}
		public string SignatureStrokesSerialized
		{
			get => _signatureStrokesSerialized;
			private set
			{
				_signatureStrokesSerialized = value;
				RaisePropertyChanged(() => SignatureStrokesSerialized);
			}
		}
		protected override void OnTaskItemLoaded()
		{
			base.OnTaskItemLoaded();
			RaisePropertyChanged(() => RecipientName);
			SignatureStrokesSerialized = CourierTask.SignatureStrokesSerialized;
			// Holds exactly one entry, so the waybill line count comes out as 1 and the overflow
			// label stays hidden.
			_allWaybills = new[] {CourierTask.CollectionDetails.CollectionReference};
		}
		public string RecipientName => CourierTask?.Customer ?? string.Empty;

		public string DeliveryName => _userSession.FullName;

		public string NoOfShipments {
			get
			{
				if (CourierTask.CollectionDetails.ScannedCollections != null)
				{
					// A null array is shown as zero rather than failing; e.g. three scanned
					// collections give "No. of Shipment : 3".
					return "No. of Shipment : " + CourierTask.CollectionDetails.ScannedCollections.Length; 
				}
				else
				{
					return "No. of Shipment : 0";
				}
			}
		}

		/// <summary>
		/// Yields null instead of an empty array when the task, its collection details or the
		/// scanned list is missing.
		/// </summary>
		public string[] Collections => CourierTask?.CollectionDetails?.ScannedCollections?.Select(x => x.Hawb).ToArray();

		public string NoOfPieces => "No. of Pieces : " + (CourierTask.CollectionDetails.ScannedCollections?.Sum(c => c.Pieces) ?? 0);

		public void Accept(string signatureStrokesSerialized, Func<string, string> signatureImageBase64)
		{
			// A null signature shows an error and leaves the screen open without saving, tracking
			// or closing.
			if (signatureStrokesSerialized == null)
			{
				_messageBoxService.ShowError(TranslationService.Format("Error"),
					TranslationService.Format("Deliveries_MissingSignatureMessage"));
				return;
			}


				SaveSignature(signatureStrokesSerialized, signatureImageBase64); ;


			_analytics.TrackFeature("signature.accepted");

			_navigationService.Close(this);
		}

		private void SaveSignature(string signatureStrokesSerialized, Func<string, string> signatureImageBase64)
		{
			// The image callback is given the collection reference when there is one, otherwise
			// the account number.
			if (CourierTask.CollectionDetails.CollectionReference != null)
			{
				CourierTask.SignatureImageBase64 = signatureImageBase64(CourierTask.CollectionDetails.CollectionReference);
			}
			else
			{
				CourierTask.SignatureImageBase64 = signatureImageBase64(CourierTask.AccountNumber);
			}
            CourierTask.SignatureStrokesSerialized = signatureStrokesSerialized;
        }
		
		public string WaybillNumber =>
			string.Join(", ", new[] {CourierTask.CollectionDetails.CollectionReference});

		public string SignatureCaptureWaybill =>
			string.Join(Environment.NewLine, _allWaybills.Take(MaxNumberSignatureWaybills));
		public int SignatureCaptureWaybillLines =>
			_allWaybills.Length > MaxNumberSignatureWaybills ? MaxNumberSignatureWaybills : _allWaybills.Length;

		public string SignatureCaptureOtherWaybills => _allWaybills.Length - MaxNumberSignatureWaybills <= 1
			? TranslationService.Format("Deliveries_OtherHWBPlural",
				(_allWaybills.Length - MaxNumberSignatureWaybills))
			: TranslationService.Format("Deliveries_OtherHWB");
		public bool SignatureCaptureOtherWaybillsVisible => _allWaybills.Length > MaxNumberSignatureWaybills;
		
		public ICommand CancelCommand => new MvxCommand(DoCancel);
		
		public void DoCancel()
		{
			_navigationService.Close(this);
		}
	}
}
