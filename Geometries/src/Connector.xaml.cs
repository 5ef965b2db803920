/*
 * A clickable marker placed around a point, with a magenta pin for solutions and an orange one for
 * temporary elements. On creation it fades in while shrinking from fifteen times its size to
 * normal over one second. Each mouse press toggles an activation state, shown as an orange or
 * green background. The Clicked event fires only when the state turns on. Draw does nothing, and
 * intersections are always empty.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Geometries
{
    /// <summary>
    /// Logica di interazione per Connector.xaml
    /// </summary>
    public partial class Connector : UserControl, IElement
    {
        public event EventHandler Clicked;

        public Connector(Point point, ElementAppearance behaviour, string identification = "")
        {
            this.InitializeComponent();

            this.Position = point;
            // The control's top-left sits 10 units up and left of the point, which is also kept in
            // Position.
            Canvas.SetLeft(this, point.X - 10);
            Canvas.SetTop(this, point.Y - 10);

            this.Identification.Content = identification;

            if (behaviour == ElementAppearance.SOLUTION)
                this.Pin.Fill = new SolidColorBrush(Colors.Magenta);

            if (behaviour == ElementAppearance.TEMPORARY)
                this.Pin.Fill = new SolidColorBrush(Colors.Orange);

            Animate();
        }

        private void Animate()
        {
            DoubleAnimation StoryboardOpacity = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromSeconds(1)));
            // A RepeatBehavior given as a time span repeats until that much time has passed, so
            // with a one-second duration the fade runs once.
            StoryboardOpacity.RepeatBehavior = new RepeatBehavior(new TimeSpan(0, 0, 1));
            this.BeginAnimation(OpacityProperty, StoryboardOpacity);

            // The same animation object drives both scale axes, so the scaling stays uniform.
            DoubleAnimation myDoubleAnimationBase = new DoubleAnimation(15, 1, new Duration(TimeSpan.FromSeconds(1)));

            // The animation runs on a new ScaleTransform set as RenderTransform.
            this.RenderTransform = new ScaleTransform();
            this.RenderTransform.BeginAnimation(ScaleTransform.ScaleXProperty, myDoubleAnimationBase);
            this.RenderTransform.BeginAnimation(ScaleTransform.ScaleYProperty, myDoubleAnimationBase);
        }

        private bool isCurrentlyClicked = false;

        public void SetActivationState(bool state)
        {
            isCurrentlyClicked = state;

            if (state)
                this.Sfondo.Fill = new SolidColorBrush(Colors.Orange);

            if (!state)
                this.Sfondo.Fill = new SolidColorBrush(Colors.Green);
        }

        public Point Position = new Point(0, 0);

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A press on an active connector only deactivates it and raises no event.
            if (isCurrentlyClicked)
            {
                SetActivationState(false);
                
            }

            else if(!isCurrentlyClicked)
            {
                SetActivationState(true);
            
                if (Clicked != null)
                {
                    Clicked(this, new EventArgs());
                }
            }
        }

        public void Draw()
        {

        }

        public List<Punto> IntersectsWith(IElement geometry)
        {
            return new List<Punto>();
        }
    }
}
