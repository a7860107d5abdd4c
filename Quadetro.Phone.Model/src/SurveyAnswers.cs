/*
 * Survey results ready to send. They hold a set of external ids, one rating answer as question Id
 * plus selected value, and a list of multi-option answers, each with question Id, chosen option
 * and free text.
 */
namespace Quadetro.Phone.Model
{
    using System.Collections.Generic;

    public class SurveyAnswers
    {
        public string[] ExternalIds { get; set; }
        public SurveyRatingQuestion RatingQuestion { get; set; }
        public List<SurveyMultiOptionsQuestion> MultiOptionsQuestion { get; set; }
    }

    public class SurveyRatingQuestion
    {
        public int Id { get; set; }
        public int SelectedValue { get; set; }
    }

    public class SurveyMultiOptionsQuestion
    {
        public int Id { get; set; }
        public int SelectedOption { get; set; }
        public string Text { get; set; }
    }
}
