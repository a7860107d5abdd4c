/*
 * One survey session record. It links company, courier, trip and external id with a contact name,
 * a numeric status id and a timestamp.
 */
namespace Quadetro.Phone.Model
{
    using System;

    public class SurveySession
    {
        public int Id { get; set; }
        public string CompanyCode { get; set; }
        public string CourierId { get; set; }
        public string TripId { get; set; }
        public string ExternalId { get; set; }
        public string ContactName { get; set; }
        public int SurveySessionStatusId { get; set; }
        public DateTime Ts { get; set; }
    }
}
