/*
 * Finds where two circles cross by sampling both outlines the same way as Circle.IntersectsWith.
 * Here every sample is rounded to a Punto first, so distances and matches use integer coordinates.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Geometries
{
    public class Intersection
    {
        public List<Punto> Between(Circle c1, Circle c2)
        {
            List<Punto> intersezioni = new List<Punto>();

            for(double t = 0; t < 2 * Math.PI; t += 0.01)
            {
                Punto p1 = new Punto(c1.center.X + c1.radius * Math.Cos(t), c1.center.Y + c1.radius * Math.Sin(t));
                Punto p2 = new Punto(c1.center.X + c1.radius * Math.Cos(t + 0.01), c1.center.Y + c1.radius * Math.Sin(t + 0.01));
                Punto p3 = new Punto(c1.center.X + c1.radius * Math.Cos(t - 0.01), c1.center.Y + c1.radius * Math.Sin(t - 0.01));

                for (double u = 0; u < 2 * Math.PI; u += 0.01)
                {
                    Punto other = new Punto(c2.center.X + c2.radius * Math.Cos(u), c2.center.Y + c2.radius * Math.Sin(u));
                    double distanzaP1FromOther = p1.DistanceFrom(other);
                    double distanzaP2FromOther = p2.DistanceFrom(other);
                    double distanzaP3FromOther = p3.DistanceFrom(other);
                    // Keeps a sample only where p1 is no farther from the other point than its
                    // neighbours are, and the two points match within 1 unit per axis.
                    if ((distanzaP1FromOther <= distanzaP3FromOther) && (distanzaP1FromOther <= distanzaP2FromOther))
                        if (p1 == other)
                        {
                            intersezioni.Add(p1);
                            // The skip here is π/16 (about 0.196 radians, or twenty steps), twice
                            // the one used in Circle.
                            t += Math.PI / 16; //aggiunta per evitare ripetizione stessa intersezioni in un intorno per elevazione
                            break;
                        }
                }
            }

            return intersezioni;
        }
    }
}
