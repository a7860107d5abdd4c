/*
 * Carries an error message together with the UI view, user, device and entity it arose in.
 */
namespace Quadetro.Phone.Model
{
    public sealed class ApplicationError
	{
        public string Message { get; set; }
        public string UiView { get; set; }
        public string Username { get; set; }
        public string DeviceId { get; set; }
        public string Entity { get; set; }
    }
}
