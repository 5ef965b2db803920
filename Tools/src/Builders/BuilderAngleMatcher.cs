/*
 * Copies an angle onto a new vertex from five connector clicks: the reference centre and its two
 * edges, then the target centre and its first edge. Each click stores one connector and replaces
 * the help prompt on the temporary layer with the next one. The last click builds the copied edge
 * as a Segment on the paper layer and hands it to Finish.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Geometries;

namespace Tools.Builders
{
    public class BuilderAngleMatcher: Builder
    {
        Connector firstAngleCenter;
        Connector firstAngleFirstEdge;
        Connector firstAngleSecondEdge;

        Connector secondAngleCenter;
        Connector secondAngleFirstEdge;

        public BuilderAngleMatcher(Canvas paperLayer, Canvas connectorLayer, Canvas temporaryLayer):
            base(paperLayer, connectorLayer, temporaryLayer)
        {
            // Number of connector we'll need to build the product
            steps = 5;
            initialSteps = steps;

            // The first prompt is drawn here at construction, not by Start.
            Infotext textObject = new Infotext("Click the center of the reference angle", this.TemporaryLayer, ElementAppearance.Help, false);
            textObject.Draw();
            temporaries.Add(textObject);
        }

        public override void AddPoint(Connector point)
        {
            // Every click first removes the prompt left by the previous step.
            TemporaryLayer.Children.Clear();

            if (steps == 0)
            {
                Finish();
                return;
            }

            // steps does not change inside these blocks, so only the block for the current count
            // runs before the shared decrement.
            if (steps == 5)
            {
                firstAngleCenter = point;

                Infotext textObject = new Infotext("Click the first edge of reference angle", this.TemporaryLayer, ElementAppearance.Help, false);
                textObject.Draw();
                temporaries.Add(textObject);
            }

            if (steps == 4)
            {
                firstAngleFirstEdge = point;

                Infotext textObject = new Infotext("Click the second edge of reference angle", this.TemporaryLayer, ElementAppearance.Help, false);
                textObject.Draw();
                temporaries.Add(textObject);
            }

            if (steps == 3)
            {
                firstAngleSecondEdge = point;

                Infotext textObject = new Infotext("Click the center of target angle", this.TemporaryLayer, ElementAppearance.Help, false);
                textObject.Draw();
                temporaries.Add(textObject);
            }

            if (steps == 2)
            {
                secondAngleCenter = point;

                Infotext textObject = new Infotext("Click the first edge of target angle", this.TemporaryLayer, ElementAppearance.Help, false);
                textObject.Draw();
                temporaries.Add(textObject);
            }

            if (steps == 1)
                secondAngleFirstEdge = point;
           

            // Do Not Modify
            steps--;

            // Finishing
            if (steps == 0)
            {
                // The reference angle, from its first edge to its second, is turned on from the
                // target's first edge; the copy is as long as the reference's second edge.
                Angle reference = Direction(firstAngleCenter, firstAngleSecondEdge) - Direction(firstAngleCenter, firstAngleFirstEdge);
                // Example: reference centre (0,0) with edges (10,0) and (0,-10) gives directions 0
                // and 90 degrees, so reference is 90 degrees. A target first edge at 30 degrees
                // then yields a segment at 120 degrees, 10 long.
                Segment secondEdge = new Segment(secondAngleCenter.Position, Direction(secondAngleCenter, secondAngleFirstEdge) + reference,
                    (firstAngleSecondEdge.Position - firstAngleCenter.Position).Length, PaperLayer, ElementAppearance.Principal);

                Product = secondEdge;

                Finish();
            }
        }

        /// <summary>
        /// Measured as the Segment constructors measure it, with Y growing upwards.
        /// </summary>
        static Angle Direction(Connector center, Connector edge)
        {
            // Screen Y grows downward, so the Y difference is taken centre minus edge; an edge at
            // (10,-10) from (0,0) gives Atan2(10,10), 45 degrees.
            return Angle.FromRadians(Math.Atan2(center.Position.Y - edge.Position.Y, edge.Position.X - center.Position.X));
        }

        public override void Undo()
        {
        }
    }
}
