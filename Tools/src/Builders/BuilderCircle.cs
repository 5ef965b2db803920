using System.Windows;
using System.Windows.Controls;

using Geometries;

namespace Tools.Builders
{
    /// <summary>
    /// Two clicks: centre, then a point on the circle giving the radius.
    /// </summary>
    public class BuilderCircle: Builder
    {
        Connector center;
        Connector another;

        public BuilderCircle(Canvas paperLayer, Canvas connectorLayer, Canvas temporaryLayer):
            base(paperLayer, connectorLayer, temporaryLayer)
        {
            // Number of connector we'll need to build the product
            steps = 2;
            initialSteps = steps;
        }

        public override void AddPoint(Connector point)
        {
            // skip if needed
            if (steps == 0) return;

            if (steps == 2) center = point;
            if (steps == 1) another = point;

            // Do Not Modify
            steps--;

            // Finishing
            if (steps == 0)
            {
                // Clicking the centre again keeps waiting for the point that gives the radius.
                if (center == another)
                {
                    steps++;
                    return;
                }

                // The segment exists only to measure the radius; e.g. centre (0,0) and point (3,4)
                // give 5.
                Segment temporarySegment = new Segment(center.Position, another.Position, this.TemporaryLayer, ElementAppearance.Help);

                Circle circle = new Circle(center.Position, temporarySegment.Lenght, this.PaperLayer, ElementAppearance.Principal);

                TemporaryLayer.Children.Clear();

                this.Product = circle;
                // Reset before Finish, which resets again through Stop.
                steps = initialSteps;
                Finish();
            }
        }

        public override void Undo()
        {

        }
    }
}
