/*
 * Receipt kinds 0 to 2. None and Paper are alias names for NoReceipt and PaperReceipt.
 */
namespace Quadetro.Phone.Model
{
    public enum CourierTaskDeliveryReceiptType
    {
        NoReceipt = 0,
        PaperReceipt = 1,
        EReceipt = 2,
        None = NoReceipt,
        Paper = PaperReceipt
    }
}
