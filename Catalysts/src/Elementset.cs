/*
 * Keeps the list of placed elements and tells whether a winning token is among them.
 */
using Geometries;
using System.Collections.Generic;

namespace Catalysts
{
    public class Elementset
    {
        public List<IElement> Elements = new List<IElement>();

        /// <summary>
        /// Adds the element to the list and draws it right away.
        /// </summary>
        public void Add(IElement element)
        {
            Elements.Add(element);
            element.Draw();
        }

        public bool ContainsWinningToken()
        {
            foreach (var element in Elements)
            {
                // The check is for the exact type, so subclasses of WinningToken are not counted.
                if (element.GetType() == typeof(WinningToken)) return true;
            }
            return false;
        }
    }
}
