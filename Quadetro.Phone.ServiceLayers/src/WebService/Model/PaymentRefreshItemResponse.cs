/*
 * Reply that pairs an AWB number with three charge flags. Each flag is nullable, so a missing key
 * leaves it null rather than false.
 */
namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class PaymentRefreshItemResponse
    {
        public string AwbNumber { get; set; }
        public PaymentRefreshChargesResponse Charges { get; set; }

        public class PaymentRefreshChargesResponse
        {
            public bool? Cc { get; set; }
            public bool? Custom { get; set; }
            public bool? Cod { get; set; }
        }
    }
}
