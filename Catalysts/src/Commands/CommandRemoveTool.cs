/*
 * Command that finds a given tool chit among a panel's children and removes it.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Tools;

namespace Catalysts.Commands
{
    public class CommandRemoveTool : ICommand
    {
        private IToolChit tool;
        private StackPanel tools;

        public CommandRemoveTool(StackPanel tools, IToolChit tool)
        {
            this.tool = tool;
            this.tools = tools;
        }

        public void Execute()
        {
            // The foreach casts each child to UserControl, so any child of another type throws
            // InvalidCastException.
            foreach (UserControl control in tools.Children)
            {
                var toolToCompare = control as IToolChit;
                // The comparison is by reference on the interface, so only the same chit object
                // matches.
                if (tool == toolToCompare)
                {
                    tools.Children.Remove(control);
                    // Stopping right after the removal avoids going on over a collection changed
                    // mid-loop.
                    break;
                }
            }
        }
    }
}
