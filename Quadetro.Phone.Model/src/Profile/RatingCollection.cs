namespace Quadetro.Phone.Model.Profile
{
    public class RatingCollection
    {
        /// <summary>
        /// The courier's overall rating for the requested period, as a percentage from 0 to 100.
        /// </summary>
        public decimal OverallRating { get; set; }
    }
}
