/*
 * Assembles tool buttons for the drawing surface. Each Get method wraps a new icon control in a
 * new Toolchit and appends that chit to the tool panel. It then builds the matching builder over
 * the three shared canvases and returns a Tool joining the two. Every builder gets the same
 * connector layer, so keeping only one of them hooked at a time is left to ToolsManager.
 */
using System.Windows;
using System.Windows.Controls;

using Geometries;
using Tools.Images;
using Tools.Builders;

namespace Tools
{
	public class ToolFactory
	{
        private Canvas paperLayer;
        private Canvas connectorLayer;
        private Canvas temporaryLayer;

        private StackPanel toolsList;

		public ToolFactory (StackPanel toolsList, Canvas paperLayer, Canvas connectorLayer, Canvas temporaryLayer)
		{
			this.paperLayer=paperLayer;
			this.connectorLayer = connectorLayer;
			this.temporaryLayer=temporaryLayer;

            this.toolsList = toolsList;
		}

		public Tool GetCircleTool()
		{
			// Chit
            ToolCircle imgCircle = new ToolCircle();
			Toolchit chitCircle = new Toolchit();
			chitCircle.Container.Children.Add(imgCircle);

            // The chit joins the panel as a side effect, so each call adds another button, even
            // for a kind of tool already made.
            toolsList.Children.Add(chitCircle);

			// Builder
			BuilderCircle bCircle = new BuilderCircle(paperLayer, connectorLayer, temporaryLayer);

			// The Tool subscribes to the chit's clicks in its constructor, so the button works at
			// once; without ToolsManager.Add, nothing stops the other tools when this one turns
			// on.
			return new Tool (chitCircle, bCircle);
		}

        public Tool GetSegmentTool()
        {
            // Chit
            ToolSegment imageSegment = new ToolSegment();
            Toolchit chitSegment = new Toolchit();
            chitSegment.Container.Children.Add(imageSegment);

            toolsList.Children.Add(chitSegment);

            // Builder
            BuilderSegment builderSegment = new BuilderSegment(paperLayer, connectorLayer, temporaryLayer);

            return new Tool(chitSegment, builderSegment);
        }

		/// <summary>
		/// The triangle builder takes three clicks: two vertices, then one of the two candidate
		/// connectors it draws for the third vertex.
		/// </summary>
		public Tool GetTriangleEquilaterialTool()
		{
			//Chit
			ToolEquilaterialTriangle imageTriangle = new ToolEquilaterialTriangle();
			Toolchit chitEquilaterialTriangle = new Toolchit();
			chitEquilaterialTriangle.Container.Children.Add(imageTriangle);

            toolsList.Children.Add(chitEquilaterialTriangle);

			// Builder
			BuilderTriangle builderTriangle = new BuilderTriangle(paperLayer, connectorLayer, temporaryLayer);

			return new Tool(chitEquilaterialTriangle, builderTriangle);
		}

        public Tool GetExtendedSegmentTool()
        {
            //Chit
            ToolExtendSegment imageSegment = new ToolExtendSegment();
            Toolchit chitSegmentExtended = new Toolchit();
            chitSegmentExtended.Container.Children.Add(imageSegment);

            toolsList.Children.Add(chitSegmentExtended);

            // Builder
            BuilderSegmentExtend builderSegmentExtended = new BuilderSegmentExtend(paperLayer, connectorLayer, temporaryLayer);

            return new Tool(chitSegmentExtended, builderSegmentExtended);
        }

        /// <summary>
        /// The overlap builder takes two clicks for a reference segment and a third connector that
        /// it passes to the segment's Clone.
        /// </summary>
        public Tool GetOverlapperSegmentTool()
        {
            //Chit
            ToolOverlapSegment imageSegment = new ToolOverlapSegment();
            Toolchit chitOverlappedSegment = new Toolchit();
            chitOverlappedSegment.Container.Children.Add(imageSegment);

            toolsList.Children.Add(chitOverlappedSegment);

            // Builder
            BuilderOverlappedSegment builderOverlappedSegment = new BuilderOverlappedSegment(paperLayer, connectorLayer, temporaryLayer);

            return new Tool(chitOverlappedSegment, builderOverlappedSegment);
        }

        public Tool GetAngleMatcherTool()
        {
            ToolAngleMatcher imageAngleMatcher = new ToolAngleMatcher();
            Toolchit chitAngleMatcher = new Toolchit();
            chitAngleMatcher.Container.Children.Add(imageAngleMatcher);

            toolsList.Children.Add(chitAngleMatcher);

            // Builder
            BuilderAngleMatcher builderAngleMatcher = new BuilderAngleMatcher(paperLayer, connectorLayer, temporaryLayer);

            // This builder's constructor has already drawn its first help prompt on the temporary
            // layer, before the tool is ever turned on.
            return new Tool(chitAngleMatcher, builderAngleMatcher);
        }
	}
}
