/*
 * Event data holding the clicked Tool, with a handler delegate for it.
 */
using System;

namespace Tools
{
    public delegate void ToolClickedEventHandler(object sender, ToolClickedEventArgs e);

    public class ToolClickedEventArgs : EventArgs
    {
        public Tool Tool { get; private set; }

        public ToolClickedEventArgs(Tool tool)
        {
            this.Tool = tool;
        }
    }
}
