/*
 * Builds a SegmentExtended on the paper layer through two clicked connectors and hands it to
 * Finish; Undo steps the count back by one.
 */
using System.Windows.Controls;

using Geometries;

namespace Tools.Builders
{
    public class BuilderSegmentExtend: Builder
    {
        Connector first;
        Connector second;

        public BuilderSegmentExtend(Canvas paperLayer, Canvas connectorLayer, Canvas temporaryLayer):
            base(paperLayer, connectorLayer, temporaryLayer)
        {
            // Number of connector we'll need to build the extended segment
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
                SegmentExtended segment = new SegmentExtended(first.Position, second.Position, PaperLayer, ElementAppearance.Principal);

                this.Product = segment;
                Finish();
            }
        }

        public override void Undo()
        {
            // After the first click (count 2 to 1), this returns it to 2, so the next click
            // replaces first.
            steps++;
        }
    }
}
