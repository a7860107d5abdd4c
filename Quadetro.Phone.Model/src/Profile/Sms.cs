/*
 * A type with no members, so it carries no data.
 */
namespace Quadetro.Phone.Model.Profile
{
    public class Sms
    {
    }
}
