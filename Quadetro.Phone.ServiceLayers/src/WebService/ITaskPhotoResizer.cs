/*
 * One asynchronous call that turns a photo file path into a Base64 string.
 */
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.WebService
{
    public interface ITaskPhotoResizer
    {
        Task<string> GenerateVgaPhotoAsBase64(string photoPath);
    }
}
