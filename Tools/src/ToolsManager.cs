/*
 * Keeps the tools it is given and forwards any tool's finished geometry as its own
 * DrawingComplete, with itself as sender. On a tool's Clicked, it stops that tool if the press
 * turned it off, or stops every other tool if the press turned it on.
 */
using System;
using System.Collections.Generic;
using Tools.Builders;

namespace Tools
{
    public class ToolsManager
    {
        public event DrawingCompletedEventHandler DrawingComplete;

        private List<Tool> tools = new List<Tool>();

        public ToolsManager() { }

        public void Add(Tool tool)
        {
            this.tools.Add(tool);
            tool.DrawingCompleted += new DrawingCompletedEventHandler(tool_DrawingCompleted);
            tool.Clicked += new EventHandler(tool_Clicked);
        }

        void tool_Clicked(object sender, EventArgs e)
        {
            Tool tool = sender as Tool;

            // Tool flips IsActive before raising Clicked, so false here means the press turned it
            // off.
            if (!tool.IsActive)
            {
                tool.Stop();
                
            }
            else
            {
                // This runs before the clicked tool's builder starts, so the other builders unhook
                // from the shared connectors first.
                foreach (Tool tl in tools)
                {
                    if (tl != tool)
                    {
                        tl.Stop();
                    }
                }
            }
        }

        void tool_DrawingCompleted(object sender, DrawingCompletedEventArgs e)
        {
            if (DrawingComplete != null)
            {
                DrawingComplete(this, new DrawingCompletedEventArgs(e.Geometry));
            }
        }

        void tool_ToolClicked(object sender, ToolClickedEventArgs e)
        {
            Tool tool = e.Tool;

            if (!tool.IsActive)
                return;

            foreach (Tool tl in tools)
            {
                if (tl != tool)
                {
                    tl.Stop();
                }
            }
        }
    }
}
