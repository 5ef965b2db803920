/*
 * Command that adds a tool chit to a stack panel of tools when executed.
 */
using System.Windows.Controls;
using Tools;

namespace Catalysts.Commands
{
    public class CommandAddTool : ICommand
    {
        private IToolChit tool;
        private StackPanel tools;

        public CommandAddTool(StackPanel tools, IToolChit tool)
        {
            this.tool = tool;
            this.tools = tools;
        }

        /// <summary>
        /// The tool must be a UserControl, because the cast gives null for anything else.
        /// </summary>
        public void Execute() => tools.Children.Add(tool as UserControl);
    }
}
