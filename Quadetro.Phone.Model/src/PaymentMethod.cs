/*
 * Wraps a payment method title, which ToString returns, falling back to the type name when Title
 * is null.
 */
namespace Quadetro.Phone.Model
{
    public class PaymentMethod
    {
        public string Title { get; set; }

        public override string ToString()
        {
            return Title ?? base.ToString();
        }
    }
}
