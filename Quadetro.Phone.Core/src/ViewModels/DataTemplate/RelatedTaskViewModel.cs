/*
 * Wraps a CourierTask as a list row showing its waybill, recipient and piece counts, with a delete
 * command that passes the row back to the owner's callback. Construction sets EnteredPieces to the
 * expected Pieces count, and edits then go through EnteredPieces with change notification.
 */
using System;
using System.Windows.Input;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.DataTemplate
{
    public class RelatedTaskViewModel : MvxViewModel
    {
        public CourierTask Model { get; }
        private readonly Action<RelatedTaskViewModel> _deleteAction;

        private ITranslationService _translationService;

        private ITranslationService TranslationService =>
            _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());

        public RelatedTaskViewModel(CourierTask courierTaskModel, Action<RelatedTaskViewModel> deleteAction)
        {
            _deleteAction = deleteAction;

            Model = courierTaskModel;
            // Overwrites any value already entered on the task, so every new row starts with
            // entered equal to expected.
            Model.EnteredPieces = Model.Pieces;
        }

        public int EnteredPieces
        {
            get { return Model.EnteredPieces; }
            set
            {
                Model.EnteredPieces = value;
                RaisePropertyChanged("EnteredPieces");
            }
        }


        public bool IsDelivery => Model.Type == CourierTaskType.Delivery;

        /// <summary>
        /// Uses the delivery Hawb, falls back to the collection reference, and is null when the
        /// task has neither.
        /// </summary>
        public string Waybill => Model.DeliveryDetails?.Hawb ?? Model.CollectionDetails?.CollectionReference;

        public string RecipientName => Model.Customer;

        public string RecipientAddress => Model.Address;

        /// <summary>
        /// Only exactly 1 uses the singular text; 0 and 2 or more use the plural.
        /// </summary>
        public string ExpectedPieces => Model.Pieces == 1 ? TranslationService.Format("CapsPiecesSingular", Model.Pieces) : TranslationService.Format("CapsPiecesPlural", Model.Pieces);


        public ICommand DeleteCommand => new MvxCommand(DeleteClicked);

        public void DeleteClicked()
        {
            // With no callback supplied, the delete command does nothing.
            _deleteAction?.Invoke(this);
        }
    }
}
