/*
 * An element that draws nothing and never reports any intersection point.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Geometries
{
    public class WinningToken : IElement
    {
        public void Draw()
        {
        }

        public List<Punto> IntersectsWith(IElement geometry)
        {
            return new List<Punto>();
        }
    }
}
