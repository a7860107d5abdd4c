/*
 * Drawing surface the smoother draws on: dots, line and Bezier segments from a current point,
 * clearable per-stroke contexts, a current colour, and base64 JPEG export.
 */
namespace IxvoRia.Phone.SignatureCapture.Shared
{
    public interface IBezierCanvas
    {
        void AddDot(SigPoint location, double thickness);
        void AddBezierSegment(SigPoint controlPoint1, SigPoint controlPoint2, SigPoint endPoint, double thickness);
        void AddLineSegment(SigPoint toPoint, double thickness);
        void MoveTo(SigPoint location);
        void SetNewCurrentContext();
        void ClearCurrentContext();
        void ClearAll();
        string SignatureAsJpegBase64(string waybill);
        SigColour CurrentColour { get; set; }
    }
}
