/*
 * Data holder linking a problem code's id to a code held as text.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class SubProblemCode
    {
        public int ProblemCodeId { get; set; }
        public string ProblemCode { get; set; }
    }
}
