/*
 * Takes three clicks. The first two make a reference Segment and the third is passed to
 * reference.Clone; the result becomes the Product handed to Finish.
 */
using System.Windows;
using System.Windows.Controls;

using Geometries;

namespace Tools.Builders
{
    public class BuilderOverlappedSegment: Builder
    {
        Connector first;
        Connector second;
        Connector destination;

        public BuilderOverlappedSegment(Canvas paperLayer, Canvas connectorLayer, Canvas temporaryLayer) :
            base(paperLayer, connectorLayer, temporaryLayer)
        {
            // Number of connector we'll need to build the product
            steps = 3;
            initialSteps = steps;
        }

        public override void AddPoint(Connector point)
        {
            // skip if needed
            if (steps == 0) return;

            if (steps == 3) first = point;
            if (steps == 2) second = point;
            if (steps == 1) destination = point;

            // Do Not Modify
            steps--;

            // Finishing
            if (steps == 0)
            {
                // The reference is built with the Principal appearance on the paper layer itself,
                // not the temporary layer.
                Segment reference = new Segment(first.Position, second.Position, PaperLayer, ElementAppearance.Principal);
                Segment destinationSegment = reference.Clone(destination);
                Product = destinationSegment;
                Finish();
            }
        }

        public override void Undo()
        {
        }
    }
}
