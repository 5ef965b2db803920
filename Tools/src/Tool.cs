    /*
     * Couples a chit with a builder. A chit click flips IsActive and raises Clicked first, so a
     * listening manager can stop other tools. Only when the flip turned the tool on does it
     * subscribe to DrawComplete and start the builder. On completion the geometry is re-raised as
     * DrawingCompleted, then Stop unsubscribes, resets the builder and deselects the chit.
     */
    using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Geometries;
using Tools.Builders;

namespace Tools
{
	public class Tool
	{
		private IToolChit chit;
		private Builder builder;

		public bool IsActive { get; private set; }

		public event DrawingCompletedEventHandler DrawingCompleted;
		public event EventHandler Clicked;

		public Tool (IToolChit chit, Builder builder)
		{
			this.chit=chit;
            chit.Clicked += chit_Clicked;

			this.builder = builder;
		}

		void chit_Clicked (object sender, EventArgs e)
		{
			this.IsActive = !IsActive;

            if (this.Clicked!=null)
            {
                this.Clicked(this, new EventArgs());
            }

            // Only a tool that turned on listens to its builder; the manager stops one that
            // turned off.
            if (!IsActive) return;
            builder.DrawComplete += new DrawingCompletedEventHandler (builder_DrawComplete);
			builder.Start();
		}

		void builder_DrawComplete (object sender, DrawingCompletedEventArgs e)
		{
            if (this.DrawingCompleted!=null)
            {
                this.DrawingCompleted(this, new DrawingCompletedEventArgs(e.Geometry));
            }

            this.Stop();
		}

        public void Stop()
        {
            // A new delegate with the same target and method matches the one added, so this
            // removal finds it.
            this.builder.DrawComplete -= new DrawingCompletedEventHandler(builder_DrawComplete);
            this.IsActive = false;
            this.builder.Stop();
            this.chit.Deselect();
        }
	}
}
