/*
 * Turns touch input into a signature. TouchBegan opens a new stroke list and canvas context,
 * TouchMoved records each point and draws a plain line at fixed thickness, and TouchEnded records
 * the last point, clears that rough context and redraws the stroke through _smoothPoints in a
 * second colour. Smoothing picks a shape by point count: a single dot, padded Bezier runs for two
 * to five points, or chained cubic segments whose thickness follows point spacing. Strokes are
 * kept in _allStrokesPoints, so assigning StrokesList clears the canvas and replays smoothing for
 * each stored stroke. TouchBegan must come before the other touch callbacks.
 */
using System;
using System.Collections.Generic;

namespace IxvoRia.Phone.SignatureCapture.Shared
{
    public class SignatureSmoother
    {
        private static double MAX_THICKNESS = 3.0;
        private static double MIN_THICKNESS = 1.5;
        private static double VAR_THICKNESS = 0.4;
        private static double EXTRA_END_THICKNESS = 0.2;
        private static double ROUGH_THICKNESS = 2.0;

        private IBezierCanvas _bezierCanvas;
        private SigColour ROUGH_COLOUR = new SigColour(0, 0, 0);
        private SigColour SMOOTHED_COLOUR = new SigColour(255, 0, 0);

        /// <summary>
        /// One inner list per stroke, in drawing order; _lastStrokePoints refers to the stroke
        /// being recorded or smoothed.
        /// </summary>
        private List<List<SigPoint>> _allStrokesPoints;
        private List<SigPoint> _lastStrokePoints;


        /// <summary>
        /// Thickness of the last smoothed segment, which CalculateThicknessBetween uses to limit
        /// how fast thickness changes.
        /// </summary>
        private double _previousThickness;

        public SignatureSmoother(IBezierCanvas bezierCanvas)
        {
            this._bezierCanvas = bezierCanvas;
            this._allStrokesPoints = new List<List<SigPoint>>();

        }
        public List<List<SigPoint>> StrokesList
        {
            get {return _allStrokesPoints; }
            set { 
                

                // Clear replaces the list, so the assignment must come after it or the new strokes
                // would be lost.
                Clear();
                _allStrokesPoints = value;
                foreach (List<SigPoint> pList in _allStrokesPoints)
                {
                    _lastStrokePoints = pList;
                    _smoothPoints();
                    
                }
                
                    
            }
        }

        #region Touch callbacks
        public void TouchBegan(SigPoint touchPoint)
        {
            _lastStrokePoints = new List<SigPoint>();        
            _allStrokesPoints.Add(_lastStrokePoints);
            _lastStrokePoints.Add(touchPoint);

            _bezierCanvas.SetNewCurrentContext();
            _bezierCanvas.CurrentColour = ROUGH_COLOUR;
            _bezierCanvas.MoveTo(touchPoint);
        }

        public void TouchMoved(SigPoint touchPoint)
        {
            // Needs TouchBegan to have set _lastStrokePoints; otherwise this throws or extends the
            // previous stroke.
            _lastStrokePoints.Add(touchPoint);
            
            _bezierCanvas.AddLineSegment(touchPoint, ROUGH_THICKNESS);
        }

        public void TouchEnded(SigPoint touchPoint)
        {
            // The end point is recorded like any move, so a tap with no moves still gives a
            // two-point stroke.
            TouchMoved(touchPoint);
            _bezierCanvas.ClearCurrentContext();
            _smoothPoints();
        }
        #endregion
        #region Point smoothing algorithm
        private void _smoothPoints()
        {
            _bezierCanvas.CurrentColour = SMOOTHED_COLOUR;
            List<SigPoint> lastStrokePoints = _lastStrokePoints;
            int lPointsCount = _lastStrokePoints.Count;

            int i = 0;
            SigPoint p3 = new SigPoint(0, 0) ;
            if (lPointsCount > 5)
            {
                for (; i < lPointsCount; i++)
                {
                    if (i == 5)
                    {

                        // With i == 5 this is points[3]; the curve runs from points[0] to the
                        // midpoint of points[0] and points[3], exactly where the i == 6 segment
                        // starts.
                        SigPoint p0 = lastStrokePoints[i - 2];
                        SigPoint p1 = lastStrokePoints[(0)];
                        SigPoint p2 = SigPoint.Midpoint(p1, p0);

                        SigPoint cp1 = SigPoint.Midpoint(p1, p2);

                        // Not relative, since no previous thickness exists yet; thickness comes
                        // only from the spacing of points 4 and 5.
                        _previousThickness = CalculateThicknessBetween(lastStrokePoints[i], lastStrokePoints[4], false);


                      _bezierCanvas.AddDot(p1, (_previousThickness + EXTRA_END_THICKNESS));
                      _bezierCanvas.AddBezierSegment(p1, cp1, p2, (_previousThickness + EXTRA_END_THICKNESS));

                        p3 = p2;
                    }
                    else if (i > 5 && i % 3 == 0)
                    {

                        // For i = 6, 9, 12…: the curve runs from mid(points[i-6], points[i-3]) to
                        // mid(points[i-3], points[i]); at i = 9 the start mid(points[3],
                        // points[6]) equals the i = 6 end, so segments join.
                        SigPoint p0;
                        p0 = lastStrokePoints[i - 6];
                        SigPoint p1;
                        p1 = lastStrokePoints[i - 3];
                        SigPoint p4;
                        p4 = lastStrokePoints[i];

                        SigPoint p2;
                        p2 = SigPoint.Midpoint(p0, p1);

                        SigPoint p5;
                        p5 = SigPoint.Midpoint(p4, p1);

                        _previousThickness = CalculateThicknessBetween(p2, p5);


                      _bezierCanvas.AddBezierSegment(p2, p1, p5, _previousThickness);

                        p3 = p5;
                    }
                }
                // Closes the stroke from the last segment end to the final point; points after the
                // last multiple of three are covered only by this curve.
                SigPoint finalPoint;
                finalPoint = lastStrokePoints[(lPointsCount - 1)];
                SigPoint finalMidpoint = SigPoint.Midpoint(p3, finalPoint);
              _bezierCanvas.AddBezierSegment(p3, finalMidpoint, finalPoint, _previousThickness + EXTRA_END_THICKNESS);
              _bezierCanvas.AddDot(finalPoint, (_previousThickness + EXTRA_END_THICKNESS));

            }
            else if (lPointsCount == 1)
            {
                // A lone point gets a fixed dot larger than MAX_THICKNESS.
                _bezierCanvas.AddDot(lastStrokePoints[0], 4.5);
            }
            else if (lPointsCount <= 5 && lPointsCount >= 2)
            {

                // Padding makes the length after the first point a multiple of three where
                // possible: 3 points give 4 padded points (one curve), 5 give 7 (two curves); a
                // leftover pair goes to remainderStore.
                List<SigPoint> remainderStore = new List<SigPoint>();
                IList<SigPoint> paddedPoints = PadPointsCollection(lastStrokePoints, remainderStore);
                int step = 3;
                int count = paddedPoints.Count;
                // Largest multiple of three not above count - 1: 7 padded points give 6, 4 give 3,
                // 1 gives 0.
                int divisibleCount = (count - 1) / step;
                divisibleCount *= step;

                SigPoint firstP = paddedPoints[i];
                if (divisibleCount > 0)
                {
                    SigPoint p = new SigPoint(firstP.X, firstP.Y);

          
                  _bezierCanvas.MoveTo(p);
                    for (; i < count - 1 && i < divisibleCount + 1; i += step)
                    {
                        SigPoint p1 = paddedPoints[i + 1];
                        SigPoint p2 = paddedPoints[i + 2];
                        SigPoint p3Local = paddedPoints[i + 3];
                        
                      _bezierCanvas.AddBezierSegment(p1, p2, p3Local, MIN_THICKNESS);

                    }
                }
                // Two points give no curve, only a remainder of the first and last point; when
                // these compare equal a dot is drawn.
                if (remainderStore.Count == 2 && remainderStore[0] == remainderStore[1])
                {
                  _bezierCanvas.AddDot(remainderStore[0], MIN_THICKNESS *2.0);
                }
                // Joins the padded curve end to the unused last point; with four points, from the
                // midpoint of points[1] and points[2] to points[3].
                if (remainderStore.Count > 1)
                {
                  _bezierCanvas.MoveTo(remainderStore[0]);
                  _bezierCanvas.AddLineSegment(remainderStore[1], 1.0);
                }
            }
            // Reset so the next stroke's thickness is not limited by this one.
            _previousThickness = 0;
        }

        /** 
        * This method determines the thickness of the stroke between two points
        * 
        * if isRelative, it will compare the calculated stroke thickness with the previous stroke thickness. If there is not enough
        * of a thickness difference, then it will increase/decrease the calculated stroke thickness by a set variation.
        * This gives the signature a more natural look.
        * 
        * @method CalculateThicknessBetween
        * @param P1 - an object with an x & a y defined (previous signature point)
        * @param P2 - an object with an x & a y defined (current signature point)
        * @param isRelative - if true sets the thickness relative to the previous thickness, false sets
        *         the thickness as per the speed of the line
        * @returns linetThickness: Number, between MIN_THICKNESS and MAX_THICKNESS
        **/
        private double CalculateThicknessBetween(SigPoint p1, SigPoint p2, bool isRelative = true)
        {
            double speed = calcLinearSpeed((p2.X - p1.X), (p2.Y - p1.Y));
            // Wider spacing gives thinner lines: distance 10 gives 3.0, 20 gives 1.5; zero
            // distance gives infinity, which the clamp turns into MAX_THICKNESS.
            double thickness = 30 / speed;

            if (isRelative)
            {
                thickness = Math.Min(MAX_THICKNESS, Math.Max(thickness, MIN_THICKNESS));
                // Limits the step from the previous value: previous 1.5 and calculated 3.0 give
                // 1.9.
                if (((thickness) - _previousThickness) > VAR_THICKNESS)
                    thickness = _previousThickness + VAR_THICKNESS;
                else
                    if (((thickness) - _previousThickness) < -(VAR_THICKNESS))
                        thickness = _previousThickness - VAR_THICKNESS;
            }
            // Keeps the result within 1.5 to 3.0 on both paths; a previous thickness of 0 limits a
            // step to 0.4, which this lifts to 1.5.
            thickness = Math.Min(MAX_THICKNESS, Math.Max(thickness, MIN_THICKNESS));

            return thickness;
        }

        /**
        * This method returns the distance (prob in px's) between two points.
        * @method calcLinearSpeed
        * @param x - the x component
        * @param y - the y component
        * @returns number
        **/
        private double calcLinearSpeed(double x, double y)
        {
            return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
        }

   

        private IList<SigPoint> PadPointsCollection(IList<SigPoint> pointList, IList<SigPoint> remainderStore)
        {
            List<SigPoint> newPointList = new List<SigPoint>();
            newPointList.Add(pointList[0]);
            int i = 1;
            i = 1;
            // Each interior point at an odd index adds the midpoint with its predecessor, itself
            // and the midpoint with its successor.
            for (; i < pointList.Count - 1; i += 2)
            {
                SigPoint p1 = pointList[i - 1];
                SigPoint p3 = pointList[i + 1];

                SigPoint p2 = pointList[i];

                newPointList.Add(new SigPoint((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2));
                newPointList.Add(new SigPoint(p2.X, p2.Y));
                newPointList.Add(new SigPoint((p3.X + p2.X) / 2, (p3.Y + p2.Y) / 2));
            }
            // An even point count leaves one point unused; it is stored with the last padded point
            // for the caller's line.
            if (i < pointList.Count)
            {
                remainderStore.Add(newPointList[newPointList.Count - 1]);
                SigPoint p = pointList[i];
                remainderStore.Add(new SigPoint(p.X, p.Y));
            }
            return newPointList;
        }

        #endregion
        #region Public methods

        public void Clear()
        {
            _bezierCanvas.ClearAll();
            // Only the list is replaced; _lastStrokePoints still refers to the old last stroke
            // until TouchBegan or StrokesList sets it.
            _allStrokesPoints = new List<List<SigPoint>>();
        }

        #endregion Public methods
    }

}
