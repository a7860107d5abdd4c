/*
 * Two boolean flags, Sync and GoToMyRoute, passed as one parameter object.
 */
namespace Quadetro.Phone.Core.NavigationParameters
{
    public class MainPanoramaParameter
    {
        public bool Sync { get; set; }
        public bool GoToMyRoute { get; set; }
    }
}
