/*
 * Command that puts one element into a shared Elementset when executed.
 */
using Geometries;
using System.Windows.Controls;

namespace Catalysts.Commands
{
    public class CommandAddElement : ICommand
    {
        private IElement element;
        private Elementset elements = new Elementset();

        public CommandAddElement(Elementset elements, IElement element)
        {
            this.element = element;
            this.elements = elements;
        }

        /// <summary>
        /// Elementset.Add both stores the element and draws it.
        /// </summary>
        public void Execute() => elements.Add(element);
    }
}
