/*
 * Survey answers body: a session id, one rating question and a list of multi-option questions.
 */
using Quadetro.Phone.Model;
using System.Collections.Generic;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class SurveyAnswersRequest
    {
        public int SessionId { get; set; }
        public SurveyRatingQuestion RatingQuestion { get; set; }
        public List<SurveyMultiOptionsQuestion> MultiOptionsQuestion { get; set; }
    }
}
