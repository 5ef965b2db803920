using System;
using System.Windows;
using System.Windows.Controls;

using Geometries;

namespace Tools.Builders
{
    /// <summary>
    /// Three clicks: A, B, then one of two offered candidates for the third vertex C.
    /// </summary>
    public class BuilderTriangle: Builder
    {
        Connector T1;
        Connector T2;

        Point A = new Point(0, 0);
        Point B = new Point(0, 0);
        Point C = new Point(0, 0);

        public BuilderTriangle(Canvas paperLayer, Canvas connectorLayer, Canvas temporaryLayer):
            base(paperLayer, connectorLayer, temporaryLayer)
        {
            // Number of connector we'll need to build the triangle
            steps = 3;
            initialSteps = steps;
        }

        public override void AddPoint(Connector point)
        {
            // skip if needed
            if (steps == 0) return;

            if (steps == 3) A = point.Position;

            if (steps == 2)
            {
                // Check to avoid division by zero
                if (A == point.Position)
                    return;

                B = point.Position;

                // Create candidate points T1 and T2 for the third vertex
                DisplayTemporaryConnectors();
            }

            if (steps == 1)
            {
                bool isValid = false;

                if (point.Position == T1.Position) isValid = true;
                if (point.Position == T2.Position) isValid = true;

                if (!isValid) return;

                // Find true point C
                C = point.Position;
            }

            // Do Not Modify
            steps--;

            // Finishing
            if (steps == 0)
            {
                TriangleEquilaterial triangle = new TriangleEquilaterial(A, B, C, PaperLayer, ElementAppearance.Principal);

                // Only C gets a new permanent connector; A and B already had one from being
                // clicked.
                Connector connectorC = new Connector(C, ElementAppearance.Principal);
                this.ConnectorLayer.Children.Add(connectorC);

                this.Product = triangle;
                Finish();
            }
        }

        /// <summary>
        /// Places two candidates on the perpendicular bisector of AB at height AB·√3/2 from the
        /// midpoint, one on each side.
        /// </summary>
        void DisplayTemporaryConnectors()
        {
            double T1x, T2x, T2y;
            double T1y = 0;

            // Sqrt((ax-bx)^2 + (ay-by)^2)
            double AB = Math.Sqrt(Math.Pow(B.X - A.X, 2) + Math.Pow(B.Y - A.Y,2));

            // AB * sqrt(3)/2
            double cateto = ((AB * Math.Sqrt(3))/2);

            // Midpoint of AB
            double median_Mx = (A.X + B.X) / 2;
            double median_My = (A.Y + B.Y) / 2;

            // Slope of AB
            double median_m = (B.Y - A.Y) / (B.X - A.X);

            // Slope of the perpendicular bisector of AB (z)
            double median_z = -1 / median_m;                // Passes for M!

            // Perpendicular bisector intercept
            double medianz_q = median_Mx / median_m + median_My;

            Point c, c2;

            // Find intersection points using the circle with center in M
            if (Math.Abs(B.Y - A.Y) > 0.1)
            {
                // Quadratic in x from intersecting the bisector with a circle of radius = height
                // around the midpoint; its two roots give the two candidates.
                double new_a = 1 + (median_z * median_z);
                double new_b = -2 * median_Mx + 2 * median_z * medianz_q - 2 * median_z * median_My;

                double new_c = median_Mx * median_Mx + medianz_q * medianz_q - 2 * medianz_q * median_My + median_My * median_My - cateto * cateto;

                // X values
                T1x = (-new_b + Math.Sqrt(new_b * new_b - 4 * new_a * new_c)) / (2 * new_a);
                T2x = (-new_b - Math.Sqrt(new_b * new_b - 4 * new_a * new_c)) / (2 * new_a);

                // Y values
                T1y = median_z * T1x + medianz_q;
                T2y = median_z * T2x + medianz_q;
            }
            else
            {
                // Bisector treated as vertical: candidates sit straight above and below the
                // midpoint; e.g. midpoint (2,0) gives (2,3.46) and (2,−3.46).
                T1x = median_Mx;
                T2x = median_Mx;

                T1y = median_My + cateto;
                T2y = median_My - cateto;
            }

            c = new Point(T1x, T1y);
            c2 = new Point(T2x, T2y);

            // Display them where we expect
            T1 = new Connector(c, ElementAppearance.Help);
            this.ConnectorLayer.Children.Add(T1);

            T2 = new Connector(c2, ElementAppearance.Help);
            this.ConnectorLayer.Children.Add(T2);

            // Remove them when the builder stops
            this.temporaries.Add(T1);
            this.temporaries.Add(T2);

            // Listen to them
            T1.Clicked += Connector_Selected;
            T2.Clicked += Connector_Selected;
        }

        public override void Undo()
        {
        }
    }
}
