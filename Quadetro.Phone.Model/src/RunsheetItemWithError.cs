/*
 * A runsheet line that also carries an error message for that line.
 */
namespace Quadetro.Phone.Model
{
    public class RunsheetItemWithError : RunsheetItem
    {
        public string ErrorMessage { get; set; }
    }
}
