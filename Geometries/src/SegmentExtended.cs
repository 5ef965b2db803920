/*
 * Builds a dashed line that starts at the second given point and runs away from the first until
 * its end reaches x = ±1000, or y = ±1000 when the points share an X. The constructor stores both
 * points and has buildLine set the Line's endpoints. It then swaps those endpoints so X1 <= X2,
 * which the intersection range tests rely on. Draw only adds that Line to the canvas. Equality
 * compares the stored points, while IntersectsWith works on the Line's endpoints and only answers
 * for Segment and Circle arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Geometries
{
    public class SegmentExtended : IElement
    {
        // Área de diseño
        Canvas paper;

        // Puntos
        public Point first;
        /// <summary>
        /// first and second stay as given. Equals reads them, not the Line's endpoints, which
        /// buildLine replaces and the constructor may swap.
        /// </summary>
        public Point second;

        // Linea
        public Line line = new Line();

        /// <summary>
        /// behaviour only picks the stroke colour and is not stored. Any value other than SOLUTION
        /// gives light gray.
        /// </summary>
        public SegmentExtended(Point first, Point second, Canvas paper, ElementAppearance behaviour)
        {
            this.paper = paper;
            this.first = first;
            this.second = second;

            // This must run before the swap below, because the swap reads the coordinates
            // buildLine writes. Example: first (10,10) and second (0,0) give (0,0)→(-1000,-1000),
            // which is swapped to (-1000,-1000)→(0,0).
            buildLine(first, second);

            if (line.X1 > line.X2)
            {
                double tmpx = line.X1;
                double tmpy = line.Y1;
                line.X1 = line.X2;
                line.Y1 = line.Y2;
                line.X2 = tmpx;
                line.Y2 = tmpy;
            }

            line.Stroke = new SolidColorBrush(Colors.LightGray);
            if (behaviour == ElementAppearance.SOLUTION) line.Stroke = new SolidColorBrush(Colors.Magenta);
            line.StrokeThickness = 10;
            // WPF measures dash and gap lengths in multiples of StrokeThickness, so with thickness
            // 10 each dash and gap is 30 units.
            line.StrokeDashArray = new DoubleCollection() { 3, 3 };
        }

        /// <summary>
        /// The line always starts at second. Its far end is pushed to a fixed coordinate on the
        /// side of second that faces away from first.
        /// </summary>
        private void buildLine(Point first, Point second)
        {
            if (first.X == second.X)
            {
                line.X1 = second.X;
                line.Y1 = second.Y;
                line.X2 = second.X;
                // Screen Y grows downward, so when first is below second the ray heads to Y =
                // -1000, and otherwise to Y = 1000.
                line.Y2 = (first.Y > second.Y ? -1000 : 1000);
            }
            else if (first.Y == second.Y)
            {
                line.X1 = second.X;
                line.Y1 = second.Y;
                // A horizontal ray keeps second.Y and heads to X = 1000 when first lies to the
                // left, or to X = -1000 when it lies to the right.
                line.X2 = (first.X < second.X ? 1000 : -1000);
                line.Y2 = second.Y;
            }
            else
            {
                double x = 1000;
                if (first.X < second.X) x = 1000;
                if (first.X > second.X) x = -1000;
                line.X1 = second.X;
                line.Y1 = second.Y;
                line.X2 = x;
                // The line through first and second is evaluated at the chosen x. Example: first
                // (0,0) and second (10,5) give Y2 = 0 + 1000·5/10 = 500. For steep lines Y2 can
                // lie far beyond ±1000.
                line.Y2 = first.Y + (x - first.X) * (second.Y - first.Y) / (second.X - first.X);
            }
        }

        /*
         * Dibujar el segmento
         */
        public void Draw()
        {
            // The same Line object is added on each call. A WPF element can have only one parent,
            // so Draw should run once per canvas.
            paper.Children.Add(line);
        }

        /*
         * Funciones para comprobar igualdad
         */
        public override bool Equals(object obj)
        {
            // Se comprueba nullidad
            if (obj == null)
                return false;
            // Se comprueba definición
            else if (obj.GetType() != typeof(SegmentExtended))
                return false;
            // Otro caso
            else
            {
                SegmentExtended s = obj as SegmentExtended;
                // Both points must match within 1 unit, in the same order. Swapping first and
                // second gives a ray in the opposite direction, so it does not compare equal.
                if (Math.Abs(first.X - s.first.X) < 1 && Math.Abs(first.Y - s.first.Y) < 1 && Math.Abs(second.X - s.second.X) < 1 && Math.Abs(second.Y - s.second.Y) < 1)
                    return true;
                else
                    return false;
            }
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// The casts to object keep the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(SegmentExtended a, SegmentExtended b)
        {
            if ((object)a == null && (object)b == null)
                return true;
            else if ((object)a == null || (object)b == null)
                return false;
            else
                return a.Equals(b);
        }
        /// <summary>
        /// Inequality is defined only through ==, so both operators always agree.
        /// </summary>
        public static bool operator !=(SegmentExtended a, SegmentExtended b)
        {
            return !(a == b);
        }

        /*
          * Verificar intersecciones con otros elementos
          */
        public List<Punto> IntersectsWith(IElement geometry)
        {
            // The list stays empty when the argument's exact type is neither Segment nor Circle,
            // because GetType does not match subclasses.
            List<Punto> points = new List<Punto>();

            // Se comprueba si es otro segmento
            if (geometry.GetType() == typeof(Segment))
            {
                Segment s = geometry as Segment;

                // Se comprueba que sean lineas válidas
                if (line.X1 == line.X2 && s.line.X1 == s.line.X2) return points;
                // Two vertical lines or two horizontal lines are parallel, so no point is
                // returned. Other parallel pairs reach the general formula, where the zero
                // denominator gives an infinite or NaN result that fails the range test.
                if (line.Y1 == line.Y2 && s.line.Y1 == s.line.Y2) return points;

                double a_slope, a_b, b_slope, b_b;
                double Xx, Yx;
                double a_min_x, a_max_x, a_min_y, a_max_y;
                double b_min_x, b_max_x, b_min_y, b_max_y;

                // En caso de que una sea vertical
                if (line.X1 == line.X2)
                {
                    // Se calculan las pendientes
                    double slope = (s.line.Y2 - s.line.Y1) / (s.line.X2 - s.line.X1);
                    // This is the other line's Y-intercept, Y1 - slope·X1.
                    double b = -(s.line.Y2 - s.line.Y1) / (s.line.X2 - s.line.X1) * s.line.X1 + s.line.Y1;

                    // Se desarrolla la interseccion
                    int x = Convert.ToInt32(line.X1); // X1 = X2
                    // Convert.ToInt32 rounds to the nearest integer, with ties going to even, so
                    // 2.5 becomes 2.
                    int y = Convert.ToInt32(slope * x + b);

                    // Se comprueba que la interseccion este dentro de las lineas
                    double min_y = Math.Min(line.Y1, line.Y2);
                    double max_y = Math.Max(line.Y1, line.Y2);
                    // The crossing must fall within this vertical ray's Y span. Its X must also
                    // fall within the segment's X1..X2, which the Segment constructors keep in
                    // ascending order.
                    if (y < min_y || y > max_y || line.X1 < s.line.X1 || line.X1 > s.line.X2) return points;

                    points.Add(new Punto(x, y));
                    return points;
                }
                if (s.line.X1 == s.line.X2)
                {
                    // Se calculan las pendientes
                    double slope = (line.Y2 - line.Y1) / (line.X2 - line.X1);
                    double b = -(line.Y2 - line.Y1) / (line.X2 - line.X1) * line.X1 + line.Y1;

                    // Se desarrolla la interseccion
                    int x = Convert.ToInt32(s.line.X1); // X1 = X2
                    int y = Convert.ToInt32(slope * x + b);

                    // Se comprueba que la interseccion este dentro de las lineas
                    double min_y = Math.Min(s.line.Y1, s.line.Y2);
                    double max_y = Math.Max(s.line.Y1, s.line.Y2);
                    // The segment's X is compared against this ray's X1..X2. That comparison
                    // depends on the constructor's swap.
                    if (y < min_y || y > max_y || s.line.X1 < line.X1 || s.line.X1 > line.X2) return points;

                    points.Add(new Punto(x, y));
                    return points;
                }

                // Se calculan las pendientes
                a_slope = (line.Y2 - line.Y1) / (line.X2 - line.X1);
                // a_b and b_b are the Y-intercepts used to solve a_slope·x + a_b = b_slope·x +
                // b_b.
                a_b = -(line.Y2 - line.Y1) / (line.X2 - line.X1) * line.X1 + line.Y1;
                b_slope = (s.line.Y2 - s.line.Y1) / (s.line.X2 - s.line.X1);
                b_b = -(s.line.Y2 - s.line.Y1) / (s.line.X2 - s.line.X1) * s.line.X1 + s.line.Y1;

                // Se calculan las posiciones
                Xx = Math.Round((a_b - b_b) / (b_slope - a_slope));
                // Y is taken on this line at the unrounded X and then rounded. Example: y = x and
                // y = -x + 10 give Xx = (0 - 10)/(-1 - 1) = 5 and Yx = 5.
                Yx = Math.Round(a_slope * (a_b - b_b) / (b_slope - a_slope) + a_b);

                // Se calculan los ámbitos
                a_min_x = Math.Min(line.X1, line.X2);
                a_max_x = Math.Max(line.X1, line.X2);
                a_min_y = Math.Min(line.Y1, line.Y2);
                a_max_y = Math.Max(line.Y1, line.Y2);
                b_min_x = Math.Min(s.line.X1, s.line.X2);
                b_max_x = Math.Max(s.line.X1, s.line.X2);
                b_min_y = Math.Min(s.line.Y1, s.line.Y2);
                // The point already lies on both infinite lines, so being inside both bounding
                // boxes places it on both drawn pieces.
                b_max_y = Math.Max(s.line.Y1, s.line.Y2);

                // Se comprueba que este en el ambito de definición
                if (Xx >= a_min_x && Xx <= a_max_x && Xx >= b_min_x && Xx <= b_max_x && Yx >= a_min_y && Yx <= a_max_y && Yx >= b_min_y && Yx <= b_max_y)
                {
                    points.Add(new Punto(Xx, Yx));
                }
            }

            // Se comprueba si es otro círculo
            if (geometry.GetType() == typeof(Circle))
            {
                Circle c = geometry as Circle;

                double slope = (line.Y2 - line.Y1) / (line.X2 - line.X1);
                // This is the slope-intercept form y = slope·x + b of this ray.
                double b = line.Y1 - (line.Y2 - line.Y1) / (line.X2 - line.X1) * line.X1;

                double centerX = c.center.X;
                double centerY = c.center.Y;
                double radio = c.radius;

                double a2 = 1 + slope * slope;
                double b2 = 2 * slope * b - 2 * centerX - 2 * slope * centerY;
                // Substituting y = slope·x + b into (x - cx)² + (y - cy)² = r² gives a2·x² + b2·x
                // + c2 = 0.
                double c2 = centerX * centerX + b * b + centerY * centerY - 2 * b * centerY - radio * radio;

                // When the line misses the circle, the discriminant is negative and Math.Sqrt
                // returns NaN. NaN fails every comparison below, so no point is added. Example:
                // ray (0,0)→(1000,0) and a circle at (0,0) with r = 5 give x = 5 and x = -5, and
                // only (5,0) is inside the ray.
                double posX_1 = (-b2 + Math.Sqrt(b2 * b2 - 4 * a2 * c2)) / (2 * a2);
                double posY_1 = slope * posX_1 + b;
                // A vertical ray has no slope: it meets the circle at its own X, above and below
                // the centre.
                if (line.X1 == line.X2)
                {
                    posX_1 = line.X1;
                    // A vertical ray has no finite slope, so X is fixed and Y comes from the
                    // circle equation. This first point is the upper one, with the smaller screen
                    // Y.
                    posY_1 = centerY - Math.Sqrt(radio * radio - (posX_1 - centerX) * (posX_1 - centerX));
                }
                Punto point_1 = new Punto(posX_1, posY_1);

                double posX_2 = (-b2 - Math.Sqrt(b2 * b2 - 4 * a2 * c2)) / (2 * a2);
                double posY_2 = slope * posX_2 + b;
                if (line.X1 == line.X2)
                {
                    posX_2 = line.X1;
                    // This second point is the lower one, below the centre.
                    posY_2 = centerY + Math.Sqrt(radio * radio - (posX_2 - centerX) * (posX_2 - centerX));
                }
                Punto point_2 = new Punto(posX_2, posY_2);

                double min_x = Math.Min(line.X1, line.X2);
                double max_x = Math.Max(line.X1, line.X2);
                double min_y = Math.Min(line.Y1, line.Y2);
                // Each candidate is kept only if it lies inside the ray's bounding box, so zero,
                // one or two points come back.
                double max_y = Math.Max(line.Y1, line.Y2);

                if (posX_1 >= min_x && posX_1 <= max_x && posY_1 >= min_y && posY_1 <= max_y) points.Add(point_1);
                if (posX_2 >= min_x && posX_2 <= max_x && posY_2 >= min_y && posY_2 <= max_y) points.Add(point_2);
            }

            return points;
        }
    }
}
