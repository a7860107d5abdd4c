namespace Quadetro.Phone.Model.Profile
{
    public class CallLog
    {
        /// <summary>
        /// Call length in seconds, as text.
        /// </summary>
        public string Duration { get; set; }
    }
}
