/*
 * A circle geometry that keeps its center and radius and draws itself through a ChitCircle added
 * to the canvas given at construction. It compares equal to another circle within 5 units.
 * Intersections with other circles are found by sampling both outlines, and with Segment and
 * SegmentExtended lines by solving the line–circle quadratic. Any other element type yields an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Geometries
{

    public class Circle : IElement
    {
        public Point center = new Point(0, 0);
        public double radius = 0;

        private Canvas layer;
        private ChitCircle chit;

        public Circle(Point center, double radius, Canvas paper, ElementAppearance behaviour)
        {
            this.center = center;
            this.radius = radius;
            this.layer = paper;

            // The chit is created without a canvas; Draw adds it to this circle's layer instead.
            this.chit = new ChitCircle(center, radius, behaviour);
        }

        public void Draw()
        {
            layer.Children.Add(chit);
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(Circle))
                return false;

            Circle another = obj as Circle;

            // Center coordinates and radius must each differ by less than 5 units, so a circle at
            // (0,0) with radius 10 equals one at (4,4) with radius 14.
            if (Math.Abs(center.X - another.center.X) < 5 && Math.Abs(center.Y - another.center.Y) < 5 && Math.Abs(radius - another.radius) < 5)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(Circle a, Circle b)
        {
            // Casting to object makes these null checks compare references instead of calling this
            // operator again.
            if(((object)a == null) && ((object)b == null))
                return true;
            else if(((object)a == null) || ((object)b == null))
                return false;
            else
                return a.Equals(b);
        }

        public static bool operator !=(Circle a, Circle b) { return (a == b) == false; }

        public List<Punto> IntersectsWith(IElement geometry)
        {
            List<Punto> intersezioni = new List<Punto>();

            if (geometry == null)
                return intersezioni;

            // These are exact type checks, so an instance of a subclass would match none of the
            // branches.
            if (geometry.GetType() == typeof(Circle))
            {
                Circle c1 = geometry as Circle;
                Circle c2 = this;

                // Walks this circle in steps of 0.01 radians, taking the point at t and its two
                // neighbours. For each t it walks the other circle with the same step, so a full
                // pass compares about 629 by 629 point pairs.
                for (double t = 0; t < 2 * Math.PI; t += 0.01)
                {
                    Point p1 = new Point(c2.center.X + c2.radius * Math.Cos(t), c2.center.Y + c2.radius * Math.Sin(t));
                    Point p2 = new Point(c2.center.X + c2.radius * Math.Cos(t+0.01), c2.center.Y + c2.radius * Math.Sin(t + 0.01));
                    Point p3 = new Point(c2.center.X + c2.radius * Math.Cos(t-0.01), c2.center.Y + c2.radius * Math.Sin(t - 0.01));

                    for (double u = 0; u < 2 * Math.PI; u += 0.01)
                    {
                        Point other = new Point(c1.center.X + c1.radius * Math.Cos(u), c1.center.Y + c1.radius * Math.Sin(u));
                        double distanzaP1FromOther = DistanceFrom(p1, other);
                        double distanzaP2FromOther = DistanceFrom(p2, other);
                        double distanzaP3FromOther = DistanceFrom(p3, other);
                        // Keeps the other circle's point only where the point at t is no farther
                        // from it than both neighbours are. The rounded points must then match
                        // within 1 unit per axis.
                        if ((distanzaP1FromOther <= distanzaP3FromOther) && (distanzaP1FromOther <= distanzaP2FromOther))
                        {
                            Punto roundedP1 = new Punto(p1.X, p1.Y);
                            Punto roundedOther = new Punto(other.X, other.Y);
                            if (roundedP1 == roundedOther)
                            {
                                intersezioni.Add(roundedP1);
                                // Jumping π/32 (about 0.098 radians, or ten steps) past a hit
                                // keeps nearby samples of the same crossing out of the list. The
                                // break then moves on to the next t.
                                t += Math.PI / 32;//aggiunta per evitare ripetizione stessa intersezioni in un intorno per elevazione
                                break;
                            }
                        }
                    }
                }
            }

            if (geometry.GetType() == typeof(Segment))
            {
                Line another = ((geometry as Segment).line);

                // RETTA SEGMENTO

                double upperBound = Math.Max(another.Y1, another.Y2);
                // A root counts only if it falls inside the box formed by this Y range and the
                // X1..X2 span.
                double lowerBound = Math.Min(another.Y1, another.Y2);

                // Slope and intercept of the segment's line; a vertical segment has none, so its
                // crossings are taken at its own X.
                double m = (another.Y2 - another.Y1) / (another.X2 - another.X1);
                double q = another.Y1 - ((another.Y2 - another.Y1) / ((another.X2 - another.X1))) * another.X1;

                // CIRCONFERENZA

                double x0 = center.X;
                double y0 = center.Y;
                double r = radius;

                // Substituting y = mx + q into (x − x0)² + (y − y0)² = r² gives A·x² + B·x + C =
                // 0. For center (0,0), r 5 and the line y = 0, this gives A = 1, B = 0, C = −25,
                // and roots x = ±5.
                double A = 1 + m * m;
                double B = 2 * m * q - 2 * x0 - 2 * m * y0;
                double C = x0 * x0 + q * q + y0 * y0 - 2 * q * y0 - r * r;

                // A negative discriminant makes Math.Sqrt return NaN, and every comparison with
                // NaN is false, so a line that misses the circle adds no point.
                double x1 = (-B + Math.Sqrt((B * B) - 4 * (A) * (C))) / (2 * A);
                double y1 = m * x1 + q;
                if (another.X1 == another.X2)
                {
                    // The first crossing takes y0 minus the half chord, the lower one, and the
                    // second crossing below takes y0 plus it.
                    x1 = another.X1;
                    y1 = y0 - Math.Sqrt(r * r - (x1 - x0) * (x1 - x0));
                }

                Punto intersezione1 = new Punto(x1, y1);

                double x2 = (-B - Math.Sqrt((B * B) - 4 * (A) * (C))) / (2 * A);
                double y2 = m * x2 + q;
                if (another.X1 == another.X2)
                {
                    x2 = another.X1;
                    y2 = y0 + Math.Sqrt(r * r - (x2 - x0) * (x2 - x0));
                }

                Punto intersezione2 = new Punto(x2, y2);

                // X must lie between X1 and X2 in that order, and Y within the segment's Y range.
                // With a segment from (−10,0) to (10,0), both (5,0) and (−5,0) pass.
                if (x1 >= another.X1 && x1 <= another.X2 && y1 >= lowerBound && y1 <= upperBound)
                    intersezioni.Add(intersezione1);

                if (x2 >= another.X1 && x2 <= another.X2 && y2 >= lowerBound && y2 <= upperBound)
                    intersezioni.Add(intersezione2);

            }

            if (geometry.GetType() == typeof(SegmentExtended))
            {
                // Solves the same quadratic and applies the same box test as the Segment branch,
                // using the extended element's line.
                Line another = ((geometry as SegmentExtended).line);

                // RETTA SEGMENTO

                double m = (another.Y2 - another.Y1) / (another.X2 - another.X1);
                double q = another.Y1 - ((another.Y2 - another.Y1) / ((another.X2 - another.X1))) * another.X1;

                // CIRCONFERENZA

                double x0 = center.X;
                double y0 = center.Y;
                double r = radius;

                double A = 1 + m * m;
                double B = 2 * m * q - 2 * x0 - 2 * m * y0;
                double C = x0 * x0 + q * q + y0 * y0 - 2 * q * y0 - r * r;

                double x1 = (-B + Math.Sqrt((B * B) - 4 * (A) * (C))) / (2 * A);
                double y1 = m * x1 + q;
                if (another.X1 == another.X2)
                {
                    x1 = another.X1;
                    y1 = y0 - Math.Sqrt(r * r - (x1 - x0) * (x1 - x0));
                }

                Punto intersezione1 = new Punto(x1, y1);

                double x2 = (-B - Math.Sqrt((B * B) - 4 * (A) * (C))) / (2 * A);
                double y2 = m * x2 + q;
                if (another.X1 == another.X2)
                {
                    x2 = another.X1;
                    y2 = y0 + Math.Sqrt(r * r - (x2 - x0) * (x2 - x0));
                }

                Punto intersezione2 = new Punto(x2, y2);

                double upperBound = Math.Max(another.Y1, another.Y2);
                double lowerBound = Math.Min(another.Y1, another.Y2);

                if (x1 >= another.X1 && x1 <= another.X2 && y1 >= lowerBound && y1 <= upperBound)
                    intersezioni.Add(intersezione1);

                if (x2 >= another.X1 && x2 <= another.X2 && y2 >= lowerBound && y2 <= upperBound)
                    intersezioni.Add(intersezione2);

            }

            return intersezioni;
        }

        /// <summary>
        /// Plain Euclidean distance between WPF points, used only by the circle–circle sampling.
        /// </summary>
        private double DistanceFrom(Point a, Point b)
        {
            double d = Math.Sqrt(((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y)));
            return d;
        }

    }

}
