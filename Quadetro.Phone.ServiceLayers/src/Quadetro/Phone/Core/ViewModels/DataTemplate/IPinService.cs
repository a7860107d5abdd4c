/*
 * Contract with a single callback that receives an integer pin.
 */
namespace Quadetro.Phone.Core.ViewModels.DataTemplate
{
    public interface IPinService
    {
        void pinListener(int pin);
    }
}
