using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Geometries
{
    /*
     * Una linea que une dos puntos
     */
    public class Segment : IElement
    {
        // El area de dibujo
        Canvas paper;

        // Como se ha de dibujar
        ElementAppearance behaviour;

        // Linea
        public Line line = new Line();

        // Marcadores de distinción
        List<Line> markers = new List<Line>();

        /*
         * Constructor a partir de dos puntos y su dibujo
         */
        public Segment(Point start, Point end, Canvas paper, ElementAppearance behaviour, int markers = 0)
        {
            // Se ordenan los puntos
            if (start.X > end.X)
            {
                // Swapping keeps X1 <= X2, which the circle intersection test relies on when it
                // bounds hits by line.X1 and line.X2.
                Point tmp = start;
                start = end;
                end = tmp;
            }

            // Se crea la linea
            this.paper = paper;
            this.behaviour = behaviour;
            line.X1 = start.X;
            line.Y1 = start.Y;
            line.X2 = end.X;
            line.Y2 = end.Y;

            // Se establece el estilo
            SolidColorBrush brush = new SolidColorBrush(Colors.LightGray);
            // Solution elements are drawn in magenta, every other appearance in light gray; Draw
            // repeats this choice for the end dots.
            if (behaviour == ElementAppearance.SOLUTION) brush = new SolidColorBrush(Colors.Magenta);
            line.Stroke = brush;
            // The brush passed on to addMarker is the same one used for the stroke, so tick marks
            // match the line colour.
            line.StrokeThickness = 10;

            // Se añaden los marcadores de distinción
            addMarker(markers, brush);
        }

        /*
         * Construir una linea por medio de un punto, un ángulo y una distancia
         * Guiño al jsxgraph
         */
        public Segment(Point start, Angle angle, double lenght, Canvas paper, ElementAppearance behaviour, int markers = 0)
        {
            this.paper = paper;
            this.behaviour = behaviour;

            // Despeje del otro punto
            double a = lenght * Math.Cos(angle.Radians);
            double b = lenght * Math.Sin(angle.Radians);
            double x = start.X + a;
            double y = start.Y - b;
            Point end = new Point(x, y);

            // Se ordenan los puntos
            if (start.X > end.X)
            {
                Point tmp = start;
                start = end;
                end = tmp;
            }

            // Se crea la recta
            line.X1 = start.X;
            line.Y1 = start.Y;
            line.X2 = end.X;
            line.Y2 = end.Y;

            // Se establece el estilo
            SolidColorBrush brush = new SolidColorBrush(Colors.LightGray);
            if (behaviour == ElementAppearance.SOLUTION) brush = new SolidColorBrush(Colors.Magenta);
            line.Stroke = brush;
            line.StrokeThickness = 3;

            // Se añaden los marcadores de distinción
            addMarker(markers, brush);
        }

        /*
         * Constructor a partir de dos puntos, uno de inicio y otro de orientación y una longitud
         */
        public Segment(Point start, Point another, double lenght, Canvas paper, ElementAppearance behaviour, int markers = 0)
        {
            this.paper = paper;
            this.behaviour = behaviour;

            // Pendiente y despeje del otro punto
            double angle = Math.Atan2(start.Y - another.Y, another.X - start.X);
            double a = lenght * Math.Cos(angle);
            double b = lenght * Math.Sin(angle);
            double x = start.X + a;
            double y = start.Y - b;
            Point end = new Point(x, y);

            // Se ordenan los puntos
            if (start.X > end.X)
            {
                Point tmp = start;
                start = end;
                end = tmp;
            }

            // Se crea la recta
            line.X1 = start.X;
            line.Y1 = start.Y;
            line.X2 = end.X;
            line.Y2 = end.Y;

            // Se establece el estilo
            SolidColorBrush brush = new SolidColorBrush(Colors.LightGray);
            if (behaviour == ElementAppearance.SOLUTION) brush = new SolidColorBrush(Colors.Magenta);
            line.Stroke = brush;
            line.StrokeThickness = 3;

            // Se añaden los marcadores de distinción
            addMarker(markers, brush);
        }

        /*
         * Clonar un segmento
         */
        public Segment Clone(Connector destination)
        {
            // The Y difference is written as -Y1 + Y2, so the offset keeps screen orientation and
            // the copy has the same shape placed at the connector.
            Vector slope = new Vector(line.X2 - line.X1, -line.Y1 + line.Y2);
            Point end = new Point(destination.Position.X + slope.X, destination.Position.Y + slope.Y);
            // Passing markers.Count copies the number of tick levels; the new segment re-sorts its
            // points by X.
            Segment s = new Segment(destination.Position, end, paper, behaviour, markers.Count);
            return s;
        }

        /*
         * Obtener la longitud del segmento
         */
        public double Lenght
        {
            get
            {
                return Math.Sqrt(Math.Pow(line.X1 - line.X2, 2) + Math.Pow(line.Y1 - line.Y2, 2));
            }
        }

        /*
         * Añadir un marcador de distinción a partir del nivel solicitado
         */
        private void addMarker(int level, SolidColorBrush color)
        {
            // Cálculo de la longitud de la linea
            for (int i = 0; i < level; i++)
            {
                // Each pass shortens the length by 10 * i before halving, so level i sits 5 * i
                // units back from the midpoint towards the start. Example: length 100 puts ticks
                // at 50, 45, 40 from the start.
                Vector v = new Vector(line.X2 - line.X1, line.Y1 - line.Y2);
                double lng = v.Length - 10 * i;
                v.Normalize();
                v.X = v.X * (lng / 2);
                v.Y = v.Y * (lng / 2);

                // v.Y was built with Y flipped, so it is subtracted again to return to screen
                // coordinates.
                Point middle = new Point(line.X1 + v.X, line.Y1 - v.Y);
                drawMarker(middle, color);
            }
        }

        /*
         * Dibujar un marcador en el segmento y retornar una copia del punto pasado
         */
        private Point drawMarker(Point middlePoint, SolidColorBrush color)
        {
            // Builds a tick of half-length markerLenght across the segment at middlePoint and
            // stores it in markers; it is drawn only by Draw.
            double xa = 0, xb = 0, ya = 0;
            double yb = 0;
            double markerLenght = 10;
            double x = middlePoint.X;
            double y = middlePoint.Y;
            // Pendiente inicial
            double slope = (line.Y2 - line.Y1) / (line.X2 - line.X1);
            // Pendiente de la perpendicular
            double p_slope = -1 / slope;
            // Despeje de b perpendicular
            double p_b = x / slope + y;

            // A horizontal segment has slope 0 and no finite perpendicular slope, so that case
            // places the tick straight up and down by markerLenght.
            if (line.Y1 != line.Y2)
            {
                // Calculo de xa y xb
                double a_2 = (1 + p_slope * p_slope);
                double b_2 = -2 * x + 2 * p_slope * p_b - 2 * p_slope * y;
                double c_2 = x * x + p_b * p_b - 2 * p_b * y + y * y - markerLenght * markerLenght;
                // The two roots are the points on the perpendicular at distance markerLenght from
                // the middle point, one on each side of the segment.
                xa = (-b_2 + Math.Sqrt(b_2 * b_2 - 4 * a_2 * c_2)) / (2 * a_2);
                xb = (-b_2 - Math.Sqrt(b_2 * b_2 - 4 * a_2 * c_2)) / (2 * a_2);

                // Cálculo de ya y yb
                ya = p_slope * xa + p_b;
                yb = p_slope * xb + p_b;
            }
            else
            {
                xa = x;
                xb = x;
                ya = y + markerLenght;
                yb = y - markerLenght;
            }

            // Dibujo de los puntos
            Line m = new Line();
            m.X1 = xa;
            m.Y1 = ya;
            m.X2 = xb;
            m.Y2 = yb;
            m.Stroke = color;

            markers.Add(m);

            return middlePoint;
        }

        /*
         * Dibujar el segmento
         */
        public void Draw()
        {
            // Se añade la linea
            paper.Children.Add(line);

            // Se añade el comienzo de la linea
            Ellipse start = new Ellipse();
            start.Width = 10;
            start.Height = 10;
            Canvas.SetLeft(start, line.X1 - 5);
            Canvas.SetTop(start, line.Y1 - 5);
            paper.Children.Add(start);

            // Se añade el fin de la linea
            Ellipse end = new Ellipse();
            end.Width = 10;
            end.Height = 10;
            Canvas.SetLeft(end, line.X2 - 5);
            Canvas.SetTop(end, line.Y2 - 5);
            paper.Children.Add(end);

            // Se establece el estilo
            SolidColorBrush brush = new SolidColorBrush(Colors.LightGray);
            if (behaviour == ElementAppearance.SOLUTION) brush = new SolidColorBrush(Colors.Magenta);
            start.Fill = brush;
            end.Fill = brush;

            // Se añaden las puntas de distinción
            foreach (Line marker in markers)
            {
                paper.Children.Add(marker);
            }
        }

        /*
         * Verificar intersecciones con otros elementos
         */
        public List<Punto> IntersectsWith(IElement geometry)
        {
            List<Punto> points = new List<Punto>();

            // Se comprueba si es otro segmento
            if (geometry.GetType() == typeof(Segment))
            {
                Segment s = geometry as Segment;

                // Se comprueba que sean lineas válidas
                if (line.X1 == line.X2 && s.line.X1 == s.line.X2) return points;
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
                    double b = -(s.line.Y2 - s.line.Y1) / (s.line.X2 - s.line.X1) * s.line.X1 + s.line.Y1;

                    // Se desarrolla la interseccion
                    int x = Convert.ToInt32(line.X1); // X1 = X2
                    int y = Convert.ToInt32(slope * x + b);

                    // Se comprueba que la interseccion este dentro de las lineas
                    double min_y = Math.Min(line.Y1, line.Y2);
                    double max_y = Math.Max(line.Y1, line.Y2);
                    // The crossing must also lie within the other segment's X range.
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
                    if (y < min_y || y > max_y || s.line.X1 < line.X1 || s.line.X1 > line.X2) return points;

                    points.Add(new Punto(x, y));
                    return points;
                }

                // Se calculan las pendientes
                a_slope = (line.Y2 - line.Y1) / (line.X2 - line.X1);
                a_b = -(line.Y2 - line.Y1) / (line.X2 - line.X1) * line.X1 + line.Y1;
                b_slope = (s.line.Y2 - s.line.Y1) / (s.line.X2 - s.line.X1);
                b_b = -(s.line.Y2 - s.line.Y1) / (s.line.X2 - s.line.X1) * s.line.X1 + s.line.Y1;

                // Se calculan las posiciones
                Xx = Math.Round((a_b - b_b) / (b_slope - a_slope));
                Yx = Math.Round(a_slope * (a_b - b_b) / (b_slope - a_slope) + a_b);

                // Se calculan los ámbitos
                a_min_x = Math.Min(line.X1, line.X2);
                a_max_x = Math.Max(line.X1, line.X2);
                a_min_y = Math.Min(line.Y1, line.Y2);
                a_max_y = Math.Max(line.Y1, line.Y2);
                b_min_x = Math.Min(s.line.X1, s.line.X2);
                b_max_x = Math.Max(s.line.X1, s.line.X2);
                b_min_y = Math.Min(s.line.Y1, s.line.Y2);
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
                double b = line.Y1 - (line.Y2 - line.Y1) / (line.X2 - line.X1) * line.X1;

                double centerX = c.center.X;
                double centerY = c.center.Y;
                double radio = c.radius;

                // Substituting y = m x + b into the circle equation gives a quadratic in x; a
                // negative discriminant yields NaN, which fails every range test so nothing is
                // added.
                double a2 = 1 + slope * slope;
                double b2 = 2 * slope * b - 2 * centerX - 2 * slope * centerY;
                double c2 = centerX * centerX + b * b + centerY * centerY - 2 * b * centerY - radio * radio;

                double posX_1 = (-b2 + Math.Sqrt(b2 * b2 - 4 * a2 * c2)) / (2 * a2);
                double posY_1 = slope * posX_1 + b;
                // A vertical segment has no slope: it meets the circle at its own X, above and
                // below the centre.
                if (line.X1 == line.X2)
                {
                    posX_1 = line.X1;
                    posY_1 = centerY - Math.Sqrt(radio * radio - (posX_1 - centerX) * (posX_1 - centerX));
                }
                Punto point_1 = new Punto(posX_1, posY_1);

                double posX_2 = (-b2 - Math.Sqrt(b2 * b2 - 4 * a2 * c2)) / (2 * a2);
                double posY_2 = slope * posX_2 + b;
                if (line.X1 == line.X2)
                {
                    posX_2 = line.X1;
                    posY_2 = centerY + Math.Sqrt(radio * radio - (posX_2 - centerX) * (posX_2 - centerX));
                }
                Punto point_2 = new Punto(posX_2, posY_2);

                double min_y = Math.Min(line.Y1, line.Y2);
                double max_y = Math.Max(line.Y1, line.Y2);

                // This relies on the constructor keeping X1 <= X2.
                if (posX_1 >= line.X1 && posX_1 <= line.X2 && posY_1 >= min_y && posY_1 <= max_y) points.Add(point_1);
                if (posX_2 >= line.X1 && posX_2 <= line.X2 && posY_2 >= min_y && posY_2 <= max_y) points.Add(point_2);
            }

            return points;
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
            else if (obj.GetType() != typeof(Segment))
                return false;
            // Otro caso
            else
            {
                Segment s = obj as Segment;
                // Segments match when both ends agree within 10 units in either direction, so A-B
                // equals B-A.
                if (Math.Abs(line.X1 - s.line.X1) < 10 && Math.Abs(line.Y1 - s.line.Y1) < 10 && Math.Abs(line.X2 - s.line.X2) < 10 && Math.Abs(line.Y2 - s.line.Y2) < 10)
                    return true;
                else if (Math.Abs(line.X1 - s.line.X2) < 10 && Math.Abs(line.Y1 - s.line.Y2) < 10 && Math.Abs(line.X2 - s.line.X1) < 10 && Math.Abs(line.Y2 - s.line.Y1) < 10)
                    return true;
                else
                    return false;
            }
        }
        public override int GetHashCode()
        {
            // The hash stays per instance although Equals is approximate, so equal segments can
            // hash differently in dictionaries.
            return base.GetHashCode();
        }
        public static bool operator ==(Segment a, Segment b)
        {
            // The casts to object avoid calling this operator recursively when checking for null.
            if ((object)a == null && (object)b == null)
                return true;
            else if ((object)a == null || (object)b == null)
                return false;
            else
                return a.Equals(b);
        }
        public static bool operator !=(Segment a, Segment b)
        {
            return !(a == b);
        }
    }
}
