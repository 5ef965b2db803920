/*
 * Builds one level in code, loads its tools, starting elements, goals and triggers into the
 * window's layers, and then reacts to each drawing the tools manager reports. For every finished
 * drawing it marks crossings with earlier elements as connectors, records the drawing, counts it
 * against the goals and shows it to every trigger. The element and goal sets are shared by the
 * restore step and the drawing handler. The level is assigned before the handler is subscribed
 * because the handler reads its triggers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Catalysts;
using Catalysts.Commands;
using Geometries;
using SaveAndRestore;
using Tools;
using Tools.Builders;

namespace Game
{
    /// <summary>
    /// Restores the level into its layers and judges every finished drawing.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Elements placed on paper so far; every new drawing is intersected with each member here.
        /// </summary>
        private Elementset elements = new Elementset();
        /// <summary>
        /// Goals counted off by Reduce; CheckWinning turns true once every goal has been reduced.
        /// </summary>
        private Goalset goals = new Goalset();
        private ToolsManager toolsManager = new ToolsManager();
        private Level level;

        public MainWindow()
        {
            this.InitializeComponent();

            this.level = FirstLevel();
            Restore(level);

            toolsManager.DrawingComplete += ToolsManager_DrawingComplete;
        }

        /// <summary>
        /// The equilateral triangle on a given segment AB; the goal is drawn as the solution hint.
        /// </summary>
        private Level FirstLevel()
        {
            // One factory builds all six tools of this level from the same panel and layers.
            ToolFactory factory = new ToolFactory(ToolsPanel, PaperLayer, ConnectorLayer, TemporaryLayer);
            Point a = new Point(250, 350);
            Point b = new Point(450, 350);
            // AB is 200 long, so the apex sits 200·√3/2 ≈ 173.2 above its midpoint, at (350,
            // ≈176.8); WPF y grows downward, so a smaller y is higher on screen.
            TriangleEquilaterial goal = new TriangleEquilaterial(a, b, new Point(350, 350 - 100 * Math.Sqrt(3)), PaperLayer, ElementAppearance.SOLUTION);

            Level level = new Level();
            level.title = "Equilateral triangle";
            level.tools = new List<Tool> { factory.GetCircleTool(), factory.GetSegmentTool(), factory.GetTriangleEquilaterialTool(),
                factory.GetExtendedSegmentTool(), factory.GetOverlapperSegmentTool(), factory.GetAngleMatcherTool() };
            level.initials = new List<IElement> { new Connector(a, ElementAppearance.PAPER, "A"), new Connector(b, ElementAppearance.PAPER, "B"),
                new Connector(new Point(350, 500), ElementAppearance.PAPER, "C"), new Segment(a, b, PaperLayer, ElementAppearance.PAPER) };
            level.solutions.Add(goal);
            // With an empty precondition list, this instruction appears as soon as Restore runs
            // the triggers.
            level.triggers.Add(new Catalyst(new List<IElement>(),
                new CommandAddText(TextLayer, new Infotext("Build an equilateral triangle on the segment AB", TextLayer, ElementAppearance.PAPER))));
            // Fires once the goal triangle has been drawn and adds a winning token, which the
            // check at the end of the drawing handler looks for.
            level.triggers.Add(new Catalyst(new List<IElement> { goal }, new CommandAddElement(elements, new WinningToken())));
            return level;
        }

        private void Restore(Level level)
        {
            this.Title = level.title;

            foreach (Tool tool in level.tools)
                toolsManager.Add(tool);

            // Connectors draw nothing themselves, so they go straight to the connector layer.
            foreach (IElement element in level.initials)
            {
                if (element is Connector)
                    new CommandAddConnector(ConnectorLayer, element).Execute();
                else
                    elements.Add(element);
            }

            foreach (IElement solution in level.solutions)
                goals.Add(solution);

            // Triggers without preconditions, such as the instruction, fire here.
            foreach (Catalyst trigger in level.triggers)
                trigger.Execute(level.initials);
        }

        private void ToolsManager_DrawingComplete(object sender, DrawingCompletedEventArgs e)
        {
            IElement product = e.Geometry;

            // Segment and Circle list no crossings with a triangle while a triangle lists its own,
            // so the placed element is asked when the product finds none.
            foreach (IElement element in elements.Elements)
            {
                List<Punto> crossings = product.IntersectsWith(element);
                if (crossings.Count == 0)
                    crossings = element.IntersectsWith(product);

                // Each crossing becomes an unlabelled connector; Punto rounds its coordinates to
                // whole units.
                foreach (Punto crossing in crossings)
                    ConnectorLayer.Children.Add(new Connector(new Point(crossing.X, crossing.Y), ElementAppearance.PAPER));
            }

            // Added only after the loop, so the product is never intersected with itself.
            elements.Add(product);
            goals.Reduce(product);

            // Each trigger sees only the new product, but a trigger keeps count across calls, so
            // it fires once all its preconditions have been placed over several drawings.
            foreach (Catalyst trigger in level.triggers)
                trigger.Execute(new List<IElement> { product });

            // Either route ends the level: every goal reduced, or the token added by the goal
            // trigger.
            if (goals.CheckWinning() || elements.ContainsWinningToken())
                new CommandAddText(TextLayer, new Infotext("Level complete", TextLayer, ElementAppearance.PAPER)).Execute();
        }
    }
}
