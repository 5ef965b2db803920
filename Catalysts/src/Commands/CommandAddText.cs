/*
 * Command that replaces whatever is on the text layer with a new piece of info text.
 */
using Geometries;
using System.Windows.Controls;

namespace Catalysts.Commands
{
    public class CommandAddText : ICommand
    {
        private Canvas textLayer;
        private IElement infoText;

        public CommandAddText(Canvas textLayer, IElement infoText)
        {
            this.textLayer = textLayer;
            this.infoText = infoText;
        }

        public void Execute()
        {
            // Clearing first removes every earlier child of the layer, so the previous instruction
            // is gone before the new one is drawn.
            textLayer.Children.Clear();
            // Add instruction for player.
            infoText.Draw();
        }
    }
}
