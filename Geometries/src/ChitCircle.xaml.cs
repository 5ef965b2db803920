/*
 * A user control that draws a circle outline for a given center and radius, magenta for solutions
 * and light gray otherwise. Both constructors size and place the inner shape and set its color.
 * Only the first one receives the canvas that Draw later adds the control to. The second keeps the
 * empty canvas made by the field initializer. Its intersection query returns an empty list.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Collections.Generic;

namespace Geometries
{
    /// <summary>
    /// Logica di interazione per ChitCircle.xaml
    /// </summary>
    public partial class ChitCircle : UserControl, IElement
    {
        public ChitCircle(Point center, double radius, ElementAppearance behaviour, Canvas layer)
        {
            this.InitializeComponent();

            this.center = center;
            this.radius = radius;
            this.behaviour = behaviour;

            // The shape is 10 units wider than the diameter, and offsetting by radius plus 5 keeps
            // it centered. For example, center (100,100) and radius 20 give a 50-unit square whose
            // top-left is at (75,75).
            Chit.Width = (radius * 2) + 10;
            Chit.Height = (radius * 2) + 10;

            Canvas.SetLeft(Chit, center.X - radius - 5);
            Canvas.SetTop(Chit, center.Y - radius - 5);

            this.layer = layer;

            Animate();
        }

        public ChitCircle(Point center, double radius, ElementAppearance behaviour)
        {
            this.InitializeComponent();

            this.center = center;
            this.radius = radius;
            this.behaviour = behaviour;

            Chit.Width = (radius * 2) + 10;
            Chit.Height = (radius * 2) + 10;

            Canvas.SetLeft(Chit, center.X - radius - 5);
            Canvas.SetTop(Chit, center.Y - radius - 5);

            Animate();
        }

        /// <summary>
        /// Field initializers run before either constructor body, so this canvas is kept only when
        /// the three-argument constructor is used.
        /// </summary>
        private Canvas layer = new Canvas();
        private Point center;
        private double radius;
        private ElementAppearance behaviour;

        private void Animate()
        {
            Color color = Colors.LightGray;

            if (behaviour == ElementAppearance.SOLUTION)
                color = Colors.Magenta;

            Chit.Stroke = new SolidColorBrush(color);
        }

        public void Draw()
        {
            layer.Children.Add(this);
        }

        public List<Punto> IntersectsWith(IElement geometry)
        {
            return new List<Punto>();
        }

    }
}
