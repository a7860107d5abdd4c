/*
 * Holds the collection-specific part of a courier task, including its collection items and KYC
 * fields. CollectTotal and ExpectedCharges share one rule: a positive NewCollectionCharges
 * overrides the sum of item charges. CollectTotal then formats that amount with the static
 * RoundingPoint, shared by all instances, and appends the currency.
 */
using System;
using System.Globalization;
using System.Linq;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.Model
{
    public sealed class CourierTaskCollectionDetails
    {

      /// <summary>
      /// Static, so one value applies to every instance; 0 means no rounding, and the raw decimal
      /// is printed in invariant culture.
      /// </summary>
      public static int RoundingPoint { get; set; }

      public string CollectionReference { get; set; }

        public int Branch { get; set; }

        public string PlacedDate { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Phone { get; set; }

        public string Mobile { get; set; }

        public string Email { get; set; }

        public string PickupLocation { get; set; }

        public string Currency { get; set; }

        public string Vehicle { get; set; }

        public string Comments { get; set; }

        public int SourceId { get; set; }

        public decimal NewCollectionCharges { get; set; }
        public CourierTaskCollection[] Collections { get; set; }
        
        public CourierTaskCollection[] ScannedCollections { get; set; }

        /// <summary>
        /// Example: NewCollectionCharges 0, item charges 10.005 and 2, RoundingPoint 2 and Currency
        /// "USD" give a total of 12.005, which rounds away from zero to 12.01, so the result is
        /// "12.01 USD". A zero or negative total returns null instead of "0 USD".
        /// </summary>
        public string CollectTotal {
            get
            {
                decimal collectTotal;
                // Any positive override wins, even when it is smaller than the item sum; zero or
                // negative falls back to the sum.
                if (this.NewCollectionCharges > 0)
                    collectTotal = this.NewCollectionCharges;
                else
                    collectTotal = (this.Collections ?? new CourierTaskCollection[0]).Sum(c => c.Charges);
                string resultAsString = "";
                if (RoundingPoint != 0)
                {
                    var roundedResult = Math.Round(collectTotal, RoundingPoint, MidpointRounding.AwayFromZero);
                    // Builds a fixed-point format such as {0:F2}, so 12.5 prints as 12.50.
                    string stringFormat = "{0:F" + RoundingPoint.ToString() + "}";
                    resultAsString = string.Format(CultureInfo.InvariantCulture, stringFormat, roundedResult);
                }
                else
                    resultAsString = collectTotal.ToString(CultureInfo.InvariantCulture);
                return (collectTotal > 0 ? resultAsString + " " + this.Currency : null);
            }
        }

        /// <summary>
        /// Same amount as CollectTotal, but unrounded and unformatted, and 0 rather than null when
        /// nothing is due.
        /// </summary>
        public decimal ExpectedCharges
        {
            get
            {
                decimal collectTotal;
                if (this.NewCollectionCharges > 0)
                    collectTotal = this.NewCollectionCharges;
                else
                    collectTotal = (this.Collections ?? new CourierTaskCollection[0]).Sum(c => c.Charges);
                return collectTotal;
            }
        }
        public bool CirPickup { get; set; }
        public bool kycRequired { get; set; }
        
        public bool capturePhotoRequired { get; set; }

        /// <summary>
        /// kycDetails and KYCDetails differ only by case and have different element types, so pick
        /// the right one.
        /// </summary>
        public KnowYourCustomerField[] kycDetails { get; set; }
        
        public TaskKycDetail[] KYCDetails { get; set; }
        
        public TaskKycDetail[] KYCDetailsValues { get; set; }

        public bool trustedAddress { get; set; }

    }
}
