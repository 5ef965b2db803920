using System.Windows.Controls;

using Geometries;

namespace Tools.Builders
{
    /// <summary>
    /// Two distinct clicks make a segment between them.
    /// </summary>
    public class BuilderSegment: Builder
    {
        Connector first;
        Connector second;
        
        public BuilderSegment(Canvas paperLayer, Canvas connectorLayer, Canvas temporaryLayer):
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

            if (steps == 2) first = point;
            if (steps == 1) second = point;

            // Do Not Modify
            steps--;

            // Finishing
            if (steps == 0)
            {
                // The same connector twice keeps waiting for the second point.
                if (first == second)
                {
                    Undo();
                    return;
                }

                Segment segment = new Segment(first.Position, second.Position, PaperLayer, ElementAppearance.Principal);

                this.Product = segment;
                Finish();
            }
        }

        public override void Undo()
        {
            // Undo only restores one step; the stored point stays until overwritten.
            steps++;
        }
    }
}
