/*
 * Request body listing ids under the lower-case property name "id".
 */
namespace Quadetro.Phone.Model
{
    public class VerifiyDelivery
    {
        public string[] id { get; set; }   
    }
}
