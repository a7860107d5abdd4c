/*
 * Describes one item in a collection pickup: product, pieces, weight, charges, waybill and label
 * state. CourierTaskCollectionDetails sums the Charges of an array of these.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model
{
    public sealed class CourierTaskCollection
    {
        public string ProductGroup { get; set; }

        public string ProductType { get; set; }

        public int Pieces { get; set; }

        /// <summary>
        /// Weight is a bare decimal; its unit is held separately as text in WeightUnit.
        /// </summary>
        public decimal Weight { get; set; }

        public string WeightUnit { get; set; }

        public string Dimensions { get; set; }

        public string Comments { get; set; }

        public decimal Charges { get; set; }

        public string Hawb { get; set; }

        public int NoOfShipments { get; set; }

        public bool HasBeenScanned { get; set; }
        
        public string CommodityDescription { get; set; }
        
        public string ConsigneeName { get; set; }

        public string ConsigneeNumber { get; set; } = null;

        public bool HasDummyWaybill { get; set; } = false;

        /// <summary>
        /// Starts as an empty list, so dummy waybills can be added without a null check;
        /// HasDummyWaybill is a separate flag that this list does not update.
        /// </summary>
        public List<string> DummyWaybill { get; set; } = new List<string>();

        public bool CustomerPrintedLabel { get; set; } = false;

        public bool CirPickup { get; set; } = false;
        public bool LabelPrinted { get; set; } = false;
        public bool notConfirmed { get; set; } = false;
    }
}
