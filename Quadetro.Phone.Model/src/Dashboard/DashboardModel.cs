/*
 * Plain data shapes for one courier's dashboard. A DashboardModel carries identity fields, a text
 * summary for each area (Kpi, Performance, Time, Overall) and detail objects for three of those
 * areas. Each detail class groups named metrics, and every metric uses the same OnTimeCollection
 * shape. All period and metric values are strings, so nothing here parses or compares them.
 */
namespace Quadetro.Phone.Model.Dashboard
{
    public class DashboardModel
    {
        public string Date { get; set; }

        public string Week { get; set; }

        public string Month { get; set; }

        public int CourierId { get; set; }
        public string CourierName { get; set; }
        public string CourierGroup { get; set; }
        public int CourierBranch { get; set; }
        public string CourierEntity { get; set; }
        public string Kpi { get; set; }
        public KpiDetails KpiDetails { get; set; }
        public string Performance { get; set; }
        public PerformanceDetails PerformanceDetails { get; set; }
        public string Time { get; set; }
        public TimeDetails TimeDetails { get; set; }
        public string Overall { get; set; }
    }

    public class KpiDetails
    {
        public OnTimeCollection StopsProductivity { get; set; }
        public OnTimeCollection DeliveryPerformanceToTarget { get; set; }
        public OnTimeCollection CodFirstAttempt { get; set; }
        public OnTimeCollection ECommFirstAttempt { get; set; }
        public OnTimeCollection OfdPerformance { get; set; }
    }

    public class PerformanceDetails
    {
        public OnTimeCollection ScannerUsage { get; set; }
        public OnTimeCollection PrefferedDeliveryWindow { get; set; }
        public OnTimeCollection OnTimeCollection { get; set; }
        public OnTimeCollection Departure { get; set; }
    }

    public class TimeDetails
    {
        public OnTimeCollection ProductiveHoursCompliance { get; set; }
    }

    /// <summary>
    /// Shared by every metric in KpiDetails, PerformanceDetails and TimeDetails, not only the
    /// on-time one. Value, Target and Compliance are held as text.
    /// </summary>
    public class OnTimeCollection
    {
        public string Value { get; set; }
        public string Target { get; set; }
        public string Compliance { get; set; }
        public string Name { get; set; }
    }
}
