/*
 * Command that removes one element from a list. The target list and element are set through the
 * two-argument Execute.
 */
using Geometries;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Catalysts.Commands
{
    public class CommandRemoveElement : ICommand
    {
        private List<IElement> elements;
        private IElement element;

        /// <summary>
        /// Must be called before the parameterless Execute, since until then the list field is
        /// null.
        /// </summary>
        public void Execute(List<IElement> elements, IElement element)
        {
            this.element = element;
            this.elements = elements;
        }

        /// <summary>
        /// List.Remove drops only the first equal entry and does nothing if none is found.
        /// </summary>
        public void Execute() => elements.Remove(element);
    }
}
