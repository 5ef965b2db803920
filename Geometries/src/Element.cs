/*
 * Abstract base for drawable elements that holds a user control and the canvas it belongs on. Draw
 * adds the control to that canvas, and subclasses supply the intersection query.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

namespace Geometries
{
    public abstract class Element
    {
        private UserControl chit;
        private Canvas layer;
        public abstract List<Punto> IntersectsWith(Element another);

        public Element(UserControl chit, Canvas layer)
        {
            this.chit = chit;
            this.layer = layer;
        }

        public void Draw()
        {
            layer.Children.Add(chit);
        }

       
    }
}
