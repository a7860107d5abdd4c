/*
 * Holds the delivery-specific part of a courier task: shipment, payment, KYC, OTP and consignee
 * details, plus a set of charges. Currency, CollectTotal and HasCashCollect each walk Charges and
 * consider only collectable entries, meaning those in cash or check mode. When collectable charges
 * disagree on currency, Currency and CollectTotal both return MultipleCurrenciesString in place of
 * a value. CollectTotal formats its sum with the static RoundingPoint, which is separate from the
 * one on CourierTaskCollectionDetails.
 */
using Quadetro.Phone.Model.Settings;
using System;
using System.Globalization;

namespace Quadetro.Phone.Model
{
    public sealed class CourierTaskDeliveryDetails
    {
        /// <summary>
        /// Returned in place of a currency or an amount when collectable charges use more than one
        /// currency.
        /// </summary>
        public const string MultipleCurrenciesString = "Multiple Currencies";

        /// <summary>
        /// Static and shared by all instances; independent of
        /// CourierTaskCollectionDetails.RoundingPoint, so setting one does not affect the other.
        /// </summary>
        public static int RoundingPoint { get; set; }

        public string Hawb { get; set; }

        public string ProductType { get; set; }

        public string ProductGroup { get; set; }

        public decimal Weight { get; set; }

        public string WeightUnit { get; set; }

        public string Remarks { get; set; }
        
        public string CommodityDescription { get; set; }

        public string Services { get; set; }

        public string PaymentType { get; set; }

        public string PaymentSubType { get; set; }
        
        public string BankName { get; set; }
        
        public string ChequeNumber { get; set; }

        public string CMT { get; set; }

        /// <summary>
        /// May be null or empty; the derived properties below treat both cases as having no
        /// collectable charges.
        /// </summary>
        public CourierTaskCollectCharges[] Charges { get; set; }

        public string Email { get; set; }

        public string PaymentQrCode { get; set; }

        public TaskDeliveryPaymentPush Payment {  get; set; }

        public bool CapturePhotoRequired { get; set; }

        public string CollectChargesRef1 { get; set; }

        public string CollectChargesRef2 { get; set; }

        public bool KycRequired { get; set; }
        
        public KnowYourCustomerField[] KycDetails { get; set; }
        
        public TaskKycDetail[] KYCDetailsValues { get; set; }

        public string CollectionMode { get; set; }

        public string ConsigneeTelephone2 { get; set; }

        public string ConsigneeMobile { get; set; }

        public string OTP { get; set; }
        
        public bool PaidOnAccount { get; set; }

        public bool DeliveryVerificationRequired {get;set;}

        public string ShipperName { get; set; }

        public bool IsSmartShipment { get; set; }

        public string DeliveryModeId { get; set; }

        public string DeliveryModeDescription { get; set; }

        public string DeliveryInstruction { get; set; }

        public string IdNumber { get; set; }

        public bool ValidateId { get; set; }

        bool _trustedAddress;

        /// <summary>
        /// A plain pass-through over _trustedAddress with no logic beyond storing the value.
        /// </summary>
        public bool trustedAddress
        {
            get
            {
                return _trustedAddress;
            }
            set
            {
                _trustedAddress = value;
            }
        }

        /// <summary>
        /// Returns the currency of the first collectable charge, or null when there is none. It
        /// returns the sentinel as soon as a later collectable charge differs. The comparison is
        /// ordinal and case-sensitive, so "usd" and "USD" count as different; non-collectable
        /// charges are ignored whatever their currency.
        /// </summary>
        public string Currency
        {
            get
            {
                string currency = null;

                if (this.Charges != null && this.Charges.Length != 0)
                {
                    foreach (var charge in this.Charges)
                    {
                        if (charge.IsCollectable)
                        {
                            if (currency == null)
                            {
                                // If the first collectable charge has a null currency, currency
                                // stays null and the next charge is taken as the first, so a null
                                // currency never triggers the sentinel.
                                currency = charge.Currency;
                            }
                            else if (!String.Equals(currency, charge.Currency))
                            {
                                return MultipleCurrenciesString;
                            }
                        }
                    }
                }

                return currency;
            }
        }

        /// <summary>
        /// Example: collectable charges of 5.125 USD and 3 USD with RoundingPoint 2 sum to 8.125,
        /// which rounds away from zero to 8.13, giving "8.13 USD". A check charge counts the same
        /// as cash. A zero total returns null.
        /// </summary>
        public string CollectTotal
        {
            get
            {
                decimal total = 0;
                string currency = null;

                if (this.Charges != null && this.Charges.Length != 0)
                {
                    foreach (var charge in this.Charges)
                    {
                        if (charge.IsCollectable)
                        {
                            total += charge.Amount;

                            if (currency == null)
                            {
                                currency = charge.Currency;
                            }
                            else if (!String.Equals(currency, charge.Currency))
                            {
                                // Returns mid-loop, so no amount is shown when currencies mix,
                                // however large the total.
                                return MultipleCurrenciesString;
                            }
                        }
                    }
                }

                string resultAsString = "";
                if (RoundingPoint != 0)
                {
                    var roundedResult = Math.Round(total, RoundingPoint, MidpointRounding.AwayFromZero);
                    string stringFormat = "{0:F" + RoundingPoint.ToString() + "}";
                    resultAsString = string.Format(CultureInfo.InvariantCulture, stringFormat, roundedResult);
                }
                else
                    resultAsString = total.ToString(CultureInfo.InvariantCulture);


                // currency is still null here if every collectable charge had a null currency,
                // which leaves a trailing space after the number, as in "8.13 ".
                return (total > 0 ? resultAsString + " " + currency : null);
            }
        }

        /// <summary>
        /// A check-mode charge alone also makes this true, since it tests IsCollectable rather than
        /// IsCash.
        /// </summary>
        public bool HasCashCollect
        {
            get
            {
                if (this.Charges != null && this.Charges.Length != 0)
                {
                    foreach (var charge in this.Charges)
                    {
                        if (charge.IsCollectable)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }




    }
}
