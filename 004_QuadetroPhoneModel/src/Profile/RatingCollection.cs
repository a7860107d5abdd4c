namespace Quadetro.Phone.Model.Profile
{
    public class RatingCollection
    {
    }
}
