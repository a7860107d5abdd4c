namespace Quadetro.Phone.Model.Settings
{
    public class Route
    {
        public int Id { get; set; }

        /// <summary>
        /// Holds the route code after a '|'.
        /// </summary>
        public string Name { get; set; }

        public bool IsDefault { get; set; }
        public int DefaultCourierID { get; set; }
    }
}
