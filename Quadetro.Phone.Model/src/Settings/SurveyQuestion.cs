/*
 * Data holder for a survey question: its description and answer options.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class SurveyQuestion
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public SurveyAnswer[] AnswersOption { get; set; }
    }
}
