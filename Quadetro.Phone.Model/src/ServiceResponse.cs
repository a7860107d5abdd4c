namespace Quadetro.Phone.Model
{
    /// <summary>
    /// Generic result returned by a service call.
    /// </summary>
    public class ServiceResponse
    {
        /// <summary>
        /// Gets or sets whether the service was successful;.
        /// </summary>
        public bool isOk { get; set; }
        /// <summary>
        /// Gets or sets an error message if the service was not successful.
        /// </summary>
        public string message { get; set; }
    }
}
