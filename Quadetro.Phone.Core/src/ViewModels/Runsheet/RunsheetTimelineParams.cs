/*
 * Carries the runsheet type, waybill and an optional serialized runsheet into the timeline screen.
 */
namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class RunsheetTimelineParams
    {
        public int Type { get; set; }
        public string Waybill { get; set; }
        public string SerializedRunsheet { get; set; }
    }
}
