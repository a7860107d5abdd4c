/*
 * Data holder for a survey answer: id, name, its options, and a flag for additional comments.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class SurveyAnswer
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string[] Options { get; set; }
        public bool AdditionalComments { get; set; }
    }
}
