/*
 * Tests SignatureSmoother through a canvas that records each IBezierCanvas call as a text line,
 * with coordinates and widths in a fixed short format. While a stroke is drawn, the smoother puts
 * black width-2 lines in a new context. At the end it clears that context and redraws the stroke
 * in red as dots and Bézier curves whose width depends on speed. Its StrokesList keeps the points
 * of each stroke, and assigning that list to another smoother clears its canvas and replays the
 * smoothed strokes.
 */
using System.Collections.Generic;
using System.Linq;
using IxvoRia.Phone.SignatureCapture.Shared;
using Xunit;

namespace Quadetro.Phone.Tests
{
    public class SignatureSmootherTests
    {
        private class RecordingCanvas : IBezierCanvas
        {
            public List<string> Calls = new List<string>();
            private SigColour _colour;

            /// <summary>
            /// Up to three decimals with no trailing zeros, so 7.5 prints as 7.5 and 15 as 15.
            /// </summary>
            private static string P(SigPoint p) => $"{p.X:0.###},{p.Y:0.###}";

            public void AddDot(SigPoint location, double thickness) => Calls.Add($"Dot {P(location)} w{thickness:0.###}");
            public void AddBezierSegment(SigPoint c1, SigPoint c2, SigPoint end, double thickness) => Calls.Add($"Bezier {P(c1)} {P(c2)} {P(end)} w{thickness:0.###}");
            public void AddLineSegment(SigPoint toPoint, double thickness) => Calls.Add($"Line {P(toPoint)} w{thickness:0.###}");
            public void MoveTo(SigPoint location) => Calls.Add($"MoveTo {P(location)}");
            public void SetNewCurrentContext() => Calls.Add("NewContext");
            public void ClearCurrentContext() => Calls.Add("ClearContext");
            public void ClearAll() => Calls.Add("ClearAll");
            public string SignatureAsJpegBase64(string waybill) => null;

            public SigColour CurrentColour
            {
                get => _colour;
                // The setter is logged so the tests can check where the colour changes from black
                // to red.
                set { _colour = value; Calls.Add($"Colour {value.R},{value.G},{value.B}"); }
            }
        }

        private static void Draw(SignatureSmoother smoother, params SigPoint[] points)
        {
            // The first point begins the stroke, the middle points are moves, and the last point
            // ends it. With two points there are no moves.
            smoother.TouchBegan(points[0]);
            foreach (var p in points.Skip(1).Take(points.Length - 2))
            {
                smoother.TouchMoved(p);
            }
            smoother.TouchEnded(points[points.Length - 1]);
        }

        /// <summary>
        /// Points 0, 10 … 10*(count-1) along the x axis, evenly spaced, so speed is constant.
        /// </summary>
        private static SigPoint[] Line(int count) => Enumerable.Range(0, count).Select(i => new SigPoint(i * 10, 0)).ToArray();

        [Fact]
        public void TapIsDrawnRoughThenReplacedByARedDot()
        {
            var canvas = new RecordingCanvas();
            var smoother = new SignatureSmoother(canvas);

            Draw(smoother, new SigPoint(5, 5), new SigPoint(5, 5));

            // A tap first shows a rough zero-length line. It is then replaced by a red width-3 dot
            // and a width-1 line at the same point.
            Assert.Equal(new[]
            {
                "NewContext", "Colour 0,0,0", "MoveTo 5,5", "Line 5,5 w2", "ClearContext",
                "Colour 255,0,0", "Dot 5,5 w3", "MoveTo 5,5", "Line 5,5 w1"
            }, canvas.Calls);
            // The tap is kept as one stroke of both points.
            Assert.Equal(2, Assert.Single(smoother.StrokesList).Count);
        }

        [Fact]
        public void LongStrokeBecomesBezierCurvesWithSpeedBasedThickness()
        {
            var canvas = new RecordingCanvas();
            var smoother = new SignatureSmoother(canvas);

            Draw(smoother, Line(7));

            // The rough pass draws a width-2 line to each point after the first.
            var expectedRough = new[] { "NewContext", "Colour 0,0,0", "MoveTo 0,0" }
                .Concat(Line(7).Skip(1).Select(p => $"Line {p.X},0 w2")).Append("ClearContext");
            // The smoothed pass starts and ends with a dot at the width of the adjacent curve. Its
            // curves end at 15, 45 and 60 rather than at each input point.
            Assert.Equal(expectedRough.Concat(new[]
            {
                "Colour 255,0,0",
                "Dot 0,0 w3.2", "Bezier 0,0 7.5,0 15,0 w3.2",
                // 30 units between curve ends is fast: thinner, but by at most 0.4 per segment
                "Bezier 15,0 30,0 45,0 w2.6",
                "Bezier 45,0 52.5,0 60,0 w2.8", "Dot 60,0 w2.8"
            }), canvas.Calls);
        }

        [Fact]
        public void AssigningStrokesListClearsAndRedrawsTheSmoothedSignature()
        {
            var live = new RecordingCanvas();
            var first = new SignatureSmoother(live);
            Draw(first, Line(7));
            Draw(first, new SigPoint(5, 5), new SigPoint(5, 5));
            Draw(first, Line(4));
            // What stays on screen after each stroke ends: everything after its rough context is cleared.
            var smoothed = new List<string>();
            // NewContext starts a rough stroke, so its lines are skipped. ClearContext starts the
            // smoothed redraw, which is kept until the next NewContext.
            var keep = false;
            foreach (var call in live.Calls)
            {
                if (call == "NewContext" || call == "ClearContext")
                {
                    keep = call == "ClearContext";
                }
                else if (keep)
                {
                    smoothed.Add(call);
                }
            }

            var replay = new RecordingCanvas();
            // Assigning StrokesList alone triggers the redraw on the replay canvas.
            new SignatureSmoother(replay).StrokesList = first.StrokesList;

            // The replay starts with ClearAll and draws only the smoothed calls, with no rough
            // contexts.
            Assert.Equal(new[] { "ClearAll" }.Concat(smoothed), replay.Calls);
            // The tap counts as a stroke, so three draws give three strokes.
            Assert.Equal(3, first.StrokesList.Count);
        }
    }
}
