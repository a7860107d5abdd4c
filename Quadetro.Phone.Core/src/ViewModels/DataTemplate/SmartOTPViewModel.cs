/*
 * Drives one-time PIN entry for a courier task's waybill, letting the user ask the web service to
 * resend the PIN or submit it for validation, with outcomes reported through message boxes. A
 * successful validation marks the item complete, changes GroupColor and hands the numeric PIN to
 * the PIN service. PerformAction chooses between validating and resending by the action last
 * passed to SetAction, which starts as Sms.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Input;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Smart;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.DataTemplate
{
    public class SmartOTPViewModel:MvxViewModel
    {
        private readonly IPhoneServices _phoneServices;
		private readonly CourierTask _courierTask;
		private readonly IAsyncWebService _asyncWebService;
		private const uint ColorRedArgb = 0xFFFF0000; // Red
		private const uint ColorGreenArgb = 0xFF008000; //Green

		private PhoneAction _selectedPhoneAction = PhoneAction.Sms;
		private static ITranslationService _translationService;
        private readonly IMessageBoxService _messageBoxService;
        
        public enum PhoneAction
        {
            Sms,
            Phone
        }

		private IPinService _pinService;
		
		public string Waybill { get; }
		
		public string Pin { get; set; }

		public SmartOTPViewModel(CourierTask courierTask, IAsyncWebService asyncWebService, IMessageBoxService messageBoxService, ITranslationService translationService,IPinService pinService)
		{
			_courierTask = courierTask;
			Waybill = courierTask.DeliveryDetails.Hawb;
			// The phone service is resolved from the MvvmCross container instead of arriving as a
			// constructor parameter.
			_phoneServices = Mvx.IoCProvider.Resolve<IPhoneServices>();
			_asyncWebService = asyncWebService;
			_messageBoxService = messageBoxService;
			_translationService = translationService;
			_pinService = pinService;
		}
		
        public ICommand ResendCommand => new MvxCommand(
			async () => await Resend());

        /// <summary>
        /// Only a 200 status shows the returned status text; other statuses show nothing, and any
        /// exception is shown as an error.
        /// </summary>
        private async Task Resend()
        {
	        try
	        {
		        var response = await _asyncWebService.ResendSmartPin(Waybill);
		        if (response.Status==200)
		        {
			        _messageBoxService.ShowMessage(_translationService.Format("Notification_MessageSummaryFilter"),
				        response.Data?.Status);
		        }
	        }
	        catch (Exception e)
	        {
		        _messageBoxService.ShowError(_translationService.Format("Error"), e.Message, e);
	        }
        }
        public bool IsComplete { get; set; }
		
		public ICommand ValidateCommand => new MvxCommand(ValidateAsync);
		
		public ICommand PerformActionCommand => new MvxCommand(PerformAction);

		/// <summary>
		/// Returns void so it fits the MvxCommand action; the try block keeps exceptions from
		/// escaping it.
		/// </summary>
		private async void ValidateAsync()
		{
			try
			{
				// A null or empty PIN stops here with a warning and no web call.
				if (string.IsNullOrEmpty(Pin))
				{
					_messageBoxService.ShowMessage(_translationService.Format("Messages_Warning"),
						_translationService.Format("Messages_EnterPin"));
					return;
				}
				
				var response = await _asyncWebService.ValidateSmartPin(Waybill, Pin);
				if (response.Status==200)
				{
					// Compared case-insensitively, so "PIN Verified" also counts; any other status
					// text is shown as a warning.
					if (response.Data.ValidationStatus.ToLower().Equals("pin verified".ToLower()))
					{
						IsComplete = true;
						RaisePropertyChanged(() => GroupColor);
						RaisePropertyChanged(() => IsComplete);
						// Int32.Parse throws on a non-numeric PIN, which lands in the catch block
						// and is shown as an error after IsComplete has already been set.
						_pinService.pinListener(Int32.Parse(Pin));
					}
					else
					{
						_messageBoxService.ShowMessage(_translationService.Format("Messages_Warning"),
							response.Data?.ValidationStatus);
					}
				}
			}
			catch (Exception e)
			{
				_messageBoxService.ShowError(_translationService.Format("Error"), e.Message, e);
			}
		}

		public Color GroupColor
		{
			get
			{
				if (IsComplete)
				{
					return Color.FromArgb(-16744448);
				}

				return Color.FromArgb(-65536);
			}
		}
		private void PerformAction()
		{
			// Sms validates the entered PIN and Phone requests a resend.
			switch (_selectedPhoneAction)
			{
				case PhoneAction.Sms:
					ValidateAsync();
					break;
				case PhoneAction.Phone:
					Resend();
					break;
			}
		}

		public void SetAction(PhoneAction action)
		{
			_selectedPhoneAction = action;
		}
	}
}
