/*
 * Two-dimensional point value type with double coordinates, offering component-wise addition,
 * subtraction, scalar scaling, Euclidean distance and a midpoint built from the addition and
 * scaling operators.
 */
using System;

namespace IxvoRia.Phone.SignatureCapture.Shared {
  public struct SigPoint : IEquatable<SigPoint> {
    public double X;
    public double Y;

    public SigPoint (double x, double y) {
      X = x;
      Y = y;
    }
    public static SigPoint operator * (SigPoint point, double scalar) {
      return new SigPoint (
        point.X * scalar,
        point.Y * scalar);
    }
    /// <summary>
    /// Exact floating-point comparison, so coordinates differing only by rounding are unequal, and
    /// a NaN coordinate makes a point unequal even to itself.
    /// </summary>
    public static bool operator == (SigPoint point1, SigPoint point2) {
      return point1.X == point2.X && point1.Y == point2.Y;
    }
    public static bool operator != (SigPoint point1, SigPoint point2) {
      return !(point1 == point2);
    }
    public static SigPoint operator + (SigPoint point1, SigPoint point2) {
      return new SigPoint (
        point1.X + point2.X,
        point1.Y + point2.Y);
    }
    public static SigPoint operator - (SigPoint point1, SigPoint point2) {
      return new SigPoint (
        point1.X - point2.X,
        point1.Y - point2.Y);
    }
    /// <summary>
    /// Example: from (0,0) to (3,4) gives sqrt(9 + 16) = 5.
    /// </summary>
    public static double DistanceBetween (SigPoint point1, SigPoint point2) {
      return Math.Sqrt (
        Math.Pow (point2.X - point1.X, 2)
        + Math.Pow (point2.Y - point1.Y, 2));
    }
    /// <summary>
    /// Example: (2,4) and (6,8) sum to (8,12), and halving gives (4,6).
    /// </summary>
    public static SigPoint Midpoint (SigPoint p1, SigPoint p2) {
      return (p1 + p2) * 0.5;
    }
    public bool Equals (SigPoint other) {
      return X == other.X && Y == other.Y;
    }
  }
}
