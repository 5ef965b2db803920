/*
 * An integer point: coordinates are rounded on construction, distance is Euclidean, and equality
 * accepts a difference of up to 1 on each axis.
 */
using System;

namespace Geometries
{
    public class Punto
    {
        public int X { get; private set; }
        public int Y { get; private set; }

        public Punto(double x, double y)
        {
            // Math.Round sends halves to the even integer, so 2.5 becomes 2 and 3.5 becomes 4.
            X = (int)Math.Round(x);
            Y = (int)Math.Round(y);
        }

        public double DistanceFrom(Punto p)
        {
            double thisx = X;
            double thisy = Y;
            double px = p.X;
            double py = p.Y;

            double d = Math.Sqrt((px - thisx) * (px - thisx) + (py - thisy) * (py - thisy));

            return d;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(Punto))
                return false;

            Punto another = obj as Punto;

            // (3,4) equals (4,5) but not (3,6). Likewise (0,0) equals (1,0) and (1,0) equals
            // (2,0), while (0,0) does not equal (2,0).
            if (Math.Abs(X - another.X) > 1)
                return false;
            else if (Math.Abs(Y - another.Y) > 1)
                return false;
                
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(Punto a, Punto b)
        {
            // Reference checks through object avoid calling this operator recursively.
            if (((object)a == null) && ((object)b == null))
                return true;
            else if (((object)a == null) || ((object)b == null))
                return false;
            else
                return a.Equals(b);
        }

        public static bool operator !=(Punto a, Punto b) { return (a == b) == false; }
    }
}
