/*
 * An Element subclass drawn as a ChitCircle with the given center and radius. Two instances are
 * equal when center coordinates and radius each differ by less than 5 units. Its intersection
 * query always returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Geometries
{
    public class Icosaedro : Element
    {
        private Point center = new Point(0, 0);
        private double radius = 0;

        /// <summary>
        /// The chit is built from the constructor arguments before this body runs, because the base
        /// constructor needs it.
        /// </summary>
        public Icosaedro(Point center, double radius, Canvas layer, ElementAppearance behavior) : base(new ChitCircle(center, radius, behavior), layer)
        {
            this.center = center;
            this.radius = radius;
        }

        public override List<Punto> IntersectsWith(Element another)
        {
            return new List<Punto>();
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(Icosaedro))
                return false;

            Icosaedro another = obj as Icosaedro;

            if (Math.Abs(center.X - another.center.X) < 5 && Math.Abs(center.Y - another.center.Y) < 5 && Math.Abs(radius - another.radius) < 5)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Reference checks through object avoid re-entering this operator; two nulls are equal,
        /// and one null against an instance is not.
        /// </summary>
        public static bool operator ==(Icosaedro a, Icosaedro b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;
            else if (((object)a == null) || ((object)b == null))
                return false;
            else
                return a.Equals(b);
        }

        public static bool operator !=(Icosaedro a, Icosaedro b) { return (a == b) == false; }

    }
}
