/*
 * Command that adds a connector to a canvas layer when executed.
 */
using Geometries;
using System.Windows.Controls;

namespace Catalysts.Commands
{
    public class CommandAddConnector :ICommand
    {
        private Canvas connectorLayer;
        private IElement connector;

        public CommandAddConnector(Canvas connectorLayer, IElement connector)
        {
            this.connectorLayer = connectorLayer;
            this.connector = connector;
        }

        /// <summary>
        /// The connector must be a UserControl, because the cast gives null for anything else.
        /// </summary>
        public void Execute() => connectorLayer.Children.Add(connector as UserControl);
    }
}
