/*
 * Builds a triangle as three Segments, a→b, b→c and a→c, each with no markers. Draw and
 * IntersectsWith delegate to each side in turn. Equality ignores the sides and compares the stored
 * vertices within a 10-unit tolerance, in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Geometries
{
    public class TriangleEquilaterial : IElement
    {
        // Segmentos
        private Segment s1, s2, s3;

        // Puntos
        private Point a, b, c;

        // Area de dibujo
        Canvas paper;

        /// <summary>
        /// The Segment constructors may reorder each side's endpoints by X, but a, b and c are kept
        /// as given for Equals.
        /// </summary>
        public TriangleEquilaterial(Point a, Point b, Point c, Canvas paper, ElementAppearance behaviour)
        {
            this.paper = paper;
            this.a = a;
            this.b = b;
            this.c = c;

            s1 = new Segment(a, b, paper, behaviour, 0);
            s2 = new Segment(b, c, paper, behaviour, 0);
            s3 = new Segment(a, c, paper, behaviour, 0);
        }

        public void Draw()
        {
            // Each Segment draws its line and an ellipse at each end, so every vertex gets two
            // overlapping dots.
            s1.Draw();
            s2.Draw();
            s3.Draw();
        }

        /*
         * Funciones para comprobar igualdad
         */
        public override bool Equals(Object obj)
        {
            // Se comprueba nullidad
            if (obj == null)
                return false;
            // Se comprueba definición
            else if (obj.GetType() != typeof(TriangleEquilaterial))
                return false;
            // Otro caso
            else
            {
                TriangleEquilaterial t = obj as TriangleEquilaterial;
                Point a_2 = t.a;
                Point b_2 = t.b;
                Point c_2 = t.c;

                int counter = 0;
                // Each vertex of this triangle counts once if it matches any vertex of the other,
                // whatever the order. Example: (0,0),(100,0),(50,86) against (50,90),(0,5),(105,0)
                // counts 3, so the triangles are equal.
                if ((EQ(a, a_2) || EQ(a, b_2)) || EQ(a, c_2)) counter = counter + 1;
                if ((EQ(b, a_2) || EQ(b, b_2)) || EQ(b, c_2)) counter = counter + 1;
                if ((EQ(c, a_2) || EQ(c, b_2)) || EQ(c, c_2)) counter = counter + 1;

                if (counter == 3) return true;
                else return false;
            }
        }
        private bool EQ(Point p1, Point p2)
        {
            // Both coordinates must differ by less than 10, a square test rather than a distance
            // test. (0,0) and (9,9) match even though they are about 12.7 apart.
            if (Math.Abs(p1.X - p2.X) < 10 && Math.Abs(p1.Y - p2.Y) < 10)
                return true;
            else
                return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// The casts to object keep the null checks from recursing into this operator.
        /// </summary>
        public static bool operator ==(TriangleEquilaterial a, TriangleEquilaterial b)
        {
            if ((object)a == null && (object)b == null)
                return true;
            else if ((object)a == null || (object)b == null)
                return false;
            else
                return a.Equals(b);
        }
        public static bool operator !=(TriangleEquilaterial a, TriangleEquilaterial b)
        {
            return !(a == b);
        }

        /*
         * Verificar intersecciones con otros elementos
         */
        public List<Punto> IntersectsWith(IElement geometry)
        {
            List<Punto> points = new List<Punto>();

            // Results are concatenated in side order. A crossing at a shared vertex can be
            // reported by both sides that meet there.
            points.AddRange(s1.IntersectsWith(geometry));
            points.AddRange(s2.IntersectsWith(geometry));
            points.AddRange(s3.IntersectsWith(geometry));

            return points;
        }
    }
}
