/*
 * Response shape with a numeric status, a message and a nested Data object that carries two status
 * strings.
 */
namespace Quadetro.Phone.Model.Smart
{
    public class SmartOtpResponse
    {
        public long Status { get; set; }
        public string Message { get; set; }
        public Data Data { get; set; }
    }

    public class Data
    {
        public string ValidationStatus { get; set; }
        public string Status { get; set; }
    }
}
