/*
 * Base for click-driven builders. Start hooks Connector_Selected to the connectors on the
 * connector layer, so each click reaches the subclass's AddPoint, which counts steps down from
 * initialSteps. When a subclass has built its Product, it calls Finish. Finish runs Stop (unhook,
 * deactivate, remove temporaries, reset the count) and then raises DrawComplete carrying the
 * product.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Geometries;

namespace Tools.Builders
{
    public delegate void DrawingCompletedEventHandler(object sender, DrawingCompletedEventArgs e);

    public class DrawingCompletedEventArgs : EventArgs
    {
        public IElement Geometry { get; private set; }

        public DrawingCompletedEventArgs(IElement element)
        {
            Geometry = element;
        }
    }

	public abstract class Builder
    {
        public IElement Product { get; protected set; }
        public event DrawingCompletedEventHandler DrawComplete;

        protected Canvas PaperLayer;
        protected Canvas ConnectorLayer;
        protected Canvas TemporaryLayer;

        /// <summary>
        /// Help texts and extra connectors that Stop removes; subclasses add to it as they draw
        /// them.
        /// </summary>
        protected List<IElement> temporaries = new List<IElement>();

        /// <summary>
        /// Points still needed. AddPoint counts it down and builds at zero; Start and Stop put it
        /// back to initialSteps.
        /// </summary>
        protected int steps = 0;
        protected int initialSteps = 0;

		public Builder (Canvas paperLayer, Canvas connectorLayer, Canvas temporaryLayer)
		{
            this.PaperLayer = paperLayer;
            this.ConnectorLayer = connectorLayer;
            this.TemporaryLayer = temporaryLayer;
		}

		public abstract void AddPoint(Connector connector);
		public abstract void Undo();

        /// <summary>
        /// Stop runs before the event, so listeners get the product after the builder has unhooked
        /// and reset.
        /// </summary>
        protected void Finish()
        {
            this.Stop();

            if (DrawComplete != null)
            {
                DrawComplete(this, new DrawingCompletedEventArgs(Product));
            }
        }

        public void Start()
        {
            // Only connectors present now are hooked; one added later gets no handler until the
            // next Start.
            this.AttachConnectors();
            this.steps = this.initialSteps;
        }

        public void Stop()
        {
            // Unhooking comes before DeleteTemporaries, so temporary connectors still on the layer
            // lose their handlers too.
            this.DetachConnectors();
            this.DeselectConnectors();
            this.DeleteTemporaries();

            // Always reset build programming
            this.steps = initialSteps;
        }

        protected void Connector_Selected(object sender, EventArgs e)
        {
            Connector c = sender as Connector;
            AddPoint(c);
        }

        void AttachConnectors()
        {
            // Every child is cast to Connector, so the connector layer must hold only Connector
            // elements or the loop throws InvalidCastException.
            foreach (Connector connector in ConnectorLayer.Children)
            {
                connector.Clicked += Connector_Selected;
            }
        }

        void DetachConnectors()
        {
            foreach (Connector connector in ConnectorLayer.Children)
            {
                connector.Clicked -= Connector_Selected;
            }
        }

        void DeselectConnectors()
        {
            foreach (Connector connector in ConnectorLayer.Children)
            {
                connector.SetActivationState(false);
            }
        }

        void DeleteTemporaries()
        {
            // Connector temporaries leave the connector layer; a hint leaves the temporary layer,
            // which holds only hints.
            for (int i = 0; i < temporaries.Count; i++)
            {
                Connector c = temporaries[i] as Connector;
                if (c == null) this.TemporaryLayer.Children.Clear();
                this.ConnectorLayer.Children.Remove(c);
            }

            this.temporaries.Clear();
        }
	}
}
