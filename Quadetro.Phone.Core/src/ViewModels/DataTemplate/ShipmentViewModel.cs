/*
 * Wraps a Shipment for display and editing in a list item. It keeps the typed cash and pieces text
 * in its own fields while writing the parsed values through to the shipment, and passes deletion
 * to the callback the owner supplies.
 */
using System;
using System.Globalization;
using Quadetro.Phone.Model;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.DataTemplate
{
	public class ShipmentViewModel : MvxViewModel
	{
		private readonly Action<ShipmentViewModel> _delete;
		private string _charges;
		private string _pieces;

		public Shipment Shipment { get; private set; }

		public string WaybillNumber
		{
			get => Shipment.Hawb;
			set
			{
				Shipment.Hawb = value;
				RaisePropertyChanged(() => WaybillNumber);
			}
		}

		public string Cash
		{
			get => _charges;
			set
			{
				_charges = value;
				Shipment.CashAmount = value.ToDecimalSafe();
				RaisePropertyChanged(() => Cash);
			}
		}

		public string ExpectedPiecesText { get; private set; }

		public string ProductGroup => Shipment.ProductGroup;

		public string ProductType => Shipment.ProductType;

		public string Pieces
		{
			get => _pieces;
			set
			{
				_pieces = value;
				Shipment.Pieces = value.ToIntSafe();
				RaisePropertyChanged(() => Pieces);
			}
		}

		public bool Scanned { get; set; }

		public ShipmentViewModel(Shipment shipment, Action<ShipmentViewModel> delete)
		{
			// The backing fields are set directly rather than through the setters, so building the
			// view model writes nothing back to the shipment.
			_delete = delete;
			_charges = shipment.CashAmount.ToString(CultureInfo.InvariantCulture);
			_pieces = shipment.Pieces.ToString(CultureInfo.InvariantCulture);
			// Fixed at construction from the starting count, e.g. 1 gives "1 piece" and 3 gives "3
			// pieces"; IncrementPieces does not update it.
			ExpectedPiecesText = shipment.Pieces + " piece" + (shipment.Pieces == 1 ? string.Empty : "s");

			Shipment = shipment;
		}

		public void IncrementPieces()
		{
			Shipment.Pieces += 1;
			_pieces = Shipment.Pieces.ToString();
			RaisePropertyChanged(() => Pieces);
		}

		public void Delete(ShipmentViewModel model)
		{
			_delete(model);
		}
	}
}
