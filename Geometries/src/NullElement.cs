/*
 * An element whose Draw does nothing and whose intersection list is always empty.
 */
using System.Collections.Generic;

namespace Geometries
{
    public class NullElement : IElement
    {
        public void Draw() { }

        public List<Punto> IntersectsWith(IElement geometry) { return new List<Punto>(); }
    }
}
